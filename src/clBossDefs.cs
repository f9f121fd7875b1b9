/*
 * Static boss data: four type ids with their element definitions, an asset path prefix, and a
 * one-entry wave for each boss. clBossManager counts each entry's release time from the previous
 * release in the same wave, and mDefaults uses its angle as the boss's z rotation.
 */
using UnityEngine;

public class clBossDefs {
	
	public struct stBossWaveDef {
		
		public int pID;
		public float pTimeRelease;
		public float pAngle;

		public stBossWaveDef(int aID, float aTimeRelease, float aAngle) {
			
			pID = aID;
			pTimeRelease = aTimeRelease;
			pAngle = aAngle;
		}
	}
	
	public const int cTYPE_COUNT = 4;
	public const int cBOSS_A = 0;
	public const int cBOSS_B = 1;
	public const int cBOSS_C = 2;
	public const int cBOSS_D = 3;
	
	public static readonly string cASSET_PATH = "Bosses/Boss_";
	
	public static clGameDefs.stElementDef[] cTYPES_DEF = {
		new clGameDefs.stElementDef(cBOSS_A, "BOS_A", 0, 0, "A"),
		new clGameDefs.stElementDef(cBOSS_B, "BOS_B", 0, 0, "B"),
		new clGameDefs.stElementDef(cBOSS_C, "BOS_C", 0, 0, "C"),
		new clGameDefs.stElementDef(cBOSS_D, "BOS_D", 0, 0, "D")
	};
	
	/// <summary>
	/// With a release time of 0, the boss appears on the first queue pass after the wave is queued.
	/// </summary>
	public static stBossWaveDef[] cBOSS_WAVE_A = {
		new stBossWaveDef(cBOSS_A, 0.0f, 0.0f), // Time in seconds, Position in degrees.
	};
	
	public static stBossWaveDef[] cBOSS_WAVE_B = {
		new stBossWaveDef(cBOSS_B, 0.0f, 0.0f), // Time in seconds, Position in degrees.
	};
	
	public static stBossWaveDef[] cBOSS_WAVE_C = {
		new stBossWaveDef(cBOSS_C, 0.0f, 0.0f), // Time in seconds, Position in degrees.
	};
	
	public static stBossWaveDef[] cBOSS_WAVE_D = {
		new stBossWaveDef(cBOSS_D, 0.0f, 0.0f), // Time in seconds, Position in degrees.
	};
}
