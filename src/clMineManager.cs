/*
 * Runs queued mine waves. On each unpaused frame while enabled, mProcessQueue checks the queued
 * entries. When an entry's timer reaches the current step's delay, it asks the asset manager for a
 * mine of that type, sets its angle through mDefaults and activates it. The entry then moves to
 * its next step and is dropped after the last. mAddToQueue starts a wave and mClearQueue drops
 * every pending step; mines already released are left alone.
 */
using UnityEngine;
using System.Collections.Generic;

public class clMineManager : MonoBehaviour {

bool pEnabled;

Transform pTransform;
float pDeltaTime;

clQueue pQueue = new clQueue();

//--------------------------------------------------------------------------------------------------------------
// PLUGINS
//--------------------------------------------------------------------------------------------------------------
void Awake() {
	pTransform = transform;
}

void Start() {

	pEnabled = true;
}

// Update is called once per frame
void Update() {
	
	if (pEnabled && !clGameData.pPaused) {
		pDeltaTime = Time.deltaTime;

		mProcessQueue();
	}
}

//--------------------------------------------------------------------------------------------------------------
// METHODS
//--------------------------------------------------------------------------------------------------------------
void mProcessQueue() {

	// The count is taken once because removals shrink the list during the loop.
	int _count = pQueue.pEntry.Count;
	int _index = 0;
	for(int _i = 0; _i < _count; _i++) {
		clEntry _entry = pQueue.pEntry[_index];
		int _waveindex = _entry.pWaveIndex;

		if (_entry.pTimeCount >= _entry.pWave[_waveindex].pTimeRelease) {
			int _type = _entry.pWave[_waveindex].pID;

			GameObject _asset = clGameRefs.pAssetManager.pScript.mCreateAsset(clGameDefs.enElementType.Mine, _type);
			clMine _script = _asset.GetComponent<clMine>();
			// The last argument is a speed of 0; clMine moves at its own fixed speed.
			_script.mDefaults((int)clGameDefs.enElementType.Mine, _type, _entry.pWave[_waveindex].pAngle, 0f);		
			_asset.SetActive(true);

			_entry.pWaveIndex++;
			if (_entry.pWaveIndex >= _entry.pWave.Length) {
				// The next entry slides into the removed entry's slot, so _index stays put; it
				// only advances when the entry remains.
				pQueue.pEntry.Remove(_entry);
			} else {
				_index++;
			}
			// Overshoot is dropped. With one queued wave, a 0.5 s delay and 0.2 s frames, the
			// timer reads 0, 0.2, 0.4, 0.6 on successive checks, so the mine comes out on the
			// fourth check and the next step counts from 0.
			_entry.pTimeCount = 0f;

		} else {
			_entry.pTimeCount += pDeltaTime;
			_index++;
		}
	}

}

/// <summary>
/// The wave array is kept by reference and is only read.
/// </summary>
public void mAddToQueue(clMineDefs.stMineWaveDef[] aWaveDef) {
	
	clEntry _entry = new clEntry(aWaveDef);
	pQueue.pEntry.Add(_entry);
}

public void mClearQueue() {
	pQueue.pEntry.Clear();
}

/// <summary>
/// Only stops Update; timers keep their values and resume when processing is re-enabled.
/// </summary>
public void mEnabled(bool aEnable) {
	pEnabled = aEnable;
}

//--------------------------------------------------------------------------------------------------------------
// STRUCTS / CLASSES
//--------------------------------------------------------------------------------------------------------------
public class clEntry {

public clMineDefs.stMineWaveDef[] pWave;
/// <summary>
/// Index into pWave of the next mine to release.
/// </summary>
public int pWaveIndex;
/// <summary>
/// Seconds counted since the entry was queued or since its last release.
/// </summary>
public float pTimeCount;

public clEntry(clMineDefs.stMineWaveDef[] aWave) {

pWaveIndex = 0;
pTimeCount = 0f;
pWave = aWave;

}}

public class clQueue {
//--------------------------------------------------------------------------------------------------------------
public List<clEntry> pEntry;
//--------------------------------------------------------------------------------------------------------------
public clQueue() {
	pEntry = new List<clEntry>();
}
}
} //END CLASS
