/*
 * Holds the enemy catalog as static data and runs no logic of its own. Eleven type indices, 0
 * through 10, select entries in the definition table and in the explosion-effect name list, so all
 * three must keep the same order. Step lists feed headed paths, and paths feed wave entries, which
 * also name an enemy type, a release time and a weapons flag. C# runs static field initializers in
 * textual order, so each table is declared below everything it references. Moving a table above
 * its inputs would make it capture null arrays or default values.
 */
using UnityEngine;

/// <summary>
/// Has no instance members; every value is reached through the class name.
/// </summary>
public class clEnemyDefs 
{
	/// <summary>
	/// Maximum damage tiers rise by 20 per letter, from 100 to 160. The definitions below pick a
	/// tier, and several types share one; for example, E reuses tier C (140).
	/// </summary>
	public const int cMAX_DAMAGE_TYPE_A=100;
	public const int cMAX_DAMAGE_TYPE_B=120;
	public const int cMAX_DAMAGE_TYPE_C=140;
	public const int cMAX_DAMAGE_TYPE_D=160;
	
	/// <summary>
	/// Reward tiers rise by 1000 per letter. Every definition pairs a damage tier with the reward
	/// tier of the same letter, so a D-tier type such as G gets 160 and 4000.
	/// </summary>
	public const int cREWARD_POINTS_TYPE_A=1000;
	public const int cREWARD_POINTS_TYPE_B=2000;
	public const int cREWARD_POINTS_TYPE_C=3000;
	public const int cREWARD_POINTS_TYPE_D=4000;
	
	 // ENEMY WEAPONS
	public const float cWEAPON_START_FIRE_AFTER_TIME=0.8f;
	/// <summary>
	/// Weapon timing bounds; the start value 0.8 sits below the end value 3.0, a difference of 2.2.
	/// </summary>
	public const float cWEAPON_END_FIRE_AFTER_TIME=3.0f;
	
	/// <summary>
	/// Shared prefix for enemy asset paths. As a static readonly field, its value is read at run
	/// time rather than copied into callers the way a const would be.
	/// </summary>
	public static readonly string cASSET_PATH="Enemies/Enemy_";
	
	/// <summary>
	/// Must equal the number of type indices below and the length of both cTYPES_DEF and the
	/// explosion-name list, which all hold 11. Adding a type means raising this count and extending
	/// both arrays at the same index.
	/// </summary>
	public const int cTYPE_COUNT=11;
	
	
	/// <summary>
	/// Type indices run from 0 to 10 with no gaps, so each doubles as an array index. For example,
	/// cENEMY_E is 4, cTYPES_DEF[4] is cENEMY_E_DEF, and explosion entry 4 is EnemyExplosionE.
	/// </summary>
	public const int cENEMY_A=0;
	public const int cENEMY_B=1;
	public const int cENEMY_C=2;
	public const int cENEMY_D=3;
	public const int cENEMY_E=4;
	public const int cENEMY_F=5;
	public const int cENEMY_G=6;
	public const int cENEMY_H=7;
	public const int cENEMY_I=8;
	public const int cENEMY_J=9;
	public const int cENEMY_K=10;
	
	/// <summary>
	/// One timed movement segment. pDirection takes 1, 0 or -1 in the tables below, and pDuration
	/// is its length. As a value type, it is stored by value in each step array.
	/// </summary>
	public struct stEnemyStep {
		public int pDirection;
		public float pDuration;
		public stEnemyStep(int aDirection,float aDuration) {
			pDirection=aDirection;
			pDuration=aDuration;
		}
	}
	
	/// <summary>
	/// A heading angle plus the step list to play; the table values range from 0 to 315. Only the
	/// array reference is held, so paths built from the same step table share it. Editing an
	/// element of stEnemySteps_F at run time changes every path that uses it.
	/// </summary>
	public struct stEnemyPath {
		public float pAngle;
		public stEnemyStep[] pEnemySteps;
		public stEnemyPath(float aAngle,stEnemyStep[] aEnemySteps) {
			pAngle=aAngle;
			pEnemySteps=aEnemySteps;
		}
	}
	
	/// <summary>
	/// One release entry of a wave: the type index (0 to 10), its release time, the path array, and
	/// whether it fires. The constructor takes the path before the weapons flag, the reverse of the
	/// field order, so arguments must follow the constructor's order.
	/// </summary>
	public struct stEnemyWaveDef {
		public int pEnemyID;
		public float pTimeRelease;
		public bool pWeapons;
		public stEnemyPath[] pPath;
		
		public stEnemyWaveDef(int aEnemyID,float aTimeRelease,stEnemyPath[] aPath,bool aWeapons) {
			pEnemyID=aEnemyID;
			pTimeRelease=aTimeRelease;
			pPath=aPath;
			pWeapons=aWeapons;
		}
	}
	
