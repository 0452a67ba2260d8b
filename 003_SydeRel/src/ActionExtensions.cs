/*
 * Null-tolerant delegate invocation: each Call overload runs the action with its arguments only
 * when the action is not null, and otherwise does nothing. The debugger attributes keep these
 * wrappers out of step-through.
 */
using System;
using System.Diagnostics;

namespace SydeRel
{
	public static class ActionExtensions
	{
		[DebuggerHidden]
		[DebuggerStepThrough]
		public static void Call( this Action action )
		{
			if( action != null )
			{ action(); }
		}

		[DebuggerHidden]
		[DebuggerStepThrough]
		public static void Call<T>( this Action<T> action, T arg )
		{
			if( action != null )
			{ action( arg ); }
		}

		[DebuggerStepThrough]
		[DebuggerHidden]
		public static void Call<T1, T2>( this Action<T1, T2> action, T1 arg1, T2 arg2 )
		{
			if( action != null )
			{ action( arg1, arg2 ); }
		}

		[DebuggerHidden]
		[DebuggerStepThrough]
		public static void Call<T1, T2, T3>( this Action<T1, T2, T3> action, T1 arg1, T2 arg2, T3 arg3 )
		{
			if( action != null )
			{ action( arg1, arg2, arg3 ); }
		}
	}
}
