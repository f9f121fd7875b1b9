/*
 * Drives the player ship through three phases that Update chooses between: a two-second fly-in
 * from z = -6 to 0, a run phase, and a fall-away death sequence. Each run frame steers the ship
 * and camera together, charges and fires the weapons, applies hull energy and the shield timer,
 * and then checks for death. Every step uses the one deltaTime read at the top of Update.
 * Collisions arrive through mOnTriggerEnter and mOnTriggerExit from a separate trigger component.
 * Hits change energy directly, but zones only set Increment or Decrement statuses, which the
 * per-frame methods then apply. After each change the energy values are copied into
 * clGameData.pProperties as integers.
 */
using UnityEngine;
using System;

public class clPlayer : MonoBehaviour
{
	private const float	cSPEED_ROTATION		= 2.4f;
	private const float	cSPEED_ROLL			= 0.24f;
	/// <summary>
	/// Rate per second at which the touch steering value pSpeed ramps toward ±1 or back to 0; at
	/// 3.13 a full deflection from rest takes about 0.32 s.
	/// </summary>
	private const float	cCONST_STEP_ROLL	= 3.13f;

	/// <summary>
	/// Both hull energy and weapon charge are capped at this value.
	/// </summary>
	private const int	cENERGY					= 100;
	private const int	cENERGY_CHUNK_PROJECTILE		= 10;
	private const int	cENERGY_CHUNK_ENEMY				= 25;

	/// <summary>
	/// Number of weapon trigger slots: slot 0 is the primary gun, slot 1 the secondary whose
	/// projectile and rate follow the charge level.
	/// </summary>
	private const int	cWEAPONS_NUM			= 2;

	/// <summary>
	/// Shield lifetime in seconds; rated games get 2 s more when the shield zone is entered.
	/// </summary>
	private const float	cSHIELD_DURATION		= 7.0f;

	public	enum	enEnterCtrl
	{
		Null		= 0,
		Forward,
		Idle,
	}

	public	enum	enPrgCtrl
	{
		Null		= 0,
		Enter,
		Run,
		Die,
	}

	public	enum	enDeathCtrl
	{
		Null		= 0,
		Prepare,
		Execute,
		Terminate,
	}

	public	enum	enEnergyStatus
	{
		Null		= 0,
		Increment,
		Decrement,
		Full,
	}

	/// <summary>
	/// Fly-in state: pTime accumulates seconds and pStep is that time halved, so the SmoothStep
	/// reaches its end after 2 s.
	/// </summary>
	public	struct	stEnter
	{
		public	enEnterCtrl			pCtrl;
		public	float				pTime;
		public	float				pStep;
		public	float				pZ;
	};

	public	struct	stDeathCtrl
	{
		public	enDeathCtrl			pPrg;
		public	float				pTime;
		public	float				pSpeed;
	};

	public	struct	stEnergy
	{
		public	enEnergyStatus		pStatus;
		public	float				pValue;
		public	float				pTime;
		/// <summary>
		/// Volume of the repeating low-energy warning. It drops by 5 after each play and is
		/// restored to 100 once energy is back at 20 or more.
		/// </summary>
		public	float				pVolume;

		public	stEnergy	(	enEnergyStatus	aStatus,
								float			aValue )
		{
			pStatus		= aStatus;
			pValue		= aValue;
			pTime		= 0.0f;
			pVolume		= 100.0f;
		}
	};

	public	struct	stWeaponEnergy
	{
		public	enEnergyStatus		pStatus;
		public	float				pValue;
	}

	public	struct	stWeaponTrigger
	{
		public	bool				pEnabled;
		public	int					pID;
		public	float				pRate;
		public	float				pTime;

		public	stWeaponTrigger	(	bool			aEnabled,
									int				aID,
									float			aRate )
		{
			pEnabled	= aEnabled;
			pID			= aID;
			pRate		= aRate;
			pTime		= 0.0f;
		}
	};

	public	struct	stWeapon
	{
		public	bool				pEnabled;
		public	stWeaponEnergy		pEnergy;
		public	stWeaponTrigger[]	pTrigger;
		public	int					pLevel;

		/// <summary>
		/// Only the primary trigger is enabled, with projectile 0 and a 0.16 s rate; slot 1 keeps
		/// its default, which is disabled, and level -1 means there is no secondary weapon.
		/// </summary>
		public	stWeapon	(	bool	aEnabled )
		{
			pEnabled	= aEnabled;
			pEnergy		= new stWeaponEnergy();
			pTrigger	= new stWeaponTrigger[cWEAPONS_NUM];
			pLevel		= -1;

			pTrigger[0]	= new stWeaponTrigger(	true,
												0,
												0.16f );
		}
	};

	public	struct	stShield
	{
		public	bool				pEnabled;
		public	float				pTime;
		public	bool				pSound;
		public	float				pDuration;