	/// <summary>
	/// Each definition passes the type index, a string, a damage tier, a reward tier and a
	/// one-letter string. The two tiers always share a letter; for example, cENEMY_J_DEF gets 120
	/// and 2000.
	/// </summary>
	public static clGameDefs.stElementDef cENEMY_A_DEF =new clGameDefs.stElementDef(cENEMY_A,"ENY_A",cMAX_DAMAGE_TYPE_A, cREWARD_POINTS_TYPE_A, "A");
	public static clGameDefs.stElementDef cENEMY_B_DEF =new clGameDefs.stElementDef(cENEMY_B,"ENY_B",cMAX_DAMAGE_TYPE_B, cREWARD_POINTS_TYPE_B, "B");
	public static clGameDefs.stElementDef cENEMY_C_DEF =new clGameDefs.stElementDef(cENEMY_C,"ENY_C",cMAX_DAMAGE_TYPE_C, cREWARD_POINTS_TYPE_C, "C");
	public static clGameDefs.stElementDef cENEMY_D_DEF =new clGameDefs.stElementDef(cENEMY_D,"ENY_D",cMAX_DAMAGE_TYPE_D, cREWARD_POINTS_TYPE_D, "D");
	public static clGameDefs.stElementDef cENEMY_E_DEF =new clGameDefs.stElementDef(cENEMY_E,"ENY_E",cMAX_DAMAGE_TYPE_C, cREWARD_POINTS_TYPE_C, "E");
	public static clGameDefs.stElementDef cENEMY_F_DEF =new clGameDefs.stElementDef(cENEMY_F,"ENY_F",cMAX_DAMAGE_TYPE_A, cREWARD_POINTS_TYPE_A, "F");
	public static clGameDefs.stElementDef cENEMY_G_DEF =new clGameDefs.stElementDef(cENEMY_G,"ENY_G",cMAX_DAMAGE_TYPE_D, cREWARD_POINTS_TYPE_D, "G");
	public static clGameDefs.stElementDef cENEMY_H_DEF =new clGameDefs.stElementDef(cENEMY_H,"ENY_H",cMAX_DAMAGE_TYPE_D, cREWARD_POINTS_TYPE_D, "H");
	public static clGameDefs.stElementDef cENEMY_I_DEF =new clGameDefs.stElementDef(cENEMY_I,"ENY_I",cMAX_DAMAGE_TYPE_A, cREWARD_POINTS_TYPE_A, "I");
	public static clGameDefs.stElementDef cENEMY_J_DEF =new clGameDefs.stElementDef(cENEMY_J,"ENY_J",cMAX_DAMAGE_TYPE_B, cREWARD_POINTS_TYPE_B, "J");
	public static clGameDefs.stElementDef cENEMY_K_DEF =new clGameDefs.stElementDef(cENEMY_K,"ENY_K",cMAX_DAMAGE_TYPE_D, cREWARD_POINTS_TYPE_D, "K");
	

	
	/// <summary>
	/// Indexed by type constant, so the element order must match cENEMY_A through cENEMY_K. It
	/// copies the field values during static initialization, which is why it sits below them.
	/// Reassigning one of those fields afterwards does not change this array.
	/// </summary>
	public static clGameDefs.stElementDef[] cTYPES_DEF={ 
	   cENEMY_A_DEF,
	   cENEMY_B_DEF,
	   cENEMY_C_DEF,
	   cENEMY_D_DEF,
	   cENEMY_E_DEF,
	   cENEMY_F_DEF,
	   cENEMY_G_DEF,
	   cENEMY_H_DEF,
	   cENEMY_I_DEF,
	   cENEMY_J_DEF,
	   cENEMY_K_DEF,
	};
	
	// ASSETS
	public static string[] cEnemyExplosionParticles={"EnemyExplosionA", "EnemyExplosionB", "EnemyExplosionC", "EnemyExplosionD", "EnemyExplosionE", 
	                                                "EnemyExplosionF", "EnemyExplosionG", "EnemyExplosionH", "EnemyExplosionI", "EnemyExplosionJ", "EnemyExplosionK"
	                                                };
	
	 // ENEMY PATH DEFS
	public static stEnemyStep[] stEnemySteps_A={new stEnemyStep(1,4)}; // forward
	public static stEnemyStep[] stEnemySteps_B={new stEnemyStep(-1,4)}; // back
	/// <summary>
	/// Alternates 1 and -1, with direction-0 pauses between them; the four durations sum to
	/// 1.0+0.5+1.0+0.5 = 3.0.
	/// </summary>
	public static stEnemyStep[] stEnemySteps_C={new stEnemyStep(1,1.0f),new stEnemyStep(0,0.5f),new stEnemyStep(-1,1.0f), new stEnemyStep(0,0.5f)};
	/// <summary>
	/// Starts with -1, switches to 1, then holds -1 for twice as long before a 0 segment; the total
	/// is 0.5+0.5+1.0+0.5 = 2.5.
	/// </summary>
	public static stEnemyStep[] stEnemySteps_D={new stEnemyStep(-1,0.5f),new stEnemyStep(1,0.5f),new stEnemyStep(-1,1.0f), new stEnemyStep(0,0.5f)};
	/// <summary>
	/// Two long 1 segments of 1.5 bracket short 0 and -1 segments of 0.2 each, for a total of 3.4.
	/// </summary>
	public static stEnemyStep[] stEnemySteps_E={new stEnemyStep(1,1.5f),new stEnemyStep(0,0.2f),new stEnemyStep(-1,0.2f), new stEnemyStep(1,1.5f)};
	/// <summary>
	/// A single direction-0 segment of length 4. Paths F through K and the K variants all hold this
	/// same array, so a change here affects every one of them.
	/// </summary>
	public static stEnemyStep[] stEnemySteps_F={new stEnemyStep(0,4)};
	/// <summary>
	/// Four segments of length 1, alternating 0 with -1 and then with 1, for a total of 4.
	/// </summary>
	public static stEnemyStep[] stEnemySteps_G={new stEnemyStep(0,1),new stEnemyStep(-1,1), new stEnemyStep(0,1), new stEnemyStep(1,1)};
	/// <summary>
	/// Two half-length segments, -1 then 1, for a total of 1.0. The S and X paths share this array.
	/// </summary>
	public static stEnemyStep[] stEnemySteps_H={new stEnemyStep(-1,0.5f),new stEnemyStep(1,0.5f)};
	
