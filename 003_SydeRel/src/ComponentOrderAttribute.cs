/*
 * Class attribute holding either a numeric order or a Type. The constructor used sets
 * ComponentOrderType to show which of Order or Type applies, and the other field keeps its
 * default.
 */
using System;



namespace SydeRel
{
    [AttributeUsage (AttributeTargets.Class)]
    sealed public class ComponentOrderAttribute : System.Attribute {
        public uint Order;
        public Type Type;
        public ComponentOrderType ComponentOrderType = ComponentOrderType.Number;

        public ComponentOrderAttribute(uint order) {
            Order = order;
            ComponentOrderType = ComponentOrderType.Number;
        }
        public ComponentOrderAttribute(Type type) {
            Type = type;
            ComponentOrderType = ComponentOrderType.Type;
        }
    }
}
