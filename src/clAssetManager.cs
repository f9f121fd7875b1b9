/*
 * Keeps reusable pools of game objects: one list per object kind, one folder per asset ID, and
 * each folder holding interchangeable copies. Awake builds the empty folders, then repeated
 * mPerformCache calls instantiate a fixed number of inactive copies for one kind per call.
 * mCreateAsset picks or creates an idle copy and records it in pCurrent. The mSet* calls that
 * follow act on that recorded copy, so they must come after mCreateAsset with the same ID. Each
 * frame, Update checks one of five lists and turns off copies whose z fell below -20, which
 * returns them to the pool.
 */
using UnityEngine;
using System.Collections.Generic;

public class clAssetManager : MonoBehaviour
{
	//*****************************************************************************	***
	//		C O N S T A N T   D E C L A R A T I O N 
	//*****************************************************************************	***
	private	const bool						cCACHE_ASSETS					= true;
	private const int						cASSETLIST_TYPE_COUNT			= 7;
	private	const int						cASSETLIST_BARRIERS				= 0;	
	private	const int						cASSETLIST_ENEMIES				= 1;	
	private	const int						cASSETLIST_BOSSES				= 2;	
	private	const int						cASSETLIST_MINES				= 3;
	private const int						cASSETLIST_ZONES				= 4;
	private const int						cASSETLIST_TUTORIAL				= 5;
	private const int						cASSETLIST_PROJECTILES			= 6;
	/// <summary>
	/// Matches the value of pCacheIndex at which mPerformCache reports that preloading is done.
	/// </summary>
	public	const int						cLOAD_ASSET_STEP_COUNT			= 6;
	//*****************************************************************************	***
	//		T Y P E  S T R U C T U R E S
	//*****************************************************************************	***
	public struct stAsset
	{
		/// <summary>
		/// Handles cached per copy so lookups aren't repeated. pColliders and pMeshes are the
		/// children named Colliders and Meshes, or null when the prefab has none, and pScript is
		/// its clMonoBase component, or null.
		/// </summary>
		public GameObject					pGameObject;
		public Transform					pTransform;
		public Transform					pColliders;
		public Transform					pMeshes;
		public clMonoBase					pScript;
	}	

	/// <summary>
	/// Selection shared by mCreateAsset and the mSet* methods: the chosen kind's folder list,
	/// definitions and path prefix, plus the index of the copy being handed out, or -1 when there
	/// is none.
	/// </summary>
	public struct stCurrent
	{
		public int							pFolderIdx;
		public int							pAssetIdx;
		public int							pType;
		public string						pAssetPath;
		public List<stFolder>				pFolder;
		public clGameDefs.stElementDef[]	pTypesDef;
	}

	public static class enAssetType
	{
		public const int Barrier			= clGameDefs.cTYPEBARRIER;
	}

	/// <summary>
	/// Holds every pooled copy of one asset ID; copies are told apart only by whether their
	/// GameObject is active.
	/// </summary>
	public struct stFolder
	{
		public List<stAsset>				pAsset;
	}

    //-----------------------------------------------------------------------------
    //		P R I V A T E   D E C L A R A T I O N 
    //-----------------------------------------------------------------------------
    private	stCurrent						pCurrent;

	/// <summary>
	/// Each list is indexed by asset ID: element i is the folder for ID i, created empty in Awake.
	/// </summary>
	private List<stFolder>					pBarriers						= new List<stFolder>();
	private List<stFolder>					pEnemies						= new List<stFolder>();
	private	List<stFolder>					pBosses							= new List<stFolder>();
	private	List<stFolder>					pMines							= new List<stFolder>();
	private List<stFolder>					pZones							= new List<stFolder>();
	private	List<stFolder>					pTutorial						= new List<stFolder>();
	private List<stFolder>					pProjectiles					= new List<stFolder>();

	/// <summary>
	/// Which of the first five lists the per-frame sweep checks next; it cycles from 0 to 4.
	/// </summary>
	private	int								pListIndex;
	/// <summary>
	/// Next preload step for mPerformCache; Start sets it to 0.
	/// </summary>
	private	int								pCacheIndex;
    //*****************************************************************************	***
    //                      S T A R T   O F   C L A S S                         
    //*****************************************************************************	***
    //-----------------------------------------------------------------------------
    //		M E T H O D S 
    //-----------------------------------------------------------------------------
	//=============================================================================
	//		mResetCurrent()
	//=============================================================================
	private void mResetCurrent()
	{
		// Clears the selection. pType -1 makes the next mGetListByType call reselect for any type
		// other than -1, and pAssetIdx -1 makes the mSet* methods do nothing until mCreateAsset
		// picks a copy.
		pCurrent.pFolder		= null;
		pCurrent.pType			= -1;
		pCurrent.pTypesDef		= null;
		pCurrent.pAssetPath		= null;
		pCurrent.pFolderIdx		= -1;
		pCurrent.pAssetIdx		= -1;
	}

