/*
 * Fingerprint helper for the shared interface, offering capability checks and starting or
 * cancelling a fingerprint read. The checks query the fingerprint manager, the keyguard and the
 * permission state of the stored context, and they can be called in any order. ReadFingerprint
 * stores a cancellation signal that CancelFingerprintPrompt then uses, so cancelling works only
 * after a read has started.
 */
using System;

using Android.App;
using Android.Content;
using Android.Content.PM;

using AndroidX.Core.Content;
using AndroidX.Core.Hardware.Fingerprint;
using AndroidX.Core.OS;

using ElvoRa.Interfaces;

using FPM = AndroidX.Core.Hardware.Fingerprint.FingerprintManagerCompat;

[assembly: Xamarin.Forms.Dependency(typeof(ElvoRa.Droid.Helpers.FingerprintHelper))]
namespace ElvoRa.Droid.Helpers
{
    public class FingerprintHelper : IFingerprintHelper
    {
        private readonly Context context;

        /// <summary>
        /// Replaced on every ReadFingerprint call, so cancelling affects only the most recent
        /// prompt; null until the first read.
        /// </summary>
        private CancellationSignal cancellationSignal;

        public FingerprintHelper(Context context)
        {
            this.context = context;
        }

        public FingerprintHelper()
        {
            context = Application.Context;
        }

        public bool HasEnrolledFingerprints()
        {
            if (!FPM.From(context).HasEnrolledFingerprints)
                return false;
            else
                return true;
        }

        public bool HasFingerprintReader()
        {
            if (!FPM.From(context).IsHardwareDetected)
                return false;
            else
                return true;
        }

        public bool HasScreenLock()
        {
            // A secure keyguard, meaning a PIN, pattern or password, is what this check looks for.
            KeyguardManager keyguardManager = context.GetSystemService("keyguard") as KeyguardManager;
            if (!keyguardManager.IsKeyguardSecure)
                return false;
            else
                return true;
        }

        /// <summary>
        /// Only reports whether USE_FINGERPRINT is granted; it never requests it.
        /// </summary>
        public bool UserAcceptedFingerprintPermission()
        {
            // Check whether the user has granted your app the USE_FINGERPRINT permission
            if (ContextCompat.CheckSelfPermission(context, Android.Manifest.Permission.UseFingerprint) != Permission.Granted)
                return false;
            else
                return true;
        }

        public void ReadFingerprint(Action callback)
        {
            CryptoObjectHelper cryptoObjectHelper = new CryptoObjectHelper();

            cancellationSignal = new CancellationSignal();
            // The caller's action is wrapped so that it runs only after the cipher check in
            // FingerprintAuthCallback succeeds; flags are 0 and no handler is passed.
            FingerprintManagerCompat.From(context).Authenticate(cryptoObjectHelper.BuildCryptoObject(), 0, cancellationSignal, new FingerprintAuthCallback(callback), null);
        }

        public void CancelFingerprintPrompt()
        {
            cancellationSignal.Cancel();
        }
    }
}
