/*
 * Holds the static barrier tables: nine type IDs with their element definitions, and wave arrays
 * that clBarrierManager.mAddToQueue takes as whole sequences. The manager walks a wave in order.
 * For each entry it waits more than that entry's pTimeRelease seconds since the previous spawn, or
 * since queuing for the first entry. It then creates the entry's barrier type and passes it the
 * entry's angle and rotate speed. The manager holds each wave array by reference, so editing an
 * element at runtime changes every later use of that wave.
 */
using UnityEngine;

public class clBarrierDefs 
{
	/// <summary>
	/// Matches the nine IDs below, 0 to 8, and the nine cTYPES_DEF entries.
	/// </summary>
	public const int				cTYPE_COUNT					= 9;
	/// <summary>
	/// These IDs are passed unchanged as the type to the asset manager's mCreateAsset and to
	/// mDefaults.
	/// </summary>
	public const int				cBARRIER_A = 0, cBARRIER_B = 1, cBARRIER_C = 2, cBARRIER_D = 3, cBARRIER_E = 4, cBARRIER_F = 5, cBARRIER_G = 6, cBARRIER_H = 7, cBARRIER_I = 8;
	
						
	public static readonly string			cASSET_PATH			= "Barriers/Barrier_";		
	
	/// <summary>
	/// Entry i carries ID i, so the cBARRIER_ constants index this array directly; keep that order
	/// when adding a type.
	/// </summary>
	public static clGameDefs.stElementDef[] cTYPES_DEF	=					
	{
		new clGameDefs.stElementDef( cBARRIER_A, "BAR_A", 0,0, "A" ),
		new clGameDefs.stElementDef( cBARRIER_B, "BAR_B", 0,0, "B" ),
		new clGameDefs.stElementDef( cBARRIER_C, "BAR_C", 0,0, "C" ),
		new clGameDefs.stElementDef( cBARRIER_D, "BAR_D", 0,0, "D" ),
		new clGameDefs.stElementDef( cBARRIER_E, "BAR_E", 0,0, "E" ),
		new clGameDefs.stElementDef( cBARRIER_F, "BAR_F", 0,0, "F" ),
		new clGameDefs.stElementDef( cBARRIER_G, "BAR_G", 0,0, "G" ),
		new clGameDefs.stElementDef( cBARRIER_H, "BAR_H", 0,0, "H" ),
		new clGameDefs.stElementDef( cBARRIER_I, "BAR_I", 0,0, "I" ),
	};
	
	
	/// <summary>
	/// One timed spawn step in a wave: which barrier, after how long, at what angle and spin.
	/// </summary>
	public struct stBarrierWaveDef
	{ 
		public int			pID;
		
		/// <summary>
		/// Seconds to wait after the previous spawn of the same wave; the manager releases only
		/// when its counter strictly exceeds this value, so 0.0 still costs one frame.
		/// </summary>
		public float		pTimeRelease;		
		/// <summary>
		/// Handed to the spawned barrier's mDefaults together with pAngle.
		/// </summary>
		public float		pRotateSpeed;
		public float		pAngle;

		/// <summary>
		/// Argument order is angle, then rotate speed, unlike the field order above, so
		/// (cBARRIER_B, 2.0f, 0, 30) means angle 0 and rotate speed 30.
		/// </summary>
		public stBarrierWaveDef( int aID, float aTimeRelease, float aAngle, float aRotateSpeed ) 
		{ 
			pID				= aID; 
			pTimeRelease	= aTimeRelease;
		    pAngle			= aAngle;
		    pRotateSpeed	= aRotateSpeed;
		}
	};