	//=============================================================================
	//		mReset()
	//=============================================================================
	public void mReset()
	{
		// Only deactivates copies; they stay in their folders and become available to mCreateAsset
		// again.
		mResetCurrent();
		mDisableAssetList(ref pBarriers);
		mDisableAssetList(ref pEnemies);
		mDisableAssetList(ref pBosses);
		mDisableAssetList(ref pMines);
		mDisableAssetList(ref pZones);
		mDisableAssetList(ref pTutorial);
		mDisableAssetList(ref pProjectiles);
	}
	
	//=============================================================================
	//		mDisableAssetList()
	//=============================================================================
	private void mDisableAssetList(ref List<stFolder> aList)
	{
		stFolder			lFolder;
		// Every copy in every folder is turned off, whatever its position, unlike the per-frame
		// sweep that checks z.
		for (int i = 0, count = aList.Count; i < count ; i++)
		{
			lFolder	= aList[i];						
			for (int j = 0, count2 = lFolder.pAsset.Count; j < count2; j++)
			{		
				lFolder.pAsset[j].pGameObject.SetActive(false);
			}		
		}
	}
	
	//=============================================================================
	//		mCreateAssetCache()
	//=============================================================================
	private	void mCreateAssetCache(int aType, int aStartIdx, int aAssetCount, 
									string aAssetPath, clGameDefs.stElementDef[] aAssetDef,
								    int aElementCount)
	{
		int				lID							= -1;
		string			lAssetPath					= "";
				
		// The outer loop is the copy count and the inner loop walks IDs, so each pass adds one
		// copy to every folder from aStartIdx up to aAssetCount-1. For example, mines with 20
		// copies would give 60 instances, 20 per folder, if cTYPE_COUNT were 3.
		for (int	el = 0; el < aElementCount; el++)
		{
			for (int i = aStartIdx; i < aAssetCount; i++)
			{
				lID																= aAssetDef[i].pID;
				lAssetPath														= aAssetPath + aAssetDef[i].pAssetPath;
				// The path is the kind's folder prefix plus the definition's own path. The as cast
				// yields null when the loaded object isn't a GameObject, and then that copy is
				// skipped.
				GameObject		newObject										= Instantiate(Resources.Load(lAssetPath)) as GameObject;
								
				if( newObject != null )
				{					
					newObject.name												= aAssetDef[i].pName;			
					// Copies sit under the playfield's folder for this kind, at the origin and
					// inactive, so they stay hidden until handed out.
					newObject.transform.parent									= clGameRefs.pPlayfield.pScript.mGetParentFolder(aType);						
					newObject.transform.position								= new Vector3(0.0f, 0.0f, 0.0f);
					newObject.SetActive(false);
					// mAddAsset files the copy under folder lID, taken from the definition rather
					// than the loop index, so it must be below the folder count made in Awake. The
					// call also switches pCurrent to this kind and points pAssetIdx at the new
					// copy.
					mAddAsset(aType, lID, ref newObject);
				}	
			}						
		}					
	}


