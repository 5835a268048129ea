using System;
using UnityEngine;

/// <summary>
/// Base for queued actions with optional custom action, done and clean delegates alongside the
/// abstract defaults.
/// </summary>
public abstract class ActionBase
{
	public abstract void defaultAction();

	public abstract void defaultDone();

	public abstract void defaultClean();

	public static int getId()
	{
		// Ids start at 1 and are shared by all actions. Passing int.MaxValue throws
		// OverflowException.
		return checked(++ActionBase.m_id);
	}

	/// <summary>
	/// Keeps id, canClean, the delegates and the length of data. data must not be null.
	/// creationTime is unscaled real time.
	/// </summary>
	public void resetBase()
	{
		this.onDoneCalled = false;
		this.onCleanCalled = false;
		this.done = false;
		Array.Clear(this.data, 0, this.data.Length);
		this.creationTime = Time.realtimeSinceStartup;
	}

	static ActionBase()
	{
	}

	protected ActionBase()
	{
		this.id = ActionBase.getId();
		this.data = new object[0];
	}

	/// <summary>
	/// Called by each subclass reset before it sets its own values.
	/// </summary>
	public void reset()
	{
		this.resetBase();
	}

	/// <summary>
	/// One step per frame: the custom action replaces the default when it returns true. Once done,
	/// the done callback runs once, custom first in the same way.
	/// </summary>
	public void Run()
	{
		if (this.customAction == null || !this.customAction(this))
			this.defaultAction();
		if (this.done && !this.onDoneCalled)
		{
			this.onDoneCalled = true;
			if (this.customDone == null || !this.customDone(this))
				this.defaultDone();
		}
	}

	/// <summary>
	/// Runs once per use, before the action goes back to its pool.
	/// </summary>
	public void Clean()
	{
		if (this.onCleanCalled)
			return;
		this.onCleanCalled = true;
		if (this.customClean == null || !this.customClean(this))
			this.defaultClean();
	}

	private static int m_id;

	public ActionBase.CustomAction customAction;

	public ActionBase.CustomDone customDone;

	public ActionBase.CustomClean customClean;

	public float creationTime;

	public bool done;

	public bool canClean;

	public bool onDoneCalled;

	public bool onCleanCalled;

	public int id;

	public object[] data;

	public delegate bool CustomAction(ActionBase a);

	public delegate bool CustomDone(ActionBase a);

	public delegate bool CustomClean(ActionBase a);
}
