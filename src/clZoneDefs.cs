/*
 * Static tables for the zone hazards: eight segment positions on a small ring around a centre,
 * colour zone IDs, segment orders called patterns, and timed waves built from them. clZoneManager
 * takes one wave array per queued entry and starts its steps in order, each once the set delay
 * since the previous step's start has passed. For each step it spawns every segment of the step's
 * pattern at cPOSITIONS, using the material for the step's zone ID. Segment constants index
 * cPOSITIONS, cTYPES_DEF and the patterns, and zone constants index the manager's material array.
 */
using UnityEngine;
 
 
public class clZoneDefs
{
    public static readonly string   cASSET_PATH = "Zones/Zone_";
 
    /// <summary>
    /// Eight segment types, matching the eight entries of cPOSITIONS and cTYPES_DEF and the segment
    /// constants 0 to 7.
    /// </summary>
    public const int cTYPE_COUNT = 8;
    /// <summary>
    /// Five materials, one per zone ID 0 to 4; clZoneManager sizes its material array with this, so
    /// a new zone ID needs this count raised and a material loaded for it.
    /// </summary>
    public const int cMATERIAL_COUNT = 5;
 
    //Zone
    public const int cZONE_A = 0;
    /// <summary>
    /// Zone IDs pick the colour: clZoneManager loads green, red, orange, purple and blue materials
    /// for A to E.
    /// </summary>
    public const int cZONE_B = 1;
    public const int cZONE_C = 2;
    public const int cZONE_D = 3;
    public const int cZONE_E = 4;
 
    /// <summary>
    /// Segment IDs run 0 to 7 by chained increments, so reordering them shifts every later value;
    /// each ID is the index into cPOSITIONS and cTYPES_DEF and is passed to the asset manager when
    /// spawning.
    /// </summary>
    public const int  cZONE_SEGMENT_A = 0;
    public const int  cZONE_SEGMENT_B = cZONE_SEGMENT_A + 1;
    public const int  cZONE_SEGMENT_C = cZONE_SEGMENT_B + 1;
    public const int  cZONE_SEGMENT_D = cZONE_SEGMENT_C + 1;
    public const int  cZONE_SEGMENT_E = cZONE_SEGMENT_D + 1;
    public const int  cZONE_SEGMENT_F = cZONE_SEGMENT_E + 1;
    public const int  cZONE_SEGMENT_G = cZONE_SEGMENT_F + 1;
    public const int  cZONE_SEGMENT_H = cZONE_SEGMENT_G + 1;
 
    /// <summary>
    /// Offsets of the eight segments from the centre, indexed by segment ID, going clockwise from
    /// the top with x right and y up: A top (0, 0.04), C right, E bottom, G left, with B, D, F and
    /// H at the corners. The cells form a square, so a corner such as (0.04, 0.04) lies about 0.057
    /// from the centre against 0.04 for a side.
    /// </summary>
    public static Vector3[] cPOSITIONS = {
        new Vector3(0f,		  0.04f, 0f),
        new Vector3(0.04f, 0.04f, 0f),
        new Vector3(0.04f, 0f,    0f),
        new Vector3(0.04f, -0.04f, 0f),
        new Vector3(0f,		-0.04f, 0f),
        new Vector3(-0.04f, -0.04f, 0f),
        new Vector3(-0.04f, 0f,    0f),
        new Vector3(-0.04f, 0.04f, 0f)
        };                                          
 
    /// <summary>
    /// One element definition per segment, in segment ID order so each entry's array index equals
    /// its ID.
    /// </summary>
    public static clGameDefs.stElementDef[] cTYPES_DEF = {
		new clGameDefs.stElementDef(cZONE_SEGMENT_A, "ZON_A", 0, 0, "A"),
		new clGameDefs.stElementDef(cZONE_SEGMENT_B, "ZON_B", 0, 0, "B"),
		new clGameDefs.stElementDef(cZONE_SEGMENT_C, "ZON_C", 0, 0, "C"),
		new clGameDefs.stElementDef(cZONE_SEGMENT_D, "ZON_D", 0, 0, "D"),
		new clGameDefs.stElementDef(cZONE_SEGMENT_E, "ZON_E", 0, 0, "E"),
		new clGameDefs.stElementDef(cZONE_SEGMENT_F, "ZON_F", 0, 0, "F"),
		new clGameDefs.stElementDef(cZONE_SEGMENT_G, "ZON_G", 0, 0, "G"),
		new clGameDefs.stElementDef(cZONE_SEGMENT_H, "ZON_H", 0, 0, "H")
    };
 
