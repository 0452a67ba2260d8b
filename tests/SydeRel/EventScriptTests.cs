/*
 * Defines test commands that CommandController finds through its Assembly and TypeFormat, each
 * writing its hooks to Trace.Log. The tests check run order, when a jump takes effect, that the
 * end event fires once, the exceptions raised by bad scripts, and argument conversion.
 */
using System;
using System.Collections.Generic;
using SydeRel.EventScript;
using Xunit;

namespace SydeRelTests.Commands
{
	// Commands the runner finds through TypeFormat "SydeRelTests.Commands.{0}Cmd".
	public static class Trace
	{
		/// <summary>
		/// The log is per thread so that parallel tests do not mix entries. NewController assigns a
		/// fresh list, because the field starts out null on each thread.
		/// </summary>
		[ThreadStatic] public static List<string> Log;
	}

	public class NowCmd : CommandBase
	{
		readonly string mArg;
		/// <summary>
		/// Index 0 holds the command name, so the first real argument is at index 1.
		/// </summary>
		public NowCmd(CommandArugments args) { mArg = args.ToStr(1); }
		protected override void DoStart() { Trace.Log.Add("S" + mArg); }
		protected override void DoUpdate() { Trace.Log.Add("U" + mArg); }
		protected override void DoDispose() { Trace.Log.Add("D" + mArg); }
	}

	// Ends after its given number of updates.
	public class WaitCmd : CommandBase
	{
		int mLeft;
		public WaitCmd(CommandArugments args) { mLeft = args.ToInt(1); }
		/// <summary>
		/// The end is derived from the countdown alone, and the empty setter ignores any attempt to
		/// set it.
		/// </summary>
		public override bool IsEnd { get { return mLeft <= 0; } protected set { } }
		protected override void DoUpdate() { mLeft--; Trace.Log.Add("W"); }
	}

	/// <summary>
	/// This command has no constructor taking CommandArugments, and starting it throws
	/// NullReferenceException.
	/// </summary>
	public class NoCtorCmd : CommandBase
	{
	}
}

namespace SydeRelTests
{
	using SydeRelTests.Commands;

	public class EventScriptTests
	{
		static CommandController NewController()
		{
			Trace.Log = new List<string>();
			var cc = new CommandController();
			cc.Assembly = typeof(NowCmd).Assembly;
			cc.TypeFormat = "SydeRelTests.Commands.{0}Cmd";
			return cc;
		}

		[Fact]
		public void RunsCommandsInOrderAndFiresEndedOnce()
		{
			var cc = NewController();
			int ended = 0;
			cc.mEnded += () => ended++;
			// Each script line is a command name and its arguments separated by '|'.
			cc.Start("Now|a", "Wait|2", "Now|b", "Now|c");
			cc.Update();
			cc.Update();
			cc.Update();
			// a gets one Update; b and c end at Start, so they get none.
			Assert.Equal("Sa,Ua,Da,W,W,Sb,Db,Sc,Dc", string.Join(",", Trace.Log));
			// After the last command the index stands one past the end, at 4.
			Assert.Equal(4, cc.CurrentIndex);
			Assert.Equal(1, ended);
			cc.Update();
			// A further Update after the script has ended does not fire the ended event again.
			Assert.Equal(1, ended);
		}

		[Fact]
		public void JumpAppliesWhenTheCommandEndsAndEndBeatsIt()
		{
			var cc = NewController();
			cc.Start("Wait|1", "Now|skipped", "Now|x");
			// The jump is held until Wait|1 ends on its first Update, so "skipped" never starts
			// and x starts next.
			cc.JumpToIndex(2);
			cc.Update();
			Assert.Equal("W,Sx", string.Join(",", Trace.Log));
			Assert.Equal(2, cc.CurrentIndex);

			cc = NewController();
			int ended = 0;
			cc.mEnded += () => ended++;
			cc.Start("Wait|5", "Now|never");
			cc.JumpToIndex(1);
			// End is called after the jump and takes precedence: the event fires once and the jump
			// target never starts.
			cc.End();
			cc.Update();
			Assert.Equal(1, ended);
			Assert.DoesNotContain("Snever", Trace.Log);
		}

		[Fact]
		public void BadScriptsThrow()
		{
			// An unknown name throws ArgumentNullException, and an empty script throws
			// ArgumentOutOfRangeException.
			Assert.Throws<ArgumentNullException>(() => NewController().Start("Unknown|1"));
			Assert.Throws<NullReferenceException>(() => NewController().Start("NoCtor"));
			Assert.Throws<ArgumentOutOfRangeException>(() => NewController().Start());
		}

		[Fact]
		public void ArgumentsConvert()
		{
			var args = new CommandArugments("Cmd", "12", "1.5", "0", "LINER");
			Assert.Equal(12, args.ToInt(1));
			Assert.Equal(1.5f, args.ToFloat(2));
			Assert.False(args.ToBool(3));
			Assert.Equal(SydeRel.Easing.TYPE.LINER, args.ToEnum<SydeRel.Easing.TYPE>(4));
			Assert.Equal("Cmd,12,1.5,0,LINER", args.ToString());
			// "0" converts to false, but "LINER" is not a boolean and throws FormatException.
			Assert.Throws<FormatException>(() => args.ToBool(4));
		}
	}
}
