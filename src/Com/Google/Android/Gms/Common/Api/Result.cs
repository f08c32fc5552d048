/*
 * Result contract whose single method returns the Status of an API call.
 */
namespace Com.Google.Android.Gms.Common.Api
{
	public interface Result 
	{
		Status getStatus();
	}
}