	/// <summary>
	/// Twelve spawns with 16 seconds of gaps: five 2.0 gaps after the first C barrier, then G
	/// barriers alternating angle 0 and 90 with 0.5 and 2.0 gaps.
	/// </summary>
	public static stBarrierWaveDef[]	cBARRIER_WAVE_A					=
	{	
		new stBarrierWaveDef( cBARRIER_C, 0.0f, 0,0 ),
		new stBarrierWaveDef( cBARRIER_B, 2.0f, 0, 30 ),

		//Zigzagg Left
		new stBarrierWaveDef( cBARRIER_D, 2.0f, 0, 30 ),								
		new stBarrierWaveDef( cBARRIER_A, 2.0f, 0, -30 ),							
		new stBarrierWaveDef( cBARRIER_H, 2.0f, 0, 30 ),		
		new stBarrierWaveDef( cBARRIER_G, 2.0f, 0, 0 ),		
		new stBarrierWaveDef( cBARRIER_G, 0.5f, 90, 0 ),									
		new stBarrierWaveDef( cBARRIER_G, 2.0f, 0, 0 ),		
		new stBarrierWaveDef( cBARRIER_G, 0.5f, 90, 0 ),									
		new stBarrierWaveDef( cBARRIER_G, 2.0f, 0, 0 ),		
		new stBarrierWaveDef( cBARRIER_G, 0.5f, 90, 0 ),									
		new stBarrierWaveDef( cBARRIER_G, 0.5f, 0, 0 )		
	};
	
	/// <summary>
	/// Seven C barriers 2.0 seconds apart; the rotate speed flips sign each time and grows from 30
	/// to 45.
	/// </summary>
	public static stBarrierWaveDef[]	cBARRIER_WAVE_B					=
	{		
		new stBarrierWaveDef( cBARRIER_C, 0.0f,  0, 30 ),
		new stBarrierWaveDef( cBARRIER_C, 2.0f,  0, -35 ),
		new stBarrierWaveDef( cBARRIER_C, 2.0f,  0, 40 ),
		new stBarrierWaveDef( cBARRIER_C, 2.0f,  0, -45 ),
		new stBarrierWaveDef( cBARRIER_C, 2.0f,  0, 45 ),
		
		new stBarrierWaveDef( cBARRIER_C, 2.0f,  0, -45 ),
		new stBarrierWaveDef( cBARRIER_C, 2.0f,  0, 45 ),			
	};
	/// <summary>
	/// The first five entries of wave B, which gives 8 seconds of gaps.
	/// </summary>
	public static stBarrierWaveDef[]	cBARRIER_WAVE_B_01				=
	{		
		new stBarrierWaveDef( cBARRIER_C, 0.0f,  0, 30 ),
		new stBarrierWaveDef( cBARRIER_C, 2.0f,  0, -35 ),
		new stBarrierWaveDef( cBARRIER_C, 2.0f,  0, 40 ),
		new stBarrierWaveDef( cBARRIER_C, 2.0f,  0, -45 ),
		new stBarrierWaveDef( cBARRIER_C, 2.0f,  0, 45 )
	};
	
	/// <summary>
	/// A, C and H barriers with 4.0-second gaps and alternating spin sign.
	/// </summary>
	public static stBarrierWaveDef[]	cBARRIER_WAVE_C					=
	{		
		new stBarrierWaveDef( cBARRIER_A, 0.0f, 0, -30 ),
		new stBarrierWaveDef( cBARRIER_C, 4.0f, 0,  30 ),	
		new stBarrierWaveDef( cBARRIER_H, 4.0f, 0, -30 )		
	};
	/// <summary>
	/// Identical to wave C except for the shorter 2.5-second gaps.
	/// </summary>
	public static stBarrierWaveDef[]	cBARRIER_WAVE_C_01				=
	{		
		new stBarrierWaveDef( cBARRIER_A, 0.0f, 0, -30 ),
		new stBarrierWaveDef( cBARRIER_C, 2.5f, 0,  30 ),	
		new stBarrierWaveDef( cBARRIER_H, 2.5f, 0, -30 )		
	};
	
	/// <summary>
	/// Four B barriers 3.0 seconds apart with alternating spin sign; D_01 below drops the last one
	/// and uses 2.0-second gaps.
	/// </summary>
	public static stBarrierWaveDef[]	cBARRIER_WAVE_D					=
	{		
		new stBarrierWaveDef( cBARRIER_B, 0.0f, 0,  30 ),
		new stBarrierWaveDef( cBARRIER_B, 3.0f, 0, -30 ),		
		new stBarrierWaveDef( cBARRIER_B, 3.0f, 0,  30 ),
		new stBarrierWaveDef( cBARRIER_B, 3.0f, 0, -30 ),
	};
	public static stBarrierWaveDef[]	cBARRIER_WAVE_D_01				=
	{		
		new stBarrierWaveDef( cBARRIER_B, 0.0f, 0,  30 ),
		new stBarrierWaveDef( cBARRIER_B, 2.0f, 0, -30 ),		
		new stBarrierWaveDef( cBARRIER_B, 2.0f, 0,  30 )	
	};
	
