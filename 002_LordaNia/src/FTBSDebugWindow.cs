/// <summary>
/// Debug object window whose close button asks its parent, via SendMessage, to close the object
/// list.
/// </summary>
public class FTBSDebugWindow : DebugAsset.ObjectWindow
{
    private string		mCheatCommandText		= "touch";
    
    protected override void CloseButtonEvent()
    {
        this.transform.parent.SendMessage ("CloseObjectListWindow");
    }
};
