/*
 * Status codes: Success is 0; the three failure codes are 100 to 102.
 */
namespace Kayac.Lobi.SDK
{
	public enum APIStatusCode
	{		
		Success = 0,
		NetworkError = 100,
		ResponseError = 101,
		FatalError = 102,
	}
}
