/*
 * Checks for and requests external-storage read and write permission. Checks use the stored
 * context, while requests and rationale lookups use MainActivity.Instance, so those need the
 * activity to exist.
 */
using Android.App;
using Android.Content.PM;

using AndroidX.Core.App;
using AndroidX.Core.Content;

using ElvoRa.Interfaces;

using Xamarin.Forms;

using Permission = Android.Content.PM.Permission;

[assembly: Dependency(typeof(ElvoRa.Droid.Helpers.PermissionHelper))]
namespace ElvoRa.Droid.Helpers
{
    public class PermissionHelper : IPermissionHelper
    {
        Android.Content.Context context;

        public PermissionHelper()
        {
            context = MainActivity.Instance.ApplicationContext;
        }

        public PermissionHelper(Android.Content.Context context)
        {
            this.context = context;
        }

        public bool HasPermission()
        {
            // Both permissions must be granted; either one alone gives false.
            if (ContextCompat.CheckSelfPermission(context, Android.Manifest.Permission.ReadExternalStorage) == Permission.Granted &&
                ContextCompat.CheckSelfPermission(context, Android.Manifest.Permission.WriteExternalStorage) == Permission.Granted)
                return true;
            else
                return false;
        }

        public void RequestPermission(System.Action<bool> requestCallback)
        {
            MainActivity activity = MainActivity.Instance;

            string[] permissions = new string[] { Android.Manifest.Permission.ReadExternalStorage, Android.Manifest.Permission.WriteExternalStorage };

            // The callback is kept in a static slot on MainActivity and paired with the
            // REQUEST_STORAGE code, so a second request made before the first is answered replaces
            // the earlier callback.
            MainActivity.RequestCallback = requestCallback;
            ActivityCompat.RequestPermissions(activity, permissions, MainActivity.REQUEST_STORAGE);
        }

        public bool ShouldAskPermission()
        {
            MainActivity activity = MainActivity.Instance;

            // True only when Android advises a rationale for both permissions; if only one needs
            // it, the result is false.
            if (ActivityCompat.ShouldShowRequestPermissionRationale(activity, Android.Manifest.Permission.ReadExternalStorage) &&
                ActivityCompat.ShouldShowRequestPermissionRationale(activity, Android.Manifest.Permission.WriteExternalStorage))
                return true;
            else
                return false;
        }
    }
}
