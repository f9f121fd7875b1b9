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
		pCurrentTime += pDeltaTime;
		pTransform.Translate (0.0f, 0.0f, -40 * pDeltaTime);

		if (pCurrentTime < pPath.pEnemySteps [pIndex].pDuration) {
			pTransform.Rotate (0.0f, 0.0f, 80 * pDeltaTime * pPath.pEnemySteps [pIndex].pDirection);

		} else {
			pCurrentTime = 0.0f;
			// The frame that ends a step only resets the timer; after the last step the path
			// repeats from step 0.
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

	


}// End of Class.
