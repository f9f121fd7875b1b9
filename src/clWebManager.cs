/*
 * The web build's score bridge: on wake it registers itself in clGameRefs.pWebManager, and
 * mSubmitScore hands a stat name and value to the page that hosts the player.
 */
using UnityEngine;

public class clWebManager : MonoBehaviour
{
    void Awake()
    {
        clGameRefs.pWebManager = this;
    }

    public void mSubmitScore(string aStat, int aValue)
    {
        Application.ExternalCall("SubmitStat", aStat, aValue);
    }
}
