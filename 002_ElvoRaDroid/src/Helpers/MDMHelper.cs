/*
 * Reads the app's managed configuration from the Android RestrictionsManager, which
 * device-management software can set. Both methods fetch the restrictions bundle again on each
 * call and look only at the "InitializationURL" key.
 */
using Android.App;
using Android.Content;

using ElvoRa.Interfaces;

[assembly: Xamarin.Forms.Dependency(typeof(ElvoRa.Droid.Helpers.MDMHelper))]
namespace ElvoRa.Droid.Helpers
{
    public class MDMHelper : IMDMHelper
    {
        public string GetInitializationURL()
        {
            RestrictionsManager restrictionsManager = Application.Context.GetSystemService(Context.RestrictionsService) as RestrictionsManager;
            Android.OS.Bundle bundle = restrictionsManager.ApplicationRestrictions;

            // Returns null when that restriction is absent, so a caller can tell a managed setup
            // from an unmanaged one.
            if (bundle.ContainsKey("InitializationURL"))
                return bundle.GetString("InitializationURL");
            else
                return null;
        }

        public bool HasMDMSettings()
        {
            RestrictionsManager restrictionsManager = Application.Context.GetSystemService(Context.RestrictionsService) as RestrictionsManager;
            Android.OS.Bundle bundle = restrictionsManager.ApplicationRestrictions;

            // True exactly when GetInitializationURL would find the key, even if its value is
            // empty.
            if (bundle.ContainsKey("InitializationURL"))
                return true;
            else
                return false;

        }
    }
}
