using UnityEngine;
using System.Collections.Generic;
using System;

/// <summary>
/// Runs pooled actions once per frame. A finished action is cleaned and put in the pool for its
/// type, so later add_ calls reuse it instead of allocating a new one.
/// </summary>
public class ObjectAnimator : MonoBehaviour
{

	// -------------------------------------------------------
	// Member variables.                                               
	// -------------------------------------------------------

	// List of objects being animated.
	private List<ActionBase> listActions;
	/// <summary>
	/// Always equals listActions.Count. add and Update change the two together, and Update does
	/// nothing while it is zero.
	/// </summary>
	private int numActions;

	// Pools for animations.
	private List<ActionMoveToPosLinear> pool_moveToPosLinear;
	private List<ActionMoveToPosWobbleSideways> pool_moveToPosWobbleSideways;
	private List<ActionMoveToPosWobbleCircular> pool_moveToPosWobbleCircular;
	private List<ActionFade> pool_fade;
	private List<ActionScale> pool_scale;

	// -------------------------------------------------------
	// Member functions.                                               
	// -------------------------------------------------------

	/// <summary>
	/// Adds action to animator.
	/// </summary>
	/// <param name="action">Action.</param>
	private void add (ActionBase action)
	{
       // listActions is created in Awake. Before Awake runs, the action is silently not added.
       if(listActions == null)
           return;
       
	listActions.Add (action);
	numActions++;
	}

	/// <summary>
	/// Adds move action with a linear path to animator.
	/// </summary>
	/// <returns>The moveToPosLinear.</returns>
	/// <param name="target">Target.</param>
	/// <param name="endPos">End position.</param>
	/// <param name="velocity">Velocity in units per second.</param>
	public ActionMoveToPosLinear add_moveToPosLinear (
        Transform target,
        Vector3 endPos,
        float velocity)
    {
        // The pools are null until Awake runs. Calls made before then return null and animate
        // nothing, so callers must handle a null result.
        if(pool_moveToPosLinear == null)
            return null;
        
        ActionMoveToPosLinear action = null;

		// Get action in pool.
		if (pool_moveToPosLinear.Count > 0) {
			// Any pooled entry will do, because every action is cleaned before it goes back into a
			// pool.
			action = pool_moveToPosLinear [0];

			// Remove item from pool that we're about to add to animator.
			pool_moveToPosLinear.RemoveAt (0);
		}

		// Create new action.
		else {
			// The constructor already calls reset. The reset below runs for both new and pooled
			// actions, so both start from the same state.
			action = new ActionMoveToPosLinear (target, endPos, velocity);
		}

		// Reset values for action.
		action.reset (target, endPos, velocity);

		// Add action to animator.
		add (action);

		// The caller may keep this reference. Once the action finishes, it goes back to the pool
		// and a later add_ call can reset it for another target.
		return action;
	}

	/// <summary>
	/// Adds move action with a wobbling path to animator.
	/// </summary>
	/// <returns>The moveToPosWobbleSideways.</returns>
	/// <param name="target">Target.</param>
	/// <param name="endPos">End position.</param>
	/// <param name="velocity">Velocity in units per second.</param>
	/// <param name="wobbleFrequency">Wobble frequency.</param>
	/// <param name="wobbleMagnitude">Wobble magnitude.</param>
	public ActionMoveToPosWobbleSideways add_moveToPosWobbleSideways (
		Transform target,
		Vector3 endPos,
		float velocity,
        float wobbleFrequency,
        float wobbleMagnitude
	)
	{
        if(pool_moveToPosWobbleSideways == null)
            return null;
        
        ActionMoveToPosWobbleSideways action = null;

		// Get action in pool.
		if (pool_moveToPosWobbleSideways.Count > 0) {
			action = pool_moveToPosWobbleSideways [0];

			// Remove item from pool that we're about to add to animator.
			pool_moveToPosWobbleSideways.RemoveAt (0);
		}

		// Create new action.
		else {
			action = new ActionMoveToPosWobbleSideways (
				target,
				endPos,
				velocity,
				wobbleFrequency,
				wobbleMagnitude
			);
		}

		// This method adds before reset, while the others reset first. Update cannot run between
		// the two calls, so the order makes no difference.
		add (action);

		// Reset values for action.
		action.reset (
			target,
			endPos,
			velocity,
			wobbleFrequency,
			wobbleMagnitude
		);

		return action;
	}

