/*
 * One payroll export row: employee number, date, clock time, sequence and store number are kept as
 * strings, alongside a typed punch date and optional raw 16-bit time values.
 */
using System;
 
namespace DORLALIA.Services.Foundation.EmployeeManagement
{
    public class PayrollExportClass
    {
        public string EmployeeNumber { get; set; }
        public string Date { get; set; }
        public string ClockTime { get; set; }
        public string Sequence { get; set; }
        public string StoreNumber { get; set; }
        public DateTime PunchDate { get; set; }
        public Int16? UnformattedTime { get; set; }
        public Int16? UnformattedAdjustedTime { get; set; }
    }
}
