/*
 * Property attribute with an optional label and an EnableOnly flag, which is true when it is not
 * given.
 */
using UnityEngine;



namespace SydeRel
{
    sealed public class SceneNameAttribute : PropertyAttribute {
        public string Label;
        public bool EnableOnly;

        public SceneNameAttribute(string label = null, bool enableOnly = true) {
            Label = label;
            EnableOnly = enableOnly;
        }
    }
}
