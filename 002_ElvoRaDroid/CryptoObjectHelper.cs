using AndroidX.Core.Hardware.Fingerprint;

using Javax.Crypto;

namespace ElvoRa.Droid.Helpers
{
    /// <summary>
    /// Builds the crypto object a fingerprint prompt authenticates: an AES cipher ready to encrypt
    /// with a new key.
    /// </summary>
    public class CryptoObjectHelper
    {
        public FingerprintManagerCompat.CryptoObject BuildCryptoObject()
        {
            ISecretKey key = KeyGenerator.GetInstance("AES").GenerateKey();

            Cipher cipher = Cipher.GetInstance("AES/CBC/PKCS7Padding");
            cipher.Init(CipherMode.EncryptMode, key);

            return new FingerprintManagerCompat.CryptoObject(cipher);
        }
    }
}
