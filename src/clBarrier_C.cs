/*
 * Each enabled, unpaused frame moves the barrier along local negative z at 40 units per second and
 * spins it about z; once world z is below 1 outside End mode, it plays one random barrier sound
 * and sets hasMadeSound.
 */
using UnityEngine;

public class clBarrier_C : clBarrier 
{
	const float			cMOVE_SPEED	= -40.0f;
	
	///////////////////////////////////////////////////////////////////

	void Update()
	{
        if (pEnabled && !clGameData.pGame.pPaused)
		{
			pDeltaTime			= Time.deltaTime;
			
			pTransform.Translate(0,0, cMOVE_SPEED * pDeltaTime);
			
			pTransform.Rotate(0,0, pRotationSpeed * pDeltaTime);		


			// The mesh child is snapped back to the root's pose every frame, so it follows the
			// root exactly.
			pMesh.transform.localPosition = new Vector3(0.0f, 0.0f, 0.0f);
			pMesh.transform.localRotation = Quaternion.identity;

            if (!hasMadeSound && clGameData.pGame.pMode != clGameData.enGameMode.End)
			{	
	            if( transform.position.z < 1.0f )
	            {				
		            // The int overload of Random.Range excludes its upper bound, so Barrier_93
		            // itself is never picked.
		            int			soundID			= Random.Range( (int)clAudioDefs.enSounds.Barrier_72, (int)clAudioDefs.enSounds.Barrier_93 );			
        		    clGameRefs.pSoundManager.mPlaySound(soundID);
        		    hasMadeSound = true;
	            }	
            }
        }
	}
			
}
