/*
 * Two-legged boss that also drops mines. It advances from z 150 to z 25 and then idles. Its legs
 * fire every 0.75 seconds only while the animator is in one of the four entry states. Halfway
 * through each mine-deploy animation it drops a mine from each remaining leg. Hits count only
 * while it idles; each leg falls after 25 hits, and losing both brings the Killed state, which
 * scores and calls mChangeMode. After 40 seconds of idling it moves back to z 150 and is hidden.
 */
using UnityEngine;

public class clBoss_B : clBoss {
	
	[System.Serializable]
	public class clLeg {
		public GameObject pGameObject;
		public clBossHit pScript;
		public Transform pWeapon;
	}
	
	public struct stDeployMine {
		public int pNameHash;
		public bool pDrop;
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
	private const int cLEGS_NUM = 2;

	private enPrgCtrl pPrgCtrl;
	private float pLiveTime;
	
	// For the animator.
	private AnimatorStateInfo pAnimLayerState;
	private int pNumLegs;
	/// <summary>
	/// One flag per mine-deploy animation state, so each pass through a state drops mines once.
	/// mDefaults rebuilds the array, so every flag starts false.
	/// </summary>
	private stDeployMine[] pDeployMine;

	public clLeg[] pLeg;
	/// <summary>
	/// mDefaults turns the first four drop zones back on, so the array needs at least four entries.
	/// </summary>
	public GameObject[] pDropZones;

	private readonly int cANIM_STATE_ENTER_00 = Animator.StringToHash("Base Layer.BossB_02");
	private readonly int cANIM_STATE_ENTER_01 = Animator.StringToHash("Base Layer.BossB_02_0");
	private readonly int cANIM_STATE_ENTER_02 = Animator.StringToHash("Base Layer.BossB_02_1");
	private readonly int cANIM_STATE_ENTER_03 = Animator.StringToHash("Base Layer.BossB_02_2");
	private readonly int cANIM_STATE_MINE_DEPLOY_00 = Animator.StringToHash("Base Layer.BossB_04");
	private readonly int cANIM_STATE_MINE_DEPLOY_01 = Animator.StringToHash("Base Layer.BossB_04_0");
	private readonly int cANIM_STATE_MINE_DEPLOY_02 = Animator.StringToHash("Base Layer.BossB_04_1");

	private readonly int cANIM_STATE_EXIT = Animator.StringToHash("Base Layer.BossB_02");

	private readonly int[] cSOUND_SPEECH = {clGameDefs.cSOUND_BOSS_SPEECH_01, clGameDefs.cSOUND_BOSS_SPEECH_02, clGameDefs.cSOUND_BOSS_SPEECH_03, clGameDefs.cSOUND_BOSS_SPEECH_04};

	/// <summary>
	/// Health per leg, indexed by the leg id from clBossHit.
	/// </summary>
	private int[] pHit = new int[2];

	public override void mDefaults(int aType, int aID, float aAngle, float aSpeed) {

		base.mDefaults(aType, aID, aAngle, aSpeed);

		pWeapon.pRate = 0.75f;

		for(int i=0; i<cLEGS_NUM; i++) {
			pLeg[i].pGameObject.SetActive(true);
			pHit[i] = 100;
		}

		for(int i=0; i<4; i++) {
			pDropZones[i].SetActive(true);
		}

		pTransform.localScale = new Vector3(1.0f, 1.0f, 1.0f);

		pDeployMine = new stDeployMine[3];
		pDeployMine[0].pNameHash = cANIM_STATE_MINE_DEPLOY_00;
		pDeployMine[1].pNameHash = cANIM_STATE_MINE_DEPLOY_01;
		pDeployMine[2].pNameHash = cANIM_STATE_MINE_DEPLOY_02;

		// Starts on the first entry state, one of the four states in which LateUpdate lets the
		// weapons fire.
		pAnimator.Play(cANIM_STATE_ENTER_00);

		pNumLegs = cLEGS_NUM;
		pLiveTime = 0.0f;
		pPrgCtrl = enPrgCtrl.Enter;
	}
	