	//=============================================================================
	//		mGetListByType()
	//=============================================================================
	private void mGetListByType(int aType)
	{
		// The selection is reused while the same kind is asked for again, so switching happens
		// only on a change of kind. An unknown kind clears the selection and leaves pFolder null.
		if (pCurrent.pType != aType)
		{
			switch(aType)
			{
				// The barrier kind is stored in the barrier list, with the barrier definitions
				// and path.
				case clGameDefs.cTYPEBARRIER:
					pCurrent.pFolder	= pBarriers;
					pCurrent.pType		= clGameDefs.cTYPEBARRIER;
					pCurrent.pTypesDef	= clBarrierDefs.cTYPES_DEF;
					pCurrent.pAssetPath	= clBarrierDefs.cASSET_PATH;
					break;

				case clGameDefs.cTYPEENEMY:
					pCurrent.pFolder	= pEnemies;
					pCurrent.pType		= clGameDefs.cTYPEENEMY;
					pCurrent.pTypesDef	= clEnemyDefs.cTYPES_DEF;
					pCurrent.pAssetPath	= clEnemyDefs.cASSET_PATH;
					break;

				case clGameDefs.cTYPEBOSS:
					pCurrent.pFolder	= pBosses;
					pCurrent.pType		= clGameDefs.cTYPEBOSS;
					pCurrent.pTypesDef	= clBossDefs.cTYPES_DEF;
					pCurrent.pAssetPath	= clBossDefs.cASSET_PATH;
					break;
					
				case clGameDefs.cTYPEMINE:
					pCurrent.pFolder	= pMines;
					pCurrent.pType		= clGameDefs.cTYPEMINE;
					pCurrent.pTypesDef	= clMineDefs.cTYPES_DEF;
					pCurrent.pAssetPath	= clMineDefs.cASSET_PATH;
					break;		

				case clGameDefs.cTYPEZONE:
					pCurrent.pFolder	= pZones;
					pCurrent.pType		= clGameDefs.cTYPEZONE;
					pCurrent.pTypesDef	= clZoneDefs.cTYPES_DEF;
					pCurrent.pAssetPath	= clZoneDefs.cASSET_PATH;
					break;										

				case clGameDefs.cTYPETUTORIAL:
					pCurrent.pFolder	= pTutorial;
					pCurrent.pType		= clGameDefs.cTYPETUTORIAL;
					pCurrent.pTypesDef	= clTutorialDefs.cTYPES_DEF;
					pCurrent.pAssetPath	= clTutorialDefs.cASSET_PATH;
					break;

				case clGameDefs.cTYPEPROJECTILE:
					pCurrent.pFolder	= pProjectiles;
					pCurrent.pType		= clGameDefs.cTYPEPROJECTILE;
					pCurrent.pTypesDef	= clProjectileDefs.cTYPES_DEF;
					pCurrent.pAssetPath	= clProjectileDefs.cASSET_PATH;
					break;

				default:
					mResetCurrent();
					break;
			}		
		}
	}
	
	//=============================================================================
	//		mGetAssetIndex()
	//=============================================================================
	private void mGetAssetIndex(int aID)
	{
		// aID indexes the folder directly, so it must lie between 0 and the folder count minus
		// one, or the list indexer throws.
		if (pCurrent.pFolder != null)
		{
			stFolder 		lFolder				= pCurrent.pFolder[aID];		
			stAsset			lAssetLocal;
	
			for (int i = 0, count = lFolder.pAsset.Count; i < count; i++)
			{
				lAssetLocal = lFolder.pAsset[i];
				// The first inactive copy is taken, because active copies are in play. With copy 0
				// active and copies 1 and 2 inactive, pAssetIdx becomes 1.
				if(!lAssetLocal.pGameObject.activeSelf)
				{
					pCurrent.pAssetIdx 		= i;
					return;
				}	
			}		
		}
		// Reached when there is no selection or when every copy is active, including an empty
		// folder.
		pCurrent.pAssetIdx		= -1;
	}
	
	//=============================================================================
	//		mAddAsset()
	//=============================================================================
	private void mAddAsset(int aType, int aID, ref GameObject aGameObject)
	{
		stAsset							lAssetLocal;

		// Switches pCurrent to aType as a side effect, so after preloading the selection points at
		// the last kind cached.
		mGetListByType(aType);
		if (pCurrent.pFolder != null)	
		{	
			lAssetLocal					= new stAsset();
			lAssetLocal.pGameObject		= aGameObject;			
			lAssetLocal.pTransform		= aGameObject.transform;		
			// FindChild returns null when the prefab has no child of that name; mSetAssetColliders
			// checks pColliders for null.
			lAssetLocal.pColliders		= aGameObject.transform.FindChild("Colliders");
			lAssetLocal.pMeshes			= aGameObject.transform.FindChild("Meshes");
			lAssetLocal.pScript			= aGameObject.GetComponent<clMonoBase>();
			if (lAssetLocal.pScript != null)
			{
				// Writes kind and ID onto the script here; mSetAssetProperties writes them again
				// on each hand-out.
				lAssetLocal.pScript.pType	= aType;
				lAssetLocal.pScript.pID		= aID;
			}
			pCurrent.pFolder[aID].pAsset.Add(lAssetLocal);
			// The new copy becomes the selected one, which is how a freshly created copy gets its
			// placement from the mSet* calls.
			pCurrent.pAssetIdx			= pCurrent.pFolder[aID].pAsset.Count - 1;
		}	
	}

