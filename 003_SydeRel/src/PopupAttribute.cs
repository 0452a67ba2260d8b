/*
 * Property attribute holding the choices passed as params; the constructor leaves Label null.
 */
using System.Collections.Generic;
using UnityEngine;



namespace SydeRel
{
    sealed public class PopupAttribute : PropertyAttribute {
        public string Label;
        public object[] List;

        public PopupAttribute(params object[] list) {
            List = list;
        }
    }
}
