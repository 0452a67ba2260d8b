// Stands in for the Unity engine: TouchScreenKeyboard, the device's on-screen keyboard. It keeps the text it is given and edits.
namespace UnityEngine
{
	public enum TouchScreenKeyboardType
	{
		Default,
		ASCIICapable,
		NumbersAndPunctuation,
		URL,
		NumberPad,
		PhonePad,
		NamePhonePad,
		EmailAddress,
	}

	public class TouchScreenKeyboard
	{
		private TouchScreenKeyboard(string text)
		{
			this.text = text;
			active = true;
		}

		public static TouchScreenKeyboard Open(string text, TouchScreenKeyboardType keyboardType, bool autocorrection, bool multiline, bool secure, bool alert, string textPlaceholder)
		{
			return new TouchScreenKeyboard(text ?? string.Empty);
		}

		public string text { get; set; }

		public bool active { get; set; }

		/// <summary>True once the user has confirmed the text.</summary>
		public bool done { get; private set; }

		public bool wasCanceled { get; private set; }
	}
}
