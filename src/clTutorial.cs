/*
 * Shows one tutorial page with a title: both fade in, hold for 4 s, then fade out, after which the
 * object deactivates. mDefaults resets alpha to 0 on the title and every page and arms the
 * fade-in. Update runs the page state machine only while processing and while the game is
 * unpaused.
 */
using UnityEngine;

public class clTutorial : clMonoBase
{	
	public enum enPrgCtrl
	{
		Null,
		Process
	};
	
	public enum enPageCtrl
	{
		Null,
		FadeIn,
		Idle,
		FadeOut
	};
	
	const float cPAGE_SHOW_DURATION = 4.0f;
	private enPrgCtrl pPrgCtrl;
	private enPageCtrl pPageCtrl;
	private float pAlpha, pPageDuration;
	private	int pPageIdx;
	public SpriteRenderer pTitle;
	public SpriteRenderer[] pPage;
	private bool pSound;
	
	override public void mDefaults(int aType, int aID, float aAngle, float aSpeed)
	{
		pType = aType;
		pID = aID;
		pTransform.position = new Vector3(0, 0, 0);
		pPageDuration = 0.0f;
		// On the web player, with more than one page, page 1 is shown instead of page 0.
		pPageIdx = (Application.isWebPlayer && pPage.Length > 1) ? 1 : 0;
		pAlpha = 0.0f;
		pTitle.color = new Color(1, 1, 1, pAlpha);
		for (int i = 0; i < pPage.Length; i++)
		{
			pPage[i].color = new Color(1, 1, 1, pAlpha);	
		}
		pPrgCtrl = enPrgCtrl.Process;
		pPageCtrl = enPageCtrl.FadeIn;
		pEnabled = true;
	}
	
	void mProcess()
	{
		switch (pPageCtrl)
		{
		case enPageCtrl.FadeIn:
			// cPAGE_SHOW_DURATION doubles as the fade rate: 4 alpha per second, so a full fade
			// takes 0.25 s.
			float lIncAlpha = cPAGE_SHOW_DURATION * pDeltaTime;
			// Clamping to exactly 1.0 lets the equality test below end the fade-in.
			pAlpha = (pAlpha + lIncAlpha) > 1.0f ? 1.0f : (pAlpha + lIncAlpha);
			pTitle.color = new Color(1, 1, 1, pAlpha);
			pPage[pPageIdx].color = new Color(1, 1, 1, pAlpha);
			if (pAlpha > 0.25f && !pSound)
			{
				pSound = true;
				clGameRefs.pSoundManager.mPlaySound(clGameDefs.cSOUND_TUTORIAL);
			}
			if (pAlpha == 1.0f)
				pPageCtrl = enPageCtrl.Idle;
			break;			
		case enPageCtrl.Idle:
			pPageDuration += pDeltaTime;
			if (pPageDuration > cPAGE_SHOW_DURATION)
				pPageCtrl = enPageCtrl.FadeOut;
			break;
		case enPageCtrl.FadeOut:
			float lDecAlpha = cPAGE_SHOW_DURATION * pDeltaTime;
			pAlpha = (pAlpha - lDecAlpha) < 0.0f ? 0.0f : (pAlpha - lDecAlpha);
			pTitle.color = new Color(1, 1, 1, pAlpha);
			pPage[pPageIdx].color = new Color(1, 1, 1, pAlpha);
			if (pAlpha == 0.0f)
				gameObject.SetActive(false);
			break;
		}
	}
	
	void Update()
	{
		if (pEnabled && !clGameData.pGame.pPaused) 
		{
			pDeltaTime = Time.deltaTime;
			switch (pPrgCtrl)
			{
				case enPrgCtrl.Process: mProcess(); break;
			}
		}
	}
}
