/*
 * Runs queued zone waves frame by frame and spawns their segments. mAddToQueue wraps a wave array
 * from clZoneDefs in a clEntry with one clWaveCtrl per step. While the manager is enabled and the
 * game is not paused, Update stores the frame time and calls mProcessQueue. That method advances
 * each entry's step and pattern counters, spawns due segments through the shared asset manager,
 * and removes an entry once a pass finds nothing left to spawn. Materials are loaded in Awake and
 * indexed by zone ID.
 */
using System.Collections.Generic; 
using UnityEngine;
 
 
public class clZoneManager : MonoBehaviour
{
    bool pEnabled;
    Transform pTransform;
    float pDeltaTime;
    clQueue pQueue = new clQueue();
    Material[] pMaterial = new Material[clZoneDefs.cMATERIAL_COUNT];
 
    /// <summary>
    /// Progress of one wave step: whether it has started, which pattern position comes next, and
    /// the time since its last segment.
    /// </summary>
    public class clWaveCtrl
    {
        /// <summary>
        /// Once set it stays set, so a started step no longer waits for its delay when the entry
        /// cycles back over it.
        /// </summary>
        public bool pProcess;
        public int pPatternIndex;
        public float pTimeCountPattern;
 
        public clWaveCtrl()
        {
            pProcess = false;
            pPatternIndex = 0;
            pTimeCountPattern = 0f;
        }
    }
 
    /// <summary>
    /// One queued wave array with its own step index, step timer and one clWaveCtrl per step,
    /// parallel to pWave.
    /// </summary>
    public class clEntry
    {
        public int pWaveIndex;
        public float pTimeCountWave;
        public clZoneDefs.stZoneWaveDef[] pWave;
        public clWaveCtrl[] pWaveCtrl;
 
