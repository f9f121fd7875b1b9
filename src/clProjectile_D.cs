/*
 * Drives a projectile that starts at z 6 on a given roll, travels 30 units/s along its local z
 * while spinning about that axis at 60°/s, and bursts then deactivates past z 50. Successive
 * spawns alternate spin direction through a shared static sign. OnDisable bursts only between z 5
 * and 50, so the expiry path does not burst twice.
 */
using UnityEngine;

public class clProjectile_D : clProjectile
{
	private float pScale;
	private float pLastDirection, pRotationAcc;
	const float cMOVE_SPEED = 30.0f;
	const float cROTATION_SPEED = 60.0f;
	const float cDEFAULT_SCALE = 1.0f;
	const float cMESH_LOCAL_POS_Y = -5.3f;
	private Quaternion pRotation;
	public Transform pMesh;
	static float lastDirection = -1.0f;
			
	override public void mDefaults(int aType, int aID, float aAngle, float aSpeed)
	{
		pType = aType;
		pID = aID;
		pMoveSpeed = cMOVE_SPEED;
		pCollider.enabled = true;
		pEnabled = true;
	}
	
	override public void mSetUp(Quaternion aRotation)
	{
		pTransform.position = new Vector3(0, 0, 6.0f);
		pTransform.rotation = aRotation;

		pRotation = aRotation;
		pRotationAcc = 0.0f;
		// Flipping the static sign on each setup makes consecutive projectiles spin opposite ways:
		// starting from -1, the first gets 1 and the next gets -1.
		pLastDirection = lastDirection = -lastDirection;
	}
	
	void Update() 
	{ 
		if (pEnabled && !clGameData.pGame.pPaused) 
		{
			pDeltaTime = Time.deltaTime;
			pTransform.Translate(0, 0, pMoveSpeed * pDeltaTime);
			
            pRotationAcc = cROTATION_SPEED;
            float lAngle = pLastDirection * pRotationAcc;
            pTransform.Rotate(Vector3.forward, lAngle * pDeltaTime);
                      
            
            pMesh.transform.localPosition = new Vector3(0, cMESH_LOCAL_POS_Y, 0);
			pMesh.transform.rotation = Quaternion.identity;
            
			if (pTransform.position.z > 50.0f)
			{
                mFireParticle("ProjExplodeSecondary", pMesh.position, false);
				gameObject.SetActive(false);
			}
		}	
	}
	
    void OnDisable()
    {      
        
        if (pTransform.position.z > 5.0f)
         {
            if (pTransform.position.z < 50.0f)
            {
                mFireParticle("ProjExplodeSecondary", pMesh.position, false);
            }
        }
    }
}
