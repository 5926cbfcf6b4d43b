// Stand-in for ZXing.Net.Mobile (ZXing.Mobile): the camera barcode scanner. It needs the
// application (Initialize) and the CAMERA permission, which it asks for through the activity in
// front; the activity hands the answer on to PermissionsHandler. A refusal ends the scan without a
// result. The camera is HostDevice.CameraFrame; the real ZXing.Net decodes it. With nothing in
// view the user backs out and the scan ends without a result, as a cancelled scan does.
using System;
using System.Linq;
using System.Threading.Tasks;
using Android;
using Android.App;
using Android.Content.PM;
using AndroidX.Core.App;
using AndroidX.Core.Content;
using ZXing.Net.Mobile.Android;

namespace ZXing.Mobile
{
    public class MobileBarcodeScanningOptions
    {
    }

    public class MobileBarcodeScanner
    {
        private static Application application;

        public static void Initialize(Application app) => application = app;

        public string TopText { get; set; }

        public string BottomText { get; set; }

        public async Task<Result> Scan(MobileBarcodeScanningOptions options)
        {
            if (application == null)
                throw new InvalidOperationException("Call MobileBarcodeScanner.Initialize(Application) before scanning.");
            if (ContextCompat.CheckSelfPermission(application, Manifest.Permission.Camera) != Permission.Granted)
            {
                var answer = PermissionsHandler.Ask();
                ActivityCompat.RequestPermissions(application.CurrentActivity, new[] { Manifest.Permission.Camera }, PermissionsHandler.RequestCode);
                if (!await answer)
                    return null;
            }
            var frame = HostDevice.CameraFrame;
            return await Task.Run(() => frame == null ? null : new BarcodeReaderGeneric().Decode(frame));
        }
    }
}

namespace ZXing.Net.Mobile.Android
{
    /// <summary>Waits for the answer to the scanner's CAMERA request, which the activity hands on.</summary>
    public static class PermissionsHandler
    {
        internal const int RequestCode = 101;

        private static TaskCompletionSource<bool> pending;

        internal static Task<bool> Ask()
        {
            pending = new TaskCompletionSource<bool>();
            return pending.Task;
        }

        public static void OnRequestPermissionsResult(int requestCode, string[] permissions, Permission[] grantResults)
        {
            if (requestCode != RequestCode || pending == null)
                return;
            var answer = pending;
            pending = null;
            answer.SetResult(grantResults.Length > 0 && grantResults.All(result => result == Permission.Granted));
        }
    }
}
