/*
 * Field attribute naming a callback method by string for an inspector drawer to look up; one field
 * may carry several.
 */
using System;
using UnityEngine;



namespace SydeRel
{
    [AttributeUsage (AttributeTargets.Field, Inherited = true, AllowMultiple = true)]
    sealed public class ChangeCheckCallbackAttribute : PropertyAttribute {
        public string CallbackName;

        public ChangeCheckCallbackAttribute( string callbackName )
        {
            CallbackName = callbackName;
        }
    }
}
