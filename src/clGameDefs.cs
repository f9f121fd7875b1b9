/*
 * Holds the game's shared settings as constants, a few static arrays and two small structs, all
 * reached through the class name because the class has no instance members. It covers the virtual
 * screen size and frame rate, shield energy and the damage each hazard deals, fire rates, store
 * links for rating, element type codes, object tags, prefab, particle and manager resource names,
 * and music and sound indices. Most of the file is the wave schedules for the tutorial, normal,
 * hard and boss modes. Each schedule is a jagged array of stGAME_WAVE entries. An entry names a
 * definitions class, a wave value from that class and a release time. The one mutable flag,
 * cPAUSED, is global state that any script can change.
 */
using UnityEngine;

/// <summary>
/// The class is not declared static, but every member is const, static or a nested type, so making
/// an instance gains nothing. Outside code reaches the nested structs as clGameDefs.stGAME_WAVE and
/// clGameDefs.stElementDef.
/// </summary>
public class clGameDefs  {

	// BASE GAME CONSTANTS
	public const int cSCREEN_VIRTUAL_WIDTH		= 1024;				// Virtual WIDTH Screen
	/// <summary>
	/// Together with the 1024 width above, this makes a 4:3 virtual screen that layout values can
	/// be written against whatever the real resolution is.
	/// </summary>
	public const int cSCREEN_VIRTUAL_HEIGHT		= 768;				// Virtual HEIGTH Screen
	/// <summary>
	/// The ratio is written in by hand, not computed: 1024 / 768 = 1.3333…, stored to six decimals.
	/// If either virtual size changes, this value must be updated to match, or the two will
	/// disagree.
	/// </summary>
	public const float cASPECT_RATIO 			= 1.333333f;		// Aspect Ratio for Device ( cSCREEN_VIRTUAL_WIDTH / cSCREEN_VIRTUAL_HEIGHT ).
	/// <summary>
	/// Sixty frames per second; the trailing comment names 30 as the other choice. Nothing in this
	/// class enforces either value.
	/// </summary>
	public const int cTARGET_FRAME_RATE		    = 60;				// Target framerate 60fps or 30fps
	
	// DIFFERENT GAME PARAMETERS

	public const int cPLAYER_ENERGY				= 100;				// Initial amount of energy on player's shield
	
	/// <summary>
	/// This equals cPLAYER_ENERGY, so subtracting it from a full shield of 100 leaves 0. A single
	/// barrier hit empties a fresh shield when the damage is taken straight from energy.
	/// </summary>
	public const int cPLAYER_HIT_BY_BARRIER		= 100;				// Points applied to player when hit by a barrier
	/// <summary>
	/// From a full 100-point shield this takes ten hits to reach 0 (100 - 10 × 10).
	/// </summary>
	public const int cPLAYER_HIT_BY_PROJECTILE	= 10;				// Points applied to player when hit by a projectile
	/// <summary>
	/// Five enemy hits empty a full shield: 100 - 5 × 20 = 0.
	/// </summary>
	public const int cPLAYER_HIT_BY_ENEMY		= 20;				// Points applied to player when hit by a enemy
	/// <summary>
	/// 30 does not divide 100. Three mine hits leave 10 and a fourth overshoots to -20, so any test
	/// for exactly zero energy would miss that case.
	/// </summary>
	public const int cPLAYER_HIT_BY_MINE		= 30;				// Points applied to player when hit by a mine

	/// <summary>
	/// This is the smallest damage value here and, like the hit values above, an int. The zone
	/// values that follow are floats.
	/// </summary>
	public const int cPLAYER_HIT_BY_ZONE		= 1;				// Points applied to player when hit a zone

	/// <summary>
	/// This and the next three zone values are declared float although they hold whole numbers, so
	/// 22 is stored as 22f. Arithmetic that mixes them with the int energy and hit constants gives
	/// float results, which must be cast back if an int is needed.
	/// </summary>
	public const float cPLAYER_HIT_ZONE_WEAPON_ON = 22;				// Points applied to player when weapon zone is on
	/// <summary>
	/// The weapon-off value is 8 points more than the weapon-on value above (30 against 22).
	/// </summary>
	public const float cPLAYER_HIT_ZONE_WEAPON_OFF = 30;			// Points applied to player when weapon zone is off

	/// <summary>
	/// Applied once per entry, an energy zone adds 20, so a shield at 60 goes to 80. Nothing here
	/// caps the total at cPLAYER_ENERGY.
	/// </summary>
	public const float cPLAYER_HIT_ZONE_ENERGY_INC = 20;			// Increment Points when entering in a energy zone
	/// <summary>
	/// The decrement is twice the increment (40 against 20), so one no-energy zone cancels two
	/// energy zones when each is applied once.
	/// </summary>
	public const float cPLAYER_HIT_ZONE_ENERGY_DEC = 40;			// Decrement Points when entering in a no energy zone
	
	/// <summary>
	/// A single float for the player; enemies use the per-index table below instead. No unit is
	/// stated here.
	/// </summary>
	public const float cPLAYER_WEAPON_FIRE_RATE = 0.16f;              // Weapon fire rate

	/// <summary>
	/// Eight entries, indices 0 to 7. The first three are 1.0, then the value drops by 0.1 per step
	/// to 0.5 at index 7. The field is static readonly, so the array reference cannot be replaced
	/// but its elements can still be overwritten at run time. An index of 8 or more throws
	/// IndexOutOfRangeException.
	/// </summary>
	public static readonly float[] cENEMY_WEAPON_FIRE_RATE = { 1.0f,1.0f,1.0f,0.9f,0.8f,0.7f,0.6f,0.5f }; // Weapon fire rate by leves.

	/// <summary>
	/// Store page opened for rating on iOS, given as an https link.
	/// </summary>
	public const string cRATE_APP_URL_IOS		= "https://store.example/app/wormhole-invaders/id000000000";
	public const string cRATE_APP_URL_ADR		= "market://details?id=com.example.wormholeinvaders";

	// PAUSE GAME

	public static bool cPAUSED = false;

	// GAME ELEMENT'S TYPE
	
	public const int cGAME_ELEMENT_NULL			= -1;
	/// <summary>
	/// Scene element codes run from 0 to 6, with -1 above meaning no element. The transient kinds
	/// below start at 100, which leaves 7 to 99 free between the two groups.
	/// </summary>
	public const int cGAME_ELEMENT_PLAYER		= 0;
	public const int cGAME_ELEMENT_BARRIER		= 1;
	public const int cGAME_ELEMENT_MINE			= 2;
	public const int cGAME_ELEMENT_ENEMY		= 3;
	public const int cGAME_ELEMENT_ZONE			= 4;
	public const int cGAME_ELEMENT_TUTORIAL		= 5;
	/// <summary>
	/// Boss is 6, the highest of the scene element codes.
	/// </summary>
	public const int cGAME_ELEMENT_BOSS			= 6;
	
	/// <summary>
	/// Projectiles, particles and points use the 100 series, so a test such as code &gt;= 100
	/// separates them from the scene elements. Giving a new scene element the code 7 keeps that
	/// split intact.
	/// </summary>
	public const int cGAME_ELEMENT_PROJECTILE	= 100;
	public const int cGAME_ELEMENT_PARTICLE		= 101;
	/// <summary>
	/// Floating score points count as an element kind of their own, with code 102.
	/// </summary>
	public const int cGAME_ELEMENT_POINTS		= 102;

	// The same codes as asset kinds for clAssetManager and element kinds for clPlayfield's folders.
	public const int cTYPEBARRIER				= cGAME_ELEMENT_BARRIER;
	public const int cTYPEENEMY					= cGAME_ELEMENT_ENEMY;
	public const int cTYPEBOSS					= cGAME_ELEMENT_BOSS;
	public const int cTYPEMINE					= cGAME_ELEMENT_MINE;
	public const int cTYPEZONE					= cGAME_ELEMENT_ZONE;
	public const int cTYPETUTORIAL				= cGAME_ELEMENT_TUTORIAL;
	public const int cTYPEPROJECTILE			= cGAME_ELEMENT_PROJECTILE;

	public static class enElementType
	{
		public const int Mine					= cGAME_ELEMENT_MINE;
		public const int PlayElem				= cGAME_ELEMENT_PARTICLE;
	}

	public static class enAssetType
	{
		public const int Tutorial				= cGAME_ELEMENT_TUTORIAL;
	}

	// Board zone and element size of a definition; stElementDef takes them in its damage and points places.
	public static class enBoardZone
	{
		public const int Center					= 0;
	}

	public static class enElementSize
	{
		public const int Normal					= 0;
	}
	
	// TAGS OBJECT'S TYPE
	
	public const string cTAG_BARRIER			= "Barrier";
	/// <summary>
	/// Tag strings are compared exactly, including case, so each must match a tag defined in the
	/// Unity project's tag list. This class only supplies the text.
	/// </summary>
	public const string cTAG_PLAYER				= "Player";
	public const string cTAG_ENEMY   			= "Enemy";
	public const string cTAG_PROJECTILE 		= "Projectile";
	public const string cTAG_ZONE				= "Zone";
	/// <summary>
	/// Only six kinds of object have tags: barrier, player, enemy, projectile, zone and mine.
	/// Bosses, particles and points have none here.
	/// </summary>
	public const string cTAG_MINE				= "Mine";
	
	// PREFAB CONSTANTS
	
	public const string cPREFAB_PLAYFIELD_PATH	= "Playfield";			// Path Prefab of Playfield
	/// <summary>
	/// For the playfield the path and the name are the same string. Keeping them as two constants
	/// lets either one change without affecting the other.
	/// </summary>
	public const string cPREFAB_PLAYFIELD_NAME	= "Playfield";			// Prefab name of Playfield
	
	/// <summary>
	/// The wormhole follows the playfield pattern, with identical path and name strings.
	/// </summary>
	public const string cPREFAB_WORMHOLE_PATH	= "Wormhole";			// Path Prefab of Wormhole
	public const string cPREFAB_WORMHOLE_NAME	= "Wormhole";			// Prefab name of Wormhole
	
