/*
 * Runs a four-legged boss through the same Enter, Idle, Exit and Killed states. It enters along -z
 * to z 25, idles for up to 40 seconds, then exits to z 150. If all four legs are shot off first,
 * mMove calls mPoints, hides it and calls mChangeMode. LateUpdate fires while the animator is
 * outside the step states, and each surviving leg shoots only when its weapon has swung more than
 * 4 units out on its own side.
 */
using UnityEngine;

public class clBoss_D : clBoss {

	public enum enPrgCtrl {
		Null,
		Enter,
		Idle,
		Exit,
		Killed
	}
	
	private const float cMOVE_SPEED = 40.0f;
	private const float cLIVE_TIME = 40.0f;
	private const int cLEGS_NUM = 4;
	/// <summary>
	/// Strength taken per hit; with a starting strength of 100, exactly 10 hits destroy a leg.
	/// </summary>
	private const int cLEG_HIT_VALUE = 10;
	
	private enPrgCtrl pPrgCtrl;
	private float pLiveTime;
	private int pNumLegs;
	private	AnimatorStateInfo pAnimLayerState;

	private readonly int cANIM_STATE_ENTER_00	= Animator.StringToHash("Base Layer.BossD_02");
	private readonly int cANIM_STATE_STEP_00	= Animator.StringToHash("Base Layer.BossD_03");
	private readonly int cANIM_STATE_STEP_01	= Animator.StringToHash("Base Layer.BossD_03_0");
	private readonly int cANIM_STATE_STEP_02	= Animator.StringToHash("Base Layer.BossD_03_1");
	private readonly int cANIM_STATE_STEP_03	= Animator.StringToHash("Base Layer.BossD_03_2");
	private readonly int cANIM_STATE_EXIT 		= Animator.StringToHash("Base Layer.BossD_02");
	private readonly int[] cSOUND_SPEECH = {clGameDefs.cSOUND_BOSS_SPEECH_01, clGameDefs.cSOUND_BOSS_SPEECH_02, clGameDefs.cSOUND_BOSS_SPEECH_03, clGameDefs.cSOUND_BOSS_SPEECH_04}; 
	
	[System.Serializable] public class clLeg {
		public GameObject pGameObject;
		public clBossHit pScript;
		public Transform pWeapon;
	}
	public	clLeg[]	pLeg;
	private int[]   pHit = new int[cLEGS_NUM];

	
	/// <summary>
	/// Makes all four legs visible again at strength 100, resets the scale and live timer, restarts
	/// the enter animation and returns to Enter. pRate 0.7 is the time in seconds between volleys.
	/// </summary>
	public override void mDefaults( int aType, int aID, float aAngle, float aSpeed ) {
	
		base.mDefaults( aType, aID, aAngle, aSpeed );
		
		pWeapon.pRate = 0.7f;
		for ( int pCont = 0 ; pCont < cLEGS_NUM; pCont++ ) {
		    pLeg[pCont].pGameObject.SetActive( true );
			pHit[pCont] = 100;
		}

		pTransform.localScale = new Vector3( 1.0f, 1.0f, 1.0f );
		pAnimator.Play( cANIM_STATE_ENTER_00 );

		pNumLegs = cLEGS_NUM;
		pLiveTime = 0.0f;
		pPrgCtrl = enPrgCtrl.Enter;
	}
	