		/// <summary>
		/// Restores the base duration, so a caller that grants a longer shield must set pDuration
		/// after calling this.
		/// </summary>
		public	void	mReset ()
		{
			pEnabled	= false;
			pSound		= false;
			pTime		= 0.0f;
			pDuration	= cSHIELD_DURATION;
		}
	};

	public	struct	stSoundCtrl
	{
		public	int					pWeaponOn;
		public	int					pWeaponOff;
	};

	private const bool			cIMMUNITY = false;

	private bool				pEnabled;

	private enPrgCtrl			pPrgCtrl;
	private stEnter				pEnter;
	private stDeathCtrl			pDeathCtrl;

	private Transform			pTransform;
	private float				pDeltaTime;

	private	stWeapon			pWeapon;

	private	clControlBox		pControlBox;
	private float				pSpeed;
	private Transform			pCamera;

	public	Transform			pMeshes;
	public	Transform			pColliders;
	public	Transform			pTrigger;
	public	Transform			pParticles;

	public	stEnergy			pEnergy;
	public	stShield			pShield;

	/// <summary>
	/// Created once in Start under pParticles and only toggled after that.
	/// </summary>
	private	GameObject			pLowEnergyParticles;
	private	bool				pLowEnergyState;

	private	GameObject			pShieldParticles;

	private	stSoundCtrl			pSoundCtrl;

	/// <summary>
	/// Each enabled trigger accumulates frame time and spawns one projectile once the time passes
	/// the trigger's rate, then restarts from zero, so leftover time is dropped. With rate 0.16 at
	/// 60 fps (about 0.0167 s a frame), a shot comes on every 10th frame. Projectiles take the
	/// ship's current rotation. Only slot 0 plays the shot sound, and nothing fires while
	/// pWeapon.pEnabled is false.
	/// </summary>
	private	void	mWeaponFire ()
	{
		int						vP;

		if (pWeapon.pEnabled == true)
		{
			for (vP = 0; vP < cWEAPONS_NUM; ++vP)
			{
				if (pWeapon.pTrigger[vP].pEnabled == true)
				{
					pWeapon.pTrigger[vP].pTime	+= pDeltaTime;
					if (pWeapon.pTrigger[vP].pTime > pWeapon.pTrigger[vP].pRate)
					{
						pWeapon.pTrigger[vP].pTime	= 0.0f;

						GameObject		vProjectile;
						clProjectile	vProjectileData;

						vProjectile			= clGameRefs.pAssetManager.pScript.mCreateAsset( clAssetDefs.enTypes.ProjectilePlayer, pWeapon.pTrigger[vP].pID );
						vProjectileData		= vProjectile.GetComponent<clProjectile>();
						vProjectileData.mDefaults(	clAssetDefs.enTypes.ProjectilePlayer,
													pWeapon.pTrigger[vP].pID,
													0.0f,
													0.0f );
						vProjectileData.mSetUp( pTransform.rotation );
						vProjectile.SetActive(true);

						if (vP == 0)
						{
							clGameRefs.pSoundManager.mPlaySound( clAudioDefs.enSounds.Projectile );
						}

					}
				}
			}
		}
	}

