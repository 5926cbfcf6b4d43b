using System.Threading.Tasks;

namespace ElvoRa.Interfaces
{
    /// <summary>Scans a QR code with the camera; null when nothing was scanned.</summary>
    public interface IQRCodeScanner
    {
        Task<string> ScanAsync();
    }
}
