/*
 * Repeatable attribute for any target, holding a title text with four edge values, a font size and
 * an RGB colour. When they are omitted, the edge values are zero, the size is 11 and each colour
 * channel is a grey of 0.705.
 */
using System;
using UnityEngine;



namespace SydeRel
{
    [AttributeUsage (AttributeTargets.All, AllowMultiple = true)]
    sealed public class TitleAttribute : PropertyAttribute {
        public string Text;
        public float Left, Top, Right, Bottom;
        public int FontSize;
        public float R, G, B;

        public TitleAttribute(string text, float left = 0, float top = 0, float right = 0, float bottom = 0, int fontSize = 11, float r = 0.705f, float g = 0.705f, float b = 0.705f ) {
            Text = text;
            Left = left;
            Top = top;
            Right = right;
            Bottom = bottom;
            FontSize = fontSize;

            R = r;
            G = g;
            B = b;
        }
    }
}
