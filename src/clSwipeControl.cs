/*
 * Carousel controller. On Awake it moves every block under a generated cursor object, lays the
 * blocks out in a row or column and computes the cursor's travel limits. Each Update reads the
 * first touch or the held mouse button and drags the cursor while the pointer stays on this
 * collider, building up momentum. On release it picks a target block from the nearest block plus a
 * fling taken from momentum, then eases the cursor there until it snaps and goes idle. A static
 * grip flag is shared by all instances and can be read through SwipeControlHasInputLock.
 */
using UnityEngine;
using System.Collections.Generic;

[RequireComponent (typeof(Rigidbody2D))]
[RequireComponent (typeof(BoxCollider2D))]
public class clSwipeControl : MonoBehaviour
{
#region Public - Members

	// interfaz
	public float overSwipeTolerance = 1f;
	/// <summary>
	/// When true the carousel moves along y and blocks stack downward. When false it moves along x
	/// and blocks run to the right. Most branches below test this flag.
	/// </summary>
	public bool  verticalControl;
	public bool  touchEventsEnabled;
	public string touchDownNotification; /**< NotificationCenter object that is fired whenever the user touches the swipe control **/
	public string touchUpNotification; /**< NotificationCenter object that is fired whenever the user releases the swipe control **/
	/// <summary>
	/// blockSize is copied to every block in Awake and in both append methods. Together with
	/// blockSpacing it sets the step between block origins.
	/// </summary>
	public Vector2 blockSize;
	public Vector2 blockSpacing;
	public float screenToSwipeRatio = 0.01f; /**< The ratio at which described by the total swipe area to the needed swipe power **/
	public float momentumDecay = 0.85f; /**<  physics: rotation decay rate. How fast does it slow down. **/
	public float momentumAcc = 0.0001f; /**<  Momentum acumulator sensibility. it is not directly related but represents the overall control sensibility **/
	public float momentumIndexFlingMultiplier = 0.005f;
	/// <summary>
	/// This is the starting gain when auto travel begins. Each frame the cursor closes
	/// speed*deltaTime of the remaining gap, and the gain grows by autoControlAccelFactor per
	/// second.
	/// </summary>
	public float autoControlMaxSpeed = 7f; /**< When the forces acting on the carousel are over it attemps to center the current block index. **/
	public float autoControlAccelFactor = 0.5f; /**< If there are a lot of block to the final location it will accelerate to the final location. **/
	public float autoControlSnapDistance = 0.008f; /**< If autocontrol is controlling and reach the the quardinate given and especified tollerance it will then snap to the value **/
	public SCALE_MODE scaleMode;/**< If not set to SCALE_NONE it will look at all the childrens scales and adjust them according to proximity to the scalePivotOffset and
								  the ranges scaleDown and scaleInvisible **/
	public Vector2 scalePivotOffset = Vector2.zero;/**< The coordinate at which the scale calculation comes from **/
	/// <summary>
	/// Within scaleDownDistance of the pivot a block is scaled by its proximity. Between the two
	/// distances it shrinks toward zero, and beyond scaleInvisibleDistance it is deactivated.
	/// </summary>
	public float scaleDownDistance = 4f;
	public float scaleInvisibleDistance = 5f;




#endregion

#region Private - Members 

	private Camera pCamera;/**< Reference to the mnu camera **/
	private GameObject cursor;/**< Root object that stores the current active carousel
							   * It stores the current index location and provides the base that
							   * allows the carousel to move smoothly.**/
	private float cursorMax;/**< this max and min block offsets are calculated in Awake. It tells how far can the
							 * users be allowed to move the swipe control **/
	private float cursorMin;

	private bool isRollOverStateOn;/**< If true the state of the swipe is currently in dragging mode **/
	private Vector2 lastScreenTouchPosition;/**< This is compared to the current touch position to create the 'flick' effect **/

	/// <summary>
	/// While dragging, each frame adds the drag delta per second times momentumAcc and then
	/// multiplies by momentumDecay. For example, a 50-unit move in a 0.02 s frame adds 2500 *
	/// 0.0001 = 0.25 before the 0.85 decay.
	/// </summary>
	private float momentum;/**< Represents the friction on the surface of the 'drum', it decays slowly **/
	
	/**
	 * Target position of the cursor.
	 */
	private Vector3 cursorTargetPosition;
	private Vector3 cursorTargetVelocity;

	private float smoothDampVelocity;

