// Stands in for the LWF animation player: LWF and Movie, playing an animation's timeline with game time and firing its events.
using System.Collections.Generic;
using System.Linq;

namespace LWF
{
	public delegate void EventHandler(Movie movie, Button button);

	public class Button
	{
	}

	public interface IRendererFactory
	{
		string texturePrefix { get; }
	}

	public class LWF
	{
		private readonly Dictionary<string, EventHandler> mHandlers = new Dictionary<string, EventHandler>();
		private float mTime;

		public LWF(Data data, IRendererFactory factory)
		{
			this.data = data;
			rootMovie = new Movie(this);
		}

		public Data data { get; private set; }

		public Movie rootMovie { get; private set; }

		/// <summary>The handler that runs when the timeline passes the event; it replaces an earlier one.</summary>
		internal void SetEventHandler(string eventName, EventHandler handler)
		{
			mHandlers[eventName] = handler;
		}

		/// <summary>Runs the frame just jumped to (which then shows for a whole update), or else advances the playing movie by tick seconds, frame by frame.</summary>
		internal void Exec(float tick)
		{
			if (rootMovie.jumped) {
				RunJump();
				mTime = 0f;
				return;
			}
			if (!rootMovie.playing) {
				mTime = 0f;
				return;
			}
			mTime += tick;
			float step = 1f / Data.FrameRate;
			while (rootMovie.playing && mTime >= step && !data.Holds(rootMovie.currentFrame)) {
				mTime -= step;
				rootMovie.currentFrame = rootMovie.currentFrame < data.totalFrames ? rootMovie.currentFrame + 1 : 1;
				Enter(rootMovie.currentFrame);
				RunJump();
			}
		}

		private void RunJump()
		{
			for (int i = 0; rootMovie.jumped && i < 100; i++) {
				rootMovie.jumped = false;
				Enter(rootMovie.currentFrame);
			}
		}

		/// <summary>A section's end stops the movie, starts the section over or holds before the frame's events run, so a handler may play on.</summary>
		private void Enter(int frame)
		{
			int next;
			if (data.EndsSection(frame, out next)) {
				if (next == 0) {
					rootMovie.Stop();
				}
				else if (next != frame) {
					rootMovie.currentFrame = next;
					rootMovie.jumped = true;
				}
			}
			foreach (string name in data.EventsAt(frame).ToList()) {
				EventHandler handler;
				if (mHandlers.TryGetValue(name, out handler) && handler != null) {
					handler(rootMovie, null);
				}
			}
		}
	}

	public class Movie
	{
		private readonly LWF mLwf;
		internal bool jumped;

		internal Movie(LWF lwf)
		{
			mLwf = lwf;
			currentFrame = 1;
			jumped = true;
			playing = true;
		}

		public bool playing { get; private set; }

		/// <summary>Frames are numbered from 1.</summary>
		public int currentFrame { get; internal set; }

		public int totalFrames { get { return mLwf.data.totalFrames; } }

		public void Play()
		{
			playing = true;
		}

		public void Stop()
		{
			playing = false;
		}

		public void GotoAndPlay(int frameNo)
		{
			GotoFrame(frameNo);
			Play();
		}

		/// <summary>An unknown label leaves the frame as it is.</summary>
		public void GotoAndPlay(string label)
		{
			int frame = mLwf.data.LabelFrame(label);
			if (frame > 0) {
				GotoFrame(frame);
			}
			Play();
		}

		public void GotoAndStop(int frameNo)
		{
			GotoFrame(frameNo);
			Stop();
		}

		private void GotoFrame(int frameNo)
		{
			currentFrame = System.Math.Max(1, System.Math.Min(frameNo, totalFrames));
			jumped = true;
		}
	}
}
