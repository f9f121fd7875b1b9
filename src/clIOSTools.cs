/*
 * Static platform hooks for product SKUs, a leaderboard ID and notifications; the string lookups
 * return an empty string and the others change nothing.
 */
using UnityEngine;

public class clIOSTools
{
  public static void mGetProductSKU( string aProduct, ref string aSKU )
  {
  }

  public static string mGetProductSKU( string aProduct )
  {
    string lSKU = string.Empty;
    return lSKU;
  }

  public static string mGetGameCenterID( string aID )
  {
      string lCenterID = string.Empty;
      return lCenterID;
  }

  public static void mAddNotification( string aTitle, string aBody, string aCancelLabel, string aFirstLabel, string aSecondLabel )
  {
  }
}
