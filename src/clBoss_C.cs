/*
 * Runs a two-legged boss through a state machine. mDefaults resets it to Enter. Update caches the
 * animator state and calls mMove, which moves the boss along -z until z reaches 25, idles it for
 * up to 40 seconds, then moves it back out to z 150. Shooting both legs off through mHit switches
 * it to Killed, and the next mMove calls mPoints, hides the boss and calls mChangeMode. LateUpdate
 * fires from each surviving leg while the boss is in place and its animator is in an enter state.
 */
using UnityEngine;

public class clBoss_C : clBoss {

	public enum enPrgCtrl {
		Null,
		Enter,
		Idle,
		Exit,
		Killed
	}
	
	private const float cMOVE_SPEED	= 40.0f;
	private const float cLIVE_TIME	= 40.0f;
	private const int cLEGS_NUM		= 2;
	
	private enPrgCtrl pPrgCtrl;
	private float pLiveTime;
	private int pNumLegs;
	private AnimatorStateInfo pAnimLayerState;

	private readonly int cANIM_STATE_ENTER_00	= Animator.StringToHash("Base Layer.BossC_01");
	private readonly int cANIM_STATE_ENTER_01	= Animator.StringToHash("Base Layer.BossC_01_0");
	private readonly int cANIM_STATE_ENTER_02	= Animator.StringToHash("Base Layer.BossC_01_1");
	private readonly int cANIM_STATE_ENTER_03	= Animator.StringToHash("Base Layer.BossC_01_2");
	/// <summary>
	/// cANIM_STATE_EXIT hashes the same state name as cANIM_STATE_ENTER_00, so entering and leaving
	/// play the same animator state.
	/// </summary>
	private readonly int cANIM_STATE_EXIT 		= Animator.StringToHash("Base Layer.BossC_01");
	private readonly int[] cSOUND_SPEECH = {clGameDefs.cSOUND_BOSS_SPEECH_01, clGameDefs.cSOUND_BOSS_SPEECH_02, clGameDefs.cSOUND_BOSS_SPEECH_03}; 
	
	[System.Serializable] public class clLeg {
		public GameObject pGameObject;
		public clBossHit pScript;
		public Transform pWeapon;
	}
	
	public	clLeg[]	pLeg;
	private int[]   pHit = new int[cLEGS_NUM];

	
	/// <summary>
	/// Shows both legs again and sets their strength back to 100. It also resets any leftover hit
	/// scale and the live timer, then restarts the enter animation before returning to Enter.
	/// </summary>
	public override void mDefaults( int aType, int aID, float aAngle, float aSpeed ) {
	
		base.mDefaults( aType, aID, aAngle, aSpeed );
		
		pWeapon.pRate = 0.5f;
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
	/// aID is a leg index and must be 0 or 1. Hits count only while Idle. Each hit takes 4 off the
	/// leg, so 100 / 4 = 25 hits destroy it, and the clamp holds the value at 0 rather than letting
	/// it go negative.
	/// </summary>
	public override void mHit( int aID ) {
	
	    if ( pPrgCtrl == enPrgCtrl.Idle ) {

			if ( pHit[aID] > 0 ) {
				int aValue = pHit[aID] - 4;
				mFireParticle( "BossLegHit", pLeg[aID].pWeapon.transform.position, false );
				pHit[aID] = ( aValue > 0 ) ? aValue : 0;
				if ( pHit[aID] == 0 ) {
					pNumLegs--;
					
					mFireParticle( "BossLegBurst", pLeg[aID].pWeapon.transform.position, false );

					clGameRefs.pSoundManager.mPlaySound( clGameDefs.cSOUND_BOSS_LEG_BURST );	//	boss leg destroyed
					// The speech sound and the 1.5 scale kick play only while other legs remain;
					// losing the last leg leads to the kill effects below instead.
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
	/// mMove calls this only in Idle, so only time after arrival counts. Once 40 seconds pass, the
	/// exit animation plays and the state moves to Exit.
	/// </summary>
	private void mAliveTime() {
		pLiveTime += pDeltaTime;
		if ( pLiveTime > cLIVE_TIME ) {
			clGameRefs.pSoundManager.mPlaySound( clGameDefs.cSOUND_BOSS_SPEECH_03 );	//	boss has left
		    pAnimator.Play( cANIM_STATE_EXIT );
		    pPrgCtrl = enPrgCtrl.Exit;		
		} 	
	}
	
	/// <summary>
	/// pEnabled is set true right before it is tested, so firing depends only on pAvailable and the
	/// rate timer. With pRate 0.5, a volley goes out each time pTimeRate passes half a second.
	/// </summary>
	private void mWeapon() {
		
		if ( pWeapon.pAvailable ) {
			pWeapon.pTimeDelay	+= pDeltaTime;
			pWeapon.pEnabled	= true;
			
			if ( pWeapon.pEnabled ) {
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

					// Each active leg spawns its own projectile at its weapon's world position,
					// moved 1.5 units toward smaller z.
					for ( int pCont = 0 ; pCont < cLEGS_NUM; pCont++ ) {
		   				if ( pLeg[pCont].pGameObject.activeSelf ) {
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
	
	/// <summary>
	/// Shrinks the scale by one unit per second back to 1. A 1.5 kick from mHit therefore lasts
	/// half a second, about 30 frames at 60 fps.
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
	
	private void mMove() {
		switch ( pPrgCtrl ) {
			case enPrgCtrl.Enter :
    			if ( pTransform.position.z > 25.0f ) {
				    pTransform.Translate( 0.0f, 0.0f, -cMOVE_SPEED * pDeltaTime );
				    pMesh.transform.localPosition = new Vector3( pMesh.transform.localPosition.x, pMesh.transform.localPosition.y, 0.0f );
			    } else {
					clGameRefs.pSoundManager.mPlaySound( clGameDefs.cSOUND_BOSS_SPEECH_04 );	// boss enter
					pPrgCtrl = enPrgCtrl.Idle;
				}
		    	break;
		    	
		   	case enPrgCtrl.Idle :
				mPushAway();
				mAliveTime();				
		    	break;
		    	
		    // x and y are pinned to 0 each frame, so the boss leaves straight along z.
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
			pAnimLayerState = pAnimator.GetCurrentAnimatorStateInfo( 0 );
			mMove();
		}		
	}

	private void LateUpdate() {

		if ( ( pEnabled == true ) && ( clGameData.pGame.pPaused == false ) ) {
	        if ( pTransform.position.z <= 25.0f ) {
				if ( ( pAnimLayerState.nameHash == cANIM_STATE_ENTER_00 ) ||
					 ( pAnimLayerState.nameHash == cANIM_STATE_ENTER_01 ) ||
					 ( pAnimLayerState.nameHash == cANIM_STATE_ENTER_02 ) ||
					 ( pAnimLayerState.nameHash == cANIM_STATE_ENTER_03 ) ) {
					mWeapon();
				}	else {
					// Outside the enter states the timer is primed to pRate. The first mWeapon
					// call after returning to one of them then fires at once, because pTimeRate
					// already exceeds pRate.
					pWeapon.pTimeRate = pWeapon.pRate;
				}
			}
		}
	}
}
