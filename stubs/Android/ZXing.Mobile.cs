// Stand-in for ZXing.Net.Mobile (ZXing.Mobile): the camera barcode scanner. The camera is
// HostDevice.CameraFrame; the real ZXing.Net decodes it. With nothing in view the user backs out
// and the scan ends without a result, as a cancelled scan does.
using System.Threading.Tasks;
using Android;

namespace ZXing.Mobile
{
    public class MobileBarcodeScanningOptions
    {
    }

    public class MobileBarcodeScanner
    {
        public string TopText { get; set; }

        public string BottomText { get; set; }

        public Task<Result> Scan(MobileBarcodeScanningOptions options)
        {
            var frame = HostDevice.CameraFrame;
            return Task.Run(() => frame == null ? null : new BarcodeReaderGeneric().Decode(frame));
        }
    }
}
