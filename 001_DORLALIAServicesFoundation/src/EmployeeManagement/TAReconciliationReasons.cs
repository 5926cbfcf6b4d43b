using DORLALIA.Services.Foundation.Base.Estate;
using DORLALIA.Services.Foundation.Common;
using System;

namespace DORLALIA.Services.Foundation.EmployeeManagement
{
    /// <summary>
    /// Represents a TA reconciliation reasons.
    /// </summary>
    public class TAReconciliationReasons
    {
        /// <summary>
        /// Gets or sets FBeginReasons.
        /// </summary>
        public bool EarlyIn { get; set; }

        /// <summary>
        /// Gets or sets FLateBeginReasons.
        /// </summary>
        public bool LateIn { get; set; }

        /// <summary>
        /// Gets or sets FEarlyQuitReasons.
        /// </summary>
        public bool EarlyOut { get; set; }

        /// <summary>
        /// Gets or sets FLateQuitReasons.
        /// </summary>
        public bool LateOut { get; set; }
        /// <summary>
        /// Gets or sets MissedPunch.
        /// </summary>
        public bool MissedPunch { get; set; }
        /// <summary>
        /// Gets or sets BreakException.
        /// </summary>
        public bool BreakException { get; set; }
       
        /// <summary>
        /// Gets or sets MissingSchedule.
        /// </summary>
        public bool MissingSchedule { get; set; }

        /// <summary>
        /// Used for internal purposes
        /// </summary>
        public bool ChangedInternal { get; set; }

        /// <summary>
        /// Gets or sets Changed.
        /// </summary>
        public bool Changed
        {
            get
            {
                // Reads as changed while TAReconciliationID is -1, so a reconciliation that has no
                // stored ID is always treated as changed, whatever ChangedInternal holds.
                return ChangedInternal || TAReconciliationID == -1;
            }
            set
            {
                ChangedInternal = value;
            }
        }

        /// <summary>
        /// Gets or sets FTAReconciliationID.
        /// </summary>
        public long TAReconciliationID { get; set; }

        /// <summary>
        /// Gets or sets FTAReconciliationDate.
        /// </summary>
        public DateTime TAReconciliationDate { get; set; }

        /// <summary>
        /// Gets or sets FStoreNumber.
        /// </summary>
        public int? StoreNumber { get; set; }

        /// <summary>
        /// Gets or sets FEmployeeNumber.
        /// </summary>
        public int EmployeeNumber { get; set; }
        public TAReconciliationReasons() { }
        /// <summary>
        /// Copy constructor. A null source leaves every flag false and the ID at 0, which is
        /// different from the -1 that Changed checks for.
        /// </summary>
        public TAReconciliationReasons(TAReconciliationReasons reasons) {
            if ( reasons == null)
            {
                return;
            }
            EarlyIn = reasons.EarlyIn;
            LateIn = reasons.LateIn;
            EarlyOut = reasons.EarlyOut;
            LateOut = reasons.LateOut;
            MissedPunch = reasons.MissedPunch;
            BreakException = reasons.BreakException;
            MissingSchedule = reasons.MissingSchedule;
            ChangedInternal = reasons.ChangedInternal;
            // This line runs after ChangedInternal has been copied, so a source whose ID is -1
            // makes the copy's ChangedInternal true and the copy stays changed even after its ID
            // is later set.
            Changed = reasons.Changed;
            TAReconciliationID = reasons.TAReconciliationID;
            TAReconciliationDate = reasons.TAReconciliationDate;
            StoreNumber = reasons.StoreNumber;
            EmployeeNumber = reasons.EmployeeNumber;
        }
    }
}
