/*
 * Caches a GameObject together with its transform, MeshRenderer, Animation and a script of type T,
 * so callers skip repeated component lookups; components the object lacks are stored as null.
 */
using UnityEngine;

public class clGenericHolder<T> where T : MonoBehaviour
{
    public GameObject pObject;
    public Transform pTransform;
    public MeshRenderer pMeshRender;
    public Animation pAnimation;
    public T pScript;

    public void mAssign( ref GameObject aGameObject )
    {
        pObject = aGameObject;
        pTransform = aGameObject.transform;
        pMeshRender = aGameObject.GetComponent<MeshRenderer>();
        pAnimation = aGameObject.GetComponent<Animation>();
        pScript = aGameObject.GetComponent<T>();
    }
}
