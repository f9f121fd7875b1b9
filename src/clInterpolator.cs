/*
 * Drives a value that waits a start delay, ramps from 0 to 1, holds, ramps back to 0, holds, and
 * repeats, advancing once per process call by frame time. Callers read currentIntepolationValue
 * after each call and may reshape it with the static easing functions. process reports DIR_CHANGED
 * at the top and COMPLETED back at 0. pause and start gate processing, and updateParameters
 * restarts the cycle.
 */
using UnityEngine;

public class clInterpolator
{
	public const int INTERPOLATING = 0;
	public const int DIR_CHANGED = 1;
	public const int COMPLETED = 2;
	
	public const int STATE_RUNNING = 1;
	public const int STATE_PAUSED = 0;
	
	//basic constructor, I need to set up the interpolation time in seconds
	//, the delay of the wave when it arrive at a end
	//and the delay to start the waving.
	public clInterpolator( float interpolationTime_, float waveDelay_, float waveStartDelay_ )
	{
		interpolationTime = interpolationTime_;
		internalInterpolationCurrentValue = 0f;
		waveDirection = 1f;
		
		waveDelay = waveDelay_;
		waveStartDelay = waveStartDelay_;
		
		waveState = 0;
		waveElapsedTime = 0;
		currentState = STATE_RUNNING;
	}
	
	//step interpolation control method, it need to pass pow of time (in seconds) elapsed since last call
	//return a integer indicating the result of this step, need to pass to .. say to our graphical object ...
	public int process()
	{
		int result = INTERPOLATING;
		
		if(currentState == STATE_PAUSED)
			return result;
		
		// Time.deltaTime is 0 while timeScale is 0, so a fixed 0.016 s step keeps the value moving
		// during a paused game.
		float pow = Time.deltaTime;
		if(Time.timeScale == 0f)
			pow = 0.016f;
		
		result = INTERPOLATING;
		
		// The states fall through within one call, so on the frame the start delay elapses the
		// ramp also begins.
		if(waveState == 0)//start state
		{	
			currentIntepolationValue = 0.0f;
			waveElapsedTime += pow;
			
			if(waveElapsedTime >= waveStartDelay)
			{
				waveElapsedTime = 0f;
				waveState = 1;
			}
		}
		if(waveState == 1)//interpolating state
		{				
			// With interpolationTime 0.5 and a 0.016 step, the value grows 0.032 per call and
			// reaches 1 after 32 calls, about half a second.
			float advValue = ( pow / interpolationTime ) * waveDirection;
			internalInterpolationCurrentValue += ( advValue ); 
			
			// Overshoot is clamped back to the end value; DIR_CHANGED only comes at the top and
			// COMPLETED only at the bottom.
			if( internalInterpolationCurrentValue >= 1.0f  && waveDirection == 1.0f )
			{
				waveState = 2;
				internalInterpolationCurrentValue = 1.0f;
				
				currentIntepolationValue =  internalInterpolationCurrentValue;
				
				result = DIR_CHANGED;
			}
			else if( internalInterpolationCurrentValue <= 0.0f && waveDirection == -1.0f )
			{
				waveState = 2;
				internalInterpolationCurrentValue = 0.0f;
				
				currentIntepolationValue =  internalInterpolationCurrentValue;
				result = COMPLETED;
			}
			
			//make this public ...
			currentIntepolationValue = internalInterpolationCurrentValue;
			
		}
		// Entered in the same call an end is reached, so the hold timer starts counting at once;
		// after waveDelay the direction flips and ramping resumes.
		if(waveState == 2)//wave end state
		{
			if(waveDirection > 0)
			{
				currentIntepolationValue = 1.0f;
			}
			else
			{
				currentIntepolationValue = 0.0f;
			}
			
			waveElapsedTime += pow;
			
			if( waveElapsedTime >= waveDelay )
			{
				waveElapsedTime = 0;
				waveState = 1;
				waveDirection = -waveDirection;
			}
		}
		
		return result;
	}
	
