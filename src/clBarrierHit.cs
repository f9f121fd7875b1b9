/*
 * Passes each trigger entry on this collider up to the parent barrier's mOnTriggerEnter.
 */
using UnityEngine;

public class clBarrierHit : MonoBehaviour 
{
	public clBarrier				pParent;  //Link to the prefab parent

	//when the player hits the hitting boxes assigned to the parent prefab
	void OnTriggerEnter(Collider aCollider) 
	{
		pParent.mOnTriggerEnter(aCollider);
	}
}