	/// <summary>
	/// Charges at 22 per second in a weapon zone and drains at 30 per second in a drain zone,
	/// clamped to 0..100. The charge maps to a secondary level: 20, 40, 60 and 80 give levels 0 to
	/// 3, and exactly 100 gives 4, so a charge of 65 gives level 2. When the level changes, slot 1
	/// is rebuilt from the clProjectileDefs tables for that level, which also resets its timer.
	/// Status Null changes nothing.
	/// </summary>
	private	void	mWeaponEnergy ()
	{
		switch (pWeapon.pEnergy.pStatus)
		{

			case enEnergyStatus.Increment:

			float	vEnergyInc;
			int		vLevel;

			vEnergyInc			= pWeapon.pEnergy.pValue + (22.0f * pDeltaTime);
			vLevel				= -1;
			pWeapon.pEnergy.pValue	= vEnergyInc < cENERGY ? vEnergyInc: cENERGY;
			pWeapon.pEnabled		= true;

			clGameData.pProperties.pWeapon	= (int)pWeapon.pEnergy.pValue;

			if (pWeapon.pEnergy.pValue >= 20.0f)
			{
				vLevel						= 0;
			}
			if (pWeapon.pEnergy.pValue >= 40.0f)
			{
				vLevel						= 1;
			}
			if (pWeapon.pEnergy.pValue >= 60.0f)
			{
				vLevel						= 2;
			}
			if (pWeapon.pEnergy.pValue >= 80.0f)
			{
				vLevel						= 3;
			}
			// The equality test holds because the clamp above stores exactly cENERGY once the cap
			// is reached; charging from empty gets there in about 4.5 s.
			if (pWeapon.pEnergy.pValue == cENERGY)
			{
				vLevel						= 4;
			}

			// Below 20 the level stays -1 and nothing is rebuilt. Rebuilding only when the level
			// changes keeps slot 1's timer running from frame to frame.
			if (vLevel > -1 && vLevel != pWeapon.pLevel)
			{
				pWeapon.pLevel				= vLevel;

				if ( pWeapon.pLevel == 4 )
				{
					clGameRefs.pSoundManager.mPlaySound( clAudioDefs.enSounds.WeaponZoneFull );
				}

				int vID		= clProjectileDefs.cSECONDARY_PROJECTILE_INDEX[vLevel];
				float vRate	= clProjectileDefs.cSECONDARY_PROJECTILE_FIRE_RATE[vLevel];
				pWeapon.pTrigger[1]	= new stWeaponTrigger (	true,
															vID,
															vRate );
			}

			break;

			case enEnergyStatus.Decrement:

			float		vEnergyDec;

			vEnergyDec					= pWeapon.pEnergy.pValue - (30.0f * pDeltaTime);
			vLevel						= -1;
			pWeapon.pEnergy.pValue		= vEnergyDec > 0.0f ? vEnergyDec : 0.0f;
			// A fully drained charge disables all firing, including the primary gun.
			pWeapon.pEnabled			= pWeapon.pEnergy.pValue == 0.0f ? false : true;

			clGameData.pProperties.pWeapon	= (int)pWeapon.pEnergy.pValue;

			if (pWeapon.pEnergy.pValue >= 20.0f)
			{
				vLevel			= 0;
			}
			if (pWeapon.pEnergy.pValue >= 40.0f)
			{
				vLevel			= 1;
			}
			if (pWeapon.pEnergy.pValue >= 60.0f)
			{
				vLevel			= 2;
			}
			if (pWeapon.pEnergy.pValue >= 80.0f)
			{
				vLevel			= 3;
			}
			if (pWeapon.pEnergy.pValue == cENERGY)
			{
				vLevel			= 4;
			}

			if (vLevel > -1 && vLevel != pWeapon.pLevel)
			{

				pWeapon.pLevel							= vLevel;

				int vID		= clProjectileDefs.cSECONDARY_PROJECTILE_INDEX[vLevel];
				float vRate	= clProjectileDefs.cSECONDARY_PROJECTILE_FIRE_RATE[vLevel];
				pWeapon.pTrigger[1]	= new stWeaponTrigger (	true,
															vID,
															vRate );
			}

			// Below 20 the secondary is switched off and the level goes back to -1, so a later
			// recharge through 20 rebuilds slot 1 at level 0.
			if (pWeapon.pTrigger[1].pEnabled == true && pWeapon.pEnergy.pValue < 20.0f)
			{
				pWeapon.pLevel						= -1;
				pWeapon.pTrigger[1]					= new stWeaponTrigger(false, 0, 0.0f);
			}

			break;

		}
	}

	/// <summary>
	/// Below 20 energy, plays the low-energy warning at most once per second, 5 quieter each time
	/// (100, 95, ..., silent after 20 plays), and starts the sparks once. At 20 or more it stops
	/// the sparks and resets the warning. It then applies the zone status: +20 per second when
	/// recharging, -40 per second when draining (100 to 0 in 2.5 s), or +1 per frame for Full until
	/// 100, which then clears the status.
	/// </summary>
	private	void	mEnergy ()
	{
		if (pEnergy.pValue < 20.0f)
		{

			pEnergy.pTime	+= pDeltaTime;
			if (pEnergy.pTime > 1.0f)
			{
				pEnergy.pTime	= 0.0f;
				if (pEnergy.pVolume > 0.0f)
				{
					clGameRefs.pSoundManager.mPlaySound( clAudioDefs.enSounds.LowEnergy, 0.0f, pEnergy.pVolume );
					pEnergy.pVolume		= (pEnergy.pVolume - 5.0f) > 0.0f ? (pEnergy.pVolume - 5.0f) : 0.0f;
				}
			}

			// Sparks start only while energy is above zero, so a ship already at zero does not
			// light them.
			if (pLowEnergyState == false && pEnergy.pValue > 0.0f)
			{
				clGameRefs.pSoundManager.mPlaySound( clAudioDefs.enSounds.SparksLowEnergyLoop );
				pLowEnergyState			= true;
				pLowEnergyParticles.SetActive(true);
			}
		}
		else
		{
			if (pLowEnergyState == true)
			{
				pLowEnergyState			= false;
				pLowEnergyParticles.SetActive(false);
			}
			pEnergy.pVolume			= 100.0f;
			pEnergy.pTime			= 0.0f;
		}

		switch (pEnergy.pStatus)
		{

			case enEnergyStatus.Increment:
			float	vEnergyInc;
			vEnergyInc				= pEnergy.pValue + (20.0f * pDeltaTime);
			pEnergy.pValue			= vEnergyInc < cENERGY ? vEnergyInc : cENERGY;
			clGameData.pProperties.pEnergy		= (int)pEnergy.pValue;
			break;

			case enEnergyStatus.Decrement:
			float	vEnergyDec;
			vEnergyDec				= pEnergy.pValue - (40.0f * pDeltaTime);
			pEnergy.pValue			= vEnergyDec > 0.0f ? vEnergyDec : 0.0f;
			clGameData.pProperties.pEnergy		= (int)pEnergy.pValue;
			break;

			// Full adds a fixed step each frame, not each second, so how fast it fills depends on
			// frame rate.
			case enEnergyStatus.Full:
			float	vEnergyFull;
			vEnergyFull				= pEnergy.pValue + 1.0f;
			pEnergy.pValue			= vEnergyFull < cENERGY ? vEnergyFull : cENERGY;
			clGameData.pProperties.pEnergy		= (int)pEnergy.pValue;
			if (pEnergy.pValue == cENERGY)
			{
				pEnergy.pStatus		= enEnergyStatus.Null;
			}
			break;

		}
	}

