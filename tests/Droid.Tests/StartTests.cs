/*
 * Confirms that starting the Android activity, which the shared App fixture does once, leaves
 * FenbeRo.Singleton() as the current Forms application with a ContentPage as its main page on
 * Android. It also checks that each helper interface resolves through DependencyService to its
 * Android class.
 */
using ElvoRa;
using ElvoRa.Droid;
using ElvoRa.Droid.Helpers;
using ElvoRa.Interfaces;
using Xamarin.Forms;
using Xunit;

namespace Droid.Tests
{
    /// <summary>
    /// The App collection hands one AppFixture to its test classes and runs them one after another,
    /// so start-up happens a single time.
    /// </summary>
    [Collection("App")]
    public class StartTests
    {
        private readonly AppFixture app;

        public StartTests(AppFixture app) => this.app = app;

        [Fact]
        public void OnCreate_StartsFormsAndLoadsFenbeRo_WithItsHelpersRegistered()
        {
            Assert.Same(app.Activity, MainActivity.Instance);
            Assert.Same(Application.Current, FenbeRo.Singleton());
            Assert.IsType<ContentPage>(FenbeRo.Singleton().MainPage);
            Assert.Equal(Device.Android, Device.RuntimePlatform);

            Assert.IsType<DataTableHelper>(DependencyService.Get<IDataTableHelper>());
            Assert.IsType<EncryptionHelper>(DependencyService.Get<IEncryptionHelper>());
            Assert.IsType<FileManagerDroid>(DependencyService.Get<IFileManager>());
            Assert.IsType<FingerprintHelper>(DependencyService.Get<IFingerprintHelper>());
            Assert.IsType<MDMHelper>(DependencyService.Get<IMDMHelper>());
            Assert.IsType<PermissionHelper>(DependencyService.Get<IPermissionHelper>());
            Assert.IsType<QRCodeScanner>(DependencyService.Get<IQRCodeScanner>());
        }
    }
}
