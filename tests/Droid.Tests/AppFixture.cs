using Android;
using ElvoRa.Droid;
using Xunit;

namespace Droid.Tests
{
    /// <summary>
    /// Starts the app once, as Android does (MainActivity's creation: Forms.Init, then FenbeRo), on a
    /// device whose storage is a fresh temporary folder. Forms keeps its state in statics, so every
    /// test that needs the running app joins the "App" collection.
    /// </summary>
    public class AppFixture : IDisposable
    {
        public AppFixture()
        {
            HostDevice.Root = Path.Combine(Path.GetTempPath(), "droid-tests-" + Guid.NewGuid().ToString("N"));
            Activity = new MainActivity();
            Activity.PerformCreate(null);
        }

        public MainActivity Activity { get; }

        public void Dispose()
        {
            if (Directory.Exists(HostDevice.Root))
                Directory.Delete(HostDevice.Root, true);
        }
    }

    [CollectionDefinition("App")]
    public class AppCollection : ICollectionFixture<AppFixture>
    {
    }
}