	/// <summary>
	/// Eight barriers 1.4 seconds apart, 9.8 seconds of gaps, ending with two H barriers at angle
	/// 90 that spin opposite ways.
	/// </summary>
	public static stBarrierWaveDef[]	cBARRIER_WAVE_E					=
	{		
		new stBarrierWaveDef( cBARRIER_A, 0.0f,   0, -30 ),
		new stBarrierWaveDef( cBARRIER_C, 1.4f,   0,  30 ),		
		new stBarrierWaveDef( cBARRIER_A, 1.4f,   0,  30 ),
		new stBarrierWaveDef( cBARRIER_G, 1.4f,   0, -30 ),
		
		new stBarrierWaveDef( cBARRIER_B, 1.4f,   0,  30 ),		
		new stBarrierWaveDef( cBARRIER_G, 1.4f,   0, -30 ),
		
		new stBarrierWaveDef( cBARRIER_H, 1.4f,   90, -30 ),
		new stBarrierWaveDef( cBARRIER_H, 1.4f,   90,  30 ),
			
	};
	
	/// <summary>
	/// Four B, then four A barriers 1.4 seconds apart; the spin sign alternates except between the
	/// fourth and fifth entries, which are both -30.
	/// </summary>
	public static stBarrierWaveDef[]	cBARRIER_WAVE_F					=
	{		
		new stBarrierWaveDef( cBARRIER_B, 0.0f,   0,  30 ),
		new stBarrierWaveDef( cBARRIER_B, 1.4f,   0, -30 ),		
		new stBarrierWaveDef( cBARRIER_B, 1.4f,   0,  30 ),
		new stBarrierWaveDef( cBARRIER_B, 1.4f,   0, -30 ),
		
		new stBarrierWaveDef( cBARRIER_A, 1.4f,   0, -30 ),		
		new stBarrierWaveDef( cBARRIER_A, 1.4f,   0,  30 ),
		new stBarrierWaveDef( cBARRIER_A, 1.4f,   0, -30 ),
		new stBarrierWaveDef( cBARRIER_A, 1.4f,   0,  30 ),			
	};
	/// <summary>
	/// Four G barriers with 4.0-second gaps and alternating spin.
	/// </summary>
	public static stBarrierWaveDef[]	cBARRIER_WAVE_F_01				=
	{		
		new stBarrierWaveDef( cBARRIER_G, 0.0f,   0,  30 ),
		new stBarrierWaveDef( cBARRIER_G, 4.0f,   0, -30 ),		
		new stBarrierWaveDef( cBARRIER_G, 4.0f,   0,  30 ),
		new stBarrierWaveDef( cBARRIER_G, 4.0f,   0, -30 )				
	};
	
	public static stBarrierWaveDef[]	cBARRIER_WAVE_G					=
	{		
		new stBarrierWaveDef( cBARRIER_I, 0.0f,   0,   30 ),
		new stBarrierWaveDef( cBARRIER_I, 1.6f,   45, -30 ),		
		new stBarrierWaveDef( cBARRIER_I, 1.6f,   90,  30 ),
		new stBarrierWaveDef( cBARRIER_I, 1.6f,  135, -30 ),
		
		new stBarrierWaveDef( cBARRIER_I, 1.6f,  180, 30 ),		
		new stBarrierWaveDef( cBARRIER_I, 1.6f,  225, -30 ),
		new stBarrierWaveDef( cBARRIER_I, 1.6f,  270,  30 ),
		new stBarrierWaveDef( cBARRIER_I, 1.6f,  315, -30 ),
		new stBarrierWaveDef( cBARRIER_I, 1.6f,    0,  30 )	
	};
	
