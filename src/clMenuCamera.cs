/*
 * Registers the menu camera in clGameRefs and exposes its Camera and its orthographic view size in
 * world units; the HUD reads that Camera to place captions at the screen edges.
 */
using UnityEngine;

public class clMenuCamera : MonoBehaviour
{
    public enum enAR
    {
        Square,
        Wide
    }

    public struct stViewSizeInfo
    {
        public float pWidth;
        public float pHeight;
    }

    private bool pEnabled;
    private Transform pTransform;
    [HideInInspector]
    public Camera pCamera;
    [HideInInspector]
    public stViewSizeInfo pViewSize;     
    [HideInInspector]
    public enAR pAR;

    public void mSetViewSize()
    {
        // Height spans twice the orthographic half size, and width follows the aspect. Example:
        // size 3.2 and aspect 1.5 give a height of 6.4 and a width of 9.6.
        pViewSize.pHeight = 2.0f * pCamera.orthographicSize;
        pViewSize.pWidth = pViewSize.pHeight * pCamera.aspect;
    }

    void Awake()
    {
        pTransform = transform;
        pCamera = GetComponent<Camera>();

        GameObject vTmp = GameObject.Find("MenuCamera");

        clGameRefs.pMenuCamera = new clGenericHolder<clMenuCamera>();
        clGameRefs.pMenuCamera.mAssign(ref vTmp);
    }

    void Start()
    {
        float vAspectOffset = pCamera.aspect / (1.333333f);
        vAspectOffset = (vAspectOffset - 1.0f) * 2.0f;

        mSetViewSize();
    }

    void Update()
    {
        
    }
}
