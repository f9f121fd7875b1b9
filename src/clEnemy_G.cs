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
		this.pMesh.localPosition = new Vector3 (0.0f, cMESH_LOCAL_POSITION_Y, 0.0f);
		this.pMesh.localRotation = Quaternion.identity; // Weird rotation, so this resets it.
		this.pCollider.center = new Vector3 (this.pCollider.center.x, cMESH_LOCAL_POSITION_Y, this.pCollider.center.z);

		this.pJump.pCtrl = enJumpCtrl.Idle;
		this.pJump.pStep = 0.0f;
		// Starting pTime at the Idle limit makes the first Idle frame fire, if armed, and start
		// rising at once.
		this.pJump.pTime = 0.25f;
		this.pJump.pSourceY = this.pMesh.localPosition.y;
		// From the rest height of -4.5 the source is not above 0, so the target is -4.5 + 3 =
		// -1.5.
		this.pJump.pTargetY = (this.pJump.pSourceY > 0.0f) ? this.pJump.pSourceY - 3.0f : this.pJump.pSourceY + 3.0f;

	}// End of Function 'mDefaults'.




	/////////////////////////////////////////////////////////////////////////
	public void mMove() {
		this.pTransform.Translate (0.0f, 0.0f, -40.0f * this.pDeltaTime);

	}// End of Function 'mMove'.



	/////////////////////////////////////////////////////////////////////////
	private void mFireWeapon() {
		if (this.pWeapon.pAvailable) {
			// Shots start only once the enemy is below z 100, and clearing pEnabled stops the
			// repeated Idle calls from firing again until MoveDn re-arms it.
			if ( (this.pTransform.position.z < 100.0f) && (this.pWeapon.pEnabled) ) {
				this.pWeapon.pEnabled = false;

				GameObject bulletPrefab = clGameRefs.pAssetManager.pScript.mCreateAsset (100, 1);
				clProjectile bullet = bulletPrefab.GetComponent<clProjectile>();
				bullet.mDefaults (100, 1, 0.0f, 0.0f);
			
				// The bullet starts at the enemy's world z, the mesh's current jump height and the
				// enemy's rotation.
				bullet.mSetUp (this.pTransform.position.z, this.pMesh.localPosition.y, this.pTransform.rotation);

				bulletPrefab.SetActive (true);
			}
		}

	}// End of Function 'mFireWeapon'.



	/////////////////////////////////////////////////////////////////////////
	private void mJump() {
		float jumpTime;
		float sTransY;

		switch (this.pJump.pCtrl) {

			case enJumpCtrl.Idle : {
				this.pJump.pTime += this.pDeltaTime;
				// Fire off a projectile when the enemy is idle.
				this.mFireWeapon();

				if (this.pJump.pTime > 0.25f) {
					this.pJump.pTime = 0.0f;
					this.pJump.pCtrl = enJumpCtrl.MoveUp;
				}

			} break;
		
			
			case enJumpCtrl.MoveUp: {
				this.pJump.pTime += this.pDeltaTime;
				// The rise takes 0.5 s and the fall 0.3 s; Mathf.SmoothStep clamps pStep, so a
				// frame that overshoots 1 lands exactly on the target.
				jumpTime = 0.5f;
				this.pJump.pStep = this.pJump.pTime / jumpTime;

				sTransY = Mathf.SmoothStep(this.pJump.pSourceY, this.pJump.pTargetY, this.pJump.pStep);
				this.pMesh.localPosition = new Vector3(this.pMesh.localPosition.x, sTransY, this.pMesh.localPosition.z);
				// The collider center follows the mesh, so hits match the height you can see.
				this.pCollider.center = new Vector3(this.pCollider.center.x, sTransY, this.pCollider.center.z);
								
				if (this.pJump.pStep >= 1) {
					this.pJump.pTime =0.0f;
					this.pJump.pCtrl = enJumpCtrl.MoveDn;
				}

			} break;


			case enJumpCtrl.MoveDn: {
				this.pJump.pTime += this.pDeltaTime;
				jumpTime = 0.3f;
				this.pJump.pStep = this.pJump.pTime / jumpTime;

				sTransY = Mathf.SmoothStep(this.pJump.pTargetY, this.pJump.pSourceY, this.pJump.pStep);
				this.pMesh.localPosition = new Vector3(this.pMesh.localPosition.x, sTransY, this.pMesh.localPosition.z);
				this.pCollider.center = new Vector3(this.pCollider.center.x, sTransY, this.pCollider.center.z);
				
				if (this.pJump.pStep >= 1) {
					// Landing re-arms the weapon for the next Idle phase.
					this.pWeapon.pEnabled = true;
					this.pJump.pTime =0.0f;
					this.pJump.pCtrl = enJumpCtrl.Idle;
				}

			} break;
			
		}// End of Switch Statement.
		
	}// End of Function 'mJump'.
	
	

	/////////////////////////////////////////////////////////////////////////
	void Update () {
		if (this.pEnabled && !clGameData.pGame.pPaused) {
			this.pDeltaTime = Time.deltaTime;

			this.mMove();
			this.mJump();
		}
	}



}// End of Script.
