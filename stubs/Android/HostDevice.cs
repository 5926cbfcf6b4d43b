// The device the Android host stand-in runs on (not an Android API): plain settable state that a
// test or the example sets, as a person would set up a phone. Out of the box it is a device with
// nothing enrolled, pushed, scanned or granted, no key stored, no secure lock screen and no app
// that opens files.
// Its storage is a real folder on this machine.
using System.Collections.Generic;
using System.IO;
using Android.Content;
using Android.OS;

namespace Android
{
    public static class HostDevice
    {
        /// <summary>The folder that holds the device's storage.</summary>
        public static string Root { get; set; } = Path.Combine(Path.GetTempPath(), "android-device");

        /// <summary>Permissions the user has granted the app.</summary>
        public static HashSet<string> GrantedPermissions { get; } = new HashSet<string>();

        /// <summary>Permissions the user has refused in the permission dialog (Android then shows a rationale).</summary>
        public static HashSet<string> DeniedPermissions { get; } = new HashSet<string>();

        /// <summary>What the user answers in the permission dialog.</summary>
        public static bool UserGrantsPermissions { get; set; }

        public static bool HasFingerprintSensor { get; set; }

        public static int EnrolledFingerprints { get; set; }

        /// <summary>A PIN, pattern or password locks the screen.</summary>
        public static bool SecureLockScreen { get; set; }

        /// <summary>The managed configuration that device management (EMM) pushed to the app.</summary>
        public static Bundle ApplicationRestrictions { get; set; } = new Bundle();

        /// <summary>MIME types that an installed app opens with ACTION_VIEW.</summary>
        public static HashSet<string> ViewerMimeTypes { get; } = new HashSet<string>();

        /// <summary>Activities the app has started, in order.</summary>
        public static List<Intent> StartedActivities { get; } = new List<Intent>();

        /// <summary>What the camera sees while the barcode scanner is open; null: nothing (the user backs out).</summary>
        public static ZXing.LuminanceSource CameraFrame { get; set; }

        /// <summary>The user touches the fingerprint sensor with an enrolled finger or another one.</summary>
        public static void TouchFingerprintSensor(bool enrolledFinger) =>
            AndroidX.Core.Hardware.Fingerprint.FingerprintManagerCompat.Touch(enrolledFinger && EnrolledFingerprints > 0);

        /// <summary>
        /// Starts the app's process as Android's runtime does: HOME is the app's private files
        /// folder, where the personal folder (SpecialFolder.MyDocuments) lies; .NET on Linux finds
        /// it as HOME/Documents.
        /// </summary>
        internal static void StartProcess()
        {
            var files = Path.Combine(Root, "data", "data", "app", "files");
            Directory.CreateDirectory(Path.Combine(files, "Documents"));
            System.Environment.SetEnvironmentVariable("HOME", files);
        }

        /// <summary>Back to the device out of the box (the storage folder is kept).</summary>
        public static void Reset()
        {
            GrantedPermissions.Clear();
            DeniedPermissions.Clear();
            UserGrantsPermissions = false;
            HasFingerprintSensor = false;
            EnrolledFingerprints = 0;
            SecureLockScreen = false;
            ApplicationRestrictions = new Bundle();
            ViewerMimeTypes.Clear();
            StartedActivities.Clear();
            CameraFrame = null;
            Java.Security.KeyStore.AndroidKeyStore.Clear();
            AndroidX.Core.Hardware.Fingerprint.FingerprintManagerCompat.EndSession();
        }
    }
}