	/// <summary>
	/// Adds move action with a circular wobbling path to animator.
	/// </summary>
	/// <returns>The moveToPosWobbleCircular.</returns>
	/// <param name="target">Target.</param>
	/// <param name="endPos">End position.</param>
	/// <param name="velocity">Velocity in units per second.</param>
	/// <param name="wobbleFrequency">Wobble frequency.</param>
	/// <param name="wobbleMagnitude">Wobble magnitude.</param>
	public ActionMoveToPosWobbleCircular add_moveToPosWobbleCircular (
		Transform target,
		Vector3 endPos,
		float velocity,
        float wobbleFrequency,
        float wobbleMagnitude
	)
	{
        if(pool_moveToPosWobbleCircular == null)
            return null;
        
        ActionMoveToPosWobbleCircular action = null;

		// Get action in pool.
		if (pool_moveToPosWobbleCircular.Count > 0) {
			action = pool_moveToPosWobbleCircular [0];

			// Remove item from pool that we're about to add to animator.
			pool_moveToPosWobbleCircular.RemoveAt (0);
		}

		// Create new action.
		else {
			action = new ActionMoveToPosWobbleCircular (
				target,
				endPos,
				velocity,
				wobbleFrequency,
				wobbleMagnitude
			);
		}

		// Reset values for action.
		action.reset (
			target,
			endPos,
			velocity,
			wobbleFrequency,
			wobbleMagnitude
		);

		add (action);

		return action;
	}

	/// <summary>
	/// Adds fade action to animator.
	/// </summary>
	/// <returns>The fade.</returns>
	/// <param name="target">Target.</param>
	/// <param name="startOpacity">Starting opacity.</param>
	/// <param name="endOpacity">End opacity.</param>
	/// <param name="time">Time.</param>
	public ActionFade add_fade (
		Transform target,
		float startOpacity,
		float endOpacity,
		float time
	)
	{
        if(pool_fade == null)
            return null;
        
        ActionFade action = null;

		// Get action in pool.
		if (pool_fade.Count > 0) {
			action = pool_fade [0];

			// Remove item from pool that we're about to add to animator.
			pool_fade.RemoveAt (0);
		}

		// Create new action.
		else {
			action = new ActionFade (
				target,
				startOpacity,
				endOpacity,
				time
			);
		}

		// Reset values for action.
		action.reset (
			target,
			startOpacity,
			endOpacity,
			time
		);

		add (action);

		return action;
	}

	/// <summary>
	/// Adds scale action to animator.
	/// </summary>
	/// <returns>The scale.</returns>
	/// <param name="target">Target.</param>
	/// <param name="startScale">Starting scale.</param>
	/// <param name="endScale">End scale.</param>
	/// <param name="time">Time.</param>
	public ActionScale add_scale (
       Transform target, float startScale, float endScale, float time)
    {
        if(pool_scale == null)
            return null;
        
        ActionScale action = null;

		// Get action in pool.
		if (pool_scale.Count > 0) {
			action = pool_scale [0];

			// Remove item from pool that we're about to add to animator.
			pool_scale.RemoveAt (0);
		}

		// Create new action.
		else {
			action = new ActionScale (target, startScale, endScale, time);
		}

		// Reset values for action.
		action.reset (target, startScale, endScale, time);

		add (action);

		return action;
	}

	/// <summary>
	/// Awake is called when the script instance is being loaded.
	/// </summary>
	private void Awake ()
	{
		// Until this runs, every add_ method returns null.
		listActions = new List<ActionBase> ();
		numActions = 0;

		// Create pools for animations.
		pool_moveToPosLinear = new List<ActionMoveToPosLinear> ();
		pool_moveToPosWobbleSideways = new List<ActionMoveToPosWobbleSideways> ();
		pool_moveToPosWobbleCircular = new List<ActionMoveToPosWobbleCircular> ();
		pool_fade = new List<ActionFade> ();
		pool_scale = new List<ActionScale> ();
	}

	/// <summary>
	/// Update is called once per frame
	/// </summary>
	private void Update ()
	{
        // If no actions, exit function.
        if(numActions == 0)
            return;

		// Run through all actions, and remove actions as they finish.
		ActionBase action;
		// The loop runs backwards so that RemoveAt(i) only shifts entries already visited this
		// frame. An action added during a Run call is appended past i and first runs next frame.
		for (int i = numActions - 1; i >= 0; i--) {
			action = listActions [i];

			// Run action.
			action.Run ();

			// Remove action if it is done and clean before removing.
			if (action.done) {
				// Remove action from animator.
				listActions.RemoveAt (i);
				// Clean runs after removal and before pooling, so a pooled action keeps no per-use
				// state, such as fade materials.
				numActions--;

				// Clean action before moving to pool.
				action.Clean ();

				// Return action to pool.
				moveActionToPool (action);
			}
		}
	}

	/// <summary>
    /// Moves action to pool based on type of action.
    /// </summary>
	/// <param name="action">Action.</param>
	private void moveActionToPool (ActionBase action)
	{
		// The checks use "is", so a subclass of one of these types goes into that type's pool. Any
		// other ActionBase type is dropped and never reused.
		if (action is ActionMoveToPosLinear)
			pool_moveToPosLinear.Add ((ActionMoveToPosLinear)action);
		else if (action is ActionMoveToPosWobbleSideways)
			pool_moveToPosWobbleSideways.Add ((ActionMoveToPosWobbleSideways)action);
		else if (action is ActionMoveToPosWobbleCircular)
			pool_moveToPosWobbleCircular.Add ((ActionMoveToPosWobbleCircular)action);
		else if (action is ActionFade)
			pool_fade.Add ((ActionFade)action);
		else if (action is ActionScale)
			pool_scale.Add ((ActionScale)action);
	}
}
