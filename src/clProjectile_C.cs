/*
 * A wiggling shot. Like projectile A, it starts at z 6 and flies along +z at 30 units per second.
 * Each frame it is reset to its setup rotation and turned about z by an angle between -10 and 10
 * degrees, driven by clInterpolator, and successive shots swing in mirrored directions. It leaves
 * an effect both when it flies past z 50 and when it is switched off between z 5 and 50.
 */
using UnityEngine;

public class clProjectile_C : clProjectile {

const float cMOVE_SPEED = 30f;
const float cAMPLITUDE = 10f;
const float cWIGLE_TIME = 0.25f;
const float cDEFAULT_SCALE = 1f;
const float cMESH_LOCAL_POS_Y = -5.3f;
//-------------------------------
float pScale;
float pAmplitude;
float pLastDirection;


public Transform pMesh;

public clInterpolator interpolator = new clInterpolator (cWIGLE_TIME, 0f,0f);

/// <summary>
/// Shared by all instances; each mSetUp flips it, -1 to 1 to -1, and the shot keeps its own copy in
/// pLastDirection.
/// </summary>
static float lastDirection = -1f;

private Quaternion pRotation;
//--------------------------------------------------------------------------------------------------------------
// METHODS
//--------------------------------------------------------------------------------------------------------------
public override void mDefaults(int aType, int aID, float aAngle, float aSpeed) {
	
	pType = aType;
	pID = aID;

	pMoveSpeed = cMOVE_SPEED;
	pAmplitude = cAMPLITUDE;
	pCollider.enabled = true;
	
	pEnabled = true;
}
		
public override void mSetUp(Quaternion aRotation) {

	pTransform.position = new Vector3(0f, 0f, 6f);
	pTransform.rotation = aRotation;
	pRotation = aRotation;
	interpolator.reset();
	interpolator.setInterpolationValue (0.5f);
	interpolator.start ();
	pLastDirection = lastDirection = -lastDirection;
}
	
//--------------------------------------------------------------------------------------------------------------
// PLUGINS
//--------------------------------------------------------------------------------------------------------------
	
void Update() {	
	
	if (pEnabled && !clGameData.pGame.pPaused){
		pDeltaTime = Time.deltaTime;

		pTransform.Translate(0f, 0f, pMoveSpeed * pDeltaTime);

		interpolator.process();
		// Mathf.Lerp clamps its factor, so the angle stays between -pAmplitude and pAmplitude; the
		// sign of pLastDirection mirrors the whole swing.
		float angle = Mathf.Lerp(-1f*pLastDirection,1f*pLastDirection,clInterpolator.LinearToCosInterpolation(interpolator.currentIntepolationValue))*pAmplitude;
		// Rotate is relative, so resetting first keeps the wiggle from adding up frame after
		// frame.
		pTransform.rotation = pRotation;
		pTransform.Rotate(Vector3.forward,angle);

		pMesh.transform.localPosition = new Vector3(0f, cMESH_LOCAL_POS_Y, 0f);

		if (pTransform.position.z > 50f) {
			// The effect is fired here because OnDisable's check needs z below 50 and skips this
			// case.
			gameObject.SetActive(false);
			mFireParticle("ProjExplodeSecondary", pMesh.position, false);
		}
	}
}

void OnDisable() {

	if (pTransform.position.z > 5f && pTransform.position.z < 50f) {
			mFireParticle("ProjExplodeSecondary", pMesh.position, false);
	}

}
} //End