	/// <summary>
	/// Four entries that mix step tables: heading 45 uses B, while 0, 90 and 180 use A.
	/// </summary>
	public static stEnemyPath[] cENEMY_PATH_A={ 
	new stEnemyPath(0.0f,stEnemySteps_A),
	new stEnemyPath(45.0f,stEnemySteps_B),
	new stEnemyPath(90.0f,stEnemySteps_A),
	new stEnemyPath(180.0f,stEnemySteps_A)
	                                          };
	
	/// <summary>
	/// Headings alternate between 180 and 90. All entries use steps B except the second, which uses
	/// A.
	/// </summary>
	public static stEnemyPath[] cENEMY_PATH_B={ 
		new stEnemyPath(180.0f,stEnemySteps_B),		
		new stEnemyPath(90.0f,stEnemySteps_A),
		new stEnemyPath(180.0f,stEnemySteps_B),
		new stEnemyPath(90.0f,stEnemySteps_B),
	                                          };
	
	/// <summary>
	/// Covers headings 90 and 180, each once with the back-and-forth C steps and once with the
	/// straight A steps.
	/// </summary>
	public static stEnemyPath[] cENEMY_PATH_C={ 
		new stEnemyPath(90.0f,stEnemySteps_C),		
		new stEnemyPath(90.0f,stEnemySteps_A),
		new stEnemyPath(180.0f,stEnemySteps_C),
		new stEnemyPath(180.0f,stEnemySteps_A)
	                                          };
	
	/// <summary>
	/// Four identical entries, all at heading 45 with steps D.
	/// </summary>
	public static stEnemyPath[] cENEMY_PATH_D={ 
	new stEnemyPath(45.0f,stEnemySteps_D),		
	new stEnemyPath(45.0f,stEnemySteps_D),
	new stEnemyPath(45.0f,stEnemySteps_D),
	new stEnemyPath(45.0f,stEnemySteps_D)	
	                                          };
	
	/// <summary>
	/// Headings 200, 100, 0 and 300 are not all multiples of 45, unlike every other path table; all
	/// four use steps E.
	/// </summary>
	public static stEnemyPath[] cENEMY_PATH_E={ 
	new stEnemyPath(200.0f,stEnemySteps_E),		
	new stEnemyPath(100.0f,stEnemySteps_E),
	new stEnemyPath(000.0f,stEnemySteps_E),
	new stEnemyPath(300.0f,stEnemySteps_E)	
	                                          };
	
	
	/// <summary>
	/// Twelve entries. The first eight cover 0 to 315 in steps of 45, with the quarter turns first;
	/// the quarter turns then repeat in the order 90, 180, 270, 0.
	/// </summary>
	public static stEnemyPath[] cENEMY_PATH_F={ 
	new stEnemyPath(0.0f,stEnemySteps_F),
	new stEnemyPath(90.0f,stEnemySteps_F),	
	new stEnemyPath(180.0f,stEnemySteps_F),
	new stEnemyPath(270.0f,stEnemySteps_F),
	new stEnemyPath(45.0f,stEnemySteps_F),
	new stEnemyPath(135.0f,stEnemySteps_F),
	new stEnemyPath(225.0f,stEnemySteps_F),
	new stEnemyPath(315.0f,stEnemySteps_F),
	new stEnemyPath(90.0f,stEnemySteps_F),
	new stEnemyPath(180.0f,stEnemySteps_F),
	new stEnemyPath(270.0f,stEnemySteps_F),
	new stEnemyPath(0.0f,stEnemySteps_F),
	                                          };
	
	
	/// <summary>
	/// Twelve entries: the diagonals 135, 225, 315 and 45, then the quarter turns 180, 270, 0 and
	/// 90, then the diagonals again starting from 225.
	/// </summary>
	public static stEnemyPath[] cENEMY_PATH_G={ 
	new stEnemyPath(135.0f,stEnemySteps_F),
	new stEnemyPath(225.0f,stEnemySteps_F),
	new stEnemyPath(315.0f,stEnemySteps_F),			
	new stEnemyPath(45.0f,stEnemySteps_F),
	new stEnemyPath(180.0f,stEnemySteps_F),
	new stEnemyPath(270.0f,stEnemySteps_F),
	new stEnemyPath(0.0f,stEnemySteps_F),
	new stEnemyPath(90.0f,stEnemySteps_F),
	new stEnemyPath(225.0f,stEnemySteps_F),
	new stEnemyPath(315.0f,stEnemySteps_F),								
	new stEnemyPath(45.0f,stEnemySteps_F),
	new stEnemyPath(135.0f,stEnemySteps_F),
		                                          };
	
	
	/// <summary>
	/// The eight multiples of 45 from 0 to 315, in ascending order.
	/// </summary>
	public static stEnemyPath[] cENEMY_PATH_H={ 
	new stEnemyPath(0.0f,stEnemySteps_F),
	new stEnemyPath(45.0f,stEnemySteps_F),
	new stEnemyPath(90.0f,stEnemySteps_F),			
	new stEnemyPath(135.0f,stEnemySteps_F),
	new stEnemyPath(180.0f,stEnemySteps_F),
	new stEnemyPath(225.0f,stEnemySteps_F),
	new stEnemyPath(270.0f,stEnemySteps_F),
	new stEnemyPath(315.0f,stEnemySteps_F),	
		                                          };
	

