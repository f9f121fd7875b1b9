/*
 * Runs the game as a per-frame state machine: Update dispatches on pPrgCtrl, and the menu, reset
 * and retry sub-states advance at most one step per frame. During play, mProcess walks a shuffled
 * path of wave indexes for each mode. It releases wave entries after their delays and hands each
 * entry's definitions to the manager matching its type. It moves from tutorial to normal, then
 * mixes a boss wave in after every cBOSS_WAVE_COUNT hard waves. Objects built from Resources are
 * published through the static clGameRefs holders, which reset and retry destroy, null and
 * rebuild. Pause, buttons, hits and death arrive as public callbacks.
 */
using UnityEngine;
using System;
using System.IO;
using System.Collections.Generic;

using System.Threading;

//******************************************************************************
// clGameManager
//******************************************************************************
public class clGameManager : MonoBehaviour
{
    //******************************************************************************
    // Enums
    //******************************************************************************
    private enum enPrgCtrl { Null=0, Start, MainMenu, Game, GameOver, Reset, Retry};
    /// <summary>
    /// Return-to-menu steps run by mResetGame, one per frame: fade to black, reset shared data,
    /// destroy game objects, then rebuild the managers and show the main menu.
    /// </summary>
    private enum enResetGame { Null=0, FadeOut, ResetData, DestroyObjs, MainMenu };
    /// <summary>
    /// Same steps as enResetGame, except that the last one restarts play through mPlayGame instead
    /// of opening the main menu.
    /// </summary>
    private enum enRetryGame { Null = 0, FadeOut, ResetData, DestroyObjs, Game };
    /// <summary>
    /// Main menu phases run by mMainMenu; Idle waits for mStartGame to request FadeOut.
    /// </summary>
    private enum enMainMenu { Null=0, FadeIn, Idle, FadeOut };

    //******************************************************************************
    // Strusctures
    //******************************************************************************		
    public struct stMode
    {
        /// <summary>
        /// One path per play mode, indexed by the cMODE_* constants.
        /// </summary>
        public stPath[] pMode;
        public stMode(int aModes)
        {
            // Only the array is allocated here; each stPath's pPath stays null until mPlayGame
            // shuffles it.
            pMode = new stPath[aModes];
        }
    };

    public struct stPath
    {
        /// <summary>
        /// Position within pPath of the wave being played; mProcess advances it only in hard and
        /// boss modes, and mModeLoop wraps it to 0.
        /// </summary>
        public int pIndex;
        /// <summary>
        /// Order in which the wave indexes of the mode's wave table are played; mPatternMixer fills
        /// it with each index once.
        /// </summary>
        public int[] pPath;
    }

    public struct stWave
    {
        /// <summary>
        /// Index into the current mode's wave table, copied from the path on every frame by
        /// mProcess.
        /// </summary>
        public int pIndex;
        /// <summary>
        /// Entry count of that wave, used to detect when its last entry has been released.
        /// </summary>
        public int pLength;
        /// <summary>
        /// Next entry of the wave to release; set back to 0 whenever a wave ends.
        /// </summary>
        public int pEntryIndex;
    };

    //******************************************************************************
    // Const
    //******************************************************************************		 
    private const int cMODE_TUTORIAL = 0;
    /// <summary>
    /// These values double as indexes into pWorld.pMode and are compared with pModeIdx; mProcess
    /// steps from tutorial to normal to hard with pModeIdx++, so their order matters.
    /// </summary>
    private const int cMODE_NORMAL = 1;
    private const int cMODE_HARD = 2;
    private const int cMODE_BOSS = 3;
    /// <summary>
    /// Number of hard waves that finish before mProcess switches to boss mode.
    /// </summary>
    private const int cBOSS_WAVE_COUNT = 2;

    //******************************************************************************
    // Members
    //******************************************************************************		
    private bool pEnabled;    
    /// <summary>
    /// Top-level state dispatched by Update; Null does nothing until a public call such as
    /// mModeMainMenu or mPlayGame sets another state.
    /// </summary>
    private enPrgCtrl pPrgCtrl;
    private enResetGame pResetGame;
    private enRetryGame pRetryGame;
    private enMainMenu pMainMenu;

    /// <summary>
    /// Copy of Time.deltaTime taken at the start of each Update, so it reads 0 while the time scale
    /// is 0.
    /// </summary>
    private float pDeltaTime;
    private bool pPaused;
    /// <summary>
    /// Seconds since the player died, counted by mGameOver toward its 3 second delay.
    /// </summary>
    private float pDelayCounter;
    /// <summary>
    /// Seconds since the last wave entry was released, so each entry's pTimeRelease is a delay
    /// after the previous entry, not after the start of the wave.
    /// </summary>
    private float pTimeRelease;

    public stWave pWave;
    /// <summary>
    /// Current play mode, one of the cMODE_* values.
    /// </summary>
    public int pModeIdx;
    /// <summary>
    /// Four paths, one per mode, built with the object so that mProcess and mModeLoop can index
    /// them by pModeIdx.
    /// </summary>
    public stMode pWorld = new stMode(4);

    /// <summary>
    /// Hard waves finished since the last boss wave; mProcess sets it back to 0 when it reaches
    /// cBOSS_WAVE_COUNT.
    /// </summary>
    private int pBossWaveCount;