	/// <summary>
	/// The first entry also waits 1.8 seconds, so all twelve spawns are evenly spaced, 21.6 seconds
	/// of gaps in total.
	/// </summary>
	public static stBarrierWaveDef[]	cBARRIER_WAVE_H					=
	{		
		//Zigzagg L/R
		new stBarrierWaveDef( cBARRIER_A, 1.8f,   0,  30 ),		
		new stBarrierWaveDef( cBARRIER_G, 1.8f,   0, -30 ),
		new stBarrierWaveDef( cBARRIER_B, 1.8f,   0,  30 ),
		new stBarrierWaveDef( cBARRIER_G, 1.8f,   0, -30 ),

		new stBarrierWaveDef( cBARRIER_H, 1.8f,   90, -30 ),
		new stBarrierWaveDef( cBARRIER_H, 1.8f,   90,  30 ),
			
		new stBarrierWaveDef( cBARRIER_I, 1.8f,   0,  30 ),		
		new stBarrierWaveDef( cBARRIER_I, 1.8f,  45, -30 ),
		new stBarrierWaveDef( cBARRIER_I, 1.8f,  90,  30 ),
		new stBarrierWaveDef( cBARRIER_I, 1.8f, 135, -30 ),

		//small version		
		new stBarrierWaveDef( cBARRIER_A, 1.8f,  0,  30 ),		
		new stBarrierWaveDef( cBARRIER_G, 1.8f,  0, -30 )	
	};
	
	public static stBarrierWaveDef[]	cBARRIER_WAVE_H_01					=
	{		
		//Zigzagg L/R
		new stBarrierWaveDef( cBARRIER_A, 1.8f,   0,  30 ),		
		new stBarrierWaveDef( cBARRIER_G, 1.8f,   0, -30 ),
		new stBarrierWaveDef( cBARRIER_B, 1.8f,   0,  30 ),
		new stBarrierWaveDef( cBARRIER_G, 1.8f,   0, -30 ),

		new stBarrierWaveDef( cBARRIER_H, 1.8f,   90, -30 ),
		new stBarrierWaveDef( cBARRIER_H, 1.8f,   90,  30 ),
			
		//small version		
		new stBarrierWaveDef( cBARRIER_A, 1.8f,  0,  30 ),		
		new stBarrierWaveDef( cBARRIER_G, 1.8f,  0, -30 )	
	};
	
	/// <summary>
	/// Starts with a 2.0-second wait; two B and two A barriers with spin, then seven G and D
	/// barriers at quarter-turn angles with no spin.
	/// </summary>
	public static stBarrierWaveDef[]	cBARRIER_WAVE_I					=
	{		
		new stBarrierWaveDef( cBARRIER_B, 2.0f,  0,   30 ),
		new stBarrierWaveDef( cBARRIER_B, 2.0f,  45, -30 ),	
		new stBarrierWaveDef( cBARRIER_A, 4.0f,   0,  30 ),		
		new stBarrierWaveDef( cBARRIER_A, 4.0f,   0, -30 ),
				
		new stBarrierWaveDef( cBARRIER_G, 2.0f,  0,  0 ),
		new stBarrierWaveDef( cBARRIER_G, 2.0f,  90, 0 ),
		new stBarrierWaveDef( cBARRIER_G, 2.0f, 180, 0 ),
		new stBarrierWaveDef( cBARRIER_D, 2.0f, 270, 0 ),
		new stBarrierWaveDef( cBARRIER_D, 2.0f, 180, 0 ),
		new stBarrierWaveDef( cBARRIER_D, 2.0f,  90, 0 ),
		new stBarrierWaveDef( cBARRIER_D, 2.0f, 270, 0 )
	};
	
	/// <summary>
	/// Six G barriers 1.5 seconds apart at quarter-turn angles; the spin signs run 30, -30, -30,
	/// 30, 30, -30 rather than strictly alternating.
	/// </summary>
	public static stBarrierWaveDef[]	cBARRIER_WAVE_J					=
	{		
		new stBarrierWaveDef( cBARRIER_G, 0.0f,   0,  30 ),
		new stBarrierWaveDef( cBARRIER_G, 1.5f, 180, -30 ),		
		new stBarrierWaveDef( cBARRIER_G, 1.5f, 90, -30 ),
		new stBarrierWaveDef( cBARRIER_G, 1.5f, 270, 30 ),	
			
		new stBarrierWaveDef( cBARRIER_G, 1.5f, 180,  30 ),		
		new stBarrierWaveDef( cBARRIER_G, 1.5f,   0, -30 ),
	};
	
