// Stand-in for AndroidX.Core (Xamarin.AndroidX.Core): permission checks and requests, the
// FileProvider, the fingerprint manager and its cancellation signal. The device behind them is
// HostDevice: permissions are granted only as the user granted them, the permission dialog gives
// the user's answer to the activity, and a fingerprint prompt waits for a touch of the sensor.
using System.Linq;
using Android;
using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.OS;
using Javax.Crypto;

namespace AndroidX.Core.App
{
    public static class ActivityCompat
    {
        /// <summary>
        /// Shows the permission dialog for the permissions not yet granted and hands the answers to
        /// the activity's OnRequestPermissionsResult.
        /// </summary>
        public static void RequestPermissions(Activity activity, string[] permissions, int requestCode)
        {
            var results = permissions.Select(permission =>
            {
                if (!HostDevice.GrantedPermissions.Contains(permission))
                {
                    if (!HostDevice.UserGrantsPermissions)
                    {
                        HostDevice.DeniedPermissions.Add(permission);
                        return Permission.Denied;
                    }
                    HostDevice.GrantedPermissions.Add(permission);
                    HostDevice.DeniedPermissions.Remove(permission);
                }
                return Permission.Granted;
            }).ToArray();
            activity.OnRequestPermissionsResult(requestCode, permissions, results);
        }

        /// <summary>True when the user refused the permission before and it is still not granted.</summary>
        public static bool ShouldShowRequestPermissionRationale(Activity activity, string permission) =>
            HostDevice.DeniedPermissions.Contains(permission) && !HostDevice.GrantedPermissions.Contains(permission);
    }
}

namespace AndroidX.Core.Content
{
    public static class ContextCompat
    {
        public static Permission CheckSelfPermission(Context context, string permission) =>
            HostDevice.GrantedPermissions.Contains(permission) ? Permission.Granted : Permission.Denied;
    }

    /// <summary>
    /// Shares the app's files through content:// Uris under the provider's authority; its paths
    /// resource (Resources/xml/file_paths.xml) names the external storage as the root "external".
    /// </summary>
    public class FileProvider : Java.Lang.Object
    {
        public static Android.Net.Uri GetUriForFile(Context context, string authority, Java.IO.File file)
        {
            var relative = System.IO.Path.GetRelativePath(Environment.ExternalStorageDirectory.AbsolutePath, file.AbsolutePath);
            if (relative.StartsWith("..") || System.IO.Path.IsPathRooted(relative))
                throw new Java.Lang.IllegalArgumentException("Failed to find configured root that contains " + file.AbsolutePath);
            return Android.Net.Uri.Parse("content://" + authority + "/external/" + relative.Replace('\\', '/'));
        }
    }
}

namespace AndroidX.Core.OS
{
    public class CancellationSignal : Java.Lang.Object
    {
        public bool IsCanceled { get; private set; }

        public void Cancel() => IsCanceled = true;
    }
}

namespace AndroidX.Core.Hardware.Fingerprint
{
    public class FingerprintManagerCompat : Java.Lang.Object
    {
        private static (CryptoObject crypto, AndroidX.Core.OS.CancellationSignal cancel, AuthenticationCallback callback) session;

        private FingerprintManagerCompat()
        {
        }

        public static FingerprintManagerCompat From(Context context) => new FingerprintManagerCompat();

        public bool IsHardwareDetected => HostDevice.HasFingerprintSensor;

        public bool HasEnrolledFingerprints => HostDevice.HasFingerprintSensor && HostDevice.EnrolledFingerprints > 0;

        /// <summary>
        /// Starts listening on the sensor; a device without one does nothing. The cipher's key must
        /// be one the AndroidKeyStore holds.
        /// </summary>
        public void Authenticate(CryptoObject crypto, int flags, AndroidX.Core.OS.CancellationSignal cancel, AuthenticationCallback callback, Handler handler)
        {
            if (!IsHardwareDetected)
                return;
            if (crypto?.Cipher != null && !Java.Security.KeyStore.AndroidKeyStore.ContainsValue(crypto.Cipher.Key))
                throw new Java.Lang.IllegalArgumentException("Crypto primitive not backed by AndroidKeyStore provider");
            session = (crypto, cancel, callback);
        }

        /// <summary>A finger on the sensor: the listening prompt, unless cancelled, hears whether it matched.</summary>
        internal static void Touch(bool match)
        {
            var current = session;
            if (match)
                session = default;
            if (current.callback == null || current.cancel?.IsCanceled == true)
                return;
            if (match && current.crypto?.Cipher != null)
                current.crypto.Cipher.UserAuthenticated = true;
            if (match)
                current.callback.OnAuthenticationSucceeded(new AuthenticationResult(current.crypto));
            else
                current.callback.OnAuthenticationFailed();
        }

        internal static void EndSession() => session = default;

        public class CryptoObject : Java.Lang.Object
        {
            public CryptoObject(Cipher cipher)
            {
                Cipher = cipher;
            }

            public Cipher Cipher { get; }
        }

        public class AuthenticationResult : Java.Lang.Object
        {
            public AuthenticationResult(CryptoObject crypto)
            {
                CryptoObject = crypto;
            }

            public CryptoObject CryptoObject { get; }
        }

        public abstract class AuthenticationCallback : Java.Lang.Object
        {
            public virtual void OnAuthenticationError(int errMsgId, Java.Lang.ICharSequence errString)
            {
            }

            public virtual void OnAuthenticationFailed()
            {
            }

            public virtual void OnAuthenticationHelp(int helpMsgId, Java.Lang.ICharSequence helpString)
            {
            }

            public virtual void OnAuthenticationSucceeded(AuthenticationResult result)
            {
            }
        }
    }
}