	/// <summary>
	/// Same headings, order and steps as cENEMY_PATH_K and the first eight entries of
	/// cENEMY_PATH_F, but a separate array, so replacing an entry here leaves the others unchanged.
	/// </summary>
	public static stEnemyPath[] cENEMY_PATH_I={ 
	new stEnemyPath(0.0f,stEnemySteps_F),
	new stEnemyPath(90.0f,stEnemySteps_F),	
	new stEnemyPath(180.0f,stEnemySteps_F),
	new stEnemyPath(270.0f,stEnemySteps_F),
	new stEnemyPath(45.0f,stEnemySteps_F),
	new stEnemyPath(135.0f,stEnemySteps_F),
	new stEnemyPath(225.0f,stEnemySteps_F),
	new stEnemyPath(315.0f,stEnemySteps_F)
		                                          };


	/// <summary>
	/// Sixteen entries that list each of the eight headings twice in a row, for example 0, 0 and
	/// then 180, 180.
	/// </summary>
	public static stEnemyPath[] cENEMY_PATH_J={ 
		new stEnemyPath(0.0f,stEnemySteps_F),
		new stEnemyPath(0.0f,stEnemySteps_F),	
		new stEnemyPath(180.0f,stEnemySteps_F),
		new stEnemyPath(180.0f,stEnemySteps_F),
		new stEnemyPath(270.0f,stEnemySteps_F),
		new stEnemyPath(270.0f,stEnemySteps_F),
		new stEnemyPath(90.0f,stEnemySteps_F),
		new stEnemyPath(90.0f,stEnemySteps_F),
		new stEnemyPath(315.0f,stEnemySteps_F),
		new stEnemyPath(315.0f,stEnemySteps_F),
		new stEnemyPath(135.0f,stEnemySteps_F),
		new stEnemyPath(135.0f,stEnemySteps_F),
		new stEnemyPath(225.0f,stEnemySteps_F),
		new stEnemyPath(225.0f,stEnemySteps_F),
		new stEnemyPath(45.0f,stEnemySteps_F),
		new stEnemyPath(45.0f,stEnemySteps_F)
		                                          };
	
	/// <summary>
	/// Used by waves of four different types: F, I, G and K.
	/// </summary>
	public static stEnemyPath[] cENEMY_PATH_K={ 
		new stEnemyPath(0.0f,stEnemySteps_F),
		new stEnemyPath(90.0f,stEnemySteps_F),	
		new stEnemyPath(180.0f,stEnemySteps_F),
		new stEnemyPath(270.0f,stEnemySteps_F),
		new stEnemyPath(45.0f,stEnemySteps_F),
		new stEnemyPath(135.0f,stEnemySteps_F),
		new stEnemyPath(225.0f,stEnemySteps_F),
		new stEnemyPath(315.0f,stEnemySteps_F)
		                                          };
	
	/// <summary>
	/// Five entries; the fifth repeats the first heading, 45.
	/// </summary>
	public static stEnemyPath[] cENEMY_PATH_K_01={ 
		new stEnemyPath(45.0f,stEnemySteps_F),
		new stEnemyPath(135.0f,stEnemySteps_F),	
		new stEnemyPath(225.0f,stEnemySteps_F),
		new stEnemyPath(315.0f,stEnemySteps_F),
		new stEnemyPath(45.0f,stEnemySteps_F)
		                                          };
	
	/// <summary>
	/// Five entries; 135 appears twice, and the list ends at 0.
	/// </summary>
	public static stEnemyPath[] cENEMY_PATH_K_02={ 
		new stEnemyPath(135.0f,stEnemySteps_F),
		new stEnemyPath(45.0f,stEnemySteps_F),	
		new stEnemyPath(135.0f,stEnemySteps_F),
		new stEnemyPath(225.0f,stEnemySteps_F),
		new stEnemyPath(0.0f,stEnemySteps_F)
		                                          };
	