	/// <summary>
	/// Each menu path includes its folder, unlike the managers below, which split the folder and
	/// the name into separate constants.
	/// </summary>
	public const string cPREFAB_MENU_MAIN		= "Menus/MenuMain";		// Path Prefab of Menu MMain
	public const string cPREFAB_MENU_PAUSED		= "Menus/MenuPaused";	// Path Prefab of Menu Paused
	
	/// <summary>
	/// Because of the trailing slash, a manager name appended directly forms a full path:
	/// "Managers/" + "GameManager" gives "Managers/GameManager". Without the slash the result would
	/// be "ManagersGameManager".
	/// </summary>
	public const string cPREFAB_MANAGER_PATH	= "Managers/";			// Path Prefab of Mangers
	
	/// <summary>
	/// There are eleven manager names, each a bare name that can be appended to
	/// cPREFAB_MANAGER_PATH.
	/// </summary>
	public const string cPREFAB_MANAGER_PROFILE_NAME 	= "ProfileManager";
	public const string cPREFAB_MANAGER_WEB_NAME 		= "WebManager";
	public const string cPREFAB_MANAGER_ASSET_NAME 		= "AssetManager";
	public const string cPREFAB_MANAGER_GAME_NAME 		= "GameManager";
	public const string cPREFAB_MANAGER_SOUND_NAME 		= "SoundManager";
	/// <summary>
	/// The enemy, boss, barrier, zone and mine manager names match the definition classes used in
	/// the wave tables below: clEnemyDefs, clBossDefs, clBarrierDefs, clZoneDefs and clMineDefs.
	/// </summary>
	public const string cPREFAB_MANAGER_ENEMY_NAME 		= "EnemyManager";
	public const string cPREFAB_MANAGER_BOSS_NAME 		= "BossManager";
	public const string cPREFAB_MANAGER_BARRIER_NAME 	= "BarrierManager";
	public const string cPREFAB_MANAGER_ZONE_NAME 		= "ZoneManager";
	public const string cPREFAB_MANAGER_MINE_NAME 		= "MineManager";
	/// <summary>
	/// The tutorial manager's counterpart, clTutorialDefs, appears only in cWAVE_TUTORIAL and in no
	/// other schedule.
	/// </summary>
	public const string cPREFAB_MANAGER_TUTORIAL_NAME	= "TutorialManager";
	
	/// <summary>
	/// Same folder-plus-name split as the managers: "Players/" + "Player_A" gives
	/// "Players/Player_A".
	/// </summary>
	public const string cPREFAB_PLAYER_PATH		= "Players/";			// Path Prefab of Player's Ships
	public const string cPREFAB_PLAYER_NAME		= "Player_A";			// Prefab name of Player A.

	/// <summary>
	/// There is no trailing slash here, so unlike the manager and player paths this is already a
	/// complete path, equal to the name.
	/// </summary>
	public const string cPREFAB_HUD_PATH		= "HUD";			// Path Prefab of Heads Up Display
	public const string cPREFAB_HUD_NAME		= "HUD";			// Prefab name of Heads Up Display

	// MUSIC
	public const int cMUSIC_MENU				= 0;				// Music Index ( Menu )
	/// <summary>
	/// Music indices run from 0 to 2, so a track list indexed by them needs at least three entries.
	/// </summary>
	public const int cMUSIC_GAME				= 1;				// Music Index ( Game )
	/// <summary>
	/// Boss music. cWAVE_BOSS is the only table that contains clBossDefs entries.
	/// </summary>
	public const int cMUSIC_BOSS				= 2;				// Music Index ( Fight Boss )
	
	// SOUNDS
	public const int cSOUND_CLICK_TAP			= 0;				// Sound Index ( Click )
	/// <summary>
	/// Sound indices run from 0 to 47 without gaps or repeats, so a clip list indexed by them needs
	/// 48 entries in exactly this order. Inserting a sound in the middle shifts every later index
	/// and every list built against them.
	/// </summary>
	public const int cSOUND_ENEMY_KILL1			= 1;				// Sound Index ( Kill1 )
	public const int cSOUND_ENEMY_KILL2			= 2;				// Sound Index ( Kill2 )
	/// <summary>
	/// The three kill sounds sit next to each other at 1 to 3, so 1 plus an offset of 0 to 2
	/// reaches each of them.
	/// </summary>
	public const int cSOUND_ENEMY_KILL3			= 3;				// Sound Index ( Kill3 )
	public const int cSOUND_ENERGY_DEC			= 4;				// Sound Index ( Energy Decrement )
	public const int cSOUND_ENERGY_INC			= 5;				// Sound Index ( Energy Increment )
	public const int cSOUND_PLAYER_KILL			= 6;				// Sound Index ( Play )
	public const int cSOUND_PLAYER_LASER		= 7;				// Sound Index ( Player shoot )
	public const int cSOUND_ENERGY_LOW			= 8;				// Sound Index ( Energy low )
	public const int cSOUND_WEAPON_OFF			= 9;				// Sound Index ( WEAPON_OFF )
	public const int cSOUND_WEAPON_ON 			= 10;				// Sound Index ( WEAPON_ON  )
	public const int cSOUND_WORMHOLE 			= 11;				// Sound Index ( WORMHOLE_ON  )
	public const int cSOUND_BEST_SCORE 			= 12;				// Sound Index ( BEST_SCORE  )
	public const int cSOUND_PLAYER_EXPLOSION	= 13;				// Sound Index ( PLAYER_EXPLOSION  )
	public const int cSOUND_TUTORIAL			= 14;				// Sound Index ( Tutorial Click
	public const int cSOUND_BEST_SCORE_POP		= 15;				// Sound Index ( BEST SCORE POP )
	
	public const int cSOUND_TITLE				= 16;				// Sound Index ( Title )
	
	public const int cSOUND_AFTERBURNER			= 17;				// Sound index afterburner

	/// <summary>
	/// The three barrier sounds are consecutive as well, at 18 to 20.
	/// </summary>
	public const int cSOUND_BARRIER_01			= 18;				// Sound index barrier 
	public const int cSOUND_BARRIER_02			= 19;				// Sound index barrier 
	public const int cSOUND_BARRIER_03			= 20;				// Sound index barrier 

	public const int cSOUND_SHIELD_ON			= 21;				// Sound index shiled on
	public const int cSOUND_SHIELD_OFF			= 22;				// Sound index shiled off

	public const int cSOUND_BOSS_EXPLODES		= 23;				// Sound index Boss Explode
	/// <summary>
	/// Boss speech takes four consecutive indices, 24 to 27.
	/// </summary>
	public const int cSOUND_BOSS_SPEECH_01		= 24;				// Sound index Boss Speech 01
	public const int cSOUND_BOSS_SPEECH_02		= 25;				// Sound index Boss Speech 02
	public const int cSOUND_BOSS_SPEECH_03		= 26;				// Sound index Boss Speech 03
	public const int cSOUND_BOSS_SPEECH_04		= 27;				// Sound index Boss Speech 04

	public const int cSOUND_BOSS_LEG_BURST		= 28;				// Sound index Boss Leg Burst
	public const int cSOUND_BOSS_FIRE			= 29;				// Sound index Boss Fire

	/// <summary>
	/// Voice lines start at 30. The digit sounds 37 to 46 follow in numeric order, and the
	/// cSOUND_CPU_NUMBER table below relies on that order.
	/// </summary>
	public const int cSOUND_CPU_EXCELLENT				= 30;		// Sound index Cpu Excelent
	public const int cSOUND_CPU_GOODLUCK				= 31;		// Sound index Cpu Goodluck
	public const int cSOUND_CPU_MAX_POWER				= 32;		// Sound index Cpu Max Power
	public const int cSOUND_CPU_SHIELD_ACTIVE			= 33;		// Sound index Cpu Shield Active
	/// <summary>
	/// This low-energy voice line at 34 is separate from the plain energy-low sound at index 8.
	/// </summary>
	public const int cSOUND_CPU_LOW_ENERGY				= 34;		// Sound index Cpu Low Energy
	public const int cSOUND_CPU_SHIELD_DEPLETED			= 35;		// Sound index Cpu Shield Depleted
	public const int cSOUND_CPU_WELCOME					= 36;		// Sound index Cpu Welcome
	/// <summary>
	/// cSOUND_CPU_0 + d is the index for digit d, so seven gives 37 + 7 = 44. These are the same
	/// values cSOUND_CPU_NUMBER lists.
	/// </summary>
	public const int cSOUND_CPU_0						= 37;		// Sound index Cpu 0
	public const int cSOUND_CPU_1						= 38;		// Sound index Cpu 1
	public const int cSOUND_CPU_2						= 39;		// Sound index Cpu 2
	public const int cSOUND_CPU_3						= 40;		// Sound index Cpu 3
	public const int cSOUND_CPU_4						= 41;		// Sound index Cpu 4
	public const int cSOUND_CPU_5						= 42;		// Sound index Cpu 5
	public const int cSOUND_CPU_6						= 43;		// Sound index Cpu 6
	public const int cSOUND_CPU_7						= 44;		// Sound index Cpu 7
	public const int cSOUND_CPU_8						= 45;		// Sound index Cpu 8
	public const int cSOUND_CPU_9						= 46;		// Sound index Cpu 9
	/// <summary>
	/// Sector comes right after digit 9, at 47, which is the highest sound index.
	/// </summary>
	public const int cSOUND_CPU_SECTOR					= 47;		// Sound index Cpu Sector

	/// <summary>
	/// Maps a digit to its voice clip index, so cSOUND_CPU_NUMBER[3] is 40. An index outside 0 to 9
	/// throws IndexOutOfRangeException, so a number with several digits must be split into single
	/// digits before lookup. The field is static readonly, but its elements can still be
	/// reassigned.
	/// </summary>
	public static readonly int[] cSOUND_CPU_NUMBER = {cSOUND_CPU_0, cSOUND_CPU_1, cSOUND_CPU_2, cSOUND_CPU_3, cSOUND_CPU_4,
											 cSOUND_CPU_5, cSOUND_CPU_6, cSOUND_CPU_7, cSOUND_CPU_8, cSOUND_CPU_9 };
	// PARTICLES
	
	public const string cPREFAB_PARTICLE_PATH					= "Particles/PAR_";
	
