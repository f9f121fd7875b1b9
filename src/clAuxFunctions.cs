/*
 * Static helpers with no shared state: a save-folder path per platform, float comparison, signed
 * angles, a debug raycast, a per-renderer texture override, number and text formatting, a
 * countdown to midnight, a web reachability check and recursive layer assignment.
 */
using UnityEngine;
using System;
using System.Net;
using System.Text.RegularExpressions;


public class clAuxFunctions {
	
	public static string mGetApplicationSavePath() {		
		string lPath = Application.dataPath;
		
		switch ( Application.platform ) {
			case RuntimePlatform.OSXEditor : {
				// In the macOS editor dataPath ends in the project's Assets folder, so cutting at
				// the last slash gives the project folder; "/Proj/Assets" becomes "/Proj/".
				lPath = lPath.Substring(0, lPath.LastIndexOf("/")) + "/";	
			}
			break;
			
			// The Windows editor, the Windows player and any platform not listed return dataPath
			// unchanged, with no trailing slash.
			case RuntimePlatform.WindowsEditor : {
				
			}
			break;

			case RuntimePlatform.Android : {
				lPath = Application.persistentDataPath + "/";
			}
			break;
			
			case RuntimePlatform.IPhonePlayer : {
				lPath = Application.persistentDataPath + "/";	
			}
			break;

			case RuntimePlatform.WindowsPlayer : {
				
			}
			break;
		}
		
		return lPath;
	}
	
	public static bool mIsApproximately ( float aValueA, float aValueB, float aTolerance ) {
		// Strict comparison: a difference exactly equal to the tolerance does not count as
		// approximate.
		return Mathf.Abs(aValueA - aValueB) < aTolerance;
	}
	
	public static float mAngleSigned ( Vector3 v1, Vector3 v2, Vector3 n ) {
		// Example: v1 forward, v2 right and n up give a cross product of up, a dot of 1 with n and
		// a dot of 0 between v1 and v2, so Atan2(1,0) yields 90. Swapping v1 and v2 yields -90.
		return Mathf.Atan2(Vector3.Dot(n, Vector3.Cross(v1, v2)), Vector3.Dot(v1, v2)) * Mathf.Rad2Deg;
	}
	
	public static float mGetSignedAngleOn2DPlane ( Quaternion aRotationA, Quaternion aRotationB ) {
		Vector3 lTempA	= aRotationA * Vector3.forward;
        Vector3 lTempB	= aRotationB * Vector3.forward;
        // Headings are measured on the XZ plane from +Z toward +X. DeltaAngle then returns the
        // shortest difference, so 170 to -170 gives 20, not -340.
        float lAngleA	= Mathf.Atan2(lTempA.x, lTempA.z) * Mathf.Rad2Deg;
        float lAngleB	= Mathf.Atan2(lTempB.x, lTempB.z) * Mathf.Rad2Deg;
        float lAngle	= Mathf.DeltaAngle(lAngleA, lAngleB);
		return lAngle;
	}
	
	public static bool mRaycast(Vector3 aPosition, float aDistance, Vector3 aDirection, int aLayerMask, bool aDraw) {
        Ray lRay = new Ray(aPosition, aDirection);
		
        if (aDraw) {
            Debug.DrawRay (lRay.origin, lRay.direction * aDistance, Color.red);
        }
		
        if ( Physics.Raycast(lRay, aDistance, aLayerMask) ) {
			return true;
        }
		
		return false;
    }
	
	public static void mSetTextureOnSpriteRenderer ( ref Texture2D tex, ref SpriteRenderer spRenderer )
    {
        // A property block overrides _MainTex for this renderer only, without creating a new
        // material.
        MaterialPropertyBlock lpropBlock = new MaterialPropertyBlock();
        lpropBlock.AddTexture("_MainTex", tex);
        spRenderer.SetPropertyBlock(lpropBlock);
    }
	
	public static string mFormatValue( int aValue ) {
		// "N0" adds group separators and no decimals, following the current culture; 1234567
		// becomes "1,234,567".
		return aValue.ToString("N0");
	}
	
	public static string mFormatValue( int aValue, int aNumDigits ) {	
		// Pads to at least aNumDigits digits with separators; with seven, 1234 becomes "0,001,234".
		return aValue.ToString("#," + new string('0', aNumDigits));
	}
	
	public static string mBoxStringAtCharCount( int aCharCount, string aString )
	{
        String lResult = String.Empty;

        foreach (String substring in Regex.Split(aString, "\n"))
        {
            int charCount = 0;
            for (int pos = 0; pos < substring.Length; ++pos)
            {
                lResult += substring[pos];
                ++charCount;

                // Breaks only after a space, once at least aCharCount - 1 characters are on the
                // line, and never at a line's last character, so words are not split. With
                // aCharCount 5, "ab cd efgh" becomes "ab cd \nefgh\n".
                if (substring[pos] == ' ' && charCount >= aCharCount - 1 && pos != substring.Length - 1)
                {
                    charCount = 0;
                    lResult += "\n";
                }
            }
            // Each input line, including the last, ends with a newline.
            lResult += "\n";
        }

        return lResult;
    }

    public static TimeSpan mAvaliateTime24h(DateTime aStartDate, int aOffset)
    {
        TimeSpan lValue = new TimeSpan(0);

        // The current moment is taken as aStartDate plus whole seconds since startup, minus
        // aOffset.
        int daySeconds  = (int)Time.realtimeSinceStartup - aOffset;
        DateTime day    = aStartDate.AddSeconds(daySeconds);
        DateTime EOD    = aStartDate.AddDays(1); 
                EOD     = new DateTime(EOD.Year, EOD.Month, EOD.Day); //set the date for end of day, our daily reward should play.

        // Returns zero once that moment has left the start date's day. Otherwise it returns the
        // time until the next midnight; a start at 22:00 with 3600 s elapsed gives one hour.
        if ( aStartDate.Month != day.Month ) 
            return lValue;

        if( aStartDate.Day != day.Day )
            return lValue;

        lValue = new TimeSpan( EOD.Ticks - day.Ticks );

        return lValue;
    }

    public static bool mIsNetworkAvailable()
    {
        try
        {
            // Blocking request to a public web address. Any exception, including the WebException
            // thrown for error status codes, returns false, and a response counts only for status
            // 200 to 298.
            HttpWebRequest request = (HttpWebRequest)WebRequest.Create("http://www.google.com");
            using (HttpWebResponse response = (HttpWebResponse)request.GetResponse())
            {
                return (int)response.StatusCode < 299 && (int)response.StatusCode >= 200;
            }
        }
        catch { return false; } 
    }
	
	public static void mSetLayerRecursively ( ref GameObject aGameObject, string aLayerName )
	{
		int lLayer					= LayerMask.NameToLayer(aLayerName);
	    // Passing true includes inactive children, and the list also holds the root itself.
	    Transform[] lTransform		= aGameObject.GetComponentsInChildren<Transform>(true);
			
		foreach ( Transform trans in lTransform ) {
			trans.gameObject.layer = lLayer;
		}
	}
	
}
