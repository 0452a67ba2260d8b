/*
 * Integration tests that drive the engine loop through Engine.Frame after Engine.Reset. They check
 * the download engine, the sound manager and its bank install, fade control, the singleton base
 * class and touch tracking. LocalHttp serves downloads and counts hits per file. Each heartbeat
 * call after a frame advances the download state machine. Tests that change Engine.SaveFolder
 * restore it in finally, so later tests get the previous folder.
 */
using System;
using System.Collections.Generic;
using System.IO;
using SydeRel;
using UnityEngine;
using UnityEngine.Hosting;
using Xunit;

namespace SydeRelTests
{
	/// <summary>
	/// Tests that run engine frames; they share the engine's statics, so they run one at a time.
	/// </summary>
	[Collection("Engine")]
	public class EngineTests
	{
		/// <summary>
		/// Runs n frames and calls each, often a heartbeat, after every frame, so the callback sees
		/// that frame's updated state.
		/// </summary>
		static void Frames(int n, Action each = null)
		{
			for (int i = 0; i < n; i++)
			{
				Engine.Frame();
				if (each != null) each();
			}
		}

		/// <summary>
		/// Overrides the three retry hooks to log each call in order, so a test can compare the
		/// exact sequence.
		/// </summary>
		class RecordingFileAccessEngine : CFileAccessEngine
		{
			public List<string> Events = new List<string>();
			public override void onConnectRetry(int count) { Events.Add("retry" + count); }
			public override void onConnectFailer(string err) { Events.Add("failed"); }
			public override void onRetryWait(string url) { Events.Add("wait"); }
		}

		[Fact]
		public void FileAccessDownloadsOnceForRepeatedUrls()
		{
			Engine.Reset();
			using (var http = new LocalHttp())
			{
				http.Add("a.txt", "hello");
				var engine = new CFileAccessEngine();
				var got = new List<string>();
				// Both callbacks are queued for the same URL; the file is fetched once and each
				// callback gets its text, in queue order.
				engine.access(http.Url + "a.txt", fa => { got.Add(fa.www.text); return true; });
				engine.access(http.Url + "a.txt", fa => { got.Add("again " + fa.www.text); return true; });
				// isAccessNow turns true as soon as a request is queued, before any frame runs.
				Assert.True(engine.isAccessNow());
				Frames(5, engine.heartbeat);
				Assert.Equal(new[] { "hello", "again hello" }, got);
				// A single server hit shows the second request reused the first download.
				Assert.Equal(1, http.Hits("a.txt"));
				Assert.False(engine.isAccessNow());
				Assert.Empty(engine.getAccessList());
			}
		}

		[Fact]
		public void FailedDownloadRetriesFiveTimesThenWaits()
		{
			Engine.Reset();
			using (var http = new LocalHttp())
			{
				var engine = new RecordingFileAccessEngine();
				int answers = 0;
				// The file is missing, so the first attempt and five retries make six hits. The
				// engine then reports failure and parks in RETRY_WAIT without running the
				// callback.
				engine.access(http.Url + "none.txt", fa => { answers++; return true; });
				Frames(20, engine.heartbeat);
				Assert.Equal("retry1,retry2,retry3,retry4,retry5,failed,wait", string.Join(",", engine.Events));
				Assert.Equal(6, http.Hits("none.txt"));
				Assert.Equal(CFileAccessEngine.WWW_STATE.RETRY_WAIT, engine.getState());
				Assert.Equal(0, answers);

				// Once the file exists, retrySend resends the parked request; its callback runs
				// once and the state returns to READY.
				http.Add("none.txt", "late");
				engine.retrySend();
				Frames(3, engine.heartbeat);
				Assert.Equal(1, answers);
				Assert.Equal(CFileAccessEngine.WWW_STATE.READY, engine.getState());
			}
		}

		[Fact]
		public void CancelledDownloadIsSentAgainWhenRequestedLater()
		{
			Engine.Reset();
			using (var http = new LocalHttp())
			{
				var engine = new CFileAccessEngine();
				string url = http.Url + "late.txt";
				engine.access(url, fa => true);
				Frames(20, engine.heartbeat);
				Assert.Equal(CFileAccessEngine.WWW_STATE.RETRY_WAIT, engine.getState());
				// cancelSend drops the parked request, so the next access to this URL starts a
				// fresh download.
				engine.cancelSend();

				http.Add("late.txt", "here");
				string text = null;
				engine.access(url, fa => { text = fa.www.text; return true; });
				Frames(3, engine.heartbeat);
				Assert.Equal("here", text);
				Assert.Empty(engine.getAccessList());
			}
		}