	public override void mHit(int aID) {
		
		if(pPrgCtrl == enPrgCtrl.Idle) {
			
			if(pHit[aID] > 0) {

				// Destruction tests the unclamped vNewAmount against zero, so it only happens when
				// 100 is an exact multiple of the step. A step of 4 takes 25 hits.
				int vNewAmount = pHit[aID] - 4;
				pHit[aID] = vNewAmount > 0 ? vNewAmount : 0;

				// Both sides run the same steps. Unlike Boss_A, the particle plays only when the
				// leg is destroyed, not on every hit.
				switch(aID) {

					case 0 : // Left side.
						if(vNewAmount == 0) {
							mFireParticle(
								"BossLegHitB",
								pLeg[aID].pWeapon.transform.position,
								false
							);
							
							clGameRefs.pSoundManager.mPlaySound(clGameDefs.cSOUND_BOSS_LEG_BURST);

							clGameRefs.pMainCamera.pScript.mAddFlash(0.05f);

							pLeg[aID].pGameObject.SetActive(false);

							pNumLegs--;
							
							if(pNumLegs > 0) {
								// Speech is picked by leg id 0 or 1. The 1.5 scale shrinks back to
								// 1 through mPushAway.
								clGameRefs.pSoundManager.mPlaySound(cSOUND_SPEECH[aID]);
								pTransform.localScale = new Vector3(1.5f, 1.5f, 1.5f);
							}
						}
						break;

					case 1 : // Right side.
						if(vNewAmount == 0) {
							mFireParticle(
								"BossLegHitB",
								pLeg[aID].pWeapon.transform.position,
								false
							);

							clGameRefs.pSoundManager.mPlaySound(clGameDefs.cSOUND_BOSS_LEG_BURST);

							clGameRefs.pMainCamera.pScript.mAddFlash(0.05f);

							pLeg[aID].pGameObject.SetActive(false);

							pNumLegs--;
							
							if(pNumLegs > 0) {
								clGameRefs.pSoundManager.mPlaySound(cSOUND_SPEECH[aID]);
								pTransform.localScale = new Vector3(1.5f, 1.5f, 1.5f);
							}
						}
						break;
				}
			}
			
			// Checked after every idle hit, so the hit that removes the last leg sets Killed at
			// once. mMove then scores and hides the boss on the next Update.
			if(pNumLegs == 0) {

				mFireParticle(
					"BossExplodeB",
					this.transform.position,
					false
				);

				clGameRefs.pSoundManager.mPlaySound(clGameDefs.cSOUND_BOSS_EXPLODES);

				clGameRefs.pMainCamera.pScript.mAddFlash(0.5f);
				
				pPrgCtrl = enPrgCtrl.Killed;
			}
		}
	}

