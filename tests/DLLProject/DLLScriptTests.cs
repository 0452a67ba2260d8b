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
			string logged = null;
			Action<string, string, LogType> onLog = (message, stack, type) => logged = message;
			Engine.Log += onLog;
			try
			{
				DLLScript script = new GameObject("dll").AddComponent<DLLScript>();
				Assert.Equal(5, script.add(2, 3));
				Assert.Equal(int.MinValue, script.add(int.MaxValue, 1));
				script.log("hello");
				Assert.Equal("hello", logged);
			}
			finally
			{
				Engine.Log -= onLog;
			}
		}
	}
}