    /// <summary>
    /// One step of a wave: which zone colour, which segment order, and two delays.
    /// </summary>
    public struct stZoneWaveDef
    {
        /// <summary>
        /// Zone ID; selects the colour material in clZoneManager.
        /// </summary>
        public int pZoneID;
        /// <summary>
        /// Segment IDs, spawned in this order.
        /// </summary>
        public int[] pPattern;
        /// <summary>
        /// Seconds to wait, counted from the start of the previous step in the same array, because
        /// the counter is reset when a step starts; zero starts the step in the same frame as the
        /// one before it.
        /// </summary>
        public float pTimeSpawnWave;
        /// <summary>
        /// Seconds between segments within the pattern; zero, as in every wave here, spawns the
        /// whole pattern in one frame.
        /// </summary>
        public float pTimeSpawnPattern;
 
        /// <summary>
        /// The arguments put the wave delay before the pattern and the pattern delay last, unlike
        /// the field order.
        /// </summary>
        public stZoneWaveDef(int aZoneID, float aTimeSpawnWave, int[] aPattern, float aTimeSpawnPattern)
        {
            pZoneID = aZoneID;
            pPattern = aPattern;
            pTimeSpawnWave = aTimeSpawnWave;
            pTimeSpawnPattern = aTimeSpawnPattern;
        }
    }
 
    /// <summary>
    /// All eight segments, from the right side going anticlockwise: right, top-right, top,
    /// top-left, left, bottom-left, bottom, bottom-right.
    /// </summary>
    public static int[] cZONE_PATTERN_A = {cZONE_SEGMENT_C, cZONE_SEGMENT_B, cZONE_SEGMENT_A, cZONE_SEGMENT_H, cZONE_SEGMENT_G, cZONE_SEGMENT_F, cZONE_SEGMENT_E, cZONE_SEGMENT_D};
    /// <summary>
    /// B is the four side cells (right, top, left, bottom) and C the four corners; together they
    /// cover all eight.
    /// </summary>
    public static int[] cZONE_PATTERN_B = {cZONE_SEGMENT_C, cZONE_SEGMENT_A, cZONE_SEGMENT_G, cZONE_SEGMENT_E};
    public static int[] cZONE_PATTERN_C = {cZONE_SEGMENT_B, cZONE_SEGMENT_H, cZONE_SEGMENT_F, cZONE_SEGMENT_D};
    /// <summary>
    /// D is top and bottom, E is right and left.
    /// </summary>
    public static int[] cZONE_PATTERN_D = {cZONE_SEGMENT_A, cZONE_SEGMENT_E};
    public static int[] cZONE_PATTERN_E = {cZONE_SEGMENT_C, cZONE_SEGMENT_G};
    /// <summary>
    /// F is the upper half from right round to top-left, G the lower half from left round to
    /// bottom-right; together they cover all eight.
    /// </summary>
    public static int[] cZONE_PATTERN_F = {cZONE_SEGMENT_C, cZONE_SEGMENT_B, cZONE_SEGMENT_A, cZONE_SEGMENT_H};
    public static int[] cZONE_PATTERN_G = {cZONE_SEGMENT_G, cZONE_SEGMENT_F, cZONE_SEGMENT_E, cZONE_SEGMENT_D};
    
