// Stand-in for Mono.Android's Android.Security.Keystore namespace: what a key made in the
// AndroidKeyStore may be used for. The key store holds the spec with the key; a cipher is readied
// only for the purposes, block modes and paddings it names, and a key that needs the user's
// authentication encrypts only after a fingerprint matched.
using System;
using System.Linq;
using Java.Security.Spec;

namespace Android.Security.Keystore
{
    [Flags]
    public enum KeyStorePurpose
    {
        Encrypt = 1,
        Decrypt = 2
    }

    public sealed class KeyGenParameterSpec : Java.Lang.Object, IAlgorithmParameterSpec
    {
        private readonly KeyStorePurpose purposes;
        private readonly string[] blockModes;
        private readonly string[] paddings;

        private KeyGenParameterSpec(Builder builder)
        {
            KeystoreAlias = builder.alias;
            purposes = builder.purposes;
            blockModes = builder.blockModes;
            paddings = builder.paddings;
            IsUserAuthenticationRequired = builder.userAuthentication;
        }

        public string KeystoreAlias { get; }

        public bool IsUserAuthenticationRequired { get; }

        /// <summary>Whether the key may be used for this purpose with this block mode and padding.</summary>
        internal bool Allows(KeyStorePurpose purpose, string blockMode, string padding) =>
            purposes.HasFlag(purpose)
            && blockModes.Contains(blockMode, StringComparer.OrdinalIgnoreCase)
            && paddings.Contains(padding, StringComparer.OrdinalIgnoreCase);

        public sealed class Builder : Java.Lang.Object
        {
            internal readonly string alias;
            internal readonly KeyStorePurpose purposes;
            internal string[] blockModes = new string[0];
            internal string[] paddings = new string[0];
            internal bool userAuthentication;

            public Builder(string keystoreAlias, KeyStorePurpose purposes)
            {
                alias = keystoreAlias;
                this.purposes = purposes;
            }

            public Builder SetBlockModes(params string[] blockModes)
            {
                this.blockModes = blockModes;
                return this;
            }

            public Builder SetEncryptionPaddings(params string[] paddings)
            {
                this.paddings = paddings;
                return this;
            }

            public Builder SetUserAuthenticationRequired(bool required)
            {
                userAuthentication = required;
                return this;
            }

            public KeyGenParameterSpec Build() => new KeyGenParameterSpec(this);
        }
    }
}
