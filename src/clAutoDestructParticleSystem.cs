/*
 * Destroys its GameObject once every listed particle system has finished. Awake gives each
 * clParticleData entry an estimated end time. LateUpdate calls Process on all entries and destroys
 * the object only when none reports that it is alive. KillLoop stops looping emission so a looping
 * system can reach that end.
 */
using UnityEngine;

/// <summary>
/// Per-system state kept in a struct. The owner changes elements through array indexing, which
/// writes to the stored element rather than to a copy.
/// </summary>
[System.Serializable]
public struct clParticleData {
	public ParticleSystem particleSystem;
	public bool autoDestruct;
	
	private float lifeTime; 
	private float deathTagTimeStamp;
	private bool taggedForDestruction;
	private bool forceTimeToLive;
	private bool isDead;
	private float estimatedAutoDestructLifeTime;
	
	//init function
	public void Init()
	{
		taggedForDestruction = false;
		forceTimeToLive = false;
		isDead = false;
		
		if(!particleSystem)//make sure we have a particle system
		{
			isDead = true;
			Debug.Log("Warning: No Particle System Attached! System Disabled.");
		}
		else
		{
			// For example, Init at time 2 with duration 5, start lifetime 1 and delay 0.5 gives an
			// end after time 8.5.
			estimatedAutoDestructLifeTime = Time.time + particleSystem.duration + particleSystem.startLifetime + particleSystem.startDelay; 
		}
	}
	
	// process function returns false on system death
	public bool Process()
	{
		// Once dead, an entry stays dead; no member resets isDead.
		if(isDead)
		{
			return false;
		}
		
		// if we have fallen off the list, die silently
		if(particleSystem == null)
		{
			// A destroyed system compares equal to null, so it counts as finished.
			isDead = true;
			return false;
		}

		if(forceTimeToLive)
		{
		    if(lifeTime + deathTagTimeStamp <= Time.time)
			{
				isDead = true;
				particleSystem.enableEmission = false;
			}
		}
		else
			if(autoDestruct)
		{
			if(estimatedAutoDestructLifeTime < Time.time)
			{
				isDead = true;
				particleSystem.enableEmission = false;
			}
		}

		return !isDead;
	}
	
	public void KillLoop()
	{
		// This guard stops repeated calls from pushing the estimated end time later.
		if( taggedForDestruction )
		{
			return;
		}

		if(particleSystem == null)
		{
			return;
		}

		taggedForDestruction = true;
		particleSystem.loop = false;
		particleSystem.emissionRate = 0;
		// The end time is estimated again from now, so a looping system gets its full duration
		// plus lifetime to drain after the call.
		estimatedAutoDestructLifeTime = Time.time + particleSystem.duration + particleSystem.startLifetime + particleSystem.startDelay; 
		autoDestruct = true;
	}

	public void KillLoop(float timeToLive)
	{
		if( taggedForDestruction )
		{
			return;
		}

		if(particleSystem == null)
		{
			return;
		}

		taggedForDestruction = true;
		forceTimeToLive = true;
		lifeTime = timeToLive;
		deathTagTimeStamp = Time.time;
		particleSystem.loop = false;
		particleSystem.emissionRate = 0;
		autoDestruct = true;
	}
}


public class clAutoDestructParticleSystem : MonoBehaviour {
	
	public clParticleData[] particles;
	public bool autoDestruct = true;
	
	void Awake ()
	{
		int length = particles.Length;
		
		for( int i = 0; i < length; ++i )
		{
			particles[i].Init();
		}
	}
	
	//its important this gets called after the particles update
	void LateUpdate()
	{
		int length = particles.Length;
		
		// Starts true and is cleared by any live entry. With an empty array it stays true, so when
		// autoDestruct is set the object is destroyed on its first LateUpdate.
		bool testForDice = true;
		
		for( int i = 0; i < length; ++i )
		{
			// There is no early exit, so every entry's Process runs each frame.
			if(particles[i].Process())
			{
				testForDice = false;
			}
		}
		
		if( autoDestruct && testForDice == true )
		{
			Object.Destroy(this.gameObject);
		}
	}
	
	//calls kill style on all child particle systems
	public void KillLoop()
	{
		int length = particles.Length;
		
		for( int i = 0; i < length; ++i )
		{
			particles[i].KillLoop();
		}
	}

	//timeToLive is the floor, its estimated off this value.
	public void KillLoop(float timeToLive)
	{
		int length = particles.Length;
		
		for( int i = 0; i < length; ++i )
		{
			particles[i].KillLoop(timeToLive);
		}
	}
}
