/*
 * Flies a weaving enemy: Update, when enabled and not paused, moves it 40 units per second along
 * local negative z, applies the current path step's roll, then calls mWeapon.
 */
using UnityEngine;


/////////////////////////////////////////////////////////////////////////
/// 
/// Enemy 1 Flying Horizontal Enemy
/// 
/////////////////////////////////////////////////////////////////////////
public class clEnemy_A : clEnemy {

	/////////////////////////////////////////////////////////////////////////
	public void mMove() {
		this.pCurrentTime += this.pDeltaTime;
		this.pTransform.Translate (0.0f, 0.0f, -40 * this.pDeltaTime);

		if (this.pCurrentTime < this.pPath.pEnemySteps [this.pIndex].pDuration) {
			this.pTransform.Rotate (0.0f, 0.0f, 80 * this.pDeltaTime * this.pPath.pEnemySteps [this.pIndex].pDirection);

		} else {
			this.pCurrentTime = 0.0f;
			// The frame that ends a step only resets the timer; after the last step the path
			// repeats from step 0.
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

	


}// End of Class.
