/*
 * Flies a weaving enemy: forward at 40 units per second, rolling per path step, then mWeapon on
 * each unpaused frame.
 */
using UnityEngine;

public class clEnemy_B : clEnemy {


	/////////////////////////////////////////////////////////////////////////
	public void mMove() {
		pCurrentTime += pDeltaTime;
		pTransform.Translate (0.0f, 0.0f, -40 * pDeltaTime);
		
		if (pCurrentTime < pPath.pEnemySteps [pIndex].pDuration) {
			// The roll rate is 80 degrees per second times pDirection, so a direction of -1 rolls
			// the other way.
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
