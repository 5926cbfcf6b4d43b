// Stand-in for Mono.Android's Javax.Crypto namespace: AES keys, plain or held by the
// AndroidKeyStore, and an AES cipher ("AES/<ECB|CBC>/<PKCS7Padding|PKCS5Padding|NoPadding>") that
// encrypts, done with .NET's Aes.
using System;
using System.Security.Cryptography;
using Android;
using Android.Security.Keystore;
using Java.Security;
using Java.Security.Spec;

namespace Javax.Crypto
{
    public interface ISecretKey : IKey
    {
    }

    public enum CipherMode
    {
        EncryptMode = 1,
        DecryptMode = 2
    }

    public class KeyGenerator : Java.Lang.Object
    {
        private readonly bool androidKeyStore;
        private KeyGenParameterSpec spec;

        private KeyGenerator(bool androidKeyStore)
        {
            this.androidKeyStore = androidKeyStore;
        }

        public static KeyGenerator GetInstance(string algorithm) => GetInstance(algorithm, null);

        /// <summary>The "AndroidKeyStore" provider makes keys that the device's key store holds.</summary>
        public static KeyGenerator GetInstance(string algorithm, string provider)
        {
            if (!string.Equals(algorithm, "AES", StringComparison.OrdinalIgnoreCase))
                throw new NoSuchAlgorithmException(algorithm + " KeyGenerator not available");
            return new KeyGenerator(provider == "AndroidKeyStore");
        }

        public void Init(IAlgorithmParameterSpec @params) => spec = (KeyGenParameterSpec)@params;

        /// <summary>
        /// A new random 128-bit key, Android's default size. An AndroidKeyStore key is stored under
        /// its spec's alias; one that needs the user's authentication needs a secure lock screen
        /// and an enrolled fingerprint.
        /// </summary>
        public ISecretKey GenerateKey()
        {
            if (!androidKeyStore)
                return new SecretKey(RandomNumberGenerator.GetBytes(16), null);
            if (spec == null)
                throw new Java.Lang.IllegalStateException("Not initialized");
            if (spec.IsUserAuthenticationRequired && (!HostDevice.SecureLockScreen || HostDevice.EnrolledFingerprints == 0))
                throw new Java.Lang.IllegalStateException("A secure lock screen and an enrolled fingerprint are needed to create keys requiring user authentication");
            var key = new SecretKey(RandomNumberGenerator.GetBytes(16), spec);
            KeyStore.AndroidKeyStore[spec.KeystoreAlias] = key;
            return key;
        }
    }

    internal class SecretKey : Java.Lang.Object, ISecretKey
    {
        public SecretKey(byte[] key, KeyGenParameterSpec spec)
        {
            Material = key;
            Spec = spec;
        }

        internal byte[] Material { get; }

        /// <summary>The spec of a key the AndroidKeyStore holds; null for a plain key.</summary>
        internal KeyGenParameterSpec Spec { get; }
    }

    public class Cipher : Java.Lang.Object
    {
        private readonly System.Security.Cryptography.CipherMode mode;
        private readonly PaddingMode padding;
        private readonly string[] transformation;
        private Aes aes;

        private Cipher(System.Security.Cryptography.CipherMode mode, PaddingMode padding, string[] transformation)
        {
            this.mode = mode;
            this.padding = padding;
            this.transformation = transformation;
        }

        /// <summary>The key the cipher was readied with.</summary>
        internal SecretKey Key { get; private set; }

        /// <summary>A fingerprint matched for this cipher, as its key may need.</summary>
        internal bool UserAuthenticated { get; set; }

        public static Cipher GetInstance(string transformation)
        {
            var parts = transformation.ToUpperInvariant().Split('/');
            if (parts.Length != 3 || parts[0] != "AES")
                throw new NoSuchAlgorithmException("Cannot find any provider supporting " + transformation);
            System.Security.Cryptography.CipherMode mode;
            PaddingMode padding;
            switch (parts[1])
            {
                case "ECB": mode = System.Security.Cryptography.CipherMode.ECB; break;
                case "CBC": mode = System.Security.Cryptography.CipherMode.CBC; break;
                default: throw new NoSuchAlgorithmException("Cannot find any provider supporting " + transformation);
            }
            switch (parts[2])
            {
                case "PKCS7PADDING":
                case "PKCS5PADDING": padding = PaddingMode.PKCS7; break;
                case "NOPADDING": padding = PaddingMode.None; break;
                default: throw new NoSuchAlgorithmException("Cannot find any provider supporting " + transformation);
            }
            return new Cipher(mode, padding, parts);
        }

        /// <summary>
        /// Readies the cipher with the key (CBC: with a new random IV). A key the AndroidKeyStore
        /// holds must allow encryption with this block mode and padding.
        /// </summary>
        public void Init(CipherMode opmode, IKey key)
        {
            if (opmode != CipherMode.EncryptMode)
                throw new NotSupportedException("This stand-in cipher only encrypts.");
            var secret = (SecretKey)key;
            if (secret.Spec?.Allows(KeyStorePurpose.Encrypt, transformation[1], transformation[2]) == false)
                throw new InvalidKeyException("The key does not allow " + string.Join("/", transformation));
            aes = Aes.Create();
            aes.Key = secret.Material;
            aes.IV = RandomNumberGenerator.GetBytes(16);
            Key = secret;
            UserAuthenticated = false;
        }

        public byte[] DoFinal(byte[] input)
        {
            if (aes == null)
                throw new Java.Lang.IllegalStateException("Cipher not initialized");
            if (Key.Spec?.IsUserAuthenticationRequired == true && !UserAuthenticated)
                throw new IllegalBlockSizeException("Key user not authenticated");
            if (padding == PaddingMode.None && input.Length % 16 != 0)
                throw new IllegalBlockSizeException("error:1e00006a:Cipher functions:OPENSSL_internal:DATA_NOT_MULTIPLE_OF_BLOCK_LENGTH");
            return mode == System.Security.Cryptography.CipherMode.ECB
                ? aes.EncryptEcb(input, padding)
                : aes.EncryptCbc(input, aes.IV, padding);
        }
    }

    public class BadPaddingException : GeneralSecurityException
    {
        public BadPaddingException(string message) : base(message)
        {
        }
    }

    public class IllegalBlockSizeException : GeneralSecurityException
    {
        public IllegalBlockSizeException(string message) : base(message)
        {
        }
    }
}
