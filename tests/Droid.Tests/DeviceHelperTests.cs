/*
 * Tests the device helpers fetched from DependencyService against HostDevice state. The MDM helper
 * reports settings only after an InitializationURL restriction is pushed. The permission helper
 * needs both external storage permissions, and it answers a request through a callback. The QR
 * scanner returns the decoded text of a camera frame, or null. Each test first sets HostDevice
 * state, then calls the helper and asserts on what it reports.
 */
using Android;
using ElvoRa.Interfaces;
using Xamarin.Forms;
using Xunit;
using ZXing;
using ZXing.QrCode;

namespace Droid.Tests
{
    [Collection("App")]
    public class DeviceHelperTests
    {
        /// <summary>
        /// Taking AppFixture lets xUnit supply the shared "App" collection fixture. xUnit builds a
        /// new instance for each test, so HostDevice.Reset runs before every test; the first
        /// assertions below rely on it leaving no restrictions or permissions behind.
        /// </summary>
        public DeviceHelperTests(AppFixture app) => HostDevice.Reset();

        [Fact]
        public void MDMHelper_ReadsInitializationUrlOnlyWhenPushed()
        {
            var mdm = DependencyService.Get<IMDMHelper>();
            Assert.False(mdm.HasMDMSettings());
            Assert.Null(mdm.GetInitializationURL());

            // The key must be exactly "InitializationURL": both HasMDMSettings and
            // GetInitializationURL change only after this restriction is stored.
            HostDevice.ApplicationRestrictions.PutString("InitializationURL", "https://init.example.test/store");

            Assert.True(mdm.HasMDMSettings());
            Assert.Equal("https://init.example.test/store", mdm.GetInitializationURL());
        }

        [Fact]
        public void PermissionHelper_NeedsBothStoragePermissions()
        {
            var permissions = DependencyService.Get<IPermissionHelper>();
            // Read permission alone still gives false; HasPermission turns true only once write
            // permission is added as well.
            HostDevice.GrantedPermissions.Add(Manifest.Permission.ReadExternalStorage);
            Assert.False(permissions.HasPermission());

            HostDevice.GrantedPermissions.Add(Manifest.Permission.WriteExternalStorage);
            Assert.True(permissions.HasPermission());
        }

        [Theory]
        [InlineData(true)]
        [InlineData(false)]
        public void PermissionHelper_RequestIsAnsweredThroughMainActivityRequestCallback(bool userGrants)
        {
            var permissions = DependencyService.Get<IPermissionHelper>();
            HostDevice.UserGrantsPermissions = userGrants;
            bool? answer = null;

            // Nothing has been refused yet, so ShouldAskPermission starts false. After a refusal
            // it turns true, and after a grant it stays false.
            Assert.False(permissions.ShouldAskPermission());
            // The assertion below runs right after this call, without awaiting, so the callback
            // must already have set answer by the time RequestPermission returns.
            permissions.RequestPermission(granted => answer = granted);

            Assert.Equal(userGrants, answer);
            Assert.Equal(userGrants, permissions.HasPermission());
            Assert.Equal(!userGrants, permissions.ShouldAskPermission());
        }

        [Fact]
        public async Task QRCodeScanner_ReturnsScannedText_NullWhenNothingScannedOrCameraRefused()
        {
            var scanner = DependencyService.Get<IQRCodeScanner>();
            Task<string> Scan() => scanner.ScanAsync().WaitAsync(TimeSpan.FromSeconds(10));  // the CAMERA answer must reach the scanner
            HostDevice.UserGrantsPermissions = true;
            // Camera permission is granted but no frame has been set, so the scan completes with
            // null rather than timing out.
            Assert.Null(await Scan());

            // Builds a 120 x 120 Gray8 frame with a dark pixel (0) for each set module and 255
            // otherwise. The BitMatrix indexer takes [x, y], while the pixel array is row-major (y
            // * 120 + x).
            var code = new QRCodeWriter().encode("STORE-0042", BarcodeFormat.QR_CODE, 120, 120);
            var pixels = new byte[120 * 120];
            for (int y = 0; y < 120; y++)
                for (int x = 0; x < 120; x++)
                    pixels[y * 120 + x] = code[x, y] ? (byte)0 : (byte)255;
            var frame = new RGBLuminanceSource(pixels, 120, 120, RGBLuminanceSource.BitmapFormat.Gray8);
            HostDevice.CameraFrame = frame;

            Assert.Equal("STORE-0042", await Scan());
            // Reset is not followed by UserGrantsPermissions = true this time. The frame is put
            // back, so the refused CAMERA permission is the only cause of the null result.
            HostDevice.Reset();
            HostDevice.CameraFrame = frame;
            Assert.Null(await Scan());  // CAMERA refused
        }
    }
}
