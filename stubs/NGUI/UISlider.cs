// Stands in for NGUI: UISlider, a progress bar the user can drag.
public class UISlider : UIProgressBar
{
}
