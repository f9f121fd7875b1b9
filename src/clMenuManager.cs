/*
 * Runs the menu as a frame-driven state machine that shows one sub-menu prefab at a time, loaded
 * from Resources by name. RequestMenuIndex, RequestClearMenu and the NTF_ notification handlers
 * only set buffered fields. Update acts on them in IDLE, springing the old sub-menu out and
 * removing its observers. On the next frame, TRANSITION_OUT hands the old object to the shredder
 * and either loads the new one or goes OFFLINE, and TRANSITION_IN then commits the requested index
 * as active. Initialize must be called after Start, because Start resets the state to
 * NOT_INITIALIZED, where Update does nothing but run the shredder.
 */
using UnityEngine;

public class clMenuManager : MonoBehaviour {

/// <summary>
/// Only INITIALIZE, IDLE, TRANSITION_OUT and TRANSITION_IN do work in Update; OFFLINE and WAITING
/// hold still, and this class never sets WAITING itself.
/// </summary>
public enum STATE
{
    NOT_INITIALIZED,
    INITIALIZE,
    IDLE,
    TRANSITION_OUT,
    TRANSITION_IN,
    OFFLINE,
    WAITING,
};

/// <summary>
/// Prefix for Resources.Load with the prefab name from pSubMenus appended, so index 1 loads
/// "Menu/SubMenus/" + pSubMenus[1].
/// </summary>
public const string cPREFAB_SUB_MENUS_PATH = "Menu/SubMenus/";

private const float TIME_TO_DELETE_OLD_SUB_MENU_DELAY = 0.5f;

/// <summary>
/// These index into pSubMenus, so the array must hold the main menu at 0 and options at 1;
/// SUB_IDX_NONE (-1) marks no active, previous or requested sub-menu.
/// </summary>
public const int SUB_IDX_NONE = -1;
public const int SUB_IDX_MAIN_MENU = 0;
public const int SUB_IDX_OPTIONS = 1;

/// <summary>
/// Set by the last Awake to run; GetInstance returns null until then, which matters to
/// clMenuPositionComponent, which reads the menu camera in its own Awake.
/// </summary>
private static clMenuManager instance = null;

public STATE pCurrentState;
public int initializationMenuIndex;

public string[] pSubMenus;

public int activeSubMenuIndex;
public int previousSubMenuIndex;
public clSubMenu pSubMenu;

public GameObject SubMenuShadowPrefab;

public clPopupManager pPopupManager;

public Camera pMenuCameraObject;

/// <summary>
/// Pending target index, SUB_IDX_NONE when nothing is requested; it stays set through
/// TRANSITION_OUT so the new prefab can be loaded there, and is cleared in TRANSITION_IN.
/// </summary>
private int requestedMenuIndexBuffer;
/// <summary>
/// IDLE checks this before any index request, so a clear wins over an index requested earlier in
/// the same frame; RequestMenuIndex resets it, so a later index request cancels a pending clear.
/// </summary>
private bool requestedClearMenus;

private bool requestedDisableMenuCamera;
private float cameraDisableRequestElapsedTime;

/// <summary>
/// Elapsed-time counter for IDLE, reset on INITIALIZE and advanced by CheckIdleTasks on frames with
/// no pending request.
/// </summary>
public struct stIdleStateTasks
{
    public float elapsedTime;

