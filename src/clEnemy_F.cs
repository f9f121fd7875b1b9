/*
 * Flies a weaving enemy that moves forward, rolls per path step and calls mWeapon on each unpaused
 * frame.
 */
using UnityEngine;

public class clEnemy_F : clEnemy {

	/////////////////////////////////////////////////////////////////////////
	public void mMove() {
		pCurrentTime += pDeltaTime;
		pTransform.Translate (0.0f, 0.0f, -40 * pDeltaTime);

		// The test is strict, so a step with a duration of 0 rolls on no frame and ends on the
		// next one.
		if (pCurrentTime < pPath.pEnemySteps [pIndex].pDuration) {
			pTransform.Rotate (0.0f, 0.0f, 80 * pDeltaTime * pPath.pEnemySteps [pIndex].pDirection);

		} else {
			pCurrentTime = 0.0f;
			pIndex = ((pIndex + 1) < pPath.pEnemySteps.Length) ? (pIndex + 1) : 0;
		}

	}// End of Function 'mMove'.



	/////////////////////////////////////////////////////////////////////////
	void Update () {
		if (pEnabled && !clGameData.pGame.pPaused) {
			pDeltaTime = Time.deltaTime;

			mMove();
			mWeapon ();
		}
	}
}
