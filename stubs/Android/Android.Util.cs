// Stand-in for Mono.Android's Android.Util namespace (Android does not run here): the display
// metrics, whose Density the host sets (default 2.0, a common phone).
namespace Android.Util
{
    public enum ComplexUnitType
    {
        Px = 0,
        Dip = 1,
        Sp = 2
    }

    public class DisplayMetrics : Java.Lang.Object
    {
        /// <summary>Pixels per dip; the host sets it to play another screen.</summary>
        public float Density { get; set; } = 2.0f;
    }
}
