using UnityEngine;

/// <summary>
/// Lerps the alpha of every material on target and its children from startOpacity to endOpacity
/// over time seconds.
/// </summary>
public class ActionFade : ActionBase
{
	// -------------------------------------------------------
	// Member variables.                                               
	// -------------------------------------------------------

	public float startOpacity;
	public float endOpacity;
	public Transform target;
	public float time;
	/// <summary>
	/// timePassed / time is the Lerp fraction. With time 2, 0.5 s gives 25 percent of the way. Lerp
	/// clamps it to 1, so opacity ends exactly on endOpacity and done is set.
	/// </summary>
	public float timePassed;

	// List of materials associated with target to fade.
	public Material[] materials;
	/// <summary>
	/// The loop bound for materials. reset sizes the array to exactly this count.
	/// </summary>
	public int numMaterials;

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

		// Float used for lerping opacity values.
		float opacity;

		// Set the current opacity based on the time passed
		// between the start and end opacities.
		opacity = Mathf.Lerp (startOpacity, endOpacity, timePassed / time);

		// Update opacity of all materials in material list.
		Color oldCol;
		// Only alpha changes. RGB is copied from the material's current colour.
		for (int i = 0; i < numMaterials; i++) {
			oldCol = materials [i].color;

			materials [i].color = new Color (
				oldCol.r, oldCol.g, oldCol.b, opacity
			);
		}

		// If object has completely faded out/in, end action process.
		if (opacity == endOpacity)
			done = true;
	}

	public override void defaultDone ()
	{
		// You can add post-action state changes here.
	}

	public override void defaultClean ()
	{
		// Clean up variables before action is moved to pool.
		materials = null;
		// Dropping the material references keeps a pooled action from holding materials of an
		// object it no longer animates.
		numMaterials = 0;
	}

	/// <summary>
    /// Paramterized constructor.
    /// </summary>
    /// <param name="target">Target object.</param>
    /// <param name="startOpacity">Start opacity.</param>
    /// <param name="endOpacity">End opacity.</param>
    /// <param name="time">Time.</param>
	public ActionFade (
		Transform target,
		float startOpacity,
		float endOpacity,
		float time
	)
	{
		// Reset values.
		reset (target, startOpacity, endOpacity, time);
	}

	/// <summary>
	/// Resets the fade action.
	/// </summary>
	/// <param name="target">Target.</param>
	/// <param name="startOpacity">Opacity that action begins with.</param>
	/// <param name="endOpacity">Opacity that action ends with.</param>
	/// <param name="time">Time that action occurs in seconds.</param>
	public void reset (
		Transform target,
		float startOpacity,
		float endOpacity,
		float time
	)
	{
        base.reset();

		// Reset member variables.
		this.target = target;

		// Reset opacity values.
		this.startOpacity = startOpacity;
		this.endOpacity = endOpacity;

		// Reset time of action.
		this.time = time;
		timePassed = 0;

		// With a null target, no materials are collected and defaultAction returns early.
		if (target != null) {
			// Create temporary list of materials.
			Renderer[] renderers = target.GetComponentsInChildren<Renderer> ();
			// A buffer of 20 to start with. It doubles in size whenever it fills up.
			Material[] materials = new Material[20];
			int numMaterials = 0;

			// Add to numMaterials for each material in renderer,
			// and add the material to the temporary list.
			foreach (Renderer renderer in renderers) {
				// Renderer.materials returns per-renderer material instances, so the fade changes
				// only this object, not other objects sharing the asset.
				foreach (Material m in renderer.materials) {
					if (numMaterials == materials.Length)
						System.Array.Resize (ref materials, materials.Length * 2);
					materials [numMaterials] = m;
					numMaterials++;
				}
			}

			// Copy the contents from the temporary list to 
			// the permanent material list attached to this object.
			this.materials = new Material[numMaterials];
			// Keeps only the filled slots, so the per-frame loop never sees the unused buffer
			// entries.
			this.numMaterials = numMaterials;

			for (int i = 0; i < numMaterials; i++) {
				this.materials [i] = materials [i];
			}
       } else {
           // Reset to blank values.
           this.materials = null;
           numMaterials = 0;
            }
    }
}
