/*
 * Holds static tables for the seven tutorial types: an element definition for each, indexed by the
 * cTUTORIAL_ constants 0 to 6, and one wave per type. Each wave is an array of type IDs with
 * release times that the tutorial manager steps through, so a wave with one entry spawns a single
 * page.
 */
using UnityEngine;

public class clTutorialDefs
{
	public static readonly string cASSET_PATH = "Tutorial/Tutorial_";
	public const int cTYPE_COUNT = 7;
	public const int cTUTORIAL_A = 0;
	public const int cTUTORIAL_B = 1;
	public const int cTUTORIAL_C = 2;
	public const int cTUTORIAL_D = 3;
	public const int cTUTORIAL_E = 4;
	public const int cTUTORIAL_F = 5;
	public const int cTUTORIAL_G = 6;
	/// <summary>
	/// pTimeRelease is the time an entry must exceed, counted since the previous release in its
	/// wave, before its page is created.
	/// </summary>
	public struct stTutorialWaveDef
	{
		public int pID;
		public float pTimeRelease;
		public stTutorialWaveDef(int aID, float aTimeRelease)
		{
			pID = aID;
			pTimeRelease = aTimeRelease;
		}
	};
	public static clGameDefs.stElementDef[] cTYPES_DEF = new clGameDefs.stElementDef[cTYPE_COUNT]
	{
		new clGameDefs.stElementDef(0, "TUT_A", 0, 0, "A"),
		new clGameDefs.stElementDef(1, "TUT_B", 0, 0, "B"),
		new clGameDefs.stElementDef(2, "TUT_C", 0, 0, "C"),
		new clGameDefs.stElementDef(3, "TUT_D", 0, 0, "D"),
		new clGameDefs.stElementDef(4, "TUT_E", 0, 0, "E"),
		new clGameDefs.stElementDef(5, "TUT_F", 0, 0, "F"),
		new clGameDefs.stElementDef(6, "TUT_G", 0, 0, "G")
	};
	
	/// <summary>
	/// Every wave holds one entry at release time 0, and the manager's strict greater-than test
	/// still delays it by one frame.
	/// </summary>
	public static stTutorialWaveDef[] cTUTORIAL_WAVE_A = new stTutorialWaveDef[]
	{
		new stTutorialWaveDef(cTUTORIAL_A, 0.0f)	
	};
	
	public static stTutorialWaveDef[] cTUTORIAL_WAVE_B = new stTutorialWaveDef[]
	{
		new stTutorialWaveDef(cTUTORIAL_B, 0.0f)	
	};	
	
	public static stTutorialWaveDef[] cTUTORIAL_WAVE_C = new stTutorialWaveDef[]
	{
		new stTutorialWaveDef(cTUTORIAL_C, 0.0f)	
	};
	
	public static stTutorialWaveDef[] cTUTORIAL_WAVE_D = new stTutorialWaveDef[]
	{
		new stTutorialWaveDef(cTUTORIAL_D, 0.0f)	
	};
	
	public static stTutorialWaveDef[] cTUTORIAL_WAVE_E = new stTutorialWaveDef[]
	{
		new stTutorialWaveDef(cTUTORIAL_E, 0.0f)	
	};
	public static stTutorialWaveDef[] cTUTORIAL_WAVE_F = new stTutorialWaveDef[]
	{
		new stTutorialWaveDef(cTUTORIAL_F, 0.0f)	
	};	
	public static stTutorialWaveDef[] cTUTORIAL_WAVE_G = new stTutorialWaveDef[]
	{
		new stTutorialWaveDef(cTUTORIAL_G, 0.0f)	
	};	
}
