// Stands in for NGUI: EventDelegate, a callback kept in the event lists of widgets and tweens.
using System.Collections.Generic;

public class EventDelegate
{
	public delegate void Callback();

	Callback mCallback;

	/// <summary>A one-shot delegate leaves its list when it fires.</summary>
	public bool oneShot;

	public EventDelegate(Callback call) { mCallback = call; }

	/// <summary>Calls the callback; false when there is none.</summary>
	public bool Execute()
	{
		if (mCallback == null) return false;
		mCallback();
		return true;
	}

	/// <summary>Fires every delegate the list holds now; one-shot ones are removed before they run.</summary>
	public static void Execute(List<EventDelegate> list)
	{
		if (list == null || list.Count == 0) return;
		EventDelegate[] now = list.ToArray();
		foreach (EventDelegate del in now)
		{
			if (del == null || !list.Contains(del)) continue;
			if (del.oneShot) list.Remove(del);
			del.Execute();
		}
	}

	/// <summary>Makes the callback the only delegate of the list.</summary>
	public static EventDelegate Set(List<EventDelegate> list, Callback callback)
	{
		if (list == null) return null;
		EventDelegate del = new EventDelegate(callback);
		list.Clear();
		list.Add(del);
		return del;
	}

	/// <summary>Appends the callback to the list.</summary>
	public static EventDelegate Add(List<EventDelegate> list, Callback callback, bool oneShot)
	{
		if (list == null) return null;
		EventDelegate del = new EventDelegate(callback);
		del.oneShot = oneShot;
		list.Add(del);
		return del;
	}
}
