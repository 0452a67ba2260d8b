/*
 * Facebook contract: Init takes a completion callback, Login a scope with FBResult callbacks, and
 * Feed plain callbacks.
 */
using System;

namespace SnsLibrary.Facebook 
{
	public interface IFacebook
	{
		bool IsInitCalled { get; }
		bool IsLoggedIn { get; }
		void Init( Action onInit );
		void Login( string scope, Action<FBResult> onSuccess, Action<FBResult> onFailure );
		void Feed( string message, Action onSuccess, Action onFailure );
	}
}
