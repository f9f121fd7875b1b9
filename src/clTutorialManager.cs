/*
 * Runs queued tutorial waves. mAddToQueue appends one entry per wave, and each unpaused frame
 * mProcessQueue advances the entry's time counter. Once the counter exceeds the next release time,
 * it creates, initialises and activates that tutorial asset. An entry leaves the queue after its
 * last element, and releasing the final tutorial type also clears the profile's tutorial flag,
 * saves it and fills the player's energy.
 */
using UnityEngine;
using System.Collections.Generic;

public class clTutorialManager : MonoBehaviour 
{
	public class clEntry
	{
		public int pWaveIndex;
		public float pTimeCount;
		public clTutorialDefs.stTutorialWaveDef[] pWave;
		
		public clEntry(clTutorialDefs.stTutorialWaveDef[] aWave)
		{
			pWaveIndex = 0;
			pTimeCount = 0.0f;
			pWave = aWave;
		}
	}
	
	public class clQueue
	{
		public List<clEntry> pEntry;
		
		public clQueue()
		{
			pEntry = new List<clEntry>();
		}
	}
	
	private bool pEnabled;
	private float pDeltaTime;
	private Transform pTransform;
	private clQueue pQueue = new clQueue();

	
	private void mProcessQueue()
	{
		int lQueueCount = pQueue.pEntry.Count;
		// lIdx advances only when the entry stays in the list, because Remove shifts the next
		// entry into the current slot.
		int lIdx = 0;
		
		for (int i = 0; i < lQueueCount; i++)
		{
			clEntry lEntry =  pQueue.pEntry[lIdx];
			
			int lWaveIndex = lEntry.pWaveIndex;
			if (lEntry.pTimeCount > lEntry.pWave[lWaveIndex].pTimeRelease)
			{
				int lType = lEntry.pWave[lWaveIndex].pID;
				GameObject lObj = clGameRefs.pAssetManager.pScript.mCreateAsset((int)clGameDefs.enAssetType.Tutorial, lType);
				clTutorial lScript = lObj.GetComponent<clTutorial>();
				lScript.mDefaults((int)clGameDefs.enAssetType.Tutorial, lType, 0.0f, 0.0f);
				lObj.SetActive(true);

				lEntry.pWaveIndex++;
				if (lEntry.pWaveIndex >= lEntry.pWave.Length)
				{
					pQueue.pEntry.Remove(lEntry);	
				}
				else lIdx++;
				
				// Resetting the counter makes each next release time relative to the previous
				// release.
				lEntry.pTimeCount = 0.0f;
				
				
				
				if (lType == clTutorialDefs.cTUTORIAL_G)
				{
					clGameRefs.pProfileManager.mSetTutorial(false);
					clGameRefs.pProfileManager.mSaveData();
					clGameRefs.pPlayer.pScript.mSetEnergyFull();
				}
			}
			else
			{
				lEntry.pTimeCount += pDeltaTime;
				lIdx++;
			}
		}		
	}
	
	public void mAddToQueue(clTutorialDefs.stTutorialWaveDef[] aWaveDef)
	{
		clEntry lEntry = new clEntry(aWaveDef);
		pQueue.pEntry.Add(lEntry);
	}
	
	public void mEnabled(bool aEnable)
	{
		pEnabled = aEnable;
	}
	
	void Awake () 
	{
		pTransform = transform;
	}
	
	void Start () 
	{
		pEnabled = true;
	}
	// Update is called once per frame
	void Update () 
	{
		if (pEnabled && !clGameData.pPaused)
		{
			pDeltaTime = Time.deltaTime;
			mProcessQueue();
		}
	}
}
