/*
 * Drives the in-game overlay from the shared clGameData values. Start places the score and energy
 * captions against the menu camera's left and right edges, hooks up the pause button and seeds
 * cached values. mUpdateValues, called once from Start and public for other callers, compares
 * those caches with clGameData and refreshes only what changed. It also spawns particles when
 * energy or the weapon level changes, and arms the best-score banner. Update runs the low-energy
 * blink and button input while enabled, and steps the banner state machine; all of this stops
 * while the game is paused.
 */
using UnityEngine;

public class clHUD : MonoBehaviour
{
    /// <summary>
    /// Colors the new-best-score caption cycles through, one every 0.1 s while the banner is
    /// scaling in, idling or scaling out; the index wraps after the last entry.
    /// </summary>
    public  static Color[] cCOLOR = {new Color(1.0f, 1.0f, 0.0f, 1.0f),
									  new Color(0.0f, 1.0f, 0.0f, 1.0f),
									  new Color(0.0f, 1.0f, 1.0f, 1.0f),
									  new Color(1.0f, 0.25f, 1.0f, 1.0f)};
	/// <summary>
	/// Score caption offset for mAlign with Left: x is added to the left screen edge, y is used
	/// as-is.
	/// </summary>
	private Vector2 cOFFSET_LT_SCORE = new Vector2(1.4f, 2.88f);
	/// <summary>
	/// Energy caption offset for mAlign with Right; the negative x pulls it inward from the right
	/// edge.
	/// </summary>
	private Vector2 cOFFSET_LT_ENERGY = new Vector2(-1.4f, 2.88f);
	private Vector2 cOFFSET_BTN_PAUSE = new Vector2(0.0f, 2.88f);

	/// <summary>
	/// Stages of the best-score banner, which mShowBestScore steps through in declaration order
	/// from Start; Null is the default, and no case handles Disabled, so the banner stops there.
	/// </summary>
	public enum enBestScore
	{
		Null,
		Start,
		FadeIn,
		ScaleIn,
		Idle,
		ScaleOut,
		FadeOut,
		Disabled
	}

	/// <summary>
	/// Low-energy blink phases: Red fades the text to red, Idle holds it, White fades it back, then
	/// Red starts again.
	/// </summary>
	public enum enColor
	{
		Null,
		Red,
		Idle,
		White
	}

	private enum enAligment
	{
		Null,
		Left,
		Right,
		Top,
		Bottom
	}

	[System.Serializable]
	public class clLetter
	{
		public Transform pCaption;
		public TextMesh pText;
		/// <summary>
		/// Last value shown; mUpdateValues compares it with clGameData to skip unchanged updates.
		/// </summary>
		public int pValue;
	}

	[System.Serializable]
	public class clGO
	{
		public GameObject pGameObject;
		public Transform pTransform;
		public SpriteRenderer pRenderer;
	}

	[System.Serializable]
	public class clBtPause
	{
		public Transform pTransform;
		public clButton pScript;
	}

    [System.Serializable]
    public class clParticles
    {
        public Transform pGreenLights;
        public Transform pEnergy;
    }

	public struct stValue
	{
		/// <summary>
		/// Weapon light level 0 to 5, one step per 20 points of pValue, moved by
		/// mParticlesGreenLight.
		/// </summary>
		public int pLevel;
		public int pValue;
	}

	public struct stBestScore
	{
		public bool pEnabled;
		public enBestScore pPrgCtrl;
		/// <summary>
		/// Stored best score from the profile; a value of 0 or less keeps the banner from ever
		/// starting.
		/// </summary>
		public int pValue;
		public float pTime;
		public float pStep;
        /// <summary>
        /// Counts the blink toggles already done in the Idle stage, so each one fires once and in
        /// order.
        /// </summary>
        public int pPulse;
	}

	public struct stColor
	{
		public bool pEnabled;
		public float pTime;
		public float pStep;
		public enColor pMode;
	}

