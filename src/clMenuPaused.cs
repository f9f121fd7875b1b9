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
    private clMenuPaused.enPrgCtrl pPrgCtrl;
    private float pAlpha;
    private clMenuPaused.enButton pButton;
    /// <summary>
    /// Switches straight to Idle, so button polling begins on the second Update after Start.
    /// </summary>
    void mFadeIn()
    {
        this.pPrgCtrl = clMenuPaused.enPrgCtrl.Idle;
    }
    /// <summary>
    /// The event fired is the one for the button whose release set Hide; the object is destroyed
    /// right after, in the same frame.
    /// </summary>
    void mFadeOut()
    {
        switch (this.pButton)
        {
            case clMenuPaused.enButton.Menu:
                clGameRefs.pGameManager.mEventBtMenu();
                break;
            case clMenuPaused.enButton.Continue:
                clGameRefs.pGameManager.mEventBtContinue();
                break;
        }
        this.pPrgCtrl = clMenuPaused.enPrgCtrl.Null;
        Object.Destroy(base.gameObject);
    }
    void mCheckButtons()
    {
        this.pBtMenu.mInput();
        this.pBtContinue.mInput();
    }
    /// <summary>
    /// Pressing only plays sound 0; releasing stops the music and commits the choice, so only the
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
                this.pButton = clMenuPaused.enButton.Menu;
                this.pPrgCtrl = clMenuPaused.enPrgCtrl.Hide;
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
                this.pButton = clMenuPaused.enButton.Continue;
                this.pPrgCtrl = clMenuPaused.enPrgCtrl.Hide;
                break;
        }
    }
    void Start()
    {
        // Example: aspect 1.6 gives a banner x scale of 1 and a backdrop of about 4.27 by 3; the y
        // scale reduces to 3 for any nonzero aspect.
        float aspect = clGameRefs.pMainCamera.pObject.camera.aspect;
        float x = (aspect * 1f) / 1.6f;
        this.pBanner.localScale = new Vector3(x, 1f, 1f);
        float x2 = (aspect * 4f) / 1.5f;
        float y = (aspect * 3f) / aspect;
        this.pBlackPan.localScale = new Vector3(x2, y, 1f);
        this.pBtMenu.mOnEvent += new System.Action<clButton.enControlState>(this.mBtMenuOnEvent);
        this.pBtContinue.mOnEvent += new System.Action<clButton.enControlState>(this.mBtContinueOnEvent);
        this.pPrgCtrl = clMenuPaused.enPrgCtrl.Show;
        this.pEnabled = true;
    }
    void Update()
    {
        if (!this.pEnabled)
        {
            return;
        }
        switch (this.pPrgCtrl)
        {
            case clMenuPaused.enPrgCtrl.Show:
                this.mFadeIn();
                break;
            case clMenuPaused.enPrgCtrl.Idle:
                this.mCheckButtons();
                break;
            case clMenuPaused.enPrgCtrl.Hide:
                this.mFadeOut();
                break;
        }
    }
}
