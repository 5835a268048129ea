using System;
using UnityEngine;
using Prirarix.Base;
using static Prirarix.Base.ObjectPool;

public partial class ObjectGlobalInfoBase : MonoBehaviour
{
	// -------------------------------------------------------
	// Member variables.                                               
	// -------------------------------------------------------

	// Store custom properties for states of object below.
	public ScriptableObject scriptableObjectInfo;

	// Global type.
	public GLOBALTYPE globalType;

	// Reference to transform used by object.
	[NonSerialized]public Transform myTransform;

	// Boolean indicating whether object is killed or not.
	[NonSerialized]public bool killed;

	// Reference to object pool item.
	[NonSerialized]public ItemReference objectPoolItemReference;

	// Boolean indicating whether or not object is destroyed.
	[NonSerialized]public bool destroyed;

	// -------------------------------------------------------
	// Member functions.                                               
	// -------------------------------------------------------

	// Awake is called when the script instance is being loaded.
	protected virtual void Awake ()
	{
		// Set reference to transform.
		myTransform = transform;
	}

	// Called when object is activated.
	protected virtual void Activate ()
	{
		// Do any state changes here.
	}

	// Called when object is deactivated.
	protected virtual void Deactivate ()
	{
		// Do any state changes here.
	}

	/// <summary>
    /// Sets the active.
    /// </summary>
    /// <param name="objectPoolItemReference">Object pool item reference.</param>
    /// <param name="printError">If set to <c>true</c> print error.</param>
	public void SetActive (ItemReference objectPoolItemReference = null, bool printError = true)
	{
		// Check if already active in global object manager.
		if (GlobalObjectManager.activeItems.ContainsKey (this.globalType)) {
			// Check if checked out or not.
			if (
				GlobalObjectManager.activeItems [this.globalType].Contains (
					this
				)
            )
            {
				// Don't want to send error.
               if (printError)
			LOGERROR ("Object is already active.");
				// Returns before ActivateGlobalItem, Activate and gameObject.SetActive, so
				// repeating the call changes nothing. If activeItems has no entry for globalType,
				// the object counts as inactive.
				return;
			}
		}

		// Activate call back functions.
		GlobalObjectManager.ActivateGlobalItem (this.globalType);

		// Activate state changes.
		Activate ();

		// Save reference to object pool item.
		if (objectPoolItemReference != null) {
			// Stored so SetDeactive can check this same reference back into its pool.
			this.objectPoolItemReference = objectPoolItemReference;

			// Check out item so that object pool doesn't checkout or 
			// move the object to the active pool.
			this.objectPoolItemReference.Pool.CheckOutInstance (this.objectPoolItemReference);
		}

		// Activate game object.
		this.gameObject.SetActive (true);
	}

	/// <summary>
    /// Sets the active non pooled.
    /// </summary>
	public void SetActiveNonPooled ()
	{
		// Check if already active in global object manager.
		if (GlobalObjectManager.activeItems.ContainsKey (this.globalType)) {
			// Check if checked out or not.
			if (
				GlobalObjectManager.activeItems [this.globalType].Contains (
					this
				)
			) {
				// Unlike SetActive, this always logs; there is no printError switch.
				LOGERROR ("Object is already active.");
	
				// No pool reference is stored on this path, so SetDeactive will skip the pool
				// check-in.
				return;
			}
		}

		// Activate call back functions.
		GlobalObjectManager.ActivateGlobalItem (this.globalType);

		// Activate state changes.
		Activate ();

		// Activate game object.
		this.gameObject.SetActive (true);
	}

	/// <summary>
    /// Sets the deactive.
    /// </summary>
    /// <param name="printError">If set to <c>true</c> print error.</param>
	public void SetDeactive (bool printError = true)
	{
		// Check if already active in global object manager.
		if (GlobalObjectManager.activeItems.ContainsKey (this.globalType)) {
			// Check if checked out or not.
			if (
				!GlobalObjectManager.activeItems [this.globalType].Contains (
					this
				)
            )
            {
				// Don't want to send error.
                if(printError)
			LOGERROR ("Object is already deactive.");
				// The check runs only when activeItems has an entry for globalType. Without one,
				// deactivation goes ahead.
				return;
			}
		}

		// Deactivate state changes.
		Deactivate ();

		// Check instance back into object pool.
		if (objectPoolItemReference != null)
			objectPoolItemReference.Pool.CheckInInstance(objectPoolItemReference);

		// Remove reference to item reference.
		objectPoolItemReference = null;
	}

	protected void LOGERROR(string message)
	{
		Debug.LogError(name + ": " + message);
	}

    /// <summary>
    /// Raises the destroy event.
    /// </summary>
	protected void OnDestroy ()
	{
       // Check if in pool before sending warning.
        if(ObjectPool.instance.GetPool(globalType).checked_out_instances.ContainsKey(this.gameObject))
        
        LOGERROR("Destroy is called too early. Should not be destroyed while still checked out.");

        // Set whether or not the warning above was logged.
        destroyed=true;
	}
}
