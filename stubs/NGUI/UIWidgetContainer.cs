// Stands in for NGUI: UIWidgetContainer, the base of components that arrange or drive widgets.
using UnityEngine;

public abstract class UIWidgetContainer : MonoBehaviour
{
}
