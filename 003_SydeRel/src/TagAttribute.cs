/*
 * Property attribute with an optional label, which is null when none is given.
 */
using UnityEngine;



namespace SydeRel
{
    sealed public class TagAttribute : PropertyAttribute {
        public string Label;

        public TagAttribute(string label = null) {
            Label = label;
        }
    }
}
