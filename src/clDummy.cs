/*
 * Declares a dummy class with an empty body, plus static data for it: one type id, an asset path
 * prefix, its element definition and a one-entry release wave.
 */
using UnityEngine;

///////////////
//	Class	//
/////////////

public class clDummy : clMonoBase {
}

	
/////////////////
//	Definition	//
/////////////////

public class clDummyDefs {
	
	public const int	cTYPE_COUNT = 1;
	
	public const int	cDUMMY_A = 0;
	
	//
	//	ASSETS
	//
	public static readonly string	cASSET_PATH = "Dummies/Dummy_";
	
	//
	//	ASSETS DEFINITION
	//
	public static clGameDefs.stElementDef[] cTYPES_DEF = 
	{
		new clGameDefs.stElementDef( cDUMMY_A, "DMY_A", 0, 0, "A" ),
	};

	public struct stDummyWaveDef {
		public int	pID;
		public float pTimeRelease;
		public float pAngle;
		
		public stDummyWaveDef( int aID, float aTimeRelease, float aAngle ) {
			pID = aID;
			pTimeRelease = aTimeRelease;
			pAngle= aAngle;
		}
	}
	/// <summary>
	/// The single wave entry releases dummy 0 at time 0 with angle 0.
	/// </summary>
	public static stDummyWaveDef[] cDUMMY_WAVE_A = 
	{
		new stDummyWaveDef( 0, 0.0f, 0.0f ),
	};	
}
