/*
 * Checks that a DLLScript component adds two ints with overflow wrapping and that its log call
 * reaches the engine's Log event.
 */
using System;
using DLLTest;
using UnityEngine;
using UnityEngine.Hosting;
using Xunit;

namespace DLLProjectTests
{
	[Collection("Engine")]
	public class DLLScriptTests
	{
		[Fact]
		public void AddsWithWrapAndLogsThroughTheEngine()
		{
			Engine.Reset();
			var logged = new System.Collections.Generic.List<string>();
			Action<string, string, LogType> onLog = (message, stack, type) => { lock (logged) logged.Add(message); };
			Engine.Log += onLog;
			try
			{
				DLLScript script = new GameObject("dll").AddComponent<DLLScript>();
				Assert.Equal(5, script.add(2, 3));
				// Expects unchecked arithmetic: int.MaxValue + 1 wraps around to int.MinValue.
				Assert.Equal(int.MinValue, script.add(int.MaxValue, 1));
				script.log("hello");
				Assert.Contains("hello", logged);
			}
			finally
			{
				// Unhooks the handler even when an assertion fails, so later tests' logs don't
				// land in this list.
				Engine.Log -= onLog;
			}
		}
	}
}
