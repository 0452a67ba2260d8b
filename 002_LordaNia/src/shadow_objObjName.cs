/// <summary>
/// Names in the shadow prefab (shadow_obj.prefab): its first child is the shadow mesh that CharaShadow shows, hides and tints.
/// </summary>
public static class shadow_objObjName
{
	public const string shadow_mesh = "shadow_mesh";
}
