using UnityEngine;

/// <summary>
/// Moves target in a straight line to endPos at a fixed speed. Done is set only when the distance
/// is exactly zero.
/// </summary>
public class ActionMoveToPosLinear : ActionBase
{
	// -------------------------------------------------------
	// Member variables.                                               
	// -------------------------------------------------------

	public Vector3 endPos;
	/// <summary>
	/// The maximum step per frame is velocity * Time.deltaTime, so 5 units per second at 60 fps
	/// moves about 0.083 units. MoveTowards never overshoots, so the last step lands exactly on
	/// endPos, which the exact-zero distance test needs.
	/// </summary>
	public float velocity;
	/// <summary>
	/// While target is null, defaultAction returns before checking done.
	/// </summary>
	public Transform target;

	// -------------------------------------------------------
	// Member functions.                                               
	// -------------------------------------------------------

	public override void defaultAction ()
	{
		// Return if object no longer exists.
		if (target == null)
			return;

		// Move unit in fixed line.
		target.transform.position = Vector3.MoveTowards (
			target.transform.position,
			endPos,
			velocity * Time.deltaTime
		);

		// If unit reaches destination, end action process.
		if (UnityEngine.Vector3.Distance (target.transform.position, endPos) == 0)
			done = true;
	}

	public override void defaultDone ()
	{
		// You can add post-action state changes here.
	}

	public override void defaultClean ()
	{
		// Clean up variables before action is moved to pool.
	}

	/// <summary>
    /// Paramterized constructor.
    /// </summary>
	/// <param name="target">Target object to apply action to.</param>
	/// <param name="endPos">End position of animation.</param>
	/// <param name="velocity">Velocity in units per second.</param>
	public ActionMoveToPosLinear (Transform target, Vector3 endPos, float velocity)
	{
		// Reset values.
		reset (target, endPos, velocity);
	}

	/// <summary>
    /// Sets up animator with new values.
    /// </summary>
	/// <param name="target">Target object to apply action to.</param>
	/// <param name="endPos">End position of animation.</param>
	/// <param name="velocity">Velocity in units per second.</param>
	public void reset (Transform target, Vector3 endPos, float velocity)
	{
        base.reset();

		// Reset target object.
		this.target = target;

		// Reset end position of animation.
		this.endPos = endPos;

		// Reset velocity.
		this.velocity = velocity;
	}
}
