/*
 * Plays the game's sounds and music. mLoadAudio loads a third of the clips a call, from "Sounds/" plus the
 * clAudioDefs id's name, and the three music tracks (0 menu, 1 play, 2 boss); the loader calls it
 * each frame until it returns true. Effects play on one source, after their delay; music loops on
 * a second source. The options' sound and music switches are kept in PlayerPrefs and silence the
 * matching source when off.
 */
using UnityEngine;
using System.Collections.Generic;

public class clSoundManager : MonoBehaviour {

/// <summary>
/// The clips load in three calls, as the loader's percentage expects.
/// </summary>
const int cLOAD_CALLS = 3;
const string cPATH_SOUNDS = "Sounds/";
readonly string[] cMUSIC = new string[]{ "Music/Menu", "Music/Game", "Music/Boss" };

const string cKEY_SOUND = "SOUND";
const string cKEY_MUSIC = "MUSIC";

AudioClip[] pSounds = new AudioClip[(int)clAudioDefs.enSounds.Count];
AudioClip[] pMusic;
int pLoaded;

AudioSource pSourceFX;
AudioSource pSourceMusic;
bool pPaused;

class clDelayed { public int pID; public float pDelay; public float pVolume; }
List<clDelayed> pDelayed = new List<clDelayed>();

//--------------------------------------------------------------------------------------------------------------
// METHODS
//--------------------------------------------------------------------------------------------------------------
public bool mLoadAudio() {

	if (pSourceFX == null) {
		pSourceFX = gameObject.AddComponent<AudioSource>();
		pSourceMusic = gameObject.AddComponent<AudioSource>();
		pSourceFX.mute = !mGetSoundCapabilities();
		pSourceMusic.mute = !mGetMusicCapabilities();
	}

	if (pMusic == null) {
		pMusic = new AudioClip[cMUSIC.Length];
		for (int i = 0; i < cMUSIC.Length; i++) pMusic[i] = Resources.Load(cMUSIC[i]) as AudioClip;
	}

	int _step = (pSounds.Length + cLOAD_CALLS - 1) / cLOAD_CALLS;
	for (int i = 0; i < _step && pLoaded < pSounds.Length; i++, pLoaded++) {
		pSounds[pLoaded] = Resources.Load(cPATH_SOUNDS + ((clAudioDefs.enSounds)pLoaded).ToString()) as AudioClip;
	}
	return pLoaded >= pSounds.Length;
}

public void mPlaySound(int aID) {
	mPlaySound(aID, 0f, 1f);
}

public void mPlaySound(int aID, bool aLoop) {

	if (aLoop) {
		pSourceFX.clip = pSounds[aID];
		pSourceFX.loop = true;
		pSourceFX.Play();
	} else {
		mPlaySound(aID, 0f, 1f);
	}
}

public void mPlaySound(int aID, float aDelay) {
	mPlaySound(aID, aDelay, 1f);
}

public void mPlaySound(clAudioDefs.enSounds aSound) {
	mPlaySound((int)aSound, 0f, 1f);
}

public void mPlaySound(clAudioDefs.enSounds aSound, float aDelay) {
	mPlaySound((int)aSound, aDelay, 1f);
}

public void mPlaySound(clAudioDefs.enSounds aSound, float aDelay, float aVolume) {
	mPlaySound((int)aSound, aDelay, aVolume);
}

void mPlaySound(int aID, float aDelay, float aVolume) {

	if (aDelay > 0f) {
		clDelayed _entry = new clDelayed();
		_entry.pID = aID;
		_entry.pDelay = aDelay;
		_entry.pVolume = aVolume;
		pDelayed.Add(_entry);
	} else {
		pSourceFX.PlayOneShot(pSounds[aID], aVolume);
	}
}

public void mPlayMusic(int aTrack, bool aLoop, float aDelay) {

	pSourceMusic.Stop();
	pSourceMusic.clip = pMusic[aTrack];
	pSourceMusic.loop = aLoop;
	pSourceMusic.PlayDelayed(aDelay);
}

public void mStopMusic() {
	pSourceMusic.Stop();
}

public void mPauseMusic(bool aPause) {

	if (aPause) pSourceMusic.Pause();
	else pSourceMusic.UnPause();
}

/// <summary>
/// Holds the music and the delayed sounds while the game is paused.
/// </summary>
public void mPause(bool aPause) {

	pPaused = aPause;
	mPauseMusic(aPause);
}

public void mReset() {

	pDelayed.Clear();
	pSourceFX.Stop();
	pSourceFX.loop = false;
	pPaused = false;
}

/// <summary>
/// With true, flips the stored sound switch (the options' button); with false, switches sound off.
/// </summary>
public void mSetSoundCapabilities(bool aToggle) {
	pSourceFX.mute = !mSetCapability(cKEY_SOUND, aToggle);
}

public bool mGetSoundCapabilities() {
	return PlayerPrefs.GetInt(cKEY_SOUND, 1) == 1;
}

/// <summary>
/// With true, flips the stored music switch (the options' button); with false, switches music off.
/// </summary>
public void mSetMusicCapabilities(bool aToggle) {
	pSourceMusic.mute = !mSetCapability(cKEY_MUSIC, aToggle);
}

public bool mGetMusicCapabilities() {
	return PlayerPrefs.GetInt(cKEY_MUSIC, 1) == 1;
}

/// <summary>
/// Stores and returns the switch's new value: flipped with true, off with false.
/// </summary>
bool mSetCapability(string aKey, bool aToggle) {

	bool _on = aToggle && PlayerPrefs.GetInt(aKey, 1) != 1;
	PlayerPrefs.SetInt(aKey, _on ? 1 : 0);
	PlayerPrefs.Save();
	return _on;
}

//--------------------------------------------------------------------------------------------------------------
// PLUGINS
//--------------------------------------------------------------------------------------------------------------
void Update() {

	if (pPaused) return;

	for (int i = pDelayed.Count - 1; i >= 0; i--) {
		pDelayed[i].pDelay -= Time.deltaTime;
		if (pDelayed[i].pDelay <= 0f) {
			pSourceFX.PlayOneShot(pSounds[pDelayed[i].pID], pDelayed[i].pVolume);
			pDelayed.RemoveAt(i);
		}
	}
}
} //END