	public struct stColorFire
	{
		/// <summary>
		/// Position in cCOLOR of the next color to apply.
		/// </summary>
		public int pIndex;
		public float pTime;
	}

	/// <summary>
	/// Set at the end of Start; gates pause input and the low-energy blink in Update.
	/// </summary>
	private bool pEnabled = false;
	private Camera pCamera;

	public clLetter pScore;
	public clLetter pEnergy;
	public stValue pWeapon;
	public clBtPause pBtPause;
	public clGO pBarNewScore;
	public clGO pLtNewScore;
    public clParticles pParticles;

	private stBestScore pBestScore;
	private stColorFire pColorFire;
	/// <summary>
	/// Weapon lights, where index n lights up from 20·n points; mParticlesGreenLight reads indices
	/// 0 to 4, so at least five entries are needed.
	/// </summary>
	public Transform[] pGreenLight;
	private stColor pColor;

    /*
     * FUNCTIONS ----------
     */

	private Vector2 mAlign(Vector2 aOffset, enAligment aAligment)
	{
		// Only the axis named by aAligment is tied to the camera's half extent; the other
		// component is the raw offset. Example: orthographicSize 3.2 and aspect 1.5 give a half
		// width of 4.8, so Left with cOFFSET_LT_SCORE yields (-3.4, 2.88). Null returns zero.
		Vector2 vTmp = Vector2.zero;

		switch(aAligment)
		{
			case enAligment.Top:
				vTmp.y = pCamera.orthographicSize + aOffset.y;
				vTmp.x = aOffset.x;
				break;

			case enAligment.Bottom:
				vTmp.y = -pCamera.orthographicSize + aOffset.y;
				vTmp.x = aOffset.x;
				break;

			case enAligment.Right:
				vTmp.x = pCamera.aspect * pCamera.orthographicSize + aOffset.x;
				vTmp.y = aOffset.y;
				break;

			case enAligment.Left:
				vTmp.x = -pCamera.aspect * pCamera.orthographicSize + aOffset.x;
				vTmp.y = aOffset.y;
				break;
		}

		return vTmp;
	}

    //search particles on parent
    private bool mSearchParticles(ref Transform aParent, string aParticles)
    {
        foreach (Transform vChild in aParent)
        {
            // An exact name match works because mFireParticle renames each instance to the bare
            // particle name.
            if (string.CompareOrdinal(vChild.name, aParticles) == 0)
            {
                return true;
            }
        }

        return false;
    }

    //spawn a particle as a child of a gameobject
    private void mFireParticle(ref Transform aParent, string aParticle,Vector3 aPosition)
    {
		if(aParticle.Length > 0)
		{
			// Prefabs are loaded from a Resources folder with a PAR_ prefix; the instance is
			// renamed without it below, so searches use the bare name.
			string vFilename = "Particles/PAR_" + aParticle;

			GameObject vParticle = Instantiate(Resources.Load(vFilename)) as GameObject;

			if(vParticle != null)
			{
				vParticle.name = aParticle;

				// The parent is set before the position, so aPosition is taken in the parent's
				// local space.
				vParticle.transform.parent = aParent;
                vParticle.transform.localPosition = aPosition;

				//set particle system sorting order
				foreach (Transform vChild in vParticle.transform)
				{
					// Only direct children are scanned; a ParticleSystem on the root or nested
					// deeper keeps its own sorting order.
					ParticleSystem vPS = vChild.GetComponent<ParticleSystem>();

					if (vPS != null)
						vPS.renderer.sortingOrder = 3;
				}
			}
		}
    }

    //kill particle as a child of a game object
    protected void mKillParticle(ref Transform aParent, string aParticle, bool aImmediately)
    {
        foreach (Transform vChild in aParent)
        {
            // Every child with this name is handled, not just the first.
            if (string.CompareOrdinal(vChild.name, aParticle) == 0)
            {
                if (aImmediately)
                    Destroy(vChild.gameObject);
                else
                {
                    // Without aImmediately, a child carrying clAutoDestructParticleSystem is
                    // handed to KillLoop instead of being destroyed; any other match is destroyed
                    // at once.
                    clAutoDestructParticleSystem vParticle = vChild.GetComponent<clAutoDestructParticleSystem>();

                    if (vParticle != null)
                        vParticle.KillLoop();
                    else
                        Destroy(vChild.gameObject);
                }
            }
        }
    }

