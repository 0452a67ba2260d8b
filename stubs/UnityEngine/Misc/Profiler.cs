// Stands in for the Unity engine: Profiler, memory figures of the running process.
using System;

namespace UnityEngine
{
	public static class Profiler
	{
		public static uint usedHeapSize { get { return (uint)Math.Min(uint.MaxValue, GC.GetGCMemoryInfo().HeapSizeBytes); } }

		public static uint GetMonoUsedSize()
		{
			return (uint)Math.Min(uint.MaxValue, GC.GetTotalMemory(false));
		}

		public static uint GetMonoHeapSize()
		{
			return (uint)Math.Min(uint.MaxValue, GC.GetGCMemoryInfo().TotalCommittedBytes);
		}
	}
}
