/// <summary>
/// Holds one constant, Window, whose value is the text "Window".
/// </summary>
public static class UnitUIDetail_BackObjName
{
	public const string Window = "Window";
}
