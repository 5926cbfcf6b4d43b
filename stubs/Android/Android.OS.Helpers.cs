// Stand-in for Mono.Android's Android.OS namespace, the members the platform helpers use: the
// external storage (a real folder under HostDevice.Root) and its standard folders.
using System.IO;

namespace Android.OS
{
    public static class Environment
    {
        public static string DirectoryDownloads => "Download";

        public static string DirectoryPictures => "Pictures";

        /// <summary>The shared external storage, with its standard Download folder, as a device has it.</summary>
        public static Java.IO.File ExternalStorageDirectory
        {
            get
            {
                var path = Path.Combine(HostDevice.Root, "storage", "emulated", "0");
                Directory.CreateDirectory(Path.Combine(path, DirectoryDownloads));
                return new Java.IO.File(path);
            }
        }
    }

    /// <summary>Runs callbacks on a thread's looper.</summary>
    public class Handler : Java.Lang.Object
    {
    }

    /// <summary>Thrown when a file:// Uri leaves the app (Android 7 and later).</summary>
    public class FileUriExposedException : Java.Lang.RuntimeException
    {
        public FileUriExposedException(string message) : base(message)
        {
        }
    }
}
