/*
 * Base for ordinary enemies. mDefaults resets damage and timers and places the enemy at z 150; it
 * must run before mSetUp, which reads pID for points and picks a fire rate by level. Subclasses
 * call mWeapon to shoot within a fixed time window. OnTriggerEnter sends projectile and player
 * contacts to mHit, which adds damage, plays a sound, scores with a popup, spawns the type's
 * particle and deactivates the enemy. The particle helpers spawn prefabs by name and later stop
 * them by that name.
 */
using UnityEngine;

public class clEnemy : clMonoBase {

	/// <summary>
	/// pRate is the time in seconds between shots. pTimeRate counts toward it, and pTimeDelay
	/// bounds the firing window in mWeapon.
	/// </summary>
	public struct stWeapon {
		public bool pAvailable;
		public bool pEnabled;
		public float pRate;
		public float pTimeRate;
		public float pTimeDelay;
		
		public stWeapon( float aRate ) {
			pAvailable = false;
			pEnabled = false;
			pRate = aRate;
			pTimeRate = 0.0f;
			pTimeDelay = 0.0f;
		}
	}

	public struct stDamage {
		public int pCurrent;
		public int pMax;

		public stDamage( int aCurrent, int aMax ) {
			pCurrent = aCurrent;
			pMax = aMax;
		}
	}

	public struct stPoints {
		public	int	pID;
		public int pValue;
	}


	public readonly int[] cSOUND_KILL = { clGameDefs.cSOUND_ENEMY_KILL1, clGameDefs.cSOUND_ENEMY_KILL2, clGameDefs.cSOUND_ENEMY_KILL3 };
	
	public const float 	cMOVE_SPEED			= -40.0f;
	public const float	cROTATION_SPEED		=  80.0f;
		
	protected stDamage			pDamage;
	protected stPoints			pPoints;
	protected stWeapon			pWeapon;
	protected clEnemyDefs.stEnemyPath pPath;
	protected int				pIndex;
	protected float				pCurrentTime;
	
	public Transform 			pMesh;
	public Transform 			pParticles;
	public GameObject[]			pParDefault;
	
	/// <summary>
	/// pID indexes clEnemyDefs.cTYPES_DEF for the damage cap. The enemy keeps its x and y, moves to
	/// z 150 and turns aAngle degrees about z. On low quality its default particle objects are
	/// switched off.
	/// </summary>
	public	override void mDefaults( int	aType,
									 int	aID,
									 float	aAngle,
									 float	aSpeed ) {
		
		pType				= aType;
		pID					= aID;
		pDamage.pCurrent	= 0;
		pDamage.pMax		= clEnemyDefs.cTYPES_DEF[pID].pMaxDamage;
		pIndex				= 0;
		pCurrentTime		= 0.0f;
		
		pTransform.position	= new Vector3( pTransform.position.x, pTransform.position.y, 150.0f );
		pTransform.rotation	= Quaternion.identity;
		pTransform.Rotate( 0.0f, 0.0f, aAngle );

		if ( clGameData.pQuality == clGameData.enGameQuality.Low ) {
			for ( int pCont = 0; pCont < pParDefault.Length; pCont++ ) {
				pParDefault[pCont].SetActive( false );
			}
		}

		pEnabled = true;
	}

	public void	mSetUp( 	clEnemyDefs.stEnemyPath aPath,
							bool				aWeapon ) {

		pPath = aPath;
		pPoints.pValue = clEnemyDefs.cTYPES_DEF[pID].pPoints;
		pPoints.pID = clPointDefs.mGetIDByValue( pPoints.pValue );
		
		// pLevel is taken as starting at 1, and only the upper end is clamped. For example, level
		// 9 with a 5-entry rate table uses index 4.
		int aIndex = clGameData.pProperties.pLevel - 1;

		aIndex = ( aIndex >= clGameDefs.cENEMY_WEAPON_FIRE_RATE.Length ) ? clGameDefs.cENEMY_WEAPON_FIRE_RATE.Length - 1 : aIndex;

		pWeapon = new stWeapon( clGameDefs.cENEMY_WEAPON_FIRE_RATE[aIndex] );
		pWeapon.pAvailable = aWeapon;
	}
		
