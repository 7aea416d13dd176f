/*
 * Keeps the project's default 2D gravity, captured in Awake, so that code such as Gyro can change
 * Physics2D.gravity and later restore it.
 */
using UnityEngine;

public class GravityManager : SingletonMono<GravityManager>
{
	private Vector3 gravity;

	public Vector3 curGravity => Physics2D.gravity;

	protected override void Awake()
	{
		base.Awake();
		// Awake runs before any Changle2DGravity call, so this holds the value Reset2DGravity
		// returns to.
		gravity = Physics2D.gravity;
	}

	public void Changle2DGravity(Vector2 _gravity)
	{
		Physics2D.gravity = _gravity;
	}

	public void Reset2DGravity()
	{
		Physics2D.gravity = gravity;
	}
}
