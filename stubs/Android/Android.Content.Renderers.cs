// Stand-in for Mono.Android's Android.Content namespace (Android does not run here): what the
// renderers read from a Context. One Resources per context; the host sets its density.
using Android.Content.Res;

namespace Android.Content
{
    public partial class Context
    {
        private Resources resources;

        public virtual Resources Resources => resources ??= new Resources();
    }
}
