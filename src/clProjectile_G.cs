/*
 * Drives a projectile that travels 30 units/s along its local z and spins at a rate fixed at
 * spawn, bursting and deactivating past z 50. All instances share one static interpolator, started
 * once by the first mDefaults and advanced one step by every mSetUp. As a result, each spawn
 * samples a different point of the shared curve for its spin rate.
 */
using UnityEngine;

public class clProjectile_G : clProjectile
{
	private float pScale, pRotationSpeed;
	private float pLastDirection;
	private float pRotationAcc;
	const float cMOVE_SPEED = 30.0f;
	const float cROTATION_SPEED = 60.0f;
	const float cAMPLITUDE = 1800.0f;
	const float cWIGLE_TIME = 0.2f;
	const float cDEFAULT_SCALE = 1.0f;
	const float cMESH_LOCAL_POS_Y = -5.3f;
    public static clInterpolator interpolator = new clInterpolator(cWIGLE_TIME, 0.0f, 0.0f);
	public static bool pInterpolationSetup = false;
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
		
		if (!pInterpolationSetup)
		{
			pInterpolationSetup = true;
			interpolator.start();
		}
	}
	
	override public void mSetUp(Quaternion aRotation)
	{
		pLastDirection = lastDirection = -lastDirection;
		interpolator.process();		
		// Mathf.Lerp clamps its factor, so this rate lies between -60 and 60°/s. Update multiplies
		// it by pLastDirection again, and because that sign appears twice, the applied rate works
		// out to (2f − 1) × 60 for factor f.
		pRotationSpeed = Mathf.Lerp(-1.0f * pLastDirection, 1.0f * pLastDirection, clInterpolator.LinearToCosInterpolation(interpolator.currentIntepolationValue)) * cROTATION_SPEED;
		pTransform.position = new Vector3(0, 0, 6.0f);
		pTransform.rotation = aRotation;

		pRotation = aRotation;
		
		pRotationAcc = 0.0f;
	}
	
	void Update() 
	{ 
		if (pEnabled && !clGameData.pGame.pPaused) 
		{
			pDeltaTime = Time.deltaTime;
			pTransform.Translate(0, 0, pMoveSpeed * pDeltaTime);
			
            pRotationAcc = pRotationSpeed;
            float lAngle = pLastDirection * pRotationAcc;
            pTransform.Rotate(Vector3.forward, lAngle * pDeltaTime);
            
            
            pMesh.transform.localPosition = new Vector3(0, cMESH_LOCAL_POS_Y, 0);
            
			if (pTransform.position.z > 50.0f)
			{
				gameObject.SetActive(false);
                mFireParticle("ProjExplodeSecondary", pMesh.position, false);
			}
		}	
	}	
	
    void OnDisable()
    {      
        
        // The z < 50 check keeps the expiry path, which is already past 50, from bursting a second
        // time.
        if (pTransform.position.z > 5.0f)
         {
            if (pTransform.position.z < 50.0f)
            {
                mFireParticle("ProjExplodeSecondary", pMesh.position, false);
            }
        }
    }
}
