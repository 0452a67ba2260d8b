// Stands in for NGUI: UIButton, the button component (its colour handling comes from UIButtonColor).
public class UIButton : UIButtonColor
{
}
