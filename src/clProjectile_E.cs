/*
 * Drives a projectile that starts at z 6 with scale 1 on a given roll and travels 30 units/s along
 * its local z while spinning at 360°/s, alternating spin direction per spawn through a shared
 * static sign. Its trail stays hidden for the first 0.2 s after defaults and then shows 0.5 s of
 * history. Past z 50 the trail is cut and the projectile shrinks by one unit of scale per second,
 * so from scale 1 it deactivates after about a second.
 */
using UnityEngine;

public class clProjectile_E : clProjectile
{
	private float pScale;
	private float pLastDirection, pRotationAcc;
	const float cMOVE_SPEED = 30.0f;
	const float cROTATION_SPEED = 360.0f;
	const float cDEFAULT_SCALE = 1.0f;
	const float cMESH_LOCAL_POS_Y = -5.3f;
	private Quaternion pRotation;
	private float pTrailReactivateElapsedTime;
	public Transform pMesh;
	public TrailRenderer pTrail;
	static float lastDirection = -1.0f;
			
	override public void mDefaults(int aType, int aID, float aAngle, float aSpeed)
	{
		pType = aType;
		pID = aID;
		pMoveSpeed = cMOVE_SPEED;
		pCollider.enabled = true;
		pEnabled = true;
		// A trail time of -1 hides the trail until the 0.2 s delay in Update sets it back to 0.5.
		pTrail.time = -1.0f;
		pTrailReactivateElapsedTime = 0.0f;
	}
	
	override public void mSetUp(Quaternion aRotation)
	{
		pScale = cDEFAULT_SCALE;
		pTransform.localScale = new Vector3(pScale, pScale, pScale);
		pTransform.position = new Vector3(0, 0, 6.0f);
		pTransform.rotation = aRotation;
				
		pRotation = aRotation;
		pRotationAcc = 0.0f;
		pLastDirection = lastDirection = -lastDirection;
	}
	
	void Update() 
	{ 
		if (pEnabled && !clGameData.pGame.pPaused) 
		{
			pDeltaTime = Time.deltaTime;
			
			if (pTrailReactivateElapsedTime >= 0.0f)
			{
				pTrailReactivateElapsedTime += pDeltaTime;
				if (pTrailReactivateElapsedTime > 0.2f)
				{
					// Setting the counter to -1 stops the delay check from running again until
					// mDefaults zeroes it.
					pTrailReactivateElapsedTime = -1.0f;
					pTrail.time = 0.5f;
				}
			}
			
			pTransform.Translate(0, 0, pMoveSpeed * pDeltaTime);
			
            pRotationAcc = cROTATION_SPEED;
            float lAngle = pLastDirection * pRotationAcc;
            pTransform.Rotate(Vector3.forward, lAngle * pDeltaTime);
                      
            
            pMesh.transform.localPosition = new Vector3(0, cMESH_LOCAL_POS_Y, 0);
           
			
			if (pTransform.position.z > 50.0f)
			{
				pTrail.time = -1.0f;				
				
				pScale -= pDeltaTime;
				if (pScale < 0.0f)
				{
					gameObject.SetActive(false);
				}
				pTransform.localScale = new Vector3(pScale, pScale, pScale);
			}
		}	
	}
	
    void OnDisable()
    {      
		pTrail.time = -1.0f;
        
        // Bursts only when disabled between z 5 and 50, so a projectile that shrank away past z 50
        // ends without a burst.
        if (pTransform.position.z > 5.0f)
         {
            if (pTransform.position.z < 50.0f)
            {
                mFireParticle("ProjExplodeSecondary", pMesh.position, false);
            }
        }
    }
}