    //******************************************************************************
    // PRIVATE METHODS
    //******************************************************************************
    /// <summary>
    /// Callback when user rates the Game
    /// </summary>
    /// <param name="id">Identifier</param>
    public void mUserFeedBack(string id)
    {
           int lRate;
           // An id that does not parse as an integer is ignored, and no rate is stored.
           if (Int32.TryParse(id, out lRate))
           {
               switch (lRate)
               {
                case 0:
                break;

                case 1:
                break;

                case 2:
                break;
               }
               // Any parsed value is passed on to the profile manager, including values outside 0
               // to 2.
               clGameRefs.pProfileManager.mSetRate(lRate);
           }
    }
    
    /// <summary>
    /// Register
    /// </summary>
    private void mCreateWormhole()
    {
        // The wormhole is created once and reused across games; mHoldersDestroy nulls the holder,
        // so after a reset or retry a new one is instantiated here.
        if (clGameRefs.pWormhole == null)
        {
            GameObject lObject = Instantiate(Resources.Load("Wormhole")) as GameObject;
            lObject.name = "Wormhole";
            clGameRefs.pWormhole = new clGenericHolder<clWormhole>();
            clGameRefs.pWormhole.mAssign(ref lObject);
        }
        else
        {
            // Reactivates the existing wormhole object instead of creating a second one.
            clGameRefs.pWormhole.pObject.SetActive(true);
        }
    }

    /// <summary>
    /// Register
    /// </summary>
    private void mCreatePlayer()
    {
        string lPlayerObj = "Players/Player_A";
        GameObject lObject = Instantiate(Resources.Load(lPlayerObj)) as GameObject;
        lObject.name = "Player_A";
        // Needs clGameRefs.pPlayfield to be set, because the player is parented under the
        // playfield's first folder.
        lObject.transform.parent = clGameRefs.pPlayfield.pScript.mGetParentFolder(clGameDefs.cGAME_ELEMENT_PLAYER);
        clGameRefs.pPlayer = new clGenericHolder<clPlayer>();
        // The holder is stored in clGameRefs so that other scripts can reach the object and its
        // script; mHoldersDestroy later destroys it and nulls the holder.
        clGameRefs.pPlayer.mAssign(ref lObject);
    }

    /// <summary>
    /// Register
    /// </summary>
    private void mCreateEnemyManager()
    {
        string lManagerObj = "Managers/EnemyManager";
        GameObject lObject = Instantiate(Resources.Load(lManagerObj)) as GameObject;
        lObject.name = "EnemyManager";
        clGameRefs.pEnemyManager = new clGenericHolder<clEnemyManager>();
        clGameRefs.pEnemyManager.mAssign(ref lObject);
    }

    /// <summary>
    /// Register
    /// </summary>
    private void mCreateBossManager()
    {
        string lManagerObj = "Managers/BossManager";
        GameObject lObject = Instantiate(Resources.Load(lManagerObj)) as GameObject;
        lObject.name = "BossManager";
        clGameRefs.pBossManager = new clGenericHolder<clBossManager>();
        clGameRefs.pBossManager.mAssign(ref lObject);
    }

    /// <summary>
    /// Register
    /// </summary>
    private void mCreateBarrierManager()
    {
        string lManagerObj = "Managers/BarrierManager";
        GameObject lObject = Instantiate(Resources.Load(lManagerObj)) as GameObject;
        lObject.name = "BarrierManager";
        clGameRefs.pBarrierManager = new clGenericHolder<clBarrierManager>();
        clGameRefs.pBarrierManager.mAssign(ref lObject);
    }

    /// <summary>
    /// Register
    /// </summary>
    private void mCreateZoneManager()
    {
        string lManagerObj = "Managers/ZoneManager";
        GameObject lObject = Instantiate(Resources.Load(lManagerObj)) as GameObject;
        lObject.name = "ZoneManager";
        clGameRefs.pZoneManager = new clGenericHolder<clZoneManager>();
        clGameRefs.pZoneManager.mAssign(ref lObject);
    }

    /// <summary>
    /// Register
    /// </summary>
    private void mCreateMineManager()
    {
        string lManagerObj = "Managers/MineManager";
        GameObject lObject = Instantiate(Resources.Load(lManagerObj)) as GameObject;
        lObject.name = "MineManager";
        clGameRefs.pMineManager = new clGenericHolder<clMineManager>();
        clGameRefs.pMineManager.mAssign(ref lObject);
    }

    private void mCreateTutorialManager()
    {
        string lManagerObj = "Managers/TutorialManager";
        GameObject lObject = Instantiate(Resources.Load(lManagerObj)) as GameObject;
        lObject.name = "TutorialManager";
        clGameRefs.pTutorialManager = new clGenericHolder<clTutorialManager>();
        clGameRefs.pTutorialManager.mAssign(ref lObject);
    }

    /// <summary>
    /// Register
    /// </summary>
    private void mCreateHUD()
    {
        GameObject lObject = Instantiate(Resources.Load("HUD")) as GameObject;
        lObject.name = "HUD";
        clGameRefs.pHUD = new clGenericHolder<clHUD>();
        clGameRefs.pHUD.mAssign(ref lObject);
    }

    //******************************************************************************
    private void mCreateMainMenu()
    {
        // The first call binds the MenuManager already in the scene and initializes it; later
        // calls only switch back to menu 0, since mHoldersDestroy never clears this holder.
        if (clGameRefs.pMenuManager == null)
        {
            GameObject lObject = GameObject.Find("MenuManager");
            clGameRefs.pMenuManager = new clGenericHolder<clMenuManager>();
			clGameRefs.pMenuManager.mAssign(ref lObject);
            clGameRefs.pMenuManager.pScript.Initialize();
        }
        else
        {
            clGameRefs.pMenuManager.pScript.RequestMenuIndex(0);
        }
        // Menu music is track 0, looping; play uses track 1 and the boss uses track 2.
        clGameRefs.pSoundManager.mPlayMusic(clGameDefs.cMUSIC_MENU, true, 0);
    }

