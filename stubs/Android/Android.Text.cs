// Stand-in for Mono.Android's Android.Text namespace (Android does not run here).
using Android.Graphics;

namespace Android.Text
{
    public class TextUtils : Java.Lang.Object
    {
        /// <summary>A Java enum, bound as a class with static values.</summary>
        public sealed class TruncateAt : Java.Lang.Object
        {
            private readonly string name;
            private TruncateAt(string name) => this.name = name;
            public static TruncateAt Start { get; } = new TruncateAt("START");
            public static TruncateAt End { get; } = new TruncateAt("END");
            public override string ToString() => name;
        }
    }

    /// <summary>The paint a TextView draws its text with.</summary>
    public class TextPaint : Paint
    {
    }
}
