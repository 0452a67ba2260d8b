/*
 * Property attribute carrying a display label string for an inspector drawer.
 */
using UnityEngine;



namespace SydeRel
{
    sealed public class LabelAttribute : PropertyAttribute {
        public string Label;

        public LabelAttribute(string label) {
            Label = label;
        }
    }
}
