/*
 * Billing contract whose Restore, GetDetail and Buy report string results through callbacks;
 * GetDetail and Buy take separate success and failure callbacks.
 */
using System;

namespace BillingLibrary
{
	public interface IBilling
	{
		void Initialize();
		void ReceiptDestroy();
		void Restore( Action<string> action );
		void GetDetail( string item, Action<string> onSuccess, Action<string> onFailure );
		void GetDetail( string[] item, Action<string> onSuccess, Action<string> onFailure );
		void Buy( string item, Action<string> onSuccess, Action<string> onFailure );
	}
}
