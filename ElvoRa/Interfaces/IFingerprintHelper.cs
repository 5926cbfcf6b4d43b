using System;

namespace ElvoRa.Interfaces
{
    /// <summary>Fingerprint sign-in: what the device offers, and the prompt.</summary>
    public interface IFingerprintHelper
    {
        bool HasEnrolledFingerprints();

        bool HasFingerprintReader();

        bool HasScreenLock();

        bool UserAcceptedFingerprintPermission();

        void ReadFingerprint(Action callback);

        void CancelFingerprintPrompt();
    }
}