        public clEntry(clZoneDefs.stZoneWaveDef[] aWave)
        {
            pWaveIndex = 0;
            pTimeCountWave = 0f;
            pWave = aWave;
 
            pWaveCtrl = new clWaveCtrl[aWave.Length];
			
            for (int I = 0; I < pWaveCtrl.Length; I++) pWaveCtrl[I] = new clWaveCtrl();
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
 
    void mProcessQueue()
    {
        int I;
        int wEntryLength;
        int wEntryIndex;
        int wWaveIndex;
        bool wKeep=false;
 
        wEntryLength = pQueue.pEntry.Count;
        wEntryIndex = 0;
 
        for (I = 0; I < wEntryLength; I++)
        {
            clEntry wEntry;
 
            wEntry = pQueue.pEntry[wEntryIndex];
 
            wWaveIndex = wEntry.pWaveIndex;
            wKeep = false;
 
            do
            {
                if (wEntry.pTimeCountWave >= wEntry.pWave[wWaveIndex].pTimeSpawnWave || wEntry.pWaveCtrl[wWaveIndex].pProcess == true)
                {
                    if (wEntry.pWaveCtrl[wWaveIndex].pProcess == false)
                    {
                        // Resetting here makes the next step's delay count from this step's start.
                        wEntry.pTimeCountWave = 0f;
                        wEntry.pWaveCtrl[wWaveIndex].pProcess = true;
                    }
 
                    int wZoneID;
                    int wPatternIndex;
                    int wPattermLength;
 
                    wZoneID = wEntry.pWave[wWaveIndex].pZoneID;
                    wPatternIndex = wEntry.pWaveCtrl[wWaveIndex].pPatternIndex;
                    wPattermLength = wEntry.pWave[wWaveIndex].pPattern.Length;
 
                    if (wPatternIndex < wPattermLength)
                    {
                        // Marks that some pattern of this entry still had segments to spawn during
                        // this call, which keeps the entry from being removed at its end.
                        wKeep = true;
 
                        do
                        {
                            int wSegmentIndex;
 
                            if (wEntry.pWaveCtrl[wWaveIndex].pTimeCountPattern >= wEntry.pWave[wWaveIndex].pTimeSpawnPattern)
                            {
                                wEntry.pWaveCtrl[wWaveIndex].pTimeCountPattern = 0f;
 
                                wSegmentIndex = wEntry.pWave[wWaveIndex].pPattern[wPatternIndex];
 
                                //ASSET
								GameObject wZoneObject;
								
                                // Creates the segment through the shared asset manager with the zone type and
                                // the segment ID, the same pair given to mDefaults.
                                wZoneObject=clGameRefs.pAssetManager.pScript.mCreateAsset(clGameDefs.cGAME_ELEMENT_ZONE, wSegmentIndex);
                                clZone wZone=wZoneObject.GetComponent<clZone>();
                                wZone.mDefaults(clGameDefs.cGAME_ELEMENT_ZONE, wSegmentIndex, 0f, 0f);
                                // Position comes from cPOSITIONS by segment ID and colour from
                                // pMaterial by zone ID; the object is activated only after this
                                // setup.
                                wZone.mSetUp(clZoneDefs.cPOSITIONS[wSegmentIndex], wZoneID, pMaterial[wZoneID]);
                                wZoneObject.SetActive(true);
 
                                // With a zero pattern delay the loop spawns the next segment at
                                // once; otherwise it stops and the pattern counter carries the
                                // wait into later frames.
                                if ((wPatternIndex = ++wEntry.pWaveCtrl[wWaveIndex].pPatternIndex) < wPattermLength)
                                {
                                    if (wEntry.pWave[wEntry.pWaveIndex].pTimeSpawnPattern == 0f) continue;
                                    else break;
                                }
                                else break;
                            }
                            else
                            {
                                wEntry.pWaveCtrl[wWaveIndex].pTimeCountPattern += pDeltaTime;
                                break;
                            }
                        } while(true);
                    }
 
                    // A following step with zero delay is handled in the same pass; otherwise the
                    // entry waits and wEntryIndex moves on, as it does for a waiting or restarted
                    // entry; only a removed entry leaves it, since the next one shifts into its slot.
                    if ((wWaveIndex = ++wEntry.pWaveIndex) < wEntry.pWave.Length)
                    {
                        if (wEntry.pWave[wWaveIndex].pTimeSpawnWave == 0f)
                        {
                            continue;
                        }
                        else
                        {
                            wEntryIndex++;
                            break;
                        }
                    }
                    else
                    {
                        // After the last step the entry restarts at step 0 if any pattern was
                        // still spawning, and started steps then skip their delays; a pass with
                        // nothing left to spawn removes the entry.
                        if (wKeep == true)
                        {
                            wEntry.pWaveIndex = 0;
                            wEntryIndex++;
                            break;
                        }
                        else
                        {
                            pQueue.pEntry.Remove(wEntry);
                            break;
                        }
                    }
                }
                else
                {
                    wEntry.pTimeCountWave += pDeltaTime;
                    wEntryIndex++;
                    break;
                }
            } while(true);
        }
    }
 
    /// <summary>
    /// Each call gets fresh controls, so the same static wave array can be queued more than once
    /// without sharing progress.
    /// </summary>
    public void mAddToQueue(clZoneDefs.stZoneWaveDef[] aWaveDef)
    {
        clEntry wEntry;

		wEntry=new clEntry(aWaveDef);
        pQueue.pEntry.Add(wEntry);
    }
 
    public void mClearQueue()
    {
        // Drops queued entries only; segments already spawned are left as they are.
        pQueue.pEntry.Clear();
    }
 
    public void mEnabled(bool aEnable)
    {
        pEnabled = aEnable;
    }
	
	void Awake()
	{
        pTransform = transform;
		
        pMaterial[clZoneDefs.cZONE_A] = Resources.Load("Materials/matGreenA", typeof(Material)) as Material;
        pMaterial[clZoneDefs.cZONE_B] = Resources.Load("Materials/matRedA", typeof(Material)) as Material;
        pMaterial[clZoneDefs.cZONE_C] = Resources.Load("Materials/matOrangeA", typeof(Material)) as Material;
        pMaterial[clZoneDefs.cZONE_D] = Resources.Load("Materials/matPurpleA", typeof(Material)) as Material;
        pMaterial[clZoneDefs.cZONE_E] = Resources.Load("Materials/matBlueA", typeof(Material)) as Material;
	}
 
    void Start()
    {
        // Start runs after Awake, so an mEnabled(false) made before Start is replaced by true.
        pEnabled = true;
    }
 
    void Update()
    {
        if (pEnabled == true)
        {
            // While paused no counter advances, so pending delays resume where they stopped.
            if (clGameData.pPaused == false)
            {
                pDeltaTime = Time.deltaTime;
				
                mProcessQueue();
            }
        }
    }
}