    //******************************************************************************
    private void mCreateMenuPaused()
    {
        GameObject lObject = Instantiate(Resources.Load("Menus/MenuPaused")) as GameObject;

        // Only the music is paused here; the sound manager's general pause is set by mSetPause.
        clGameRefs.pSoundManager.mPauseMusic(true);
    }
    //******************************************************************************
    private void mGameCenterPostScore()
    {
        long lScore = clGameRefs.pProfileManager.mGetScore();

        // Web player builds post through the web manager when one is registered, with the score
        // cast to int; other builds report the long score through the Game Center wrapper.
        if (Application.isWebPlayer)
        {
            if (clGameRefs.pWebManager != null)
            {
                clGameRefs.pWebManager.mSubmitScore("SCORE", (int)lScore);
            }                
        }
        else
        {
            clGameCenterWrapper.pInstance.mReportScore(lScore, "SCORE");
        }
    }

    //******************************************************************************
    private void mPatternSequencer(ref int[] aPath, ref clGameDefs.stGAME_WAVE[][] aWave)
    {
        // Fills the path with wave indexes in table order; for example, 3 waves give {0,1,2}.
        int lLength = aWave.Length;
        aPath = new int[lLength];

        for (int i = 0; i < lLength; i++)
        {
            aPath[i] = i;
        }
    }

    //******************************************************************************
    private void mPatternMixer(ref int[] aPath, ref clGameDefs.stGAME_WAVE[][] aWave)
    {
        int lLength = aWave.Length;
        // With 0 or 1 waves the new array is left as it is: empty, or {0}, which is already the
        // only valid index.
        aPath = new int[lLength];        

        if (lLength > 1)
        {
            int i = 0;
            int lValue = 0;

            List<int> lList = new List<int>();
            for (int j = 0; j < lLength; j++)
            {
                lList.Add(j);
            }
            // Reseeds Unity's shared random generator from the clock's tick count cast to int,
            // which also changes the sequence for every other user of UnityEngine.Random.
            UnityEngine.Random.seed = (int)DateTime.Now.Ticks;

            // Draws without replacement, so each index appears once. For 3 waves the list starts
            // as {0,1,2}. Drawing position 1 gives path[0]=1 and leaves {0,2}. Drawing 0 gives
            // path[1]=0 and leaves {2}. The last draw gives path[2]=2.
            while (lList.Count > 0)
            {            
                lValue = UnityEngine.Random.Range(0, lList.Count);

                aPath[i] = lList[lValue];
                i++;
                lList.RemoveAt(lValue);
            }
        }
    }
    
    //******************************************************************************
    private void mInitiate()
    {
        // The managers must exist before mPlayGame and mProcess run, because those reach them
        // through clGameRefs without null checks.
        mCreateTutorialManager();
        mCreateBarrierManager();
        mCreateZoneManager();
        mCreateEnemyManager();
        mCreateBossManager();
        mCreateMineManager();

        // Clears wave progress and timers; pModeIdx and the paths are set later by mPlayGame.
        pWave.pIndex = 0;
        pWave.pEntryIndex = 0;
        pTimeRelease = 0.0f;
        pDelayCounter = 0.0f;
        pBossWaveCount = 0;

        pResetGame = enResetGame.Null;
        pRetryGame = enRetryGame.Null;
        pMainMenu  = enMainMenu.Null;

        // Null keeps Update idle until a caller picks the next state; mResetGame and mRetryGame
        // pick it right after calling this.
        pPrgCtrl = enPrgCtrl.Null;
    }

    //******************************************************************************
    /// <summary>
    /// Manage the Main Menu
    /// </summary>
    private void mMainMenu()
    {
        switch(pMainMenu)
        {
            case enMainMenu.FadeIn:
            {
                // Fades from black to clear over 1 second; the step holds on each frame until
                // mFade returns false, then runs its body once.
                if(!clScreenFader.mFade(-10, Color.black, 1.0f, 0.0f, 1.0f, true))
                {
                    // Runs a full garbage collection once per menu entry, right after the fade-in
                    // ends.
                    GC.Collect();
                    bool lRate = clGameRefs.pProfileManager.mGetRate();
					if (lRate)
					{
						// The popup is given the notification name NTF_RATE_RESULT; the answer is
						// handled outside this method.
						clGameRefs.pMenuManager.pScript.pPopupManager
								  .RequestPopupYesNoCancel(2,
	                                 			  		   "Rate this Game!", "Rate Wormhole Invaders \nand the SHIELD will last longer!",
	                                 					   "later", "YES!", "no",
	                                 					   "NTF_RATE_RESULT");
					}
                    // Idle does nothing per frame; the menu stays here until mStartGame sets
                    // FadeOut.
                    pMainMenu = enMainMenu.Idle;
                }
            }
            break;

            case enMainMenu.Idle:
            // wait events calls
            break;

            case enMainMenu.FadeOut:
            {
                // Fades to black over half a second before play starts.
                if(!clScreenFader.mFade(-10, Color.black, 0.0f, 1.0f, 0.50f, false))
                {
                    // Cleared before mPlayGame so that mMainMenu stops acting; mPlayGame then
                    // moves pPrgCtrl to Start.
                    pMainMenu = enMainMenu.Null;
                    mPlayGame();
                }        
            }
            break;
        }
    }

