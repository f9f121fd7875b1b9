/*
 * Spawns enemies from queued arrays of wave definitions. mAddToQueue wraps each array in a
 * clEntry, and Update advances the entries' timers by the frame time, but only while the manager
 * is enabled and the game is not paused. When an entry's timer passes the current wave's
 * pTimeRelease, one enemy is built for that wave's next path and the timer restarts. After the
 * wave's last path the entry moves on to its next wave, and after its last wave the entry leaves
 * the queue.
 */
using UnityEngine;
using System.Collections.Generic;

public class clEnemyManager : MonoBehaviour {

	public class clEntry {
		/// <summary>
		/// pWaveIndex only moves forward through pWave, while pPathIndex wraps to 0 at the end of
		/// each wave.
		/// </summary>
		public int pWaveIndex;
		public int pPathIndex;
		/// <summary>
		/// Seconds since this entry was queued or last released an enemy.
		/// </summary>
		public float pTimeCount;
		public clEnemyDefs.stEnemyWaveDef[] pWave;

		public clEntry(clEnemyDefs.stEnemyWaveDef[] aWave) {
			pWaveIndex = 0;
			pPathIndex = 0;
			pTimeCount = 0.0f;
			pWave = aWave;
		}

	}// End of Class 'clEntry'.


	public class clQueue {
		public List<clEntry> pEntry;

		public clQueue() {
			pEntry = new List<clEntry>();
		}

	}// End of Class 'clQueue'.


	private bool pEnabled;
	private float pDeltaTime;
	private clQueue pQueue = new clQueue();



	/////////////////////////////////////////////////////////////////////////
	private void mProcessQueue() {
		// The count is read before the loop, so a removal inside the loop does not change how many
		// passes run.
		int waveCount = pQueue.pEntry.Count;
		int queueIndex = 0;

		for (int i = 0; i < waveCount; i++) {
			clEntry queEntry = pQueue.pEntry[queueIndex];

			int waveIndex = queEntry.pWaveIndex;
			// With a pTimeRelease of 0.5 and three paths, that wave's three enemies appear about
			// 0.5 s apart, and the timer only grows on frames that release nothing.
			if (queEntry.pTimeCount > queEntry.pWave[waveIndex].pTimeRelease) {
				int enemyID = queEntry.pWave[waveIndex].pEnemyID;
				int pathIndex = queEntry.pPathIndex;

				GameObject enemyPrefab = clGameRefs.pAssetManager.pScript.mCreateAsset(clGameDefs.cGAME_ELEMENT_ENEMY, enemyID);
				float angle = queEntry.pWave[waveIndex].pPath[pathIndex].pAngle;

				clEnemy enemy = enemyPrefab.GetComponent<clEnemy>();
				// The path's angle goes to mDefaults with speed 0, using the same element type as
				// the asset request above; mSetUp then takes the path and the wave's weapons.
				enemy.mDefaults(clGameDefs.cGAME_ELEMENT_ENEMY, enemyID, angle, 0.0f);
				enemy.mSetUp(queEntry.pWave[waveIndex].pPath[pathIndex], queEntry.pWave[waveIndex].pWeapons);

				enemyPrefab.SetActive(true);

				queEntry.pPathIndex += 1;
				if (queEntry.pPathIndex == queEntry.pWave[waveIndex].pPath.Length) {
					queEntry.pPathIndex = 0;
					queEntry.pWaveIndex++;
					if (queEntry.pWaveIndex >= queEntry.pWave.Length) {
						pQueue.pEntry.Remove(queEntry);
					}
					else {
						queueIndex++;
					}
				}
				else {
					queueIndex++;
				}
				// The timer restarts after every release, so the next path, or the next wave's
				// first path, waits a full release interval.
				queEntry.pTimeCount = 0.0f;

			}
			else {
				queEntry.pTimeCount += pDeltaTime;
				queueIndex++;
			}

		}

	}// End of Function 'mProcessQueue'.


	/////////////////////////////////////////////////////////////////////////
	public void mAddToQueue(clEnemyDefs.stEnemyWaveDef[] aWaveDef) {
		clEntry queue = new clEntry(aWaveDef);
		pQueue.pEntry.Add(queue);

	}// End of Function 'mAddToQueue'.


	/////////////////////////////////////////////////////////////////////////
	public void mClearQueue() {
		pQueue.pEntry.Clear();

	}// End of Function 'mClearQueue'.


	/////////////////////////////////////////////////////////////////////////
	public void mEnabled(bool aEnable) {
		pEnabled = aEnable;

	}// End of Function 'mEnabled'.


	/////////////////////////////////////////////////////////////////////////
	void Start () {
		pEnabled = true;

	}// End of Function 'Start'.


	/////////////////////////////////////////////////////////////////////////
	void Update () {
		if (pEnabled && !clGameData.pPaused) {
			pDeltaTime = Time.deltaTime;
			mProcessQueue();
		}

	}// End of Function 'Update'.



}// End of Class.
