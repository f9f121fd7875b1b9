/*
 * A shot that flies along +z at 30 units per second, keeps its mesh 5.3 units below the pivot and
 * deactivates itself beyond z 50. When it is deactivated between z 5 and 50, as when a mine
 * switches it off, it leaves an explosion effect at the mesh.
 */
using UnityEngine;

public class clProjectile_A : clProjectile {

const float cMOVE_SPEED = 30f;
const float cDEFAULT_SCALE = 0.5f;

const float cMESH_LOCAL_POS_Y = -5.3f;
//-------------------------------
float pScale;

public Transform pMesh;

//--------------------------------------------------------------------------------------------------------------
// METHODS
//--------------------------------------------------------------------------------------------------------------
public override void mDefaults(int aType, int aID, float aAngle, float aSpeed) {

	pType = aType;
	pID = aID;

	pMoveSpeed = cMOVE_SPEED;

	pCollider.enabled = true;

	pEnabled = true;
}

public override void mSetUp(Vector3 aPosition, Quaternion aRotation) {

	pTransform.position = aPosition;
	pTransform.rotation = aRotation;
	// Moves the shot one unit forward along its new facing, ahead of aPosition.
	pTransform.Translate(Vector3.forward * 1f);
}

public override void mSetUp(Quaternion aRotation) {

	// The start at z 6 lies inside OnDisable's 5..50 window, so a shot switched off right away
	// still explodes.
	pTransform.position = new Vector3(0f, 0f, 6f);
	pTransform.rotation = aRotation;
}

//--------------------------------------------------------------------------------------------------------------
// PLUGINS
//--------------------------------------------------------------------------------------------------------------
void Update() {

	if (pEnabled && !clGameData.pGame.pPaused){
		pDeltaTime = Time.deltaTime;

		pTransform.Translate(0f, 0f, pMoveSpeed * pDeltaTime);
		pMesh.transform.localPosition = new Vector3(0f, cMESH_LOCAL_POS_Y, 0f);

		if (pTransform.position.z > 50f) gameObject.SetActive(false);
	}
}

void OnDisable() {

	// A shot that leaves past z 50 is already outside this window, so flying off the far end makes
	// no effect.
	if (pTransform.position.z > 5f && pTransform.position.z < 50f) {
		mFireParticle("ProjExplode_A", pMesh.position, false);
	}
}
} //END
