/*
 * Sets device-based render quality on wake, registers the main camera in clGameRefs, and fades a
 * screen flash on the main camera's background. mAddFlash raises currentFlashValue up to 0.4.
 * mFlash, run from Update, lowers it by 0.3 per second and writes it as a grey background until it
 * reaches 0, so a full 0.4 flash fades in about 1.33 s. mSetFilters switches FastBloom and
 * MotionBlur, either directly or from the saved profile setting.
 */
using UnityEngine;

public class clMainCamera : MonoBehaviour
{
    private enum enPrgCtrl
    {
        Null
    }

    public const float cFLASH_MAX = 0.4f;
    public const float cFLASH_DECAY = 0.3f;

    public struct stShake
    {
        public bool     pEnabled;
        public int      pType;
        public float    pDelay;
        public float    pDecay;
        public float    pIntensity;
        public Vector3  pOriginalPos;
        public Quaternion pOriginalRot;
    }

    private bool                pEnabled;
    private enPrgCtrl           pPrgCtrl;
    private Transform           pTransform;
    private Camera              pCamera;

    private stShake             pShake;
    
    public  float currentFlashValue;

    private void mApplyQualityLow()
    {
        clGameData.pQuality = clGameData.enGameQuality.Low;

        // Expects FastBloom and MotionBlur on this object; low quality turns both off.
        this.GetComponent<FastBloom>().enabled = false;
        this.GetComponent<MotionBlur>().enabled = false;
    }

    private void mApplyQualitySettings()
    {
        // High is the default; only the widths checked below drop to Low: 960 on iPhone, and 854
        // or under 800 on Android.
        clGameData.pQuality = clGameData.enGameQuality.High;

        Application.targetFrameRate = 60;
        Application.runInBackground = false;

        switch (Application.platform)
        {
            case RuntimePlatform.IPhonePlayer:

                if (Screen.width == 960)
                    mApplyQualityLow();

                break;

            case RuntimePlatform.Android:

                if (Screen.width == 854)
                    mApplyQualityLow();

                if (Screen.width < 800)
                    mApplyQualityLow();
                
                break;

            default:
                break;
        }
    }

   
    /*
     * FLASH SCREEN ================================================================
     */

    private void mUpdateCameraColor()
    {
        clGameRefs.pMainCamera.pObject.camera.backgroundColor = new Color(currentFlashValue, currentFlashValue, currentFlashValue, 1.0f);
    }

    private void mFlash()
    {
        if (currentFlashValue > 0.0f)
		{
            currentFlashValue -= cFLASH_DECAY * Time.deltaTime;
            mUpdateCameraColor();
        }

        // Clamps the overshoot from the last decay step and rewrites the color so the background
        // ends at exactly black.
        if (currentFlashValue < 0.0f)
        {
            currentFlashValue = 0.0f;
            mUpdateCameraColor();
        }
    }

    public void mAddFlash(float aValue)
    {
        // Only raises the value; the background changes on the next mFlash step.
        currentFlashValue += aValue;

        if (currentFlashValue > cFLASH_MAX)
            currentFlashValue = cFLASH_MAX;
    }

    public void mResetFlash()
    {
        currentFlashValue = 0.0f;
        mUpdateCameraColor();
    }

    public void mReset()
    {
        mResetFlash();

        pPrgCtrl = enPrgCtrl.Null;
        // Clears any flash and sets the camera's world rotation back to identity.
        pTransform.rotation = Quaternion.identity;
    }

	/*
	 * QUALITY -------------------------------------------
	 */

	public void mSetFilters(bool aEnabled)
	{
		GetComponent<FastBloom>().enabled = aEnabled;
		GetComponent<MotionBlur>().enabled = aEnabled;
	}

	public void mSetFilters()
	{
		// Applies the saved effects preference to both filters.
		bool vEnabled = clGameRefs.pProfileManager.mGetPrefsFX();
		mSetFilters(vEnabled);
	}

    /*
     * INITIALIZATION ===============================================================
     */

    void Awake()
    {
        // Quality is applied first, before the references are cached and the holder is registered.
        mApplyQualitySettings();

        pTransform = transform;
        pCamera = GetComponent<Camera>();

        GameObject vTmp = GameObject.Find("MainCamera");

        // Wraps the object named MainCamera in a new holder, through which other scripts reach
        // this camera.
        clGameRefs.pMainCamera = new clGenericHolder<clMainCamera>();
        clGameRefs.pMainCamera.mAssign(ref vTmp);
    }

    void Start()
    {
        float vAspectOffset = pCamera.aspect / (1.333333f);
        vAspectOffset = (vAspectOffset - 1.0f) * 2.0f;

        pPrgCtrl = enPrgCtrl.Null;

        pEnabled = true;
    }

    void Update()
    {
        if (pEnabled && !clGameData.pPaused)
        {
            mFlash();
        }
    }
}
