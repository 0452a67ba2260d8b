/// <summary>
/// These names must match the objects in the unit motion viewer's unit list item.
/// </summary>
public static class MV_Model_PL_ScrlItemObjName
{
	public const string Label = "Label";	// Label
}