	private bool cursorAutoControl;/**< If true the auto control function is updating the cursor position, preventing the user from moving around **/
	private float autoControlCurrentSpeed;


	/// <summary>
	/// isIdle becomes false when a drag starts or when TravelToBlockIndex is called, and true when
	/// auto travel snaps. Block scaling and index polling run only while it is false.
	/// </summary>
	public bool isIdle;/**< The swiped is in idling mode **/


	private float poolActiveIndexIntervalAcc;/**< If poolActiveIndex is on then this call the update function every 50 ms to make 'activeIndex' Current **/
	/**
	 * Current index of the main block viewable in the current screen.
	 */
	public int activeIndex;


	public bool poolActiveIndex;/**< If true poolActiveIndex on tick tells 'activeIndex' the index thats currently center. If false it only updates after
								  an interaction by the user is over. suspending the carousel in midrange wont tell you whats current **/


	public List<clSwipeControlBlock> blocks;/**< the blocks that the swipe cursor handles and which determines range and sizes and natural centered locations **/

#endregion

#region STATIC interface

	/// <summary>
	/// Every instance with input enabled writes this each frame: true if the pointer is on its own
	/// collider, false otherwise. With several controls, the one updated last in a frame decides
	/// the value.
	/// </summary>
	private static bool swipeControlHasGrip = false; /** < Static local of grip. this is assigned as true whenever a drum is being swiped **/
	private static clSwipeControl lastKnownInstance = null; /**< Stored to test is the instance is out dated **/
	/**
	 * Receives input state
	 * @returns false if all of the input is intercepted to this class
	 **/
	public static bool SwipeControlHasInputLock(){
		// A destroyed last instance compares equal to null under Unity's object equality, so a
		// grip left set by it is cleared here.
		if(lastKnownInstance == null){
			swipeControlHasGrip = false;
		}

		return swipeControlHasGrip;
	}

#endregion

/**
 * Initializes the system
 **/
	private void Awake ()
	{
		// Awake requires the menu manager singleton to exist already. A missing menu camera is
		// only logged here.
		pCamera = clMenuManager.GetInstance().pMenuCameraObject;
		if(pCamera == null){
			Debug.Log ("ERROR: No Menu Camera Found!");
		}

		isRollOverStateOn = false;
		cursorAutoControl = false;
		isIdle = true;


		cursor = new GameObject("Cursor");
		cursor.transform.parent = transform;
		cursor.transform.localPosition = Vector3.zero;

		// Scales the ratio by screen height so a drag over the same fraction of the screen moves
		// the cursor equally. On a 1536-pixel-tall screen, 0.01 becomes 0.005.
		screenToSwipeRatio *= 768f / Screen.height;

		int vIndex = 0;
		// List order gives each block its index and layout slot. The blocks are placed under the
		// cursor so that moving the cursor moves them all.
		foreach(clSwipeControlBlock cb in blocks){
			cb.blockSize = blockSize;
			cb.index = vIndex++;
			GameObject vGo = cb.gameObject;
			vGo.transform.parent = cursor.transform;
		}

		// This must run after the blocks are placed under the cursor, because it writes their
		// local positions relative to it.
		UpdateBlockOffsets();

		activeIndex = 0;
		poolActiveIndexIntervalAcc = 0f;

		// Requires a layer named SwipeControl. The mask limits the overlap test to that layer
		// while a control holds grip.
		int vSwipeControlLayer = LayerMask.NameToLayer("SwipeControl");
		gameObject.layer = vSwipeControlLayer;
		layerMaskSwipeControl = 1 << vSwipeControlLayer;

		lastKnownInstance = this;

		// Set to kinematic so that physics never moves the required Rigidbody2D.
		rigidbody2D.isKinematic = true;
	}

