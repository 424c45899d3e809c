/*
 * Callback contract receiving integer results for two permission requests.
 */
namespace AppodealAds.Unity.Common
{
	public interface IPermissionGrantedListener
	{
		void accessCoarseLocationResponse(int result);
		void writeExternalStorageResponse(int result);
	}
}
