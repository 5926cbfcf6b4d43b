/*
 * Checks the string encoders of the encryption helper. EncryptData gives URL-escaped Base64 of
 * deterministic ciphertext in 8-byte blocks. EncryptLargeParameters and GetStatisticsColumnHeader
 * encode plain Base64, each with its own escaping.
 */
using ElvoRa.Interfaces;
using Xamarin.Forms;
using Xunit;

namespace Droid.Tests
{
    [Collection("App")]
    public class EncryptionHelperTests
    {
        [Fact]
        public void EncryptData_GivesUrlEscapedBase64Of3DesBlocks_SameForSameText()
        {
            var helper = DependencyService.Get<IEncryptionHelper>();

            var eight = helper.EncryptData("12345678");
            var bytes = Convert.FromBase64String(Uri.UnescapeDataString(eight));

            // Base64 of 16 bytes is 24 characters ending in "==", which escaping turns into the
            // "%3D%3D" checked below.
            Assert.Equal(16, bytes.Length); // 8 bytes + a full PKCS7 padding block
            Assert.Matches("^[A-Za-z0-9%]+$", eight);
            Assert.EndsWith("%3D%3D", eight);
            // The same input always gives the same output, so no random IV or salt enters the
            // result.
            Assert.Equal(eight, helper.EncryptData("12345678"));
            Assert.NotEqual(eight, helper.EncryptData("12345679"));
        }

        [Theory]
        [InlineData(">>>?", "Pj4%2BPw%3D%3D", "Pj4-Pw__")]
        [InlineData("a~?~", "YX4%2Ffg%3D%3D", "YX4.fg__")]
        public void LargeParametersAndColumnHeaders_AreBase64WithTheirOwnEscapes(string raw, string parameter, string header)
        {
            var helper = DependencyService.Get<IEncryptionHelper>();

            // Traced: the Base64 of ">>>?" is "Pj4+Pw==". The parameter form escapes '+' and '='
            // as %2B and %3D, while the header form maps '+' to '-', '/' to '.' and '=' to '_'
            // (the second case shows '/').
            Assert.Equal(parameter, helper.EncryptLargeParameters(raw));
            Assert.Equal(header, helper.GetStatisticsColumnHeader(raw));
        }
    }
}