	public void mEnabled(bool aEnabled)
	{
		pEnabled = aEnabled;
	}

	private void mUpdateGreenLight(int aLevel, float aStart)
	{
		// Scale grows linearly over the 20 points above aStart and is clamped to 0..1. Example:
		// weapon 50 with aStart 40 gives 10/20 = 0.5; with aStart 20 it gives 1.5, clamped to 1.
		float vFadeOutStep = pWeapon.pValue - aStart;
		float vFadeOutSpeed = vFadeOutStep * 1.0f / 20.0f;
		
		if(vFadeOutSpeed > 1)
			vFadeOutSpeed = 1;

		if(vFadeOutSpeed < 0)
			vFadeOutSpeed = 0;

		pGreenLight[aLevel].localScale = new Vector3(vFadeOutSpeed, vFadeOutSpeed, vFadeOutSpeed);
	}

    private void mParticlesGreenLight()
    {
        //INCREASE
        if (pWeapon.pLevel == 0 && pWeapon.pValue >= 20)
        {
            pWeapon.pLevel = 1;
            mFireParticle(ref pParticles.pGreenLights, "HUD_WeaponLevelUp", pGreenLight[0].localPosition);
            return;
        }

        if (pWeapon.pLevel == 1)
        {
            //DECREASE
            if (pWeapon.pValue < 20)
            {
                pWeapon.pLevel = 0;
                mFireParticle(ref pParticles.pGreenLights, "HUD_WeaponLevelDown", pGreenLight[0].localPosition);
                return;
            }
            
            //INCREASE
            if (pWeapon.pValue >= 40)
            {
                pWeapon.pLevel = 2;
				mFireParticle(ref pParticles.pGreenLights, "HUD_WeaponLevelUp", pGreenLight[1].localPosition);
                return;
            }
        }

        if (pWeapon.pLevel == 2)
        {
            //DECREASE
            if (pWeapon.pValue < 40)
            {
                pWeapon.pLevel = 1;
				mFireParticle(ref pParticles.pGreenLights, "HUD_WeaponLevelDown", pGreenLight[1].localPosition);
                return;
            }

            //INCREASE
            if (pWeapon.pValue >= 60)
            {
                pWeapon.pLevel = 3;
				mFireParticle(ref pParticles.pGreenLights, "HUD_WeaponLevelUp", pGreenLight[2].localPosition);
                return;
            }
        }

        if (pWeapon.pLevel == 3)
        {
			//DECREASE
			if (pWeapon.pValue < 60)
			{
				pWeapon.pLevel = 2;
				mFireParticle(ref pParticles.pGreenLights, "HUD_WeaponLevelDown", pGreenLight[2].localPosition);
				return;
			}

			//INCREASE
            if (pWeapon.pValue >= 80)
            {
                pWeapon.pLevel = 4;
				mFireParticle(ref pParticles.pGreenLights, "HUD_WeaponLevelUp", pGreenLight[3].localPosition);
                return;
            }
        }

        if (pWeapon.pLevel == 4)
        {
            //DECREASE
            if (pWeapon.pValue < 80)
            {
                pWeapon.pLevel = 3;
				mFireParticle(ref pParticles.pGreenLights, "HUD_WeaponLevelDown", pGreenLight[3].localPosition);
                return;
            }

            //INCREASE
            if (pWeapon.pValue >= 100)
            {
                pWeapon.pLevel = 5;
				mFireParticle(ref pParticles.pGreenLights, "HUD_WeaponLevelUp", pGreenLight[4].localPosition);
                // Reaching level 5 also starts a full-power effect at the parent's origin; it is
                // the one effect removed by name when the level drops back.
                mFireParticle(ref pParticles.pGreenLights, "HUD_WeaponFullPower", new Vector3(0, 0, 0));
                return;
            }
        }

        if (pWeapon.pLevel == 5)
        {
            if (pWeapon.pValue < 100)
            {
                pWeapon.pLevel = 4;
                // Removed immediately so the full-power effect does not linger below 100.
                mKillParticle(ref pParticles.pGreenLights, "HUD_WeaponFullPower", true);
				mFireParticle(ref pParticles.pGreenLights, "HUD_WeaponLevelDown", pGreenLight[4].localPosition);
                return;
            }
        }
    }

