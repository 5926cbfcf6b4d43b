/*
 * Fingerprint authentication callback that runs the caller's action only after the cipher released
 * by the fingerprint finishes an operation on a fixed byte array. Errors, failed reads and help
 * messages are received and ignored.
 */
using System;

using Android.Util;

using AndroidX.Core.Hardware.Fingerprint;

namespace ElvoRa.Droid.Helpers
{
    internal class FingerprintAuthCallback : FingerprintManagerCompat.AuthenticationCallback
    {
        /// <summary>
        /// The caller's action, run at most once for each successful authentication.
        /// </summary>
        private readonly Action callback;
        private static readonly byte[] SECRET_BYTES = { 1, 2, 3, 4, 5, 6, 7, 8, 9 };
        private static readonly string TAG = "X: SimpleAuthCallbacks";

        public FingerprintAuthCallback(Action callback) : base()
        {
            this.callback = callback;
        }

        /// <summary>
        /// The caller is notified only when the result carries a cipher; with a null cipher the
        /// method returns without calling back.
        /// </summary>
        public override void OnAuthenticationSucceeded(FingerprintManagerCompat.AuthenticationResult result)
        {
            // Authenticated, encrypt the data here
            if (result.CryptoObject.Cipher != null)
            {
                try
                {
                    // DoFinal proves that the key unlocked by the fingerprint can be used. If it
                    // throws a padding or block-size error, the error is logged and the callback
                    // is skipped.
                    result.CryptoObject.Cipher.DoFinal(SECRET_BYTES);
                    callback.Invoke();
                }
                catch (Javax.Crypto.BadPaddingException e)
                {
                    Log.Error(TAG, "Failed to encrypt the data with the generated key." + e);
                }
                catch (Javax.Crypto.IllegalBlockSizeException e)
                {
                    Log.Error(TAG, "Failed to encrypt the data with the generated key." + e);
                }
            }
        }

        public override void OnAuthenticationError(int errMsgId, Java.Lang.ICharSequence errString)
        {
        }

        public override void OnAuthenticationFailed()
        {
        }

        public override void OnAuthenticationHelp(int helpMsgId, Java.Lang.ICharSequence helpString)
        {
        }
    }
}