	/// <summary>
	/// Lays blocks out from the cursor origin, keeping each block's z: along +x by blockSize.x +
	/// blockSpacing.x when horizontal, and along -y when vertical. Three blocks of width 2 with
	/// spacing 0.5 sit at x 0, 2.5 and 5, and the accumulator ends at 7.5. Each position is also
	/// stored as originalPosition, which TravelToBlockIndex negates to get a cursor target.
	/// </summary>
	void UpdateBlockOffsets(){
		float accOffsetX = 0f;
		float accOffsetY = 0f;
		float offsetX = 0f;
		float offsetY = 0f;

		foreach(clSwipeControlBlock cb in blocks){
			offsetX = verticalControl ? 0f : cb.blockSize.x + blockSpacing.x;
			offsetY = verticalControl ? cb.blockSize.y + blockSpacing.y : 0f;

			Vector3 blockPosition = new Vector3(accOffsetX, accOffsetY, cb.transform.localPosition.z);
			cb.transform.localPosition = blockPosition;
			cb.originalPosition = blockPosition;
			
			accOffsetX += offsetX;
			accOffsetY -= offsetY;
		}

		// cursorMax is the limit toward the first block. It is 0 unless hintMinIndex is set, and
		// then it is that many steps back, capped at the last index: with step 2.5 and
		// hintMinIndex 1 it is -2.5. In vertical mode the sign flips because the blocks go
		// downward.
		cursorMax = 0f;
		if(hintMinIndex != 0){
			if(!verticalControl){
				cursorMax = -offsetX * (hintMinIndex >= blocks.Count - 1 ? blocks.Count - 1 : hintMinIndex);
			}else{
				cursorMax = offsetY * (hintMinIndex >= blocks.Count - 1 ? blocks.Count - 1 : hintMinIndex);
			}
		}

		// cursorMin is the limit toward the last block. With no hint it is minus the last block's
		// position, so -(7.5 - 2.5) = -5 in the example above. With hintMaxIndex h below the last
		// index it is -(7.5 - 2.5*(h+1)), and h = 0 counts as no hint. An empty list gives 0.
		if(blocks.Count > 0){
			if(hintMaxIndex > 0){
				if(verticalControl){
					cursorMin = -(accOffsetY + offsetY * (hintMaxIndex >= blocks.Count - 1 ? blocks.Count : hintMaxIndex + 1));
				}else{
					cursorMin = -(accOffsetX - offsetX * (hintMaxIndex >= blocks.Count - 1 ? blocks.Count : hintMaxIndex + 1));
				}
			}else{
				cursorMin = verticalControl ? -(accOffsetY + offsetY) : -(accOffsetX - offsetX);
			}
		}else{
			cursorMin = 0f;
		}
	}

	/// <summary>
	/// Distance is measured along the active axis from this control's position plus
	/// scalePivotOffset. In SCALE_DEFAULT a block at the pivot is full size, shrinks linearly to
	/// 0.5 at scaleDownDistance, then to zero at scaleInvisibleDistance: with 4 and 5, a block 4.5
	/// away gets percent 0.5 and scale 0.25. SCALE_BORDER keeps full size up to scaleDownDistance.
	/// A zero-width range uses 0.0001 as the divisor.
	/// </summary>
	void UpdateBlockScales(){
		float distance = 0f;
		foreach(clSwipeControlBlock cb in blocks){
			if(!verticalControl){
				distance = Mathf.Abs(scalePivotOffset.x + transform.position.x - cb.transform.position.x);
			}else{
				distance = Mathf.Abs(scalePivotOffset.y + transform.position.y - cb.transform.position.y);
			}

			if(distance > scaleInvisibleDistance){
				cb.gameObject.SetActive(false);
			}else{
				cb.gameObject.SetActive(true);
				if(scaleMode == SCALE_MODE.SCALE_DEFAULT){
					if(distance > scaleDownDistance){
						float percent = 1f- (distance - scaleDownDistance)/(scaleInvisibleDistance - scaleDownDistance == 0f ? 0.0001f : scaleInvisibleDistance - scaleDownDistance);
						cb.transform.localScale = Vector3.Lerp(Vector3.zero, new Vector3(0.5f, 0.5f, 0.5f), percent);
					}else{
						float percent = 1f - distance / (scaleDownDistance == 0f ? 0.0001f : scaleDownDistance);
						cb.transform.localScale = Vector3.Lerp(new Vector3(0.5f, 0.5f, 0.5f), Vector3.one, percent);
					}
				}
				
				if(scaleMode == SCALE_MODE.SCALE_BORDER){
					if(distance > scaleDownDistance){
						float percent = 1f- (distance - scaleDownDistance)/(scaleInvisibleDistance - scaleDownDistance == 0f ? 0.0001f : scaleInvisibleDistance - scaleDownDistance);
						cb.transform.localScale = Vector3.Lerp(Vector3.zero, Vector3.one, percent);
					}else{
						cb.transform.localScale = Vector3.one;
					}
				}
			}
		}
	
	}

#region main_Update !!