    //******************************************************************************
    // PUBLIC METHODS
    //******************************************************************************
    /// <summary>
    /// Call Main Menu
    /// </summary>
    public void mModeMainMenu()
    {
        // Also starts the menu music; the fade-in runs on the following Update calls.
        mCreateMainMenu();
        pMainMenu = enMainMenu.FadeIn;
        pPrgCtrl = enPrgCtrl.MainMenu;
    }

    //******************************************************************************
    /// <summary>
    /// Start a new Game!!!
    /// </summary>
    public void mStartGame()
    {
            // Takes effect only while pPrgCtrl is MainMenu, because mMainMenu is the only reader
            // of this state.
            pMainMenu = enMainMenu.FadeOut;
    }

   //******************************************************************************
    /// <summary>
    /// Enable or disable the Tutorial
    /// </summary>
    public void mSetTutorial(bool aEnabled)
    {
        clGameRefs.pProfileManager.mSetTutorial(aEnabled);
        // Saved at once, so the choice applies to the next mPlayGame, which reads it from the
        // profile.
        clGameRefs.pProfileManager.mSaveData();
    }
    
    //******************************************************************************
    /// <summary>
    /// Start a new Game!!!
    /// </summary>
    public void mPlayGame()
    {
        // Expects mInitiate to have created the managers and clGameRefs.pPlayfield to be set; the
        // wormhole, HUD and player are created after the game data reset.
        clGameData.mReset();

        mCreateWormhole();
        mCreateHUD();
        mCreatePlayer();

        // Every mode gets a fresh random order for each game. Tutorial and normal only ever play
        // the wave at the first path position, since mProcess never advances their pIndex.
        mPatternMixer(ref pWorld.pMode[cMODE_TUTORIAL].pPath, ref clGameDefs.cWAVE_TUTORIAL);
        mPatternMixer(ref pWorld.pMode[cMODE_NORMAL].pPath, ref clGameDefs.cWAVE_NORMAL);
        mPatternMixer(ref pWorld.pMode[cMODE_HARD].pPath, ref clGameDefs.cWAVE_HARD);
        mPatternMixer(ref pWorld.pMode[cMODE_BOSS].pPath, ref clGameDefs.cWAVE_BOSS);

        bool lTutorial = clGameRefs.pProfileManager.mGetTutorial();
        // With the tutorial on, score counting starts off; mProcess turns it on when the tutorial
        // wave ends.
        if (lTutorial)
        {
            pModeIdx = cMODE_TUTORIAL;
            clGameData.pGame.pCountScore = false;    
            clGameData.pGame.pStart = clGameData.enGameStart.Tutorial;
        }
        else
        {
            pModeIdx = cMODE_NORMAL;
            clGameData.pGame.pCountScore = true;
            clGameData.pGame.pStart = clGameData.enGameStart.Normal;
        }

        clGameRefs.pMainCamera.pScript.mSetFilters();
        clGameRefs.pSoundManager.mPlayMusic(clGameDefs.cMUSIC_GAME, true, 0);

        // mStart runs on the following frames and switches to Game once the fade-in ends.
        pPrgCtrl = enPrgCtrl.Start;
    }

    private void mCPU_Voice(float aDelay)
    {
        // Announces the level only for normal starts outside Run mode and below level 100, which
        // keeps the tens digit within 0 to 9 for the sound table.
        if (clGameData.pGame.pStart == clGameData.enGameStart.Normal &&
            clGameData.pGame.pMode != clGameData.enGameMode.Run &&                
            clGameData.pProperties.pLevel < 100)
        {
            clGameRefs.pSoundManager.mPlaySound(clGameDefs.cSOUND_CPU_SECTOR, aDelay);
            // Splits the level into digits; for example, level 23 gives 2 and 3, played half a
            // second and one second after the lead-in sound.
            int lDecimal = (clGameData.pProperties.pLevel / 10);
            int lUnit    = (clGameData.pProperties.pLevel % 10);
            clGameRefs.pSoundManager.mPlaySound(clGameDefs.cSOUND_CPU_NUMBER[lDecimal], aDelay + 0.5f);
            clGameRefs.pSoundManager.mPlaySound(clGameDefs.cSOUND_CPU_NUMBER[lUnit], aDelay + 1.0f);
        }
    }

    //******************************************************************************
    /// <summary>
    /// Start is called when the screen Fade In is opening from the Black
    /// </summary>
    private void mStart()
    {
        // Same 1 second fade-in as the main menu; the game state starts only when it finishes.
        if (!clScreenFader.mFade(-10, Color.black, 1.0f, 0.0f, 1.0f, true))
        {
            clGameRefs.pSoundManager.mPlaySound(clGameDefs.cSOUND_CPU_WELCOME);
            mCPU_Voice(2.0f);
            // The running flag, the points preference and the rated flag are set after the fade,
            // right before waves begin.
            clGameData.pGame.pRunning = true;
            clGameData.pGame.pShowPoints = clGameRefs.pProfileManager.mGetPrefsPoints();
            clGameData.pGame.pRated = clGameRefs.pProfileManager.mGetRateReview();
            pPrgCtrl = enPrgCtrl.Game;
        }
    }

    //******************************************************************************
    private int mGetWaveLength()
    {
        // Picks the table of the current mode; pWave.pIndex must already hold the wave index taken
        // from the path.
        switch(pModeIdx)
        {
            case cMODE_TUTORIAL:
                return clGameDefs.cWAVE_TUTORIAL[pWave.pIndex].Length;

            case cMODE_NORMAL:
                return clGameDefs.cWAVE_NORMAL[pWave.pIndex].Length;

            case cMODE_HARD:
                return clGameDefs.cWAVE_HARD[pWave.pIndex].Length;

            case cMODE_BOSS:
                return clGameDefs.cWAVE_BOSS[pWave.pIndex].Length;

            default:
                return clGameDefs.cWAVE_NORMAL[pWave.pIndex].Length;
        }

    }

