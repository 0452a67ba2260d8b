// Stands in for NGUI: UIFont, a bitmap font asset (nothing is drawn, so it carries no glyphs).
using UnityEngine;

public class UIFont : MonoBehaviour
{
}
