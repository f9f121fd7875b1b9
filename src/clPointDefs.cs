/*
 * Ids, score values, asset path and element definitions for the five point markers, plus a lookup
 * from score value to id.
 */
using UnityEngine;

public class clPointDefs {

public const int cTYPE_COUNT = 5;
	
public const int cPOINT_A = 0;
public const int cPOINT_B = 1;
public const int cPOINT_C = 2;
public const int cPOINT_D = 3;
public const int cPOINT_E = 4;

public static readonly string cASSET_PATH = "Points/Point_";


/// <summary>
/// Indexed by point id; for example, cPOINT_E is worth 10000.
/// </summary>
public static int[] cVALUES = new int[] {1000, 2000, 3000, 4000, 10000};

public static clGameDefs.stElementDef[] cTYPES_DEF = new clGameDefs.stElementDef[] {
	new clGameDefs.stElementDef(cPOINT_A, "PTS_A", clGameDefs.enBoardZone.Center, clGameDefs.enElementSize.Normal, "A"),
	new clGameDefs.stElementDef(cPOINT_B, "PTS_B", clGameDefs.enBoardZone.Center, clGameDefs.enElementSize.Normal, "B"),
	new clGameDefs.stElementDef(cPOINT_C, "PTS_C", clGameDefs.enBoardZone.Center, clGameDefs.enElementSize.Normal, "C"),
	new clGameDefs.stElementDef(cPOINT_D, "PTS_D", clGameDefs.enBoardZone.Center, clGameDefs.enElementSize.Normal, "D"),
	new clGameDefs.stElementDef(cPOINT_E, "PTS_E", clGameDefs.enBoardZone.Center, clGameDefs.enElementSize.Normal, "E")
};


/// <summary>
/// Returns the first id whose value equals aValue; an unknown value falls back to cPOINT_A. So 2000
/// gives 1 and 2500 gives 0.
/// </summary>
public static int mGetIDByValue(int aValue) {

	int _id = cPOINT_A;
	for(int _i = 0; _i < cVALUES.Length; _i++) {
		if (cVALUES[_i] == aValue) {
			return _i;
		}
	}
	return _id;
}
} //END