    /// <summary>
    /// Single-step waves spawn one pattern in one zone colour as soon as they start.
    /// </summary>
    public static stZoneWaveDef[] cZONE_WAVE_A = { new stZoneWaveDef(cZONE_A, 0f, cZONE_PATTERN_A, 0f)};
    public static stZoneWaveDef[] cZONE_WAVE_A_01 = { new stZoneWaveDef(cZONE_A, 0f, cZONE_PATTERN_B, 0f) };
    public static stZoneWaveDef[] cZONE_WAVE_A_02 = { new stZoneWaveDef(cZONE_A, 0f, cZONE_PATTERN_D, 0f) };
    /// <summary>
    /// Green top and bottom at once, then about half a second later the four green side cells,
    /// which include top and bottom again.
    /// </summary>
    public static stZoneWaveDef[] cZONE_WAVE_A_03 = { new stZoneWaveDef(cZONE_A, 0f, cZONE_PATTERN_D, 0f), new stZoneWaveDef(cZONE_A, 0.5f, cZONE_PATTERN_B, 0f) };

    public static stZoneWaveDef[] cZONE_WAVE_B = {new stZoneWaveDef(cZONE_B, 0f, cZONE_PATTERN_A, 0f)};
    /// <summary>
    /// Delays add up from step to step: B's sides at 0 s, C's corners at 0.5 s, and the full ring
    /// at 1.5 s, because the 1 s counts from the corners' start, not from the wave's start.
    /// </summary>
    public static stZoneWaveDef[] cZONE_WAVE_C = {new stZoneWaveDef(cZONE_A, 0f, cZONE_PATTERN_B, 0f), new stZoneWaveDef(cZONE_A, 0.5f, cZONE_PATTERN_C, 0f), new stZoneWaveDef(cZONE_A, 1f, cZONE_PATTERN_A, 0f)};
    public static stZoneWaveDef[] cZONE_WAVE_D = {new stZoneWaveDef(cZONE_B, 0f, cZONE_PATTERN_B, 0f), new stZoneWaveDef(cZONE_B, 0.5f, cZONE_PATTERN_C, 0f), new stZoneWaveDef(cZONE_B, 1f, cZONE_PATTERN_A, 0f)};
    /// <summary>
    /// Red top-bottom and right-left pairs alternate every half second, three times each, so the
    /// last pair starts about 2.5 s after the first.
    /// </summary>
    public static stZoneWaveDef[] cZONE_WAVE_E = { new stZoneWaveDef(cZONE_B, 0f, cZONE_PATTERN_D, 0f), new stZoneWaveDef(cZONE_B, 0.5f, cZONE_PATTERN_E, 0f), new stZoneWaveDef(cZONE_B, 0.5f, cZONE_PATTERN_D, 0f), new stZoneWaveDef(cZONE_B, 0.5f, cZONE_PATTERN_E, 0f), new stZoneWaveDef(cZONE_B, 0.5f, cZONE_PATTERN_D, 0f), new stZoneWaveDef(cZONE_B, 0.5f, cZONE_PATTERN_E, 0f) };
    /// <summary>
    /// A green full ring, then red corners one second later.
    /// </summary>
    public static stZoneWaveDef[] cZONE_WAVE_F = { new stZoneWaveDef(cZONE_A, 0f, cZONE_PATTERN_A, 0f), new stZoneWaveDef(cZONE_B, 1f, cZONE_PATTERN_C, 0f) };
    /// <summary>
    /// Green upper half, then red lower half two seconds later.
    /// </summary>
    public static stZoneWaveDef[] cZONE_WAVE_G = { new stZoneWaveDef(cZONE_A, 0f, cZONE_PATTERN_F, 0f), new stZoneWaveDef(cZONE_B, 2f, cZONE_PATTERN_G, 0f) };
    /// <summary>
    /// Ten full rings alternating red and green; the 0.5 s and 3 s gaps give starts at 0, 0.5, 3.5,
    /// 4, 7, 7.5, 10.5, 11, 14 and 14.5 s.
    /// </summary>
    public static stZoneWaveDef[] cZONE_WAVE_H = {	new stZoneWaveDef(cZONE_B, 0f, cZONE_PATTERN_A, 0f), 
												    new stZoneWaveDef(cZONE_A, 0.5f, cZONE_PATTERN_A, 0f), 
												    new stZoneWaveDef(cZONE_B, 3f, cZONE_PATTERN_A, 0f), 
												    new stZoneWaveDef(cZONE_A, 0.5f, cZONE_PATTERN_A, 0f), 
												    new stZoneWaveDef(cZONE_B, 3f, cZONE_PATTERN_A, 0f), 
												    new stZoneWaveDef(cZONE_A, 0.5f, cZONE_PATTERN_A, 0f), 
												    new stZoneWaveDef(cZONE_B, 3f, cZONE_PATTERN_A, 0f), 
												    new stZoneWaveDef(cZONE_A, 0.5f, cZONE_PATTERN_A, 0f), 
												    new stZoneWaveDef(cZONE_B, 3f, cZONE_PATTERN_A, 0f), 
												    new stZoneWaveDef(cZONE_A, 0.5f, cZONE_PATTERN_A, 0f) };
    public static stZoneWaveDef[] cZONE_WAVE_I = {new stZoneWaveDef(cZONE_B, 0f, cZONE_PATTERN_C, 0f)};
    /// <summary>
    /// Four steps four seconds apart, mixing red and green; J_01 repeats its first two steps.
    /// </summary>
    public static stZoneWaveDef[] cZONE_WAVE_J = {new stZoneWaveDef(cZONE_B, 0f, cZONE_PATTERN_C, 0f), 
                                                    new stZoneWaveDef(cZONE_A, 4f, cZONE_PATTERN_B, 0f), 
                                                    new stZoneWaveDef(cZONE_B, 4f, cZONE_PATTERN_E, 0f), 
                                                    new stZoneWaveDef(cZONE_A, 4f, cZONE_PATTERN_F, 0f)};
    public static stZoneWaveDef[] cZONE_WAVE_J_01 = { new stZoneWaveDef(cZONE_B, 0f, cZONE_PATTERN_C, 0f), new stZoneWaveDef(cZONE_A, 4f, cZONE_PATTERN_B, 0f) };
    /// <summary>
    /// Orange steps starting at 0, 0.5, 1.5, 3 and 4.5 s.
    /// </summary>
    public static stZoneWaveDef[] cZONE_WAVE_M = {new stZoneWaveDef(cZONE_C, 0f, cZONE_PATTERN_B, 0f),
                                                    new stZoneWaveDef(cZONE_C, 0.5f, cZONE_PATTERN_C, 0f),
                                                    new stZoneWaveDef(cZONE_C, 1f, cZONE_PATTERN_A, 0f),
                                                    new stZoneWaveDef(cZONE_C, 1.5f, cZONE_PATTERN_B, 0f),
                                                    new stZoneWaveDef(cZONE_C, 1.5f, cZONE_PATTERN_C, 0f)};
    /// <summary>
    /// Purple sides and corners alternate one second apart; the N variants below reuse this rhythm
    /// with two to five steps, except N_04, which is a single corner step.
    /// </summary>
    public static stZoneWaveDef[] cZONE_WAVE_L = {new stZoneWaveDef(cZONE_D, 0f, cZONE_PATTERN_B, 0f),
                                                    new stZoneWaveDef(cZONE_D, 1f, cZONE_PATTERN_C, 0f),
                                                    new stZoneWaveDef(cZONE_D, 1f, cZONE_PATTERN_B, 0f),
                                                    new stZoneWaveDef(cZONE_D, 1f, cZONE_PATTERN_C, 0f)};
    public static stZoneWaveDef[] cZONE_WAVE_N = { 
        new stZoneWaveDef(cZONE_D, 0f,      cZONE_PATTERN_B, 0f),
        new stZoneWaveDef(cZONE_D, 1f,      cZONE_PATTERN_C, 0f)
    };

