// Stand-in for Mono.Android's Android.Content namespace (Android does not run here).
namespace Android.Content
{
    /// <summary>The app's context: the activity, or its application context.</summary>
    public partial class Context : Java.Lang.Object
    {
        public virtual Context ApplicationContext => this;
    }
}
