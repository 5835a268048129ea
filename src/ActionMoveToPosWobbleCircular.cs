using UnityEngine;

/// <summary>
/// Like the sideways wobble, but the horizontal offset points from target toward the path point,
/// and a cosine bob moves target up and down.
/// </summary>
public class ActionMoveToPosWobbleCircular : ActionBase
{
	// -------------------------------------------------------
	// Member variables.                                               
	// -------------------------------------------------------

	public Vector3 endPos;
	public float velocity;
	public Transform target;
	/// <summary>
	/// Full wobble cycles per second, e.g. 0.5 gives one cycle every two seconds.
	/// </summary>
	public float wobbleFrequency;
	/// <summary>
	/// Peak horizontal offset. upAdd is half of this, doubled when applied, so the vertical peak is
	/// also wobbleMagnitude: a value of 1 bobs ±1 unit.
	/// </summary>
	public float wobbleMagnitude;

	// Angle that keeps track of current angle for wobble.
	public float angle;
	/// <summary>
	/// Set to target's position in reset. It is moved only by MoveTowards, never by the wobble.
	/// </summary>
	public Vector3 posNoWobble;

	// -------------------------------------------------------
	// Member functions.                                               
	// -------------------------------------------------------

	public override void defaultAction ()
	{
		// Return if object no longer exists.
		if (target == null)
			return;

		// Move unit in fixed line
		posNoWobble = Vector3.MoveTowards (
			posNoWobble,
			endPos,
			velocity * Time.deltaTime
		);

		// Place unit in wobble path.
		// Add wobble in circular direction.
		target.transform.position = (
			posNoWobble +
			(
				(posNoWobble - target.transform.position).normalized *
				wobbleMagnitude *
				Mathf.Sin (angle)
			)
		);

		// Up and down magnitude is set to half of magnitude.
		Vector3 upAdd = UnityEngine.Vector3.up * wobbleMagnitude / 2;
		// The horizontal direction above is read from target's position before it is overwritten,
		// so it depends on the previous frame's offset. Sin horizontally and cos vertically keep
		// the two a quarter cycle apart.
		target.transform.position += upAdd * Mathf.Cos (angle) * 2;

		// Increase angle based on frequency per second.
		angle += wobbleFrequency * Mathf.PI * 2 * Time.deltaTime;

		// Constrain angle in -2PI and 2PI.
		angle %= Mathf.PI * 2;

		// Done is set once the path point without wobble reaches endPos; target is then placed
		// at endPos.
		if (UnityEngine.Vector3.Distance (posNoWobble, endPos) == 0)
		{
			target.transform.position = endPos;
			done = true;
		}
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
	/// <param name="wobbleFrequency">Frequency of wobble over time.</param>
	/// <param name="wobbleMagnitude">Magnitude of wobble.</param>
	public ActionMoveToPosWobbleCircular (
		Transform target,
		Vector3 endPos,
		float velocity,
        float wobbleFrequency,
        float wobbleMagnitude
	)
	{
		// Reset values.
		reset (target, endPos, velocity, wobbleFrequency, wobbleMagnitude);
	}

	/// <summary>
    /// Sets up animator with new values.
    /// </summary>
	/// <param name="target">Target object to apply action to.</param>
	/// <param name="endPos">End position of animation.</param>
	/// <param name="velocity">Velocity in units per second.</param>
	/// <param name="wobbleFrequency">Frequency of wobble over time.</param>
	/// <param name="wobbleMagnitude">Magnitude of wobble.</param>
	public void reset (
		Transform target,
		Vector3 endPos,
		float velocity,
        float wobbleFrequency,
        float wobbleMagnitude
	)
	{
        base.reset();

		// Reset target object.
		this.target = target;

		// Reset end position of animation.
		this.endPos = endPos;

		// Reset velocity.
		this.velocity = velocity;

		// Reset wobble values.
		this.wobbleFrequency = wobbleFrequency;
		this.wobbleMagnitude = wobbleMagnitude;

		// Reset path start and wobble angle.
		angle = 0;
		// A null target leaves posNoWobble unchanged, and defaultAction returns early while target
		// is null.
		if (target != null)
			posNoWobble = target.transform.position;
	}
}
