// Stand-in for the Resource class the Android build generates from Resources/: the ids of the
// drawables under Resources/drawable (blank placeholder images).
namespace ElvoRa.Droid
{
    public partial class Resource
    {
        public partial class Drawable
        {
            public const int arrow_down = 2131165271;
            public const int arrow_right = 2131165272;
            public const int collapse_dark = 2131165290;
            public const int collapse_light = 2131165291;
            public const int contract_plus = 2131165293;
            public const int exclamation_circle = 2131165330;
            public const int expand_dark = 2131165331;
            public const int expand_light = 2131165332;
            public const int ic_minus = 2131165372;
            public const int ic_plus = 2131165373;
            public const int minus = 2131165420;
            public const int tile_light = 2131165455;
            public const int tile_dark = 2131165778;
        }
    }
}
