/*
 * Forwards each trigger on a leg collider to its boss, tagged with leg index pID.
 */
using UnityEngine;

public class clBossHit : MonoBehaviour {
	
	public int pID;
	public clBoss pParent;

	private void OnTriggerEnter(Collider aCollider) {
		pParent.mOnTriggerEnter(aCollider, pID);
	}
}
