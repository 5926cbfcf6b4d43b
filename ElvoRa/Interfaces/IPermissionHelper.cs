using System;

namespace ElvoRa.Interfaces
{
    /// <summary>The storage permissions: check, rationale and request.</summary>
    public interface IPermissionHelper
    {
        bool HasPermission();

        void RequestPermission(Action<bool> requestCallback);

        bool ShouldAskPermission();
    }
}
