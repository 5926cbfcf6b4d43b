using Android.Security.Keystore;

using AndroidX.Core.Hardware.Fingerprint;

using Java.Security;

using Javax.Crypto;

namespace ElvoRa.Droid.Helpers
{
    /// <summary>
    /// Builds the crypto object a fingerprint prompt authenticates: an AES cipher ready to encrypt
    /// with the app's key in the AndroidKeyStore, made on first use and used only after the user
    /// authenticates.
    /// </summary>
    public class CryptoObjectHelper
    {
        private static readonly string KEYSTORE_NAME = "AndroidKeyStore";
        private static readonly string KEY_NAME = "fingerprint_key";

        public FingerprintManagerCompat.CryptoObject BuildCryptoObject()
        {
            KeyStore keyStore = KeyStore.GetInstance(KEYSTORE_NAME);
            keyStore.Load(null);
            if (!keyStore.ContainsAlias(KEY_NAME))
            {
                KeyGenerator keyGenerator = KeyGenerator.GetInstance("AES", KEYSTORE_NAME);
                keyGenerator.Init(new KeyGenParameterSpec.Builder(KEY_NAME, KeyStorePurpose.Encrypt | KeyStorePurpose.Decrypt)
                    .SetBlockModes("CBC")
                    .SetEncryptionPaddings("PKCS7Padding")
                    .SetUserAuthenticationRequired(true)
                    .Build());
                keyGenerator.GenerateKey();
            }

            Cipher cipher = Cipher.GetInstance("AES/CBC/PKCS7Padding");
            cipher.Init(CipherMode.EncryptMode, keyStore.GetKey(KEY_NAME, null));

            return new FingerprintManagerCompat.CryptoObject(cipher);
        }
    }
}
