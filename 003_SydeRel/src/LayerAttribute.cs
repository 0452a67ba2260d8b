/*
 * Property attribute with an optional label, which is null when none is given.
 */
using UnityEngine;



namespace SydeRel
{
    sealed public class LayerAttribute : PropertyAttribute {
        public string Label;

        public LayerAttribute(string label = null) {
            Label = label;
        }
    }
}
