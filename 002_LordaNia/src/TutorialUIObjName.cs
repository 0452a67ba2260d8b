/// <summary>
/// String constants whose values match their identifiers, from TutorialMessageWindow down to
/// TutorialArrow.
/// </summary>
public static class TutorialUIObjName
{
	public const string TutorialMessageWindow = "TutorialMessageWindow";
	public const string Frame = "Frame";
	public const string Chara = "Chara";
	public const string MessageLabel = "MessageLabel";
	public const string Next = "Next";
	public const string TutorialArrow = "TutorialArrow";
}
