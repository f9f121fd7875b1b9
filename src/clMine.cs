/*
 * A mine starts at z 150, turned about the z axis by its wave angle, and flies toward the player
 * along -z on every unpaused frame. A projectile that touches its trigger is switched off, and the
 * mine keeps going. When the mine touches the player, it plays one of three kill sounds, leaves an
 * explosion effect in the playfield folder and deactivates itself. The particle helpers load
 * prefabs from Resources by key and name each instance after that key, so they can later find it
 * by name to stop or destroy it.
 */
using UnityEngine;

public class clMine : clMonoBase {

/// <summary>
/// Local z speed in units per second; it is negative, so a mine starting at z 150 reaches z 0 after
/// 150 / 40 = 3.75 seconds of unpaused time.
/// </summary>
const float cMOVE_SPEED = -40f;

public GameObject pMesh;
public Transform pParticles;
public GameObject pParDefault;

/// <summary>
/// Sound ids handed to the sound manager; mHit and the player case each pick one at random.
/// </summary>
readonly int[] cSOUND_KILL = new int[]{ clGameDefs.cSOUND_ENEMY_KILL1, clGameDefs.cSOUND_ENEMY_KILL2, clGameDefs.cSOUND_ENEMY_KILL3 };

//--------------------------------------------------------------------------------------------------------------
// METHODS
//--------------------------------------------------------------------------------------------------------------
public override void mDefaults(int aType, int aID, float aAngle, float aSpeed) {

	pType = aType;
	pID = aID;
	pTransform.position = new Vector3(0f,0f, 150f);
	// The rotation is reset first because Rotate adds to the current rotation, so an object reused
	// with an old angle would end up at the sum. Only the z axis is turned, so the local z used by
	// Update still runs along world z, while the mesh's x/y offset swings around the axis.
	pTransform.rotation = Quaternion.identity;
	pTransform.Rotate(0f, 0f, aAngle);

	if (clGameData.pQuality == clGameData.enGameQuality.Low) pParDefault.SetActive(false);

	pEnabled = true;
}

public void mSetProperties(Vector3 aPosition, Quaternion aQuaternion) {

	pTransform.position = aPosition;
	pTransform.rotation = aQuaternion;
}

public void mFireParticle(string aParticle, Vector3 aPosition, Quaternion aRotation, bool aLocal) {

	const string cPATH = "Particles/PAR_";

	const bool cYES = true;

	if (aParticle.Length > 0) {

		string _path = cPATH + aParticle;

		// The path is the prefix plus the key, so the key "MineExplode" loads
		// "Particles/PAR_MineExplode".
		GameObject _parObj = Instantiate(Resources.Load(_path)) as GameObject;

		if (_parObj != null) {
			_parObj.name = aParticle;
			// With false, the effect goes into the playfield folder at world coordinates. With
			// true, it is parented under pParticles at local coordinates; if there is no
			// pParticles, it stays where Instantiate put it.
			switch (aLocal) {
				case !cYES:
					_parObj.transform.parent = clGameRefs.pPlayfield.pScript.mGetParentFolder(clGameDefs.enElementType.PlayElem);
					_parObj.transform.position = aPosition;
					_parObj.transform.rotation = aRotation;
				break;
				case cYES:
					if (pParticles != null) {
						_parObj.transform.parent = pParticles;
						_parObj.transform.localPosition = aPosition;
						_parObj.transform.localRotation = aRotation;
					}
				break;
			}
		}
	}
}

/// <summary>
/// Same as the overload above, but the instance keeps the rotation it was created with.
/// </summary>
public void mFireParticle(string aParticle, Vector3 aPosition, bool aLocal) {
	
	const string cPATH = "Particles/PAR_";
	
	const bool cYES = true;

	if (aParticle.Length > 0) {
		
		string _path = cPATH + aParticle;
		
		GameObject _parObj = Instantiate(Resources.Load(_path)) as GameObject;
		
		if (_parObj != null) {
			_parObj.name = aParticle;
			switch (aLocal) {
			case !cYES:
				_parObj.transform.parent = clGameRefs.pPlayfield.pScript.mGetParentFolder(clGameDefs.enElementType.PlayElem);
				_parObj.transform.position = aPosition;
				break;
			case cYES:
				if (pParticles != null) {
					_parObj.transform.parent = pParticles;
					_parObj.transform.localPosition = aPosition;
				}
				break;
			}
		}
	}
}

public void mKillParticle(string aParticle, bool aImmediately) {

	foreach(Transform _child in pParticles) {
		// Matches the exact name mFireParticle gave the instance, so every child with that key is
		// stopped or destroyed, not only the first.
		if (string.CompareOrdinal(_child.name, aParticle) == 0) {
			if (aImmediately) {
				Destroy(_child.gameObject);
			} else {
				//kill loop in the particle system, allowing its routine to finish
				clAutoDestructParticleSystem _par = _child.GetComponent<clAutoDestructParticleSystem>();
				if (_par != null) {
					_par.KillLoop();
				} else {
					Destroy(_child.gameObject);
				}
			}
		}
	}
}

public void mKillAllParticles(bool aImmediately) {
	
	if (pParticles != null) {
		// Walks the children from last to first; with no children, the loop does not run.
		int _count = pParticles.childCount - 1;
		for (int i = _count; i >= 0; i--) {
			Transform _child = pParticles.GetChild(i);
			if (aImmediately) {
				Destroy(_child.gameObject);
			} else {
				//kill loop in the particle system, allowing its routine to finish
				clAutoDestructParticleSystem _par = _child.GetComponent<clAutoDestructParticleSystem>();
				if (_par != null) {
					_par.KillLoop();
				} else {
					Destroy(_child.gameObject);
				}
			}
		}
	}
}

//--------------------------------------------------------------------------------------------------------------
// PLUGINS
//--------------------------------------------------------------------------------------------------------------
void Update() {

	if (pEnabled && !clGameData.pGame.pPaused){
		pDeltaTime = Time.deltaTime;

		//Obstacle
		pTransform.Translate(0f, 0f, cMOVE_SPEED * pDeltaTime);
		// Keeps the mesh's x/y offset but pins its local z to 0, so only the pivot's movement
		// carries it down the axis.
		pMesh.transform.localPosition = new Vector3(pMesh.transform.localPosition.x, pMesh.transform.localPosition.y, 0f);
	}
}

//--------------------------------------------------------------------------------------------------------------
// COLLSIONS EVENT
//--------------------------------------------------------------------------------------------------------------
public void mHit() {

	int _sound = Random.Range(0, cSOUND_KILL.Length);
	clGameRefs.pSoundManager.mPlaySound(cSOUND_KILL[_sound], false);
	// Unlike the player case in OnTriggerEnter, no explosion effect is spawned here.
	gameObject.SetActive(false);
}

public void OnTriggerEnter(Collider aCollider) {

	switch(aCollider.tag) {
	case "Projectile":
		// The mine survives; it only disables the projectile's collider and deactivates the
		// collider's parent. If that parent is a projectile A or C, this runs its OnDisable effect
		// when it is between z 5 and 50.
		aCollider.enabled = false;
		aCollider.gameObject.transform.parent.gameObject.SetActive(false);
		break;
	case "Player":
		int _sound = Random.Range(0, cSOUND_KILL.Length);
		clGameRefs.pSoundManager.mPlaySound(cSOUND_KILL[_sound], false);
		// Uses the mesh's world position, since the effect is placed in the playfield folder
		// rather than under the mine.
		mFireParticle("MineExplode", pMesh.transform.position, false);
		gameObject.SetActive(false);
		break;
	}
}
} //END
