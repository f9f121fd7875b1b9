/*
 * Fades a shadow object in once and holds it until RequestfadeOut is called, then fades it out and
 * destroys it. It does this by driving the attached clMenuColorFader and watching that fader's
 * state.
 */
using UnityEngine;

public class clFadeShadow : MonoBehaviour 
{
	public clMenuColorFader fader;	//Note: This Color Fader must be deactivated in the editor.
	public const int STATE_FADE_IN = 0;
	public const int STATE_IDLE = 1;
	public const int STATE_FADE_OUT = 2;
	public const int STATE_WAIT_DIE = 3;
	
	public int currentState;
	
	private bool fadeOutWasRequested;

	void Start() 
	{
		// Moved under the menu manager's object before fading starts.
		gameObject.transform.parent = clMenuManager.GetInstance().gameObject.transform;
		currentState = STATE_FADE_IN;
		fader.FadeIn ();
	}
	
	void Update()
	{	
		switch(currentState)
		{
		case STATE_FADE_IN:
			if(fader.currentState == clMenuColorFader.STATE.STATE_IDLE)
				currentState = STATE_IDLE;
			break;
			
		case STATE_IDLE:
			// A request made during the fade-in stays set and is acted on once the fade-in ends.
			if(fadeOutWasRequested)
			{
				fader.FadeOut ();
				currentState = STATE_FADE_OUT;
			}
			break;
			
		case STATE_FADE_OUT:
			if(fader.currentState == clMenuColorFader.STATE.STATE_IDLE)
			{
				currentState = STATE_WAIT_DIE;
				DestroyObject(this.gameObject, 0.1f);
			}
			break;
			
		case STATE_WAIT_DIE:
			break;
			
		}
	}
	
	public void RequestfadeOut()
	{
		fadeOutWasRequested = true;
	}
}