	/// <summary>
	/// Counts the active shield's time. 1.5 s before pDuration runs out it plays the expiring
	/// warning once, only for a normal game start, with pSound preventing repeats. After pDuration
	/// it resets the shield, hides its particles and plays the off sound.
	/// </summary>
	private	void	mShield ()
	{
		if (pShield.pEnabled == true)
		{
			pShield.pTime	+= pDeltaTime;

			if (pShield.pSound == false && pShield.pTime > (pShield.pDuration - 1.5f) )
			{
				pShield.pSound				= true;

				if ( clGameData.pGame.pStart == clGameData.enGameStart.Normal)
				{
					clGameRefs.pSoundManager.mPlaySound( clAudioDefs.enSounds.ImmunityExpiring );
				}
			}

			if (pShield.pTime > pShield.pDuration)
			{
				pShield.mReset();
				pShieldParticles.SetActive(false);
				clGameRefs.pSoundManager.mPlaySound( clAudioDefs.enSounds.ImmunityOff );
			}
		}
	}

	/// <summary>
	/// Steers only while the control box is enabled. Desktop reads the horizontal axis directly.
	/// Other devices ramp pSpeed toward -1 or +1 while Left or Right is held, and back toward 0
	/// when neither is held. The result becomes a z rotation of pSpeed times 2.4 degrees per frame,
	/// plus a smaller roll for the meshes.
	/// </summary>
	private	void	mControls ()
	{
		if (pControlBox.pEnabled == true)
		{
			float		vDeltaTime;
			float		vInput;
			float		vRotateZ;
			float		vRotateX;
			bool		vMin;

			vDeltaTime		= (float)Math.Round(pDeltaTime, 3);

			vInput			= 0.0f;
			vRotateZ		= 0.0f;
			vRotateX		= 0.0f;

			vMin			= false;

			switch ( SystemInfo.deviceType )
			{

				case DeviceType.Desktop:

				vInput					= Input.GetAxis("Horizontal");
				vRotateZ				= (vInput * cSPEED_ROTATION);
				vRotateX				= (vInput * cSPEED_ROLL);

				break;

				default:

				if ( pControlBox.mIsControlPress( clControlBox.enControlButton.Left ) )
				{
					// If both buttons are held, the Right block runs second and its values win.
					pSpeed			+= -(cCONST_STEP_ROLL * pDeltaTime);
					pSpeed			= pSpeed < -1.0f ? -1.0f : pSpeed;
					vRotateZ		= pSpeed * cSPEED_ROTATION;
					vRotateX		= pSpeed * cSPEED_ROLL;
					vMin			= true;
				}

				if ( pControlBox.mIsControlPress( clControlBox.enControlButton.Right ) )
				{
					pSpeed			+= cCONST_STEP_ROLL * pDeltaTime;
					pSpeed			= pSpeed > 1.0f ? 1.0f : pSpeed;
					vRotateZ		= pSpeed * cSPEED_ROTATION;
					vRotateX		= pSpeed * cSPEED_ROLL;
					vMin			= true;
				}

				// Easing back is clamped at zero, so pSpeed cannot overshoot past 0 and swing the
				// other way.
				if (vMin == false)
				{
					if ( pSpeed > 0.0f )
					{
						pSpeed		-= cCONST_STEP_ROLL * pDeltaTime;
						if ( pSpeed < 0.0f )
						{
							pSpeed		= 0.0f;
						}
					}
					if ( pSpeed < 0.0f )
					{
						pSpeed		+= cCONST_STEP_ROLL * pDeltaTime;
						if ( pSpeed > 0.0f )
						{
							pSpeed		= 0.0f;
						}
					}
					vRotateZ			= pSpeed * cSPEED_ROTATION;
					vRotateX			= pSpeed * cSPEED_ROLL;
				}

				break;

			}

			// Camera and ship turn by the same angle, so the ship keeps its place on screen while
			// the playfield appears to rotate. The angle is not scaled by deltaTime, so the turn
			// rate follows frame rate.
			pCamera.Rotate		( new Vector3( 0.0f, 0.0f, vRotateZ ) );
			pTransform.Rotate	( new Vector3( 0.0f, 0.0f, vRotateZ ) );

			if ( vRotateX > cSPEED_ROTATION)
			{
				vRotateX		= cSPEED_ROTATION;
			}
			if ( vRotateX < -cSPEED_ROTATION)
			{
				vRotateX		= -cSPEED_ROTATION;
			}

			// The mesh tilt and the trigger's local pose are rewritten every frame, so they hold
			// only this frame's roll and never build up.
			pMeshes.rotation			= Quaternion.identity;
			pMeshes.localRotation		= new Quaternion(  0.0f, 0.0f, vRotateX, 1.0f );
			pTrigger.localPosition		= Vector3.zero;
			pTrigger.localRotation		= new Quaternion( 0.0f, 0.0f, 0.0f, 1.0f );

		}
	}

