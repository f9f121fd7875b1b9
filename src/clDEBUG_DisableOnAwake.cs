/*
 * Deactivates its own GameObject as soon as Unity wakes it, so it never runs visibly.
 */
using UnityEngine;

public class clDEBUG_DisableOnAwake : MonoBehaviour {

	////////////////////////////////////////////////////////////////////////
	// use this for initialization
	private void Awake () {

		this.gameObject.SetActive (false);
		
	}// End Of Function 'Awake'


	
}
