/*
 * Flies a weaving enemy that moves forward, rolls per path step and calls mWeapon on each unpaused
 * frame.
 */
using UnityEngine;

public class clEnemy_E : clEnemy {


	/////////////////////////////////////////////////////////////////////////
	public void mMove() {
		pCurrentTime += pDeltaTime;
		pTransform.Translate (0.0f, 0.0f, -40 * pDeltaTime);
		
		if (pCurrentTime < pPath.pEnemySteps [pIndex].pDuration) {
			pTransform.Rotate (0.0f, 0.0f, 80 * pDeltaTime * pPath.pEnemySteps [pIndex].pDirection);
			
		} else {
			pCurrentTime = 0.0f;
			// With three steps the index runs 0, 1, 2, 0, and the path keeps cycling for as long
			// as the enemy lives.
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
}// End of Class 'clEnemy_E'.
