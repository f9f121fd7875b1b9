/*
 * Animates a target's local scale between scaledOutScale and scaledInScale with a clInterpolator,
 * one leg per ScaleIn or ScaleOut call. Update advances the running leg and lerps each axis by the
 * interpolator's current value. When process returns 1, the style picks what follows: stop,
 * alternate forever, run the opposite leg once, or run a settling leg back from the overshoot.
 * loopCount tells these follow-up legs apart, which is why the follow-up calls pass true to keep
 * it.
 */
using UnityEngine;

public class clMenuScaler : MonoBehaviour {

/// <summary>
/// STATE_OVERSHOT_IN and STATE_OVERSHOT_OUT are never entered by this class; overshoot runs inside
/// the scale-in and scale-out states.
/// </summary>
public enum STATE
{
    STATE_SCALE_IN,
    STATE_IDLE,
    STATE_SCALE_OUT,

    STATE_OVERSHOT_IN,
    STATE_OVERSHOT_OUT
};

public enum STYLE
{
    STYLE_DEFAULT,
    STYLE_LOOP,
    STYLE_LOOP_ONCE,
    STYLE_OVERSHOT
};


public STYLE style;

public STATE initialState = STATE.STATE_IDLE;

public Vector3 scaledOutScale = Vector3.zero;
public Vector3 scaledInScale = Vector3.one;

public float interpolationTime = 1.0f;

public STATE currentState;

public GameObject scaleSprite;

/// <summary>
/// Added to every axis of scaledInScale for the overshoot peak; with proportionalOvershotTime it
/// also multiplies the scale-out timing.
/// </summary>
public float overshot;
public bool proportionalOvershotTime;

public float interpolationLoopDelay;

private clInterpolator interpolator;

// related to the loop
private int loopCount;

public bool DEBUG_SCALE_OUT_REQUEST;
public bool DEBUG_SCALE_IN_REQUEST;



void Awake()
{
    currentState = initialState;
    
    if(scaleSprite == null)
    {
        scaleSprite = this.gameObject;
    }
    
    // ScaleIn and ScaleOut refresh these parameters on every call, so timing edits apply from the
    // next leg.
    interpolator = new clInterpolator(interpolationTime, 0.0f, interpolationLoopDelay);

    loopCount = 0;

    // Presets the starting scale for the leg named by initialState; the overshot states leave it
    // unchanged.
    switch(initialState)
    {
        case STATE.STATE_IDLE:
            break;

        case STATE.STATE_SCALE_IN:
            scaleSprite.transform.localScale = scaledOutScale;
            break;

        case STATE.STATE_SCALE_OUT:
            scaleSprite.transform.localScale = scaledInScale;
            break;
    }
} // Awake

/// <summary>
/// Only the follow-up legs in Update pass true; a fresh call resets loopCount so the style sequence
/// starts over.
/// </summary>
public void ScaleIn(bool bypassLoopCountReset = false)
{
    if(bypassLoopCountReset == false)
    {
        loopCount = 0;
    }

    interpolator.updateParameters(interpolationTime, 0.0f, interpolationLoopDelay);

    interpolator.reset();
    interpolator.start();

    currentState = STATE.STATE_SCALE_IN;
}

public void ScaleOut(bool bypassLoopCountReset = false)
{
    if(bypassLoopCountReset == false)
    {
        loopCount = 0;
    }

    // Example: interpolationTime 0.4 and overshot 0.25 give a 0.1 s leg, and this applies to every
    // overshot ScaleOut, including the settling leg of a ScaleIn.
    if (style == STYLE.STYLE_OVERSHOT && proportionalOvershotTime == true)
    {
        interpolator.updateParameters(interpolationTime * overshot, 0.0f, interpolationLoopDelay * overshot);
    }
    else
    {
        interpolator.updateParameters(interpolationTime, 0.0f, interpolationLoopDelay);
    }

    interpolator.reset();
    interpolator.start();

    currentState = STATE.STATE_SCALE_OUT;
}

/// <summary>
/// Jumps at once and ends any running leg, since Update no longer processes the interpolator while
/// idle.
/// </summary>
public void SetScaledIn()
{
    scaleSprite.transform.localScale = scaledInScale;
    
    currentState = STATE.STATE_IDLE;
}


public void SetScaledOut()
{
    scaleSprite.transform.localScale = scaledOutScale;
    
    currentState = STATE.STATE_IDLE;
}

void Update()
{
    // Inspector toggles are handled before the state switch, so the requested leg advances in the
    // same frame.
    if(DEBUG_SCALE_IN_REQUEST == true)
    {
        DEBUG_SCALE_IN_REQUEST = false;
        this.ScaleIn();
    }
    
    if(DEBUG_SCALE_OUT_REQUEST == true)
    {
        DEBUG_SCALE_OUT_REQUEST = false;
        this.ScaleOut();
    }
    
    switch(currentState)
    {
    
    case STATE.STATE_IDLE:
        break;
        
    case STATE.STATE_SCALE_IN:
    {
        int ret = interpolator.process();

        if (style != STYLE.STYLE_OVERSHOT)
        {
            scaleSprite.transform.localScale = new Vector3(
                 Mathf.Lerp(scaledOutScale.x, scaledInScale.x, interpolator.currentIntepolationValue),
                 Mathf.Lerp(scaledOutScale.y, scaledInScale.y, interpolator.currentIntepolationValue),
                 Mathf.Lerp(scaledOutScale.z, scaledInScale.z, interpolator.currentIntepolationValue));
        }
        else
        {
            // overshot scale here
            if (loopCount == 0)
            {
                // First leg of an overshot ScaleIn. Example with out 0, in 1 and overshot 0.2:
                // this leg grows 0 to 1.2, then the settling leg in the scale-out state shrinks
                // 1.2 back to 1.
                scaleSprite.transform.localScale = new Vector3(
                     Mathf.Lerp(scaledOutScale.x, scaledInScale.x + overshot, interpolator.currentIntepolationValue),
                     Mathf.Lerp(scaledOutScale.y, scaledInScale.y + overshot, interpolator.currentIntepolationValue),
                     Mathf.Lerp(scaledOutScale.z, scaledInScale.z + overshot, interpolator.currentIntepolationValue));
            }
            else
            {
                // Settling leg of an overshot ScaleOut, from the peak down to scaledOutScale, so
                // with the numbers above that sequence runs 1 to 1.2 to 0.
                scaleSprite.transform.localScale = new Vector3(
                     Mathf.Lerp(scaledInScale.x + overshot, scaledOutScale.x, interpolator.currentIntepolationValue),
                     Mathf.Lerp(scaledInScale.y + overshot, scaledOutScale.y, interpolator.currentIntepolationValue),
                     Mathf.Lerp(scaledInScale.z + overshot, scaledOutScale.z, interpolator.currentIntepolationValue));
            }
        }

        if(ret == 1)
        {
            switch(style)
            {
            case STYLE.STYLE_DEFAULT:
                currentState = STATE.STATE_IDLE;
                break;
            
            // LOOP does not read loopCount and keeps alternating legs until another call changes
            // the state.
            case STYLE.STYLE_LOOP:
                this.ScaleOut();
                break;
                
            // LOOP_ONCE from a fresh ScaleIn: this leg makes loopCount 1 and starts ScaleOut,
            // whose end makes it 2 and stops, leaving the scale at scaledOutScale.
            case STYLE.STYLE_LOOP_ONCE:
                loopCount++;
                
                if(loopCount > 1)
                {
                    // we already done 1 loop
                    currentState = STATE.STATE_IDLE;
                }
                else
                {
                    this.ScaleOut(true);
                }
                break;

            case STYLE.STYLE_OVERSHOT:
                if (loopCount == 0)
                {
                    loopCount = 1;
                    this.ScaleOut(true);
                }
                else
                {
                    // we already done 1 loop
                    currentState = STATE.STATE_IDLE;
                }
                break;
            }
        }
        break;
    }
        
    case STATE.STATE_SCALE_OUT:
    {
        int ret = interpolator.process();

        if (style != STYLE.STYLE_OVERSHOT)
        {
            this.scaleSprite.transform.localScale = new Vector3(
                 Mathf.Lerp(scaledInScale.x, scaledOutScale.x, interpolator.currentIntepolationValue),
                 Mathf.Lerp(scaledInScale.y, scaledOutScale.y, interpolator.currentIntepolationValue),
                 Mathf.Lerp(scaledInScale.z, scaledOutScale.z, interpolator.currentIntepolationValue));
        }
        else
        {
            // overshot scale here
            if (loopCount == 0)
            {
                // First leg of an overshot ScaleOut grows from scaledInScale to the peak before
                // the settling leg shrinks it away.
                scaleSprite.transform.localScale = new Vector3(
                     Mathf.Lerp(scaledInScale.x, scaledInScale.x + overshot, interpolator.currentIntepolationValue),
                     Mathf.Lerp(scaledInScale.y, scaledInScale.y + overshot, interpolator.currentIntepolationValue),
                     Mathf.Lerp(scaledInScale.z, scaledInScale.z + overshot, interpolator.currentIntepolationValue));
            }
            else
            {
                scaleSprite.transform.localScale = new Vector3(
                     Mathf.Lerp(scaledInScale.x + overshot, scaledInScale.x, interpolator.currentIntepolationValue),
                     Mathf.Lerp(scaledInScale.y + overshot, scaledInScale.y, interpolator.currentIntepolationValue),
                     Mathf.Lerp(scaledInScale.z + overshot, scaledInScale.z, interpolator.currentIntepolationValue));
            }
        }
        
        if(ret == 1)
        {
            switch(style)
            {
            case STYLE.STYLE_DEFAULT:
                currentState = STATE.STATE_IDLE;
                break;
            
            case STYLE.STYLE_LOOP:
                this.ScaleIn();
                break;
                
            case STYLE.STYLE_LOOP_ONCE:
                loopCount++;
                
                if(loopCount > 1)
                {
                    // we already done 1 loop
                    currentState = STATE.STATE_IDLE;
                }
                else
                {
                    this.ScaleIn(true);
                }
                break;

            case STYLE.STYLE_OVERSHOT:
                if (loopCount == 0)
                {
                    loopCount = 1;
                    this.ScaleIn(true);
                }
                else
                {
                    // we already done 1 loop
                    currentState = STATE.STATE_IDLE;
                }
                break;
            }
        }
        break;
    }
    
    }
} // Update

/// <summary>
/// LOOP reports busy even while its state is idle, for example after SetScaledIn.
/// </summary>
public bool IsIdle()
{
    if(style == STYLE.STYLE_LOOP)
    {
        return false;
    }
    
    return (currentState == STATE.STATE_IDLE);
} // IsIdle

};
