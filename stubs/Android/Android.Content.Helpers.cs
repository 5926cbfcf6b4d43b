// Stand-in for Mono.Android's Android.Content namespace, the members the platform helpers use:
// system services, app-specific storage and starting an activity with an Intent. An activity is
// found only for an ACTION_VIEW of a MIME type that an app on the device opens (HostDevice); as on
// Android 7 and later, a file:// Uri may not leave the app.
using System;
using System.Collections.Generic;
using System.IO;
using Android.App;
using Android.OS;

namespace Android.Content
{
    public partial class Context
    {
        public const string KeyguardService = "keyguard";
        public const string RestrictionsService = "restrictions";

        public Java.Lang.Object GetSystemService(string name)
        {
            switch (name)
            {
                case KeyguardService: return new KeyguardManager();
                case RestrictionsService: return new RestrictionsManager();
                default: return null;
            }
        }

        /// <summary>The app's own folder of the given type on external storage, created if missing.</summary>
        public Java.IO.File GetExternalFilesDir(string type)
        {
            var dir = Path.Combine(Android.OS.Environment.ExternalStorageDirectory.AbsolutePath, "Android", "data", "app", "files", type ?? "");
            Directory.CreateDirectory(dir);
            return new Java.IO.File(dir);
        }

        public void StartActivity(Intent intent)
        {
            if (intent.Data?.Scheme == "file")
                throw new FileUriExposedException(intent.Data + " exposed beyond app through Intent.getData()");
            if (intent.Action != Intent.ActionView || !HostDevice.ViewerMimeTypes.Contains(intent.Type))
                throw new ActivityNotFoundException("No Activity found to handle " + intent);
            HostDevice.StartedActivities.Add(intent);
        }
    }

    [Flags]
    public enum ActivityFlags
    {
        GrantReadUriPermission = 0x1,
        NoHistory = 0x40000000,
        NewTask = 0x10000000,
        ClearWhenTaskReset = 0x80000
    }

    public class Intent : Java.Lang.Object
    {
        public const string ActionView = "android.intent.action.VIEW";

        public Intent(string action)
        {
            Action = action;
        }

        public string Action { get; }

        public Android.Net.Uri Data { get; private set; }

        public string Type { get; private set; }

        public ActivityFlags Flags { get; private set; }

        public Intent SetDataAndType(Android.Net.Uri data, string type)
        {
            Data = data;
            Type = type;
            return this;
        }

        public Intent AddFlags(ActivityFlags flags)
        {
            Flags |= flags;
            return this;
        }

        public override string ToString() => $"Intent {{ act={Action} dat={Data} typ={Type} }}";
    }

    public class ActivityNotFoundException : Java.Lang.RuntimeException
    {
        public ActivityNotFoundException(string message) : base(message)
        {
        }
    }

    /// <summary>The managed configuration service.</summary>
    public class RestrictionsManager : Java.Lang.Object
    {
        public Bundle ApplicationRestrictions => HostDevice.ApplicationRestrictions;
    }
}
