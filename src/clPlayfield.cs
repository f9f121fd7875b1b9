/*
 * Holds the scene folders that spawned objects are parented under, one Transform per object type,
 * set in the inspector. mGetParentFolder maps a type to its folder and returns null for any other
 * value. mReset destroys everything under the player and particle folders.
 */
using UnityEngine;

public class clPlayfield : MonoBehaviour
{
	[System.Serializable]
	public class clTransform
	{
		public	Transform			pPlayers;
		public	Transform			pBarriers;
		public	Transform			pEnemies;
		public	Transform			pBosses;
		public	Transform			pMines;
		public	Transform			pZones;
		public	Transform			pTutorial;
		public	Transform			pProjectiles;
		public	Transform			pParticles;
	}

	private		Transform			pTransform;

				public		clTransform	pFolder;

	/// <summary>
	/// Shows or hides the whole playfield, and with it the children of every folder.
	/// </summary>
	public	void	mEnabled ( bool aEnabled )
	{
		pTransform.gameObject.SetActive(aEnabled);
	}

	/// <summary>
	/// Only the player and particle folders are cleared. Destroy takes effect at the end of the
	/// frame, so the loop still sees every child.
	/// </summary>
	public	void	mReset ()
	{
		foreach (Transform vTransform in pFolder.pPlayers)
		{
			Destroy(vTransform.gameObject);
		}

		foreach (Transform vTransform in pFolder.pParticles)
		{
			Destroy(vTransform.gameObject);
		}
	}

	public	Transform	mGetParentFolder ( int aType )
	{
		switch (aType)
		{

			case clGameData.enObjectType.Player:
			return pFolder.pPlayers;

			case clGameData.enObjectType.Barrier:
			return pFolder.pBarriers;

			case clGameData.enObjectType.Enemy:
			return pFolder.pEnemies;

			case clGameData.enObjectType.Boss:
			return pFolder.pBosses;

			case clGameData.enObjectType.Mine:
			return pFolder.pMines;

			case clGameData.enObjectType.Zone:
			return pFolder.pZones;

			case clGameData.enObjectType.Tutorial:
			return pFolder.pTutorial;

			case clGameData.enObjectType.Projectile:
			return pFolder.pProjectiles;

			case clGameData.enObjectType.Particle:
			return pFolder.pParticles;

		}

		return null;

	}

	void	Awake ()
	{
		pTransform	= transform;
	}
}
