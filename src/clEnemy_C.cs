/*
 * Flies a weaving enemy that moves forward, rolls per path step and calls mWeapon on each unpaused
 * frame.
 */
using UnityEngine;

public class clEnemy_C : clEnemy {


	/////////////////////////////////////////////////////////////////////////
	public void mMove() {
		this.pCurrentTime += this.pDeltaTime;
		// Translate works in local space, but the roll is about that same z axis, so rolling never
		// changes the direction of travel.
		this.pTransform.Translate (0.0f, 0.0f, -40 * this.pDeltaTime);
		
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