	/// <summary>
	/// Only the four quarter-turn headings: 0, 90, 180 and 270.
	/// </summary>
	public static stEnemyPath[] cENEMY_PATH_K_03={ 
		new stEnemyPath(0.0f,stEnemySteps_F),
		new stEnemyPath(90.0f,stEnemySteps_F),	
		new stEnemyPath(180.0f,stEnemySteps_F),
		new stEnemyPath(270.0f,stEnemySteps_F)		
		                                          };
	
	
	/// <summary>
	/// Eight identical entries at heading 0 with steps H; cENEMY_PATH_S_01 is the same at 180.
	/// </summary>
	public static stEnemyPath[] cENEMY_PATH_S={ 
		new stEnemyPath(0.0f,stEnemySteps_H),
		new stEnemyPath(0.0f,stEnemySteps_H),
		new stEnemyPath(0.0f,stEnemySteps_H),
		new stEnemyPath(0.0f,stEnemySteps_H),	
		new stEnemyPath(0.0f,stEnemySteps_H),
		new stEnemyPath(0.0f,stEnemySteps_H),
		new stEnemyPath(0.0f,stEnemySteps_H),
		new stEnemyPath(0.0f,stEnemySteps_H)
		                                          };
	public static stEnemyPath[] cENEMY_PATH_S_01={ 
		new stEnemyPath(180.0f,stEnemySteps_H),
		new stEnemyPath(180.0f,stEnemySteps_H),
		new stEnemyPath(180.0f,stEnemySteps_H),
		new stEnemyPath(180.0f,stEnemySteps_H),	
		new stEnemyPath(180.0f,stEnemySteps_H),
		new stEnemyPath(180.0f,stEnemySteps_H),
		new stEnemyPath(180.0f,stEnemySteps_H),
		new stEnemyPath(180.0f,stEnemySteps_H)
		                                          };
	
	/// <summary>
	/// Sixteen entries in four blocks of four, at headings 90, 270, 180 and then 0.
	/// </summary>
	public static stEnemyPath[] cENEMY_PATH_S_02={ 
		new stEnemyPath(90.0f,stEnemySteps_H),
		new stEnemyPath(90.0f,stEnemySteps_H),
		new stEnemyPath(90.0f,stEnemySteps_H),
		new stEnemyPath(90.0f,stEnemySteps_H),	
		new stEnemyPath(270.0f,stEnemySteps_H),
		new stEnemyPath(270.0f,stEnemySteps_H),
		new stEnemyPath(270.0f,stEnemySteps_H),
		new stEnemyPath(270.0f,stEnemySteps_H),
		new stEnemyPath(180.0f,stEnemySteps_H),
		new stEnemyPath(180.0f,stEnemySteps_H),
		new stEnemyPath(180.0f,stEnemySteps_H),
		new stEnemyPath(180.0f,stEnemySteps_H),
		new stEnemyPath(0.0f,stEnemySteps_H),
		new stEnemyPath(0.0f,stEnemySteps_H),
		new stEnemyPath(0.0f,stEnemySteps_H),
		new stEnemyPath(0.0f,stEnemySteps_H)
		                                          };
	
	/// <summary>
	/// Same heading order as cENEMY_PATH_I, but with the short H steps, so each entry's steps total
	/// 1.0 instead of 4.
	/// </summary>
	public static stEnemyPath[] cENEMY_PATH_X={ 
		new stEnemyPath(0.0f,stEnemySteps_H),
		new stEnemyPath(90.0f,stEnemySteps_H),			
		new stEnemyPath(180.0f,stEnemySteps_H),
		new stEnemyPath(270.0f,stEnemySteps_H),
		new stEnemyPath(45.0f,stEnemySteps_H),
		new stEnemyPath(135.0f,stEnemySteps_H),
		new stEnemyPath(225.0f,stEnemySteps_H),
		new stEnemyPath(315.0f,stEnemySteps_H)
		                                          };
	
	// ENEMY WAVES
	
	public static stEnemyWaveDef[]  cENEMY_WAVE_A={
		new stEnemyWaveDef(cENEMY_A,2.0f,cENEMY_PATH_A,false),
		new stEnemyWaveDef(cENEMY_B,2.0f,cENEMY_PATH_B,false)
	};
	
	/// <summary>
	/// Mixes types A and B over paths A to C; only the first and third entries are armed.
	/// </summary>
	public static stEnemyWaveDef[]  cENEMY_WAVE_B={
		new stEnemyWaveDef(cENEMY_A,0.8f,cENEMY_PATH_A,true),
		new stEnemyWaveDef(cENEMY_B,0.8f,cENEMY_PATH_B,false),
		new stEnemyWaveDef(cENEMY_A,0.5f,cENEMY_PATH_C,true),
		new stEnemyWaveDef(cENEMY_A,0.5f,cENEMY_PATH_C,false),
	};
	
	/// <summary>
	/// All five entries are armed, mixing types A to D.
	/// </summary>
	public static stEnemyWaveDef[]  cENEMY_WAVE_B_01={
		new stEnemyWaveDef(cENEMY_A,0.8f,cENEMY_PATH_A,true),
		new stEnemyWaveDef(cENEMY_B,0.8f,cENEMY_PATH_B,true),
		new stEnemyWaveDef(cENEMY_A,0.5f,cENEMY_PATH_C,true),
		new stEnemyWaveDef(cENEMY_C,0.8f,cENEMY_PATH_A,true),
		new stEnemyWaveDef(cENEMY_D,0.8f,cENEMY_PATH_D,true),
	};
	
	/// <summary>
	/// All type C, alternating paths C and D; only the second entry is unarmed.
	/// </summary>
	public static stEnemyWaveDef[]  cENEMY_WAVE_C={
		new stEnemyWaveDef(cENEMY_C,0.5f,cENEMY_PATH_C,true),
		new stEnemyWaveDef(cENEMY_C,0.5f,cENEMY_PATH_D,false),
		new stEnemyWaveDef(cENEMY_C,0.5f,cENEMY_PATH_C,true),
		new stEnemyWaveDef(cENEMY_C,0.5f,cENEMY_PATH_D,true),
	};
	
