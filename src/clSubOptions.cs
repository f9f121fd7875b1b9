/*
 * Options screen that mirrors four settings on button sprites and labels: sound effects and music
 * from the sound manager, and points display and effects quality from the profile manager. Start
 * paints all four buttons from the stored values. Each button notification calls a change method
 * that updates its setting and then repaints only that button. Back requests menu index 0. Reset
 * tutorial stores the flag, saves the profile and shows a confirmation popup.
 */
using UnityEngine;

public class clSubOptions:clSubMenu {
	
	#region inspector members

	// Settings sub menu.
	public clMenuPositionComponent	pMainPivot;

	public SpriteRenderer				btnMusic;
	public SpriteRenderer				btnSfx;
	public SpriteRenderer				btnPoints;
	public SpriteRenderer				btnHdfx;
	public TextMesh						txtMusic;
	public TextMesh						txtSfx;
	public TextMesh						txtPoints;
	public TextMesh						txtHdfx;

	/// <summary>
	/// All four buttons share this sprite colour pair and the text colour pair below, so changing
	/// one colour affects every button.
	/// </summary>
	public Color						soundColorOnState; 
	public Color						soundColorOffState; 
	
	public Color						soundTextColorOnState;
	public Color						soundTextColorOffState;



	
	#endregion


	/// <summary>
	/// After setting the capability, the sfx button is repainted from the value the sound manager
	/// reports. The sample sound is then played only if the manager reports sound as enabled.
	/// </summary>
	private void mChangeSoundSetting(){
		// we have to manually manage capability here, note that this would usually turn off 
		// all sounds but by setting it to true it wont.
		clGameRefs.pSoundManager.mSetSoundCapabilities(true);


		// set the sound effects graphics
		SetSfxState();

		// play a sound to let the user know the kind of feedback they can expect from the system (if on)
		if(clGameRefs.pSoundManager.mGetSoundCapabilities()){
			clGameRefs.pSoundManager.mPlaySound(clGameDefs.cSOUND_CLICK_TAP);
		}

	}
	
	/// <summary>
	/// This follows the same pattern as the sound change. The label is painted from the reported
	/// music capability, and music is then either started or stopped to match that same reported
	/// value.
	/// </summary>
	private void mChangeMusicSetting(){
		clGameRefs.pSoundManager.mSetMusicCapabilities(true);

		SetMusicState();

		// if user is turning on music then lets play the current song.
		if(clGameRefs.pSoundManager.mGetMusicCapabilities()){
			clGameRefs.pSoundManager.mPlayMusic(clGameDefs.cMUSIC_MENU, true, 0);
		}
		else{
			clGameRefs.pSoundManager.mStopMusic();
		}

	}
	
	
	/// <summary>
	/// The profile is saved right after the flag is set, and NTF_RESET_TUTORIAL_BTN shows its popup
	/// only after this returns.
	/// </summary>
	private void mChangeTutorialSetting(){
		clGameRefs.pProfileManager.mSetTutorial(true);
		clGameRefs.pProfileManager.mSaveData();
	
	}
    /// <summary>
    /// Paints all four buttons once from the stored state. After this, each change method repaints
    /// only its own button.
    /// </summary>
    void Start() {
        SetSfxState();
        SetMusicState();
        SetPointsState();
        SetHdfxState();
    }

    /// <summary>
    /// mSetPrefsPoint takes no argument, so the profile manager decides the new value. The button
    /// is then repainted from what the manager reports.
    /// </summary>
    void mChangePointsSetting() {
        clGameRefs.pProfileManager.mSetPrefsPoint();
        SetPointsState();
    }


    /// <summary>
    /// The new effects value is read back from the profile and passed to the main camera's filters.
    /// The camera and the button therefore both follow the stored value rather than a local copy.
    /// </summary>
    void mChangeHdFxSetting() {
        clGameRefs.pProfileManager.mSetPrefsFX();
        bool vHdFx = clGameRefs.pProfileManager.mGetPrefsFX();
        clGameRefs.pMainCamera.pScript.mSetFilters(vHdFx);
        SetHdfxState();
    }


	#region overriden functions
	
	/// <summary>
	/// Showing the options attaches a new shadow, and hiding them only requests a fade. These two
	/// calls must alternate, or shadows stack up.
	/// </summary>
	public override void SpringInComponents(){
		pMainPivot.SpringToShowingPosition(0);
		AttachShadow();
	}
	
