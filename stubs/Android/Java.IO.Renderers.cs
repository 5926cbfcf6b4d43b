// Stand-in for Mono.Android's Java.IO namespace (Android does not run here): the byte streams the
// print adapter copies with, over real files, and the exceptions they throw.
using System.IO;

namespace Java.IO
{
    public class IOException : Java.Lang.Exception
    {
        public IOException(string message) : base(message)
        {
        }
    }

    public class FileNotFoundException : IOException
    {
        public FileNotFoundException(string message) : base(message)
        {
        }
    }

    /// <summary>A handle to an open file; here, the file's path.</summary>
    public sealed class FileDescriptor : Java.Lang.Object
    {
        public FileDescriptor(string path)
        {
            Path = path;
        }

        internal string Path { get; }
    }

    public abstract class InputStream : Java.Lang.Object
    {
        /// <summary>Reads into the buffer; -1 at the end of the stream.</summary>
        public abstract int Read(byte[] b);
    }

    public abstract class OutputStream : Java.Lang.Object
    {
        public abstract void Write(byte[] buffer, int offset, int count);
    }

    public class FileInputStream : InputStream
    {
        private readonly Stream stream;

        public FileInputStream(string name)
        {
            try
            {
                stream = System.IO.File.OpenRead(name);
            }
            catch (System.Exception e) when (e is System.IO.FileNotFoundException || e is DirectoryNotFoundException)
            {
                throw new FileNotFoundException(name + " (No such file or directory)");
            }
        }

        public override int Read(byte[] b)
        {
            var n = stream.Read(b, 0, b.Length);
            return n == 0 && b.Length > 0 ? -1 : n;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
                stream.Dispose();
            base.Dispose(disposing);
        }
    }

    public class FileOutputStream : OutputStream
    {
        private readonly Stream stream;

        public FileOutputStream(FileDescriptor fdObj)
        {
            stream = System.IO.File.Create(fdObj.Path);
        }

        public override void Write(byte[] buffer, int offset, int count) => stream.Write(buffer, offset, count);

        protected override void Dispose(bool disposing)
        {
            if (disposing)
                stream.Dispose();
            base.Dispose(disposing);
        }
    }
}