	public const string cPARTICLE_NULL							= "";
	/// <summary>
	/// Each particle name is appended to cPREFAB_PARTICLE_PATH: "Particles/PAR_" + "RunnerDust"
	/// gives "Particles/PAR_RunnerDust". The asset itself therefore has to carry the PAR_ prefix.
	/// </summary>
	public const string cPARTICLE_RUNNER_DUST					= "RunnerDust";
	public const string cPARTICLE_AFTERBURNER_MAX_PLAYER_A		= "AfterBurnerMax";
	public const string cPARTICLE_AFTERBURNER_NORMAL_PLAYER_A	= "AfterBurnerNormal";
	/// <summary>
	/// Recharge and Deplete have HUD counterparts below, HUD_Recharge and HUD_Deplete, which are
	/// separate assets.
	/// </summary>
	public const string cPARTICLE_RECHARGE						= "Recharge";
	public const string cPARTICLE_DEPLETE						= "Deplete";
	public const string cPARTICLE_PROJECTILE_EXPLODE_A			= "ProjExplode_A";
	public const string cPARTICLE_SHIP_SPARKS					= "ShipSparks";
	public const string cPARTICLE_SHIP_HIT						= "ShipHit";
	public const string cPARTICLE_IMUNITY						= "Imunity";
	public const string cPARTICLE_SHIP_EXPLODES					= "ShipExplodes";
	public const string cPARTICLE_SHIELD_HIT					= "ShieldHit";
	
	/// <summary>
	/// Every particle string is used exactly as spelled, this one included, because it has to match
	/// an asset name.
	/// </summary>
	public const string cPARTICLE_SHIELD_ZONE_ACTIVATE			= "ShiledZoneActivate";
	/// <summary>
	/// The weapon zone effects come as a pair, activate and deactivate, like
	/// cPLAYER_HIT_ZONE_WEAPON_ON and _OFF above.
	/// </summary>
	public const string cPARTICLE_WEAPON_ZONE_ACTIVATE			= "WeaponsOnZone";
	public const string cPARTICLE_WEAPON_ZONE_DEACTIVATE		= "WeaponsOffZone";
	
	public const string cPARTICLE_ENEMY_I_JUMP					= "Enemy_I_Jump";
	public const string cPARTICLE_PROJECTILE_EXPLODE_SECONDARY	= "ProjExplodeSecondary";
	
	/// <summary>
	/// Boss effects come as a main name plus B and C variants, each a separate asset name.
	/// </summary>
	public const string cPARTICLE_BOSS_LEG_HIT					= "BossLegHit";
	public const string cPARTICLE_BOSS_LEG_HIT_B				= "BossLegHitB";
	
	public const string cPARTICLE_BOSS_LEG_BURST				= "BossLegBurst";
	/// <summary>
	/// This holds the same string as cPARTICLE_BOSS_LEG_HIT_B, so both constants resolve to the
	/// same asset.
	/// </summary>
	public const string cPARTICLE_BOSS_LEG_BURST_B				= "BossLegHitB";
	
	public const string cPARTICLE_BOSS_EXPLODE					= "BossExplode";
	public const string cPARTICLE_BOSS_EXPLODE_B				= "BossExplodeB";
	public const string cPARTICLE_BOSS_EXPLODE_C				= "BossExplodeC";
	
	/// <summary>
	/// With the path prefix this resolves to "Particles/PAR_MineExplode".
	/// </summary>
	public const string cPARTICLE_MINE_EXPLODE					= "MineExplode";
	
	// HUD PARTICLES
	public const string cPARTICLE_HUD_DEPLETE					= "HUD_Deplete";
	/// <summary>
	/// The HUD_ part belongs to the name itself. Loaded through cPREFAB_PARTICLE_PATH, this one
	/// becomes "Particles/PAR_HUD_Recharge".
	/// </summary>
	public const string cPARTICLE_HUD_RECHARGE					= "HUD_Recharge";
	public const string cPARTICLE_HUD_WEAPON_FULL				= "HUD_WeaponFullPower";
	public const string cPARTICLE_HUD_WEAPON_LEVEL_DN			= "HUD_WeaponLevelDown";
	public const string cPARTICLE_HUD_WEAPON_LEVEL_UP			= "HUD_WeaponLevelUp";

	/// <summary>
	/// There is only one inner array, so the tutorial is a single run of 15 entries. Seven
	/// clTutorialDefs lessons, A to G in order, are interleaved with seven clZoneDefs waves that
	/// each have a release value of 3, and a clDummyDefs entry closes the run. The first entry's
	/// release value is 1, while every normal and hard run starts at 0. The field is static but not
	/// readonly, so both the array and its entries can be replaced at run time.
	/// </summary>
	public static stGAME_WAVE[][] cWAVE_TUTORIAL = { // PRIMER MUNDO DE TODOS
		new stGAME_WAVE[]{	new stGAME_WAVE(typeof(clTutorialDefs),		clTutorialDefs.cTUTORIAL_WAVE_A		,	1), // TUTORIAL A BARRERA ENEMIGO CENTRAL
															new stGAME_WAVE(typeof(clTutorialDefs),		clTutorialDefs.cTUTORIAL_WAVE_B		,	8), // TUTORIAL COLISION
															new stGAME_WAVE(typeof(clZoneDefs),			clZoneDefs.cZONE_WAVE_C				,	3), // ZONA POINT 
															new stGAME_WAVE(typeof(clZoneDefs),			clZoneDefs.cZONE_WAVE_A				,	3), // ZONA POINT  ZONA PLACE ENEMY
															new stGAME_WAVE(typeof(clTutorialDefs),		clTutorialDefs.cTUTORIAL_WAVE_C		,	6), // TUTORIAL DISPARO ATAQUE Y DEFENSA
															new stGAME_WAVE(typeof(clZoneDefs),			clZoneDefs.cZONE_WAVE_D				,	3), // ZONA POINT  ZONA PLACE MINE
															new stGAME_WAVE(typeof(clZoneDefs),			clZoneDefs.cZONE_WAVE_B				,	3), // ZONA POINT  ZONA PLACE BARRERA
															new stGAME_WAVE(typeof(clTutorialDefs),		clTutorialDefs.cTUTORIAL_WAVE_D		,	6), // TUTORIAL ENERGIA ZONAS
															new stGAME_WAVE(typeof(clZoneDefs),			clZoneDefs.cZONE_WAVE_K				,	3), // ZONA RECARGA FULL
															new stGAME_WAVE(typeof(clTutorialDefs),		clTutorialDefs.cTUTORIAL_WAVE_E		,	6),	// TUTORIAL EL SONIDO
															new stGAME_WAVE(typeof(clZoneDefs),			clZoneDefs.cZONE_WAVE_N				,	3),	// ZONA TIROTEO
															new stGAME_WAVE(typeof(clTutorialDefs),		clTutorialDefs.cTUTORIAL_WAVE_F		,	6),	// TUTORIAL EL SIGUIENTE MUNDO
															new stGAME_WAVE(typeof(clZoneDefs),			clZoneDefs.cZONE_WAVE_R_02			,	3),	// ZONA RECARGA Y AUMENTO
															new stGAME_WAVE(typeof(clTutorialDefs),		clTutorialDefs.cTUTORIAL_WAVE_G		,	7),	// TUTORIAL FELICITACIONES

															new stGAME_WAVE(typeof(clDummyDefs),		clDummyDefs.cDUMMY_WAVE_A			,	5)	} // VUELTA
	};

