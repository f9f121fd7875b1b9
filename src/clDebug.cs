/*
 * Shows named debug values in an on-screen box. mLog stores the latest value for each name, Update
 * rebuilds the text from all entries, and OnGUI draws it. A single instance is created on first
 * use and persists across scene loads.
 */
using UnityEngine;
using System.Collections.Generic;

public class clDebug : MonoBehaviour
{
	
	//properties
	private string 								pResults;
	private Rect			 					pDisplayRect = new Rect( 10.0f, 50.0f, 400.0f, 100.0f );
	private Dictionary<string, clDebugEntry> 	pEntries = new Dictionary<string, clDebugEntry>();
	
	// Fun bookkeeping stuff below
    static clDebug 								pInstance = null;
    public static clDebug Instance
    {
        get
        {
            if( pInstance == null )
            {
                // AddComponent runs Awake at once, which registers this instance and marks it to
                // survive scene loads.
                pInstance = new GameObject("Debug").AddComponent<clDebug>();
                pInstance.pEntries = new Dictionary<string, clDebugEntry>();
            }
 
            return pInstance;
        }
    }
 
    void Awake()
    {
        // Any second instance, such as one placed in a scene, destroys its own object.
        if (pInstance)
        {
            DestroyImmediate(gameObject);
        }
        else
        {
            pInstance = this;
            DontDestroyOnLoad(gameObject);
        }
    }
 
    public void OnApplicationQuit()
    {
        pInstance = null;
    }
 
 
    void OnGUI()
    {
        GUI.Box(pDisplayRect,"Debug");
        GUI.Label(pDisplayRect,pResults);
    }
 
    void Update()
    {
        // Two leading newlines push the values below the box title, which is drawn in the same
        // rect.
        pResults = "\n\n";
        foreach( KeyValuePair<string, clDebugEntry> kv in pEntries )
        {
            clDebugEntry entry  = kv.Value;
            pResults            += entry.pName + " Value: " + entry.pValue + "\n";
        }
    }
 
    public static void mLog( string aName, string aValue )
    {
        if ( !Instance.pEntries.ContainsKey(aName) )
        {
            // The first log under a name creates its entry. Later logs overwrite the value, so
            // only the latest one shows.
            Instance.pEntries[aName]        = new clDebugEntry( aName );
        }
 
        Instance.pEntries[aName].mLog( aValue );
    }
}
 
class clDebugEntry
{
    public string pName;
    public string pValue;
 
    public clDebugEntry( string aName )
    {
        pName = aName;
    }
 
    public void mLog( string aValue )
    {
        pValue = aValue;
    }
}
