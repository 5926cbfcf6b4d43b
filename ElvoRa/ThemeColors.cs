using Xamarin.Forms;

namespace ElvoRa
{
    /// <summary>
    /// The app's colours for the light and dark theme; each getter follows the current app theme.
    /// </summary>
    public static class ThemeColors
    {
        static readonly Color LightTableHeader = Color.FromHex("#939596");
        static readonly Color DarkTableHeader = Color.FromHex("#3A3B3C");

        /// <summary>
        /// The user's choice (UserAppTheme) wins over the device's theme; an unspecified theme counts as light.
        /// </summary>
        public static OSAppTheme GetAppTheme()
        {
            var app = Application.Current;
            var theme = app == null ? OSAppTheme.Unspecified
                : app.UserAppTheme != OSAppTheme.Unspecified ? app.UserAppTheme : app.RequestedTheme;
            return theme == OSAppTheme.Dark ? OSAppTheme.Dark : OSAppTheme.Light;
        }

        static bool IsDark => GetAppTheme() == OSAppTheme.Dark;

        public static Color GetDefaultBackgroundColor() => IsDark ? Color.FromHex("#121212") : Color.White;

        public static Color GetDefaultTextColor() => IsDark ? Color.White : Color.Black;

        public static Color GetTableHeaderColor() => IsDark ? DarkTableHeader : LightTableHeader;

        public static Color GetSecondaryTableHeaderColor() => IsDark ? Color.FromHex("#2C2C2C") : Color.FromHex("#F3F3F3");

        /// <summary>
        /// True when the hex colour is a table header colour (of either theme), on which text is drawn white.
        /// </summary>
        public static bool IsHeaderBackground(string hex)
        {
            var color = Color.FromHex(hex);
            return color == LightTableHeader || color == DarkTableHeader;
        }
    }
}