    private void mParticlesEnergy()
    {
        bool vHasParticles = false;

        // pEnergy.pValue still holds the previous energy here. A rise spawns the recharge effect
        // below the text, and a fall spawns the deplete effect above it; the name search keeps at
        // most one of each alive.
        if (pEnergy.pValue < clGameData.pProperties.pEnergy)
        {
            //SEARCH IF THERE IS RECHARGE PARTICLES ON PARENT
            vHasParticles = mSearchParticles(ref pParticles.pEnergy, "HUD_Recharge");

            if (!vHasParticles)
            {
                //DECREASE HEIGHT 
                Vector3 vPos = pEnergy.pText.transform.localPosition;
                vPos.y -= 0.17f;
                vPos.x += 0.3f;

                //SPAWN RECHARGE PARTICLES
                mFireParticle(ref pParticles.pEnergy, "HUD_Recharge", vPos);
            }
        }

        if (pEnergy.pValue > clGameData.pProperties.pEnergy)
        {
            //SEARCH IF THERE IS DEPLETE PARTICLES ON PARENT
            vHasParticles = mSearchParticles(ref pParticles.pEnergy, "HUD_Deplete");

            if (!vHasParticles)
            {
                //INCREASE HEIGHT 
                Vector3 vPos = pEnergy.pText.transform.localPosition;
                vPos.y += 0.17f;
                vPos.x += 0.3f;

                //SPAWN DEPLETE PARTICLES
                mFireParticle(ref pParticles.pEnergy, "HUD_Deplete", vPos);
            }
        }
    }

    public void mUpdateValues()
    {
        // Each block runs only on a change, so text and effects are not rebuilt on every call.
        if (pScore.pValue != clGameData.pProperties.pScore)
        {
            pScore.pValue = clGameData.pProperties.pScore;
            pScore.pText.text = clAuxFunctions.mFormatValue(pScore.pValue,7);
        }

        if (pEnergy.pValue != clGameData.pProperties.pEnergy)
        {
            // Must run before pEnergy.pValue is overwritten, since it compares the old shown value
            // with the new one.
            mParticlesEnergy();

            pEnergy.pValue = clGameData.pProperties.pEnergy;
            pEnergy.pText.text = clAuxFunctions.mFormatValue(pEnergy.pValue) + "%";
        }

        if (pWeapon.pValue != clGameData.pProperties.pWeapon)
        {
            pWeapon.pValue = clGameData.pProperties.pWeapon;

            // Every light is rescaled; lights above the value go to 0. Example: weapon 50 scales
            // lights 0 and 1 to 1, light 2 to 0.5 and lights 3 and 4 to 0.
            mUpdateGreenLight(0, 0.0f);
            mUpdateGreenLight(1, 20.0f);
            mUpdateGreenLight(2, 40.0f);
            mUpdateGreenLight(3, 60.0f);
            mUpdateGreenLight(4, 80.0f);

            // Runs after pWeapon.pValue is updated because the level checks read it. Each call
            // moves the level one step, so it repeats until the level settles when the value
            // jumps past several thresholds at once.
            int vLevel;
            do
            {
                vLevel = pWeapon.pLevel;
                mParticlesGreenLight();
            } while (vLevel != pWeapon.pLevel);
        }

        // Runs on every call, even when nothing changed, so a score that passes the stored best is
        // noticed.
        mCheckBestScore();
    }

