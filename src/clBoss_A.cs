/*
 * Three-legged boss that advances from z 150 to z 25, then idles and fires from each remaining leg
 * every 0.75 seconds. Hits count only while it idles, and a leg falls after 20 hits. Losing all
 * three legs brings the explosion and the Killed state, which scores, hides the boss and calls
 * mChangeMode. After 40 seconds of idling it plays its exit animation, moves until z reaches 150,
 * and is then hidden and calls mChangeMode.
 */
using UnityEngine;

public class clBoss_A : clBoss {
	
	[System.Serializable]
	public class clLeg {
		public GameObject pGameObject;
		public clBossHit pScript;
		public Transform pWeapon;
	}
	
	public enum enPrgCtrl {
		Null,
		Enter,
		Idle,
		Exit,
		Killed
	}
	
	private const float cMOVE_SPEED = 40.0f;
	private const float cLIVE_TIME = 40.0f;

	private enPrgCtrl pPrgCtrl;
	private float pLiveTime;

	// For the animator.
	private AnimatorStateInfo pAnimLayerState;
	/// <summary>
	/// Number of legs still standing; only mHit lowers it.
	/// </summary>
	private int pNumLegs;
	public clLeg[] pLeg;

	private readonly int cANIM_STATE_ENTER = Animator.StringToHash("Base Layer.BossA_01");
	private readonly int cANIM_STATE_EXIT = Animator.StringToHash("Base Layer.BossA_06");

	private readonly int[] cSOUND_SPEECH = {clGameDefs.cSOUND_BOSS_SPEECH_01, clGameDefs.cSOUND_BOSS_SPEECH_02, clGameDefs.cSOUND_BOSS_SPEECH_03};

	/// <summary>
	/// Health per leg, indexed by the same leg id that clBossHit passes to mHit.
	/// </summary>
	private int[] pHit = new int[3];

	private void mMove() {

		switch(pPrgCtrl) {

			case enPrgCtrl.Enter :

				// Move back.
				if(pTransform.position.z > 25.0f) {
					// At 40 units per second, the approach from 150 to 25 takes about 3.1 seconds.
					pTransform.Translate(0.0f, 0.0f, -cMOVE_SPEED*pDeltaTime);
					pMesh.transform.localPosition = new Vector3(
						pMesh.transform.localPosition.x,
						pMesh.transform.localPosition.y,
						0.0f
					);
				}
				else {
					clGameRefs.pSoundManager.mPlaySound(clGameDefs.cSOUND_BOSS_SPEECH_04);
					pPrgCtrl = enPrgCtrl.Idle;
				}

				break;

			case enPrgCtrl.Idle :

				mPushAway();
				mAliveTime();
				break;

			case enPrgCtrl.Exit :

				pAnimLayerState = pAnimator.GetCurrentAnimatorStateInfo(0);

				// Movement waits until the animator has actually switched to the exit state
				// started by mAliveTime.
				if(
					pAnimLayerState.nameHash == cANIM_STATE_EXIT
				) {

					// OFf screen.
					if(pTransform.position.z < 150.0f) {
						pTransform.position = new Vector3(0.0f, 0.0f, pTransform.position.z);

						// Move back.
						pTransform.Translate(0.0f, 0.0f, cMOVE_SPEED*pDeltaTime);
						pMesh.transform.localPosition = new Vector3(
							pMesh.transform.localPosition.x,
							pMesh.transform.localPosition.y,
							0.0f
						);
					}
					else {
						// Disable boss.
						gameObject.SetActive(false);
						clGameRefs.pGameManager.mChangeMode();
					}
				}

				break;

			case enPrgCtrl.Killed : // Player has killed him.

				// This runs on the Update after mHit sets Killed, so the boss disappears one frame
				// after its last leg falls.
				mPoints(); // Give the player some points.

				// Disable boss.
				gameObject.SetActive(false);
				clGameRefs.pSoundManager.mPlaySound(clGameDefs.cSOUND_CPU_EXCELLENT, 0.5f);
				clGameRefs.pGameManager.mChangeMode();
				break;
		}
	}

	public override void mDefaults(int aType, int aID, float aAngle, float aSpeed) {

		base.mDefaults(aType, aID, aAngle, aSpeed);

		// Replaces the 0.25 rate set by base.mDefaults, so it must come after that call.
		pWeapon.pRate = 0.75f;

		for(int i=0; i<3; i++) {
			pLeg[i].pGameObject.SetActive(true);
			pHit[i] = 100;
		}

		pTransform.localScale = new Vector3(1.0f, 1.0f, 1.0f);

		pNumLegs = 3;

		pLiveTime = 0.0f;
		pPrgCtrl = enPrgCtrl.Enter;
		pAnimator.Play(cANIM_STATE_ENTER);
	}