    //******************************************************************************
    private clGameDefs.stGAME_WAVE mGetWaveEntry()
    {
        // Same table choice as mGetWaveLength, indexed by the wave and its next entry.
        switch (pModeIdx)
        {
            case cMODE_TUTORIAL:
                return clGameDefs.cWAVE_TUTORIAL[pWave.pIndex][pWave.pEntryIndex];

            case cMODE_NORMAL:
                return clGameDefs.cWAVE_NORMAL[pWave.pIndex][pWave.pEntryIndex];

            case cMODE_HARD:
                return clGameDefs.cWAVE_HARD[pWave.pIndex][pWave.pEntryIndex];

            case cMODE_BOSS:                
                return clGameDefs.cWAVE_BOSS[pWave.pIndex][pWave.pEntryIndex];

            default:
                return clGameDefs.cWAVE_NORMAL[pWave.pIndex][pWave.pEntryIndex];
        }
    }

    //******************************************************************************
    // Skip all remaining of Normal Mode and go to BOSS Mode.
    //******************************************************************************
    public void mChangeMode()
    {
        // Does nothing outside boss mode.
        if (pModeIdx == cMODE_BOSS)
        {
            // Clears queued zones, then jumps to the third entry from the end of the current boss
            // wave, for example entry 7 of a 10-entry wave.
            clGameRefs.pZoneManager.pScript.mClearQueue();
            int lBossLength = clGameDefs.cWAVE_BOSS[pWave.pIndex].Length;
            pWave.pEntryIndex = lBossLength - 3;
            // A large elapsed time lets the next mProcess call release that entry at once, unless
            // its release time is 1000 seconds or more.
            pTimeRelease = 1000.0f;
        }
    }

    //******************************************************************************
    // Check if all Path is over
    // Randonize it again
    //******************************************************************************
    private void mModeLoop()
    {
        // Called after pIndex was advanced; the position wraps only when it has passed the end of
        // the path.
        if (pWorld.pMode[pModeIdx].pIndex >= pWorld.pMode[pModeIdx].pPath.Length)
        {
            pWorld.pMode[pModeIdx].pIndex = 0;
            pWave.pEntryIndex = 0;

            // Only the hard and boss paths are reshuffled when they wrap, so they play in a new
            // order each round.
            switch(pModeIdx)            
            {
                case cMODE_HARD:
                    mPatternMixer(ref pWorld.pMode[pModeIdx].pPath, ref clGameDefs.cWAVE_HARD);
                break;

                case cMODE_BOSS:
                    mPatternMixer(ref pWorld.pMode[pModeIdx].pPath, ref clGameDefs.cWAVE_BOSS);
                break;
            }
        }
    }