	private void mEnergyLow()
	{
		// Below 20 energy the text loops through Red, Idle and White. At 20 or more the blink
		// stops, and the text is set back to white once.
		if(pEnergy.pValue < 20)
		{
			if(!pColor.pEnabled)
			{
				pColor.pMode = enColor.Red;
				pColor.pTime = 0.0f;
				pColor.pEnabled = true;
			}

			if(pColor.pEnabled)
			{
				Color vColor = pEnergy.pText.color;

				pColor.pTime += Time.deltaTime;
				// The step reaches 1 after 0.5 s in a phase; SmoothStep then returns the target
				// exactly, which the equality checks rely on. Example: after 0.25 s the step is
				// 0.5.
				pColor.pStep = pColor.pTime * 1.0f / 0.5f;

				switch(pColor.pMode)
				{
					case enColor.Red:

						vColor.r = Mathf.SmoothStep(vColor.r, 1.0f, pColor.pStep);
						vColor.g = Mathf.SmoothStep(vColor.g, 0.0f, pColor.pStep);
						vColor.b = Mathf.SmoothStep(vColor.b, 0.0f, pColor.pStep);

						if(vColor.g == 0.0f)
						{
							pColor.pTime = 0.0f;
							pColor.pMode = enColor.Idle;
						}
					break;

					case enColor.Idle:
						
						pColor.pTime += Time.deltaTime;

						// Holds red until pTime passes 0.5, then starts fading back to white.
						if(pColor.pTime > 0.5f)
						{
							pColor.pTime = 0.0f;
							pColor.pMode = enColor.White;
						}

					break;

					case enColor.White:
						
						vColor.r = Mathf.SmoothStep(vColor.r, 1.0f, pColor.pStep);
						vColor.g = Mathf.SmoothStep(vColor.g, 1.0f, pColor.pStep);
						vColor.b = Mathf.SmoothStep(vColor.b, 1.0f, pColor.pStep);

						if(vColor.g == 1.0f)
						{
							pColor.pTime = 0.0f;
							pColor.pMode = enColor.Red;
						}
					break;
				}

				pEnergy.pText.color = vColor;
			}
		}
		else
		{
			if(pColor.pEnabled)
			{
				pEnergy.pText.color = new Color(1.0f, 1.0f, 1.0f, 1.0f);

				pColor.pTime = 0.0f;
				pColor.pMode = enColor.Null;
				pColor.pEnabled = false;
			}
		}
	}

	private void mCheckBestScore()
	{
		// The banner needs a positive stored best and a current score above it, and starts only if
		// it has not started yet. Only Start clears pEnabled, so it plays at most once per Start.
		if(pBestScore.pValue > 0)
		{
			if(clGameData.pProperties.pScore > pBestScore.pValue)
			{
				if(!pBestScore.pEnabled)
				{
					pBestScore.pPrgCtrl = enBestScore.Start;
					pBestScore.pEnabled = true;
				}
			}			
		}
	}