	/// <summary>
	/// Eight F barriers one second apart, covering each of the eight 45-degree angles once, with no
	/// spin.
	/// </summary>
	public static stBarrierWaveDef[]	cBARRIER_WAVE_K					=
	{		
		new stBarrierWaveDef( cBARRIER_F, 0.0f,  0,   0 ),
		new stBarrierWaveDef( cBARRIER_F, 1.0f, 270,  0 ),		
		new stBarrierWaveDef( cBARRIER_F, 1.0f,  90,  0 ),
		new stBarrierWaveDef( cBARRIER_F, 1.0f, 180,  0 ),
		
		new stBarrierWaveDef( cBARRIER_F, 1.0f, 315, 0 ),		
		new stBarrierWaveDef( cBARRIER_F, 1.0f,  45, 0 ),
		new stBarrierWaveDef( cBARRIER_F, 1.0f, 225, 0 ),
		new stBarrierWaveDef( cBARRIER_F, 1.0f, 135, 0 ),
	};
	/// <summary>
	/// Ten G barriers one second apart at quarter-turn angles with no spin; 180 appears twice in a
	/// row.
	/// </summary>
	public static stBarrierWaveDef[]	cBARRIER_WAVE_K_01				=
	{		
		new stBarrierWaveDef( cBARRIER_G, 0.0f, 0, 0 ),
		new stBarrierWaveDef( cBARRIER_G, 1.0f, 90, 0 ),
		new stBarrierWaveDef( cBARRIER_G, 1.0f, 180, 0 ),
		new stBarrierWaveDef( cBARRIER_G, 1.0f, 270, 0 ),
		
		new stBarrierWaveDef( cBARRIER_G, 1.0f, 90, 0 ),
		new stBarrierWaveDef( cBARRIER_G, 1.0f, 180, 0 ),
		
		new stBarrierWaveDef( cBARRIER_G, 1.0f, 180, 0 ),
		new stBarrierWaveDef( cBARRIER_G, 1.0f, 270, 0 ),
		new stBarrierWaveDef( cBARRIER_G, 1.0f, 0, 0 ),	
		new stBarrierWaveDef( cBARRIER_G, 1.0f, 90, 0 )		
	};
	/// <summary>
	/// Eight F barriers one second apart with no spin; each quarter-turn angle is used twice.
	/// </summary>
	public static stBarrierWaveDef[]	cBARRIER_WAVE_K_02				=
	{		
		new stBarrierWaveDef( cBARRIER_F, 0.0f, 0, 0 ),
		new stBarrierWaveDef( cBARRIER_F, 1.0f, 90, 0 ),
		new stBarrierWaveDef( cBARRIER_F, 1.0f, 270, 0 ),
		new stBarrierWaveDef( cBARRIER_F, 1.0f, 180, 0 ),
		
		new stBarrierWaveDef( cBARRIER_F, 1.0f, 0, 0 ),
		new stBarrierWaveDef( cBARRIER_F, 1.0f, 270, 0 ),
		new stBarrierWaveDef( cBARRIER_F, 1.0f, 90, 0 ),
		new stBarrierWaveDef( cBARRIER_F, 1.0f, 180, 0 )		
	};
	
	/// <summary>
	/// Same angle order as wave K, but with 0.5-second gaps and a rotate speed of ±90 flipping each
	/// spawn, which gives 3.5 seconds of gaps.
	/// </summary>
	public static stBarrierWaveDef[]	cBARRIER_WAVE_L					=
	{		
		new stBarrierWaveDef( cBARRIER_F, 0.0f,  0, 90 ),
		new stBarrierWaveDef( cBARRIER_F, 0.5f, 270, -90 ),		
		new stBarrierWaveDef( cBARRIER_F, 0.5f,  90, 90 ),
		new stBarrierWaveDef( cBARRIER_F, 0.5f, 180, -90 ),
		
		new stBarrierWaveDef( cBARRIER_F, 0.5f, 315, 90 ),		
		new stBarrierWaveDef( cBARRIER_F, 0.5f,  45, -90 ),
		new stBarrierWaveDef( cBARRIER_F, 0.5f, 225, 90 ),
		new stBarrierWaveDef( cBARRIER_F, 0.5f, 135, -90 )		
	};
	
