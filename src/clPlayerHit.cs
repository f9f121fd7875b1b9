/*
 * Passes trigger enter and exit events from this collider's object on to the clPlayer set in
 * pParent.
 */
using UnityEngine;

public class clPlayerHit : MonoBehaviour
{
	public	clPlayer			pParent;

	void	OnTriggerEnter ( Collider aCollider )
	{
		pParent.mOnTriggerEnter( aCollider );
	}

	void	OnTriggerExit ( Collider aCollider )
	{
		pParent.mOnTriggerExit( aCollider );
	}
}