	/// <summary>
	/// aID must be a leg index from 0 to 3. Hits outside Idle, or on a leg already at 0, change no
	/// strength, and the clamp holds a leg at 0 once its strength runs out.
	/// </summary>
	public override void mHit( int aID ) {
	
	    if ( pPrgCtrl == enPrgCtrl.Idle ) {

			if ( pHit[aID] > 0 ) {
				int aValue = pHit[aID] - cLEG_HIT_VALUE;
				mFireParticle( "BossLegHit", pLeg[aID].pWeapon.transform.position, false );
				pHit[aID] = ( aValue > 0 ) ? aValue : 0;
				if ( pHit[aID] == 0 ) {
					pNumLegs--;

					mFireParticle( "BossLegBurst", pLeg[aID].pWeapon.transform.position, false );

					clGameRefs.pSoundManager.mPlaySound( clGameDefs.cSOUND_BOSS_LEG_BURST );	//	boss leg destroyed
					// Only legs lost before the last one play speech and kick the scale to 1.5,
					// which mPushAway then eases back.
					if ( pNumLegs > 0 ) {
						clGameRefs.pSoundManager.mPlaySound( cSOUND_SPEECH[aID] );
						pTransform.localScale = new Vector3( 1.5f, 1.5f, 1.5f );
					}
		
					clGameRefs.pMainCamera.pScript.mAddFlash( 0.05f );
					pLeg[aID].pGameObject.SetActive( false );	//	hidden leg when destroyed
				}
			}
			
			if ( pNumLegs == 0 ) {
				mFireParticle( "BossExplodeC", transform.position, false );
				clGameRefs.pSoundManager.mPlaySound( clGameDefs.cSOUND_BOSS_EXPLODES );	//	boss destroyed
		
				clGameRefs.pMainCamera.pScript.mAddFlash( 0.5f );
	            pPrgCtrl = enPrgCtrl.Killed;
			}
		}
	}

	/// <summary>
	/// mMove calls this only during Idle. When the accumulated time passes 40 seconds, the exit
	/// animation plays and the state moves to Exit.
	/// </summary>
	private void mAliveTime() {
		pLiveTime += pDeltaTime;
		if ( pLiveTime > cLIVE_TIME ) {
			clGameRefs.pSoundManager.mPlaySound( clGameDefs.cSOUND_BOSS_SPEECH_04 );	//	boss has left
		    pAnimator.Play( cANIM_STATE_EXIT );
		    pPrgCtrl = enPrgCtrl.Exit;		
		} 	
	}
	
	/// <summary>
	/// Eases the scale back to 1 at one unit per second, so a 1.5 kick lasts half a second.
	/// </summary>
	private void mPushAway() {		
		//	emulate effect of ball hit
		if ( pTransform.localScale.x > 1.0f ) {
			float aScale = pTransform.localScale.x - pDeltaTime;
			if ( aScale < 1.0f ) {
				aScale = 1.0f;
			}
			pTransform.localScale = new Vector3( aScale, aScale, aScale );
		}
	}
	
	/// <summary>
	/// The rate timer runs whenever the weapon is available. Each time it passes pRate it restarts,
	/// and every surviving leg gets a chance to fire.
	/// </summary>
	private void mWeapon() {
		
		if ( pWeapon.pAvailable ) {
			pWeapon.pTimeRate	+= pDeltaTime;
     		if ( pWeapon.pTimeRate > pWeapon.pRate ) {
		 		pWeapon.pTimeRate	= 0;
				pWeapon.pTimeDelay	= 0;

				Quaternion aRotation = new Quaternion( 0.0f, 0.0f, 0.0f, 1.0f );
				GameObject aGameObject = null;
				clProjectile aScript = null;

				if ( clGameData.pGame.pMode != clGameData.enGameMode.End ) {
					clGameRefs.pSoundManager.mPlaySound( clGameDefs.cSOUND_BOSS_FIRE );	//	boss fire
				}

				for ( int pCont = 0 ; pCont < cLEGS_NUM; pCont++ ) {
					bool aFire = false;
		   			// A leg fires only when its weapon sits more than 4 local units out on its own
		   			// side. For example, the right leg's weapon at x 4.5 fires, but at x 3.0 it
		   			// stays silent for this volley.
		   			if ( pLeg[pCont].pGameObject.activeSelf ) {
						if ( pCont == 0 ) {	// bottom
							if ( pLeg[0].pWeapon.localPosition.y < -4.0f ) {
								aFire = true;
							}
						}
						if ( pCont == 1 ) {	// right
							if ( pLeg[1].pWeapon.localPosition.x > 4.0f ) {
								aFire = true;
							}
						}
						if ( pCont == 2 ) {	// left
							if ( pLeg[2].pWeapon.localPosition.x < -4.0f ) {
								aFire = true;
							}
						}
						if ( pCont == 3 ) {	// top
							if ( pLeg[3].pWeapon.localPosition.y > 4.0f ) {
								aFire = true;
							}
						}
						if ( aFire ) {
							Vector3 pPosition = pLeg[pCont].pWeapon.position;
							pPosition.z -= 1.5f;
			 				aGameObject = clGameRefs.pAssetManager.pScript.mCreateAsset( clGameDefs.cGAME_ELEMENT_PROJECTILE, clProjectileDefs.cPROJECTILE_X );
							aScript = aGameObject.GetComponent< clProjectile >();
							aScript.mDefaults( clGameDefs.cGAME_ELEMENT_PROJECTILE, clProjectileDefs.cPROJECTILE_X, 0.0f, 0.0f );
			       			aScript.mSetUp( pPosition, aRotation );
		     	 			aGameObject.SetActive( true );
						}
			      	}
			 	}
	   		}
		}
	}

