// Stand-in for Mono.Android's Android.App namespace, the members the platform helpers and
// MainActivity use: the application context, the keyguard, the permission answer and the
// [Activity] declaration.
using System;
using Android.Content;
using Android.Content.PM;

namespace Android.App
{
    /// <summary>Declares an activity in the manifest (MainLauncher: the one the launcher starts).</summary>
    [AttributeUsage(AttributeTargets.Class)]
    public sealed class ActivityAttribute : Attribute
    {
        public string Label { get; set; }

        public bool MainLauncher { get; set; }
    }

    /// <summary>The app's process-wide application object.</summary>
    public class Application : Context
    {
        public static Context Context { get; } = new Application();

        /// <summary>The activity in front (the one created last).</summary>
        internal Activity CurrentActivity { get; set; }
    }

    public partial class Activity
    {
        /// <summary>The app's process starts with its first activity (see HostDevice.StartProcess).</summary>
        static Activity() => HostDevice.StartProcess();

        public override Context ApplicationContext => Application.Context;

        public Application Application => (Application)Application.Context;

        /// <summary>What Android calls with the user's answer to a permission request.</summary>
        public virtual void OnRequestPermissionsResult(int requestCode, string[] permissions, Permission[] grantResults)
        {
        }
    }

    /// <summary>The lock screen service.</summary>
    public class KeyguardManager : Java.Lang.Object
    {
        public bool IsKeyguardSecure => HostDevice.SecureLockScreen;
    }
}
