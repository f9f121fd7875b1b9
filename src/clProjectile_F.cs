/*
 * Drives a faster projectile that travels 50 units/s along its local z while weaving. Each frame
 * its roll is reset to the setup rotation and then offset by an angle between -30° and +30°,
 * driven by its own interpolator created with a 0.35 s time. Its trail appears 0.05 s after
 * defaults and is cut past z 80. Once z passes the value of cMOVE_SPEED, 50, the projectile
 * shrinks by one unit of scale per second and deactivates below scale 0.
 */
using UnityEngine;

public class clProjectile_F : clProjectile
{
	private float pScale, pAmplitude;
	private float pLastDirection;
	const float cMOVE_SPEED = 50.0f;
	const float cAMPLITUDE = 30.0f;
	const float cWIGLE_TIME = 0.35f;
	const float cDEFAULT_SCALE = 1.0f;
	const float cMESH_LOCAL_POS_Y = -5.3f;
    public clInterpolator interpolator = new clInterpolator(cWIGLE_TIME, 0.0f, 0.0f);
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
		pAmplitude = cAMPLITUDE;
		pCollider.enabled = true;
		pTrail.time = -1.0f;
		pTrailReactivateElapsedTime = 0.0f;
		pEnabled = true;
	}
	
	override public void mSetUp(Quaternion aRotation)
	{
		pScale = cDEFAULT_SCALE;
		pTransform.localScale = new Vector3(pScale, pScale, pScale);
		pTransform.position = new Vector3(0, 0, 6.0f);
		pTransform.rotation = aRotation;
		
		interpolator.reset();
        interpolator.setInterpolationValue(0.5f);
        interpolator.start();
		
		pRotation = aRotation;
		// Alternating the static sign on each setup makes consecutive projectiles weave in
		// mirrored phase.
		lastDirection = -lastDirection;
		pLastDirection = lastDirection;
	}
	
	void Update() 
	{ 
		if (pEnabled && !clGameData.pGame.pPaused) 
		{
			pDeltaTime = Time.deltaTime;
			if (pTrailReactivateElapsedTime >= 0.0f)
			{
				pTrailReactivateElapsedTime += pDeltaTime;
				if (pTrailReactivateElapsedTime > 0.05f)
				{
					pTrailReactivateElapsedTime = -1.0f;
					pTrail.time = 0.5f;
				}
			}
			
			pTransform.Translate(0, 0, pMoveSpeed * pDeltaTime);
			
            interpolator.process();

            // Mathf.Lerp clamps its factor, so lerping between -pLastDirection and +pLastDirection
            // and scaling by 30 gives an angle from -30° to 30°. When pLastDirection is -1 the two
            // ends swap, mirroring the weave.
            float lAngle = Mathf.Lerp(-1.0f * pLastDirection, 1.0f * pLastDirection, clInterpolator.LinearToCosInterpolation(interpolator.currentIntepolationValue)) * pAmplitude;

            // Restoring pRotation first makes the weave an absolute offset from the setup roll
            // instead of accumulating from frame to frame.
            pTransform.rotation = pRotation;
            pTransform.Rotate(Vector3.forward, lAngle);
            
            
            pMesh.transform.localPosition = new Vector3(0, cMESH_LOCAL_POS_Y, 0);
            
			if (pTransform.position.z > 80.0f)
			{
				pTrail.time = -1.0f;
			}
			
			if (pTransform.position.z > cMOVE_SPEED)
			{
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
        
        if (pTransform.position.z > 5.0f)
         {
            if (pTransform.position.z < cMOVE_SPEED)
            {
                mFireParticle("ProjExplodeSecondary", pMesh.position, false);
            }
        }
    }
}
