/*
 * Sways chosen vertices of this object's mesh around a circle each frame, rebuilding their
 * positions from a copy taken at Start. Four fixed index groups share one angle but use radii 6,
 * 5, 4 and 3, so each group's offset is a smaller copy of the one before it. Only x and y change;
 * z keeps its current value.
 */
using UnityEngine;

public class clDeformation : MonoBehaviour {
    /// <summary>
    /// Vertex indices into this object's mesh. Each must be below the mesh's vertex count, or
    /// Update throws when it writes the array.
    /// </summary>
    public static int[] targetIndexesA = { 26, 32, 18, 30, 24, 16, 10, 12, 20, 8, 4, 6, 2, 0, 22, 14, 28 };
    public static int[] targetIndexesB = { 13, 29, 21, 15, 33, 11, 25, 17, 7, 9, 5, 1, 3, 19, 31, 23, 27 };

    public static int[] targetIndexesC = { 34, 116, 75, 35, 61, 102, 103, 60, 88, 89, 144, 145, 152, 130, 131, 117, 74 };
    public static int[] targetIndexesD = { 100, 86, 87, 128, 115, 101, 114, 129, 73, 151, 143, 58, 59, 36, 37, 72, 142 };

    private Mesh mesh;
    private Vector3[] originalVertices;
    public float currentAngle = 0f;
	
	/// <summary>
	/// The mesh property returns this object's own mesh instance, so other objects that use the
	/// same mesh asset are not deformed.
	/// </summary>
	void Start()
    {
        // Get the mesh from the mesh filter and record the original vertex positions.
        mesh = GetComponent<MeshFilter>().mesh;
        // Snapshot of the undeformed positions. Offsets are always added to these, so displacement
        // never builds up across frames.
        originalVertices = mesh.vertices;
    }
	
	/// <summary>
	/// Reads a copy of the vertex array, overwrites the four groups, then assigns the whole array
	/// back to the mesh, which is what makes the changes visible.
	/// </summary>
	void Update ()
    {
        // Get the current vertex positions from the mesh.
        Vector3[] vertices = mesh.vertices;
        // The angle grows by 2 per second and is passed to Mathf.Cos and Mathf.Sin, which read it
        // as radians.
        currentAngle += 2.0f * Time.deltaTime;
        // Clamp the size of the "currentAngle" variable to one turn (2 pi radians) to help prevent floating point errors.
        if (currentAngle > 2.0f * Mathf.PI)
        {
            currentAngle = currentAngle - 2.0f * Mathf.PI;
        }

        float radius = 6f;

        // At currentAngle 0 the offsets are (6,0), then (5,0), (4,0) and (3,0) for the later
        // groups.
        float displacementX = Mathf.Cos(currentAngle) * radius;
        float displacementY = Mathf.Sin(currentAngle) * radius;

        for (int i = 0; i < targetIndexesA.Length; i++)
        {
            vertices[targetIndexesA[i]].x = originalVertices[targetIndexesA[i]].x + displacementX;
            vertices[targetIndexesA[i]].y = originalVertices[targetIndexesA[i]].y + displacementY;
        }

        radius --;

        displacementX = Mathf.Cos(currentAngle) * radius;
        displacementY = Mathf.Sin(currentAngle) * radius;

        for (int i = 0; i < targetIndexesB.Length; i++)
        {
            vertices[targetIndexesB[i]].x = originalVertices[targetIndexesB[i]].x + displacementX;
            vertices[targetIndexesB[i]].y = originalVertices[targetIndexesB[i]].y + displacementY; 
        }

        radius--;

        displacementX = Mathf.Cos(currentAngle) * radius;
        displacementY = Mathf.Sin(currentAngle) * radius;

        for (int i = 0; i < targetIndexesC.Length; i++)
        {
            vertices[targetIndexesC[i]].x = originalVertices[targetIndexesC[i]].x + displacementX;
            vertices[targetIndexesC[i]].y = originalVertices[targetIndexesC[i]].y + displacementY;
        }

        radius--;

        displacementX = Mathf.Cos(currentAngle) * radius;
        displacementY = Mathf.Sin(currentAngle) * radius;

        for (int i = 0; i < targetIndexesD.Length; i++)
        {
            vertices[targetIndexesD[i]].x = originalVertices[targetIndexesD[i]].x + displacementX;
            vertices[targetIndexesD[i]].y = originalVertices[targetIndexesD[i]].y + displacementY;
        }


        
        // Assign our new vertex positions back into the mesh vertex array.
        mesh.vertices = vertices;
    }
}
