// Stand-in for Mono.Android's Java.Security namespace: keys and the root of the crypto exceptions.
namespace Java.Security
{
    public interface IKey
    {
        string Algorithm { get; }

        byte[] GetEncoded();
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
}
