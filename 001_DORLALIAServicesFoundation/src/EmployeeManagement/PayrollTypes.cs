namespace DORLALIA.Services.Foundation.EmployeeManagement
{
    /// <summary>
    /// The pay types of PayTypeID, as constants so that a byte switch can use them as case labels.
    /// 1 is hourly, as T&amp;A reads it.
    /// </summary>
    public static class PayrollTypes
    {
        public const byte Hourly = 1;
        public const byte Daily = 2;
        public const byte Weekly = 3;
        public const byte Annual = 4;
    }
}
