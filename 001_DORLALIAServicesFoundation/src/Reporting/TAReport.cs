using T4TS;

namespace DORLALIA.Services.Foundation.Reporting
{
    /// <summary>
    /// The T&amp;A report a scheduled report may carry; no member of it is read in this library.
    /// </summary>
    [TypeScriptInterface]
    public class TAReport
    {
    }
}
