/*
 * Flies a weaving enemy that moves forward, rolls per path step and calls mWeapon on each unpaused
 * frame.
 */
using UnityEngine;

public class clEnemy_F : clEnemy {

	/////////////////////////////////////////////////////////////////////////
	public void mMove() {
		this.pCurrentTime += this.pDeltaTime;
		this.pTransform.Translate (0.0f, 0.0f, -40 * this.pDeltaTime);

		// The test is strict, so a step with a duration of 0 rolls on no frame and ends on the
		// next one.
		if (this.pCurrentTime < this.pPath.pEnemySteps [this.pIndex].pDuration) {
			this.pTransform.Rotate (0.0f, 0.0f, 80 * this.pDeltaTime * this.pPath.pEnemySteps [this.pIndex].pDirection);

		} else {
			this.pCurrentTime = 0.0f;
			this.pIndex = ((this.pIndex + 1) < this.pPath.pEnemySteps.Length) ? (this.pIndex + 1) : 0;
		}

	}// End of Function 'mMove'.



	/////////////////////////////////////////////////////////////////////////
	void Update () {
		if (this.pEnabled && !clGameData.pGame.pPaused) {
			this.pDeltaTime = Time.deltaTime;

			this.mMove();
			this.mWeapon ();
		}
	}
}
