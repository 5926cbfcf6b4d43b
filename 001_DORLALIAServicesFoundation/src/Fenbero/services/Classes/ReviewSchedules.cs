/*
 * Carries one review schedule: the review, store, location, store attribute and custom group IDs,
 * a recurrence window, a cancellation flag and its ScheduledReviews list, exposed to TypeScript
 * via T4TS.
 */
using DORLALIA.Services.Foundation.AtAGlance;
using DORLALIA.Services.Foundation.StoreVisit;
using System;
using System.Collections.Generic;
using T4TS;

namespace Fenbero.services.Classes
{
    [TypeScriptInterface]
    public class ReviewSchedules
    {
        public int ReviewScheduleID { get; set; }
        public int StoreID { get; set; }
        public int LocationID { get; set; }
        public int StoreAttributeID { get; set; }
        public string CustomStoreGroup { get; set; }
        public int ReviewID { get; set; }
        public Recurrence Recurrence { get; set; }

        public bool IsCancelled { get; set; }

        /// <summary>
        /// With no constructor, this stays null until assigned, not empty.
        /// </summary>
        public List<ScheduledReviews> ScheduledReviews { get; set; }

        /// <summary>
        /// Nullable dates default to null, whereas ScheduledDate defaults to DateTime.MinValue.
        /// </summary>
        public DateTime? RecurrenceStartDate { get; set; }

        public DateTime? RecurrenceEndDate { get; set; }
        public int UserID { get; set; }
        public DateTime ScheduledDate { get; set; }

        public bool SelfAssessmentAvailable { get; set; }
        public string ReviewName { get; set; }
    }
}
