/*
 * Runs the splash screen as a small state machine driven by Update. It fades in the splash art
 * chosen for the screen's aspect ratio, performs one loading step per frame while showing a
 * percentage, then fades out, opens the main menu and destroys its own object. Each step creates a
 * manager or scene object from Resources and publishes it through clGameRefs, so later steps
 * depend on this order. The sound and asset steps repeat over several frames until their loaders
 * report completion.
 */
using System;
using UnityEngine;

public class clLoader : MonoBehaviour
{
    /// <summary>
    /// Number of outer steps in mLoad; finishing step n shows n*10 percent.
    /// </summary>
    private const int cLOAD_STEP_COUNT      = 10;
    private const int cFONT_SIZE_DEFAULT    = 60;                // based on 1024 full width screen;

    private enPrgCtrl pPrgCtrl;
    private enTitleCtrl pTitleCtrl;

    public GUITexture pSplashTitle;
    public GUIText pText;

    /// <summary>
    /// pOuter selects the current case in mLoad; pInner counts frames spent on a multi-frame step
    /// and adds an extra percentage.
    /// </summary>
    public struct stLoadStep
    {
        public int pInner;
        public int pOuter;
    }
    stLoadStep pLoadStep;

    /// <summary>
    /// Percentage text X positions, indexed by pAR.
    /// </summary>
    private readonly float[] cTEXT_POSITION_X = new float[] { 0.82f, 0.81f, 0.843f, 0.81f };
    float pLogoTime;
    /// <summary>
    /// Aspect bucket 0 to 3 set by mChooseTitleScreen and used to index cTEXT_POSITION_X.
    /// </summary>
    int pAR;

    enum enPrgCtrl
    {
        Null, Title, Logo
    };

    enum enTitleCtrl
    {
        Null, FadeIn, Load, FadeOut
    };


    /// <summary>
    /// Compares the camera aspect with 4:3, rounded to two decimals: exact 4:3 gives 1 and the
    /// square art; 5:4 gives 0.94, so WideA with pAR 1; 16:9 gives 1.33, so WideC with pAR 3.
    /// </summary>
    private void mChooseTitleScreen()
    {
        float lScreenRatio = Camera.main.aspect / 1.333333f;
        lScreenRatio = (float)System.Math.Round(lScreenRatio, 2);

        if (lScreenRatio == 1f)
        {
            pSplashTitle.guiTexture.texture = Resources.Load("SplashScreen/SplashTitle_Square") as Texture2D;
            pAR = 0;
        }
        else
        {
            if (lScreenRatio <= 1.14f)
            {
                pSplashTitle.guiTexture.texture = Resources.Load("SplashScreen/SplashTitle_WideA") as Texture2D;
                pAR = 1;
            }
            // The checks are not exclusive: a ratio of 1.2 or more passes both of the last two,
            // and the later one overrides, so WideB covers only ratios above 1.14 and below 1.2.
            if (lScreenRatio > 1.14f)
            {
                pSplashTitle.guiTexture.texture = Resources.Load("SplashScreen/SplashTitle_WideB") as Texture2D;
                pAR = 2;
            }
            if (lScreenRatio >= 1.2f)
            {
                pSplashTitle.guiTexture.texture = Resources.Load("SplashScreen/SplashTitle_WideC") as Texture2D;
                pAR = 3;
            }
        }
    }

    /// <summary>
    /// Each create method clones a prefab from Resources, renames the clone to drop Unity's (Clone)
    /// suffix, and publishes it through clGameRefs.
    /// </summary>
    void mCreateSoundManager()
    {
        string lPath = "Managers/SoundManager";
        GameObject lInstance = Instantiate(Resources.Load(lPath)) as GameObject;
        lInstance.name = "SoundManager";

        clGameRefs.pSoundManager = lInstance.GetComponent<clSoundManager>();
    }

    void mCreateProfileManager()
    {
        string lPath = "Managers/ProfileManager";
        GameObject lInstance = Instantiate(Resources.Load(lPath)) as GameObject;
        lInstance.name = "ProfileManager";

        clGameRefs.pProfileManager = lInstance.GetComponent<clProfileManager>();
    }

    void mCreateAssetManager()
    {
        string lPath = "Managers/AssetManager";
        GameObject lInstance = Instantiate(Resources.Load(lPath)) as GameObject;
        lInstance.name = "AssetManager";

        // Wrapped in clGenericHolder so object, transform and script are cached together, unlike
        // the sound, profile and game managers, which keep only the component.
        clGameRefs.pAssetManager = new clGenericHolder<clAssetManager>();
        clGameRefs.pAssetManager.mAssign(ref lInstance);
    }

