/*
 * Flies an enemy straight ahead at 100 units per second with a trail. mDefaults hides the trail
 * and Update shows it 0.2 s after set-up. The trail is hidden again once the enemy passes below z
 * 0 or the component is disabled.
 */
using UnityEngine;

public class clEnemy_K : clEnemy {
	public const float cMOVE_FORWARD_SPEED = -100.0f;
	public TrailRenderer pTrail;

	public bool pHasEnabledTrail = false;
	private float pTrailEnableElaspedTime = 0.0f;

	/////////////////////////////////////////////////////////////////////////
	public override void mDefaults(int aType, int aID, float aAngle, float aSpeed) {
		base.mDefaults (aType, aID, aAngle, aSpeed);

		// Reset here as well as in OnDisable, so each set-up starts with the trail off and a fresh
		// 0.2 s delay.
		this.pTrail.time = -1.0f;
		this.pHasEnabledTrail = false;
		this.pTrailEnableElaspedTime = 0.0f;
	}// End of Function 'mDefaults'.


	/////////////////////////////////////////////////////////////////////////
	public void mMove() {
		this.pTransform.Translate (0.0f, 0.0f, cMOVE_FORWARD_SPEED * this.pDeltaTime);

	}// End of Function 'mMove'.


	/////////////////////////////////////////////////////////////////////////
	void Update () {
		if (this.pEnabled && !clGameData.pGame.pPaused) {
			this.pDeltaTime = Time.deltaTime;


			if (this.pHasEnabledTrail == false) {
				this.pTrailEnableElaspedTime += this.pDeltaTime;

				if (this.pTrailEnableElaspedTime > 0.2f) {
					this.pHasEnabledTrail = true;
					this.pTrail.time = 1.0f;
				}
			}

			this.mMove();
		}

		// This check sits outside the pause test, so the trail is cut even on paused frames once
		// the enemy is behind z 0.
		if (this.pTransform.position.z < 0.0f) {
			this.pTrail.time = -1.0f;
		}
	}// End of Function 'Update'.
	
	
	void OnDisable() {
		this.pTrail.time = -1.0f;
	}


}// End of Class.
