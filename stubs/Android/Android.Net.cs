// Stand-in for Mono.Android's Android.Net namespace: a Uri.
namespace Android.Net
{
    public class Uri : Java.Lang.Object
    {
        private readonly string text;

        private Uri(string text)
        {
            this.text = text;
        }

        /// <summary>
        /// A string with no ':' throws ArgumentOutOfRangeException here, because IndexOf gives -1.
        /// Android's getScheme returns null for such a relative Uri.
        /// </summary>
        public string Scheme => text.Substring(0, text.IndexOf(':'));

        public static Uri FromFile(Java.IO.File file) => new Uri("file://" + file.AbsolutePath);

        public static Uri Parse(string uriString) => new Uri(uriString);

        public override string ToString() => text;
    }
}