	/// <summary>
	/// Anything below 1 counts as empty, matching the integer shown on the HUD. It then disables
	/// input and colliders so no further hits arrive, zeroes energy, notifies the game manager, and
	/// switches to the Die phase at Prepare.
	/// </summary>
	private	void	mCheckDeath ()
	{
		if (pEnergy.pValue < 1.0f)
		{
			pControlBox.mEnabled(false);
			pColliders.gameObject.SetActive(false);
			pEnergy.pValue		= 0.0f;

			clGameData.pProperties.pEnergy		= (int)pEnergy.pValue;
			clGameRefs.pHUD.pScript.mUpdateValues();

			clGameRefs.pGameManager.mEventPlayerDeath();
			clGameRefs.pSoundManager.mPlaySound( clAudioDefs.enSounds.PlayerShipDestroyed );

			pDeathCtrl.pPrg		= enDeathCtrl.Prepare;
			pPrgCtrl			= enPrgCtrl.Die;
		}
	}

	public	void	mSetEnergy ( float aValue )
	{
		pEnergy.pValue		= aValue;

		clGameData.pProperties.pEnergy		= (int)pEnergy.pValue;
	}

	public	void	mSetEnergyFull ()
	{
		pEnergy.pStatus		= enEnergyStatus.Full;
	}

	/// <summary>
	/// Barriers ignore the shield and empty the energy at once. The mesh is hidden and the
	/// explosion plays, and the death itself is picked up the next time mCheckDeath runs.
	/// </summary>
	public	void	mHitByBarrier ()
	{
		pEnergy.pValue				= 0.0f;
		clGameData.pProperties.pEnergy	= (int)pEnergy.pValue;
		clGameRefs.pSoundManager.mPlaySound( clAudioDefs.enSounds.CollisionShip );
		pMeshes.gameObject.SetActive(false);
		mFireParticle( "ShipExplodes", Vector3.zero, true, false );
	}

	/// <summary>
	/// Mines are deadly like barriers unless the shield is up; then only a shield-hit effect plays.
	/// </summary>
	public	void	mHitByMine ()
	{
		if (pShield.pEnabled == true)
		{
			mFireParticle( "ShieldHit", Vector3.zero, true, false );
		}
		else
		{
			pEnergy.pValue				= 0.0f;
			clGameData.pProperties.pEnergy	= (int)pEnergy.pValue;
			clGameRefs.pSoundManager.mPlaySound( clAudioDefs.enSounds.CollisionShip );
			pMeshes.gameObject.SetActive(false);
			mFireParticle( "ShipExplodes", Vector3.zero, true, false );
		}
	}

	/// <summary>
	/// Enemy contact costs 25 energy and a projectile 10, each clamped at 0, so four enemy hits
	/// empty a full ship.
	/// </summary>
	public	void	mHitByEnemy ()
	{
		if (pShield.pEnabled == true)
		{
			mFireParticle( "ShieldHit", Vector3.zero, true, false );
		}
		else
		{
			pEnergy.pValue							-= cENERGY_CHUNK_ENEMY;
			pEnergy.pValue							= pEnergy.pValue > 0.0f ? pEnergy.pValue : 0.0f;
			clGameData.pProperties.pEnergy	= (int)pEnergy.pValue;
			mFireParticle( "ShipHit", Vector3.zero, true, false );
		}
	}

