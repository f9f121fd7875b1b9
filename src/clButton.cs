/*
 * Turns presses on a 2D-collider button into Down and Up callbacks and scales the button up while
 * it is held. Another script must call mInput every frame. mInput reads mouse or first-touch
 * input, hit-tests the point through the menu camera and passes the result to mSetInputControl,
 * which keeps the state and fires events. A release outside the button, or a touch dragged off it,
 * resets the state to Null without an Up event.
 */
using UnityEngine;

public class clButton : MonoBehaviour {
	public enum enControlState {
		Null  = 0,
		Down  = 1,
		Up	  = 2
	}
	public enum enControlType {
		Null     = 0,
		Mouse    = 1,
		Touch	 = 2
	}
	
	public struct stControl {
		public enControlType pType;
		public enControlState pState;
	}

	//msg receivers
	public System.Action mOnEventDown;
	public System.Action mOnEventUp;
	/// <summary>
	/// Receives the new state after the matching Down or Up callback has run; a reset to Null fires
	/// no callback.
	/// </summary>
	public System.Action<enControlState> mOnEvent;
	
	//constants
	readonly Vector3 cBUTTON_NORMAL_STATE_SCALE = new Vector3( 1.0f, 1.0f, 1.0f );
	readonly Vector3 cBUTTON_PRESS_STATE_SCALE = new Vector3( 1.1f, 1.1f, 1.0f );
	
	
	/********
 	Privates
 	********/
	protected bool 			pEnabled = false;
	private Transform 		pTransform;
	private stControl 		pControl;
	private Camera			pCamera;
	
	bool mPointInArea( Vector3 aPoint )
	{
		// Converts the point to world space through the menu camera and compares it with the
		// collider Physics2D reports there. OverlapPoint returns one collider, so another collider
		// overlapping the button at that point can make the test fail.
		Vector3 wPoint 			= pCamera.ScreenToWorldPoint( aPoint );
		Vector2 wPointSimplify	= new Vector2( wPoint.x, wPoint.y );
		
		return (collider2D == Physics2D.OverlapPoint(wPointSimplify));
	}
	
	void mApplySprites()
	{
		enControlState lState	= pControl.pState;
		
		switch( lState )
		{
		case enControlState.Down:
			pTransform.localScale = cBUTTON_PRESS_STATE_SCALE;
			break;	

		default: 
			pTransform.localScale = cBUTTON_NORMAL_STATE_SCALE;
			break;
		}
	}

	void mSetInputControl( enControlState aState )
	{
		switch( aState )
		{
		case enControlState.Down:
			
			// Fires only on the change into Down, so holding a press does not repeat the event.
			if ( pControl.pState != enControlState.Down )
			{
				pControl.pState = enControlState.Down;
				mApplySprites();
				if( mOnEventDown != null ) mOnEventDown(); //send event
				if( mOnEvent != null ) mOnEvent( pControl.pState ); //send event
			}
			break;
		
		case enControlState.Up:
			// Up fires only after a Down, so a release without a matching press is ignored.
			if ( pControl.pState == enControlState.Down )
			{
				pControl.pState = enControlState.Up;
				mApplySprites();
				if( mOnEventUp != null ) mOnEventUp(); //send event
				if( mOnEvent != null ) mOnEvent( pControl.pState ); //send event
			}
			break;
		
		case enControlState.Null:
			// Cancels silently: the scale returns to normal and no event is sent.
			pControl.pState = enControlState.Null;
			mApplySprites();
			break;


		
		default:
			break;
		}
	}

	/********
 	Publics
 	********/ 
	public void mEnabled( bool aEnabled ) {
		 pEnabled = aEnabled;
	}
	
	public void mInput() {
		if ( !pEnabled ) return;
	
		switch ( pControl.pType )
		{
		case  enControlType.Mouse:
			// A press outside the button resets it. A release inside after a press completes a
			// click with Up, and any other release resets.
			if( Input.GetMouseButtonDown(0) )
			{
				if ( mPointInArea(Input.mousePosition) )
				{
					mSetInputControl( enControlState.Down );
				}
				else
				{
					mSetInputControl( enControlState.Null );
				}
			}
			if(Input.GetMouseButtonUp(0) )
			{
				if ( mPointInArea(Input.mousePosition) )
				{
					if ( pControl.pState == enControlState.Down )
					{
						mSetInputControl( enControlState.Up );
					}
					else
					{
						mSetInputControl( enControlState.Null );
					}
				}
				else
				{
					mSetInputControl( enControlState.Null );
				}
			}

		break;
			
		case  enControlType.Touch:
			if (Input.touchCount > 0 )
		    {
		        // Only the first touch is tracked; other fingers are ignored.
		        Touch wTouch = Input.GetTouch(0);
    
				//Touch Down
		        if(wTouch.phase == TouchPhase.Began)
		        {
		            if ( pControl.pState != enControlState.Down && mPointInArea(wTouch.position) )
					{
						mSetInputControl( enControlState.Down );
					}
		        }
				
				//Touch Hover
		        if(wTouch.phase == TouchPhase.Moved)
		        {
					// Dragging off the button cancels the press, so lifting the finger later
					// inside the button sends no Up.
					if ( pControl.pState != enControlState.Null )
					{
						if ( !mPointInArea(wTouch.position) )
						{
							mSetInputControl( enControlState.Null );
						}
					}
		        }
				
				//Touch Up
		        if(wTouch.phase == TouchPhase.Ended)
		        {
					if ( mPointInArea(wTouch.position) )
					{
						if ( pControl.pState == enControlState.Down )
						{
							mSetInputControl( enControlState.Up );
						}
						else
						{
							mSetInputControl( enControlState.Null );
						}
					}
					else
					{
						mSetInputControl( enControlState.Null );
					}
		        }
		    }
		break;
		}
	}

	/********
 	BuiltIn
 	********/
	void Awake() {
		pTransform 							= transform;
		// Needs clGameRefs.pMenuCamera to be set before this object's Awake runs.
		pCamera								= clGameRefs.pMenuCamera.pScript.pCamera;
	}
	
	void Start () {
		// Desktop devices use the mouse and all others use touch. mInput ignores input until this
		// has enabled it.
		pControl.pType = ( SystemInfo.deviceType == DeviceType.Desktop ) ? enControlType.Mouse : enControlType.Touch;
		pControl.pState = enControlState.Null;
		
		pEnabled = true;
	}

}
