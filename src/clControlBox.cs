/*
 * Splits the screen into left and right touch regions and answers per-button queries about touches
 * that began, are present or ended this frame. It is a plain class, not a component: the caller
 * constructs it, enables it with mEnabled and polls it. On desktop every query returns false.
 */
using UnityEngine;

public class clControlBox {

	public enum enControlButton {
		Null 		= 0,
		Left	 	= 1,
		Right		= 2,
	}
	
	public enum enControlState {
		Null 		= 0,
		Down	 	= 1,
		Press   	= 2,
		Up			= 3
	}
	
	public enum enControlType {
		Null 		= 0,
		Keyboard	= 1,
		Touch		= 2,
	}
	
	
	public struct stControlTouch {
			public Rect pLeft;
			public Rect pRight;
		}
		
	/********
 	Privates
 	********/ 	
	private enControlType pType;
	private stControlTouch pTouch = new stControlTouch();
	public bool pEnabled;
	
	
	/********
 	Publics
 	********/ 
	public clControlBox() {
		pType = ( SystemInfo.deviceType == DeviceType.Desktop ) ? enControlType.Keyboard : enControlType.Touch;
		// Regions are fixed in pixels at construction, measured from the bottom-left. A 1080 by
		// 1920 screen gives left (0,0,540,1600) and a right region starting at x 540, both leaving
		// out the top sixth. Later screen size changes are not picked up.
		pTouch.pLeft = new Rect( 0.0f, 0.0f, Screen.width / 2.0f, Screen.height / 1.2f );
		pTouch.pRight = new Rect( Screen.width / 2.0f, 0.0f, Screen.width, Screen.height / 1.2f );
		pEnabled = false;
	}
	
	public void mEnabled( bool aEnable ) {
		pEnabled = aEnable;
	}
	/// <summary>
	/// Checks every touch, but each Began touch overwrites lValue, so the result is the test for
	/// the last touch that began this frame.
	/// </summary>
	public bool mIsControlDown( enControlButton aID ) {
		bool lValue = false;
		
		//check regions
		if ( pEnabled ) {
			switch( pType ) {
				case enControlType.Touch:
					 for( int i = 0, c = Input.touchCount; i < c; ++i ) {
						Touch lTouch = Input.GetTouch(i);
            			if(lTouch.phase == TouchPhase.Began) {
							switch ( aID ) {
								case enControlButton.Left:
									lValue = clGeoFunctions.mPointInRect( lTouch.position, pTouch.pLeft );
								break;
								
								case enControlButton.Right:
									lValue = clGeoFunctions.mPointInRect( lTouch.position, pTouch.pRight );
								break;
								
							}
						}
					}
				break;
				 
				case enControlType.Keyboard:
					lValue = false;
				break;
				 
			}	
		}
		return lValue;		
	}
	 
	/// <summary>
	/// Any touch in any phase counts; as in mIsControlDown, the last touch examined sets the
	/// result.
	/// </summary>
	public bool mIsControlPress( enControlButton aID ) {
		bool lValue = false;
		
		//check regions
		if ( pEnabled ) {
			switch( pType ) {
			case enControlType.Touch:
				 for( int i = 0, c = Input.touchCount; i < c; ++i ) {
					Touch lTouch = Input.GetTouch(i);
						switch ( aID ) {
							case enControlButton.Left:
								lValue = clGeoFunctions.mPointInRect( lTouch.position, pTouch.pLeft );
							break;
							
							case enControlButton.Right:
								lValue = clGeoFunctions.mPointInRect( lTouch.position, pTouch.pRight );
							break;
							
						}
				}
			break;
			 
			case enControlType.Keyboard:
				lValue = false;
			break;
			 
			}	
		}
		
		return lValue;		
	}
	 
	/// <summary>
	/// Works like mIsControlDown, but for touches whose phase is Ended.
	/// </summary>
	public bool mIsControlUp( enControlButton aID ) {
		bool lValue = false;
		//check regions
		if ( pEnabled ) {
			switch( pType ) {
			case enControlType.Touch:
				 for( int i = 0, c = Input.touchCount; i < c; ++i ) {
					Touch lTouch = Input.GetTouch(i);
					if(lTouch.phase == TouchPhase.Ended) {
						 switch ( aID ) {
							case enControlButton.Left:
								lValue = clGeoFunctions.mPointInRect( lTouch.position, pTouch.pLeft );
							break;
							
							case enControlButton.Right:
								lValue = clGeoFunctions.mPointInRect( lTouch.position, pTouch.pRight );
							break;
							
						}
					}
				}
			break;
			 
			case enControlType.Keyboard:
				lValue = false;
			break;
			 
			}	
		}
		
		return lValue;		
	}
	 

}