	//=============================================================================
	//		mCreateAsset()
	//=============================================================================
	public GameObject mCreateAsset(int aType, int aID)
	{	
		GameObject			lResult										= null;
		string				lPath;	

		// Order matters: the kind must be selected before the folder search, since mGetAssetIndex
		// reads pCurrent.pFolder.
		mGetListByType(aType);
		mGetAssetIndex(aID);
		if (pCurrent.pFolder != null)
		{
			if (pCurrent.pAssetIdx > -1)
			{			
				int				lIdxAsset 								= pCurrent.pAssetIdx;
				// A reused copy is already inactive; it is moved to the origin and stays off until
				// mSetAssetProperties turns it on.
				pCurrent.pFolder[aID].pAsset[lIdxAsset].pTransform.position = new Vector3(0.0f, 0.0f, 0.0f);
				pCurrent.pFolder[aID].pAsset[lIdxAsset].pGameObject.SetActive(false);
				lResult														= pCurrent.pFolder[aID].pAsset[lIdxAsset].pGameObject;						
			}
			else
			{
				// With no idle copy the pool grows by one. For example, with 10 zone copies all
				// active, the 11th request instantiates a new copy, and mAddAsset stores it at
				// index 10 and selects it.
				lPath														= pCurrent.pAssetPath + pCurrent.pTypesDef[aID].pAssetPath;	
				lResult 													= Instantiate(Resources.Load(lPath)) as GameObject;
				// If the load or cast fails, pAssetIdx stays -1 from the search, so the following
				// mSet* calls do nothing and null is returned.
				if( lResult !=  null )
				{					
					lResult.name											= pCurrent.pTypesDef[aID].pName;			
					lResult.transform.parent								= clGameRefs.pPlayfield.pScript.mGetParentFolder(aType);						
					lResult.transform.position								= new Vector3(0.0f, 0.0f, 0.0f);
					lResult.SetActive(false);
					mAddAsset(aType, aID, ref lResult);
				}	
			}
		}
		else
		{
			// Reached only for an unknown kind; null is returned.
			Debug.Log("Null List");
		}
		
		return lResult;
	}

	//=============================================================================
	//		mSetAssetParent()
	//=============================================================================
	public void mSetAssetParent(int aID, ref Transform aParent)
	{	
		// Acts on the copy chosen by the last mCreateAsset. aID must match the ID given to that
		// call, since pAssetIdx is an index within that folder.
		if (pCurrent.pFolder != null) 
		{
			if (pCurrent.pAssetIdx > -1)
			{			
				int				lIdxAsset 	= pCurrent.pAssetIdx;	
				pCurrent.pFolder[aID].pAsset[lIdxAsset].pTransform.parent = aParent;					
			}	
		}
	}

	//=============================================================================
	//		mSetAssetProperties()
	//=============================================================================
	public void mSetAssetProperties(int aType, int aID, Vector3 aPosition, Vector3 aScale, float aAngleZ)
	{	


		// aType is only written onto the script; the list used is still the one selected by
		// mCreateAsset.
		if (pCurrent.pFolder != null) 
		{
			if (pCurrent.pAssetIdx > -1)
			{			
				int				lIdxAsset 	= pCurrent.pAssetIdx;
				stAsset	lLocal				= pCurrent.pFolder[aID].pAsset[lIdxAsset];				
				if (lLocal.pScript != null)
				{
					lLocal.pScript.pType		= aType;
					lLocal.pScript.pID			= aID;		
				}	
				lLocal.pTransform.position	= aPosition;
				lLocal.pTransform.localScale	= aScale;
				// Rotation is reset first so the angle is absolute and not added to a previous
				// hand-out's rotation. Transform.Rotate takes degrees, about the local Z axis.
				lLocal.pTransform.rotation	= Quaternion.identity;					
				lLocal.pTransform.Rotate(new Vector3(0.0f, 0.0f, aAngleZ));
				// Activation comes last, so the object is already placed and oriented when it
				// turns on.
				lLocal.pGameObject.SetActive(true);
				// stAsset is a struct, so lLocal is a copy. The changes above reach the objects
				// through references, and the copy is stored back into the list.
				pCurrent.pFolder[aID].pAsset[lIdxAsset]	= lLocal;
			}	
		}
	}