    private void mCleanManagers()
    {
        // Clears the pending queues of four managers when a normal or hard wave ends; the tutorial
        // and boss managers are not cleared here.
        clGameRefs.pBarrierManager.pScript.mClearQueue();
        clGameRefs.pZoneManager.pScript.mClearQueue();
        clGameRefs.pMineManager.pScript.mClearQueue();
        clGameRefs.pEnemyManager.pScript.mClearQueue();    
    }
    //******************************************************************************
    /// <summary>
    /// Process each Wave/Entry content and send to each manager (Enemy/Barrier)
    /// </summary>
    private void mProcess()
    {
        // On each frame the path position is mapped to a wave index; for example, a hard path
        // {2,0,1} at position 1 selects hard wave 0.
        int lIndex = pWorld.pMode[pModeIdx].pIndex;
        pWave.pIndex = pWorld.pMode[pModeIdx].pPath[lIndex];
        pWave.pLength = mGetWaveLength();

        clGameDefs.stGAME_WAVE lEntry =  mGetWaveEntry();
         
        // Releases at most one entry per frame, and only once the time since the previous release
        // reaches that entry's own delay.
        if ( pTimeRelease >= lEntry.pTimeRelease )
        {
            // The entry's type selects the manager and the cast of its pWave payload; a type
            // matching none of these checks is still counted as released.
            Type lType = lEntry.pType;

            if (lType == typeof(clTutorialDefs))
            {
                clTutorialDefs.stTutorialWaveDef[] lWaveDef = (clTutorialDefs.stTutorialWaveDef[])lEntry.pWave;
                clGameRefs.pTutorialManager.pScript.mAddToQueue(lWaveDef);
            }

            if (lType == typeof(clBarrierDefs))
            {
                clBarrierDefs.stBarrierWaveDef[] lWaveDef = (clBarrierDefs.stBarrierWaveDef[])lEntry.pWave;
                clGameRefs.pBarrierManager.pScript.mAddToQueue(lWaveDef);
            }

            if (lType == typeof(clEnemyDefs))
            {
                clEnemyDefs.stEnemyWaveDef[] lWaveDef = (clEnemyDefs.stEnemyWaveDef[])lEntry.pWave;
                clGameRefs.pEnemyManager.pScript.mAddToQueue(lWaveDef);
            }

            if (lType == typeof(clBossDefs))
            {   
                clBossDefs.stBossWaveDef[] lWaveDef = (clBossDefs.stBossWaveDef[])lEntry.pWave;
                clGameRefs.pBossManager.pScript.mAddToQueue(lWaveDef); 
                // A boss entry also swaps the wormhole material and starts the boss music;
                // both are swapped back when the boss wave ends.
                clGameRefs.pWormhole.pScript.mChangeMaterial();
                clGameRefs.pSoundManager.mPlayMusic(clGameDefs.cMUSIC_BOSS, true, 0);
            }

            if (lType == typeof(clMineDefs))
            {                        
                clMineDefs.stMineWaveDef[] lWaveDef = (clMineDefs.stMineWaveDef[])lEntry.pWave;
                clGameRefs.pMineManager.pScript.mAddToQueue(lWaveDef); 
            }

            if (lType == typeof(clZoneDefs))
            {                        
                clZoneDefs.stZoneWaveDef[] lWaveDef = (clZoneDefs.stZoneWaveDef[])lEntry.pWave;
                clGameRefs.pZoneManager.pScript.mAddToQueue(lWaveDef); 
            }

            pWave.pEntryIndex++;

            // The wave is over once its last entry has been released; what follows depends on the
            // mode.
            if (pWave.pEntryIndex >= pWave.pLength)
            {
                pWave.pEntryIndex = 0;

                switch(pModeIdx)
                {
                    case cMODE_TUTORIAL:
                        // Tutorial leads into normal mode and turns on score counting.
                        pModeIdx++;
                        clGameData.pGame.pCountScore = true;
                        clGameData.pGame.pStart = clGameData.enGameStart.Normal;
                        clGameRefs.pSoundManager.mPlaySound(clGameDefs.cSOUND_CPU_GOODLUCK);

                        mCPU_Voice(2.0f);
                        break;

                    case cMODE_NORMAL:
                        // Normal leads into hard mode and raises the level; the hard path is
                        // played from its current position.
                        pModeIdx++;
                        clGameData.pProperties.pLevel++;
                        clGameRefs.pWormhole.pScript.mChangeColor(); 
                        mCleanManagers();   
                        mCPU_Voice(2.0f);                        
                    break;

                    case cMODE_HARD:
                    {
                        // Starting from 0, the first finished hard wave raises the count to 1 and
                        // moves on to the next hard wave. The second raises it to 2 and switches
                        // to boss mode without advancing the hard path.
                        pBossWaveCount++;
                        if (pBossWaveCount == cBOSS_WAVE_COUNT)
                        {
                            pBossWaveCount = 0;
                            // go to BOSS Mode
                            pModeIdx = cMODE_BOSS;
                        }
                        else
                        {
                            pWorld.pMode[pModeIdx].pIndex++;
                            clGameData.pProperties.pLevel++;
                            mModeLoop();
                            clGameRefs.pWormhole.pScript.mChangeColor();
                            mCleanManagers();
                            mCPU_Voice(2.0f);
                        }
                    }
                    break;

                    // Back To HARD Last Mode
                    case cMODE_BOSS:
                        // Advances and wraps the boss path, then returns to hard mode and advances
                        // the hard path past the wave that came before the boss. Either path is
                        // reshuffled when it runs out.
                        pWorld.pMode[pModeIdx].pIndex++;
                        mModeLoop();
                        pModeIdx = cMODE_HARD;
                        pWorld.pMode[pModeIdx].pIndex++;
                        mModeLoop();
                        clGameData.pProperties.pLevel++;
                        clGameRefs.pWormhole.pScript.mChangeMaterial();
                        clGameRefs.pSoundManager.mPlayMusic(clGameDefs.cMUSIC_GAME, true, 0);
                        mCPU_Voice(2.0f);
                    break;
                }
            }
            // Restarts the delay timer for the next entry; no time is added on the frame of a
            // release.
            pTimeRelease = 0.0f;
        }
        else
        {
            pTimeRelease += pDeltaTime;
        }
        mAddPointsToScore();
    }

    //******************************************************************************
    private void mAddPointsToScore()
    {
        if (clGameData.pGame.pCountScore)
        {
            // Adds deltaTime times 100, truncated on each frame. At 60 frames per second, 1.67
            // becomes 1 point, about 60 a second. At 30 frames, 3.33 becomes 3, about 90 a second.
            float lScoreRate = (pDeltaTime * 100.0f);
            clGameData.pProperties.pScore += (int)lScoreRate;
        }

        // The HUD is refreshed on every play frame, even while the tutorial leaves the score
        // uncounted.
        clGameRefs.pHUD.pScript.mUpdateValues();
    }

    //******************************************************************************
    private void mGameOver()
    {
        pDelayCounter += pDeltaTime;

        // Waits 3 seconds of scaled time after death, then starts the return-to-menu sequence.
        if (pDelayCounter >= 3.0f)
        {
            pResetGame = enResetGame.FadeOut;
            pPrgCtrl = enPrgCtrl.Reset;
        }
    }

    //******************************************************************************
    private void mHoldersEnabled(bool aEnable)
    {
        // There are no null checks, so every holder must still be set; reset and retry call this
        // before mHoldersDestroy.
        clGameRefs.pTutorialManager.pScript.mEnabled(aEnable);
        clGameRefs.pBarrierManager.pScript.mEnabled(aEnable);
        clGameRefs.pEnemyManager.pScript.mEnabled(aEnable);
        clGameRefs.pBossManager.pScript.mEnabled(aEnable);
        clGameRefs.pMineManager.pScript.mEnabled(aEnable);
        clGameRefs.pZoneManager.pScript.mEnabled(aEnable);
        clGameRefs.pPlayer.pScript.mEnabled(aEnable);  
        clGameRefs.pWormhole.pScript.mEnabled(aEnable);       
    }

