/*
 * The saved profile: best score, tutorial switch, the options' points and HD-FX switches and the
 * answer to the rate popup, kept in PlayerPrefs so that they outlast a restart. mSaveData writes
 * them out.
 */
using UnityEngine;

public class clProfileManager : MonoBehaviour {

const string cKEY_SCORE = "BEST_SCORE";
const string cKEY_TUTORIAL = "TUTORIAL";
const string cKEY_FX = "PREFS_FX";
const string cKEY_POINTS = "PREFS_POINTS";
const string cKEY_RATE = "RATE";

/// <summary>
/// Rate answers as clGameManager.mUserFeedBack passes them: 0 later, 1 yes, 2 no.
/// </summary>
const int cRATE_NONE = -1;
const int cRATE_LATER = 0;
const int cRATE_YES = 1;

//--------------------------------------------------------------------------------------------------------------
// METHODS
//--------------------------------------------------------------------------------------------------------------
/// <summary>
/// Best score so far.
/// </summary>
public int mGetScore() {
	return PlayerPrefs.GetInt(cKEY_SCORE, 0);
}

/// <summary>
/// Keeps the score when it beats the best one.
/// </summary>
public void mSetScore(int aScore) {
	if (aScore > mGetScore()) PlayerPrefs.SetInt(cKEY_SCORE, aScore);
}

public bool mGetTutorial() {
	return PlayerPrefs.GetInt(cKEY_TUTORIAL, 1) == 1;
}

public void mSetTutorial(bool aEnabled) {
	PlayerPrefs.SetInt(cKEY_TUTORIAL, aEnabled ? 1 : 0);
}

public bool mGetPrefsFX() {
	return PlayerPrefs.GetInt(cKEY_FX, 1) == 1;
}

/// <summary>
/// Flips the HD-FX switch.
/// </summary>
public void mSetPrefsFX() {
	PlayerPrefs.SetInt(cKEY_FX, mGetPrefsFX() ? 0 : 1);
	mSaveData();
}

public bool mGetPrefsPoints() {
	return PlayerPrefs.GetInt(cKEY_POINTS, 1) == 1;
}

/// <summary>
/// Flips the show-points switch.
/// </summary>
public void mSetPrefsPoint() {
	PlayerPrefs.SetInt(cKEY_POINTS, mGetPrefsPoints() ? 0 : 1);
	mSaveData();
}

/// <summary>
/// True while the rate popup should be shown: never answered, or answered "later".
/// </summary>
public bool mGetRate() {
	int _rate = PlayerPrefs.GetInt(cKEY_RATE, cRATE_NONE);
	return _rate == cRATE_NONE || _rate == cRATE_LATER;
}

public void mSetRate(int aRate) {
	PlayerPrefs.SetInt(cKEY_RATE, aRate);
	mSaveData();
}

/// <summary>
/// True once the player said yes to the rate popup.
/// </summary>
public bool mGetRateReview() {
	return PlayerPrefs.GetInt(cKEY_RATE, cRATE_NONE) == cRATE_YES;
}

public void mSaveData() {
	PlayerPrefs.Save();
}
} //END
