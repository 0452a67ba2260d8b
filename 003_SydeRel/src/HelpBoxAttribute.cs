/*
 * Field attribute holding a message and a HelpBoxType. The order argument goes into
 * PropertyAttribute.order, which Unity uses to sort several drawer attributes on the same field.
 */
using System;
using UnityEngine;



namespace SydeRel
{
    [AttributeUsage (AttributeTargets.Field, Inherited = true, AllowMultiple = true)]
    sealed public class HelpBoxAttribute : PropertyAttribute {
        public string Message;
        public HelpBoxType Type;

        public HelpBoxAttribute(string message, HelpBoxType type = HelpBoxType.None, int order = 0) {
            Message = message;
            Type = type;
            this.order = order;
        }
    }
}