	/// <summary>
	/// Same type and paths as cENEMY_WAVE_C at release time 1.0; here only the first entry is
	/// unarmed.
	/// </summary>
	public static stEnemyWaveDef[]  cENEMY_WAVE_C_01={
		new stEnemyWaveDef(cENEMY_C,1.0f,cENEMY_PATH_C,false),
		new stEnemyWaveDef(cENEMY_C,1.0f,cENEMY_PATH_D,true),
		new stEnemyWaveDef(cENEMY_C,1.0f,cENEMY_PATH_C,true),
		new stEnemyWaveDef(cENEMY_C,1.0f,cENEMY_PATH_D,true),
	};
	
	/// <summary>
	/// The C wave with the longest release time, 2.0; only the last entry, on path D, is armed.
	/// </summary>
	public static stEnemyWaveDef[]  cENEMY_WAVE_C_02={
		new stEnemyWaveDef(cENEMY_C,2.0f,cENEMY_PATH_A,false),
		new stEnemyWaveDef(cENEMY_C,2.0f,cENEMY_PATH_A,false),
		new stEnemyWaveDef(cENEMY_C,2.0f,cENEMY_PATH_C,false),
		new stEnemyWaveDef(cENEMY_C,2.0f,cENEMY_PATH_D,true),
	};
	
	
	/// <summary>
	/// Four type D entries alternating paths A and B; the second entry is unarmed.
	/// </summary>
	public static stEnemyWaveDef[]  cENEMY_WAVE_D={
		new stEnemyWaveDef(cENEMY_D,0.8f,cENEMY_PATH_A,true),
		new stEnemyWaveDef(cENEMY_D,0.8f,cENEMY_PATH_B,false),
		new stEnemyWaveDef(cENEMY_D,0.8f,cENEMY_PATH_A,true),
		new stEnemyWaveDef(cENEMY_D,0.8f,cENEMY_PATH_B,true),
	};
	
	/// <summary>
	/// Two unarmed D entries at 2.0.
	/// </summary>
	public static stEnemyWaveDef[]  cENEMY_WAVE_D_01={
		new stEnemyWaveDef(cENEMY_D,2.0f,cENEMY_PATH_A,false),
		new stEnemyWaveDef(cENEMY_D,2.0f,cENEMY_PATH_B,false),
	};
	
	/// <summary>
	/// Two unarmed path B entries at 2.0, then two armed path C entries at 1.5.
	/// </summary>
	public static stEnemyWaveDef[]  cENEMY_WAVE_D_02={
		new stEnemyWaveDef(cENEMY_D,2.0f,cENEMY_PATH_B,false),
		new stEnemyWaveDef(cENEMY_D,2.0f,cENEMY_PATH_B,false),
		new stEnemyWaveDef(cENEMY_D,1.5f,cENEMY_PATH_C,true),
		new stEnemyWaveDef(cENEMY_D,1.5f,cENEMY_PATH_C,true),
	};
	
	/// <summary>
	/// Type A without weapons, alternating paths D and E.
	/// </summary>
	public static stEnemyWaveDef[]  cENEMY_WAVE_E={
		new stEnemyWaveDef(cENEMY_A,2.0f,cENEMY_PATH_D,false),
		new stEnemyWaveDef(cENEMY_A,2.0f,cENEMY_PATH_E,false),
		new stEnemyWaveDef(cENEMY_A,2.0f,cENEMY_PATH_D,false),
		new stEnemyWaveDef(cENEMY_A,2.0f,cENEMY_PATH_E,false),
	};
	
	
		
	
	/// <summary>
	/// Like cENEMY_WAVE_A, except that both entries are type A.
	/// </summary>
	public static stEnemyWaveDef[]  cENEMY_WAVE_F={
		new stEnemyWaveDef(cENEMY_A,2.0f,cENEMY_PATH_A,false),
		new stEnemyWaveDef(cENEMY_A,2.0f,cENEMY_PATH_B,false),
	};
	
	/// <summary>
	/// Two identical armed type J entries on the twelve-entry path F.
	/// </summary>
	public static stEnemyWaveDef[]  cENEMY_WAVE_G={
		new stEnemyWaveDef(cENEMY_J,0.8f,cENEMY_PATH_F,true),
		new stEnemyWaveDef(cENEMY_J,0.8f,cENEMY_PATH_F,true),
	};
	
	/// <summary>
	/// Pairs J on path F with H on path G.
	/// </summary>
	public static stEnemyWaveDef[]  cENEMY_WAVE_G_01={
		new stEnemyWaveDef(cENEMY_J,0.8f,cENEMY_PATH_F,true),
		new stEnemyWaveDef(cENEMY_H,0.8f,cENEMY_PATH_G,true),
	};
	
	/// <summary>
	/// A single armed J entry on path F at 0.8; cENEMY_WAVE_G_03 is the same at 1.0.
	/// </summary>
	public static stEnemyWaveDef[]  cENEMY_WAVE_G_02={
		new stEnemyWaveDef(cENEMY_J,0.8f,cENEMY_PATH_F,true),
	};
	
	public static stEnemyWaveDef[]  cENEMY_WAVE_G_03={
		new stEnemyWaveDef(cENEMY_J,1.0f,cENEMY_PATH_F,true),
	};
	
	
	
