// Stands in for the CRIWARE sound SDK: a sound source that plays one cue of a cue sheet.
using UnityEngine;

public class CriAtomSource : MonoBehaviour
{
	public enum Status
	{
		Stop,
		Prep,
		Playing,
		PlayEnd,
		Error,
	}

	public string cueSheet = string.Empty;
	public string cueName = string.Empty;
	public float volume = 1.0f;

	private Status mStatus = Status.Stop;
	private bool mPaused;

	/// <summary>
	/// Playing from Play until Stop; Error when the cue sheet was never added or the cue has no name (no sheet holds one).
	/// </summary>
	public Status status
	{
		get { return mStatus; }
	}

	public void Play()
	{
		mStatus = CriAtom.HasCueSheet(cueSheet) && !string.IsNullOrEmpty(cueName) ? Status.Playing : Status.Error;
		mPaused = false;
	}

	public void Stop()
	{
		mStatus = Status.Stop;
		mPaused = false;
	}

	/// <summary>
	/// A paused cue still counts as playing.
	/// </summary>
	public void Pause(bool sw)
	{
		mPaused = sw;
	}
}
