using T4TS;

namespace DORLALIA.Services.Foundation.EmployeeManagement
{
    /// <summary>
    /// A shift named in the result of a shift exchange request; no member of it is read in this library.
    /// </summary>
    [TypeScriptInterface]
    public class Shift
    {
    }
}