    //******************************************************************************
    private void mHoldersDestroy()
     {
            // Each holder is nulled after its object is destroyed, so the create methods can build
            // it again. The menu, camera, sound, asset and playfield references are kept.
            if (clGameRefs.pTutorialManager != null)
            {
                Destroy(clGameRefs.pTutorialManager.pObject);
                clGameRefs.pTutorialManager = null;
            }

            if (clGameRefs.pBarrierManager != null)
            {
                Destroy(clGameRefs.pBarrierManager.pObject);
                clGameRefs.pBarrierManager = null;
            }

            if (clGameRefs.pEnemyManager != null)
            {
                Destroy(clGameRefs.pEnemyManager.pObject);
                clGameRefs.pEnemyManager = null;
            }

            if (clGameRefs.pBossManager != null)
            {
                Destroy(clGameRefs.pBossManager.pObject);
                clGameRefs.pBossManager = null;
            }

            if (clGameRefs.pMineManager != null)
            {
                Destroy(clGameRefs.pMineManager.pObject);
                clGameRefs.pMineManager = null;
            }

            if (clGameRefs.pZoneManager != null)
            {
                Destroy(clGameRefs.pZoneManager.pObject);
                clGameRefs.pZoneManager = null;
            }

            if (clGameRefs.pPlayer != null)
            {
                Destroy(clGameRefs.pPlayer.pObject);
                clGameRefs.pPlayer = null;
            }

            if (clGameRefs.pHUD != null)
            {
                Destroy(clGameRefs.pHUD.pObject);
                clGameRefs.pHUD = null;
            }

            if (clGameRefs.pWormhole != null)
            {
                Destroy(clGameRefs.pWormhole.pObject);
                clGameRefs.pWormhole = null;
            }
    }

    //******************************************************************************
    private void mSetPause(bool aPaused)
    {       
        // The flag is kept in two places: here for toggling, and in clGameData, which Update
        // checks.
        pPaused = aPaused;
        clGameData.pPaused = pPaused;
      
        // A time scale of 0 stops scaled time, so deltaTime reads 0 while paused.
        Time.timeScale = pPaused ? 0.0f : 1.0f;
        clGameRefs.pSoundManager.mPause(pPaused);
        if (pPaused)
        {   
            // Only pausing sets pGame.pPaused and opens the pause menu; unpausing leaves that flag
            // to the caller, as mEventBtContinue shows.
            clGameData.pGame.pPaused = true;
            mCreateMenuPaused();
        }
    }

    //******************************************************************************
    // Returning to the Menu
    // FadeOut until the Screen is Black
    // Destroy all managers and objs.
    // Disable all Remainings.
    // Create MainMenu again.
    public void mResetGame()
    {
        // Advances one step per Update while pPrgCtrl is Reset, so each step runs after the
        // previous one has completed on an earlier frame.
        switch(pResetGame)
        {
            case enResetGame.FadeOut:
            {
                // Half-second fade to black; the game objects are disabled only once the screen is
                // black.
                if(!clScreenFader.mFade(-10, Color.black, 0.0f, 1.0f, 0.50f, false))
                {   
                    mHoldersEnabled(false);
                    clGameRefs.pSoundManager.mStopMusic();
                    pResetGame = enResetGame.ResetData;
                }        
            }
            break;

            case enResetGame.ResetData:
            {
                // Shared data and the camera, sound, asset and playfield objects are reset in
                // place rather than destroyed.
                clGameData.mReset();
                clGameRefs.pMainCamera.pScript.mReset();      
                clGameRefs.pSoundManager.mReset();
                clGameRefs.pAssetManager.pScript.mReset();
                clGameRefs.pPlayfield.pScript.mReset();
                pResetGame = enResetGame.DestroyObjs;
            }
            break;

            case enResetGame.DestroyObjs:
            {                
                // Destroy Managers
                mHoldersDestroy();
                pResetGame = enResetGame.MainMenu;
            }
            break;

            case enResetGame.MainMenu:
            {
               // mInitiate recreates the managers and sets pPrgCtrl to Null, so the lines after it
               // are what select the menu.
               mInitiate();
               mCreateMainMenu();
               pMainMenu = enMainMenu.FadeIn;
               pPrgCtrl = enPrgCtrl.MainMenu;
            }
            break;
        }
    }

    //******************************************************************************
    public void mRetryGame()
    {
        // Same per-frame steps as mResetGame, run while pPrgCtrl is Retry.
        switch(pRetryGame)
        {
            case enRetryGame.FadeOut:
            {   
                if(!clScreenFader.mFade(-10, Color.black, 0.0f, 1.0f, 0.50f, false))
                {   
                    mHoldersEnabled(false);
                    clGameRefs.pSoundManager.mStopMusic();
                    pRetryGame = enRetryGame.ResetData;
                }        
            }
            break;

            case enRetryGame.ResetData:
            {
                clGameData.mReset();
                clGameRefs.pMainCamera.pScript.mReset();      
                clGameRefs.pSoundManager.mReset();
                clGameRefs.pAssetManager.pScript.mReset();
                clGameRefs.pPlayfield.pScript.mReset();
                pRetryGame = enRetryGame.DestroyObjs;
            }
            break;

            case enRetryGame.DestroyObjs:
            {                
                // Destroy Managers
                mHoldersDestroy();
                pRetryGame = enRetryGame.Game;
            }
            break;

            case enRetryGame.Game:
            {
               // mInitiate must come first, because it creates the managers that mPlayGame and
               // mProcess use. mPlayGame then sets pPrgCtrl to Start, which stops further calls to
               // this method.
               mInitiate();
               mPlayGame();
            }
            break;
        }
    }

