/*
 * Spawns barriers from queued wave tables over time. mAddToQueue wraps a wave array in a clEntry.
 * On each enabled, unpaused frame, Update stores the frame time and mProcessQueue creates a
 * barrier through the asset manager once an entry's counter passes its next release time, then
 * advances or drops that entry. Time does not build up while the game is paused.
 */
using UnityEngine;
using System.Collections.Generic;

public class clBarrierManager : MonoBehaviour 
{
	public class clEntry
	{
		public			int								pWaveIndex;
		
		public			float							pTimeCount;
		
		public			clBarrierDefs.stBarrierWaveDef[]	pWave;
		
		public			clEntry( clBarrierDefs.stBarrierWaveDef[] aWave )
		{
			pWaveIndex	= 0; 		
			pTimeCount	= 0; 		
			pWave		= aWave;
		}
	}
	
	public class clQueue
	{
		public List<clEntry>			pEntry;
		
		public clQueue()
		{
			pEntry = new List<clEntry>();
		}
	};
		
	private bool					pEnabled						 = false;

	private Transform				pTransform						 = null;

	private clQueue					pQueue							 = new clQueue();
	
	float							pDeltaTime						 = 0;

	////////////////////////////////////////////////////////////////

	void mProcessQueue()
	{
		int								aCount							 = pQueue.pEntry.Count;
		int								aCounter						 = 0;
		
		for( int i = 0; i < aCount; i++ )
		{			
			clEntry						aEntry							 = pQueue.pEntry[ aCounter ];
			
			int							aRemove							 = aEntry.pWaveIndex;
			
			// With a single queued wave, a 0.0 first delay still waits one frame: the count goes
			// from 0 to one frame's delta, and the spawn happens on the next frame.
			if( aEntry.pTimeCount > aEntry.pWave[ aRemove ].pTimeRelease ) 
			{
				int							aTypeId							 = aEntry.pWave[ aRemove ].pID;

                GameObject aObj = clGameRefs.pAssetManager.pScript.mCreateAsset((int)clAssetManager.enAssetType.Barrier, aTypeId);
				clBarrier					aBarrier						 = aObj.GetComponent<clBarrier>();				
				
				aBarrier.mDefaults((int)clAssetManager.enAssetType.Barrier, aTypeId, aEntry.pWave[aRemove].pAngle, aEntry.pWave[aRemove].pRotateSpeed);
                aObj.SetActive(true);

				aEntry.pWaveIndex++;
				
				if( aEntry.pWaveIndex >= aEntry.pWave.Length )
				{
					// The entry is removed without advancing aCounter, because the next entry
					// shifts into the same slot.
					pQueue.pEntry.Remove( aEntry );
				}
				else
				{
					aCounter++;									
				}
				
				// The count restarts after every spawn, so each pTimeRelease measures the gap from
				// the previous spawn, not from the start of the wave.
				aEntry.pTimeCount = 0;
				
			}
			else 
			{ 
				aEntry.pTimeCount += pDeltaTime;
				aCounter++;
			}
		}
	}					
		
	public void mAddToQueue( clBarrierDefs.stBarrierWaveDef[] aWaveDef )
	{
		clEntry					aEntry			 = new clEntry( aWaveDef );
		
		pQueue.pEntry.Add( aEntry );
	}
	
	public void mClearQueue()
	{
		// Drops all pending waves; barriers already spawned are not tracked here and keep running.
		pQueue.pEntry.Clear();
	}
		
	public void mEnabled( bool aEnable )
	{
		pEnabled = aEnable;
	}

	///////////////////////////////////////////////////////////////
	// Built-in methods
	///////////////////////////////////////////////////////////////

	void Awake()
	{
		pTransform		= transform;		
	}
	
	// Use this for initialization
	void Start () 
	{
		pEnabled = true;												
	}

	// Update is called once per frame
	void Update () 
	{
        if (pEnabled && !clGameData.pGame.pPaused)
		{
			pDeltaTime = Time.deltaTime;

			mProcessQueue();			
		}
	}		
		
}