	/// <summary>
	/// Normal mode has nine inner arrays of 7 to 12 entries each. Every one opens with a clZoneDefs
	/// wave whose release value is 0 and ends with clDummyDefs.cDUMMY_WAVE_A. Enemy and barrier
	/// waves appear throughout, but mine waves appear only in the last two arrays. Within an array
	/// the entries are in order, so moving an entry changes when it comes up relative to the
	/// others.
	/// </summary>
	public static stGAME_WAVE[][] cWAVE_NORMAL = {
		new stGAME_WAVE[]{	new stGAME_WAVE(typeof(clZoneDefs),			clZoneDefs.cZONE_WAVE_G				,	0), // ZONA - MUNDO G APARECE EN CENTRO
															new stGAME_WAVE(typeof(clEnemyDefs),		clEnemyDefs.cENEMY_WAVE_A			,	4), // ENEMIGO CENTRO
															new stGAME_WAVE(typeof(clEnemyDefs),		clEnemyDefs.cENEMY_WAVE_A			,	11), // ENEMIGO CENTRO
															new stGAME_WAVE(typeof(clZoneDefs),			clZoneDefs.cZONE_WAVE_J				,	0), // ZONA - MUNDO J SOLO ENERGIA
															new stGAME_WAVE(typeof(clBarrierDefs),		clBarrierDefs.cBARRIER_WAVE_C		,	5), // BARRERA 8 ENEMIGOS
															new stGAME_WAVE(typeof(clBarrierDefs),		clBarrierDefs.cBARRIER_WAVE_B		,	15), // BARRERA SOLO 1 PORQUE ES PARA LAS MINAS
															new stGAME_WAVE(typeof(clEnemyDefs),		clEnemyDefs.cENEMY_WAVE_B			,	13), // MUNDO B COLISION
															new stGAME_WAVE(typeof(clDummyDefs),		clDummyDefs.cDUMMY_WAVE_A			,	12)}, // VUELTA A VACIO
		
		new stGAME_WAVE[]{
															new stGAME_WAVE(typeof(clZoneDefs),			clZoneDefs.cZONE_WAVE_A_01			,	0), // ZONA - ATRAS 4 ENEMIGOS CENTRO
															new stGAME_WAVE(typeof(clEnemyDefs),		clEnemyDefs.cENEMY_WAVE_A			,	0), // ENEMIGO CENTRO
															new stGAME_WAVE(typeof(clBarrierDefs),		clBarrierDefs.cBARRIER_WAVE_B		,	1),	// BARRERA 1
															new stGAME_WAVE(typeof(clZoneDefs),			clZoneDefs.cZONE_WAVE_J				,	16), // ZONA - RECARGA COMPLETA
															new stGAME_WAVE(typeof(clEnemyDefs),		clEnemyDefs.cENEMY_WAVE_C			,	1), // ENEMIGO COME ENERGIA 2 VELOCIDAD
															new stGAME_WAVE(typeof(clBarrierDefs),		clBarrierDefs.cBARRIER_WAVE_A		,	12), // BARRERA 12 ENEMIGOS
															new stGAME_WAVE(typeof(clEnemyDefs),		clEnemyDefs.cENEMY_WAVE_A			,	1), // ENEMIGO CENTRO
															new stGAME_WAVE(typeof(clDummyDefs),		clDummyDefs.cDUMMY_WAVE_A			,	17)}, // VUELTA A VACIO

		new stGAME_WAVE[]{	new stGAME_WAVE(typeof(clZoneDefs),			clZoneDefs.cZONE_WAVE_A_02			,	0), // ZONA - TIROTEO
															new stGAME_WAVE(typeof(clEnemyDefs),		clEnemyDefs.cENEMY_WAVE_E			,	0), // ENEMIGO TIRO PROYECTIL
															new stGAME_WAVE(typeof(clZoneDefs),			clZoneDefs.cZONE_WAVE_L				,	3), // ZONA - MUNDO L ARRIBA 2 ENEMIGOS COME ENERGIA
															new stGAME_WAVE(typeof(clZoneDefs),			clZoneDefs.cZONE_WAVE_K				,	3), // ZONA - RECARGA COMPLETA
															new stGAME_WAVE(typeof(clBarrierDefs),		clBarrierDefs.cBARRIER_WAVE_H_01	,	1), // BARRERA 4 PROYECTILES
															new stGAME_WAVE(typeof(clEnemyDefs),		clEnemyDefs.cENEMY_WAVE_B			,	5), // ENEMIGO COLISION
															new stGAME_WAVE(typeof(clZoneDefs),			clZoneDefs.cZONE_WAVE_L				,	10), // MUNDO L FILTRAN 2 ENEMIGOS
															new stGAME_WAVE(typeof(clBarrierDefs),		clBarrierDefs.cBARRIER_WAVE_C_01	,	6), // BARRERA 8 ENEMIGOS COME ENERGIA 2 VELOCIDAD
															new stGAME_WAVE(typeof(clDummyDefs),		clDummyDefs.cDUMMY_WAVE_A			,	7)}, // VUELTA A VACIO


		new stGAME_WAVE[]{	new stGAME_WAVE(typeof(clZoneDefs),			clZoneDefs.cZONE_WAVE_A				,	0), // ZONA - DISPARO
															new stGAME_WAVE(typeof(clEnemyDefs),		clEnemyDefs.cENEMY_WAVE_A			,	1), // ENEMIGO CENTRO
															new stGAME_WAVE(typeof(clZoneDefs),			clZoneDefs.cZONE_WAVE_G				,	5), // ZONA - MUNDO G CENTRO
															new stGAME_WAVE(typeof(clZoneDefs),			clZoneDefs.cZONE_WAVE_J				,	4), // ZONA - RECARGA DE LA ENERGIA
															new stGAME_WAVE(typeof(clEnemyDefs),		clEnemyDefs.cENEMY_WAVE_B			,	4), // ENEMIGO COLISION
															new stGAME_WAVE(typeof(clEnemyDefs),		clEnemyDefs.cENEMY_WAVE_F			,	13), // MUNDO F A D
															new stGAME_WAVE(typeof(clZoneDefs),			clZoneDefs.cZONE_WAVE_L				,	0), // ZONA - MUNDO L ARRIBA CENTRO ENEMIGOS COME ENERGIA
															new stGAME_WAVE(typeof(clBarrierDefs),		clBarrierDefs.cBARRIER_WAVE_E		,	8), // BARRERA DOS BARRIDOS DE ENEMIGOS
															new stGAME_WAVE(typeof(clDummyDefs),		clDummyDefs.cDUMMY_WAVE_A			,	12)}, // VUELTA A VACIO
	
		new stGAME_WAVE[]{	new stGAME_WAVE(typeof(clZoneDefs),			clZoneDefs.cZONE_WAVE_A_01			,	0), // ZONA - ATRAS 4 ENEMIGOS CENTRO
															new stGAME_WAVE(typeof(clEnemyDefs),		clEnemyDefs.cENEMY_WAVE_F			,	1), // ENEMIGO ATACA MAS
															new stGAME_WAVE(typeof(clBarrierDefs),		clBarrierDefs.cBARRIER_WAVE_I		,	8),	// BARRERA 1
															new stGAME_WAVE(typeof(clZoneDefs),			clZoneDefs.cZONE_WAVE_L				,	13), // ZONA - RECARGA COMPLETA
															new stGAME_WAVE(typeof(clEnemyDefs),		clEnemyDefs.cENEMY_WAVE_B			,	2), // ENEMIGO COME ENERGIA 2 VELOCIDAD
															new stGAME_WAVE(typeof(clZoneDefs),			clZoneDefs.cZONE_WAVE_C				,	5), // ZONA - MUNDO C
															new stGAME_WAVE(typeof(clDummyDefs),		clDummyDefs.cDUMMY_WAVE_A			,	8)}, // VUELTA A VACIO
		
		new stGAME_WAVE[]{	new stGAME_WAVE(typeof(clZoneDefs),			clZoneDefs.cZONE_WAVE_A_02			,	0), // ZONA - TIROTEO
															new stGAME_WAVE(typeof(clEnemyDefs),		clEnemyDefs.cENEMY_WAVE_D_01		,	1), // ENEMIGO SIN ATACAR EDITADO BASICO CASTILLO
															new stGAME_WAVE(typeof(clBarrierDefs),		clBarrierDefs.cBARRIER_WAVE_F_01	,	8), // ENEMIGO LETRA F SIN ATACAR TRIPLE
															new stGAME_WAVE(typeof(clZoneDefs),			clZoneDefs.cZONE_WAVE_A_02			,	2), // ZONA - TIROTEO
															new stGAME_WAVE(typeof(clZoneDefs),			clZoneDefs.cZONE_WAVE_L				,	3), // ZONA - MUNDO L
															new stGAME_WAVE(typeof(clEnemyDefs),		clEnemyDefs.cENEMY_WAVE_C_01		,	4), // ENEMIGO SIN ATACAR PROYECTIL COME ENERGIA
															new stGAME_WAVE(typeof(clZoneDefs),			clZoneDefs.cZONE_WAVE_N_02			,	4), // ZONA - MUNDO N
															new stGAME_WAVE(typeof(clZoneDefs),			clZoneDefs.cZONE_WAVE_O_01			,	4), // ZONA - MUNDO O
															new stGAME_WAVE(typeof(clBarrierDefs),		clBarrierDefs.cBARRIER_WAVE_B_01	,	1), // PAREDON SIN ATACAR
															new stGAME_WAVE(typeof(clDummyDefs),		clDummyDefs.cDUMMY_WAVE_A			,	10)}, // VUELTA A VACIO
		
		new stGAME_WAVE[]{	new stGAME_WAVE(typeof(clZoneDefs),			clZoneDefs.cZONE_WAVE_A_03			,	0), // ZONA - MUNDO A CENTRO
															new stGAME_WAVE(typeof(clEnemyDefs),		clEnemyDefs.cENEMY_WAVE_C_02		,	1), // ENEMIGO ENERGIA BONUS
															new stGAME_WAVE(typeof(clZoneDefs),			clZoneDefs.cZONE_WAVE_L				,	2), // ZONA - MUNDO L
															new stGAME_WAVE(typeof(clEnemyDefs),		clEnemyDefs.cENEMY_WAVE_F			,	4), // ENEMIGOS SIN ATACAR
															new stGAME_WAVE(typeof(clZoneDefs),			clZoneDefs.cZONE_WAVE_B				,	2), // ZONA - MUNDO B CENTRO
															new stGAME_WAVE(typeof(clZoneDefs),			clZoneDefs.cZONE_WAVE_A				,	2), // ZONA - MUNDO A CENTRO DOS ENEMIGOS
															new stGAME_WAVE(typeof(clZoneDefs),			clZoneDefs.cZONE_WAVE_G				,	3), // MUNDO G CRUDO CRUDO
															new stGAME_WAVE(typeof(clBarrierDefs),		clBarrierDefs.cBARRIER_WAVE_E		,	4), // BARRERA REPESCA
															new stGAME_WAVE(typeof(clZoneDefs),			clZoneDefs.cZONE_WAVE_A_02			,	6), // ZONA - TIROTEO MUNDO CENTRO
															new stGAME_WAVE(typeof(clZoneDefs),			clZoneDefs.cZONE_WAVE_N_02			,	5), // MUNDO NO DISPAR
															new stGAME_WAVE(typeof(clBarrierDefs),		clBarrierDefs.cBARRIER_WAVE_D_01	,	4), // BARRERA PORTAL DE DIMETRADODD
															new stGAME_WAVE(typeof(clDummyDefs),		clDummyDefs.cDUMMY_WAVE_A			,	6)}, // VUELTA A VACIO

		new stGAME_WAVE[]{	new stGAME_WAVE(typeof(clZoneDefs),			clZoneDefs.cZONE_WAVE_A_02			,	0), // ZONA - TIROTEO MUNDO CENTRO
															new stGAME_WAVE(typeof(clEnemyDefs),		clEnemyDefs.cENEMY_WAVE_D_02		,	1), // MUNDO SIN ATACAR '-'
															new stGAME_WAVE(typeof(clMineDefs),			clMineDefs.cMINE_WAVE_A				,	6), // LLEGAN MINAS DE IZQUIERDA A DERECHA ENORMES
															new stGAME_WAVE(typeof(clZoneDefs),			clZoneDefs.cZONE_WAVE_C				,	4), // ZONA - POINT ENERGIA LARGO
															new stGAME_WAVE(typeof(clZoneDefs),			clZoneDefs.cZONE_WAVE_K				,	4), // ZONA - RECARGA
															new stGAME_WAVE(typeof(clZoneDefs),			clZoneDefs.cZONE_WAVE_N_02			,	4), // MUNDO DE ATRAS OJO DISPARA
															new stGAME_WAVE(typeof(clBarrierDefs),		clBarrierDefs.cBARRIER_WAVE_K_01	,	6), // BARRERA DE ENEMIGOS COME ENERGIA
															new stGAME_WAVE(typeof(clEnemyDefs),		clEnemyDefs.cENEMY_WAVE_C			,	4), // ENEMIGO COME ENERGIA INDIVIDUO SIN MOVIMIENTO
															new stGAME_WAVE(typeof(clZoneDefs),			clZoneDefs.cZONE_WAVE_L				,	6), // ZONA - MUNDO L
															new stGAME_WAVE(typeof(clDummyDefs),		clDummyDefs.cDUMMY_WAVE_A			,	4)}, // VUELTA A VACIO

		new stGAME_WAVE[]{  new stGAME_WAVE(typeof(clZoneDefs),			clZoneDefs.cZONE_WAVE_G				,	0), // ZONA - MUNDO G ALREDEDOR
															new stGAME_WAVE(typeof(clEnemyDefs),		clEnemyDefs.cENEMY_WAVE_D_01		,	1), // ENEMIGO SIN ATACAR UNO
															new stGAME_WAVE(typeof(clZoneDefs),			clZoneDefs.cZONE_WAVE_J				,	2), // ZONA - MUNDO J ENERGIA
															new stGAME_WAVE(typeof(clZoneDefs),			clZoneDefs.cZONE_WAVE_O				,	14), // MUNDO O DERECHA A IZQUIERDA
															new stGAME_WAVE(typeof(clMineDefs),			clMineDefs.cMINE_WAVE_A				,	2), // MINAS ARCO (NORMAL)
															new stGAME_WAVE(typeof(clMineDefs),			clMineDefs.cMINE_WAVE_B				,	0), // MINAS CIRCULAR (NORMAL)
															new stGAME_WAVE(typeof(clEnemyDefs),		clEnemyDefs.cENEMY_WAVE_A			,	1), // ENEMIGO CENTRO ALREDEDOR
															new stGAME_WAVE(typeof(clZoneDefs),			clZoneDefs.cZONE_WAVE_P				,	4), // ZONA - MUNDO P ALREDEDOR
															new stGAME_WAVE(typeof(clBarrierDefs),		clBarrierDefs.cBARRIER_WAVE_K_02	,	5), // BARRERA REPESCA GRANDE
															new stGAME_WAVE(typeof(clZoneDefs),			clZoneDefs.cZONE_WAVE_N_01			,	0), // ZONA - MUNDO N CENTRO
															new stGAME_WAVE(typeof(clZoneDefs),			clZoneDefs.cZONE_WAVE_N				,	6), // ZONA - MUNDO N CRUDO
															new stGAME_WAVE(typeof(clDummyDefs),		clDummyDefs.cDUMMY_WAVE_A			,	3)} // FIN VACIO
	};

