/*
 * Holds queued boss waves and works through them on each unpaused frame. Every entry waits out its
 * release time; then a boss of that type is created, set up with its angle and activated. A wave
 * leaves the queue after its last entry has been released.
 */
using UnityEngine;
using System.Collections.Generic;

public class clBossManager : MonoBehaviour {
	
	public class clEntry {
		
		public int pWaveIndex;
		public float pTimeCount;
		public clBossDefs.stBossWaveDef[] pWave;

		public clEntry(clBossDefs.stBossWaveDef[] aWave) {

			pWaveIndex = 0;
			pTimeCount = 0.0f;
			pWave = aWave;
		}
	}
	
	public class clQueue {
		
		public List<clEntry> pEntry;

		public clQueue() {

			pEntry = new List<clEntry>();
		}
	}

	private bool pEnabled;
	private Transform pTransform;
	private float pDeltaTime;

	private clQueue pQueue = new clQueue();

	private void mProcessQueue() {
		
		// The count is taken before the loop. e indexes the list and only advances when the
		// current entry stays, because Remove shifts the next entry into slot e.
		int vEntryCount = pQueue.pEntry.Count;
		int e = 0;
		
		for(int i=0; i<vEntryCount; i++) {
			
			clEntry pEntry = pQueue.pEntry[e];
			int vIndex = pEntry.pWaveIndex;
			
			if(pEntry.pTimeCount >= pEntry.pWave[vIndex].pTimeRelease) {
				
				int vType = pEntry.pWave[vIndex].pID;
				
				GameObject pBoss = clGameRefs.pAssetManager.pScript.mCreateAsset(
					6,
					vType
				);
				
				clBoss pScript = pBoss.GetComponent<clBoss>();
				pScript.mDefaults(
					6,
					vType,
					pEntry.pWave[vIndex].pAngle,
					0.0f
				);
				
				pBoss.SetActive(true);
				
				pEntry.pWaveIndex++;
				
				if(pEntry.pWaveIndex >= pEntry.pWave.Length) {
					pQueue.pEntry.Remove(pEntry);
				}
				else { e++; }
		
				// The counter restarts after each release, so pTimeRelease is the delay from the
				// previous release of the same wave.
				pEntry.pTimeCount = 0.0f;
			}
			else { pEntry.pTimeCount += pDeltaTime; }
		}
	}

	public void mAddToQueue(clBossDefs.stBossWaveDef[] aWaveDef) {

		clEntry pEntry = new clEntry(aWaveDef);
		pQueue.pEntry.Add(pEntry);
	}

	public void mClearQueue() {

		pQueue.pEntry.Clear();
	}

	public void mEnabled(bool aEnable) {
		
		pEnabled = aEnable;
	}

	private void Awake() {
		pTransform = transform;
	}

	private void Start() {

		pEnabled = true;
	}

	private void Update() {
		
		if(pEnabled && !clGameData.pPaused) {
			pDeltaTime = Time.deltaTime;
			
			mProcessQueue();
		}
	}
}