	public override void SpringOutComponents(){
		pMainPivot.SpringToHiddenPosition(0);
		RemoveShadow();
	}
	
	/// <summary>
	/// The six names here are the same strings as the public handler methods below, and
	/// UnRegisterObservers removes the same six.
	/// </summary>
	public override void RegisterObservers(){
		base.RegisterObservers();
		clNotificationCenter.AddObserver(this, "NTF_SOUND_BTN");
		clNotificationCenter.AddObserver(this, "NTF_MUSIC_BTN");
		clNotificationCenter.AddObserver(this, "NTF_BACK_BTN_PRESSED");
		clNotificationCenter.AddObserver(this, "NTF_RESET_TUTORIAL_BTN");
		clNotificationCenter.AddObserver(this, "NTF_POINTS_BTN");
        clNotificationCenter.AddObserver(this, "NTF_HDFX_BTN");
	}
	
	public override void UnRegisterObservers(){
		base.UnRegisterObservers();
		clNotificationCenter.RemoveObserver(this, "NTF_SOUND_BTN");
		clNotificationCenter.RemoveObserver(this, "NTF_MUSIC_BTN");
		clNotificationCenter.RemoveObserver(this, "NTF_BACK_BTN_PRESSED");
		clNotificationCenter.RemoveObserver(this, "NTF_RESET_TUTORIAL_BTN");
        clNotificationCenter.RemoveObserver(this, "NTF_POINTS_BTN");
        clNotificationCenter.RemoveObserver(this, "NTF_HDFX_BTN");
	}



	/// <summary>
	/// Each Set*State method reads one flag and chooses between two label texts and two colour
	/// pairs. It touches nothing except its own sprite and text.
	/// </summary>
	public void SetSfxState(){
		bool vCapability = clGameRefs.pSoundManager.mGetSoundCapabilities();
		
		if(vCapability){
			txtSfx.text = "sfx on";
			txtSfx.color = soundTextColorOnState;
			btnSfx.color = soundColorOnState;
			
		}else{
			txtSfx.text = "sfx off";
			txtSfx.color = soundTextColorOffState;
			btnSfx.color = soundColorOffState;
		}
	}
	
	public void SetMusicState(){
		bool vCapability = clGameRefs.pSoundManager.mGetMusicCapabilities();
	
		if(vCapability){
			txtMusic.text = "music on";
			txtMusic.color = soundTextColorOnState;
			btnMusic.color = soundColorOnState;
			
		}else{
			txtMusic.text = "music off";
			txtMusic.color = soundTextColorOffState;
			btnMusic.color = soundColorOffState;
		}
	}


    public void SetPointsState() {
        bool vPoints = clGameRefs.pProfileManager.mGetPrefsPoints();
        if (vPoints) {
            txtPoints.text = "show points";
            txtPoints.color = soundTextColorOnState;
            btnPoints.color = soundColorOnState;

        } else {
            txtPoints.text = "hide points";
            txtPoints.color = soundTextColorOffState;
            btnPoints.color = soundColorOffState;
        }
    }

    public void SetHdfxState() {
        bool vHdFx = clGameRefs.pProfileManager.mGetPrefsFX();

        if (vHdFx) {
            txtHdfx.text = "HD-FX on";
            txtHdfx.color = soundTextColorOnState;
            btnHdfx.color = soundColorOnState;

        } else {
            txtHdfx.text = "HD-FX off";
            txtHdfx.color = soundTextColorOffState;
            btnHdfx.color = soundColorOffState;
        }
    }
	#endregion


	#region observer functions
	public void NTF_BACK_BTN_PRESSED(){
		clMenuManager.GetInstance().RequestMenuIndex(0);
	}
	public void NTF_SOUND_BTN(){
		mChangeSoundSetting();
	}
	
	public void NTF_MUSIC_BTN(){
		mChangeMusicSetting();
	}
	
	public void NTF_RESET_TUTORIAL_BTN(){
		mChangeTutorialSetting();
		// The popup is shown after the flag has been saved, so its message matches the stored
		// state.
		clGameRefs.pMenuManager.pScript.pPopupManager.RequestPopupOK(0, "Tutorial", "The tutorial will show\nnext time you play the game!", "Ok", null);
		
	}
    public void NTF_POINTS_BTN() {
        mChangePointsSetting();
    }
    public void NTF_HDFX_BTN() {
        mChangeHdFxSetting();
    }

	#endregion



}
