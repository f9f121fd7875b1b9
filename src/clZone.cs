/*
 * Places a zone at z 150 at the given x and y with the given material, then moves it along its
 * local z toward lower values at 40 units/s while the game is unpaused.
 */
using UnityEngine;

public class clZone : clMonoBase 
{
	const float cMOVE_SPEED = -40.0f;
	public int pZoneID;
	
	override public void mDefaults(int aType, int aID, float aAngle, float aSpeed)
	{
		pType = aType;
		pID = aID;
		pEnabled = true;
	}
	
	public void mSetUp(Vector3 aPos, int aZoneID, Material aMaterial)
	{
		pZoneID = aZoneID;
		pTransform.position = new Vector3(aPos.x, aPos.y, 150.0f);
		pTransform.renderer.material = aMaterial;
	}
	
	void Update()
	{
		if (pEnabled && !clGameData.pGame.pPaused) 
		{
			pDeltaTime = Time.deltaTime;
			pTransform.Translate(0, 0, cMOVE_SPEED * pDeltaTime);
		}		
	}
}
