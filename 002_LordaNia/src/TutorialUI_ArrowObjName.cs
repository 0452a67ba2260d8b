/// <summary>
/// Holds one constant, Sprite, whose value is the text "Sprite".
/// </summary>
public static class TutorialUI_ArrowObjName
{
	public const string Sprite = "Sprite";
}
