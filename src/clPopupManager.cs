/*
 * Shows one popup at a time on the menu: a title, a text and one (OK) or three (yes/no/cancel)
 * clButton buttons with TextMesh labels. The first argument of each request is the caller's popup
 * id. A released button hides the popup and, when the request named a notification, posts it
 * through clNotificationCenter with a Hashtable whose "result" is the button's index (0, 1 or 2).
 */
using System.Collections;
using UnityEngine;

public class clPopupManager : MonoBehaviour {

public GameObject pPanel;
public TextMesh pTitle;
public TextMesh pText;
public clButton[] pButtons;
public TextMesh[] pLabels;

private string pNotification;
private bool pShowing;
private bool pWired;

public void Initialize()
{
    if(!pWired)
    {
        for(int i = 0; i < pButtons.Length; i++)
        {
            int lIndex = i;
            pButtons[i].mOnEventUp += delegate() { mAnswer(lIndex); };
        }
        pWired = true;
    }
    pShowing = false;
    pPanel.SetActive(false);
}

public void RequestPopupOK(int aPopupID, string aTitle, string aText, string aOk, string aNotification)
{
    mShow(aTitle, aText, new string[]{ aOk }, aNotification);
}

public void RequestPopupYesNoCancel(int aPopupID, string aTitle, string aText, string aFirst, string aSecond, string aThird, string aNotification)
{
    mShow(aTitle, aText, new string[]{ aFirst, aSecond, aThird }, aNotification);
}

private void mShow(string aTitle, string aText, string[] aLabels, string aNotification)
{
    pTitle.text = aTitle;
    pText.text = aText;
    for(int i = 0; i < pButtons.Length; i++)
    {
        bool lUsed = i < aLabels.Length;
        pButtons[i].gameObject.SetActive(lUsed);
        pLabels[i].text = lUsed ? aLabels[i] : "";
    }
    pNotification = aNotification;
    pPanel.SetActive(true);
    pShowing = true;
}

private void mAnswer(int aIndex)
{
    pShowing = false;
    pPanel.SetActive(false);
    if(!string.IsNullOrEmpty(pNotification))
    {
        Hashtable lData = new Hashtable();
        lData["result"] = aIndex;
        clNotificationCenter.PostNotification(this, pNotification, lData);
    }
}

void Update()
{
    if(!pShowing) return;
    for(int i = 0; i < pButtons.Length; i++)
    {
        if(pButtons[i].gameObject.activeSelf) pButtons[i].mInput();
    }
}
};