	/// <summary>
	/// Type J on path G at 0.5, twice.
	/// </summary>
	public static stEnemyWaveDef[]  cENEMY_WAVE_H={
		new stEnemyWaveDef(cENEMY_J,0.5f,cENEMY_PATH_G,true),
		new stEnemyWaveDef(cENEMY_J,0.5f,cENEMY_PATH_G,true),
	};
	
	/// <summary>
	/// Pairs J with type E, which uses the C-tier damage and reward.
	/// </summary>
	public static stEnemyWaveDef[]  cENEMY_WAVE_H_01={
		new stEnemyWaveDef(cENEMY_J,0.5f,cENEMY_PATH_G,true),
		new stEnemyWaveDef(cENEMY_E,0.5f,cENEMY_PATH_A,true),
	};
	
	/// <summary>
	/// Release time zero, the lowest value used in these tables, on path H's eight ascending
	/// headings.
	/// </summary>
	public static stEnemyWaveDef[]  cENEMY_WAVE_H_02={
		new stEnemyWaveDef(cENEMY_J,0.000f,cENEMY_PATH_H,true),
	};
	
	public static stEnemyWaveDef[] cENEMY_WAVE_I={
		new stEnemyWaveDef(cENEMY_J,0.5f,cENEMY_PATH_F,true),
		new stEnemyWaveDef(cENEMY_I,0.5f,cENEMY_PATH_G,true),
		new stEnemyWaveDef(cENEMY_H,0.5f,cENEMY_PATH_F,true),
	};
	
	/// <summary>
	/// All type I, on paths F, G and F.
	/// </summary>
	public static stEnemyWaveDef[] cENEMY_WAVE_J={
		new stEnemyWaveDef(cENEMY_I,0.5f,cENEMY_PATH_F,true),
		new stEnemyWaveDef(cENEMY_I,0.5f,cENEMY_PATH_G,true),
		new stEnemyWaveDef(cENEMY_I,0.5f,cENEMY_PATH_F,true),
	};
	
	/// <summary>
	/// Eight armed type E entries at 0.8, spread across paths A to D.
	/// </summary>
	public static stEnemyWaveDef[] cENEMY_WAVE_K={
		new stEnemyWaveDef(cENEMY_E,0.8f,cENEMY_PATH_C,true),
		new stEnemyWaveDef(cENEMY_E,0.8f,cENEMY_PATH_A,true),
		new stEnemyWaveDef(cENEMY_E,0.8f,cENEMY_PATH_D,true),
		new stEnemyWaveDef(cENEMY_E,0.8f,cENEMY_PATH_C,true),
		new stEnemyWaveDef(cENEMY_E,0.8f,cENEMY_PATH_C,true),
		new stEnemyWaveDef(cENEMY_E,0.8f,cENEMY_PATH_D,true),
		new stEnemyWaveDef(cENEMY_E,0.8f,cENEMY_PATH_B,true),
		new stEnemyWaveDef(cENEMY_E,0.8f,cENEMY_PATH_C,true),
	};
	
	/// <summary>
	/// A short release time of 0.25 on the S paths, whose H steps total only 1.0.
	/// </summary>
	public static stEnemyWaveDef[] cENEMY_WAVE_K_01={
		new stEnemyWaveDef(cENEMY_E,0.25f,cENEMY_PATH_S,true),
		new stEnemyWaveDef(cENEMY_E,0.25f,cENEMY_PATH_S_01,true),
		new stEnemyWaveDef(cENEMY_E,0.25f,cENEMY_PATH_S_02,true),
	};
	
	public static stEnemyWaveDef[]  cENEMY_WAVE_L={
		new stEnemyWaveDef(cENEMY_H,0.8f,cENEMY_PATH_F,true),
		new stEnemyWaveDef(cENEMY_H,0.8f,cENEMY_PATH_I,true),
		new stEnemyWaveDef(cENEMY_H,0.8f,cENEMY_PATH_I,true),
		new stEnemyWaveDef(cENEMY_H,0.8f,cENEMY_PATH_G,true),
		new stEnemyWaveDef(cENEMY_H,0.25f,cENEMY_PATH_F,true),
	};
	
	public static stEnemyWaveDef[]  cENEMY_WAVE_L_01={
		new stEnemyWaveDef(cENEMY_H,1.0f,cENEMY_PATH_F,true)
	};
	
	
	/// <summary>
	/// Type F on path K without weapons; every other M wave is armed.
	/// </summary>
	public static stEnemyWaveDef[]  cENEMY_WAVE_M_01={
		new stEnemyWaveDef(cENEMY_F,0.5f,cENEMY_PATH_K,false)
	};
	
	/// <summary>
	/// Armed type A on paths A and B at 0.5.
	/// </summary>
	public static stEnemyWaveDef[]  cENEMY_WAVE_M_02={
		new stEnemyWaveDef(cENEMY_A,0.5f,cENEMY_PATH_A,true),
		new stEnemyWaveDef(cENEMY_A,0.5f,cENEMY_PATH_B,true),
	};
	
	/// <summary>
	/// Two identical armed type E entries on path D.
	/// </summary>
	public static stEnemyWaveDef[]  cENEMY_WAVE_M_03={
		new stEnemyWaveDef(cENEMY_E,0.5f,cENEMY_PATH_D,true),
		new stEnemyWaveDef(cENEMY_E,0.5f,cENEMY_PATH_D,true),
	};
	
