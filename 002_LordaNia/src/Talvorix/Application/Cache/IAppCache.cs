/*
 * Cache contract whose Load hands the stored string to a callback instead of returning it.
 */
using System;

namespace Talvorix.Application.Cache
{
	public interface IAppCache
	{
		void Save( string key, string value );
		void Load( string key, Action<string> callback );
	}
}
