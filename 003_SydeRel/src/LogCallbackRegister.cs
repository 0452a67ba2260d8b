/*
 * Relays each Unity log message to the LogCallback event, registering with Application once when
 * the class is first used.
 */
using UnityEngine;

namespace SydeRel
{
	public static class LogCallbackRegister
	{
		static LogCallbackRegister()
		{
			LogCallback = (a, b, c) => {};
			Application.RegisterLogCallback( HandleLog );
		}

		public static event Application.LogCallback LogCallback;
		   
		private static void HandleLog( string condition, string stackTrace, LogType type )
		{
			LogCallback.Invoke( condition, stackTrace, type );
		}
	}
}
