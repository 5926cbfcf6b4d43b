/*
 * Tests the fingerprint helper against simulated sensor state in HostDevice. Sensor presence,
 * enrolment, screen lock and permission are each reported separately. ReadFingerprint calls back
 * once for a touch by an enrolled finger, and not at all after the prompt is cancelled.
 * FingerprintAuthCallback calls back only when the cipher in the result can complete its work.
 * Authenticating with a key from outside the AndroidKeyStore is refused.
 */
using Android;
using AndroidX.Core.Hardware.Fingerprint;
using ElvoRa.Droid.Helpers;
using ElvoRa.Interfaces;
using Javax.Crypto;
using Xamarin.Forms;
using Xunit;

namespace Droid.Tests
{
    [Collection("App")]
    public class FingerprintTests
    {
        public FingerprintTests(AppFixture app) => HostDevice.Reset();

        [Fact]
        public void Checks_ReportSensorEnrolmentScreenLockAndPermission()
        {
            var helper = DependencyService.Get<IFingerprintHelper>();
            // With nothing set on HostDevice, all four checks report false.
            Assert.False(helper.HasFingerprintReader() || helper.HasEnrolledFingerprints() || helper.HasScreenLock() || helper.UserAcceptedFingerprintPermission());

            HostDevice.HasFingerprintSensor = true;
            Assert.True(helper.HasFingerprintReader());
            // A sensor alone is not enough; enrolment is tracked separately and is still zero
            // here.
            Assert.False(helper.HasEnrolledFingerprints());

            HostDevice.EnrolledFingerprints = 1;
            HostDevice.SecureLockScreen = true;
            HostDevice.GrantedPermissions.Add(Manifest.Permission.UseFingerprint);
            Assert.True(helper.HasEnrolledFingerprints() && helper.HasScreenLock() && helper.UserAcceptedFingerprintPermission());
        }

        [Fact]
        public void ReadFingerprint_CallsBackOnlyOnAMatch_AndNotAfterCancel()
        {
            var helper = DependencyService.Get<IFingerprintHelper>();
            HostDevice.HasFingerprintSensor = true;
            HostDevice.EnrolledFingerprints = 1;
            HostDevice.SecureLockScreen = true;
            int calls = 0;

            var plain = Cipher.GetInstance("AES/CBC/PKCS7Padding");  // a key outside the AndroidKeyStore is refused
            plain.Init(CipherMode.EncryptMode, KeyGenerator.GetInstance("AES").GenerateKey());
            // Authenticate throws on the plain key, so the callback counts below can come only
            // from ReadFingerprint.
            Assert.Throws<Java.Lang.IllegalArgumentException>(() => FingerprintManagerCompat.From(Android.App.Application.Context)
                .Authenticate(new FingerprintManagerCompat.CryptoObject(plain), 0, new AndroidX.Core.OS.CancellationSignal(), new FingerprintAuthCallback(() => calls++), null));

            helper.ReadFingerprint(() => calls++);
            // A touch by an unenrolled finger leaves the count at 0; only a matching finger calls
            // back.
            HostDevice.TouchFingerprintSensor(enrolledFinger: false);
            Assert.Equal(0, calls);
            HostDevice.TouchFingerprintSensor(enrolledFinger: true);
            Assert.Equal(1, calls);

            helper.ReadFingerprint(() => calls++);
            // Once the prompt is cancelled, an enrolled touch no longer reaches the callback, and
            // the count stays 1.
            helper.CancelFingerprintPrompt();
            HostDevice.TouchFingerprintSensor(enrolledFinger: true);
            Assert.Equal(1, calls);
        }

        [Fact]
        public void CancelFingerprintPrompt_BeforeAnyPrompt_Throws()
        {
            // NewInstance gives a helper that has never been prompted, unlike the shared instance
            // used earlier, so CancelFingerprintPrompt runs with no prompt started.
            var helper = DependencyService.Get<IFingerprintHelper>(DependencyFetchTarget.NewInstance);

            Assert.Throws<NullReferenceException>(helper.CancelFingerprintPrompt);
        }

        [Theory]
        [InlineData(false)]
        [InlineData(true)]
        public void AuthCallback_WithoutCipherOrWhenCipherFails_DoesNotCallBack(bool failingCipher)
        {
            Cipher cipher = null;
            if (failingCipher)
            {
                cipher = Cipher.GetInstance("AES/ECB/NoPadding"); // 9 secret bytes are no whole block
                cipher.Init(CipherMode.EncryptMode, KeyGenerator.GetInstance("AES").GenerateKey());
            }
            int calls = 0;

            // Success is reported with either a null cipher or one that cannot finish, and neither
            // case may invoke the action.
            new FingerprintAuthCallback(() => calls++).OnAuthenticationSucceeded(
                new FingerprintManagerCompat.AuthenticationResult(new FingerprintManagerCompat.CryptoObject(cipher)));

            Assert.Equal(0, calls);
        }
    }
}