    public void ResetSystem()
    {
        elapsedTime = 0;
    }
}

private stIdleStateTasks idleTasks;

public clObjectShredder objectShredder;

void Awake()
{
    // Each name matches a public NTF_ method of this class below.
    clNotificationCenter.AddObserver(this, "NTF_GO_PREVIOUS");
    clNotificationCenter.AddObserver(this, "NTF_GO_MAIN_MENU");
    clNotificationCenter.AddObserver(this, "NTF_PLAY_GAME");
    
    clNotificationCenter.AddObserver(this, "NTF_CLEAR_ALL_MENUS");
    clNotificationCenter.AddObserver(this, "NTF_GO_OPTIONS");
    
    objectShredder = new clObjectShredder();
    
    instance = this;
} // Awake

public static clMenuManager GetInstance()
{
    return instance;
}

/// <summary>
/// Missing references are only logged; the state still moves to INITIALIZE, and the real setup runs
/// on the next Update.
/// </summary>
public void Initialize()
{
    if(pPopupManager == null)
        Debug.Log("ERROR: PopupManager not assigned!");

    for(int i = 0; i < pSubMenus.Length; i++)
    {
        if(pSubMenus[i] == null)
        {
            Debug.Log("ERROR: Sub menu not assigned. Check the submenus array on the MenuManager prefab.");
        }
    }
    pCurrentState = STATE.INITIALIZE;
} // Initialize

void Start()
{
    pCurrentState = STATE.NOT_INITIALIZED;
} // Start

void Update()
{
    switch (pCurrentState)
    {
        case STATE.INITIALIZE:
            // Resets the flags and both indices so the first menu is always built through the IDLE
            // path with no active sub-menu.
            pPopupManager.Initialize();
            requestedClearMenus = false;
            
            activeSubMenuIndex = SUB_IDX_NONE;
            previousSubMenuIndex = SUB_IDX_NONE;
            
            requestedDisableMenuCamera = false;
            cameraDisableRequestElapsedTime = 0.0f;
            
            idleTasks.ResetSystem();
            
            // Only buffers the start index; IDLE loads it on the next frame.
            RequestMenuIndex(initializationMenuIndex);
            
            pCurrentState = STATE.IDLE;
            
            break;
            
        case STATE.TRANSITION_IN:
        
            // The new sub-menu was already instantiated and sprung in on an earlier frame; this
            // only commits its index and frees the buffer.
            activeSubMenuIndex = requestedMenuIndexBuffer;
            requestedMenuIndexBuffer = SUB_IDX_NONE;
            pCurrentState = STATE.IDLE;
            break;
            
        case STATE.TRANSITION_OUT:
            
            // Reached one frame after IDLE started the spring-out; the old object is passed to the
            // shredder with TIME_TO_DELETE_OLD_SUB_MENU_DELAY rather than destroyed here.
            if (requestedClearMenus)
            {
                requestedClearMenus = false;
                // Keeping what was on screen lets NTF_GO_PREVIOUS return to it after a clear.
                previousSubMenuIndex = activeSubMenuIndex;
                
                activeSubMenuIndex = SUB_IDX_NONE;
                
                if (pSubMenu != null)
                    objectShredder.RegisterForDestruction(pSubMenu.gameObject.name, pSubMenu.gameObject, TIME_TO_DELETE_OLD_SUB_MENU_DELAY, true);
                pSubMenu = null;
                
                // OFFLINE holds until RequestMenuIndex moves the state back to IDLE.
                pCurrentState = STATE.OFFLINE;
            }
            else
            {
                previousSubMenuIndex = activeSubMenuIndex;
                
                if (pSubMenu != null)
                    objectShredder.RegisterForDestruction(pSubMenu.gameObject.name, pSubMenu.gameObject, TIME_TO_DELETE_OLD_SUB_MENU_DELAY, true);
                pSubMenu = null;
                
                // The replacement loads in the same frame the old one is handed off;
                // activeSubMenuIndex still holds the old index until TRANSITION_IN.
                string path = cPREFAB_SUB_MENUS_PATH + pSubMenus[requestedMenuIndexBuffer];
                GameObject newSubMenu = Instantiate(Resources.Load(path)) as GameObject;

                if (newSubMenu != null)
                {
                    // Textures are rescued on each freshly instantiated sub-menu before use, here
                    // and in the IDLE path.
                    objectShredder.DoRescueTextures(newSubMenu.transform);

                    pSubMenu = newSubMenu.GetComponent<clSubMenu>();

                    if (pSubMenu == null)
                    {
                        Debug.Log("ERROR: unable to retrieve submenu component class: " + newSubMenu);
                    }
                    else
                    {
                            pSubMenu.SpringInComponents();
                            pSubMenu.RegisterObservers();
                    }

                    newSubMenu.transform.parent = this.gameObject.transform;
                }
                else
                {
                    Debug.Log("Unable to transition in requested sub menu with index: " + requestedMenuIndexBuffer);
                    return;
                }
            
                pCurrentState = STATE.TRANSITION_IN;
            }
            
            break;
            
        case STATE.IDLE:
        
            // A clear is only acted on when a sub-menu is active; with none, the flag is simply
            // dropped.
            if(requestedClearMenus)
            {
            
                if(activeSubMenuIndex != SUB_IDX_NONE)
                {
                    if(pSubMenu != null)
                    {
                        // A submenu is already active. Lets transition out of it...
                        pSubMenu.SpringOutComponents();
                        pSubMenu.UnRegisterObservers();
                    }
                    else
                    {
                        Debug.Log("Request to clear menu has failed beacuse there is no submenu object instantiated!");
                    }
                    pCurrentState = STATE.TRANSITION_OUT;
                }
                else
                {
                    // no menus currently visible
                    requestedClearMenus = false;
                }
            }
            else if(requestedMenuIndexBuffer != SUB_IDX_NONE)
            {
                // Example: with main menu (0) active and options (1) requested, this takes the
                // spring-out branch; requesting 0 again while 0 is active just empties the buffer.
                if(requestedMenuIndexBuffer != activeSubMenuIndex)
                {
                    // a new request was made...
                    
                    if(activeSubMenuIndex == SUB_IDX_NONE)
                    {//active submenu index is none (there's no sub menu at the time)
                        // With nothing on screen, the first menu is loaded, sprung in and
                        // registered in one frame, skipping TRANSITION_OUT.
                        string path = cPREFAB_SUB_MENUS_PATH + pSubMenus[requestedMenuIndexBuffer];
                        GameObject newSubMenu = Instantiate(Resources.Load(path)) as GameObject;

                        if (newSubMenu != null)
                        {
                            objectShredder.DoRescueTextures(newSubMenu.transform);

                            pSubMenu = newSubMenu.GetComponent<clSubMenu>();

                            newSubMenu.transform.parent = this.gameObject.transform;
                        }
                        else
                        {
                            Debug.Log("Unable to instantiate requested sub menu with index: " + requestedMenuIndexBuffer);
                            return;
                        }

                        if (pSubMenu != null)
                        {
                            pSubMenu.SpringInComponents();
                            pSubMenu.RegisterObservers();
                        }
                        else
                        {
                            Debug.Log("Unable to retrieve subMenu component from subMenu prefab: " + newSubMenu.name);
                        }

                        pCurrentState = STATE.TRANSITION_IN;
                    }
                    else
                    {//there's another submenu already, so change
                        // There's a subMenu already active.
                    
                        if(pSubMenu != null)
                        {
                            // Observers are removed now, one frame before TRANSITION_OUT hands the
                            // object to the shredder.
                            pSubMenu.SpringOutComponents();
                            pSubMenu.UnRegisterObservers();
                        }
                        else
                        {
                            Debug.Log("ERROR: failed to transition out the current subMenu because it's null!");
                        }
                    
                    
                        pCurrentState = STATE.TRANSITION_OUT;
                        
                    }
                }
                else
                {
                    // The current active menu was requested...
                    
                    requestedMenuIndexBuffer = SUB_IDX_NONE;
                    
                }
            }
            else
            {
                CheckIdleTasks();
            }
            
            break;
            
        case STATE.OFFLINE:
            break;
            
        case STATE.WAITING:
            break;
    }

    // The shredder is processed every frame in every state, except when a failed load returns
    // early above.
    objectShredder.Process();

} // Update

private void CheckIdleTasks()
{
    idleTasks.elapsedTime += Time.deltaTime;
    
    if(idleTasks.elapsedTime < 1.0f)
    {
        return;
    }
}

/// <summary>
/// False during INITIALIZE, both transitions, NOT_INITIALIZED and WAITING.
/// </summary>
public bool IsMenuIdle()
{
    return (pCurrentState == STATE.IDLE ||
            pCurrentState == STATE.OFFLINE);
}

/// <summary>
/// Works from any state: OFFLINE reopens to IDLE, a pending clear is cancelled, and the last call
/// before IDLE runs wins; a call during TRANSITION_OUT also changes which prefab that state loads.
/// </summary>
public void RequestMenuIndex(int menuIdx)
{
    if(pCurrentState == STATE.OFFLINE)
    {
        pCurrentState = STATE.IDLE;
    }
    requestedDisableMenuCamera = false;
    requestedClearMenus = false;
    requestedMenuIndexBuffer = menuIdx;
} // RequestMenuIndex

/// <summary>
/// Only sets the flag; the next IDLE frame springs out the active sub-menu.
/// </summary>
public void RequestClearMenu()
{
    requestedClearMenus = true;
}

public void RequestEnableMenuCamera()
{
}

public void RequestDisableMenuCamera()
{
}

/// <summary>
/// The clear is requested before the game starts in the same call; the menu itself leaves over the
/// following frames.
/// </summary>
public void NTF_PLAY_GAME()
{
    if(Application.isWebPlayer)
    {
        clGameRefs.pGameManager.mSetTutorial(false);
    }
    
    this.RequestClearMenu();
    clGameRefs.pSoundManager.mStopMusic();
    clGameRefs.pGameManager.mStartGame(); 
}

public void NTF_GO_MAIN_MENU()
{
    this.RequestMenuIndex(SUB_IDX_MAIN_MENU);
}

/// <summary>
/// Before any menu has been left, previousSubMenuIndex is SUB_IDX_NONE, so this only empties the
/// buffer and IDLE does nothing.
/// </summary>
public void NTF_GO_PREVIOUS()
{
    this.RequestMenuIndex(previousSubMenuIndex);
}

public void NTF_GO_OPTIONS()
{
    this.RequestMenuIndex(SUB_IDX_OPTIONS);
}
};