    public static stZoneWaveDef[] cZONE_WAVE_N_01 = { 
        new stZoneWaveDef(cZONE_D, 0f,      cZONE_PATTERN_B, 0f),
        new stZoneWaveDef(cZONE_D, 1f,      cZONE_PATTERN_C, 0f),
        new stZoneWaveDef(cZONE_D, 1f,      cZONE_PATTERN_B, 0f),
        new stZoneWaveDef(cZONE_D, 1f,      cZONE_PATTERN_C, 0f),
        new stZoneWaveDef(cZONE_D, 1f,      cZONE_PATTERN_B, 0f)
    };

    public static stZoneWaveDef[] cZONE_WAVE_N_02 = { 
        new stZoneWaveDef(cZONE_D, 0f,      cZONE_PATTERN_B, 0f),
        new stZoneWaveDef(cZONE_D, 1f,      cZONE_PATTERN_B, 0f),
        new stZoneWaveDef(cZONE_D, 1f,      cZONE_PATTERN_B, 0f),
        new stZoneWaveDef(cZONE_D, 1f,      cZONE_PATTERN_B, 0f),
    };

    public static stZoneWaveDef[] cZONE_WAVE_N_03 = { 
        new stZoneWaveDef(cZONE_D, 0f,      cZONE_PATTERN_B, 0f),
        new stZoneWaveDef(cZONE_D, 1f,      cZONE_PATTERN_C, 0f),
        new stZoneWaveDef(cZONE_D, 1f,      cZONE_PATTERN_B, 0f),
        new stZoneWaveDef(cZONE_D, 1f,      cZONE_PATTERN_C, 0f)
    };

