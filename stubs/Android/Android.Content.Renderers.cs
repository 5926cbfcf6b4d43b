// Stand-in for Mono.Android's Android.Content namespace (Android does not run here): what the
// renderers read from a Context. There is one screen, so every context shares one Resources; the
// host sets its display density.
using Android.Content.Res;

namespace Android.Content
{
    public partial class Context
    {
        private static readonly Resources resources = new Resources();

        public virtual Resources Resources => resources;
    }
}
