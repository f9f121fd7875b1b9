/*
 * Static data for mines: one mine type with its asset path and element definition, plus the wave
 * tables read by clMineManager. Each wave entry gives the mine type, the delay before its release
 * and the z angle that clMine.mDefaults turns the mine by. The delay counts from the wave's
 * previous release, or from queueing for the first entry. Waves A and B release twelve mines in
 * 30-degree steps, A counting up from 0 and B down from 360, which equals 0. Waves C and D stream
 * twelve mines at 0 and at 180 degrees, and wave E releases opposite pairs.
 */
using UnityEngine;

public class clMineDefs {

/// <summary>
/// With twelve entries at 0.15 seconds each, a circle wave finishes releasing after about 12 × 0.15
/// = 1.8 seconds, rounded up to whole frames.
/// </summary>
const float cTIME_GAP_SMALL = 0.15f;

public struct stMineWaveDef {
public int pID;
/// <summary>
/// Seconds to wait after the previous release. clMineManager restarts its timer at each release, so
/// a 0 releases on the next frame the wave is checked. Wave E uses this to pair mines: 90 degrees,
/// then 270 one frame later, with pairs half a second apart. It gives three such pairs, then three
/// 0/180 pairs, and repeats that once.
/// </summary>
public float pTimeRelease;
/// <summary>
/// Degrees about the z axis, passed as aAngle to clMine.mDefaults.
/// </summary>
public float pAngle;
public stMineWaveDef(int aID, float aTimeRelease, float aAngle) {
pID = aID;
pTimeRelease = aTimeRelease;
pAngle = aAngle;
}}

/// <summary>
/// Matches the number of entries in cTYPES_DEF.
/// </summary>
public const int cTYPE_COUNT = 1;

/// <summary>
/// The type id in every wave entry and the id passed to the asset manager when a mine is created.
/// </summary>
public const int cMINE_A = 0;

public static readonly string cASSET_PATH = "Mines/Mine_";

public static clGameDefs.stElementDef[] cTYPES_DEF = new clGameDefs.stElementDef[] {
	new clGameDefs.stElementDef(cMINE_A, "MIN_A", clGameDefs.enBoardZone.Center, clGameDefs.enElementSize.Normal, "A")
};

//Circle from LEFT
public static stMineWaveDef[] cMINE_WAVE_A = new stMineWaveDef[] {
	new stMineWaveDef(cMINE_A, cTIME_GAP_SMALL, 0f),
	new stMineWaveDef(cMINE_A, cTIME_GAP_SMALL, 30f),
	new stMineWaveDef(cMINE_A, cTIME_GAP_SMALL, 60f),
	new stMineWaveDef(cMINE_A, cTIME_GAP_SMALL, 90f),
	new stMineWaveDef(cMINE_A, cTIME_GAP_SMALL, 120f),
	new stMineWaveDef(cMINE_A, cTIME_GAP_SMALL, 150f),
	new stMineWaveDef(cMINE_A, cTIME_GAP_SMALL, 180f),
	new stMineWaveDef(cMINE_A, cTIME_GAP_SMALL, 210f),
	new stMineWaveDef(cMINE_A, cTIME_GAP_SMALL, 240f),
	new stMineWaveDef(cMINE_A, cTIME_GAP_SMALL, 270f),
	new stMineWaveDef(cMINE_A, cTIME_GAP_SMALL, 300f),
	new stMineWaveDef(cMINE_A, cTIME_GAP_SMALL, 330f)
};

//Circle from RIGHT
public static stMineWaveDef[] cMINE_WAVE_B = new stMineWaveDef[] {
	new stMineWaveDef(cMINE_A, cTIME_GAP_SMALL, 360f),
	new stMineWaveDef(cMINE_A, cTIME_GAP_SMALL, 330f),
	new stMineWaveDef(cMINE_A, cTIME_GAP_SMALL, 300f),
	new stMineWaveDef(cMINE_A, cTIME_GAP_SMALL, 270f),
	new stMineWaveDef(cMINE_A, cTIME_GAP_SMALL, 240f),
	new stMineWaveDef(cMINE_A, cTIME_GAP_SMALL, 210f),
	new stMineWaveDef(cMINE_A, cTIME_GAP_SMALL, 180f),
	new stMineWaveDef(cMINE_A, cTIME_GAP_SMALL, 150f),
	new stMineWaveDef(cMINE_A, cTIME_GAP_SMALL, 120f),
	new stMineWaveDef(cMINE_A, cTIME_GAP_SMALL, 90f),
	new stMineWaveDef(cMINE_A, cTIME_GAP_SMALL, 60f),
	new stMineWaveDef(cMINE_A, cTIME_GAP_SMALL, 30f)
};

/// <summary>
/// Twelve mines at the same 0-degree angle, one every half second, so they follow each other in a
/// line for about 6 seconds.
/// </summary>
public static stMineWaveDef[] cMINE_WAVE_C = new stMineWaveDef[] {
	new stMineWaveDef(cMINE_A, 0.50f, 0f),
	new stMineWaveDef(cMINE_A, 0.50f, 0f),
	new stMineWaveDef(cMINE_A, 0.50f, 0f),
	new stMineWaveDef(cMINE_A, 0.50f, 0f),
	new stMineWaveDef(cMINE_A, 0.50f, 0f),
	new stMineWaveDef(cMINE_A, 0.50f, 0f),
	new stMineWaveDef(cMINE_A, 0.50f, 0f),
	new stMineWaveDef(cMINE_A, 0.50f, 0f),
	new stMineWaveDef(cMINE_A, 0.50f, 0f),
	new stMineWaveDef(cMINE_A, 0.50f, 0f),
	new stMineWaveDef(cMINE_A, 0.50f, 0f),
	new stMineWaveDef(cMINE_A, 0.50f, 0f)
};

/// <summary>
/// Same as wave C, but at 180 degrees, the opposite side of the axis.
/// </summary>
public static stMineWaveDef[] cMINE_WAVE_D = new stMineWaveDef[] {
	new stMineWaveDef(cMINE_A, 0.50f, 180f),
	new stMineWaveDef(cMINE_A, 0.50f, 180f),
	new stMineWaveDef(cMINE_A, 0.50f, 180f),
	new stMineWaveDef(cMINE_A, 0.50f, 180f),
	new stMineWaveDef(cMINE_A, 0.50f, 180f),
	new stMineWaveDef(cMINE_A, 0.50f, 180f),
	new stMineWaveDef(cMINE_A, 0.50f, 180f),
	new stMineWaveDef(cMINE_A, 0.50f, 180f),
	new stMineWaveDef(cMINE_A, 0.50f, 180f),
	new stMineWaveDef(cMINE_A, 0.50f, 180f),
	new stMineWaveDef(cMINE_A, 0.50f, 180f),
	new stMineWaveDef(cMINE_A, 0.50f, 180f)
};

//Zig Zag Alternate from Bottom
public static stMineWaveDef[] cMINE_WAVE_E = new stMineWaveDef[] {
	new stMineWaveDef(cMINE_A, 0.50f, 90f),
	new stMineWaveDef(cMINE_A, 0f, 270f),
	new stMineWaveDef(cMINE_A, 0.50f, 90f),
	new stMineWaveDef(cMINE_A, 0f, 270f),
	new stMineWaveDef(cMINE_A, 0.50f, 90f),
	new stMineWaveDef(cMINE_A, 0f, 270f),
	new stMineWaveDef(cMINE_A, 0.50f, 0f),
	new stMineWaveDef(cMINE_A, 0f, 180f),
	new stMineWaveDef(cMINE_A, 0.50f, 0f),
	new stMineWaveDef(cMINE_A, 0f, 180f),
	new stMineWaveDef(cMINE_A, 0.50f, 0f),
	new stMineWaveDef(cMINE_A, 0f, 180f),
	new stMineWaveDef(cMINE_A, 0.50f, 90f),
	new stMineWaveDef(cMINE_A, 0f, 270f),
	new stMineWaveDef(cMINE_A, 0.50f, 90f),
	new stMineWaveDef(cMINE_A, 0f, 270f),
	new stMineWaveDef(cMINE_A, 0.50f, 90f),
	new stMineWaveDef(cMINE_A, 0f, 270f),
	new stMineWaveDef(cMINE_A, 0.50f, 0f),
	new stMineWaveDef(cMINE_A, 0f, 180f),
	new stMineWaveDef(cMINE_A, 0.50f, 0f),
	new stMineWaveDef(cMINE_A, 0f, 180f),
	new stMineWaveDef(cMINE_A, 0.50f, 0f),
	new stMineWaveDef(cMINE_A, 0f, 180f)
};
} //END
