/// <summary>
/// The game's text input; its callers use only what UIInput has.
/// </summary>
public class UIInputCustom : UIInput
{
}
