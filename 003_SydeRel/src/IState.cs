namespace SydeRel
{
	/// <summary>
	/// One state of a CFSM or CStateManager. The owner is passed to each hook, so one instance can
	/// serve any owner. Implementers write plain public methods; nothing here is virtual.
	/// </summary>
	public interface IState<T>
	{
		void begin(T that);
		void update(T that);
		void end(T that);
	}
}
