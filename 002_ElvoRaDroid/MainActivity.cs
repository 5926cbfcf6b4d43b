using System;
using System.Linq;

using Android.App;
using Android.Content.PM;
using Android.OS;

using Xamarin.Forms;
using Xamarin.Forms.Platform.Android;

using ZXing.Mobile;

namespace ElvoRa.Droid
{
    /// <summary>
    /// The activity Android starts: it brings up Xamarin.Forms and the barcode scanner and loads the
    /// app, and is reachable through Instance for the helpers that need the activity.
    /// </summary>
    [Activity(Label = "ElvoRa", MainLauncher = true)]
    public class MainActivity : FormsAppCompatActivity
    {
        public const int REQUEST_STORAGE = 1;

        public static MainActivity Instance { get; private set; }

        /// <summary>Receives the answer to the storage permission request: true when all were granted.</summary>
        public static Action<bool> RequestCallback { get; set; }

        protected override void OnCreate(Bundle bundle)
        {
            base.OnCreate(bundle);

            Instance = this;

            Forms.Init(this, bundle);
            MobileBarcodeScanner.Initialize(Application);
            LoadApplication(new FenbeRo());
        }

        public override void OnRequestPermissionsResult(int requestCode, string[] permissions, Permission[] grantResults)
        {
            if (requestCode == REQUEST_STORAGE)
                RequestCallback?.Invoke(grantResults.Length > 0 && grantResults.All(result => result == Permission.Granted));
            ZXing.Net.Mobile.Android.PermissionsHandler.OnRequestPermissionsResult(requestCode, permissions, grantResults);

            base.OnRequestPermissionsResult(requestCode, permissions, grantResults);
        }
    }
}