	/// <summary>
	/// D barriers one second apart with no spin, using seven of the eight 45-degree angles; 135 is
	/// left out.
	/// </summary>
	public static stBarrierWaveDef[]	cBARRIER_WAVE_M					=
	{		
		new stBarrierWaveDef( cBARRIER_D, 0.0f, 0, 0 ),
		new stBarrierWaveDef( cBARRIER_D, 1.0f, 270, 0 ),
		new stBarrierWaveDef( cBARRIER_D, 1.0f,  90, 0 ),
		new stBarrierWaveDef( cBARRIER_D, 1.0f, 180, 0 ),
		
		new stBarrierWaveDef( cBARRIER_D, 1.0f, 315, 0 ),
		new stBarrierWaveDef( cBARRIER_D, 1.0f,  45, 0 ),
		new stBarrierWaveDef( cBARRIER_D, 1.0f, 225, 0 )		
	};
	
	/// <summary>
	/// The later 0.0 entries do not spawn in the same frame as their predecessor: the counter
	/// resets to 0 and must exceed 0, so each waits one more frame.
	/// </summary>
	public static stBarrierWaveDef[]	cBARRIER_WAVE_N					=
	{		
		new stBarrierWaveDef( cBARRIER_D, 0.0f, 0, 0 ),
		new stBarrierWaveDef( cBARRIER_D, 0.0f, 180, 0 ),
		new stBarrierWaveDef( cBARRIER_D, 2.0f, 90, 0 ),
		new stBarrierWaveDef( cBARRIER_D, 0.0f, 270, 0 )					
	};
	
	/// <summary>
	/// Five D barriers 0.8 seconds apart, stepping 90 degrees per spawn and ending back at 0.
	/// </summary>
	public static stBarrierWaveDef[]	cBARRIER_WAVE_O					=
	{		
		//clock wise
		new stBarrierWaveDef( cBARRIER_D, 0.0f,  0, 0 ),
		new stBarrierWaveDef( cBARRIER_D, 0.8f, 90, 0 ),		
		new stBarrierWaveDef( cBARRIER_D, 0.8f,  180, 0 ),
		new stBarrierWaveDef( cBARRIER_D, 0.8f, 270, 0 ),
		
		new stBarrierWaveDef( cBARRIER_D, 0.8f, 0, 0 )				
	};
	/// <summary>
	/// Wave O shifted by 45 degrees.
	/// </summary>
	public static stBarrierWaveDef[]	cBARRIER_WAVE_O_01				=
	{		
		//clock wise
		new stBarrierWaveDef( cBARRIER_D, 0.0f,  45, 0 ),
		new stBarrierWaveDef( cBARRIER_D, 0.8f, 135, 0 ),		
		new stBarrierWaveDef( cBARRIER_D, 0.8f,  225, 0 ),
		new stBarrierWaveDef( cBARRIER_D, 0.8f, 315, 0 ),
		
		new stBarrierWaveDef( cBARRIER_D, 0.8f, 45, 0 )				
	};
	
	/// <summary>
	/// Nine E barriers two seconds apart, using the wave-L angle order plus a closing 0, with
	/// rotate speed flipping between 90 and -90; 16 seconds of gaps.
	/// </summary>
	public static stBarrierWaveDef[]	cBARRIER_WAVE_P					=
	{		
		new stBarrierWaveDef( cBARRIER_E, 0.0f,   0, 90 ),
		new stBarrierWaveDef( cBARRIER_E, 2.0f, 270, -90 ),		
		new stBarrierWaveDef( cBARRIER_E, 2.0f,  90, 90 ),
		new stBarrierWaveDef( cBARRIER_E, 2.0f, 180, -90 ),
		
		new stBarrierWaveDef( cBARRIER_E, 2.0f, 315, 90 ),		
		new stBarrierWaveDef( cBARRIER_E, 2.0f,  45, -90 ),
		new stBarrierWaveDef( cBARRIER_E, 2.0f, 225, 90 ),
		new stBarrierWaveDef( cBARRIER_E, 2.0f, 135, -90 ),

		new stBarrierWaveDef( cBARRIER_E, 2.0f,  0, 90 ),			
	};	
}