	public	void	mHitByProjectile ()
	{
		if (pShield.pEnabled == true)
		{
			mFireParticle( "ShieldHit", Vector3.zero, true, false );
		}
		else
		{
			pEnergy.pValue							= pEnergy.pValue - cENERGY_CHUNK_PROJECTILE > 0.0f ? pEnergy.pValue - cENERGY_CHUNK_PROJECTILE : 0.0f;
			clGameData.pProperties.pEnergy	= (int)pEnergy.pValue;

			clGameRefs.pSoundManager.mPlaySound( clAudioDefs.enSounds.CollisionShip );
			mFireParticle( "ShipHit", Vector3.zero, true, false );
		}
	}

	/// <summary>
	/// Restarts the phase machine at Enter and turns updates back on.
	/// </summary>
	public	void	mModeRun ()
	{
		pPrgCtrl	= enPrgCtrl.Enter;
		pEnabled	= true;
	}

	private	void	mRun ()
	{
		mControls();

		mWeaponEnergy();
		mWeaponFire();

		mEnergy();
		mShield();

		mCheckDeath();
	}

	/// <summary>
	/// The first call plays the start sound and the afterburner, then moves to Forward. Forward
	/// eases z from -6 to 0 over 2 s with SmoothStep. SmoothStep clamps its step at 1, so z lands
	/// exactly on 0, which hands control to the player, enters Run and swaps the afterburner
	/// effect.
	/// </summary>
	private	void	mEnter ()
	{
		switch (pEnter.pCtrl)
		{

			case enEnterCtrl.Null:
			clGameRefs.pSoundManager.mPlaySound( clAudioDefs.enSounds.StartGame );
			mFireParticle( "AfterBurnerMax", Vector3.zero, true, false );
			pEnter.pCtrl	= enEnterCtrl.Forward;
			break;

			case enEnterCtrl.Forward:
			pEnter.pTime += pDeltaTime;
			pEnter.pStep	= pEnter.pTime / 2.0f;
			pEnter.pZ	= Mathf.SmoothStep( -6.0f, 0.0f, pEnter.pStep );
			pTransform.position	= new Vector3( 0.0f, 0.0f, pEnter.pZ );
			if (pEnter.pZ == 0.0f)
			{
				pControlBox.mEnabled(true);
				pPrgCtrl	= enPrgCtrl.Run;
				mKillParticle( "AfterBurnerMax", false );
				mFireParticle( "AfterBurnerNormal", Vector3.zero, true, false );
			}
			break;

		}
	}

	/// <summary>
	/// Prepare plays the fall sound. Execute pushes the ship back along z by a speed that grows by
	/// deltaTime/5 each frame, so the fall speeds up. Past z = -10, Terminate deactivates the
	/// object and sets phase Null, after which Update does nothing.
	/// </summary>
	private	void	mDie ()
	{
		switch (pDeathCtrl.pPrg)
		{

			case enDeathCtrl.Prepare:
			clGameRefs.pSoundManager.mPlaySound( clAudioDefs.enSounds.PlayerShipFalls );
			pDeathCtrl.pSpeed		= 0.0f;
			pDeathCtrl.pPrg			= enDeathCtrl.Execute;
			break;

			case enDeathCtrl.Execute:
			pDeathCtrl.pSpeed		+= pDeltaTime / 5.0f;
			pTransform.position			= new Vector3( pTransform.position.x, pTransform.position.y, pTransform.position.z - pDeathCtrl.pSpeed );
			if (pTransform.position.z < -10.0f)
			{
				pDeathCtrl.pPrg			= enDeathCtrl.Terminate;
			}
			break;

			case enDeathCtrl.Terminate:
			gameObject.SetActive(false);
			pPrgCtrl				= enPrgCtrl.Null;
			break;

		}
	}

	public	void	mEnabled ( bool aEnable )
	{
		pEnabled	= aEnable;
	}

	/// <summary>
	/// Loads the prefab Resources/Particles/PAR_&lt;name&gt; and names the instance after the
	/// argument, so mKillParticle can find it. With aQuality true, nothing spawns on low quality.
	/// Local effects are parented to pParticles with a local pose; all others go into the
	/// playfield's particle folder in world space. This overload also sets rotation and returns
	/// nothing.
	/// </summary>
	public	void	mFireParticle ( string aParticle, Vector3 aPosition, Quaternion aRotation, bool aLocal, bool aQuality )
	{
		const bool	cHIGH_QUALITY	= true;

		string										vPath;
		GameObject									vPrefab;
		GameObject									vInstance;

		if ( aQuality == cHIGH_QUALITY && clGameData.pQuality == clGameData.enGameQuality.Low )
		{
			return;
		}

		if ( aParticle.Length > 0 )
		{
			vPath		= "Particles/PAR_" + aParticle;
			vPrefab		= Resources.Load(vPath) as GameObject;
			vInstance	= (GameObject)Instantiate(vPrefab);
			if (vInstance != null)
			{
				vInstance.name			= aParticle;
				switch (aLocal)
				{

					case false:
					vInstance.transform.parent		= clGameRefs.pPlayfield.pScript.mGetParentFolder( clGameData.enObjectType.Particle );
					vInstance.transform.position	= aPosition;
					vInstance.transform.rotation	= aRotation;
					break;

					case true:
					if (pParticles != null)
					{
						vInstance.transform.parent		= pParticles;
						vInstance.transform.localPosition	= aPosition;
						vInstance.transform.localRotation	= aRotation;
					}
					break;

				}
			}
		}
	}