	//=============================================================================
	//		mSetAssetProperties()
	//=============================================================================
	public void mSetAssetProperties(int aType, int aID, Vector3 aPosition, Vector3 aScale, Quaternion aRotation)
	{	
		if (pCurrent.pFolder != null) 
		{
			if (pCurrent.pAssetIdx > -1)
			{			
				int				lIdxAsset 	= pCurrent.pAssetIdx;
				stAsset			lLocal		= pCurrent.pFolder[aID].pAsset[lIdxAsset];	
				if (lLocal.pScript != null)
				{
					lLocal.pScript.pType		= aType;
					lLocal.pScript.pID			= aID;		
				}	
				lLocal.pTransform.position	= aPosition;
				lLocal.pTransform.localScale	= aScale;
				// Same as the angle overload, but it takes the rotation whole instead of building
				// it from a Z angle.
				lLocal.pTransform.rotation	= aRotation;
				lLocal.pGameObject.SetActive(true);
				pCurrent.pFolder[aID].pAsset[lIdxAsset]	= lLocal;
			}
		}
	}

	//=============================================================================
	//		mSetAssetColliders()
	//=============================================================================
	public void mSetAssetColliders(int aType, int aID, bool aAdjustPosY, bool aEnabled)
	{	
		if (pCurrent.pFolder != null) 
		{
			if (pCurrent.pAssetIdx > -1)
			{			
				int				lIdxAsset 	= pCurrent.pAssetIdx;
				
				// Only enabling is handled: with aEnabled false, or with no Colliders child,
				// nothing changes.
				if ((pCurrent.pFolder[aID].pAsset[lIdxAsset].pColliders != null) && (aEnabled))
				{			
					// Passing true includes inactive children and the Colliders transform itself;
					// only BoxColliders are switched on.
					foreach(Transform t in pCurrent.pFolder[aID].pAsset[lIdxAsset].pColliders.GetComponentsInChildren<Transform>(true))
					{
						BoxCollider lBoxCollider	= t.GetComponent<BoxCollider>();
						if (lBoxCollider != null)
						{
							lBoxCollider.enabled = true;
						}										
					}					
				}	
			}	
		}
	}

	//=============================================================================
	//		mSetAssetDefaults()
	//=============================================================================
	public void mSetAssetDefaults(int aType, int aID, float aAngle, float aSpeed)
	{
		if (pCurrent.pFolder != null) 
		{
			if (pCurrent.pAssetIdx > -1)
			{			
				int				lIdxAsset 		= pCurrent.pAssetIdx;

				// Forwards to the script's own mDefaults; without a clMonoBase the kind is logged
				// and nothing is set.
				if (pCurrent.pFolder[aID].pAsset[lIdxAsset].pScript != null)
					pCurrent.pFolder[aID].pAsset[lIdxAsset].pScript.mDefaults(aType, aID, aAngle, aSpeed);
				else
					Debug.Log("clAssetManager::mSetAssetDefauls -> Script Not Found: " + pCurrent.pType);
			}	
		}	
	}
	//=============================================================================
	//		mDisableAssetList()
	//=============================================================================
	void mDisableAssetList()
	{	
		List<stFolder>						lList					= null;

		// Sweeps one list per frame to spread the cost over barriers, enemies, bosses, mines and
		// zones in turn. The tutorial and projectile lists are not among the cases, so this sweep
		// never checks them.
		switch(pListIndex)
		{
			case 0:
				lList									= pBarriers;
				break;

			case 1:
				lList									= pEnemies;
				break;

			case 2:
				lList									= pBosses;
				break;

			case 3:
				lList									= pMines;
				break;

			case 4:
				lList									= pZones;
				break;			
		}

		if (lList != null)
		{
			stFolder			lFolder;
			stAsset				lLocal;
			for (int i = 0, count = lList.Count; i < count ; i++)
			{
				lFolder	= lList[i];						
				for (int j = 0, count2 = lFolder.pAsset.Count; j < count2; j++)
				{									
					lLocal								= lFolder.pAsset[j];
					if (lLocal.pGameObject.activeSelf) 
					{					
						// Turning off a copy past z -20 frees it for reuse by mCreateAsset.
						if (lLocal.pTransform.position.z < -20.0f)
						{
							lLocal.pGameObject.SetActive(false);
						}						        			
					}
				}		
			}
		}

		// Wraps after 4 as 0, 1, 2, 3, 4, 0, so each list is checked every fifth frame.
		pListIndex		= (pListIndex + 1) < 5 ? pListIndex + 1 : 0;
	}

