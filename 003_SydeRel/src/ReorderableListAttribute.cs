/*
 * Property attribute holding one flag, doubleComponentRefSizeInChildren. It defaults to false and
 * can only be set through the constructor.
 */
using UnityEngine;



namespace SydeRel
{
    public class ReorderableListAttribute : PropertyAttribute {
        public bool doubleComponentRefSizeInChildren { get; private set; }

        public ReorderableListAttribute(bool doubleComponentRefSizeInChildren = false) {
            this.doubleComponentRefSizeInChildren = doubleComponentRefSizeInChildren;
        }
    }
}
