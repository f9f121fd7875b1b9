/*
 * Fades a SpriteRenderer or a TextMesh between two colors over interpolationTime, either once or
 * in loops. Awake picks the target and sets the start color for initialState. FadeIn and FadeOut
 * restart the interpolator and set the state. Update then writes the interpolated color every
 * frame until the interpolator reports done, at which point the style chooses between going idle
 * and starting the opposite fade. Other scripts poll currentState or IsIdle to learn when a fade
 * has ended.
 */
using UnityEngine;

public class clMenuColorFader : MonoBehaviour 
{
	public enum STATE
	{
		STATE_FADE_IN = 0,
		STATE_IDLE = 1,
		STATE_FADE_OUT = 2,
	}
	
	/// <summary>
	/// STYLE_LOOP swaps fades forever; STYLE_LOOP_ONCE plays one fade and its reverse, then goes
	/// idle.
	/// </summary>
	public enum STYLE
	{
		STYLE_DEFAULT = 0,
		STYLE_LOOP = 1,
		STYLE_LOOP_ONCE = 2,
	}
	
	
	public STATE initialState;
	public STYLE style;
	
	public STATE currentState;
	
	public SpriteRenderer fadeSprite;
	public TextMesh textObject;
	
	public Color fadedOutColor = new Color(1,1,1,0);
	public Color fadedInColor = new Color(1,1,1,1);
	
	private clInterpolator interpolator;
	public float interpolationTime = 1;
	
	/// <summary>
	/// When false, only alpha is interpolated, and RGB comes from fadedInColor in both directions.
	/// </summary>
	public bool lerpRgb;
	
	private bool targetIsSprite = true;	//if false, target is a textmesh
	
	/// <summary>
	/// Counts finished fades for STYLE_LOOP_ONCE; FadeIn and FadeOut reset it unless told to bypass
	/// the reset.
	/// </summary>
	private int loopCount;
	
	/// <summary>
	/// Inspector toggles that each trigger one fade and clear themselves in the next Update.
	/// </summary>
	public bool DEBUG_FADE_OUT_REQUEST;
	public bool DEBUG_FADE_IN_REQUEST;
	void Awake()
	{	
		currentState = initialState;
		
		//Figure out Fade Sprite.
		//First check if it was assigned through the inspector.
		if(fadeSprite == null)
		{
			//Else, try to find it on this object.
			fadeSprite = gameObject.GetComponent<SpriteRenderer>();
		}
		// The sprite wins when both targets exist; the TextMesh is used only if no sprite was
		// assigned or found.
		if(fadeSprite != null)
		{
			targetIsSprite = true;
		}
		else
		{
			if(textObject == null)
			{
				textObject = gameObject.GetComponent<TextMesh>();
				if(textObject == null)
				{
					Debug.Log("ERROR: No sprite or Textmesh found!");
				}
				else
				{
					targetIsSprite = false;
				}
			}
			else
			{
				targetIsSprite = false;
			}
		}

		// interpolationTime is read once here, so later changes to the field do not reach this
		// interpolator.
		interpolator = new clInterpolator(interpolationTime, 0, 0);
		
		//Reset our loopCount var.
		loopCount = 0;
		
		// Sets the color the fade starts from: faded-out for an initial fade-in, faded-in for an
		// initial fade-out; idle leaves the color as it is.
		switch (initialState)
		{
		case STATE.STATE_IDLE:
			break;
			
		case STATE.STATE_FADE_IN:
			if(targetIsSprite == true)
				fadeSprite.color = fadedOutColor;
			else
				textObject.color = fadedOutColor;
			break;
			
		case STATE.STATE_FADE_OUT:
			if(targetIsSprite == true)
				fadeSprite.color = fadedInColor;
			else
				textObject.color = fadedInColor;
			break;
		}
	}
	
	/// <summary>
	/// Restarts from the beginning even if a fade is running, so the next Update interpolates from
	/// the faded-out color again.
	/// </summary>
	public void FadeIn(bool bypassLoopCountReset = false)
	{
		interpolator.reset();
		interpolator.start();
		currentState = STATE.STATE_FADE_IN;
		
		//Reset our loopCount var.
		if(bypassLoopCountReset == false)
		{
			loopCount = 0;
		}
	}
	
	public void FadeOut(bool bypassLoopCountReset = false)
	{
		interpolator.reset();
		interpolator.start();
		currentState = STATE.STATE_FADE_OUT;
		
		//Reset our loopCount var.
		if(bypassLoopCountReset == false)
		{
			loopCount = 0;
		}
	}
	
	/// <summary>
	/// Snaps the color at once without changing currentState, so a running fade overwrites it on
	/// the next frame.
	/// </summary>
	public void SetFadedIn()
	{
		if(targetIsSprite == true)
			fadeSprite.color = fadedInColor;
		else
			textObject.color = fadedInColor;
	}
	
	public void SetFadedOut()
	{
		if(targetIsSprite == true)
			fadeSprite.color = fadedOutColor;
		else
			textObject.color = fadedOutColor;
	}
	
