/*
 * Attaches a display label string to a field or an enum type for an inspector drawer.
 */
using System;
using UnityEngine;



namespace SydeRel
{
    [AttributeUsage (AttributeTargets.Field | AttributeTargets.Enum)]
    sealed public class EnumLabelAttribute : PropertyAttribute {
        public string Label;

        public EnumLabelAttribute(string label) {
            Label = label;
        }
    }
}