	/// <summary>
	/// Works like the overload above without rotation, but returns the instance. It returns null
	/// when quality skips it, the name is empty, or instancing fails. Start relies on the return
	/// value to keep the spark and shield particles.
	/// </summary>
	public	GameObject	mFireParticle ( string aParticle, Vector3 aPosition, bool aLocal, bool aQuality )
	{
		const bool	cHIGH_QUALITY	= true;

		string										vPath;
		GameObject									vPrefab;
		GameObject									vInstance;

		if ( aQuality == cHIGH_QUALITY && clGameData.pQuality == clGameData.enGameQuality.Low )
		{
			return null;
		}

		if ( aParticle.Length > 0 )
		{
			vPath		= "Particles/PAR_" + aParticle;
			vPrefab		= Resources.Load(vPath) as GameObject;
			vInstance	= (GameObject)Instantiate(vPrefab);
			if (vInstance != null)
			{
				vInstance.name			= aParticle;
				switch (aLocal)
				{

					case false:
					vInstance.transform.parent		= clGameRefs.pPlayfield.pScript.mGetParentFolder( clGameData.enObjectType.Particle );
					vInstance.transform.position	= aPosition;
					break;

					case true:
					if (pParticles != null)
					{
						vInstance.transform.parent		= pParticles;
						vInstance.transform.localPosition		= aPosition;
					}
					break;

				}
				return vInstance;
			}
		}

		return null;
	}

	/// <summary>
	/// Matches children of pParticles by exact name, which fits effects spawned locally by
	/// mFireParticle. Immediate removal destroys them. Otherwise a looping effect with
	/// clAutoDestructParticleSystem is asked to end its loop, and any other match is destroyed.
	/// </summary>
	public	void	mKillParticle ( string aParticle, bool aImmediately )
	{
		clAutoDestructParticleSystem	vParticle;

		foreach (Transform vTransform in pParticles)
		{
			if ( string.CompareOrdinal( vTransform.name, aParticle ) == 0 )
			{
				switch (aImmediately)
				{

					case true:
					Destroy(vTransform.gameObject);
					break;

					case false:
					vParticle	= vTransform.GetComponent<clAutoDestructParticleSystem>();
					if (vParticle != null)
					{
						vParticle.KillLoop();
					}
					else
					{
						Destroy(vTransform.gameObject);
					}
					break;

				}
			}
		}
	}

	/// <summary>
	/// Caches the transform and the main camera before Start positions the ship and before
	/// mControls rotates the camera.
	/// </summary>
	void	Awake ()
	{
		pTransform	= transform;

		pCamera		= clGameRefs.pMainCamera.pTransform;
	}

	/// <summary>
	/// Creates new controls, full energy, and a weapon with only the primary trigger. It places the
	/// ship at the fly-in start z = -6, sets energy to 50 for tutorial starts, and creates the
	/// spark and shield particles once, hidden until needed.
	/// </summary>
	void	Start ()
	{
		pControlBox			= new clControlBox();
		pEnergy				= new stEnergy( enEnergyStatus.Null, cENERGY );
		pWeapon				= new stWeapon (false);

		pTransform.position	= new Vector3( 0.0f, 0.0f, -6.0f );

		if ( clGameData.pGame.pStart == clGameData.enGameStart.Tutorial )
		{
			mSetEnergy (50.0f);
		}

		pLowEnergyParticles	= mFireParticle( "ShipSparks", Vector3.zero, true, false );
		if (pLowEnergyParticles != null)
		{
			pLowEnergyParticles.SetActive(false);
			pLowEnergyState			= false;
		}
		else
		{
			Debug.Log ("Error: Unable to instantiate low power particles.");            
		}

		pShieldParticles			= mFireParticle( "Imunity", Vector3.zero, true, false );
		if (pShieldParticles != null)
		{
			pShieldParticles.SetActive(false);
		}
		else
		{
			Debug.Log ("Error: Unable to instantiate immunity particles.");
		}

		pPrgCtrl					= enPrgCtrl.Enter;
		pEnabled					= true;

	}
	
	void	Update ()
	{
		if (pEnabled == true && clGameData.pGame.pPaused == false)
		{
			// Read once per frame so that all sub-steps of the frame use the same time step;
			// pausing or disabling freezes the whole phase machine.
			pDeltaTime	= Time.deltaTime;

			switch (pPrgCtrl)
			{
				case enPrgCtrl.Enter:
				mEnter();
				break;

				case enPrgCtrl.Run:
				mRun();
				break;

				case enPrgCtrl.Die:
				mDie ();
				break;
			}
		}
	}

