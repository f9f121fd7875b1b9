/*
 * Flies an enemy straight ahead at 40 units per second while its mesh and collider hop along local
 * y. mDefaults sets them to a rest height and enters Idle, and each unpaused frame Update moves
 * the enemy and steps mJump through Idle, MoveUp and MoveDn. The weapon fires during Idle and is
 * re-armed only on landing.
 */
using UnityEngine;

public class clEnemy_G : clEnemy {

	////////////////////////////////////////////////////////////////////////
	public enum enJumpCtrl {
		Null,
		Idle,
		MoveUp,
		MoveDn
	}

	public struct stJump {
		public enJumpCtrl pCtrl;
		public float pSourceY;
		public float pTargetY;
		public float pTime;
		public float pStep;
	}


	private const float cJUMP_DISTANCE = 2.0f;
	/// <summary>
	/// The local y that the mesh and collider rest at; each jump rises 3 units from it and comes
	/// back.
	/// </summary>
	private const float cMESH_LOCAL_POSITION_Y = -4.5f;
	private stJump pJump;

	public BoxCollider pCollider;


	/////////////////////////////////////////////////////////////////////////
	public override void mDefaults(int aType, int aID, float aAngle, float aSpeed) {
		base.mDefaults (aType, aID, aAngle, aSpeed);

		// Override
		pMesh.localPosition = new Vector3 (0.0f, cMESH_LOCAL_POSITION_Y, 0.0f);
		pMesh.localRotation = Quaternion.identity; // Weird rotation, so this resets it.
		pCollider.center = new Vector3 (pCollider.center.x, cMESH_LOCAL_POSITION_Y, pCollider.center.z);

		pJump.pCtrl = enJumpCtrl.Idle;
		pJump.pStep = 0.0f;
		// Starting pTime at the Idle limit makes the first Idle frame fire, if armed, and start
		// rising at once.
		pJump.pTime = 0.25f;
		pJump.pSourceY = pMesh.localPosition.y;
		// From the rest height of -4.5 the source is not above 0, so the target is -4.5 + 3 =
		// -1.5.
		pJump.pTargetY = (pJump.pSourceY > 0.0f) ? pJump.pSourceY - 3.0f : pJump.pSourceY + 3.0f;

	}// End of Function 'mDefaults'.




	/////////////////////////////////////////////////////////////////////////
	public void mMove() {
		pTransform.Translate (0.0f, 0.0f, -40.0f * pDeltaTime);

	}// End of Function 'mMove'.



	/////////////////////////////////////////////////////////////////////////
	private void mFireWeapon() {
		if (pWeapon.pAvailable) {
			// Shots start only once the enemy is below z 100, and clearing pEnabled stops the
			// repeated Idle calls from firing again until MoveDn re-arms it.
			if ( (pTransform.position.z < 100.0f) && (pWeapon.pEnabled) ) {
				pWeapon.pEnabled = false;

				GameObject bulletPrefab = clGameRefs.pAssetManager.pScript.mCreateAsset (100, 1);
				clProjectile bullet = bulletPrefab.GetComponent<clProjectile>();
				bullet.mDefaults (100, 1, 0.0f, 0.0f);
			
				// The bullet starts at the enemy's world z, the mesh's current jump height and the
				// enemy's rotation.
				bullet.mSetUp (pTransform.position.z, pMesh.localPosition.y, pTransform.rotation);

				bulletPrefab.SetActive (true);
			}
		}

	}// End of Function 'mFireWeapon'.



	/////////////////////////////////////////////////////////////////////////
	private void mJump() {
		float jumpTime;
		float sTransY;

		switch (pJump.pCtrl) {

			case enJumpCtrl.Idle : {
				pJump.pTime += pDeltaTime;
				// Fire off a projectile when the enemy is idle.
				mFireWeapon();

				if (pJump.pTime > 0.25f) {
					pJump.pTime = 0.0f;
					pJump.pCtrl = enJumpCtrl.MoveUp;
				}

			} break;
		
			
			case enJumpCtrl.MoveUp: {
				pJump.pTime += pDeltaTime;
				// The rise takes 0.5 s and the fall 0.3 s; Mathf.SmoothStep clamps pStep, so a
				// frame that overshoots 1 lands exactly on the target.
				jumpTime = 0.5f;
				pJump.pStep = pJump.pTime / jumpTime;

				sTransY = Mathf.SmoothStep(pJump.pSourceY, pJump.pTargetY, pJump.pStep);
				pMesh.localPosition = new Vector3(pMesh.localPosition.x, sTransY, pMesh.localPosition.z);
				// The collider center follows the mesh, so hits match the height you can see.
				pCollider.center = new Vector3(pCollider.center.x, sTransY, pCollider.center.z);
								
				if (pJump.pStep >= 1) {
					pJump.pTime =0.0f;
					pJump.pCtrl = enJumpCtrl.MoveDn;
				}

			} break;


			case enJumpCtrl.MoveDn: {
				pJump.pTime += pDeltaTime;
				jumpTime = 0.3f;
				pJump.pStep = pJump.pTime / jumpTime;

				sTransY = Mathf.SmoothStep(pJump.pTargetY, pJump.pSourceY, pJump.pStep);
				pMesh.localPosition = new Vector3(pMesh.localPosition.x, sTransY, pMesh.localPosition.z);
				pCollider.center = new Vector3(pCollider.center.x, sTransY, pCollider.center.z);
				
				if (pJump.pStep >= 1) {
					// Landing re-arms the weapon for the next Idle phase.
					pWeapon.pEnabled = true;
					pJump.pTime =0.0f;
					pJump.pCtrl = enJumpCtrl.Idle;
				}

			} break;
			
		}// End of Switch Statement.
		
	}// End of Function 'mJump'.
	
	

	/////////////////////////////////////////////////////////////////////////
	void Update () {
		if (pEnabled && !clGameData.pGame.pPaused) {
			pDeltaTime = Time.deltaTime;

			mMove();
			mJump();
		}
	}



}// End of Script.
