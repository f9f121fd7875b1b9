/*
 * Rolls the obstacle toward the player at 40 units per second along its local z and spins its mesh
 * about x at -675 degrees per second. The first time it passes z 1, unless the game is in end
 * mode, it plays one warning sound.
 */
using UnityEngine;

public class clBarrier_J : clBarrier {
	
	private const float cMOVE_SPEED = -40.0f;
	
	private const float cROTATION_SPEED = -10.0f;
	
	private float pAngle;

	private void Update() {
		
		if(pEnabled && !clGameData.pGame.pPaused) {
			pDeltaTime = Time.deltaTime;
			
			// Move forward.
			pTransform.Translate(0.0f, 0.0f, cMOVE_SPEED*pDeltaTime);
			
			pMesh.transform.localPosition = new Vector3(0.0f, -2.32f, 0.0f);
			
			pAngle = 45.0f*(Time.deltaTime*-15.0f);
			pMesh.transform.localRotation *= Quaternion.AngleAxis(pAngle, Vector3.right);
			
			if(!hasMadeSound && clGameData.pGame.pMode != clGameData.enGameMode.End) {
				if(this.transform.position.z < 1.0f) {
					// Integer Random.Range leaves out its maximum, so the sound is 18, 19 or 20.
					int vSoundID = Random.Range(18, 21);
					clGameRefs.pSoundManager.mPlaySound(vSoundID);
					hasMadeSound = true;
				}
			}
		}
	}
}
