// Stand-in for Mono.Android's Android.Content.Res namespace (Android does not run here).
using Android.Util;

namespace Android.Content.Res
{
    public class Resources : Java.Lang.Object
    {
        public DisplayMetrics DisplayMetrics { get; } = new DisplayMetrics();
    }
}