    void Update()
	{
		// With input disabled the whole update is skipped, including auto travel and scaling, so a
		// moving carousel stops where it is.
		if(!isInputEnabled){
			return;
		}

		// Updates ending criteria!!
		bool	isTouching 		= false;
		bool	hasBeenTouched 	= false;
		Vector2 touchedScreenPos = Vector2.zero;

		// Only the first touch is used. While some control holds grip, the overlap test is limited
		// to the swipe-control layer; otherwise it takes whichever collider the point hits. In
		// both cases the hit must be this object's own collider.
		if(Input.touchCount > 0){
			Touch vTouch 	= Input.GetTouch(0);
			touchedScreenPos = vTouch.position;
			Vector3 vPointer 	= pCamera.ScreenToWorldPoint(vTouch.position);
			Vector2 vPointer2d 	= new Vector2(vPointer.x, vPointer.y);
			if(swipeControlHasGrip){
				if(GetComponent<Collider2D>() == Physics2D.OverlapPoint(vPointer2d, layerMaskSwipeControl)){
					// Only a touch in its Ended phase sets hasBeenTouched, so the mouse path never
					// causes a touch-up notification.
					if(vTouch.phase == TouchPhase.Ended){
						hasBeenTouched = true;
					}
					isTouching 		= true;
				}
			}else{
				if(GetComponent<Collider2D>() == Physics2D.OverlapPoint(vPointer2d)){
					if(vTouch.phase == TouchPhase.Ended){
						hasBeenTouched = true;
					}
					isTouching 	= true;
				}
			}
		}

		// On desktop the Track button drives the same path. touchedScreenPos takes the mouse
		// position whenever the button is held, even when the pointer is off the collider.
		if(SystemInfo.deviceType == DeviceType.Desktop){
			if(Input.GetButton("Track")){
				Vector3 worldMousePos = pCamera.ScreenToWorldPoint(Input.mousePosition);
				Vector2 worldMousePos2d = new Vector2(worldMousePos.x, worldMousePos.y);
					touchedScreenPos = Input.mousePosition;
				if(swipeControlHasGrip){
					if(GetComponent<Collider2D>() == Physics2D.OverlapPoint(worldMousePos2d, layerMaskSwipeControl)){
						isTouching 	= true;
					}
				}else{
					if(GetComponent<Collider2D>() == Physics2D.OverlapPoint(worldMousePos2d)){
						isTouching 	= true;
					}
				}
			}
		}

		touchedScreenPos = cursor.transform.InverseTransformPoint(touchedScreenPos);


		// A drag starts on the first frame the pointer is on the collider: auto travel is
		// cancelled, the start point is recorded and touchDownNotification is posted if enabled.
		// The touch-up notification can only come on a later frame whose touch ends while still on
		// the collider.
		if(isTouching){
			swipeControlHasGrip = true;
			if(!isRollOverStateOn){
				isRollOverStateOn = true;
				cursorAutoControl = false;
				isIdle = false;

				lastScreenTouchPosition = touchedScreenPos;
				if(touchEventsEnabled && !string.IsNullOrEmpty(touchDownNotification)){
					clNotificationCenter.PostNotification(this, touchDownNotification);
				}
			}else{
				if(hasBeenTouched && touchEventsEnabled && !string.IsNullOrEmpty(touchUpNotification)){
					clNotificationCenter.PostNotification(this, touchUpNotification);
				}
			}
		}else{
			// Leaving the collider counts as a release. The drag ends and this control drops the
			// shared grip.
			if(isRollOverStateOn){
				isRollOverStateOn = false;
				swipeControlHasGrip = false;
			}
		}

		// Auto travel closes speed*deltaTime of the gap each frame; for example, a gap of 2.5 at
		// speed 7 and 0.02 s moves the cursor 0.35. Within autoControlSnapDistance the cursor
		// snaps, goes idle and refreshes activeIndex. The speed keeps rising so long trips do not
		// slow to a crawl.
		if(cursorAutoControl){
			if(!isIdle){
				Vector2 temp = cursor.transform.localPosition;

				if(!verticalControl){
					temp.x += (cursorTargetPosition.x - temp.x) * autoControlCurrentSpeed * Time.deltaTime;
				
					if(Mathf.Abs(cursorTargetPosition.x - temp.x) < autoControlSnapDistance){
						temp.x = cursorTargetPosition.x;
						isIdle = true;
						activeIndex = GetNearestIndex();
					}
				}else{
					temp.y += (cursorTargetPosition.y - temp.y) * autoControlCurrentSpeed * Time.deltaTime;
					
					if(Mathf.Abs(cursorTargetPosition.y - temp.y) < autoControlSnapDistance){
						temp.y = cursorTargetPosition.y;
						isIdle = true;
						activeIndex = GetNearestIndex();
					}
				}

				CapCursorPositionVector(ref temp);
				autoControlCurrentSpeed += autoControlAccelFactor * Time.deltaTime;
				cursor.transform.localPosition = temp;
			}
		}else{
			if(isRollOverStateOn){
				// The drag delta is kept only on the active axis. It moves the cursor by
				// screenToSwipeRatio and is also added to momentum per second, with 0.0001
				// standing in for a zero deltaTime.
				Vector2 normPosition = touchedScreenPos - lastScreenTouchPosition;
				if(verticalControl){
					normPosition.x = 0f;
				}else{
					normPosition.y = 0f;
				}
	
				Vector2 temp = cursor.transform.localPosition;
	
				temp += (normPosition * screenToSwipeRatio);
				momentum += (normPosition.x + normPosition.y) / (Time.deltaTime == 0f ? 0.0001f : Time.deltaTime) * momentumAcc;
				momentum *= momentumDecay;

				// The cap lets the cursor go overSwipeTolerance past a limit while dragging, and
				// the release logic below pulls it back.
				CapCursorPositionVector(ref temp);
	
				cursor.transform.localPosition = temp;
				lastScreenTouchPosition = touchedScreenPos;
			}
			else
			{
				// This is the release logic; it also runs on the first frame after Awake. Past a
				// limit, the cursor travels to the end block. Otherwise the target is the nearest
				// block shifted by a fling: horizontally round(|momentum|*2), so momentum -1.3
				// moves 3 blocks toward higher indices. Vertically the fling is
				// |momentum|*10*momentumIndexFlingMultiplier, and positive momentum moves toward
				// higher indices. The result is clamped to the list.
				Vector2 temp = cursor.transform.localPosition;

				if(!verticalControl){
					if(temp.x > cursorMax){
						TravelToBlockIndex(0);
					}else if(temp.x < cursorMin){
						TravelToBlockIndex(blocks.Count-1);
					}else{
						// Test where is the current cursor located and whats the ideal case given the momentum.
						int nearestIndex = GetNearestIndex();
						
						float absMomentum = Mathf.Abs(momentum);
						int controlledFling = Mathf.RoundToInt(absMomentum * 10f / 5f);
						if(momentum < 0){
							nearestIndex += controlledFling;
						}
						else{
							nearestIndex -= controlledFling;
						}
						
						if(nearestIndex < 0){
							nearestIndex = 0;
						}
						
						if(nearestIndex >= blocks.Count){
							nearestIndex = blocks.Count - 1;
						}
	
						TravelToBlockIndex(nearestIndex);
					}
				}else{
					if(temp.y < cursorMax){
						TravelToBlockIndex(0);
					}else if(temp.y > cursorMin){
						TravelToBlockIndex(blocks.Count-1);
					}else{
						// Test where is the current cursor located and whats the ideal case given the momentum.
						int nearestIndex = GetNearestIndex();
				
						float absMomentum = Mathf.Abs(momentum);
						int controlledFling = Mathf.RoundToInt(absMomentum * 10 * momentumIndexFlingMultiplier);
						if(momentum > 0){
							nearestIndex += controlledFling;
						}
						else{
							nearestIndex -= controlledFling;
						}
						
						if(nearestIndex < 0){
							nearestIndex = 0;
						}
						
						if(nearestIndex >= blocks.Count){
							nearestIndex = blocks.Count - 1;
						}
				
						TravelToBlockIndex(nearestIndex);
					}
				}

				// This is set even if TravelToBlockIndex rejected the index, for example when
				// there are no blocks, so the release branch runs once per release.
				cursorAutoControl = true;
			}
		}

		// While the cursor is moving, activeIndex is refreshed at most every 0.05 s. When idle it
		// keeps the value set at the snap.
		if(poolActiveIndex){
			if(!isIdle){
				poolActiveIndexIntervalAcc += Time.deltaTime;
				if(poolActiveIndexIntervalAcc > 0.05f){
					poolActiveIndexIntervalAcc = 0f;
					activeIndex = GetNearestIndex();
				}
			}
		}

		// Scaling is skipped while idle, so blocks keep the scales from the last frame in which
		// they moved.
		if(scaleMode != SCALE_MODE.SCALE_NONE && !isIdle){
			UpdateBlockScales();
		}

	}// end of update !!

#endregion


/**
 * Makes sure the the swipe control doesnt go around
 **/
	void CapCursorPositionVector(ref Vector2 cursorPos){
		// Allows overSwipeTolerance past each limit and zeroes momentum on hitting that bound.
		// Horizontal limits run cursorMin <= x <= cursorMax, and vertical ones are mirrored as
		// cursorMax <= y <= cursorMin.
		if(!verticalControl){
			if(cursorPos.x > cursorMax + overSwipeTolerance){
				cursorPos.x = cursorMax + overSwipeTolerance;
				momentum = 0f;
			}
			
			if(cursorPos.x < cursorMin - overSwipeTolerance){
				cursorPos.x = cursorMin - overSwipeTolerance;
				momentum = 0f;
			}
		}else{
			if(cursorPos.y < cursorMax - overSwipeTolerance){
				cursorPos.y = cursorMax - overSwipeTolerance;
				momentum = 0f;
			}
			
			if(cursorPos.y > cursorMin + overSwipeTolerance){
				cursorPos.y = cursorMin + overSwipeTolerance;
				momentum = 0f;
			}
		}
	}

/**
 * Computes an index based on where the swipeControl is currently located
 * in respect to the nearest block.
 **/
	int GetNearestIndex(){
		// Compares the world positions of this control and each block along the active axis.
		// Returns -1 for an empty list, and a tie keeps the lower index because the comparison is
		// strict.
		if(blocks.Count <= 0){
			return -1;
		}
		float minDistance = 1000000000f;
		int nearestIndex = -1;
		for(int i = 0; i < blocks.Count; ++i){
			if(!verticalControl){
				float distance = Mathf.Abs(transform.position.x - blocks[i].transform.position.x);
				if(distance < minDistance){
					minDistance = distance;
					nearestIndex = i;
				}
			}else{
				float distance = Mathf.Abs(transform.position.y - blocks[i].transform.position.y);
				if(distance < minDistance){
					minDistance = distance;
					nearestIndex = i;
				}
			}
		}
		return nearestIndex;
	}


