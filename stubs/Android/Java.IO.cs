// Stand-in for Mono.Android's Java.IO namespace: a file path on the device's storage (a real folder
// on this machine).
namespace Java.IO
{
    public class File : Java.Lang.Object
    {
        public File(string pathname)
        {
            Path = pathname;
        }

        public string Path { get; }

        public string AbsolutePath => System.IO.Path.GetFullPath(Path);

        /// <summary>Lets everyone read the file; false when there is no such file.</summary>
        public bool SetReadable(bool readable)
        {
            if (!System.IO.File.Exists(Path) && !System.IO.Directory.Exists(Path))
                return false;
            if (!System.OperatingSystem.IsWindows())
            {
                var mode = System.IO.File.GetUnixFileMode(Path);
                System.IO.File.SetUnixFileMode(Path, readable
                    ? mode | System.IO.UnixFileMode.UserRead | System.IO.UnixFileMode.GroupRead | System.IO.UnixFileMode.OtherRead
                    : mode & ~(System.IO.UnixFileMode.UserRead | System.IO.UnixFileMode.GroupRead | System.IO.UnixFileMode.OtherRead));
            }
            return true;
        }

        public override string ToString() => Path;
    }
}
