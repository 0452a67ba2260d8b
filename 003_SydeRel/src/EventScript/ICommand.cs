using System;

namespace SydeRel.EventScript
{
	/// <summary>
	/// One script command as CommandController runs it: Start once, Update while not IsEnd, then
	/// Dispose.
	/// </summary>
	public interface ICommand : IDisposable
	{
		bool IsEnd { get; }
		void Start();
		void Update();
	}
}