	// !!--DEBUG for reference units
	void OnDrawGizmosSelected(){

		// The limit spheres use the cursorMax and cursorMin values directly as world coordinates,
		// unlike the other gizmos, which are placed from this control's position.
		if(!showSceneViewGizmos){
			return;
		}

		Vector2 worldPos 			= transform.position;
		Vector3 positionIconSize 	= new Vector3(0.2f, 0.2f, 0.2f);
		Gizmos.color = Color.yellow;
		Gizmos.DrawWireCube	((Vector3)(worldPos + scalePivotOffset), positionIconSize);
		Gizmos.DrawWireCube	((Vector3)(worldPos + scalePivotOffset), new Vector3(scaleDownDistance * 2, scaleDownDistance * 2, 0f));
		Gizmos.DrawWireCube	((Vector3)(worldPos + scalePivotOffset), new Vector3(scaleInvisibleDistance * 2, scaleInvisibleDistance * 2, 0f));

		Gizmos.color = Color.magenta;
		Gizmos.DrawWireCube	((Vector3)worldPos, blockSize);

		Gizmos.color = Color.white;
		Gizmos.DrawWireCube((Vector3)worldPos, new Vector2(blockSize.x + blockSpacing.x, blockSize.y + blockSpacing.y));

		if(cursor != null){
			Gizmos.color = Color.red;
			Gizmos.DrawWireCube	(cursor.transform.position, positionIconSize);
			Gizmos.DrawWireSphere(new Vector3(verticalControl ? 0 : cursorMax, verticalControl ? cursorMax : 0, cursor.transform.position.z), 0.5f);
			Gizmos.DrawWireSphere(new Vector3(verticalControl ? 0 : cursorMin, verticalControl ? cursorMin : 0, cursor.transform.position.z), 0.5f);
		}
	}
	/**
	 * Sets the target index to go to to.
	 * @param idx	Index to travel the carousel to.
	 */
	public void TravelToBlockIndex(int idx){
		// The target is minus the block's layout position, which brings that block to the cursor's
		// parent origin. Clamping applies only when a hint index is set, because without hints
		// every such target already lies between the limits. Each call resets the easing speed to
		// autoControlMaxSpeed.
		if(idx < 0 || idx >= blocks.Count){
			return;
		}

		// is there velocity pushing the cursor around
		// when the cursor is at one end and there is a reactive force
		// clamp the position.
		cursorTargetPosition = -blocks[idx].originalPosition;

		if(hintMaxIndex != 0 || hintMinIndex != 0){
			if(!verticalControl){
				if(cursorTargetPosition.x > cursorMax){
					cursorTargetPosition.x = cursorMax;
					momentum = 0f;
				}
				
				if(cursorTargetPosition.x < cursorMin){
					cursorTargetPosition.x = cursorMin;
					momentum = 0f;
				}
			}else{
				
				if(cursorTargetPosition.y < cursorMax){
					cursorTargetPosition.y = cursorMax;
					momentum = 0f;
				}
				
				if(cursorTargetPosition.y > cursorMin){
					cursorTargetPosition.y = cursorMin;
					momentum = 0f;
				}
			}
		}


		cursorAutoControl = true;
		isIdle = false;
		autoControlCurrentSpeed = autoControlMaxSpeed;
	}