	/// <summary>
	/// Hard mode has ten inner arrays of 10 to 22 entries, each starting at release value 0 and
	/// ending with cDUMMY_WAVE_A. Besides whole numbers they use fractional releases such as 0.5f,
	/// 1.5f, 2.5f, 3.2f and 3.5f; int literals like 2 widen to the float field. Unlike the normal
	/// table, the opening wave varies: the first, ninth and tenth arrays start with a barrier wave
	/// and the second with an enemy wave. The fourth array alternates clEnemyDefs M-series waves,
	/// cENEMY_WAVE_M_01 most of all, with zone waves.
	/// </summary>
	public static stGAME_WAVE[][] cWAVE_HARD = {
		new stGAME_WAVE[]{  new stGAME_WAVE(typeof(clBarrierDefs),		clBarrierDefs.cBARRIER_WAVE_D		,	0), // MUNDO SALEN 3 MINAS DE CADA ORIGEN(DERECHA IZQUIERDA)
															new stGAME_WAVE(typeof(clEnemyDefs),		clEnemyDefs.cENEMY_WAVE_B_01		,	2), // ENEMIGO FILTRACION ATRAS
															new stGAME_WAVE(typeof(clZoneDefs),			clZoneDefs.cZONE_WAVE_R				,	5), // ZONA - MUNDO R ENERGIA
															new stGAME_WAVE(typeof(clMineDefs),			clMineDefs.cMINE_WAVE_E				,	3), // MINAS PROGRESIVAS DECRECIENTES
															new stGAME_WAVE(typeof(clZoneDefs),			clZoneDefs.cZONE_WAVE_N				,	2.5f), // ZONA - MUNDO N MEDIO CRUDO
															new stGAME_WAVE(typeof(clZoneDefs),			clZoneDefs.cZONE_WAVE_L				,	2), // ZONA - MUNDO L ARRIBA QUE FILTRAN 1 SEG
															new stGAME_WAVE(typeof(clEnemyDefs),		clEnemyDefs.cENEMY_WAVE_G_02		,	2.5f), // ENEMIGO EL TONTO GRIRATORIO QUE DISPARA BAJO AL LLEGAR
															new stGAME_WAVE(typeof(clBarrierDefs),		clBarrierDefs.cBARRIER_WAVE_D		,	3), // MUNDO SALEN 3 MINAS DE CADA ORIGEN(DERECHA IZQUIERDA)
															new stGAME_WAVE(typeof(clZoneDefs),			clZoneDefs.cZONE_WAVE_N				,	2), // ZONA - MUNDO N MEDIO CRUDO
															new stGAME_WAVE(typeof(clZoneDefs),			clZoneDefs.cZONE_WAVE_C				,	6), // ZONA - POINT ENERGIA LARGO
															new stGAME_WAVE(typeof(clEnemyDefs),		clEnemyDefs.cENEMY_WAVE_S			,	3.5f), // ENEMIGOS REPELENTES

															new stGAME_WAVE(typeof(clZoneDefs),			clZoneDefs.cZONE_WAVE_F				,	1), // ZONA - MUNDO F ALREDEDOR CON PAUSA
															new stGAME_WAVE(typeof(clZoneDefs),			clZoneDefs.cZONE_WAVE_O_01			,	2), // ZONA - MUNDO O MEDIO
															new stGAME_WAVE(typeof(clZoneDefs),			clZoneDefs.cZONE_WAVE_L				,	2), // ZONA - MUNDO L MEDIO
															new stGAME_WAVE(typeof(clZoneDefs),			clZoneDefs.cZONE_WAVE_N_01			,	2), // ZONA - MUNDO N CRUDO
															new stGAME_WAVE(typeof(clZoneDefs),			clZoneDefs.cZONE_WAVE_A_01			,	6), // ZONA - MUNDO A CENTRO
															new stGAME_WAVE(typeof(clDummyDefs),		clDummyDefs.cDUMMY_WAVE_A			,	2.5f)
		},

		new stGAME_WAVE[]{	new stGAME_WAVE(typeof(clEnemyDefs),		clEnemyDefs.cENEMY_WAVE_D			,	0), // ENEMIGO TONTO BASE CENTRAL GIRATORIO
															new stGAME_WAVE(typeof(clMineDefs),			clMineDefs.cMINE_WAVE_A				,	2), // MINAS ARCO (NORMAL)
															new stGAME_WAVE(typeof(clMineDefs),			clMineDefs.cMINE_WAVE_B				,	3), // MINAS CIRCULAR (NORMAL)
															new stGAME_WAVE(typeof(clMineDefs),			clMineDefs.cMINE_WAVE_A				,	3), // MINAS ARCO (NORMAL)
															new stGAME_WAVE(typeof(clMineDefs),			clMineDefs.cMINE_WAVE_B				,	3), // MINAS CIRCULAR (NORMAL)
															new stGAME_WAVE(typeof(clEnemyDefs),		clEnemyDefs.cENEMY_WAVE_L_01		,	2), // ENEMIGO CENTRAL RADIAL SIN ATACAR
															new stGAME_WAVE(typeof(clZoneDefs),			clZoneDefs.cZONE_WAVE_N_03			,	1), // DOS ESCOP  TIROTEO INTENSO
															new stGAME_WAVE(typeof(clMineDefs),			clMineDefs.cMINE_WAVE_E				,	0), // MINAS PROGRESIVAS DECRECIENTES
															new stGAME_WAVE(typeof(clZoneDefs),			clZoneDefs.cZONE_WAVE_N_03			,	4), // DOS ESCOP  TIROTEO INTENSO
															new stGAME_WAVE(typeof(clZoneDefs),			clZoneDefs.cZONE_WAVE_B				,	4), // ZONA - MUNDO B CENTRO
															new stGAME_WAVE(typeof(clEnemyDefs),		clEnemyDefs.cENEMY_WAVE_N			,	1), // ENEMIGO ESCOLTADO COLISION INDEPENDIENTE
															new stGAME_WAVE(typeof(clZoneDefs),			clZoneDefs.cZONE_WAVE_K				,	1), // ZONA - RECARGA COMPLETA
															new stGAME_WAVE(typeof(clZoneDefs),			clZoneDefs.cZONE_WAVE_L				,	2), // ZONA - MUNDO L ARRIBA
															new stGAME_WAVE(typeof(clZoneDefs),			clZoneDefs.cZONE_WAVE_A				,	4), // ZONA - MUNDO A CENTRO
															new stGAME_WAVE(typeof(clZoneDefs),			clZoneDefs.cZONE_WAVE_A				,	2), // ZONA - MUNDO A CENTRO
															new stGAME_WAVE(typeof(clDummyDefs),		clDummyDefs.cDUMMY_WAVE_A			,	2)
		},

		new stGAME_WAVE[]{	new stGAME_WAVE(typeof(clZoneDefs),			clZoneDefs.cZONE_WAVE_A				,	0), // ZONA - MUNDO A CENTRO
															new stGAME_WAVE(typeof(clEnemyDefs),		clEnemyDefs.cENEMY_WAVE_N			,	1), // ENEMIGO ESCOLTADO INDIVIDUO ORBITANDO
															new stGAME_WAVE(typeof(clZoneDefs),			clZoneDefs.cZONE_WAVE_N_01			,	4), // MUNDO N MEDIO INTENSIDAD, DISPARO UNO POR UNO
															new stGAME_WAVE(typeof(clBarrierDefs),		clBarrierDefs.cBARRIER_WAVE_K		,	5), // BARRERA - BARRIDO REPESCA BASE CENTRAL DIMETRADO
															new stGAME_WAVE(typeof(clEnemyDefs),		clEnemyDefs.cENEMY_WAVE_M_07		,	2), // ENEMIGO SIN ATACAR ARCO CENTRADOS TIPO VIBORA
															new stGAME_WAVE(typeof(clZoneDefs),			clZoneDefs.cZONE_WAVE_Q_01			,	4), // ZONA - MUNDO Q CENTRO INFERIOR
															new stGAME_WAVE(typeof(clEnemyDefs),		clEnemyDefs.cENEMY_WAVE_M_06		,	1), // ENEMIGO SIN ATACAR FILA COMPLETA TIPO VIBORA GRUESA
															new stGAME_WAVE(typeof(clZoneDefs),			clZoneDefs.cZONE_WAVE_O				,	3), // ZONA - MUNDO O DERECHA CON GIRO
															new stGAME_WAVE(typeof(clZoneDefs),			clZoneDefs.cZONE_WAVE_A				,	2), // ZONA - MUNDO A CENTRO
															new stGAME_WAVE(typeof(clEnemyDefs),		clEnemyDefs.cENEMY_WAVE_N			,	0), // ENEMIGO ESCOLTADO PRINCIPAL MUCHO DISPARO
															new stGAME_WAVE(typeof(clBarrierDefs),		clBarrierDefs.cBARRIER_WAVE_N		,	4), // PORTAL GIROS CON DISPARO PUNOS
															new stGAME_WAVE(typeof(clZoneDefs),			clZoneDefs.cZONE_WAVE_O				,	3), // ZONA - MUNDO O DERECHA CON GIRO
															new stGAME_WAVE(typeof(clDummyDefs),		clDummyDefs.cDUMMY_WAVE_A			,	3)
		},

		new stGAME_WAVE[]{	new stGAME_WAVE(typeof(clZoneDefs),			clZoneDefs.cZONE_WAVE_A				,	0), // ZONA - MUNDO A CENTRO
															new stGAME_WAVE(typeof(clEnemyDefs),		clEnemyDefs.cENEMY_WAVE_M_01		,	1), // ENEMIGO CIRULAR ARCO CENTER
															new stGAME_WAVE(typeof(clEnemyDefs),		clEnemyDefs.cENEMY_WAVE_M_02		,	2), // ENEMIGO FILA MASA INDEPENDIENTE
															new stGAME_WAVE(typeof(clEnemyDefs),		clEnemyDefs.cENEMY_WAVE_M_01		,	2), // ENEMIGO CIRULAR ARCO CENTER
															new stGAME_WAVE(typeof(clEnemyDefs),		clEnemyDefs.cENEMY_WAVE_M_02		,	2), // ENEMIGO FILA MASA INDEPENDIENTE
															new stGAME_WAVE(typeof(clZoneDefs),			clZoneDefs.cZONE_WAVE_O				,	0), // ZONA - MUNDO O DERECHA
															new stGAME_WAVE(typeof(clEnemyDefs),		clEnemyDefs.cENEMY_WAVE_M_03		,	2), // ENEMIGO FILA BLINDADA FILA SIN ATACAR
															new stGAME_WAVE(typeof(clEnemyDefs),		clEnemyDefs.cENEMY_WAVE_M_01		,	2), // ENEMIGO CIRULAR ARCO CENTER
															new stGAME_WAVE(typeof(clEnemyDefs),		clEnemyDefs.cENEMY_WAVE_M_02		,	2), // ENEMIGO FILA MASA INDEPENDIENTE
															new stGAME_WAVE(typeof(clZoneDefs),			clZoneDefs.cZONE_WAVE_N				,	0), // MUNDO N CRUDO TIROTEO MUCHO
															new stGAME_WAVE(typeof(clEnemyDefs),		clEnemyDefs.cENEMY_WAVE_M_01		,	2), // ENEMIGO CIRULAR ARCO CENTER
															new stGAME_WAVE(typeof(clEnemyDefs),		clEnemyDefs.cENEMY_WAVE_M_04		,	2), // ENEMIGO ARCO MASA INDEPENDIENTE
															new stGAME_WAVE(typeof(clEnemyDefs),		clEnemyDefs.cENEMY_WAVE_M_01		,	2), // ENEMIGO CIRULAR ARCO CENTER
															new stGAME_WAVE(typeof(clEnemyDefs),		clEnemyDefs.cENEMY_WAVE_M_02		,	2), // ENEMIGO FILA MASA INDEPENDIENTE
															new stGAME_WAVE(typeof(clZoneDefs),			clZoneDefs.cZONE_WAVE_N				,	0), // MUNDO N CRUDO TIROTEO MUCHO
															new stGAME_WAVE(typeof(clEnemyDefs),		clEnemyDefs.cENEMY_WAVE_M_01		,	2), // ENEMIGO CIRULAR ARCO CENTER
															new stGAME_WAVE(typeof(clZoneDefs),			clZoneDefs.cZONE_WAVE_O_01			,	0), // ZONA - MUNDO O MEDIO
															new stGAME_WAVE(typeof(clEnemyDefs),		clEnemyDefs.cENEMY_WAVE_M_03		,	2), // ENEMIGO FILA BLINDADA FILA SIN ATACAR
															new stGAME_WAVE(typeof(clZoneDefs),			clZoneDefs.cZONE_WAVE_L				,	0), // ZONA - MUNDO L ARRIBA
															new stGAME_WAVE(typeof(clEnemyDefs),		clEnemyDefs.cENEMY_WAVE_M_02		,	2), // ENEMIGO FILA MASA INDEPENDIENTE
															new stGAME_WAVE(typeof(clZoneDefs),			clZoneDefs.cZONE_WAVE_L				,	3), // ZONA - MUNDO L ARRIBA
															new stGAME_WAVE(typeof(clDummyDefs),		clDummyDefs.cDUMMY_WAVE_A			,	4)
		},

		new stGAME_WAVE[]{	new stGAME_WAVE(typeof(clZoneDefs),			clZoneDefs.cZONE_WAVE_Q				,	0), // ZONA - MUNDO Q CENTRO INFERIOR
															new stGAME_WAVE(typeof(clEnemyDefs),		clEnemyDefs.cENEMY_WAVE_L			,	2), // ENEMIGOS MASA CENTRO RADIAL
															new stGAME_WAVE(typeof(clBarrierDefs),		clBarrierDefs.cBARRIER_WAVE_J		,	4), // BARRERA GIRO TRIPLE
															new stGAME_WAVE(typeof(clZoneDefs),			clZoneDefs.cZONE_WAVE_P				,	1), // ZONA - MUNDO P CENTRADO
															new stGAME_WAVE(typeof(clZoneDefs),			clZoneDefs.cZONE_WAVE_Q				,	4), // ZONA - MUNDO Q CENTRO INFERIOR
															new stGAME_WAVE(typeof(clZoneDefs),			clZoneDefs.cZONE_WAVE_P				,	5), // ZONA - MUNDO P CENTRADO
															new stGAME_WAVE(typeof(clBarrierDefs),		clBarrierDefs.cBARRIER_WAVE_J		,	3), // BARRERA GIRO TRIPLE
															new stGAME_WAVE(typeof(clZoneDefs),			clZoneDefs.cZONE_WAVE_R_01			,	1), // ZONA - MUNDO R ENERGIA
															new stGAME_WAVE(typeof(clZoneDefs),			clZoneDefs.cZONE_WAVE_K				,	1), // ZONA - RECARGA COMPLETA
															new stGAME_WAVE(typeof(clZoneDefs),			clZoneDefs.cZONE_WAVE_L				,	3), // ZONA - MUNDO L  
															new stGAME_WAVE(typeof(clZoneDefs),			clZoneDefs.cZONE_WAVE_O				,	2), // ZONA - MUNDO O
															new stGAME_WAVE(typeof(clZoneDefs),			clZoneDefs.cZONE_WAVE_C				,	2), // ZONA - ENERGIA
															new stGAME_WAVE(typeof(clZoneDefs),			clZoneDefs.cZONE_WAVE_L				,	3), // ZONA - MUNDO L  
															new stGAME_WAVE(typeof(clBarrierDefs),		clBarrierDefs.cBARRIER_WAVE_M		,	1), // BARRERA CRUDO ENERGIA
															new stGAME_WAVE(typeof(clZoneDefs),			clZoneDefs.cZONE_WAVE_L				,	3), // ZONA - MUNDO L ARRIBA
															new stGAME_WAVE(typeof(clDummyDefs),		clDummyDefs.cDUMMY_WAVE_A			,	4)
		},

		new stGAME_WAVE[]{	new stGAME_WAVE(typeof(clZoneDefs),			clZoneDefs.cZONE_WAVE_A				,	0), // ZONA - MUNDO A CENTRO
															new stGAME_WAVE(typeof(clEnemyDefs),		clEnemyDefs.cENEMY_WAVE_K			,	0), // ENEMIGO CON ESCUDO
															new stGAME_WAVE(typeof(clZoneDefs),			clZoneDefs.cZONE_WAVE_L				,	2), // ZONA - MUNDO L ARRIBA
															new stGAME_WAVE(typeof(clZoneDefs),			clZoneDefs.cZONE_WAVE_L				,	4), // ZONA - MUNDO L ARRIBA
															new stGAME_WAVE(typeof(clBarrierDefs),		clBarrierDefs.cBARRIER_WAVE_K		,	0), // PORTAL-BARRERA DE ENEMIGOS CON ESCUDOS
															new stGAME_WAVE(typeof(clZoneDefs),			clZoneDefs.cZONE_WAVE_O				,	4), // ZONA - MUNDO O
															new stGAME_WAVE(typeof(clZoneDefs),			clZoneDefs.cZONE_WAVE_L				,	3), // ZONA - MUNDO L ARRIBA
															new stGAME_WAVE(typeof(clBarrierDefs),		clBarrierDefs.cBARRIER_WAVE_K		,	2), // PORTAL-BARRERA DE ENEMIGOS CON ESCUDOS
															new stGAME_WAVE(typeof(clZoneDefs),			clZoneDefs.cZONE_WAVE_G				,	2), // ZONA - MUNDO G CENTRO
															new stGAME_WAVE(typeof(clZoneDefs),			clZoneDefs.cZONE_WAVE_A				,	3.2f), // ZONA - MUNDO A CENTRO
															new stGAME_WAVE(typeof(clBarrierDefs),		clBarrierDefs.cBARRIER_WAVE_L		,	3.5f), // BARRERA ESCUDOS INFINITO
															new stGAME_WAVE(typeof(clZoneDefs),			clZoneDefs.cZONE_WAVE_L				,	0), // ZONA - MUNDO L ARRIBA
															new stGAME_WAVE(typeof(clDummyDefs),		clDummyDefs.cDUMMY_WAVE_A			,	4)
		},

		new stGAME_WAVE[]{	new stGAME_WAVE(typeof(clZoneDefs),			clZoneDefs.cZONE_WAVE_C				,	0), // ZONA - MUNDO C
															new stGAME_WAVE(typeof(clBarrierDefs),		clBarrierDefs.cBARRIER_WAVE_I		,	0), // BARRERA - PORTAL ARRIBA
															new stGAME_WAVE(typeof(clEnemyDefs),		clEnemyDefs.cENEMY_WAVE_G			,	5), // ENEMIGO IRREGULAR ENORME
															new stGAME_WAVE(typeof(clZoneDefs),			clZoneDefs.cZONE_WAVE_A_03			,	4), // ZONA - MUNDO A CENTRO FRONTAL
															new stGAME_WAVE(typeof(clZoneDefs),			clZoneDefs.cZONE_WAVE_N_03			,	4), // DOS ESCOP  TIROTEO INTENSO
															new stGAME_WAVE(typeof(clZoneDefs),			clZoneDefs.cZONE_WAVE_K				,	8), // ZONA - RECARGA COMPLETA
															new stGAME_WAVE(typeof(clZoneDefs),			clZoneDefs.cZONE_WAVE_N				,	3), // ZONA - MUNDO N MEDIO CRUDO
															new stGAME_WAVE(typeof(clEnemyDefs),		clEnemyDefs.cENEMY_WAVE_S_01		,	3), // ENEMIGO REPELENTE INFINITE
															new stGAME_WAVE(typeof(clZoneDefs),			clZoneDefs.cZONE_WAVE_R_01			,	0), // ZONA - MUNDO R ENERGIA
															new stGAME_WAVE(typeof(clZoneDefs),			clZoneDefs.cZONE_WAVE_Q_01			,	2), // ZONA - MUNDO Q
															new stGAME_WAVE(typeof(clDummyDefs),		clDummyDefs.cDUMMY_WAVE_A			,	2.5f)
		},
		new stGAME_WAVE[]{	new stGAME_WAVE(typeof(clZoneDefs),			clZoneDefs.cZONE_WAVE_Q_01			,	0), // ZONA - MUNDO Q
															new stGAME_WAVE(typeof(clEnemyDefs),		clEnemyDefs.cENEMY_WAVE_I			,	2), // ENEMIGO SELFDESTRUCT
															new stGAME_WAVE(typeof(clZoneDefs),			clZoneDefs.cZONE_WAVE_N				,	3), // ZONA - MUNDO 
															new stGAME_WAVE(typeof(clBarrierDefs),		clBarrierDefs.cBARRIER_WAVE_J		,	2), // ZONA - MUNDO 
															new stGAME_WAVE(typeof(clZoneDefs),			clZoneDefs.cZONE_WAVE_O				,	0), // ZONA - MUNDO O
															new stGAME_WAVE(typeof(clZoneDefs),			clZoneDefs.cZONE_WAVE_N				,	5), // ZONA - MUNDO 
															new stGAME_WAVE(typeof(clZoneDefs),			clZoneDefs.cZONE_WAVE_N				,	5), // ZONA - MUNDO 
															new stGAME_WAVE(typeof(clZoneDefs),			clZoneDefs.cZONE_WAVE_K				,	1.5f), // ZONA - RECARGA COMPLETA
															new stGAME_WAVE(typeof(clZoneDefs),			clZoneDefs.cZONE_WAVE_N				,	0.5f), // ZONA - MUNDO 
															new stGAME_WAVE(typeof(clDummyDefs),		clDummyDefs.cDUMMY_WAVE_A			,	3)
		},
		new stGAME_WAVE[]{	new stGAME_WAVE(typeof(clBarrierDefs),		clBarrierDefs.cBARRIER_WAVE_O		,	0), // BARRERA - PORTAL (A CERRADO)
															new stGAME_WAVE(typeof(clEnemyDefs),		clEnemyDefs.cENEMY_WAVE_S_02		,	1), // ENEMIGO REPELENTE PROBLEMATICO SIN ATACAR
															new stGAME_WAVE(typeof(clZoneDefs),			clZoneDefs.cZONE_WAVE_N				,	3), // ZONA - MUNDO N CRUDO
															new stGAME_WAVE(typeof(clEnemyDefs),		clEnemyDefs.cENEMY_WAVE_N_01		,	1), // ENEMIGO MUCHO DISPARO
															new stGAME_WAVE(typeof(clZoneDefs),			clZoneDefs.cZONE_WAVE_N				,	1), // ZONA - MUNDO N CRUDO
															new stGAME_WAVE(typeof(clZoneDefs),			clZoneDefs.cZONE_WAVE_N				,	2), // ZONA - MUNDO N CRUDO
															new stGAME_WAVE(typeof(clBarrierDefs),		clBarrierDefs.cBARRIER_WAVE_O		,	2), // BARRERA - PORTAL (A ABIERTO)
															new stGAME_WAVE(typeof(clEnemyDefs),		clEnemyDefs.cENEMY_WAVE_S_03		,	1), // ENEMIGO REPELENTE SIN ATACAR PURO Y PROLONGADO
															new stGAME_WAVE(typeof(clZoneDefs),			clZoneDefs.cZONE_WAVE_N_01			,	3), // ZONA - MUNDO N CRUDO
															new stGAME_WAVE(typeof(clEnemyDefs),		clEnemyDefs.cENEMY_WAVE_R_02		,	0), // ENEMIGO RULETA RUSA
															new stGAME_WAVE(typeof(clZoneDefs),			clZoneDefs.cZONE_WAVE_A_01			,	5), // ZONA - MUNDO A CENTRO
															new stGAME_WAVE(typeof(clZoneDefs),			clZoneDefs.cZONE_WAVE_N_01			,	1), // ZONA - MUNDO N CRUDO
															new stGAME_WAVE(typeof(clBarrierDefs),		clBarrierDefs.cBARRIER_WAVE_O		,	5), // BARRERA - PORTAL (A ABIERTO)
															new stGAME_WAVE(typeof(clEnemyDefs),		clEnemyDefs.cENEMY_WAVE_S_04		,	1), // ENEMIGO REPELENTE CON ATAQUE CENTRAL
															new stGAME_WAVE(typeof(clZoneDefs),			clZoneDefs.cZONE_WAVE_N_01			,	3), // ZONA - MUNDO N CRUDO
															new stGAME_WAVE(typeof(clZoneDefs),			clZoneDefs.cZONE_WAVE_A_01			,	5), // ZONA - MUNDO A CENTRO
															new stGAME_WAVE(typeof(clZoneDefs),			clZoneDefs.cZONE_WAVE_O				,	1), // ZONA - MUNDO O
															new stGAME_WAVE(typeof(clDummyDefs),		clDummyDefs.cDUMMY_WAVE_A			,	3.5f)

		},
		new stGAME_WAVE[]{	new stGAME_WAVE(typeof(clBarrierDefs),		clBarrierDefs.cBARRIER_WAVE_P		,	0), // BARRERA - PORTAL
															new stGAME_WAVE(typeof(clEnemyDefs),		clEnemyDefs.cENEMY_WAVE_N_02		,	1), // ENEMIGO MUCHO DISPARO
															new stGAME_WAVE(typeof(clZoneDefs),			clZoneDefs.cZONE_WAVE_X				,	0), // ZONA - MUNDO X IGNORADA
															new stGAME_WAVE(typeof(clEnemyDefs),		clEnemyDefs.cENEMY_WAVE_H_02		,	17), // ENEMIGO ORBITA MULTIPLE TIRO ALEATORIO
															new stGAME_WAVE(typeof(clZoneDefs),			clZoneDefs.cZONE_WAVE_A_01			,	1), // ZONA - MUNDO A CENTRO
															new stGAME_WAVE(typeof(clEnemyDefs),		clEnemyDefs.cENEMY_WAVE_H_02		,	1), // ENEMIGO ORBITA MULTIPLE TIRO ALEATORIO
															new stGAME_WAVE(typeof(clZoneDefs),			clZoneDefs.cZONE_WAVE_I				,	1), // ZONA - MUNDO I ORBITA DOBLE
															new stGAME_WAVE(typeof(clEnemyDefs),		clEnemyDefs.cENEMY_WAVE_H_02		,	1), // ENEMIGO ORBITA MULTIPLE TIRO ALEATORIO
															new stGAME_WAVE(typeof(clZoneDefs),			clZoneDefs.cZONE_WAVE_N_04			,	1), // ZONA - MUNDO N CON RUIDO
															new stGAME_WAVE(typeof(clEnemyDefs),		clEnemyDefs.cENEMY_WAVE_H_02		,	1), // ENEMIGO ORBITA MULTIPLE TIRO ALEATORIO
															new stGAME_WAVE(typeof(clZoneDefs),			clZoneDefs.cZONE_WAVE_O_01			,	1), // ZONA - MUNDO O GIROS
															new stGAME_WAVE(typeof(clEnemyDefs),		clEnemyDefs.cENEMY_WAVE_K_01		,	1), // ENEMIGO ESCUDO MANEJABLE
															new stGAME_WAVE(typeof(clZoneDefs),			clZoneDefs.cZONE_WAVE_N_01			,	1), // ZONA - MUNDO N CON RUIDO
															new stGAME_WAVE(typeof(clZoneDefs),			clZoneDefs.cZONE_WAVE_X_01			,	5), // ZONA - MUNDO X IGNORADA
															new stGAME_WAVE(typeof(clDummyDefs),		clDummyDefs.cDUMMY_WAVE_A			,	4)
		},

	};

