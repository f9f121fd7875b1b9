/*
 * Holds game-wide state in static fields, so every caller shares one copy without needing an
 * instance. mReset returns the pause flag, the game flags and the score, energy, weapon and level
 * to their starting values, and it leaves quality as it is.
 */
using UnityEngine;

//*****************************************************************************	***
//		D E S C R I P T I O N
//*****************************************************************************	***
//@@@	Store default and current game data

public class clGameData
{
	//*****************************************************************************	***
	//		T Y P E   D E C L A R A T I O N S 
	//*****************************************************************************	***
	public static class enObjectType
	{
		public const int Player			= clGameDefs.cGAME_ELEMENT_PLAYER;
		public const int Barrier		= clGameDefs.cGAME_ELEMENT_BARRIER;
		public const int Enemy			= clGameDefs.cGAME_ELEMENT_ENEMY;
		public const int Boss			= clGameDefs.cGAME_ELEMENT_BOSS;
		public const int Mine			= clGameDefs.cGAME_ELEMENT_MINE;
		public const int Zone			= clGameDefs.cGAME_ELEMENT_ZONE;
		public const int Tutorial		= clGameDefs.cGAME_ELEMENT_TUTORIAL;
		public const int Projectile		= clGameDefs.cGAME_ELEMENT_PROJECTILE;
		public const int Particle		= clGameDefs.cGAME_ELEMENT_PARTICLE;
	}

	public enum enGameMode
	{
		/// <summary>
		/// Null is 0, so a freshly created stGame has mode Null and start Null.
		/// </summary>
		Null			= 0,
		Run,
		End
	}

	public enum enGameQuality
	{
		Null			= 0,
		Low,
		Med,
		High
	}

	public enum enGameStart
	{
		Null			= 0,
		Tutorial,
		Normal		
	}
		
	public struct	stGame
	{
		public	enGameMode		pMode;
		public	enGameStart		pStart;
		public	bool			pCountScore;
		public	bool			pRunning;
		public	bool			pShowPoints;

		public	bool			pRated;					
		public	bool			pPaused;	
	}		

	public struct stProperties
	{		
		public	int				pScore;
		public	int				pEnergy;
		public	int				pWeapon;
		public	int				pLevel;
	}

	//---------------------------------------
	//		P U B L I C   D E C L A R A T I O N S 
	//---------------------------------------	
	public	static bool						pPaused					= false;
	/// <summary>
	/// mReset does not touch quality, so it keeps its value across resets.
	/// </summary>
	public	static enGameQuality			pQuality				= enGameQuality.High;
	public  static stProperties				pProperties				= new stProperties();
	public	static stGame					pGame					= new stGame();		
		

	//=============================================================================
	//	mReset()
	//=============================================================================	
	public static void mReset()
	{
		pPaused							= false;
		pProperties						= new stProperties();		
		// A new stGame sets mode and start to Null and every flag, including its own pPaused, to
		// false.
		pGame							= new stGame();						

		// new stProperties() zeroes every field, so the weapon stays 0; energy starts at 100 and
		// level at 1.
		pProperties.pEnergy				= 100;
		pProperties.pScore				= 0;
		pProperties.pLevel				= 1;		
	}

}
