namespace SydeRel
{
	/// <summary>
	/// Which ComponentOrderAttribute constructor was used: Order holds a number, or Type a type.
	/// </summary>
	public enum ComponentOrderType
	{
		Number,
		Type,
	}
}
