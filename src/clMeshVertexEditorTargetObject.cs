/*
 * Empty component with no members; it adds no behavior to its object.
 */
using UnityEngine;

public class clMeshVertexEditorTargetObject : MonoBehaviour {
	
}