	/// <summary>
	/// Called by clPlayerHit. Barrier, enemy, projectile and mine hits are passed on to the game
	/// manager, not applied here. Zones set statuses by pZoneID: 0 charges the weapons, 1 drains
	/// them, 2 recharges energy, 3 drains energy unless shielded, and 4 grants the shield. Each
	/// zone plays its sound and particle only when it changes a status, so a second overlap of the
	/// same kind does not replay them.
	/// </summary>
	public	void	mOnTriggerEnter ( Collider aCollider )
	{
		switch( aCollider.tag)
		{

			case "Barrier":
			// The barrier's collider is disabled so it reports only one hit.
			aCollider.enabled	= false;
			clGameRefs.pGameManager.mEventPlayerHitByBarrier();
			break;

			case "Enemy":
			clGameRefs.pGameManager.mEventPlayerHitByEnemy();
			break;

			case "Projectile":
			// The tagged collider sits on a child of the projectile object, so its parent is
			// deactivated to remove the shot.
			aCollider.gameObject.transform.parent.gameObject.SetActive(false);
			clGameRefs.pGameManager.mEventPlayerHitByProjectile();
			break;

			case "Mine":
			clGameRefs.pGameManager.mEventPlayerHitByMine();
			break;

			case "Zone":
			clZone		vZoneData;

			vZoneData		= aCollider.gameObject.GetComponent<clZone>();
			switch (vZoneData.pZoneID)
			{

				case 0:
				if (pWeapon.pEnergy.pStatus != enEnergyStatus.Increment)
				{
					clGameRefs.pSoundManager.mPlaySound( clAudioDefs.enSounds.WeaponZoneActivate );
					mFireParticle( "WeaponsOnZone", Vector3.zero, true, false );
					pWeapon.pEnergy.pStatus		= enEnergyStatus.Increment;
				}
				break;

				case 1:
				if (pWeapon.pEnergy.pStatus != enEnergyStatus.Decrement)
				{
					clGameRefs.pSoundManager.mPlaySound( clAudioDefs.enSounds.WeaponZoneHit );
					mFireParticle( "WeaponsOffZone", Vector3.zero, true, false );
					pWeapon.pEnergy.pStatus		= enEnergyStatus.Decrement;
				}
				break;

				case 2:
				if (pEnergy.pStatus != enEnergyStatus.Increment)
				{
					clGameRefs.pSoundManager.mPlaySound( clAudioDefs.enSounds.EnergyZone );
					mFireParticle( "Recharge", Vector3.zero, true, false );
					pEnergy.pStatus				= enEnergyStatus.Increment;
				}
				break;

				case 3:
				if ( pShield.pEnabled == false )
				{
					if (pEnergy.pStatus != enEnergyStatus.Decrement)
					{
						clGameRefs.pSoundManager.mPlaySound( clAudioDefs.enSounds.CollisionEnergyZone );
						mFireParticle( "Deplete", Vector3.zero, true, false );
						pEnergy.pStatus			= enEnergyStatus.Decrement;
					}
				}
				break;

				case 4:
				if (pShield.pEnabled == false)
				{
					clGameRefs.pSoundManager.mPlaySound( clAudioDefs.enSounds.ImmunityOn );
					clGameRefs.pSoundManager.mPlaySound( clAudioDefs.enSounds.ImmunityOnLoop, 1.0f);
					mFireParticle( "ShiledZoneActivate", Vector3.zero, true, false );
					pShield.mReset();
					pShield.pEnabled				= true;
					// Set after mReset, which would otherwise restore the base 7 s; rated games
					// get 9 s.
					pShield.pDuration				= clGameData.pGame.pRated == true ? (cSHIELD_DURATION + 2.0f) : cSHIELD_DURATION;
					pShieldParticles.SetActive(true);
				}
				break;

			}
			break;
		}
	}

	/// <summary>
	/// Leaving a zone clears the matching status, so charging and draining last only while inside.
	/// The shield zone (4) has no exit case, and the shield ends on its own timer.
	/// </summary>
	public	void	mOnTriggerExit ( Collider aCollider )
	{
		switch( aCollider.tag)
		{

			case "Zone":
			clZone		vZoneData;

			vZoneData		= aCollider.gameObject.GetComponent<clZone>();
			switch (vZoneData.pZoneID)
			{

				case 0:
				pWeapon.pEnergy.pStatus	= enEnergyStatus.Null;
				break;

				case 1:
				pWeapon.pEnergy.pStatus	= enEnergyStatus.Null;
				break;

				case 2:
				pEnergy.pStatus				= enEnergyStatus.Null;
				break;

				case 3:
				pEnergy.pStatus				= enEnergyStatus.Null;
				break;

			}
			break;
		}
	}
}