		[Fact]
		public void DownloadWithoutTimeStampGivesUpAndReleasesItsUrl()
		{
			Engine.Reset();
			using (var http = new LocalHttp())
			{
				var engine = new CFileAccessEngine();
				var errors = new List<string>();
				string url = http.Url + "gone.txt";
				// With the two false arguments a failed download gives up instead of waiting. Both
				// callbacks run with a non-null error, and the URL leaves the access list, so a
				// later request fetches it again.
				engine.access(url, fa => { errors.Add(fa.www.error); return true; }, false, false);
				engine.access(url, fa => { errors.Add(fa.www.error); return true; }, false, false);
				Frames(20, engine.heartbeat);
				Assert.Equal(2, errors.Count);
				Assert.All(errors, Assert.NotNull);
				Assert.Empty(engine.getAccessList());

				http.Add("gone.txt", "back");
				string text = null;
				engine.access(url, fa => { text = fa.www.text; return true; }, false, false);
				Frames(3, engine.heartbeat);
				Assert.Equal("back", text);
			}
		}

		[Fact]
		public void DispatchReportsTheFirstMissingPiece()
		{
			var engine = new CFileAccessEngine();
			// A null access yields NO_DATA even when parameters are given, while a fresh
			// CFileAccess with null parameters yields WWW_NULL.
			Assert.Equal((int)CFileAccessEngine.ERROR_REASON.NO_DATA, engine.dispatch(null, new CFileAccessParameter()));
			Assert.Equal((int)CFileAccessEngine.ERROR_REASON.WWW_NULL, engine.dispatch(new CFileAccess(), null));
		}

		[Fact]
		public void SoundManagerPlaysCuesThroughCriware()
		{
			Engine.Reset();
			// A GameObject named CRIWARE must exist before Create for cues to play; the next test
			// runs without one and hears nothing.
			new GameObject("CRIWARE");
			CSoundManager.Create();
			// Two BGM channels: a third cue finds none free until StopBgm frees them.
			CSoundManager.PlayBgm("bgm01_Title");
			CSoundManager.PlayBgm("bgm01_Title");
			CSoundManager.PlayBgm("bgm01_Title");
			Assert.Equal(2, CSoundManager.IsPlayingBgmNum());
			CSoundManager.PlaySe("se01");
			Assert.True(CSoundManager.IsPlayingSe());
			CSoundManager.StopBgm("bgm01_Title");
			Assert.False(CSoundManager.IsPlayingBgm());
			// Stop ends sound effects as well.
			CSoundManager.Stop();
			Assert.False(CSoundManager.IsPlayingSe());
		}

		[Fact]
		public void SoundManagerWithoutCriwareIsSilent()
		{
			Engine.Reset();
			CSoundManager.PlayBgm("bgm01_Title");
			CSoundManager.PlaySe("se01");
			Assert.False(CSoundManager.IsPlayingBgm());
			Assert.False(CSoundManager.IsPlayingSe());
		}

		[Fact]
		public void SoundBanksInstallOneByOneFromTheServer()
		{
			Engine.Reset();
			string saved = Engine.SaveFolder;
			string save = Path.Combine(Path.GetTempPath(), "syderel_" + Guid.NewGuid());
			Engine.SaveFolder = save;
			try
			{
				using (var http = new LocalHttp())
				{
					// Each of the five banks holds its own name as text, so the installed copy can
					// be checked against the server.
					foreach (string file in new[] { "voice.acb", "bgm.awb", "bgm.acb", "se.acb", "jingle.acb" })
					{
						http.Add("SoundData/" + file, file);
					}
					new GameObject("CRIWARE");
					CSoundManager sound = CSoundManager.Instance;
					// The server root is passed without a trailing slash, together with the sound
					// subfolder; CheckFile is false before install because nothing is on disk.
					sound.InitPath(http.Url.TrimEnd('/'), "SoundData");
					sound.SoundVersion = 3;
					Assert.False(sound.CheckFile());
					// Banks are fetched one at a time: right after Install one has been started,
					// and after eight frames all five are done.
					sound.Install();
					Assert.Equal(1, sound.GetLoadCount());
					Frames(8);
					Assert.True(sound.IsInstallDone);
					Assert.Equal(5, sound.GetLoadCount());
					Assert.True(sound.CheckFile());
					Assert.Equal("bgm.acb", File.ReadAllText(Path.Combine(CriWare.installTargetPath, "bgm.acb")));

					// A cue outside the bundled list needs the downloaded sheet.
					CSoundManager.PlayBgm("bgm02");
					Assert.False(CSoundManager.IsPlayingBgm());
					CSoundManager.StopBgm();
					// InitCriware loads the cue sheets from the installed banks, after which bgm02
					// plays.
					sound.InitCriware();
					CSoundManager.PlayBgm("bgm02");
					Assert.True(CSoundManager.IsPlayingBgm());
				}
			}
			finally
			{
				Engine.SaveFolder = saved;
				Directory.Delete(save, true);
			}
		}

