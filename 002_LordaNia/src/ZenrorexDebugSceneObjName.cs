/// <summary>
/// These names must match the objects in the sound and save test scene.
/// </summary>
public static class ZenrorexDebugSceneObjName
{
	public const string Panel1 = "Panel1";	// Panel1 (Label: the time)
	public const string Panel2 = "Panel2";	// Panel2 (Label: the saved UUID)
	public const string Panel3 = "Panel3";	// Panel3
	public const string bgm = "bgm";	// bgm (its text names the cue; bgmbutton, stopbutton)
	public const string jingle = "jingle";	// jingle (jinglebutton)
	public const string se = "se";	// se (sebutton)
}