    //******************************************************************************
    // PUBLIC ANIMATOR METHODS (CALLBACKS)
    //****************************************************************************** 

    public void mEventBtContinue()
    {
        // Also clears pGame.pPaused, which mSetPause sets only when pausing.
        mSetPause(false);
        clGameData.pGame.pPaused = false;
    }

    public void mEventBtMenu()
    {
        // Unpauses first, so that time runs again before the fade-out of the reset sequence.
        mSetPause(false);
        pResetGame = enResetGame.FadeOut;
        pPrgCtrl = enPrgCtrl.Reset;
    }

    public void mEventBtRetry()
    {
        mSetPause(false);
        pRetryGame = enRetryGame.FadeOut;
        pPrgCtrl = enPrgCtrl.Retry;
    }

    //******************************************************************************
    public void mEventPlayerHitByBarrier()
    {
        // The player script applies the hit, then the HUD redraws the changed values.
        clGameRefs.pPlayer.pScript.mHitByBarrier();
        clGameRefs.pHUD.pScript.mUpdateValues();
    }

    //******************************************************************************
    public void mEventPlayerHitByEnemy()
    {
        clGameRefs.pPlayer.pScript.mHitByEnemy();       
        clGameRefs.pHUD.pScript.mUpdateValues();
    }

    //******************************************************************************
    public void mEventPlayerHitByProjectile()
    {
        clGameRefs.pPlayer.pScript.mHitByProjectile();
        clGameRefs.pHUD.pScript.mUpdateValues();
    }

    //******************************************************************************
    public void mEventPlayerHitByMine()
    {
        clGameRefs.pPlayer.pScript.mHitByMine();
        clGameRefs.pHUD.pScript.mUpdateValues();
    }

    //******************************************************************************
    public void mEventPlayerDeath()
    {
        // Saves the score before posting it, disables the HUD and stops the music; mGameOver then
        // counts from a zeroed delay.
        clGameData.pGame.pMode = clGameData.enGameMode.End;
        clGameRefs.pProfileManager.mSetScore(clGameData.pProperties.pScore);
        clGameRefs.pProfileManager.mSaveData();
        clGameRefs.pHUD.pScript.mEnabled(false);
        clGameRefs.pSoundManager.mStopMusic();
        mGameCenterPostScore();
        pPrgCtrl = enPrgCtrl.GameOver;
        pDelayCounter = 0.0f;
    }

    //******************************************************************************
    // UNITY METHODS
    //******************************************************************************
    //******************************************************************************
    void Awake() 
    {
        // Subscribes to NTF_PAUSE, which is handled by the method of the same name below.
        clNotificationCenter.AddObserver(this, "NTF_PAUSE");
    }

    //******************************************************************************
    private void Start()
    {
        // Publishes this instance for other scripts; pPrgCtrl starts at Null, so nothing runs
        // until a public call picks a state.
        clGameRefs.pGameManager = GetComponent<clGameManager>();
        pPrgCtrl = enPrgCtrl.Null;

        pEnabled = true;
    }

    //******************************************************************************
    private void Update ()
    {
        // pEnabled is set in Start, so Update does nothing before Start has run.
        if (pEnabled)
        {    
            pDeltaTime = Time.deltaTime;

            switch(pPrgCtrl)
            { 
                case enPrgCtrl.MainMenu:
                    mMainMenu();
                break;

                case enPrgCtrl.Start:
                    mStart();
                break;

                case enPrgCtrl.Game:
                {
                    // mProcess is skipped while paused; with a zero deltaTime alone it could still
                    // release entries whose delay has already been reached.
                    if (!clGameData.pPaused)
                    {
                        mProcess();
                    }
                }
                break;

                case enPrgCtrl.GameOver:
                    mGameOver();
                break;

                case enPrgCtrl.Reset:
                    mResetGame();
                break;

                case enPrgCtrl.Retry:
                    mRetryGame();
                break;
            }
        }
    }

    /// <summary>
    /// Call Back Pause
    /// </summary>
    public void NTF_PAUSE(clNotification aNotification)
    {
        // Toggles, so each notification flips between paused and running.
        mSetPause(!pPaused);
    }

    //******************************************************************************
}



/// <summary>
/// Static registry through which game scripts reach shared objects. The holders that clGameManager
/// creates are nulled by mHoldersDestroy on reset or retry, so readers can find them null between
/// games.
/// </summary>
public class clGameRefs
{
    public static clGenericHolder<clMainCamera> pMainCamera;
	public static clGenericHolder<clMenuCamera> pMenuCamera;
	public static clGenericHolder<clMenuManager> pMenuManager;
    public static clSoundManager pSoundManager;
    public static clProfileManager pProfileManager;
    public static clGameManager pGameManager;
    public static clGenericHolder<clAssetManager> pAssetManager;
    public static clWebManager pWebManager;
    public static clGenericHolder<clPlayfield> pPlayfield;
    public static clGenericHolder<clPlayer> pPlayer;
    public static clGenericHolder<clWormhole> pWormhole;
    public static clGenericHolder<clHUD> pHUD;
    public static clGenericHolder<clEnemyManager> pEnemyManager;
    public static clGenericHolder<clBossManager> pBossManager;
    public static clGenericHolder<clBarrierManager> pBarrierManager;
    public static clGenericHolder<clZoneManager> pZoneManager;
    public static clGenericHolder<clMineManager> pMineManager;
    public static clGenericHolder<clTutorialManager> pTutorialManager;
}
