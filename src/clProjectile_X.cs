/*
 * Drives a projectile placed at a given position and rotation that moves backward along its local
 * z at 35 units/s, keeping its mesh centred on it, and deactivates once its world z drops below
 * -20.
 */
using UnityEngine;

public class clProjectile_X : clProjectile
{
	const float cMOVE_SPEED = -35.0f;
	public Transform pMesh;
	
	override public void mDefaults(int aType, int aID, float aAngle, float aSpeed)
	{
		pType = aType;
		pID = aID;
		pMoveSpeed = cMOVE_SPEED;
		pCollider.enabled = true;
		pEnabled = true;
	}
	
	override public void mSetUp(Vector3 aPosition, Quaternion aRotation)
	{
		pTransform.position = aPosition;
		pTransform.rotation = aRotation;
		pMesh.localPosition = Vector3.zero;
		pMesh.rotation = Quaternion.identity;
	}
	
	void Update() 
	{ 
		if (pEnabled && !clGameData.pGame.pPaused) 
		{
			pDeltaTime = Time.deltaTime;
			pTransform.Translate(0, 0, pMoveSpeed * pDeltaTime);
			pMesh.localPosition = Vector3.zero;
			if (pTransform.position.z < -20.0f)
			{
				gameObject.SetActive(false);
			}
		}	
	}
}
