/*
 * Opens the ZXing full-screen camera scanner with default options and returns the decoded text of
 * the code it reads.
 */
using System.Threading.Tasks;

using ElvoRa.Interfaces;

using ZXing.Mobile;

[assembly: Xamarin.Forms.Dependency(typeof(ElvoRa.Droid.Helpers.QRCodeScanner))]
namespace ElvoRa.Droid.Helpers
{
    public class QRCodeScanner : IQRCodeScanner
    {
        public async Task<string> ScanAsync()
        {
            var scannerOptions = new MobileBarcodeScanningOptions();

            var scanner = new MobileBarcodeScanner
            {
                TopText = "Scan the QR Code",
                BottomText = "Please Wait"
            };

            var result = await scanner.Scan(scannerOptions);

            // A null result, when the scanner closes without reading a code, becomes null for the
            // caller.
            if (result != null)
                return result.Text;
            else
                return null;
        }
    }
}