	private void mShowBestScore()
	{
		if(pBestScore.pEnabled)
		{
			// Caption colors cycle only while the caption is scaling or idling.
			if((pBestScore.pPrgCtrl == enBestScore.ScaleIn) ||
				(pBestScore.pPrgCtrl == enBestScore.Idle) ||
				(pBestScore.pPrgCtrl == enBestScore.ScaleOut))
			{
				//FIRE COLOR
				pColorFire.pTime += Time.deltaTime;

				if(pColorFire.pTime > 0.1f)
				{
					pColorFire.pTime = 0.0f;

					Color vColor = pLtNewScore.pRenderer.material.color;
					vColor = cCOLOR[pColorFire.pIndex];
					
					pColorFire.pIndex++;
					if(pColorFire.pIndex >= cCOLOR.Length)
						pColorFire.pIndex = 0;

					pLtNewScore.pRenderer.material.color = vColor;
				}
			}

			switch(pBestScore.pPrgCtrl)
			{
				case enBestScore.Start:
					// The bar starts transparent and the caption at zero scale, so the next stages
					// can ease them in from there.
					pBarNewScore.pGameObject.SetActive(true);
					Color vColor = pBarNewScore.pRenderer.material.color;
					vColor.a = 0.0f;
					pBarNewScore.pRenderer.material.color = vColor;

					pLtNewScore.pGameObject.SetActive(true);
					pLtNewScore.pTransform.localScale = new Vector3(0.0f, 0.0f, 0.0f);

					pBestScore.pPrgCtrl = enBestScore.FadeIn;
				break;

				case enBestScore.FadeIn:
					pBestScore.pTime += Time.deltaTime;
					// FadeIn brings the bar to full alpha over 0.25 s, then plays a sound; the
					// caption then scales in over 0.5 s.
					pBestScore.pStep = pBestScore.pTime * 1.0f / 0.25f;

					Color colorBar = pBarNewScore.pRenderer.material.color;
					colorBar.a = Mathf.SmoothStep(colorBar.a, 1.0f, pBestScore.pStep);
					pBarNewScore.pRenderer.material.color = colorBar;

					if(colorBar.a == 1.0f)
					{
						pBestScore.pTime = 0.0f;
						pBestScore.pPrgCtrl = enBestScore.ScaleIn;
                        clGameRefs.pSoundManager.mPlaySound(clGameDefs.cSOUND_BEST_SCORE);
					}
				break;

				case enBestScore.ScaleIn:
					pBestScore.pTime += Time.deltaTime;
					pBestScore.pStep = pBestScore.pTime * 1.0f / 0.5f;

					float vScaleIn = Mathf.SmoothStep(pLtNewScore.pTransform.localScale.x, 1.0f, pBestScore.pStep);
					pLtNewScore.pTransform.localScale = new Vector3(vScaleIn, vScaleIn, vScaleIn);

					if(vScaleIn == 1.0f)
					{
						pBestScore.pTime = 0.0f;
                        pBestScore.pPulse = 0;
                        pBestScore.pPrgCtrl = enBestScore.Idle;
					}
				break;

				case enBestScore.Idle:

                    pBestScore.pTime += Time.deltaTime;

                    // Idle blinks the caption: hidden at 0.5 s, shown with a sound at 0.75 s,
                    // hidden at 1.0 s, and shown with a sound at 1.25 s. After 2 s it moves to
                    // ScaleOut.
                    if (pBestScore.pPulse == 0 && pBestScore.pTime >= 0.5f)
                    {
                        pLtNewScore.pTransform.gameObject.SetActive(false);
                        pBestScore.pPulse += 1;
                    }

                    if (pBestScore.pPulse == 1 && pBestScore.pTime >= 0.75f)
                    {
                        pLtNewScore.pTransform.gameObject.SetActive(true);
                        clGameRefs.pSoundManager.mPlaySound(clGameDefs.cSOUND_BEST_SCORE_POP);
                        pBestScore.pPulse += 1;
                    }

                    if (pBestScore.pPulse == 2 && pBestScore.pTime >= 1.0f)
                    {
                        pLtNewScore.pTransform.gameObject.SetActive(false);
                        pBestScore.pPulse += 1;
                    }

                    if (pBestScore.pPulse == 3 && pBestScore.pTime >= 1.25f)
                    {
                        pLtNewScore.pTransform.gameObject.SetActive(true);
                        clGameRefs.pSoundManager.mPlaySound(clGameDefs.cSOUND_BEST_SCORE_POP);
                        pBestScore.pPulse += 1;
                    }

					if(pBestScore.pTime > 2.0f)
					{
						pBestScore.pTime = 0.0f;
						pBestScore.pPrgCtrl = enBestScore.ScaleOut;
					}
				break;

				case enBestScore.ScaleOut:
					pBestScore.pTime += Time.deltaTime;
					pBestScore.pStep = pBestScore.pTime * 1.0f / 0.25f;

					// ScaleOut and FadeOut each take 0.25 s; once the bar alpha reaches 0, both
					// objects are inactive and the state rests at Disabled.
					float vScaleOut = Mathf.SmoothStep(pLtNewScore.pTransform.localScale.x, 0.0f, pBestScore.pStep);
					pLtNewScore.pTransform.localScale = new Vector3(vScaleOut, vScaleOut, vScaleOut);

					if(vScaleOut == 0.0f)
					{
						pLtNewScore.pGameObject.SetActive(false);
						pBestScore.pTime = 0.0f;
						pBestScore.pPrgCtrl = enBestScore.FadeOut;
					}
				break;

				case enBestScore.FadeOut:
					pBestScore.pTime += Time.deltaTime;
					pBestScore.pStep = pBestScore.pTime * 1.0f / 0.25f;

					Color vColorBar = pBarNewScore.pRenderer.material.color;
					vColorBar.a = Mathf.SmoothStep(vColorBar.a, 0.0f, pBestScore.pStep);
					pBarNewScore.pRenderer.material.color = vColorBar;

					if(vColorBar.a == 0.0f)
					{
						pBarNewScore.pGameObject.SetActive(false);
						pBestScore.pTime = 0.0f;
						pBestScore.pPrgCtrl = enBestScore.Disabled;
					}
				break;
			}
		}
	}

