/*
 * Holds a notification's sender component, name and optional Hashtable payload; the two-argument
 * constructor leaves pData null.
 */
using System.Collections;
using UnityEngine;

public class clNotification
{
    public Component pSender;
    public string pName;
    public Hashtable pData;

    public clNotification(Component aSender, string aName)
    {
        pSender = aSender;
        pName = aName;
    }

    public clNotification(Component aSender, string aName, Hashtable aData)
    {
        pSender = aSender;
        pName = aName;
        pData = aData;
    }
}
