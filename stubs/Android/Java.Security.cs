// Stand-in for Mono.Android's Java.Security namespace: keys, the device's key store
// ("AndroidKeyStore", the only type a device offers the app here) and the crypto exceptions.
using System.Collections.Generic;
namespace Java.Security
{
    public interface IKey
    {
    }

    /// <summary>
    /// The "AndroidKeyStore": keys the device holds for the app under an alias, until the device is
    /// reset. Its keys are made by the AndroidKeyStore KeyGenerator.
    /// </summary>
    public class KeyStore : Java.Lang.Object
    {
        internal static readonly Dictionary<string, IKey> AndroidKeyStore = new Dictionary<string, IKey>();

        private bool loaded;

        private KeyStore()
        {
        }

        public static KeyStore GetInstance(string type)
        {
            if (type != "AndroidKeyStore")
                throw new KeyStoreException(type + " not found");
            return new KeyStore();
        }

        public void Load(ILoadStoreParameter param) => loaded = true;

        public bool ContainsAlias(string alias) => Loaded().ContainsKey(alias);

        public IKey GetKey(string alias, char[] password) => Loaded().TryGetValue(alias, out var key) ? key : null;

        private Dictionary<string, IKey> Loaded() => loaded ? AndroidKeyStore : throw new KeyStoreException("Uninitialized keystore");

        public interface ILoadStoreParameter
        {
        }
    }

    public class GeneralSecurityException : Java.Lang.Exception
    {
        public GeneralSecurityException(string message) : base(message)
        {
        }
    }

    public class NoSuchAlgorithmException : GeneralSecurityException
    {
        public NoSuchAlgorithmException(string message) : base(message)
        {
        }
    }

    public class InvalidKeyException : GeneralSecurityException
    {
        public InvalidKeyException(string message) : base(message)
        {
        }
    }

    public class KeyStoreException : GeneralSecurityException
    {
        public KeyStoreException(string message) : base(message)
        {
        }
    }
}

namespace Java.Security.Spec
{
    public interface IAlgorithmParameterSpec
    {
    }
}