	public override void mHit(int aID) {

		if(pPrgCtrl == enPrgCtrl.Idle) {

			// A leg already at zero ignores further hits. Starting from 100 and losing 5 per hit,
			// the 20th hit empties it.
			if(pHit[aID] > 0) {

				int vNewAmount = pHit[aID] - 5;

				mFireParticle(
					"BossLegHit",
					pLeg[aID].pWeapon.transform.position,
					false
				);

				pHit[aID] = vNewAmount > 0 ? vNewAmount : 0;

				if(pHit[aID] == 0) {

					pNumLegs--;

					mFireParticle(
					"BossLegBurst",
					pLeg[aID].pWeapon.transform.position,
					false
				);

					clGameRefs.pSoundManager.mPlaySound(clGameDefs.cSOUND_BOSS_LEG_BURST);

					// Play vocals.
					if(pNumLegs > 0) {
						// The speech sound is picked by leg id. The 1.5 scale shrinks back to 1
						// through mPushAway during Idle.
						clGameRefs.pSoundManager.mPlaySound(cSOUND_SPEECH[aID]);
						pTransform.localScale = new Vector3(1.5f, 1.5f, 1.5f);
					}

					clGameRefs.pMainCamera.pScript.mAddFlash(0.05f);

					// A hidden leg also stops firing, since mWeapon checks activeSelf.
					pLeg[aID].pGameObject.SetActive(false);
				}
			}
			
			if(pNumLegs == 0) {

				mFireParticle(
					"BossExplode",
					this.transform.position,
					false
				);

				clGameRefs.pSoundManager.mPlaySound(clGameDefs.cSOUND_BOSS_EXPLODES);

				clGameRefs.pMainCamera.pScript.mAddFlash(0.5f);
				
				pPrgCtrl = enPrgCtrl.Killed;
			}
		}
	}

	// Keep alive for 40 seconds dump him off the map.
	private void mAliveTime() {

		// Only Idle frames are counted, so the 40 seconds start once the approach ends.
		pLiveTime += pDeltaTime;

		if(pLiveTime > cLIVE_TIME) {

			clGameRefs.pSoundManager.mPlaySound(clGameDefs.cSOUND_BOSS_SPEECH_03);

			pAnimator.Play(cANIM_STATE_EXIT);
			pPrgCtrl = enPrgCtrl.Exit;
		}
	}
	
	private void mWeapon() {
		
		if(pWeapon.pAvailable) {

			pWeapon.pTimeDelay += pDeltaTime;
			pWeapon.pEnabled = true;
			
			if(pWeapon.pEnabled) {
				
				pWeapon.pTimeRate += pDeltaTime;
				// With pRate 0.75 and frames of 0.02 seconds, the 38th frame brings the count to
				// 0.76, which fires and resets it.
				if(pWeapon.pTimeRate > pWeapon.pRate) {
					
					pWeapon.pTimeRate = 0.0f;
					pWeapon.pTimeDelay = 0.0f;
					
					Quaternion vRot = new Quaternion(0.0f, 0.0f, 0.0f, 1.0f);
					
					GameObject pProjectile = null;
					clProjectile pScript = null;

					if(clGameData.pGame.pMode != clGameData.enGameMode.End) {
						clGameRefs.pSoundManager.mPlaySound(clGameDefs.cSOUND_BOSS_FIRE);
					}

					for(int i=0; i<3; i++) {

						if(pLeg[i].pGameObject.activeSelf) {

							Vector3 vPosition = pLeg[i].pWeapon.position;
							// Each shot starts 1.5 units lower on z than its leg's weapon point.
							vPosition.z -= 1.5f;

							pProjectile = clGameRefs.pAssetManager.pScript.mCreateAsset(
								100,
								7
							);
							
							pScript = pProjectile.GetComponent<clProjectile>();
							pScript.mDefaults(
								100,
								7,
								0.0f,
								0.0f
							);
							
							pScript.mSetUp(vPosition, vRot);
							
							pProjectile.SetActive(true);
						}
					}
				}
			}
		}
	}

	private void mPushAway() {

		if(this.transform.localScale.x > 1.0f) {

			// Shrinks by one unit per second, so a scale of 1.5 is back to 1 after 0.5 seconds,
			// clamped at 1.
			float vNewSize = this.transform.localScale.x - pDeltaTime;

			if(vNewSize < 1.0f) {
				vNewSize = 1.0f;
			}
			
			this.transform.localScale = new Vector3(
				vNewSize,
				vNewSize,
				vNewSize
			);
		}
	}
	
	private void Update () {

		if(pEnabled && !clGameData.pGame.pPaused) {
			pDeltaTime = Time.deltaTime;
			
			mMove();
		}
	}

	private void LateUpdate() {

		if(pEnabled && (!clGameData.pGame.pPaused)) {

			// Start the weapons.
			if(pTransform.position.z <= 25.0f) {
				// Weapons run only once the approach has reached z 25. When any rotation test
				// fails, pTimeRate is set to pRate so the first frame that passes fires at once.
				if(pTransform.rotation.x > -5.0f) {
					if(pTransform.rotation.x < 5.0f) {
						if(pTransform.rotation.y > -5.0f) {
							if(pTransform.rotation.y < 5.0f) {
								mWeapon();
							}
							else { pWeapon.pTimeRate = pWeapon.pRate; }
						}
						else { pWeapon.pTimeRate = pWeapon.pRate; }
					}
					else { pWeapon.pTimeRate = pWeapon.pRate; }
				}
				else { pWeapon.pTimeRate = pWeapon.pRate; }
			}
		}
	}
}
