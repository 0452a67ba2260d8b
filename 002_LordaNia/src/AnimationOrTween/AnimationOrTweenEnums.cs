namespace AnimationOrTween
{
	/// <summary>
	/// What to do with the tween once it's finished.
	/// </summary>

	public enum DisableCondition
	{
		/// <summary>
		/// Values are signed to match Direction, so a finished tween's direction can be compared
		/// with this value directly.
		/// </summary>
		DisableAfterReverse = -1,
		DoNotDisable = 0,
		DisableAfterForward = 1,
	}

	/// <summary>
	/// Direction to play the tween in.
	/// </summary>

	public enum Direction
	{
		/// <summary>
		/// Toggle is zero, so its sign carries no direction of its own.
		/// </summary>
		Reverse = -1,
		Toggle = 0,
		Forward = 1,
	}
	
	/// <summary>
	/// What to do if the gameObject is currently disabled.
	/// </summary>

	public enum EnableCondition
	{
		DoNothing = 0,
		EnableThenPlay = 1,
	}

	/// <summary>
	/// Interaction trigger types.
	/// </summary>

	public enum Trigger
	{
		OnClick = 0,
		OnHover = 1,
		OnPress = 2,
		/// <summary>
		/// The True and False variants react to one edge of the state only, while the plain trigger
		/// reacts to both.
		/// </summary>
		OnHoverTrue = 3,
		OnHoverFalse = 4,
		OnPressTrue = 5,
		OnPressFalse = 6,
		OnActivate = 7,
		OnActivateTrue = 8,
		OnActivateFalse = 9,
		OnDoubleClick = 10,
		OnSelect = 11,
		OnSelectTrue = 12,
		OnSelectFalse = 13,
	}
}
