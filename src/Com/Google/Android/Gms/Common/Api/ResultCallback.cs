/*
 * Callback that receives a finished result, with the result type limited to implementations of
 * Result.
 */
namespace Com.Google.Android.Gms.Common.Api
{
	public interface ResultCallback<R>
		where R : Result 
	{
		void onResult(R arg_Result_1);
	}
}
