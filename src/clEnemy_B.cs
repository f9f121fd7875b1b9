/*
 * Flies a weaving enemy: forward at 40 units per second, rolling per path step, then mWeapon on
 * each unpaused frame.
 */
using UnityEngine;

public class clEnemy_B : clEnemy {


	/////////////////////////////////////////////////////////////////////////
	public void mMove() {
		this.pCurrentTime += this.pDeltaTime;
		this.pTransform.Translate (0.0f, 0.0f, -40 * this.pDeltaTime);
		
		if (this.pCurrentTime < this.pPath.pEnemySteps [this.pIndex].pDuration) {
			// The roll rate is 80 degrees per second times pDirection, so a direction of -1 rolls
			// the other way.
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