	//=============================================================================
	//		mPerformCache()
	//=============================================================================
	public bool mPerformCache()
	{	
		bool			lResult					= false;			

		// Each call runs one step and then advances, so preloading is spread over several calls.
		// The copy counts per kind are 4, 5, 1, 20, 10, 1 and 30.
		switch(pCacheIndex)
		{
			case 0:
				mCreateAssetCache(clGameDefs.cTYPEBARRIER, 
								  0, 
								  clBarrierDefs.cTYPE_COUNT, 
								  clBarrierDefs.cASSET_PATH, 
								  clBarrierDefs.cTYPES_DEF,
								  4);
				break;

			case 1:
				mCreateAssetCache(clGameDefs.cTYPEENEMY, 
								  0, 
								  clEnemyDefs.cTYPE_COUNT, 
								  clEnemyDefs.cASSET_PATH, 
								  clEnemyDefs.cTYPES_DEF,
								  5);
				break;

			case 2:
				mCreateAssetCache(clGameDefs.cTYPEBOSS, 
								  0, 
								  clBossDefs.cTYPE_COUNT, 
								  clBossDefs.cASSET_PATH, 
								  clBossDefs.cTYPES_DEF,
								  1);
				break;

			case 3:
				mCreateAssetCache(clGameDefs.cTYPEMINE, 
								  0, 
								  clMineDefs.cTYPE_COUNT, 
								  clMineDefs.cASSET_PATH, 
								  clMineDefs.cTYPES_DEF,
								  20);
				break;

			case 4:
				mCreateAssetCache(clGameDefs.cTYPEZONE, 
								  0, 
								  clZoneDefs.cTYPE_COUNT, 
								  clZoneDefs.cASSET_PATH, 
								  clZoneDefs.cTYPES_DEF,
								  10);
				break;

			case 5:
				mCreateAssetCache(clGameDefs.cTYPETUTORIAL, 
								  0, 
								  clTutorialDefs.cTYPE_COUNT, 
								  clTutorialDefs.cASSET_PATH, 
								  clTutorialDefs.cTYPES_DEF,
								  1);
				break;

			case 6:
				mCreateAssetCache(clGameDefs.cTYPEPROJECTILE, 
								  0, 
								  clProjectileDefs.cTYPE_COUNT, 
								  clProjectileDefs.cASSET_PATH, 
								  clProjectileDefs.cTYPES_DEF,
								  30);
				break;
		}

		pCacheIndex++;			
		// Reports true only when the counter equals 7 exactly, which happens right after the call
		// that caches projectiles in step 6.
		lResult															= pCacheIndex == 7;		

		return lResult;
	}

	//=============================================================================
	//		mCreateAssetFolderList()
	//=============================================================================
	private void mCreateAssetFolderList(ref List<stFolder> aFolder, int aTypeCount)
	{	
		// Appends one empty folder per asset ID, so folder i exists before any copy with ID i is
		// added.
		for (int i = 0; i < aTypeCount; i++)
		{		
			stFolder			lFolder			= new stFolder();
			lFolder.pAsset	  	  				= new List<stAsset>();
			aFolder.Add(lFolder);
		}		
	}

	//=============================================================================
	//		mInitialize()
	//=============================================================================
	void mInitialize()
	{			
		// Runs in Awake so the folders exist before any Start method, mPerformCache or
		// mCreateAsset call.
		mCreateAssetFolderList(ref pBarriers,	clBarrierDefs.cTYPE_COUNT);
		mCreateAssetFolderList(ref pEnemies,	clEnemyDefs.cTYPE_COUNT);
		mCreateAssetFolderList(ref pBosses,		clBossDefs.cTYPE_COUNT);
		mCreateAssetFolderList(ref pMines,		clMineDefs.cTYPE_COUNT);
		mCreateAssetFolderList(ref pZones,		clZoneDefs.cTYPE_COUNT);
		mCreateAssetFolderList(ref pTutorial,	clTutorialDefs.cTYPE_COUNT);
		mCreateAssetFolderList(ref pProjectiles,clProjectileDefs.cTYPE_COUNT);		
	}
	
	//=============================================================================
	//		Awake()
	//=============================================================================	
	void Awake() 
	{		
		mInitialize();		
	}	

	//=============================================================================
	//		Start()
	//=============================================================================	
	void Start() 
	{	
		// Restarts preloading from the first step and clears the selection.
		pCacheIndex												= 0;					
		mResetCurrent();		
	}	
		
	//=============================================================================
	//		Update()
	//=============================================================================		
	void Update() 
	{			
		// Runs one step of the round-robin sweep each frame.
		mDisableAssetList();		
	}
	
}