    public static stZoneWaveDef[] cZONE_WAVE_N_04 = { 
        new stZoneWaveDef(cZONE_D, 0f,      cZONE_PATTERN_C, 0f)
    };

    /// <summary>
    /// Orange sides twice, then corners twice, half a second apart; O and O_01 are shorter runs of
    /// side steps.
    /// </summary>
    public static stZoneWaveDef[] cZONE_WAVE_K = {new stZoneWaveDef(cZONE_C, 0f, cZONE_PATTERN_B, 0f),
                                                    new stZoneWaveDef(cZONE_C, 0.5f, cZONE_PATTERN_B, 0f),
                                                    new stZoneWaveDef(cZONE_C, 0.5f, cZONE_PATTERN_C, 0f),
                                                    new stZoneWaveDef(cZONE_C, 0.5f, cZONE_PATTERN_C, 0f)};
    
    public static stZoneWaveDef[] cZONE_WAVE_O = {new stZoneWaveDef(cZONE_C, 0f, cZONE_PATTERN_B, 0f),
                                                    new stZoneWaveDef(cZONE_C, 0.5f, cZONE_PATTERN_B, 0f)};
    
    public static stZoneWaveDef[] cZONE_WAVE_O_01 = { new stZoneWaveDef(cZONE_C, 0f, cZONE_PATTERN_B, 0f) };
    
    /// <summary>
    /// Orange and purple steps half a second apart, mixing side and corner patterns; P_01 spaces a
    /// similar mix one second apart.
    /// </summary>
    public static stZoneWaveDef[] cZONE_WAVE_P = {new stZoneWaveDef(cZONE_C, 0f, cZONE_PATTERN_B, 0f),
                                                    new stZoneWaveDef(cZONE_D, 0.5f, cZONE_PATTERN_B, 0f),
                                                    new stZoneWaveDef(cZONE_C, 0.5f, cZONE_PATTERN_B, 0f),
                                                    new stZoneWaveDef(cZONE_D, 0.5f, cZONE_PATTERN_C, 0f),
                                                    new stZoneWaveDef(cZONE_D, 0.5f, cZONE_PATTERN_C, 0f),
                                                    new stZoneWaveDef(cZONE_C, 0.5f, cZONE_PATTERN_C, 0f)};
    
    public static stZoneWaveDef[] cZONE_WAVE_P_01 = { new stZoneWaveDef(cZONE_D, 0f, cZONE_PATTERN_B, 0f), 
                                                        new stZoneWaveDef(cZONE_D, 1f, cZONE_PATTERN_C, 0f),
                                                        new stZoneWaveDef(cZONE_C, 1f, cZONE_PATTERN_B, 0f),
                                                        new stZoneWaveDef(cZONE_D, 1f, cZONE_PATTERN_C, 0f),
                                                        new stZoneWaveDef(cZONE_C, 1f, cZONE_PATTERN_B, 0f)
                                                    };
    
