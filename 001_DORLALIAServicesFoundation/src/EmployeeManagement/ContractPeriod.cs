/*
 * Describes one contract reconciliation period: its start and end, day and week counts, the pay
 * date, and flags for the last period and an annual reconciliation.
 */
using System;
using T4TS;

namespace DORLALIA.Services.Foundation.EmployeeManagement
{
    [TypeScriptInterface]
    public class ContractPeriod
    {
        DateTime reconciliationPeriodStart;
        DateTime reconciliationPeriodEnd;
        int noOfDaysInContractPeriod;
        int noOfWeeksInReconciliationPeriod;
        DateTime payDate;
        bool isLastPeriod;
        bool isAnnualReconciliation;

        public DateTime ReconciliationPeriodStart { get => reconciliationPeriodStart; set => reconciliationPeriodStart = value; }
        public DateTime ReconciliationPeriodEnd { get => reconciliationPeriodEnd; set => reconciliationPeriodEnd = value; }
        public int NoOfDaysInContractPeriod { get => noOfDaysInContractPeriod; set => noOfDaysInContractPeriod = value; }
        public int NoOfWeeksInReconciliationPeriod { get => noOfWeeksInReconciliationPeriod; set => noOfWeeksInReconciliationPeriod = value; }
        public DateTime PayDate { get => payDate; set => payDate = value; }
        public bool IsLastPeriod { get => isLastPeriod; set => isLastPeriod = value; }
        public bool IsAnnualReconciliation { get => isAnnualReconciliation; set => isAnnualReconciliation = value; }

        public ContractPeriod()
        {
            // Start is set to DateTime.MaxValue and end to DateTime.MinValue, which is an inverted
            // range. Until both are assigned, any date d fails start <= d && d <= end, so an
            // unfilled period matches no date.
            this.reconciliationPeriodStart = DateTime.MaxValue;
            this.reconciliationPeriodEnd = DateTime.MinValue;
            // The day and week counts are stored values. Nothing recomputes them from the start
            // and end dates when those change.
            this.noOfDaysInContractPeriod = 0;
            this.noOfWeeksInReconciliationPeriod = 0;
            this.payDate = DateTime.MinValue;
            this.isLastPeriod = false;
            this.isAnnualReconciliation = false;
        }
    }
}
