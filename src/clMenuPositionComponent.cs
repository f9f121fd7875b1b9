/*
 * Moves a menu element between a showing and a hidden point with the attached clSpring2D, either
 * snapping there at once or springing there, optionally after a delay. Awake picks the menu camera
 * from clMenuManager (or the main camera), turns the configured points into working x/y positions,
 * and snaps to one of them according to isHidding. While a spring is active, each Update advances
 * it and copies its p1 into the local position until it reports idle. Only x and y come from the
 * spring; z is taken from showingPosition.
 */
using UnityEngine;




[RequireComponent(typeof(clSpring2D))]
public class clMenuPositionComponent : MonoBehaviour
{

#region INSPECOTR_VARIABLES
public bool useGameCamera = false;
public bool useWorldPosition = false;
public bool showSceneViewGizmos = true;

/// <summary>
/// Read in Awake: false snaps to the showing point, true to the hidden point.
/// </summary>
public bool isHidding = false;

// poistion
public Vector3 showingPosition;
public Vector3 hiddenPosition;

#endregion

#region CLASS_VARIABLES

private Camera pCamera = null;
private bool processingSpring = false;
private clSpring2D springComponent = null;

/// <summary>
/// Only the x of each configured point is kept; y is read from showingPosition and hiddenPosition
/// directly whenever the working positions are rebuilt.
/// </summary>
private float pOriginalShowingOffset;
private float pOriginalHiddingOffset;

private Vector2 pWorkingShowingPosition;
private Vector2 pWorkingHiddenPosition;

public bool debugShow = false;
public bool debugHide = false;

/// <summary>
/// Seconds left before a started spring begins moving, set by the SpringTo methods.
/// </summary>
private float springDelay = 0.0f;

#endregion

void Awake()
{
    
    // clMenuManager's Awake must already have run, since its instance is read here.
    if(useGameCamera == false)
    {
        // forcing to use the menuCamera
        pCamera = clMenuManager.GetInstance().pMenuCameraObject;
    }
    else
    {
        pCamera = Camera.main;
    }
    
    if(pCamera == null)
    {
        Debug.Log("ERROR: No menu Camera Found!");
    }
    else
    {
        RecalculateOriginalPositions();
    }
    
    
    UpdateWorkingTimePositionVariables();
    
    processingSpring = false;
    
    springComponent = GetComponent<clSpring2D>();
    if(springComponent == null)
    {
        Debug.Log("ERROR: No spring component attached!");
    }
    
    if(isHidding == false)
    {
        if(useWorldPosition == true)
        {
            this.transform.localPosition = new Vector3(pWorkingShowingPosition.x, pWorkingShowingPosition.y, showingPosition.z);
        }
        else
        {
            this.transform.localPosition = new Vector3(pWorkingShowingPosition.x, pWorkingShowingPosition.y, showingPosition.z);
        }
        SnapToShowingPosition();
    }
    else
    {
        if(useWorldPosition == true)
        {
            this.transform.localPosition = new Vector3(pWorkingHiddenPosition.x, pWorkingHiddenPosition.y, hiddenPosition.z);
        }
        else
        {
            this.transform.localPosition = new Vector3(pWorkingHiddenPosition.x, pWorkingHiddenPosition.y, hiddenPosition.z);
        }
        // SnapToHiddenPosition then overwrites the z just set from hiddenPosition.z with
        // showingPosition.z.
        SnapToHiddenPosition();
    }
} // Awake

private void RecalculateOriginalPositions()
{
    pOriginalShowingOffset = showingPosition.x;
    pOriginalHiddingOffset = hiddenPosition.x;
}

/// <summary>
/// Example with useWorldPosition: a showing x of 2 on a camera aspect of 1.777 becomes 2 * 1.777 /
/// 1.333333, about 2.67, and at an aspect of 1.333333 it stays 2; menu elements use x unchanged.
/// </summary>
private void UpdateWorkingTimePositionVariables()
{
    /// update the temporary vars, so the position always will be the same (by function) for differente aspect ratios and cameras
    if(useWorldPosition == true && pCamera != null)
    {
        // for the world things
        float newX = (pOriginalShowingOffset * pCamera.aspect / 1.333333f);
        
        pWorkingShowingPosition = new Vector2(newX, showingPosition.y);
        
        float newXHidden = (pOriginalHiddingOffset * pCamera.aspect / 1.333333f);
        
        pWorkingHiddenPosition = new Vector2(newXHidden, hiddenPosition.y);
    }
    else
    {
        // for the menu things
        pWorkingShowingPosition = new Vector2(pOriginalShowingOffset, showingPosition.y);
        pWorkingHiddenPosition = new Vector2(pOriginalHiddingOffset, hiddenPosition.y);
    }
} // UpdateWorkingTimePositionVariables

void Update()
{
    if(processingSpring == true)
    {
        // The delay counts down only while a spring is pending, and returning early also skips the
        // debug toggles below for that frame.
        if(springDelay > 0.0f)
        {
            springDelay -= Time.deltaTime;
            
            // Motion starts on the frame the delay passes below zero; if it lands exactly on zero,
            // motion starts on the next frame instead.
            if(springDelay < 0.0f)
            {
                springDelay = 0.0f;
            }
            else
            {
                return;
            }
        }
    
        springComponent.Process();
        if(useWorldPosition == true)
        {
            this.transform.localPosition = new Vector3(springComponent.p1.x, springComponent.p1.y, showingPosition.z);
        }
        else
        {
            this.transform.localPosition = new Vector3(springComponent.p1.x, springComponent.p1.y, showingPosition.z);
        }
        
        // IsIdle turns true on the first frame the spring itself reports idle.
        if(springComponent.IsIdle() == true)
        {
            processingSpring = false;
        }
    }
    
    /// debug
    if(debugHide == true)
    {
        debugHide = false;
        SpringToHiddenPosition();
    }
    
    if(debugShow == true)
    {
        debugShow = false;
        SpringToShowingPosition();
    }
} // Update

/// <summary>
/// Gizmos draw showingPosition and hiddenPosition as world points, not the aspect-adjusted working
/// positions, so they can differ from where the element rests.
/// </summary>
void OnDrawGizmosSelected()
{
    if(showSceneViewGizmos == false)
    {
        return;
    }
        
    Vector3 size = new Vector3(0.2f, 0.2f, 0.2f);
    
    
    Gizmos.color = Color.yellow;
    Gizmos.DrawWireCube(this.showingPosition, size);
    
    Gizmos.color = Color.red;
    Gizmos.DrawWireCube(this.hiddenPosition, size);
    
    Gizmos.color = Color.magenta;
    
    Gizmos.DrawWireCube(this.transform.position, size);
}

#region PUBLIC_METHODS

/// <summary>
/// Both P0 and P1 go to the target, so there is no travel; processingSpring stays on until the next
/// Update lets the spring report idle.
/// </summary>
public void SnapToHiddenPosition()
{
    springComponent.SetP0(pWorkingHiddenPosition);
    springComponent.SetP1(pWorkingHiddenPosition);
    
    processingSpring = true;
    
    this.transform.localPosition = new Vector3(springComponent.p1.x, springComponent.p1.y, showingPosition.z);
}

public void SnapToShowingPosition()
{
    springComponent.SetP0(pWorkingShowingPosition);
    springComponent.SetP1(pWorkingShowingPosition);
    
    processingSpring = true;
    
    this.transform.localPosition = new Vector3(springComponent.p1.x, springComponent.p1.y, showingPosition.z);
}

/// <summary>
/// Only P0 changes, so the element moves from wherever p1 currently is; any earlier delay is
/// overwritten.
/// </summary>
public void SpringToHiddenPosition(float springDelay_ = 0.0f)
{
    springDelay = springDelay_;
    springComponent.SetP0(pWorkingHiddenPosition);
    
    processingSpring = true;
}

public void SpringToShowingPosition(float springDelay_ = 0.0f)
{
    springDelay = springDelay_;
    springComponent.SetP0(pWorkingShowingPosition);
    
    processingSpring = true;
}

public bool IsIdle()
{
    return (processingSpring == false);
} // IsIdle

public bool IsNearEnough()
{
    return springComponent.IsInsideNearRadius();
}

/// <summary>
/// Both originals are re-read though only one point changed, and the element does not move until a
/// Snap or Spring call.
/// </summary>
public void ChangeShowingPosition(Vector3 newPos)
{
    showingPosition = newPos;
    
    RecalculateOriginalPositions();
    UpdateWorkingTimePositionVariables();
}

public void ChangeHiddenPosition(Vector3 newPos)
{
    hiddenPosition = newPos;
    
    RecalculateOriginalPositions();
    UpdateWorkingTimePositionVariables();
}

#endregion

};
