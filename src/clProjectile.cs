/*
 * Base class for the shots: it holds the collider, the particle parent and a speed that subclasses
 * set and use in their own Update. The three mSetUp overloads are empty here; each subclass
 * overrides the one that matches how it is placed, and calling any other does nothing. The
 * particle helpers load "Particles/PAR_" plus a key from Resources and name the instance after
 * that key. They put it either in the playfield folder at world coordinates or under pParticles at
 * local coordinates. The kill helpers later find those instances by name to stop their looping or
 * destroy them.
 */
using UnityEngine;


public class clProjectile : clMonoBase {

public BoxCollider pCollider;
public Transform pParticles;

/// <summary>
/// Units per second along local z, set in each subclass's mDefaults; the sign picks the direction.
/// </summary>
protected float pMoveSpeed;

public virtual void mSetUp(Vector3 aPosition, Quaternion aRotation) {}
public virtual void mSetUp(Quaternion aRotation) {}
public virtual void mSetUp(float aWorldZ, float aLocalY, Quaternion aRotation) {}

//--------------------------------------------------------------------------------------------------------------
protected void mFireParticle(string aParticle, Vector3 aPosition, Quaternion aRotation, bool aLocal) {
	
	const string cPATH = "Particles/PAR_";
	
	const bool cYES = true;
	
	// An empty key spawns nothing.
	if (aParticle.Length > 0) {
		
		string _path = cPATH + aParticle;
		
		GameObject _parObj = Instantiate(Resources.Load(_path)) as GameObject;
		
		if (_parObj != null) {
			_parObj.name = aParticle;
			switch (aLocal) {
			// With aLocal true but no pParticles, the instance is left where Instantiate put it.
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
/// Like the overload above, but the instance keeps the rotation it was created with.
/// </summary>
protected void mFireParticle(string aParticle, Vector3 aPosition, bool aLocal) {
	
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

protected void mKillParticle(string aParticle, bool aImmediately) {
	
	foreach(Transform _child in pParticles) {
		// Every child named exactly aParticle is handled, not only the first.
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

protected void mKillAllParticles(bool aImmediately) {
	
	if (pParticles != null) {
		// Children are visited from last to first; with none, the loop is skipped.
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
} //End
