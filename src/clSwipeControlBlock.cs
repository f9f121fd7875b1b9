/*
 * Holds the data for one carousel block: the control assigns its index and size. originalPosition
 * starts at the block's editor position in Awake and is overwritten by the control's layout;
 * travel targets are derived from it. When selected, it outlines blockSize as a cyan wire box in the
 * Scene view.
 */
using System;
using UnityEngine;

public partial class clSwipeControlBlock:MonoBehaviour {

	#region inspector members

	#endregion
	/**
	 * Index in the drum.
	 * */
	public int index;
	public Vector2 blockSize;
	public Vector3 originalPosition;

	public bool showSceneViewGizmos = true;

	private Vector3 cachedPosition;

	void Awake(){
		cachedPosition = transform.localPosition;
		originalPosition = cachedPosition;
	}

	// Use this for initialization
	void Start () {
	}
	
	// Update is called once per frame
	void Update () {
	}

  void OnDrawGizmosSelected() {
		if(!this.showSceneViewGizmos) return;

		Gizmos.color = Color.cyan;
	  Gizmos.DrawWireCube(transform.position, blockSize);
  }

	#region external interface

	#endregion


}
