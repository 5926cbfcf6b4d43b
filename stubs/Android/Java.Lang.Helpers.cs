// Stand-in for Mono.Android's Java.Lang namespace, the rest the platform helpers use: Java's
// exceptions (catchable as .NET exceptions, as in Xamarin.Android) and character sequences.
namespace Java.Lang
{
    public interface ICharSequence
    {
    }

    public class Throwable : System.Exception
    {
        public Throwable(string message) : base(message)
        {
        }
    }

    public class Exception : Throwable
    {
        public Exception(string message) : base(message)
        {
        }
    }

    public class RuntimeException : Exception
    {
        public RuntimeException(string message) : base(message)
        {
        }
    }

    public class IllegalStateException : RuntimeException
    {
        public IllegalStateException(string message) : base(message)
        {
        }
    }

    public class IllegalArgumentException : RuntimeException
    {
        public IllegalArgumentException(string message) : base(message)
        {
        }
    }
}
