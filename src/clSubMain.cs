/*
 * Runs the main menu screen. Start chooses which top pivot is active for the current platform,
 * shows the web pivot only in the web player, and fills the score label from the stored profile
 * score. The menu manager then calls SpringInComponents and SpringOutComponents to animate the
 * pivots. RegisterObservers subscribes to notification names that are the same strings as the
 * public handler methods below, and UnRegisterObservers removes the same names.
 */
using UnityEngine;

public class clSubMain:clSubMenu {
	public clMenuPositionComponent	pMainPivot;
	public clMenuPositionComponent	pScorePivot;
	public GameObject DefaultPivot;
	public GameObject AndroidPivot;
	public GameObject WebPivot;
	public SpriteRenderer			pScoreBaseSprite;
	public TextMesh					pScoreText;
	bool							displayScore;


	void Start(){
		if(pMainPivot == null){
			Debug.Log("ERROR: Main Pivot is null");
		}

		// para la pantalla superior
		if(Application.platform == RuntimePlatform.Android){
			AndroidPivot.SetActive(true);
			DefaultPivot.SetActive(false);
		}else{
			AndroidPivot.SetActive(false);
			DefaultPivot.SetActive(true);
		}

		// para la web Player
		if(Application.isWebPlayer){
			WebPivot.SetActive(true);
		}else{
			WebPivot.SetActive(false);
		}

		// A score of zero or less leaves the label empty and hides its base sprite. Any positive
		// score is formatted and shown.
		int vScore = clGameRefs.pProfileManager.mGetScore();
		if(vScore > 0){
			displayScore = true;
			pScoreText.text = clAuxFunctions.mFormatValue(vScore);
			pScoreBaseSprite.gameObject.SetActive(true);
		}else{
			displayScore = false;
			pScoreText.text = string.Empty;
			pScoreBaseSprite.gameObject.SetActive(false);
		}
	}


	public override void SpringInComponents(){
		pMainPivot.SpringToShowingPosition(0);
		// The score pivot animates only when the profile score is positive, which matches the
		// visibility chosen in Start. The score is read again here rather than taken from
		// displayScore.
		int vScore = clGameRefs.pProfileManager.mGetScore();
		if(vScore > 0){
			pScorePivot.SpringToShowingPosition(0.5f);
		}
	}


	public override void SpringOutComponents(){
		pMainPivot.SpringToHiddenPosition(0);
		int vScore = clGameRefs.pProfileManager.mGetScore();
		if(vScore > 0){
			pScorePivot.SpringToHiddenPosition(0);
		}
	}


	#region static interface

	#endregion

	#region observer function

	/// <summary>
	/// The base hooks run first. Each of the six names added here is removed in
	/// UnRegisterObservers, so the two lists must change together.
	/// </summary>
	public override void RegisterObservers(){
		base.RegisterObservers();
		clNotificationCenter.AddObserver(this, "NTF_BTN_SCORES");
		clNotificationCenter.AddObserver(this, "NTF_RATE_RESULT");
		clNotificationCenter.AddObserver(this, "BTN_APP_STORE");
		clNotificationCenter.AddObserver(this, "BTN_GOOGLE_PLAY_STORE");
		clNotificationCenter.AddObserver(this, "BTN_TWEETER");
		clNotificationCenter.AddObserver(this, "BTN_FACEBOOK");
	}
	
	public override void UnRegisterObservers(){
		base.UnRegisterObservers();
		clNotificationCenter.RemoveObserver(this, "NTF_BTN_SCORES");
		clNotificationCenter.RemoveObserver(this, "NTF_RATE_RESULT");
		clNotificationCenter.RemoveObserver(this, "BTN_APP_STORE");
		clNotificationCenter.RemoveObserver(this, "BTN_GOOGLE_PLAY_STORE");
		clNotificationCenter.RemoveObserver(this, "BTN_TWEETER");
		clNotificationCenter.RemoveObserver(this, "BTN_FACEBOOK");
	}

	public void NTF_BTN_SCORES(){
		// In the web player this button clears the menu, turns tutorial mode on, stops the music
		// and starts a game instead of showing the leaderboard. On other platforms it opens the
		// leaderboard through the game center wrapper.
		if(Application.isWebPlayer){
			clGameRefs.pMenuManager.pScript.RequestClearMenu();
			clGameRefs.pGameManager.mSetTutorial(true);
			clGameRefs.pSoundManager.mStopMusic();
			clGameRefs.pGameManager.mStartGame();
		}else{
			clGameCenterWrapper.pInstance.mShowLeaderboard();
		}
	}

	public void NTF_RATE_RESULT(clNotification n){
		// Only results 0, 1 and 2 are passed on, each as the matching digit string. Any other
		// value is ignored.
		int vResult = (int) n.pData["result"];
		switch(vResult){
		case 0:
			clGameRefs.pGameManager.mUserFeedBack("0");
			break;
		case 1:
			clGameRefs.pGameManager.mUserFeedBack("1");
			break;
		case 2:
			clGameRefs.pGameManager.mUserFeedBack("2");
			break;
		default:
			break;
		}
	}

	// links redes sociales
	public void BTN_APP_STORE(){
		// Each of these four handlers opens a fixed external page with Application.OpenURL and
		// changes no menu state.
		Application.OpenURL("https://itunes.apple.com/us/app/wormhole-invaders/id929594988?mt=8");
	}

	public void BTN_GOOGLE_PLAY_STORE(){
		Application.OpenURL("https://play.google.com/store/apps/details?id=com.zenrodexgames.wormholeinvadersfree");
	}

	public void BTN_TWEETER(){
		Application.OpenURL("https://twitter.com/ZenrodexGames");
	}

	public void BTN_FACEBOOK(){
		Application.OpenURL("https://www.facebook.com/pages/Wormhole-Invaders/1527546344155089");
	}


	#endregion




}