	/// <summary>
	/// Four boss arrays, one for each clBossDefs wave A to D, share a 14-entry layout: a zone wave
	/// at 1, the boss at 2, nine zone waves at 4 and then 5, and three clDummyDefs entries at 1000,
	/// 0.5 and 0.5. That 1000 is far larger than any other release value in these tables. The
	/// middle zone waves differ only among N and O variants, and the second, third and fourth
	/// arrays are identical apart from the boss wave.
	/// </summary>
	public static stGAME_WAVE[][] cWAVE_BOSS = {
		new stGAME_WAVE[]{	new stGAME_WAVE(typeof(clZoneDefs),			clZoneDefs.cZONE_WAVE_A				,	1),
															new stGAME_WAVE(typeof(clBossDefs),			clBossDefs.cBOSS_WAVE_A				,	2),
															new stGAME_WAVE(typeof(clZoneDefs),			clZoneDefs.cZONE_WAVE_N_01			,	4),
															new stGAME_WAVE(typeof(clZoneDefs),			clZoneDefs.cZONE_WAVE_O				,	5),
															new stGAME_WAVE(typeof(clZoneDefs),			clZoneDefs.cZONE_WAVE_N				,	5),
															new stGAME_WAVE(typeof(clZoneDefs),			clZoneDefs.cZONE_WAVE_O				,	5),
															new stGAME_WAVE(typeof(clZoneDefs),			clZoneDefs.cZONE_WAVE_N_02			,	5),
															new stGAME_WAVE(typeof(clZoneDefs),			clZoneDefs.cZONE_WAVE_N				,	5),
															new stGAME_WAVE(typeof(clZoneDefs),			clZoneDefs.cZONE_WAVE_O				,	5),
															new stGAME_WAVE(typeof(clZoneDefs),			clZoneDefs.cZONE_WAVE_N				,	5),
															new stGAME_WAVE(typeof(clZoneDefs),			clZoneDefs.cZONE_WAVE_O_01			,	5),
															new stGAME_WAVE(typeof(clDummyDefs),		clDummyDefs.cDUMMY_WAVE_A			,	1000),
															new stGAME_WAVE(typeof(clDummyDefs),		clDummyDefs.cDUMMY_WAVE_A			,	0.5f),
															new stGAME_WAVE(typeof(clDummyDefs),		clDummyDefs.cDUMMY_WAVE_A			,	0.5f)
		},

		new stGAME_WAVE[]{	new stGAME_WAVE(typeof(clZoneDefs),			clZoneDefs.cZONE_WAVE_A				,	1),
															new stGAME_WAVE(typeof(clBossDefs),			clBossDefs.cBOSS_WAVE_B				,	2),
															new stGAME_WAVE(typeof(clZoneDefs),			clZoneDefs.cZONE_WAVE_N_02			,	4),
															new stGAME_WAVE(typeof(clZoneDefs),			clZoneDefs.cZONE_WAVE_O				,	5),
															new stGAME_WAVE(typeof(clZoneDefs),			clZoneDefs.cZONE_WAVE_N_02			,	5),
															new stGAME_WAVE(typeof(clZoneDefs),			clZoneDefs.cZONE_WAVE_O				,	5),
															new stGAME_WAVE(typeof(clZoneDefs),			clZoneDefs.cZONE_WAVE_N				,	5),
															new stGAME_WAVE(typeof(clZoneDefs),			clZoneDefs.cZONE_WAVE_N_01			,	5),
															new stGAME_WAVE(typeof(clZoneDefs),			clZoneDefs.cZONE_WAVE_O				,	5),
															new stGAME_WAVE(typeof(clZoneDefs),			clZoneDefs.cZONE_WAVE_N_02			,	5),
															new stGAME_WAVE(typeof(clZoneDefs),			clZoneDefs.cZONE_WAVE_O				,	5),
															new stGAME_WAVE(typeof(clDummyDefs),		clDummyDefs.cDUMMY_WAVE_A			,	1000),
															new stGAME_WAVE(typeof(clDummyDefs),		clDummyDefs.cDUMMY_WAVE_A			,	0.5f),
															new stGAME_WAVE(typeof(clDummyDefs),		clDummyDefs.cDUMMY_WAVE_A			,	0.5f)
		},

		new stGAME_WAVE[]{	new stGAME_WAVE(typeof(clZoneDefs),			clZoneDefs.cZONE_WAVE_A				,	1),
															new stGAME_WAVE(typeof(clBossDefs),			clBossDefs.cBOSS_WAVE_C				,	2),
															new stGAME_WAVE(typeof(clZoneDefs),			clZoneDefs.cZONE_WAVE_N_02			,	4),
															new stGAME_WAVE(typeof(clZoneDefs),			clZoneDefs.cZONE_WAVE_O				,	5),
															new stGAME_WAVE(typeof(clZoneDefs),			clZoneDefs.cZONE_WAVE_N_02			,	5),
															new stGAME_WAVE(typeof(clZoneDefs),			clZoneDefs.cZONE_WAVE_O				,	5),
															new stGAME_WAVE(typeof(clZoneDefs),			clZoneDefs.cZONE_WAVE_N				,	5),
															new stGAME_WAVE(typeof(clZoneDefs),			clZoneDefs.cZONE_WAVE_N_01			,	5),
															new stGAME_WAVE(typeof(clZoneDefs),			clZoneDefs.cZONE_WAVE_O				,	5),
															new stGAME_WAVE(typeof(clZoneDefs),			clZoneDefs.cZONE_WAVE_N_02			,	5),
															new stGAME_WAVE(typeof(clZoneDefs),			clZoneDefs.cZONE_WAVE_O				,	5),
															new stGAME_WAVE(typeof(clDummyDefs),		clDummyDefs.cDUMMY_WAVE_A			,	1000),
															new stGAME_WAVE(typeof(clDummyDefs),		clDummyDefs.cDUMMY_WAVE_A			,	0.5f),
															new stGAME_WAVE(typeof(clDummyDefs),		clDummyDefs.cDUMMY_WAVE_A			,	0.5f)
		},

		new stGAME_WAVE[]{	new stGAME_WAVE(typeof(clZoneDefs),			clZoneDefs.cZONE_WAVE_A				,	1),
															new stGAME_WAVE(typeof(clBossDefs),			clBossDefs.cBOSS_WAVE_D				,	2),
															new stGAME_WAVE(typeof(clZoneDefs),			clZoneDefs.cZONE_WAVE_N_02			,	4),
															new stGAME_WAVE(typeof(clZoneDefs),			clZoneDefs.cZONE_WAVE_O				,	5),
															new stGAME_WAVE(typeof(clZoneDefs),			clZoneDefs.cZONE_WAVE_N_02			,	5),
															new stGAME_WAVE(typeof(clZoneDefs),			clZoneDefs.cZONE_WAVE_O				,	5),
															new stGAME_WAVE(typeof(clZoneDefs),			clZoneDefs.cZONE_WAVE_N				,	5),
															new stGAME_WAVE(typeof(clZoneDefs),			clZoneDefs.cZONE_WAVE_N_01			,	5),
															new stGAME_WAVE(typeof(clZoneDefs),			clZoneDefs.cZONE_WAVE_O				,	5),
															new stGAME_WAVE(typeof(clZoneDefs),			clZoneDefs.cZONE_WAVE_N_02			,	5),
															new stGAME_WAVE(typeof(clZoneDefs),			clZoneDefs.cZONE_WAVE_O				,	5),
															new stGAME_WAVE(typeof(clDummyDefs),		clDummyDefs.cDUMMY_WAVE_A			,	1000),
															new stGAME_WAVE(typeof(clDummyDefs),		clDummyDefs.cDUMMY_WAVE_A			,	0.5f),
															new stGAME_WAVE(typeof(clDummyDefs),		clDummyDefs.cDUMMY_WAVE_A			,	0.5f)
		}
	};

