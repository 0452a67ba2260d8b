/*
 * Drives CStateManager and CFSM with states that log their begin, update and end hooks into the
 * owner, and checks the hook order and the stored state.
 */
using System;
using System.Collections.Generic;
using SydeRel;
using Xunit;

namespace SydeRelTests
{
	public class StateMachineTests
	{
		class Owner { public List<string> Log = new List<string>(); }

		class State : IState<Owner>
		{
			readonly string mName;
			public State(string name) { mName = name; }
			public void begin(Owner that) { that.Log.Add("b" + mName); }
			public void update(Owner that) { that.Log.Add("u" + mName); }
			public void end(Owner that) { that.Log.Add("e" + mName); }
		}

		[Fact]
		public void StateManagerRunsHooksInOrderAndRestartsTheSameState()
		{
			var owner = new Owner();
			// The manager has three slots, and only slots 0 and 1 are filled.
			var sm = new CStateManager<Owner>(owner, 3);
			sm.add(0, new State("0"));
			sm.add(1, new State("1"));
			sm.setState(0);
			sm.update();
			sm.setState(1);
			// Setting the current state again ends it and begins it again instead of doing
			// nothing.
			sm.setState(1);
			sm.setState(2);		// empty slot: ends 1, begins nothing
			sm.destroy();		// nothing running: no hook
			Assert.Equal("b0,u0,e0,b1,e1,b1,e1", string.Join(",", owner.Log));
			Assert.Equal(2, sm.getState());
		}

		[Fact]
		public void StateIndexOutOfRangeThrowsAfterStoringIt()
		{
			var sm = new CStateManager<Owner>(new Owner(), 3);
			// An index beyond the slots throws, but getState still reports 5 afterwards.
			Assert.Throws<IndexOutOfRangeException>(() => sm.setState(5));
			Assert.Equal(5, sm.getState());
		}

		[Fact]
		public void FsmSetSkipsHooksAndDestroyEndsButKeepsTheState()
		{
			var owner = new Owner();
			var fsm = new CFSM<Owner>(owner);
			var a = new State("a");
			// _set installs the state without calling begin, and destroy calls end while getState
			// keeps returning that state.
			fsm._set(a);
			fsm.update();
			fsm.destroy();
			Assert.Equal("ua,ea", string.Join(",", owner.Log));
			Assert.Same(a, fsm.getState());
		}
	}
}
