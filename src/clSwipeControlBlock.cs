/*
 * Holds the data for one carousel block: the control assigns its index and size. originalPosition
 * starts at the block's editor position in Awake and is overwritten by the control's layout;
 * travel targets are derived from it.
 */
using System;
using UnityEngine;

public class clSwipeControlBlock:MonoBehaviour {

	#region inspector members

	#endregion
	/**
	 * Index in the drum.
	 * */
	public int index;
	public Vector2 blockSize;
	public Vector3 originalPosition;

	private Vector3 cachedPosition;

	void Awake(){
		cachedPosition = transform.localPosition;
		originalPosition = cachedPosition;
	}

	#region external interface

	#endregion


}
