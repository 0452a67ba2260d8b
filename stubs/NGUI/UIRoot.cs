// Stands in for NGUI: UIRoot, the component that marks the top of a UI hierarchy.
using UnityEngine;

public class UIRoot : MonoBehaviour
{
}
