/*
 * Shows the pause screen. On Start it sizes its banner and dark backdrop to the main camera's
 * aspect and hooks both buttons; Update then runs a Show, Idle, Hide cycle. While Idle it polls
 * the two buttons each frame, and releasing one records the choice and moves to Hide, where the
 * matching game manager event fires and the object destroys itself.
 */
using UnityEngine;

public class clMenuPaused : MonoBehaviour
{
    public Transform pBlackPan;
    public Transform pBanner;
    public clButton pBtMenu;
    public clButton pBtContinue;
    public enum enPrgCtrl
    {
        Null,
        Show,
        Idle,
        Hide
    }
    private enum enButton
    {
        Null,
        Menu,
        Continue
    }
    private bool pEnabled;
    private enPrgCtrl pPrgCtrl;
    private float pAlpha;
    private enButton pButton;
    /// <summary>
    /// Switches straight to Idle, so button polling begins on the second Update after Start.
    /// </summary>
    void mFadeIn()
    {
        pPrgCtrl = enPrgCtrl.Idle;
    }
    /// <summary>
    /// The event fired is the one for the button whose release set Hide; the object is destroyed
    /// right after, in the same frame.
    /// </summary>
    void mFadeOut()
    {
        switch (pButton)
        {
            case enButton.Menu:
                clGameRefs.pGameManager.mEventBtMenu();
                break;
            case enButton.Continue:
                clGameRefs.pGameManager.mEventBtContinue();
                break;
        }
        pPrgCtrl = enPrgCtrl.Null;
        Object.Destroy(gameObject);
    }
    void mCheckButtons()
    {
        pBtMenu.mInput();
        pBtContinue.mInput();
    }
    /// <summary>
    /// Pressing only plays the click sound; releasing stops the music and commits the choice, so only the
    /// menu button stops music here.
    /// </summary>
    void mBtMenuOnEvent(clButton.enControlState aState)
    {
        switch (aState)
        {
            case clButton.enControlState.Down:
                clGameRefs.pSoundManager.mPlaySound(clGameDefs.cSOUND_CLICK_TAP);
                break;
            case clButton.enControlState.Up:
                clGameRefs.pSoundManager.mStopMusic();
                pButton = enButton.Menu;
                pPrgCtrl = enPrgCtrl.Hide;
                break;
        }
    }
    void mBtContinueOnEvent(clButton.enControlState aState)
    {
        switch (aState)
        {
            case clButton.enControlState.Down:
                clGameRefs.pSoundManager.mPlaySound(clGameDefs.cSOUND_CLICK_TAP);
                break;
            case clButton.enControlState.Up:
                pButton = enButton.Continue;
                pPrgCtrl = enPrgCtrl.Hide;
                break;
        }
    }
    void Start()
    {
        // Example: aspect 1.6 gives a banner x scale of 1 and a backdrop of about 4.27 by 3; the y
        // scale reduces to 3 for any nonzero aspect.
        float aspect = clGameRefs.pMainCamera.pObject.camera.aspect;
        float x = (aspect * 1f) / 1.6f;
        pBanner.localScale = new Vector3(x, 1f, 1f);
        float x2 = (aspect * 4f) / 1.5f;
        float y = (aspect * 3f) / aspect;
        pBlackPan.localScale = new Vector3(x2, y, 1f);
        pBtMenu.mOnEvent += mBtMenuOnEvent;
        pBtContinue.mOnEvent += mBtContinueOnEvent;
        pPrgCtrl = enPrgCtrl.Show;
        pEnabled = true;
    }
    void Update()
    {
        if (!pEnabled)
        {
            return;
        }
        switch (pPrgCtrl)
        {
            case enPrgCtrl.Show:
                mFadeIn();
                break;
            case enPrgCtrl.Idle:
                mCheckButtons();
                break;
            case enPrgCtrl.Hide:
                mFadeOut();
                break;
        }
    }
}