    /// <summary>
    /// Green sides, then red sides twice half a second apart, then green corners 1.5 s after the
    /// last red step, that is at 2.5 s.
    /// </summary>
    public static stZoneWaveDef[] cZONE_WAVE_Q = {new stZoneWaveDef(cZONE_A, 0f, cZONE_PATTERN_B, 0f),
                                                    new stZoneWaveDef(cZONE_B, 0.5f, cZONE_PATTERN_B, 0f),
                                                    new stZoneWaveDef(cZONE_B, 0.5f, cZONE_PATTERN_B, 0f),
                                                    new stZoneWaveDef(cZONE_A, 1.5f, cZONE_PATTERN_C, 0f)};
    public static stZoneWaveDef[] cZONE_WAVE_Q_01 = {new stZoneWaveDef(cZONE_A, 0f, cZONE_PATTERN_B, 0f),
                                                    new stZoneWaveDef(cZONE_B, 0.5f, cZONE_PATTERN_B, 0f)
                                                    };
    
    /// <summary>
    /// Blue waves: sides, top and bottom, or sides followed half a second later by the full ring.
    /// </summary>
    public static stZoneWaveDef[] cZONE_WAVE_R = { new stZoneWaveDef(cZONE_E, 0f, cZONE_PATTERN_B, 0f)};
    public static stZoneWaveDef[] cZONE_WAVE_R_01 = { new stZoneWaveDef(cZONE_E, 0f, cZONE_PATTERN_D, 0f) };
    public static stZoneWaveDef[] cZONE_WAVE_R_02 = { new stZoneWaveDef(cZONE_E, 0f, cZONE_PATTERN_B, 0f), new stZoneWaveDef(cZONE_E, 0.5f, cZONE_PATTERN_A, 0f) };

    /// <summary>
    /// Eight steps two seconds apart that use all five colours; the last one starts 14 s after the
    /// first.
    /// </summary>
    public static stZoneWaveDef[] cZONE_WAVE_X = {new stZoneWaveDef(cZONE_A, 0f, cZONE_PATTERN_B, 0f),
                                                    new stZoneWaveDef(cZONE_D, 2f, cZONE_PATTERN_C, 0f),
                                                    new stZoneWaveDef(cZONE_C, 2f, cZONE_PATTERN_C, 0f),
                                                    new stZoneWaveDef(cZONE_D, 2f, cZONE_PATTERN_B, 0f),
                                                    new stZoneWaveDef(cZONE_B, 2f, cZONE_PATTERN_B, 0f),
                                                    new stZoneWaveDef(cZONE_D, 2f, cZONE_PATTERN_C, 0f),
                                                    new stZoneWaveDef(cZONE_A, 2f, cZONE_PATTERN_C, 0f),
                                                    new stZoneWaveDef(cZONE_E, 2f, cZONE_PATTERN_B, 0f)
													};
    /// <summary>
    /// A faster mix: green sides, then orange and purple steps every half second; the last one
    /// starts 2.5 s in.
    /// </summary>
    public static stZoneWaveDef[] cZONE_WAVE_X_01 = {
                                                    new stZoneWaveDef(cZONE_A, 0f, cZONE_PATTERN_B, 0f),
                                                    new stZoneWaveDef(cZONE_C, 0.5f, cZONE_PATTERN_C, 0f),
                                                    new stZoneWaveDef(cZONE_D, 0.5f, cZONE_PATTERN_B, 0f),
                                                    new stZoneWaveDef(cZONE_D, 0.5f, cZONE_PATTERN_C, 0f),
                                                    new stZoneWaveDef(cZONE_D, 0.5f, cZONE_PATTERN_B, 0f),
                                                    new stZoneWaveDef(cZONE_D, 0.5f, cZONE_PATTERN_C, 0f)
													};
}
