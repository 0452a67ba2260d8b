/*
 * Field attribute holding a button caption, the name of a method to call and the arguments to pass
 * to it, for an inspector drawer to read; one field may carry several.
 */
using System;
using UnityEngine;



namespace SydeRel
{
    [AttributeUsage (AttributeTargets.Field, Inherited = true, AllowMultiple = true)]
    sealed public class ButtonAttribute : PropertyAttribute {
        public string Text;
        public string Function;
        public object[] Parameters;

        public ButtonAttribute( string text, string function, params object[] parameters)
        {
            Function = function;
            Text = text;
            Parameters = parameters;
        }
    }
}
