/*
 * Flies an enemy straight ahead at 40 units per second. Once it is below z 100, it flips its mesh
 * and collider between local y -4.5 and 4.5 while the mesh turns half a turn about x. mJump runs
 * Idle for one frame, then alternates Move (0.5 s) and Delay (0.5 s). Each start of Move plays the
 * jump particle, and shots are fired at the first takeoff, at each landing and at each later
 * takeoff.
 */
using UnityEngine;

public class clEnemy_I : clEnemy {
	////////////////////////////////////////////////////////////////////////
	public enum enJumpCtrl {
		Null,
		Idle,
		Move,
		Delay
	}
	
	public struct stJumpers {
		public enJumpCtrl pCtrl;
		public float pSourceY;
		public float pTargetY;
		public float pSourceRX;
		public float pTargetRX;
		public float pTime;
		public float pStep;
	}
	


	/// <summary>
	/// The rest height that mDefaults applies to both the mesh and the collider.
	/// </summary>
	private float cMESH_LOCAL_POSITION_Y = -4.5f;
	private stJumpers pJumpers;

	public BoxCollider pCollider;


	/////////////////////////////////////////////////////////////////////////
	public override void mDefaults(int aType, int aID, float aAngle, float aSpeed) {
		base.mDefaults (aType, aID, aAngle, aSpeed);

		// Override
		pMesh.localPosition = new Vector3 (0.0f, cMESH_LOCAL_POSITION_Y, 0.0f);
		pMesh.localRotation = Quaternion.identity;
		pCollider.center = new Vector3 (pCollider.center.x, cMESH_LOCAL_POSITION_Y, pCollider.center.z);

		pJumpers.pCtrl = enJumpCtrl.Idle;
		pJumpers.pStep = 0.0f;
		pJumpers.pTime = 0.0f;
		pJumpers.pSourceY = pMesh.localPosition.y;
		// From -4.5 the target becomes Abs(-4.5) = 4.5, so each jump crosses to the mirrored
		// height.
		pJumpers.pTargetY = (pJumpers.pSourceY < 0.0f) ? Mathf.Abs(pJumpers.pSourceY) : -(pJumpers.pSourceY);
		pJumpers.pSourceRX = 0.0f;
		// Across each jump the mesh turns 180 degrees about x and ends upside down on the far
		// side.
		pJumpers.pTargetRX = 180.0f;

	}// End of Function 'mDefaults'.




	/////////////////////////////////////////////////////////////////////////
	private void mMove() {
		pTransform.Translate (0.0f, 0.0f, -40.0f * pDeltaTime);

	}// End of Function 'mMove'.


	/// <summary>
	/// Fires whenever pWeapon.pAvailable is set, with no per-cycle gate; the rate of fire comes
	/// only from the mJump states that call this method.
	/// </summary>
	private void mFireWeapon() {
		if (pWeapon.pAvailable) {
			GameObject bulletPrefab = clGameRefs.pAssetManager.pScript.mCreateAsset (100, 1);
			clProjectile bullet = bulletPrefab.GetComponent<clProjectile>();
			bullet.mDefaults (100, 1, 0.0f, 0.0f);
			
			bullet.mSetUp (pTransform.position.z, pMesh.localPosition.y, pTransform.rotation);
			
			bulletPrefab.SetActive (true);
		}
		
	}// End of Function 'mFireWeapon'.



	/////////////////////////////////////////////////////////////////////////
	private void mJump() {
		// Nothing in the jump cycle runs, shots included, until the enemy is below z 100.
		if (pTransform.position.z < 100.0f) {
			float jumpTime;
			float sTransY;
			float sTransRX;

			switch (pJumpers.pCtrl) {

			    // Idle is left after a single frame, so it serves only as the first takeoff.
			    case enJumpCtrl.Idle : {
					mFireWeapon();

					pJumpers.pCtrl = enJumpCtrl.Move;

					mFireParticle("Enemy_I_Jump", Vector3.zero, pMesh.transform.localRotation, true, true);

				} break;

				case enJumpCtrl.Move : {
					pJumpers.pTime += pDeltaTime;
					jumpTime = 0.5f;
					pJumpers.pStep = pJumpers.pTime / jumpTime;

				    sTransY = Mathf.SmoothStep(pJumpers.pSourceY, pJumpers.pTargetY, pJumpers.pStep);
					pMesh.localPosition = new Vector3(pMesh.localPosition.x, sTransY, pMesh.localPosition.z);

					sTransRX = Mathf.SmoothStep(pJumpers.pSourceRX, pJumpers.pTargetRX, pJumpers.pStep);
					// Vector2.right converts to the x axis (1, 0, 0). SmoothStep clamps pStep, so
					// the final frame sits exactly at the target angle and height.
					pMesh.localRotation = Quaternion.AngleAxis(sTransRX, Vector2.right);
					pCollider.center = new Vector3(pCollider.center.x, sTransY, pCollider.center.z);
					
					if (pJumpers.pStep >= 1) {
						mFireWeapon();
						
						pJumpers.pTime = 0.0f;
						pJumpers.pCtrl = enJumpCtrl.Delay;
					}

				} break;

				case enJumpCtrl.Delay : {
					pJumpers.pTime += pDeltaTime;

					if (pJumpers.pTime > 0.5f) {
						// Below z 15 the enemy stays in Delay and makes no more jumps or shots.
						if (pTransform.position.z > 15.0f) {
							mFireWeapon();
							
							// Reverse the sides.
							float newTargetY = pJumpers.pSourceY;
							float newSourceY = pJumpers.pTargetY;
							pJumpers.pSourceY = newSourceY;
							pJumpers.pTargetY = newTargetY;
							
							// Swapping the angles too makes the next flip turn from 180 back to 0.
							float newSourceRX = pJumpers.pTargetRX;
							float newTargetRX = pJumpers.pSourceRX;
							pJumpers.pSourceRX = newSourceRX;
							pJumpers.pTargetRX = newTargetRX;
							
							pJumpers.pTime = 0.0f;
							pJumpers.pCtrl = enJumpCtrl.Move;
							
							mFireParticle("Enemy_I_Jump", Vector3.zero, pMesh.transform.localRotation, true, true);
						}
					}

				} break;


			}// End of Switch Statement.

		}// End of Enabled By Distance Check.
	}// End of Function 'mJump'.



	/////////////////////////////////////////////////////////////////////////
	void Update () {
		if (pEnabled && !clGameData.pGame.pPaused) {
			pDeltaTime = Time.deltaTime;
			
			mMove();
			mJump();
		}
	}



}
