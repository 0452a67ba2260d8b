// Stands in for the Unity engine: WWWForm, form fields sent as a urlencoded POST body.
using System.Collections;
using System.Collections.Generic;
using System.Text;

namespace UnityEngine
{
	public class WWWForm
	{
		private readonly List<KeyValuePair<string, string>> mFields = new List<KeyValuePair<string, string>>();

		public void AddField(string fieldName, string value)
		{
			mFields.Add(new KeyValuePair<string, string>(fieldName, value ?? string.Empty));
		}

		public void AddField(string fieldName, int i)
		{
			AddField(fieldName, i.ToString());
		}

		/// <summary>The fields as name=value pairs joined by '&amp;', each part escaped as WWW.EscapeURL does.</summary>
		public byte[] data
		{
			get {
				var sb = new StringBuilder();
				foreach (var f in mFields) {
					if (sb.Length > 0) {
						sb.Append('&');
					}
					sb.Append(WWW.EscapeURL(f.Key)).Append('=').Append(WWW.EscapeURL(f.Value));
				}
				return Encoding.UTF8.GetBytes(sb.ToString());
			}
		}

		public Hashtable headers
		{
			get { return new Hashtable { { "Content-Type", "application/x-www-form-urlencoded" } }; }
		}
	}
}
