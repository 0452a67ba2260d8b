/// <summary>
/// Two string constants, Btn and Label, each holding its own identifier.
/// </summary>
public static class SubMenuStoryLogUI_ScrlItemObjName
{
	public const string Btn = "Btn";
	public const string Label = "Label";
}