    void mCreateEnemyManager()
    {
        string lPath = "Managers/EnemyManager";
        GameObject lInstance = Instantiate(Resources.Load(lPath)) as GameObject;
        lInstance.name = "EnemyManager";

        clGameRefs.pEnemyManager = new clGenericHolder<clEnemyManager>();
        clGameRefs.pEnemyManager.mAssign(ref lInstance);
    }

    void mCreateBossManager()
    {
        string lPath = "Managers/BossManager";
        GameObject lInstance = Instantiate(Resources.Load(lPath)) as GameObject;
        lInstance.name = "BossManager";

        clGameRefs.pBossManager = new clGenericHolder<clBossManager>();
        clGameRefs.pBossManager.mAssign(ref lInstance);
    }

    void mCreateBarrierManager()
    {
        string lPath = "Managers/BarrierManager";
        GameObject lInstance = Instantiate(Resources.Load(lPath)) as GameObject;
        lInstance.name = "BarrierManager";

        clGameRefs.pBarrierManager = new clGenericHolder<clBarrierManager>();
        clGameRefs.pBarrierManager.mAssign(ref lInstance);
    }

    void mCreateZoneManager()
    {
        string lPath = "Managers/ZoneManager";
        GameObject lInstance = Instantiate(Resources.Load(lPath)) as GameObject;
        lInstance.name = "ZoneManager";

        clGameRefs.pZoneManager = new clGenericHolder<clZoneManager>();
        clGameRefs.pZoneManager.mAssign(ref lInstance);
    }

    void mCreateMineManager()
    {
        string lPath = "Managers/MineManager";
        GameObject lInstance = Instantiate(Resources.Load(lPath)) as GameObject;
        lInstance.name = "MineManager";

        clGameRefs.pMineManager = new clGenericHolder<clMineManager>();
        clGameRefs.pMineManager.mAssign(ref lInstance);
    }

    void mCreateTutorialManager()
    {
        string lPath = "Managers/TutorialManager";
        GameObject lInstance = Instantiate(Resources.Load(lPath)) as GameObject;
        lInstance.name = "TutorialManager";

        clGameRefs.pTutorialManager = new clGenericHolder<clTutorialManager>();
        clGameRefs.pTutorialManager.mAssign(ref lInstance);
    }

    void mCreateGameManager()
    {
        string lPath = "Managers/GameManager";
        GameObject lInstance = Instantiate(Resources.Load(lPath)) as GameObject;
        lInstance.name = "GameManager";

        clGameRefs.pGameManager = lInstance.GetComponent<clGameManager>();
    }

    void mCreatePlayfield()
    {
        GameObject lInstance = Instantiate(Resources.Load("Playfield")) as GameObject;
        lInstance.name = "Playfield";

        clGameRefs.pPlayfield = new clGenericHolder<clPlayfield>();
        clGameRefs.pPlayfield.mAssign(ref lInstance);
    }

    void mCreateWormhole()
    {
        GameObject lInstance = Instantiate(Resources.Load("Wormhole")) as GameObject;
        lInstance.name = "Wormhole";

        clGameRefs.pWormhole = new clGenericHolder<clWormhole>();
        clGameRefs.pWormhole.mAssign(ref lInstance);
        // Created during loading but left inactive, so it is not visible until something enables
        // it.
        clGameRefs.pWormhole.pObject.SetActive(false);        
    }

