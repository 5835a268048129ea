using UnityEngine;

/// <summary>
/// Scales target uniformly, multiplying the localScale captured at reset by a factor lerped from
/// startScale to endScale.
/// </summary>
public class ActionScale : ActionBase
{
	// -------------------------------------------------------
	// Member variables.                                               
	// -------------------------------------------------------

	public float startScale;
	public float endScale;
	public Transform target;
	public float time;
	/// <summary>
	/// Lerp clamps timePassed / time to 1, so the final frame applies exactly endScale and sets
	/// done.
	/// </summary>
	public float timePassed;

	/// <summary>
	/// Captured in reset. A start of (2,1,2) with factor 0.5 gives (1,0.5,1).
	/// </summary>
	private Vector3 targetStartScale;

	// -------------------------------------------------------
	// Member functions.                                               
	// -------------------------------------------------------

	public override void defaultAction ()
	{
		// Return if object no longer exists.
		if (target == null)
			return;

		// Add change in time passed.
		timePassed += Time.deltaTime;

		// Float used for lerping scale values.
		float scale;

		// Set the current scale based on the time passed.
		scale = Mathf.Lerp (startScale, endScale, timePassed / time);

		// Update scale of target using scale from above.
		target.transform.localScale = new Vector3(
			targetStartScale.x * scale,
			targetStartScale.y * scale,
			targetStartScale.z * scale
		);

		// If object has reached end scale, end action process.
		if (scale == endScale)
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
	/// <param name="target">Object receiving scale animation.</param>
	/// <param name="startScale">Beginning scale of animation.</param>
	/// <param name="endScale">End scale of animation.</param>
	/// <param name="time">Time in seconds to complete animation.</param>
	public ActionScale (Transform target, float startScale, float endScale, float time)
	{
		// Reset values.
		reset (target, startScale, endScale, time);
	}

	/// <summary>
    /// Sets up animator with new values.
    /// </summary>
	/// <param name="target">Object receiving scale animation.</param>
	/// <param name="startScale">Beginning scale of animation.</param>
	/// <param name="endScale">End scale of animation.</param>
	/// <param name="time">Time in seconds to complete animation.</param>
	public void reset (Transform target, float startScale, float endScale, float time)
	{
        // Unlike the other resets, this reads target.transform, so target must not be null here.
        base.reset();
		// Reset values with passed in values.
		this.target = target;

		this.startScale = startScale;
		this.endScale = endScale;

		// With time 0, the fraction becomes +infinity as soon as deltaTime is positive. Lerp
		// clamps it to 1, so the action finishes on its first frame.
		this.time = time;

		// Reset back to 0 for new animation.
		this.timePassed = 0;

		// Reset start scale of target starting value.
		targetStartScale = target.transform.localScale;
	}
}