	public static stEnemyWaveDef[]  cENEMY_WAVE_M_04={
		new stEnemyWaveDef(cENEMY_E,0.5f,cENEMY_PATH_C,true),
		new stEnemyWaveDef(cENEMY_E,0.5f,cENEMY_PATH_C,true),
	};
	
	
	/// <summary>
	/// Type A on path X, which uses H steps on the eight headings.
	/// </summary>
	public static stEnemyWaveDef[]  cENEMY_WAVE_M_05={
		new stEnemyWaveDef(cENEMY_A,0.5f,cENEMY_PATH_X,true),
	};
	
	/// <summary>
	/// Two type E entries on path X at 0.25.
	/// </summary>
	public static stEnemyWaveDef[]  cENEMY_WAVE_M_06={
		new stEnemyWaveDef(cENEMY_E,0.25f,cENEMY_PATH_X,true),
		new stEnemyWaveDef(cENEMY_E,0.25f,cENEMY_PATH_X,true),
	};
	
	public static stEnemyWaveDef[]  cENEMY_WAVE_M_07={
		new stEnemyWaveDef(cENEMY_A,0.5f,cENEMY_PATH_A,true),
	};
	
	public static stEnemyWaveDef[]  cENEMY_WAVE_N={
		new stEnemyWaveDef(cENEMY_I,1.0f,cENEMY_PATH_K,true),
	};
	
	public static stEnemyWaveDef[]  cENEMY_WAVE_N_01={
		new stEnemyWaveDef(cENEMY_I,1.0f,cENEMY_PATH_K_03,true),
	};
	
	public static stEnemyWaveDef[]  cENEMY_WAVE_N_02={
		new stEnemyWaveDef(cENEMY_I,2.0f,cENEMY_PATH_K,true),
	};
	
	/// <summary>
	/// Type G, tier D, alternating paths K and F. R_01 keeps its first two entries, and R_02 keeps
	/// its first.
	/// </summary>
	public static stEnemyWaveDef[]  cENEMY_WAVE_R={
		new stEnemyWaveDef(cENEMY_G,1.0f,cENEMY_PATH_K,true),
		new stEnemyWaveDef(cENEMY_G,1.0f,cENEMY_PATH_F,true),
		new stEnemyWaveDef(cENEMY_G,1.0f,cENEMY_PATH_K,true),
		new stEnemyWaveDef(cENEMY_G,1.0f,cENEMY_PATH_F,true),
	};
	public static stEnemyWaveDef[]  cENEMY_WAVE_R_01={
		new stEnemyWaveDef(cENEMY_G,1.0f,cENEMY_PATH_K,true),
		new stEnemyWaveDef(cENEMY_G,1.0f,cENEMY_PATH_F,true)
	};
	
	
	public static stEnemyWaveDef[]  cENEMY_WAVE_R_02={
		new stEnemyWaveDef(cENEMY_G,1.0f,cENEMY_PATH_K,true)
	};
	
	/// <summary>
	/// Every S wave holds only unarmed type K entries. This one starts at 0.8 and follows with two
	/// 0.35 entries on path F.
	/// </summary>
	public static stEnemyWaveDef[]  cENEMY_WAVE_S={
		new stEnemyWaveDef(cENEMY_K,0.8f,cENEMY_PATH_K,false),
		new stEnemyWaveDef(cENEMY_K,0.35f,cENEMY_PATH_F,false),
		new stEnemyWaveDef(cENEMY_K,0.35f,cENEMY_PATH_F,false),
	};
	
	/// <summary>
	/// S_01 to S_03 each hold one unarmed K entry, on paths K, K_01 and K_02 respectively.
	/// </summary>
	public static stEnemyWaveDef[]  cENEMY_WAVE_S_01={
		new stEnemyWaveDef(cENEMY_K,0.5f,cENEMY_PATH_K,false),
		
	};
	
	public static stEnemyWaveDef[]  cENEMY_WAVE_S_02={
		new stEnemyWaveDef(cENEMY_K,0.8f,cENEMY_PATH_K_01,false),
		
	};
	
	public static stEnemyWaveDef[]  cENEMY_WAVE_S_03={
		new stEnemyWaveDef(cENEMY_K,0.8f,cENEMY_PATH_K_02,false),
		
	};
	
	/// <summary>
	/// Eight unarmed entries whose release times shrink from 0.8 to 0.0, with a single 0.1 between
	/// the two zeros. Only the first entry uses path K_01; the rest use path I.
	/// </summary>
	public static stEnemyWaveDef[]  cENEMY_WAVE_S_04={
		new stEnemyWaveDef(cENEMY_K,0.8f,cENEMY_PATH_K_01,false),
		new stEnemyWaveDef(cENEMY_K,0.25f,cENEMY_PATH_I,false),
		new stEnemyWaveDef(cENEMY_K,0.2f,cENEMY_PATH_I,false),
		new stEnemyWaveDef(cENEMY_K,0.2f,cENEMY_PATH_I,false),
		new stEnemyWaveDef(cENEMY_K,0.1f,cENEMY_PATH_I,false),
		new stEnemyWaveDef(cENEMY_K,0.0f,cENEMY_PATH_I,false),
		new stEnemyWaveDef(cENEMY_K,0.1f,cENEMY_PATH_I,false),
		new stEnemyWaveDef(cENEMY_K,0.0f,cENEMY_PATH_I,false),
	};

}