	private void mBtnPause(clButton.enControlState aState)
	{
		// Down gives click feedback; the pause notification is posted only on release.
		switch(aState)
		{
			case clButton.enControlState.Down:
				clGameRefs.pSoundManager.mPlaySound(clGameDefs.cSOUND_CLICK_TAP);
				break;

			case clButton.enControlState.Up:
				clNotificationCenter.PostNotification(this, "NTF_PAUSE");
				break;
		}
	}

    void Awake()
    {
		// Reads the camera that clMenuCamera registers in its Awake; clGameRefs.pMenuCamera must
		// already be assigned when this runs.
		pCamera = clGameRefs.pMenuCamera.pScript.pCamera;
    }

    void Start()
    {
		Vector2 vOffset = Vector2.zero;

		//SCORE
		vOffset = mAlign(cOFFSET_LT_SCORE, enAligment.Left);
		pScore.pCaption.position = new Vector3(vOffset.x, vOffset.y, pScore.pCaption.position.z);
		pScore.pValue = 0;

		//ENERGY
		vOffset = mAlign(cOFFSET_LT_ENERGY, enAligment.Right);
		pEnergy.pCaption.position = new Vector3(vOffset.x, vOffset.y, pEnergy.pCaption.position.z);
		pEnergy.pValue = 100;

		//BEST SCORE BAR ADJUST
		float vFactor = clGameRefs.pMainCamera.pObject.camera.aspect * 1.0f / (16.0f/10.0f);
		pBarNewScore.pTransform.localScale = new Vector3(vFactor, 1.0f, 1.0f);

		//BUTTON
		pBtPause.pScript.mOnEvent += mBtnPause;

		//BEST SCORE
		pBestScore.pValue = clGameRefs.pProfileManager.mGetScore();
		pBestScore.pEnabled = false;

        //WEAPON
        for (int vCount = 0; vCount < pGreenLight.Length; vCount++)
			pGreenLight[vCount].localScale = new Vector3(0.0f, 0.0f, 0.0f);

		pWeapon.pLevel = 0;
		pWeapon.pValue = 0;

		// The seeded caches (score 0, energy 100, weapon 0) make any differing live value get
		// pushed into the texts and lights here.
		mUpdateValues();

	    pEnabled = true;
	}

    void Update()
    {
		// The banner is stepped even when pEnabled is false, but nothing advances while paused.
		if(!clGameData.pGame.pPaused)
		{
	        if(pEnabled)
	        {
	            pBtPause.pScript.mInput();
				mEnergyLow();
	        }

			mShowBestScore();
		}
    }
}
