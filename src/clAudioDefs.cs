/*
 * Sound ids. The numbered sounds 0 to 47 are clGameDefs' cSOUND_* indices; the named effects that
 * match one of them take its index, and the others follow from 48. The barrier approach sounds
 * Barrier_72 to Barrier_93 are 22 consecutive ids. clSoundManager loads one clip per id, from
 * "Sounds/" and the id's name (or its number when it has no name).
 */
using UnityEngine;

public class clAudioDefs
{
	public enum enSounds
	{
		CollisionShip			= clGameDefs.cSOUND_ENERGY_DEC,
		EnergyZone				= clGameDefs.cSOUND_ENERGY_INC,
		PlayerShipFalls			= clGameDefs.cSOUND_PLAYER_KILL,
		Projectile				= clGameDefs.cSOUND_PLAYER_LASER,
		LowEnergy				= clGameDefs.cSOUND_ENERGY_LOW,
		WeaponZoneActivate		= clGameDefs.cSOUND_WEAPON_ON,
		PlayerShipDestroyed		= clGameDefs.cSOUND_PLAYER_EXPLOSION,
		ImmunityOn				= clGameDefs.cSOUND_SHIELD_ON,
		ImmunityOff				= clGameDefs.cSOUND_SHIELD_OFF,
		WeaponZoneFull			= clGameDefs.cSOUND_CPU_MAX_POWER,
		ImmunityExpiring		= clGameDefs.cSOUND_CPU_SHIELD_DEPLETED,
		StartGame				= clGameDefs.cSOUND_CPU_GOODLUCK,

		WeaponZoneHit			= clGameDefs.cSOUND_CPU_SECTOR + 1,
		CollisionEnergyZone,
		ImmunityOnLoop,
		SparksLowEnergyLoop,
		Barrier_72,
		Barrier_93				= Barrier_72 + 21,
		Count
	}
}