    /// <summary>
    /// One step per call spreads loading over frames so the text updates between steps. The
    /// displayed value is pOuter*10 plus an inner part; case 9 switches to FadeOut, and because
    /// mTitle stops calling mLoad then, pOuter ends at 10 and 100 is shown.
    /// </summary>
    void mLoad()
    {
        int lPercent = 0;
        int lInnerPercent = 0;
        switch (pLoadStep.pOuter)
        {
            case 0:
                mCreateSoundManager();
                pLoadStep.pOuter++;
                break;

            case 1:
                // mLoadAudio is called each frame until it returns true; integer division makes
                // the inner part 3, 6, 10 on the first three frames, so the text reads 13, 16, 20,
                // then 20 once the step completes.
                bool lAudioLoadCompleted = clGameRefs.pSoundManager.mLoadAudio();
                pLoadStep.pInner ++;
                lInnerPercent = pLoadStep.pInner * cLOAD_STEP_COUNT / 3;
                if (lAudioLoadCompleted)
                {
                    pLoadStep.pOuter++;
                    pLoadStep.pInner = 0;
                    lInnerPercent = 0;
                }
                break;
            case 2:
                mCreateProfileManager();
                pLoadStep.pOuter++;
                break;
            case 3:
                mCreatePlayfield();
                pLoadStep.pOuter++;
                break;
            case 4:
                mCreateAssetManager();
                pLoadStep.pOuter++;
                break;

            case 5:
                // Same pattern for the asset cache with divisor 6: the inner part goes 1, 3, 5,
                // added to 50.
                bool lCacheCompleted = clGameRefs.pAssetManager.pScript.mPerformCache();
                pLoadStep.pInner ++;
                lInnerPercent = pLoadStep.pInner * cLOAD_STEP_COUNT / 6;
                if (lCacheCompleted)
                {
                    pLoadStep.pOuter++;
                    pLoadStep.pInner = 0;
                    lInnerPercent = 0;
                }
                break;
            // All six managers are created in one frame, so this step moves the display by a
            // single 10.
            case 6:
                mCreateTutorialManager();
                mCreateBarrierManager();
                mCreateZoneManager();
                mCreateEnemyManager();
                mCreateBossManager();
                mCreateMineManager();

                pLoadStep.pOuter++;
                break;
            case 7:
                mCreateWormhole();
                pLoadStep.pOuter++;
                break;
            case 8:
                mCreateGameManager();
                // Compiles shader variants now so their first use in play does not stall.
                Shader.WarmupAllShaders();
                pLoadStep.pOuter++;
                break;
            case 9:
                // Reading pInstance creates the wrapper here if nothing has yet.
                clGameCenterWrapper.pInstance.mInitialize();
                pTitleCtrl = enTitleCtrl.FadeOut;
                pLoadStep.pOuter++;
                break;
        }

        lPercent = pLoadStep.pOuter * 100 / cLOAD_STEP_COUNT;
        pText.text = "" +( lPercent + lInnerPercent);
    }

    void mTitle()
    {
        switch (pTitleCtrl)
        {
            case enTitleCtrl.FadeIn:
                // Loading starts only once mFade returns false; the splash and text are switched
                // on during the first FadeIn frame.
                if (!clScreenFader.mFade(-10, Color.black, 1f, 0f, 1f, true))
                    pTitleCtrl = enTitleCtrl.Load;
                if (!pSplashTitle.enabled)
                {
                    pSplashTitle.enabled = true;
                    pText.enabled = true;
                }
                break;

            case enTitleCtrl.Load:

                mLoad();
                break;

            case enTitleCtrl.FadeOut:

                // When the fade-out returns false, the splash is hidden and the main menu opened
                // through the game manager created in case 8. Both states are cleared before this
                // object is destroyed, so no further work runs.
                if (!clScreenFader.mFade(-10, Color.black, 0f, 1f, 0.5f, false))
                {
                    pText.enabled = false;
                    pSplashTitle.enabled = false;

                    clGameRefs.pGameManager.mModeMainMenu();

                    pTitleCtrl = enTitleCtrl.Null;
                    pPrgCtrl = enPrgCtrl.Null;
                    GameObject.Destroy(gameObject);
                }
                break;
        }
    }

    // Use this for initialization
    void Start()
    {
        // The art is chosen first because it sets pAR, which the text position below needs.
        mChooseTitleScreen();

        // GUITexture and GUIText positions are in viewport units, so 0.5, 0.5 centres the splash.
        pSplashTitle.transform.position = new Vector3(0.5f, 0.5f, 0);
        pSplashTitle.transform.localScale = new Vector3(1f, 1f, 0f);

        pText.transform.position = new Vector3(cTEXT_POSITION_X[pAR], 0.5f, 1);
        pText.transform.localScale = new Vector3(1f, 1f, 0f);
        // Font size scales from 60 at a 1024-pixel width: 2048 wide gives 120, and 640 wide gives
        // 37 by integer division.
        pText.fontSize = (Screen.width * cFONT_SIZE_DEFAULT) / 1024;

        pLoadStep.pOuter = 0;
        pLoadStep.pInner = 0;

        pTitleCtrl = enTitleCtrl.FadeIn;
        pPrgCtrl = enPrgCtrl.Title;
    }

    // Update is called once per frame
    void Update()
    {
        // Only the Title state does work; after the fade-out both states are Null.
        switch (pPrgCtrl)
        {
            case enPrgCtrl.Title:

                mTitle();
                break;
        }
    }
}
