/*
 * Empty marker added to each direct child of a legacy effect.
 */
using UnityEngine;

public class EffectLegacyChild : MonoBehaviour
{
}