	void Update()
	{
		// Fade-out is checked second, so if both toggles are set in the same frame, the fade-out
		// wins.
		if(DEBUG_FADE_IN_REQUEST == true)
		{
			DEBUG_FADE_IN_REQUEST = false;
			FadeIn();
		}
		if(DEBUG_FADE_OUT_REQUEST == true)
		{
			DEBUG_FADE_OUT_REQUEST = false;
			FadeOut();
		}
		
		switch(currentState)
		{
		case STATE.STATE_IDLE:
			break;
			
		case STATE.STATE_FADE_IN:
			// The branch below treats a return of 1 as the end of the fade.
			int done = interpolator.process();
			if(lerpRgb == false)
			{
				if(targetIsSprite == true)
					fadeSprite.color = new Color(fadedInColor.r, fadedInColor.g, fadedInColor.b, Mathf.Lerp(fadedOutColor.a, fadedInColor.a, interpolator.currentIntepolationValue));
				else
					textObject.color = new Color(fadedInColor.r, fadedInColor.g, fadedInColor.b, Mathf.Lerp(fadedOutColor.a, fadedInColor.a, interpolator.currentIntepolationValue));
			}
			else
			{
				if(targetIsSprite == true)
					fadeSprite.color = new Color( Mathf.Lerp(fadedOutColor.r, fadedInColor.r, interpolator.currentIntepolationValue),
					                              Mathf.Lerp(fadedOutColor.g, fadedInColor.g, interpolator.currentIntepolationValue),
					                              Mathf.Lerp(fadedOutColor.b, fadedInColor.b, interpolator.currentIntepolationValue),
					                          Mathf.Lerp(fadedOutColor.a, fadedInColor.a, interpolator.currentIntepolationValue));
				else
					textObject.color = new Color( Mathf.Lerp(fadedOutColor.r, fadedInColor.r, interpolator.currentIntepolationValue),
					                              Mathf.Lerp(fadedOutColor.g, fadedInColor.g, interpolator.currentIntepolationValue),
					                              Mathf.Lerp(fadedOutColor.b, fadedInColor.b, interpolator.currentIntepolationValue),
					                              Mathf.Lerp(fadedOutColor.a, fadedInColor.a, interpolator.currentIntepolationValue));
			}
			if(done == 1)
			{
				switch(style)
				{
				case STYLE.STYLE_DEFAULT:
					currentState = STATE.STATE_IDLE;
					break;
				case STYLE.STYLE_LOOP:
					FadeOut ();
					break;
				// Starting from FadeIn the count is 0. The first finished fade makes it 1 and
				// starts the reverse without resetting it; the second makes it 2 and stops, so
				// exactly one fade-in and one fade-out play.
				case STYLE.STYLE_LOOP_ONCE:
					loopCount ++;
					if(loopCount > 1)
					{
						currentState = STATE.STATE_IDLE;
					}
					else
					{
						FadeOut(true);
					}
					break;
				}
				
			}
			break;

		case STATE.STATE_FADE_OUT:
			done = interpolator.process();
			// With the default colors and an interpolation value of 0.25, a fade-out gives alpha
			// 0.75, where a fade-in gives 0.25.
			if(lerpRgb == false)
			{
				if(targetIsSprite == true)
					fadeSprite.color = new Color(fadedInColor.r, fadedInColor.g, fadedInColor.b, Mathf.Lerp(fadedInColor.a, fadedOutColor.a, interpolator.currentIntepolationValue));
				else
					textObject.color = new Color(fadedInColor.r, fadedInColor.g, fadedInColor.b, Mathf.Lerp(fadedInColor.a, fadedOutColor.a, interpolator.currentIntepolationValue));
			}
			else
			{
				if(targetIsSprite == true)
					fadeSprite.color = new Color( Mathf.Lerp(fadedInColor.r,   fadedOutColor.r, interpolator.currentIntepolationValue),
					                              Mathf.Lerp(fadedInColor.g,   fadedOutColor.g, interpolator.currentIntepolationValue),
					                              Mathf.Lerp(fadedInColor.b,   fadedOutColor.b, interpolator.currentIntepolationValue),
					                              Mathf.Lerp(fadedInColor.a,   fadedOutColor.a, interpolator.currentIntepolationValue));
				else
					textObject.color = new Color( Mathf.Lerp(fadedInColor.r,   fadedOutColor.r, interpolator.currentIntepolationValue),
					                              Mathf.Lerp(fadedInColor.g,   fadedOutColor.g, interpolator.currentIntepolationValue),
					                              Mathf.Lerp(fadedInColor.b,   fadedOutColor.b, interpolator.currentIntepolationValue),
					                              Mathf.Lerp(fadedInColor.a,   fadedOutColor.a, interpolator.currentIntepolationValue));
			}
				
			
			if(done == 1)
			{
				switch(style)
				{
				case STYLE.STYLE_DEFAULT:
					currentState = STATE.STATE_IDLE;
					break;
				case STYLE.STYLE_LOOP:
					FadeIn ();
					break;
				case STYLE.STYLE_LOOP_ONCE:
					loopCount ++;
					if(loopCount > 1)
					{
						currentState = STATE.STATE_IDLE;
					}
					else
					{
						FadeIn(true);
					}
					break;
				}
			}
			break;
		}
	}
	
	/// <summary>
	/// A looping fader never counts as idle, even while its state is idle.
	/// </summary>
	public bool IsIdle()
	{
		if(style == STYLE.STYLE_LOOP)
			return false;
		else
			return (currentState == STATE.STATE_IDLE);
	}
}
