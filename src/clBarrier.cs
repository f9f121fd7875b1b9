/*
 * Base of the barriers A to J. mDefaults places a barrier at z 150, turned about the z axis by its
 * wave angle, with the wave's spin speed, and arms its one approach sound; the subclasses move it
 * toward the player each frame. A projectile that reaches one of its hit boxes (clBarrierHit) is
 * switched off, as for a mine; the player side of the hit is handled by clPlayer.
 */
using UnityEngine;

public class clBarrier : clMonoBase {

public GameObject pMesh;
public float pRotationSpeed;
public bool hasMadeSound;

//--------------------------------------------------------------------------------------------------------------
// METHODS
//--------------------------------------------------------------------------------------------------------------
public override void mDefaults(int aType, int aID, float aAngle, float aSpeed) {

	pType = aType;
	pID = aID;
	pTransform.position = new Vector3(0f, 0f, 150f);
	pTransform.rotation = Quaternion.identity;
	pTransform.Rotate(0f, 0f, aAngle);
	pRotationSpeed = aSpeed;
	hasMadeSound = false;

	pEnabled = true;
}

//--------------------------------------------------------------------------------------------------------------
// COLLSIONS EVENT
//--------------------------------------------------------------------------------------------------------------
public void mOnTriggerEnter(Collider aCollider) {

	if (aCollider.tag == "Projectile") {
		aCollider.enabled = false;
		aCollider.gameObject.transform.parent.gameObject.SetActive(false);
	}
}
} //END
