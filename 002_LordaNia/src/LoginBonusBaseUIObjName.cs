/// <summary>
/// Five string constants equal to their identifiers; three share the Message prefix, and MenuBg
/// recurs across many lists.
/// </summary>
public static class LoginBonusBaseUIObjName
{
	public const string Message = "Message";	// Message
	public const string MessageWindow = "MessageWindow";	// MessageWindow
	public const string MessageLabel = "MessageLabel";	// MessageLabel
	public const string MessageChara = "MessageChara";	// MessageChara
	public const string MenuBg = "MenuBg";	// MenuBg
}
