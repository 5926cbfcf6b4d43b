using T4TS;

namespace DORLALIA.Services.Foundation.EmployeeManagement
{
    /// <summary>
    /// One day of a time-off request; no member of it is read in this library.
    /// </summary>
    [TypeScriptInterface]
    public class TimeOffRequestDay
    {
    }
}
