/*
 * Ids for the eight projectile types with their asset path and element definitions, plus the table
 * of secondary shots and their rates.
 */
using UnityEngine;

public class clProjectileDefs {

/// <summary>
/// Equals the number of ids 0 to 7 and the number of entries in cTYPES_DEF.
/// </summary>
public const int cTYPE_COUNT = 8;

public const int cPROJECTILE_A = 0;
public const int cPROJECTILE_B = 1;
public const int cPROJECTILE_C = 2;
public const int cPROJECTILE_D = 3;
public const int cPROJECTILE_E = 4;
public const int cPROJECTILE_F = 5;
public const int cPROJECTILE_G = 6;
public const int cPROJECTILE_X = 7;


/// <summary>
/// Parallel to cSECONDARY_PROJECTILE_INDEX: entry i of both arrays belongs together. So slot 0
/// pairs 0.15 with cPROJECTILE_C and slot 4 pairs 0.1 with cPROJECTILE_G, and both arrays must keep
/// the same length of 5.
/// </summary>
public static float[] cSECONDARY_PROJECTILE_FIRE_RATE = new float[] { 0.15f, 0.1f, 0.5f, 0.4f, 0.1f };
public static int[] cSECONDARY_PROJECTILE_INDEX = new int[] { cPROJECTILE_C, cPROJECTILE_D, cPROJECTILE_E, cPROJECTILE_F, cPROJECTILE_G };
     
public static readonly string cASSET_PATH = "Projectiles/Projectile_";

public static clGameDefs.stElementDef[] cTYPES_DEF = new clGameDefs.stElementDef[] {
	new clGameDefs.stElementDef(cPROJECTILE_A, "PRO_A", clGameDefs.enBoardZone.Center, clGameDefs.enElementSize.Normal, "A"),
	new clGameDefs.stElementDef(cPROJECTILE_B, "PRO_B", clGameDefs.enBoardZone.Center, clGameDefs.enElementSize.Normal, "B"),
	new clGameDefs.stElementDef(cPROJECTILE_C, "PRO_C", clGameDefs.enBoardZone.Center, clGameDefs.enElementSize.Normal, "C"),
	new clGameDefs.stElementDef(cPROJECTILE_D, "PRO_D", clGameDefs.enBoardZone.Center, clGameDefs.enElementSize.Normal, "D"),
	new clGameDefs.stElementDef(cPROJECTILE_E, "PRO_E", clGameDefs.enBoardZone.Center, clGameDefs.enElementSize.Normal, "E"),
	new clGameDefs.stElementDef(cPROJECTILE_F, "PRO_F", clGameDefs.enBoardZone.Center, clGameDefs.enElementSize.Normal, "F"),
	new clGameDefs.stElementDef(cPROJECTILE_G, "PRO_G", clGameDefs.enBoardZone.Center, clGameDefs.enElementSize.Normal, "G"),
	new clGameDefs.stElementDef(cPROJECTILE_X, "PRO_X", clGameDefs.enBoardZone.Center, clGameDefs.enElementSize.Normal, "X"),
	 
};

} //END
