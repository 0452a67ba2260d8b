/// <summary>
/// Holds string constants, each equal to its identifier, including eight buttons Btn_1 to Btn_8,
/// and a helper that appends an index to "Btn_": 5 gives "Btn_5".
/// </summary>
public static class PresentUI_WindowObjName
{
	public const string Window = "Window";
	public const string BtnGroup = "BtnGroup";
	public const string Btn_1 = "Btn_1";
	public const string Label = "Label";
	public const string Btn_6 = "Btn_6";
	public const string Btn_5 = "Btn_5";
	public const string Btn_3 = "Btn_3";
	public const string Btn_2 = "Btn_2";
	public const string Btn_4 = "Btn_4";
	public const string Btn_7 = "Btn_7";
	public const string Btn_8 = "Btn_8";
	public const string Title = "Title";
	public const string Sprite = "Sprite";
	public const string CloseBtn = "CloseBtn";

	/// <summary>
	/// Numbering starts at 1, so 0 gives "Btn_0", which is not declared.
	/// </summary>
	public static string Get_Btn_X(object arg0)
	{
		return string.Format("Btn_{0}", arg0);
	}
};
