/*
 * A shot that flies toward -z at 70 units per second from a given z, with its mesh 5.1 units above
 * or below the pivot. It deactivates itself once below z -20 and spawns no effect of its own.
 */
using UnityEngine;

public class clProjectile_B : clProjectile {

const float cMOVE_SPEED = -70f;
//-------------------------------
float pPositionY;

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

public override void mSetUp(float aWorldZ, float aLocalY, Quaternion aRotation) {

	// Only the sign of aLocalY matters; 0 or any negative value puts the mesh at -5.1.
	pPositionY = aLocalY > 0f ? 5.1f : -5.1f;
	pMesh.transform.localPosition = new Vector3(0f, pPositionY, 0f);
	pTransform.position = new Vector3(0f, 0f, aWorldZ);
	pTransform.rotation = aRotation;
}

//--------------------------------------------------------------------------------------------------------------
// PLUGINS
//--------------------------------------------------------------------------------------------------------------
void Update() {

	if (pEnabled && !clGameData.pGame.pPaused){
		pDeltaTime = Time.deltaTime;

		pTransform.Translate(0f, 0f, pMoveSpeed * pDeltaTime);

		// Reapplied each frame so the mesh stays at the chosen offset.
		pMesh.transform.localPosition = new Vector3(0f, pPositionY, 0f);

		if (pTransform.position.z < -20f) gameObject.SetActive(false);
	}
}
} //END
