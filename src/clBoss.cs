/*
 * Base class for bosses. mDefaults puts a boss at z 150, turns it about z by its wave angle,
 * resets its weapon and enables it. Projectile hits on leg colliders arrive through
 * mOnTriggerEnter and are passed to the subclass's mHit with a leg index. mFireParticle and
 * mPoints give subclasses shared effects and scoring.
 */
using UnityEngine;

public class clBoss : clMonoBase {
	
	public GameObject pMesh;
	public Animator pAnimator;

	public GameObject[] pParDefault; // Particle.
	
	// Weapon properties.
	public struct stWeapon {
		
		public bool pAvailable, pEnabled;
		public float pRate, pTimeRate;
		public float pTimeDelay;

		public stWeapon(float aRate) {
			
			pAvailable = false;
			pEnabled = false;
			pRate = aRate;
			pTimeRate = 0.0f;
			pTimeDelay = 0.0f;
		}
	}
	
	/// <summary>
	/// Subclasses count pTimeRate up against pRate to space their shots. Boss_A and Boss_B replace
	/// the base rate of 0.25 with their own after base.mDefaults.
	/// </summary>
	protected stWeapon pWeapon;
	
	private float pTimeToDie;

	public virtual void mHit(int aID) {}

	public override void mDefaults(int aType, int aID, float aAngle, float aSpeed) {
		
		pType = aType;
		pID = aID;
		
		// Set up start position.
		pTransform.position = new Vector3(0.0f, 0.0f, 150.0f);
		pTransform.rotation = (Quaternion.identity);
		pTransform.Rotate(0.0f, 0.0f, aAngle);
		
		if(clGameData.pQuality == clGameData.enGameQuality.Low) {
			for(int i=0; i<pParDefault.Length; i++) {
				pParDefault[i].SetActive(false);
			}
		}
		
		// Setup weapon properties.
		pWeapon = new stWeapon(0.25f);
		pWeapon.pAvailable = true;
		
		pTimeToDie = 0.0f;

		pEnabled = true;
	}

	public void mOnTriggerEnter(Collider aCollider, int aID) {

		switch(aCollider.tag) {

			case "Projectile" :
				// Deactivates the parent of the collider's object, which removes the whole
				// projectile, and then applies the hit to leg aID.
				aCollider.gameObject.transform.parent.gameObject.SetActive(false);
				mHit(aID);
				break;
		}
	}

	protected void mFireParticle(string aParticle, Vector3 aPosition, bool aLocal) {
		
		const bool WORLD_SPACE = true;
		
		// An empty name spawns nothing. Otherwise the prefab is loaded from Particles/PAR_ plus
		// the name. Only non-local particles are parented under the particle folder and moved to aPosition.
		if(aParticle.Length > 0) {

			string vPath = "Particles/PAR_" + aParticle;
			GameObject pPar = UnityEngine.Object.Instantiate(Resources.Load(vPath)) as GameObject;
			
			if(pPar != null) {

				pPar.name = aParticle;
				
				switch(aLocal) {
					
					case false :
						pPar.transform.parent = clGameRefs.pPlayfield.pScript.mGetParentFolder(clGameDefs.cGAME_ELEMENT_PARTICLE);
						pPar.transform.position = aPosition;
						break;
						
					case WORLD_SPACE :
						break;
				}
			}
		}
	}

	protected void mPoints() {

		// Adds the fifth point value to the score and spawns the matching point asset at the
		// origin.
		clGameData.pProperties.pScore += clPointDefs.cVALUES[clPointDefs.cPOINT_E];

		string vPath = clPointDefs.cASSET_PATH + clPointDefs.cTYPES_DEF[clPointDefs.cPOINT_E].pAssetPath;
		GameObject pPoint = UnityEngine.Object.Instantiate(Resources.Load(vPath)) as GameObject;

		clPoint pScript = pPoint.GetComponent<clPoint>();
		pScript.mDefaults(clGameDefs.cGAME_ELEMENT_POINTS, clPointDefs.cPOINT_E, 0.0f, 0.0f);
		pPoint.transform.position = new Vector3(0.0f, 0.0f, 0.0f);
	}
}
