// Stand-in for Mono.Android's Android.OS namespace (Android does not run here): what the print
// adapter is handed.
namespace Android.OS
{
    public class CancellationSignal : Java.Lang.Object
    {
        public bool IsCanceled { get; private set; }

        public void Cancel() => IsCanceled = true;
    }

    /// <summary>An open file handed across processes; here, the print system's destination file.</summary>
    public class ParcelFileDescriptor : Java.Lang.Object
    {
        public ParcelFileDescriptor(Java.IO.FileDescriptor fileDescriptor)
        {
            FileDescriptor = fileDescriptor;
        }

        public Java.IO.FileDescriptor FileDescriptor { get; }
    }
}
