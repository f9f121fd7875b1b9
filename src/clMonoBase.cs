/*
 * Base behaviour that caches its own transform in Awake and carries an ID, a type and an enabled
 * flag; subclasses override mDefaults and mReset, which do nothing here.
 */
using UnityEngine;

public class clMonoBase : MonoBehaviour
{
    [HideInInspector]
    public int pID, pType;
    protected bool pEnabled;
    protected Transform pTransform;
    protected float pDeltaTime;

    public virtual void mDefaults(int aType, int aID, float aAngle, float aSpeed)
    {
    }
    public virtual void mReset()
    {
    }

    public virtual void Awake()
    {
        pTransform = transform;
    }

    public void mEnabled(bool aEnabled)
    {
        pEnabled = aEnabled;
    }
}