	/// <summary>
	/// The weapon is live only while pTimeDelay is between 0.8 and 3.0 seconds, and pTimeRate
	/// advances only inside that window. With pRate 0.5, the first shot comes at about 1.3 seconds,
	/// and four shots fit before the window closes.
	/// </summary>
	protected	void	mWeapon() {
		if ( pWeapon.pAvailable ) {
			pWeapon.pTimeDelay	+= pDeltaTime;
			pWeapon.pEnabled	= ( pWeapon.pTimeDelay > 0.8f ) && ( pWeapon.pTimeDelay < 3.0f );
			
			if ( pWeapon.pEnabled ) {
				pWeapon.pTimeRate	+= pDeltaTime;
				if ( pWeapon.pTimeRate > pWeapon.pRate ) {
					pWeapon.pTimeRate	= 0.0f;

					GameObject aGameObj = clGameRefs.pAssetManager.pScript.mCreateAsset( clGameDefs.cGAME_ELEMENT_PROJECTILE, clProjectileDefs.cPROJECTILE_B );
					clProjectile aScript = aGameObj.GetComponent<clProjectile>();
					aScript.mDefaults( clGameDefs.cGAME_ELEMENT_PROJECTILE, clProjectileDefs.cPROJECTILE_B, 0.0f, 0.0f );
					aScript.mSetUp( pTransform.position.z, pMesh.localPosition.y, pTransform.rotation );
					
					aGameObj.SetActive( true );
				}

			}
		}
	}

	/// <summary>
	/// Maps the mesh's screen position to menu-camera units measured from the screen centre,
	/// scaling each pixel offset by half the view size over half the screen size. On an 800 by 600
	/// screen, with orthographicSize 5 and aspect 4/3, pixel (600, 150) gives (3.33, -2.5), and z
	/// stays 0.
	/// </summary>
	private Vector3 mPointsPosition() {
		Vector3 aPointsPosition;
		Vector3 aPosition = clGameRefs.pMainCamera.pObject.camera.WorldToScreenPoint( pMesh.position );

		aPointsPosition = Vector3.zero;

		float	aHeight = 2.0f * clGameRefs.pMenuCamera.pObject.camera.orthographicSize;
		float	aWidth = aHeight * clGameRefs.pMenuCamera.pObject.camera.aspect;
		float	aHalfWidth = aWidth / 2.0f;
		float	aHalfHeight = aHeight / 2.0f;
		float	aScreenHalfWidth = Screen.width / 2.0f;
		float	aScreenHalfHeight = Screen.height / 2.0f;
		float	aXDist = 0.0f;

		if ( aPosition.x > aScreenHalfWidth ) {
			aXDist	= aPosition.x - aScreenHalfWidth;
			aPointsPosition.x = aXDist * aHalfWidth / aScreenHalfWidth;
		}

		if ( aPosition.y > aScreenHalfHeight ) {
			aXDist	= aPosition.y - aScreenHalfHeight;
			aPointsPosition.y = aXDist * aHalfHeight / aScreenHalfHeight;
		}

		if ( aPosition.x < aScreenHalfWidth ) {
			aXDist	= aScreenHalfWidth - aPosition.x;
			aPointsPosition.x -= aXDist * aHalfWidth / aScreenHalfWidth;
		}
		
		if ( aPosition.y < aScreenHalfHeight ) {
			aXDist	= aScreenHalfHeight - aPosition.y;
			aPointsPosition.y -= aXDist * aHalfHeight / aScreenHalfHeight;
		}

		return aPointsPosition;
	}

	/// <summary>
	/// Damage is 100 minus the contact z, or 10 when that is not positive. A projectile at z 30
	/// adds 70, and a player contact at z 120 adds 10. Projectile contacts reach here only below z
	/// 50, so they add at least 51.
	/// </summary>
	private	void	mHit( int	aPosZ, bool aDie ) {		

		int aRes = 100 - aPosZ;
		pDamage.pCurrent += ( aRes > 0 ) ? aRes : 10;

		int aSound = UnityEngine.Random.Range( 0, 3 );
		clGameRefs.pSoundManager.mPlaySound( cSOUND_KILL[aSound], false );

		if ( clGameData.pGame.pShowPoints ) {
			clGameData.pProperties.pScore += pPoints.pValue;
			string aPath = clPointDefs.cASSET_PATH + clPointDefs.cTYPES_DEF[pPoints.pID].pAssetPath;
			GameObject aPointsGUIObject = Instantiate( Resources.Load( aPath ) ) as GameObject;
			aPointsGUIObject.transform.position = mPointsPosition();
		}

		mFireParticle( clEnemyDefs.cEnemyExplosionParticles[pID], pMesh.position, false, false );
		gameObject.SetActive( false );
	}
	