	//reset the interpolator (do not modified the current value graphical object .. or object bond to )
	public void reset()
	{
		// Returns to the upward start-delay state; currentState is left alone, so a paused
		// interpolator stays paused.
		internalInterpolationCurrentValue = 0.0f;
		currentIntepolationValue = 0.0f;
		
		waveDirection = 1.0f;
		waveState = 0;
		waveElapsedTime = 0.0f;
	}
	
	//pause, the current state is runing, this category is useful, when you going to font state .. and
	//you wanna your object stay in current state ...
	public void pause()
	{
		currentState = STATE_PAUSED;
	}
	
	//get status of the interpolator, is running or paused ? .. you wanna get back to the runing state .. use start()
	public void start()
	{
		currentState = STATE_RUNNING;
	}
	
	//set some predefinded value, like interpolation time, the time of the delay between the state changed, the 
	//time to start the waving.
	public void updateParameters( float interpolationTime_, float waveDelay_, float waveStartDelay_ )
	{
		interpolationTime = interpolationTime_;
		waveDelay = waveDelay_;
		waveStartDelay = waveStartDelay_;
		reset();
	}
	
	//here, for some reason, I need to map the time elapsed in this interpolations ...
	public void setElapsedTime( float elapsed )
	{
		// One timer serves both the start delay (state 0) and the end hold (state 2); a value set
		// while ramping carries into the next hold.
		waveElapsedTime = elapsed;
	}
	
	public float getElapsedTime( )
	{
		return waveElapsedTime;
	}
	
	//set internal value used for interpolation ...
	public void setInterpolationValue( float v )
	{
		// Only moves the internal ramp position; the public value follows on the next process call
		// in the ramp state.
		internalInterpolationCurrentValue = v;
	}
	
	//----> INTERPOLATING VALUES
	static public float LinearToSquareInterpolation( float linearValue )
	{
		// Parabola that is 0 at both ends and 1 at 0.5: an input of 0.25 gives midDistance -0.5
		// and a result of 0.75.
		float midDistance = (linearValue) * 2.0f - 1.0f;
		return -(midDistance) * (midDistance) + 1.0f;
	}
	
	static public float LinearToSquareInvertedInterpolation( float linearValue ) {
		// Complement of the parabola above: 1 at both ends, 0 at 0.5.
		float midDistance = (linearValue) * 2.0f - 1.0f;
		return (midDistance) * (midDistance);
	}
	
	static public float LinearToCosDoubleCycleInterpolation( float linearValue )
	{
		// One cosine cycle over 0..1 rises from about 0 to 1 at the middle and falls back toward
		// 0.
		float value = linearValue * 3.14f * 2.0f;
		return - Mathf.Cos( value ) / 2.0f + 0.5f;
	}
	
	static public float LinearToCosInterpolation( float linearValue )
	{
		// Half cosine cycle easing from 0 toward 1, slow at both ends; the inverted version below
		// runs from 1 toward 0.
		float value = linearValue * 3.14f;
		return - Mathf.Cos( value ) / 2.0f + 0.5f;
	}
	
	static public float LinearToCosInvertedInterpolation( float linearValue )
	{
		float value = linearValue * 3.14f;
		return Mathf.Cos( value ) / 2.0f + 0.5f;
	}
	
	//----> INTERPOLATING VALUES
	
	
	public float interpolationTime; //pow in seconds
	
	float internalInterpolationCurrentValue; //current interpolated value of system ...
	float waveDelay; //wave delay before going to the other extreme !
	float waveStartDelay;
	/// <summary>
	/// 0 waits for waveStartDelay, 1 ramps, 2 holds at an end for waveDelay.
	/// </summary>
	int waveState;//control current state ... need to start waving ? need to delayed to wait for > 
	float waveElapsedTime;//wave delay time
	
	/// <summary>
	/// STATE_RUNNING or STATE_PAUSED; process returns INTERPOLATING at once while paused.
	/// </summary>
	public int currentState;
	
	public float currentIntepolationValue; //need to map to our object ... the current value to the
										// object, like position, rotation, scale ...
	
	public float waveDirection;//the wave starts by ?.. 1 or -1 .. that is equal going from 0 to 1 interpolated value ...
}