	/**
	 * Sets the position directly.
	 * @param idx Index to set position to. This will override any tweening of index
	 * for the active index.
	 */
	public void SnapToBlockIndex(int idx){
		if(idx < 0 || idx >= blocks.Count){
			return;
		}

		// Jumps straight to the block without easing and turns auto control off, leaving
		// activeIndex and isIdle unchanged. If there is no drag, the next Update runs the release
		// logic from this position.
		cursorTargetPosition = -blocks[idx].originalPosition;
		cursor.transform.localPosition = cursorTargetPosition;
		cursorAutoControl = false;
	}

	/**
	 * Adds a block to the last known position.
	 * This is a quick script though if childrin are disabled for some reason
	 * then this will not work.
	 */
	public clSwipeControlBlock AppendBlock(){
		// Relies on the cursor created in Awake. The new block gets the previous count as its
		// index, and the layout and limits of all blocks are recomputed.
		int vBlockCount = blocks.Count;
		GameObject go = new GameObject("SwipeBlock"+(vBlockCount.ToString()));
		clSwipeControlBlock vblock = go.AddComponent<clSwipeControlBlock>();
		
		if(vblock == null){
			Debug.Log("ERROR: Unable to attach swipe control block script do block: " + go.name);
			return null;
		}

		vblock.blockSize = blockSize;
		vblock.index = blocks.Count;
		go.transform.parent = cursor.transform;
		
		blocks.Add(vblock);

		UpdateBlockOffsets();

		return vblock;
	}

