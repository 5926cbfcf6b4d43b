// Stand-in for Mono.Android's Javax.Crypto namespace: AES keys and an AES cipher
// ("AES/<ECB|CBC>/<PKCS7Padding|PKCS5Padding|NoPadding>") that encrypts, done with .NET's Aes.
using System;
using System.Security.Cryptography;
using Java.Security;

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
        private readonly string algorithm;

        private KeyGenerator(string algorithm)
        {
            this.algorithm = algorithm;
        }

        public static KeyGenerator GetInstance(string algorithm)
        {
            if (!string.Equals(algorithm, "AES", StringComparison.OrdinalIgnoreCase))
                throw new NoSuchAlgorithmException(algorithm + " KeyGenerator not available");
            return new KeyGenerator(algorithm);
        }

        /// <summary>A new random 128-bit key, Android's default size.</summary>
        public ISecretKey GenerateKey() => new SecretKey(algorithm, RandomNumberGenerator.GetBytes(16));

        private class SecretKey : Java.Lang.Object, ISecretKey
        {
            private readonly byte[] key;

            public SecretKey(string algorithm, byte[] key)
            {
                Algorithm = algorithm;
                this.key = key;
            }

            public string Algorithm { get; }

            public byte[] GetEncoded() => (byte[])key.Clone();
        }
    }

    public class Cipher : Java.Lang.Object
    {
        private readonly System.Security.Cryptography.CipherMode mode;
        private readonly PaddingMode padding;
        private Aes aes;

        private Cipher(System.Security.Cryptography.CipherMode mode, PaddingMode padding)
        {
            this.mode = mode;
            this.padding = padding;
        }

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
            return new Cipher(mode, padding);
        }

        /// <summary>Readies the cipher with the key (CBC: with a new random IV).</summary>
        public void Init(CipherMode opmode, IKey key)
        {
            if (opmode != CipherMode.EncryptMode)
                throw new NotSupportedException("This stand-in cipher only encrypts.");
            aes = Aes.Create();
            aes.Key = key.GetEncoded();
            aes.IV = RandomNumberGenerator.GetBytes(16);
        }

        public byte[] DoFinal(byte[] input)
        {
            if (aes == null)
                throw new Java.Lang.IllegalStateException("Cipher not initialized");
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
