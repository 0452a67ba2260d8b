// Stands in for NGUI: UIDragScrollView, which marks an object as a handle for dragging a scroll view.
using UnityEngine;

public class UIDragScrollView : MonoBehaviour
{
	public UIScrollView scrollView;
}
