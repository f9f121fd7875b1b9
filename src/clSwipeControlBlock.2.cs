/*
 * Holds a swipe-control block's index, size and start position and, when selected, outlines
 * blockSize as a cyan wire box in the Scene view.
 */
using UnityEngine;

public class clSwipeControlBlock : MonoBehaviour {
  public int index;
  public Vector2 blockSize;
	public Vector3 originalPosition;
	public bool showSceneViewGizmos = true;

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
}
