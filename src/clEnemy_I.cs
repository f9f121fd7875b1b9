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
		this.pMesh.localPosition = new Vector3 (0.0f, this.cMESH_LOCAL_POSITION_Y, 0.0f);
		this.pMesh.localRotation = Quaternion.identity;
		this.pCollider.center = new Vector3 (this.pCollider.center.x, this.cMESH_LOCAL_POSITION_Y, this.pCollider.center.z);

		this.pJumpers.pCtrl = enJumpCtrl.Idle;
		this.pJumpers.pStep = 0.0f;
		this.pJumpers.pTime = 0.0f;
		this.pJumpers.pSourceY = this.pMesh.localPosition.y;
		// From -4.5 the target becomes Abs(-4.5) = 4.5, so each jump crosses to the mirrored
		// height.
		this.pJumpers.pTargetY = (this.pJumpers.pSourceY < 0.0f) ? Mathf.Abs(this.pJumpers.pSourceY) : -(this.pJumpers.pSourceY);
		this.pJumpers.pSourceRX = 0.0f;
		// Across each jump the mesh turns 180 degrees about x and ends upside down on the far
		// side.
		this.pJumpers.pTargetRX = 180.0f;

	}// End of Function 'mDefaults'.




	/////////////////////////////////////////////////////////////////////////
	private void mMove() {
		this.pTransform.Translate (0.0f, 0.0f, -40.0f * this.pDeltaTime);

	}// End of Function 'mMove'.


	/// <summary>
	/// Fires whenever pWeapon.pAvailable is set, with no per-cycle gate; the rate of fire comes
	/// only from the mJump states that call this method.
	/// </summary>
	private void mFireWeapon() {
		if (this.pWeapon.pAvailable) {
			GameObject bulletPrefab = clGameRefs.pAssetManager.pScript.mCreateAsset (100, 1);
			clProjectile bullet = bulletPrefab.GetComponent<clProjectile>();
			bullet.mDefaults (100, 1, 0.0f, 0.0f);
			
			bullet.mSetUp (this.pTransform.position.z, this.pMesh.localPosition.y, this.pTransform.rotation);
			
			bulletPrefab.SetActive (true);
		}
		
	}// End of Function 'mFireWeapon'.



	/////////////////////////////////////////////////////////////////////////
	private void mJump() {
		// Nothing in the jump cycle runs, shots included, until the enemy is below z 100.
		if (this.pTransform.position.z < 100.0f) {
			float jumpTime;
			float sTransY;
			float sTransRX;

			switch (this.pJumpers.pCtrl) {

			    // Idle is left after a single frame, so it serves only as the first takeoff.
			    case enJumpCtrl.Idle : {
					this.mFireWeapon();

					this.pJumpers.pCtrl = enJumpCtrl.Move;

					this.mFireParticle("Enemy_I_Jump", Vector3.zero, this.pMesh.transform.localRotation, true, true);

				} break;

				case enJumpCtrl.Move : {
					this.pJumpers.pTime += this.pDeltaTime;
					jumpTime = 0.5f;
					this.pJumpers.pStep = this.pJumpers.pTime / jumpTime;

				    sTransY = Mathf.SmoothStep(this.pJumpers.pSourceY, this.pJumpers.pTargetY, this.pJumpers.pStep);
					this.pMesh.localPosition = new Vector3(this.pMesh.localPosition.x, sTransY, this.pMesh.localPosition.z);

					sTransRX = Mathf.SmoothStep(this.pJumpers.pSourceRX, this.pJumpers.pTargetRX, this.pJumpers.pStep);
					// Vector2.right converts to the x axis (1, 0, 0). SmoothStep clamps pStep, so
					// the final frame sits exactly at the target angle and height.
					this.pMesh.localRotation = Quaternion.AngleAxis(sTransRX, Vector2.right);
					this.pCollider.center = new Vector3(this.pCollider.center.x, sTransY, this.pCollider.center.z);
					
					if (this.pJumpers.pStep >= 1) {
						this.mFireWeapon();
						
						this.pJumpers.pTime = 0.0f;
						this.pJumpers.pCtrl = enJumpCtrl.Delay;
					}

				} break;

				case enJumpCtrl.Delay : {
					this.pJumpers.pTime += this.pDeltaTime;

					if (this.pJumpers.pTime > 0.5f) {
						// Below z 15 the enemy stays in Delay and makes no more jumps or shots.
						if (this.pTransform.position.z > 15.0f) {
							this.mFireWeapon();
							
							// Reverse the sides.
							float newTargetY = this.pJumpers.pSourceY;
							float newSourceY = this.pJumpers.pTargetY;
							this.pJumpers.pSourceY = newSourceY;
							this.pJumpers.pTargetY = newTargetY;
							
							// Swapping the angles too makes the next flip turn from 180 back to 0.
							float newSourceRX = this.pJumpers.pTargetRX;
							float newTargetRX = this.pJumpers.pSourceRX;
							this.pJumpers.pSourceRX = newSourceRX;
							this.pJumpers.pTargetRX = newTargetRX;
							
							this.pJumpers.pTime = 0.0f;
							this.pJumpers.pCtrl = enJumpCtrl.Move;
							
							this.mFireParticle("Enemy_I_Jump", Vector3.zero, this.pMesh.transform.localRotation, true, true);
						}
					}

				} break;


			}// End of Switch Statement.

		}// End of Enabled By Distance Check.
	}// End of Function 'mJump'.



	/////////////////////////////////////////////////////////////////////////
	void Update () {
		if (this.pEnabled && !clGameData.pGame.pPaused) {
			this.pDeltaTime = Time.deltaTime;
			
			this.mMove();
			this.mJump();
		}
	}



}
