/*
 * Flies a weaving enemy that moves forward, rolls per path step and calls mWeapon on each unpaused
 * frame.
 */
using UnityEngine;

public class clEnemy_D : clEnemy {


	/////////////////////////////////////////////////////////////////////////
	public void mMove() {
		// pCurrentTime counts seconds since the current step began and is compared with that
		// step's pDuration.
		pCurrentTime += pDeltaTime;
		pTransform.Translate (0.0f, 0.0f, -40 * pDeltaTime);
		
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
}// End of Class 'clEnemy_D'.
