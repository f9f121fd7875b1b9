/*
 * A damped spring in the plane: each Process call pulls the current point p1 toward the target p0
 * over Time.deltaTime. Once p1 is within the rest distance of p0 and nearly still, it settles on
 * p0 and the spring is idle. IsInsideNearRadius says whether p1 is already close to p0.
 */
using UnityEngine;

public class clSpring2D : MonoBehaviour
{
	public float stiffness = 120.0f;
	public float damping = 18.0f;
	public float nearRadius = 0.5f;
	public float restDistance = 0.001f;

	[HideInInspector]
	public Vector2 p0;
	[HideInInspector]
	public Vector2 p1;

	private Vector2 velocity = Vector2.zero;
	private bool idle = true;

	public void SetP0(Vector2 target)
	{
		p0 = target;
		idle = false;
	}

	public void SetP1(Vector2 point)
	{
		p1 = point;
		velocity = Vector2.zero;
		idle = false;
	}

	public void Process()
	{
		float dt = Time.deltaTime;
		Vector2 force = (p0 - p1) * stiffness - velocity * damping;
		velocity += force * dt;
		p1 += velocity * dt;

		if((p0 - p1).magnitude < restDistance && velocity.magnitude < restDistance * 60.0f)
		{
			p1 = p0;
			velocity = Vector2.zero;
			idle = true;
		}
	}

	public bool IsIdle()
	{
		return idle;
	}

	public bool IsInsideNearRadius()
	{
		return (p0 - p1).magnitude < nearRadius;
	}
}