		[Fact]
		public void SoundInstallEndsWhenAFileFails()
		{
			Engine.Reset();
			string saved = Engine.SaveFolder;
			Engine.SaveFolder = Path.Combine(Path.GetTempPath(), "syderel_" + Guid.NewGuid());
			try
			{
				using (var http = new LocalHttp())
				{
					// Only the first bank exists. The install ends at the failing file yet still
					// reports IsInstallDone, and CheckFile stays false.
					http.Add("SoundData/voice.acb", "voice.acb");
					CSoundManager sound = CSoundManager.Instance;
					sound.InitPath(http.Url.TrimEnd('/'), "SoundData");
					sound.Install();
					Frames(8);
					Assert.True(sound.IsInstallDone);
					Assert.False(sound.CheckFile());
				}
			}
			finally
			{
				// The folder is deleted before SaveFolder is restored, because the path is read
				// from SaveFolder itself.
				Directory.Delete(Engine.SaveFolder, true);
				Engine.SaveFolder = saved;
			}
		}

		[Fact]
		public void SoundFadeStepsLinearlyAndStopsAtTheClampedTarget()
		{
			Engine.Reset();
			var control = new GameObject("voice").AddComponent<CSoundControl>();
			// A control with no clip reports an empty file name.
			Assert.Equal("", control.GetClipFileName());
			control.SetClip(new AudioClip(), "voice_a");
			control.Play();
			Assert.True(control.IsPlaying());
			// Fading from 1 to 0 over 2 seconds lowers the volume by deltaTime/2 each frame; after
			// 70 more frames it rests at exactly 0 and playback has stopped.
			control.SetFadeVolume(1f, 0f, 2f);
			Frames(1);
			Assert.Equal(1f - Time.deltaTime / 2f, control.GetVolume(), 5);
			Frames(70);
			Assert.Equal(0f, control.GetVolume());
			Assert.False(control.IsPlaying());

			control.Play();
			Assert.True(control.IsPlaying());
			// A target below 0 is clamped: the volume stops at 0, not -1, and playback stops as
			// with the first fade.
			control.SetFadeVolume(1f, -1f, 0.5f);
			Frames(30);
			Assert.Equal(0f, control.GetVolume());
			Assert.False(control.IsPlaying());
		}

		[Fact]
		public void SingletonFindsTheLiveObjectOrMakesOne()
		{
			Engine.Reset();
			// Checked twice to show that the check itself does not create an instance.
			Assert.True(CSingletonMonoBehaviour<CSoundManager>.InstanceIsNull());
			Assert.True(CSingletonMonoBehaviour<CSoundManager>.InstanceIsNull());
			// A placed component finds itself from its own Awake.
			CSoundManager placed = new GameObject("placed").AddComponent<CSoundManager>();
			Assert.Same(placed, CSoundManager.Instance);
			// Unity destroys objects at the end of the frame, so one frame must pass before the
			// instance reads as null.
			UnityEngine.Object.Destroy(placed.gameObject);
			Frames(1);
			Assert.True(CSingletonMonoBehaviour<CSoundManager>.InstanceIsNull());
			// With no live object, Instance makes a new one and returns that same object on later
			// calls.
			CSoundManager made = CSoundManager.Instance;
			Assert.NotNull(made);
			Assert.NotSame(placed, made);
			Assert.Same(made, CSoundManager.Instance);
		}

		[Fact]
		public void TouchReportsPushDragAndReleaseOncePerFrame()
		{
			Engine.Reset();
			CTouch.init();
			CTouch.setParam(0.008f, 0.04f, null);
			int released = 0;
			CTouch.TouchEventHandler onRelease = () => released++;
			CTouch.OnTouchReleaseEvent += onRelease;
			try
			{
				Engine.Press(new Vector2(270f, 480f));
				// Calling process twice in one frame leaves the push flag set, so touch state
				// changes once per engine frame, not once per call.
				Engine.Frame();
				CTouch.process();
				CTouch.process();
				Assert.True(CTouch.isTouchPush());
				Assert.False(CTouch.isDragMode());

				// 30 pixels of a 960-pixel screen: 0.0625 screen units, past both lengths.
				Engine.Move(new Vector2(300f, 480f));
				Engine.Frame();
				CTouch.process();
				// The frame after the press reports keep instead of push, and the move sets both
				// drag and drag mode.
				Assert.False(CTouch.isTouchPush());
				Assert.True(CTouch.isTouchKeep());
				Assert.True(CTouch.isDrag());
				Assert.True(CTouch.isDragMode());
				Assert.Equal(0.0625f, CTouch.getScrPosDelta().x, 4);

				Engine.Release(new Vector2(300f, 480f));
				Engine.Frame();
				CTouch.process();
				CTouch.process();
				// On release drag clears but drag mode stays set, and the release handler runs
				// once despite two process calls.
				Assert.True(CTouch.isTouchRelease());
				Assert.False(CTouch.isDrag());
				Assert.True(CTouch.isDragMode());
				Assert.Equal(1, released);

				// One frame later the release flag clears and the handler does not run again.
				Engine.Frame();
				CTouch.process();
				Assert.False(CTouch.isTouchRelease());
				Assert.Equal(1, released);
			}
			finally
			{
				// The event is static, so the handler is removed here to keep it from firing in
				// later tests.
				CTouch.OnTouchReleaseEvent -= onRelease;
			}
		}
	}
}