	/// <summary>
	/// Works like AppendBlock but for an existing object, which must already carry a
	/// clSwipeControlBlock. A null object, or one without the component, is logged and returns
	/// null.
	/// </summary>
	public clSwipeControlBlock AppendCustomBlock(GameObject vGo){
		int vBlockCount = blocks.Count;

		if(vGo == null){
			Debug.Log("ERROR: Cannot add a null object to the swipe control!");
			return null;
		}

		clSwipeControlBlock vblock = vGo.GetComponent<clSwipeControlBlock>();
		
		if(vblock == null){
			Debug.Log("ERROR: Unable to get swipe control block script from object: " + vGo.name);
			return null;
		}

		vblock.blockSize = blockSize;
		vblock.index = blocks.Count;
		vGo.transform.parent = cursor.transform;
		
		blocks.Add(vblock);
		
		UpdateBlockOffsets();
		
		return vblock;

	}

	/**
	 * Extended settings
	 */
	public int hintMaxIndex;
	/// <summary>
	/// 0 means no hint for either value. The limits that use the hints are recomputed only in
	/// UpdateBlockOffsets.
	/// </summary>
	public int hintMinIndex;
	
	
	public int GetActiveIndex(){
		return activeIndex;
	}


	/**
	 * Enable Swipe Control
	 **/
	public bool isInputEnabled = true;
	public bool showSceneViewGizmos = true;
	/// <summary>
	/// Set in Awake from the SwipeControl layer, and zero until then.
	/// </summary>
	int layerMaskSwipeControl = 0;

	public enum SCALE_MODE{
		SCALE_DEFAULT = 0,
		SCALE_BORDER = 1,
		SCALE_NONE = 2
	};
}
