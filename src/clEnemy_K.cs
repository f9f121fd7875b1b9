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
		pTrail.time = -1.0f;
		pHasEnabledTrail = false;
		pTrailEnableElaspedTime = 0.0f;
	}// End of Function 'mDefaults'.


	/////////////////////////////////////////////////////////////////////////
	public void mMove() {
		pTransform.Translate (0.0f, 0.0f, cMOVE_FORWARD_SPEED * pDeltaTime);

	}// End of Function 'mMove'.


	/////////////////////////////////////////////////////////////////////////
	void Update () {
		if (pEnabled && !clGameData.pGame.pPaused) {
			pDeltaTime = Time.deltaTime;


			if (pHasEnabledTrail == false) {
				pTrailEnableElaspedTime += pDeltaTime;

				if (pTrailEnableElaspedTime > 0.2f) {
					pHasEnabledTrail = true;
					pTrail.time = 1.0f;
				}
			}

			mMove();
		}

		// This check sits outside the pause test, so the trail is cut even on paused frames once
		// the enemy is behind z 0.
		if (pTransform.position.z < 0.0f) {
			pTrail.time = -1.0f;
		}
	}// End of Function 'Update'.
	
	
	void OnDisable() {
		pTrail.time = -1.0f;
	}


}// End of Class.
