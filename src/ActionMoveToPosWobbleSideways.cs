using UnityEngine;

/// <summary>
/// Moves an unwobbled path point toward endPos and places target beside it, offset by a sine wave
/// at right angles to the path.
/// </summary>
public class ActionMoveToPosWobbleSideways : ActionBase
{
	// -------------------------------------------------------
	// Member variables.                                               
	// -------------------------------------------------------

	public Vector3 endPos;
	public float velocity;
	public Transform target;
	/// <summary>
	/// Full wobble cycles per second. The angle grows by wobbleFrequency * 2π each second, so a
	/// value of 2 gives two side-to-side swings per second.
	/// </summary>
	public float wobbleFrequency;
	/// <summary>
	/// Peak sideways offset in world units. It is applied 90 degrees about Y from the path
	/// direction, so a path along +Z wobbles along X.
	/// </summary>
	public float wobbleMagnitude;

	// Angle between direction and end position.
	public float angleToEnd;

	// Angle that keeps track of current angle for wobble.
	public float angle;
	/// <summary>
	/// The path point without wobble. reset sets it to the target's position, and the wobble is
	/// measured from this point rather than from target.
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
        // Create perpendicular direction to path 
        // based on angle of current path.
        Vector3 add = Quaternion.Euler(0, 90, 0) * (
            (endPos - posNoWobble).normalized *
            wobbleMagnitude *
            Mathf.Sin(angle)
        );

        // Increase angle based on frequency per second.
        angle += wobbleFrequency * Mathf.PI * 2 * Time.deltaTime;

        // Constrain angle in -2PI and 2PI.
        if(angle > Mathf.PI * 2)
            angle -= Mathf.PI * 2;

        // Sin only needs the angle modulo 2π. Wrapping keeps the float small, so precision does
        // not drift over long runs. A negative frequency still stays within (-2π, 2π).
        angle %= Mathf.PI * 2;

        // Set final position of object.
        target.position = posNoWobble + add;

		// Once posNoWobble reaches endPos, (endPos - posNoWobble).normalized is the zero vector.
		// The sideways offset then vanishes and target sits exactly on endPos.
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
	/// <param name="wobbleFrequency">Frequency of wobble over time.</param>
	/// <param name="wobbleMagnitude">Magnitude of wobble.</param>
	public ActionMoveToPosWobbleSideways (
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
		// With a null target, posNoWobble keeps its old value. defaultAction returns early while
		// target is null, so that value is not used.
		if (target != null)
			posNoWobble = target.transform.position;
	}
}