	/// <summary>
	/// Returns early for an empty name, or on low quality when aQuality is set. The spawned object
	/// is named aParticle so mKillParticle can find it. It goes under the playfield folder, or
	/// under pParticles when aLocal is set; with no pParticles it stays unparented.
	/// </summary>
	protected void mFireParticle( string aParticle, Vector3 aPosition, Quaternion aRotation, bool aLocal, bool aQuality ) {
	
		if ( ( aQuality == true ) && ( clGameData.pQuality == clGameData.enGameQuality.Low ) ) {
			return;
		}

    	if ( aParticle.Length > 0 ) {
			string aPath = "Particles/PAR_" + aParticle;
			GameObject aObject = UnityEngine.Object.Instantiate( UnityEngine.Resources.Load( aPath ) ) as GameObject;
						
			if ( aObject != null ) {
				aObject.name = aParticle;
				switch ( aLocal ) {
					case false :
						aObject.transform.parent = clGameRefs.pPlayfield.pScript.mGetParentFolder( clGameDefs.cGAME_ELEMENT_PARTICLE );
						aObject.transform.position = aPosition;
						aObject.transform.rotation = aRotation;
						break;
						
					case true :
						if ( pParticles != null ) {
							aObject.transform.parent = pParticles;
							aObject.transform.localPosition = aPosition;
							aObject.transform.localRotation = aRotation;
						}
						break;
				}
			}
		}
	}

	protected void mFireParticle( string aParticle, Vector3 aPosition, bool aLocal, bool aQuality ) {
	
		if ( ( aQuality == true ) && ( clGameData.pQuality == clGameData.enGameQuality.Low ) ) {
			return;
		}

    	if ( aParticle.Length > 0 ) {
			string aPath = "Particles/PAR_" + aParticle;
			GameObject aObject = UnityEngine.Object.Instantiate( UnityEngine.Resources.Load( aPath ) ) as GameObject;
						
			if ( aObject != null ) {
				aObject.name = aParticle;
				switch ( aLocal ) {
					case false :
						aObject.transform.parent = clGameRefs.pPlayfield.pScript.mGetParentFolder( clGameDefs.cGAME_ELEMENT_PARTICLE );
						aObject.transform.position = aPosition;
						break;
						
					case true :
						if ( pParticles != null ) {
							aObject.transform.parent = pParticles;
							aObject.transform.localPosition = aPosition;
						}
						break;
				}
			}
		}
	}
	
	/// <summary>
	/// pParticles must be set. Only children whose names match exactly are affected. Without
	/// aImmediately, a child with clAutoDestructParticleSystem has its loop ended, and any other
	/// match is destroyed.
	/// </summary>
	protected void mKillParticle( string	aParticle, bool	aImmediately ) {
	
		foreach ( Transform aTransform in pParticles ) {
			if ( string.CompareOrdinal( aTransform.name, aParticle ) == 0 ) {
				if ( aImmediately == true ) {
					Destroy( aTransform.gameObject );
				} else {
					clAutoDestructParticleSystem aScript = aTransform.GetComponent<clAutoDestructParticleSystem>();
					if ( aScript != null ) {
						aScript.KillLoop();
					} else {
						Destroy( aTransform.gameObject );
					}
				}
			}
		}
	}
	
	protected void mKillAllParticles( bool aImmediately ) {
		
		if ( pParticles != null ) {
			
			for ( int pCont = pParticles.childCount - 1; pCont >= 0; pCont-- ) {
				Transform aTransform = pParticles.GetChild( pCont );
				if ( aImmediately == true ) {
					Destroy( aTransform.gameObject );
				} else {
					clAutoDestructParticleSystem aScript = aTransform.GetComponent<clAutoDestructParticleSystem>();
					if ( aScript != null ) {
      					aScript.KillLoop();
	   				} else {
			      		Destroy( aTransform.gameObject );
	   				}
				}
			}
		}
	}

	/// <summary>
	/// On any contact, a projectile's parent object is deactivated, but the projectile scores only
	/// below z 50. Its collider is disabled first, so it raises no further trigger. A player
	/// contact always counts.
	/// </summary>
	private	void	OnTriggerEnter( Collider aCollider ) { 
		switch ( aCollider.tag ) {
			case "Projectile" :
				if ( aCollider.transform.position.z < 50.0f ) {
					aCollider.enabled = false;
					mHit( (int)aCollider.transform.position.z, false );
				}
				aCollider.gameObject.transform.parent.gameObject.SetActive( false );
				break;
				
			case "Player" :
				mHit( (int)aCollider.transform.position.z, true );
				break;
				
			default:
				break;
		}
	}
}