	private void mMove() {
		switch ( pPrgCtrl ) {
			case enPrgCtrl.Enter :
    			if ( pTransform.position.z > 25.0f ) {
				    pTransform.Translate( 0.0f, 0.0f, -cMOVE_SPEED * pDeltaTime );
				    pMesh.transform.localPosition = new Vector3( pMesh.transform.localPosition.x, pMesh.transform.localPosition.y, 0.0f );
			    } else {
					clGameRefs.pSoundManager.mPlaySound( clGameDefs.cSOUND_BOSS_SPEECH_04 );	//	boss enter
					pPrgCtrl = enPrgCtrl.Idle;
				}
		    	break;
		    	
		   	case enPrgCtrl.Idle :
				mPushAway();
				mAliveTime();			
		    	break;
		    	
		    // x and y are pinned to 0 while z grows by 40 units per second, so the trip from 25 to
		    // 150 takes 125 / 40 = 3.125 seconds.
		    case enPrgCtrl.Exit :
			    if ( pTransform.position.z < 150.0f ) {
				    pTransform.position = new Vector3( 0.0f, 0.0f, pTransform.position.z );
				    pTransform.Translate( 0.0f, 0.0f, cMOVE_SPEED * pDeltaTime );
				    pMesh.transform.localPosition = new Vector3( pMesh.transform.localPosition.x, pMesh.transform.localPosition.y, 0.0f );
			    } else {
				    gameObject.SetActive( false ); 
				    clGameRefs.pGameManager.mChangeMode();
			    }
		    	break;
		    	
		    // Runs on the first Update after mHit sets Killed; deactivating the object stops Unity
		    // from calling Update again.
		    case enPrgCtrl.Killed :
		    	mPoints();
				gameObject.SetActive( false );
				clGameRefs.pSoundManager.mPlaySound( clGameDefs.cSOUND_CPU_EXCELLENT, 0.5f );	//	next wave
				clGameRefs.pGameManager.mChangeMode();
		    	break;
		    	
	    }
	}

	private void Update() {
	
		if ( ( pEnabled == true ) && ( clGameData.pGame.pPaused == false ) ) {
            pDeltaTime = Time.deltaTime;
			pAnimLayerState = pAnimator.GetCurrentAnimatorStateInfo(0);
			mMove();
		}		
	}

	/// <summary>
	/// Nothing fires until z reaches 25. Outside the step states mWeapon runs. During a step state
	/// the timer is primed to pRate, so the first frame after a step fires at once.
	/// </summary>
	private void LateUpdate() {

		if ( ( pEnabled == true ) && ( clGameData.pGame.pPaused == false ) ) {
	        if ( pTransform.position.z <= 25.0f ) {
				if ( ( pAnimLayerState.nameHash != cANIM_STATE_STEP_00 ) && 
					 ( pAnimLayerState.nameHash != cANIM_STATE_STEP_01 ) &&
					 ( pAnimLayerState.nameHash != cANIM_STATE_STEP_02 ) &&
					 ( pAnimLayerState.nameHash != cANIM_STATE_STEP_03 ) ) {
					mWeapon();
				} else {
					pWeapon.pTimeRate = pWeapon.pRate;
				}
			}
		}
	}
}