	// Burst core modules when it reaches a certain HP.
	private void mBurstCoreModules(int aValue, int aLimit, int aCoreID) {

		// Fires once per zone: the zone is hidden here, and the activeSelf test skips it
		// afterwards. For example, aValue 48 with aLimit 50 bursts a zone that is still active.
		if(aValue <= aLimit && pDropZones[aCoreID].activeSelf) {
			
			mFireParticle(
				"BossLegHitB",
				pDropZones[aCoreID].transform.position,
				false
			);

			pDropZones[aCoreID].SetActive(false);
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

	private void mPushAway() {

		if(this.transform.localScale.x > 1.0f) {

			// Shrinks by one unit per second: a scale of 1.5 is back to 1 after 0.5 seconds,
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
	
	private void mWeapon() {
		
		if(pWeapon.pAvailable) {
			
			pWeapon.pTimeDelay += pDeltaTime;
			pWeapon.pEnabled = true;
			
			if(pWeapon.pEnabled) {
				
				pWeapon.pTimeRate += pDeltaTime;
				// At 0.75 seconds per shot and 0.02-second frames, the 38th frame brings the count
				// to 0.76 and fires from each active leg.
				if(pWeapon.pTimeRate > pWeapon.pRate) {
					
					pWeapon.pTimeRate = 0.0f;
					pWeapon.pTimeDelay = 0.0f;
					
					Quaternion vRot = new Quaternion(0.0f, 0.0f, 0.0f, 1.0f);
					
					GameObject pProjectile = null;
					clProjectile pScript = null;

					if(clGameData.pGame.pMode != clGameData.enGameMode.End) {
						clGameRefs.pSoundManager.mPlaySound(clGameDefs.cSOUND_BOSS_FIRE);
					}

					for(int i=0; i<2; i++) {

						if(pLeg[i].pGameObject.activeSelf) {

							Vector3 vPosition = pLeg[i].pWeapon.position;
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

	private void mDeployMine() {

		for(int i=0; i<2; i++) {

			// Only legs that are still active produce a mine, so losing a leg also stops its
			// mines.
			if(pLeg[i].pGameObject.activeSelf) {

				GameObject pMine = clGameRefs.pAssetManager.pScript.mCreateAsset(
					2,
					0
				);
				
				// Mines start at z 25, where the boss idles. This position and the boss's rotation
				// are handed to mSetProperties.
				Vector3 vPosition = new Vector3(0.0f, 0.0f, 25.0f);
				Quaternion vRotation = pTransform.rotation;
				
				if(i == 1) { // Right side of ship.
					vRotation *= Quaternion.Euler(0.0f, 0.0f, 180.0f);
				}

				clMine pScript = pMine.GetComponent<clMine>();
				pScript.mDefaults(
					2,
					0,
					0.0f,
					0.0f
				);

				// Move. Set the exit point of the projectile.
				pScript.mSetProperties(vPosition, vRotation);
				
				pMine.SetActive(true);
			}
		}
	}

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

				if(pTransform.position.z < 150.0f) {

					// Clears x and y, then moves up z at 40 units per second until z reaches 150.
					// Unlike Boss_A, this does not wait for the exit animation state.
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
					
					gameObject.SetActive(false);
					clGameRefs.pGameManager.mChangeMode();
				}

				break;

			case enPrgCtrl.Killed : // Player has killed him.

				mPoints(); // Give the player some points.

				// Disable boss.
				gameObject.SetActive(false);
				clGameRefs.pSoundManager.mPlaySound(clGameDefs.cSOUND_CPU_EXCELLENT, 0.5f);
				clGameRefs.pGameManager.mChangeMode();
				break;
		}
	}
	
	private void Update () {
		
		if(pEnabled && !clGameData.pGame.pPaused) {
			pDeltaTime = Time.deltaTime;
			
			// The state is sampled once per frame here and reused by LateUpdate for firing and
			// mine timing, so both see the same animator state.
			pAnimLayerState = pAnimator.GetCurrentAnimatorStateInfo(0);
			
			mMove();
		}
	}
	
	private void LateUpdate() {
		
		if(pEnabled && (!clGameData.pGame.pPaused)) {
			
			// Start the weapons.
			// This is because the animations for the weapons positions do not match the weapon angle strike
			// against the player. So there may be a case where a strike may occur without the animation playing.
			// And that is unfair for the player.
			if(pTransform.position.z <= 25.0f) {

				if(
					pAnimLayerState.nameHash == cANIM_STATE_ENTER_00 ||
					pAnimLayerState.nameHash == cANIM_STATE_ENTER_01 ||
					pAnimLayerState.nameHash == cANIM_STATE_ENTER_02 ||
					pAnimLayerState.nameHash == cANIM_STATE_ENTER_03
				) {
					// Outside those states pTimeRate is preset to pRate, so the first frame back
					// in an entry state fires at once.
					mWeapon();
				}
				else { pWeapon.pTimeRate = pWeapon.pRate; }

				// Deploy mines.
				for(int i=0; i<3; i++) {

					if(pDeployMine[i].pNameHash == pAnimLayerState.nameHash) {

						// normalizedTime counts whole loops plus a fraction, so 0.5 is halfway
						// through the first play. The pDrop flag blocks later drops until the
						// state is left.
						float vTime = pAnimLayerState.normalizedTime;

						if(!pDeployMine[i].pDrop && vTime > 0.5) {
							pDeployMine[i].pDrop = true;
							
							mDeployMine();
						}
					}
					else {
						// Clearing the flag whenever another state plays re-arms the drop for the
						// next visit.
						pDeployMine[i].pDrop = false;
					}
				}
			}
		}
	}
}
