/*
 * Spins its object every unpaused frame around each enabled axis, in the order X, then Y, then Z.
 * Each axis turns by pAngle times pSpeed degrees per second, so angle 90 and speed 2 give 180
 * degrees per second. Multiplying the current rotation on the right applies each turn in the
 * object's own local frame.
 */
using UnityEngine;
using System;

public class clRotation : MonoBehaviour
{
    [Serializable]
    public class clRotate
    {
        public  bool    pEnabled;
        public  float   pAngle;
        public  float   pSpeed;
    }

    public clRotate     pRotateX;
    public clRotate     pRotateY;
    public clRotate     pRotateZ;

    private Transform   pTransform;
    private float       pAngle;
    private bool        pEnabled;

	void    Awake ()
	{
        pTransform  = transform;
	}

	void    Start ()
	{
        pEnabled    = true;
	}
	
	void    Update ()
	{
        if (pEnabled == true && clGameData.pGame.pPaused == false)
        {
            if (pRotateX.pEnabled == true)
            {
                pAngle         = pRotateX.pAngle * (Time.deltaTime * pRotateX.pSpeed);
                pTransform.rotation    *= Quaternion.AngleAxis( pAngle, Vector3.right );
            }

            if (pRotateY.pEnabled == true)
            {
                pAngle         = pRotateY.pAngle * (Time.deltaTime * pRotateY.pSpeed);
                pTransform.rotation    *= Quaternion.AngleAxis( pAngle, Vector3.up );
            }

            if (pRotateZ.pEnabled == true)
            {
                pAngle         = pRotateZ.pAngle * (Time.deltaTime * pRotateZ.pSpeed);
                pTransform.rotation    *= Quaternion.AngleAxis( pAngle, Vector3.forward );
            }
        }
	}
}