	// DEFINICION DE LA INFORMACION PARA CADA OLEADA Y ONDA OLEADA|MUNDO:NUMERO ENEMIGOS + TIEMPO DE ESPERA;
	public struct stGAME_WAVE{

		/// <summary>
		/// Gives the definitions class that pWave comes from. Every table entry passes typeof of
		/// the same class whose member it passes as the wave value, and new entries should keep
		/// that pairing.
		/// </summary>
		public System.Type	pType;
		/// <summary>
		/// Stored as object, so any value fits and the compiler does not check it against pType.
		/// Reading it back needs a cast chosen by pType, and a cast to the wrong type fails at run
		/// time with InvalidCastException.
		/// </summary>
		public object		pWave;
		/// <summary>
		/// A float, so the hard and boss tables can use fractions such as 0.5f. The Spanish comment
		/// above the struct calls this value a waiting time. Whole-number literals in the tables
		/// widen to float.
		/// </summary>
		public float		pTimeRelease;

		/// <summary>
		/// Assigns all three fields. Every table entry is built through this constructor. Because
		/// stGAME_WAVE is a struct, each array slot holds its own copy of the three fields rather
		/// than a reference.
		/// </summary>
		public stGAME_WAVE(System.Type aType, object aWave, float aTimeRelease){
			pType = aType;
			pWave = aWave;
			pTimeRelease = aTimeRelease;
		}
	};
	
	// DEFINICION PARA TODOS LOS ELEMENTOS DEL JUEGO
	public struct stElementDef
	{
		/// <summary>
		/// The fields are public and mutable. As with any struct, a copy taken from an array or
		/// returned by value changes independently of the original.
		/// </summary>
		public int		pID;
		public string	pName;
		public string	pAssetPath;
		public int 		pMaxDamage;
		public int		pPoints;
		
		/// <summary>
		/// The parameter order (id, name, max damage, points, asset path) differs from the field
		/// order, where the asset path comes third. aMaxDamage and aPoints are both int, so passing
		/// them in swapped order compiles without error and stores each value in the other field.
		/// </summary>
		public stElementDef(int aID, string aName, int aMaxDamage, int aPoints, string aAssetPath)
		{
			pID = aID;
			pName = aName;
			pMaxDamage = aMaxDamage;
			pPoints = aPoints;
			pAssetPath = aAssetPath;
		}
	};

};
