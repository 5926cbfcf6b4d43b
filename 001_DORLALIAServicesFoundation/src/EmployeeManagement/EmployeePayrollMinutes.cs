/*
 * Aggregates payroll minutes, meaning regular, overtime, premium, holiday, vacation, sick and
 * non-productive time, and turns monthly activity into pay totals and wages.
 * PremiumsPayrollMinutes holds one day: slot minutes are added per minute of the day, then folded
 * into the day's totals and its start and end minute. EmployeePayrollMinutes holds a day or a
 * period; its weekly figures are summed from a list of those daily records, and it counts distinct
 * dates across its own lists and its borrowed entries. MonthlyEmployeePayrollMinutes collects
 * DailyMinutes lists per date. It computes monthly totals and wages using the pay terms in effect
 * on each date, and builds EmployeePayrollMinutes records either per date or as one combined
 * record.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using DORLALIA.Services.Foundation.Common;

namespace DORLALIA.Services.Foundation.EmployeeManagement
{
    /// <summary>
    /// Container of payroll minute counters. It can be one day or a whole period, and in the second
    /// case the per-day detail sits in DailyPayrollMinutes and DailyPremiumsMinutes. Every counter
    /// starts at zero and the collections start empty, so callers can add to them straight after
    /// construction.
    /// </summary>
    public class EmployeePayrollMinutes
    {
        #region Protected attributes
        private int regularMinutes;
        private int overtimeMinutes;
        private int overtimeMinutes2;
        private int weeklyOvertimeMinutes; //Minutes to be paid as overtime from weekly overtime accumulation through the DailyPremiums mnumbers.
        private double premiumMinutes;
        private int npPaidMinutes;
        private int npNotPaidMinutes;
        private int totalMinutes;
        private int holidayMinutes; //Holiday time worked
        private int statHolidayMinutes;
        private int vacationMinutes; //Minutes to be paid as vacation for the day.
        private int sickMinutes;
        private int regularDaysWorked; //This number is incremented when a day is worked regularly (not vacation or sick).
        private int vacationDaysTaken; //This number is incremented when vacation are taken.

        private int totalMinutesWorked; //This numbers is the sume of weekly overtime (weeklyOvertimeMinutes) plus regular hours (regularMinutes).
        private int totalDailyOverTime; //Total number of minutes accumulated in daily overtime (DailyOverTime_10) 
        private int totalDailyOverTime2;  //Total number of minutes accumulated in daily overtime (DailyOverTime_12)
        private int weeklyRegularMinutes; //Minutes worked that are considered regular for the *week*.
        private int weeklyHolidayMinutes; //Minutes worked that are considered Holiday for the *week*.
        private int breakMinutes; // Minutes from Break for Lunch.
        private int start;
        private int end;
        private DateTime dateWorked;
        /// <summary>
        /// Per-day records owned by this period record; GetDaysWorked reads their DateWorked
        /// values.
        /// </summary>
        private List<EmployeePayrollMinutes> dailyPayrollMinutes;
        /// <summary>
        /// Daily records that CalculateWeeklyTotalsFromDailyPremiumMinutes sums into the weekly
        /// fields, and whose dates GetDaysWorked also counts.
        /// </summary>
        private List<PremiumsPayrollMinutes> dailyPremiumsMinutes;
        /// <summary>
        /// Minutes keyed by payroll code, filled only through AddCustomPayrollMinutes, which
        /// creates a key the first time a nonzero amount arrives.
        /// </summary>
        private Dictionary<string, int> customPayrollMinutes;
        /// <summary>
        /// Nested period records keyed by an int; GetDaysWorked reads their two daily lists, but
        /// not their own borrowed entries.
        /// </summary>
        private Dictionary<int, EmployeePayrollMinutes> borrowedEmployeePayrollMinutes;
        private int zoneID;
        #endregion

        #region Properties
        /// <summary>
        /// Regular minutes that will be paid (included overtime).
        /// </summary>
        public int RegularMinutes
        {
            get
            {
                return regularMinutes;
            }
            set
            {
                regularMinutes = value;
            }
        }

        /// <summary>
        /// Overtime minutes that will be paid.
        /// </summary>
        public int OvertimeMinutes
        {
            get
            {
                return overtimeMinutes;
            }
            set
            {
                overtimeMinutes = value;
            }
        }

        /// <summary>
        /// Second tier Overtime minutes that will be paid at the double normal rate.
        /// </summary>
        public int OvertimeMinutes2
        {
            get
            {
                return overtimeMinutes2;
            }
            set
            {
                overtimeMinutes2 = value;
            }
        }

        /// <summary>
        /// Overtime minutes (from weekly ccmulation) that will be paid.
        /// </summary>
        public int WeeklyOvertimeMinutes
        {
            get
            {
                return weeklyOvertimeMinutes;
            }
            set
            {
                weeklyOvertimeMinutes = value;
            }
        }

        /// <summary>
        /// Premium minutes that will be paid.
        /// </summary>
        public double PremiumMinutes
        {
            get
            {
                return premiumMinutes;
            }
            set
            {
                premiumMinutes = value;
            }
        }

        /// <summary>
        /// Paid Non-Productive minutes that will be paid.
        /// </summary>
        public int NPPaidMinutes
        {
            get
            {
                return npPaidMinutes;
            }
            set
            {
                npPaidMinutes = value;
            }
        }

        /// <summary>
        /// Unpaid Non-Productive minutes.
        /// </summary>
        public int NPNotPaidMinutes
        {
            get
            {
                return npNotPaidMinutes;
            }
            set
            {
                npNotPaidMinutes = value;
            }
        }

        /// <summary>
        /// Total minutes that will be paid.
        /// </summary>
        public int TotalMinutes
        {
            get
            {
                return totalMinutes;
            }
            set
            {
                totalMinutes = value;
            }
        }

        /// <summary>
        /// Holiday minutes worked.
        /// </summary>
        public int HolidayMinutes
        {
            get
            {
                return holidayMinutes;
            }
            set
            {
                holidayMinutes = value;
            }
        }

        /// <summary>
        /// Sat/Sunday minutes worked.
        /// </summary>
        public int StatHolidayMinutes
        {
            get
            {
                return statHolidayMinutes;
            }
            set
            {
                statHolidayMinutes = value;
            }
        }

        /// <summary>
        /// Vacations minutes that will be paid.
        /// </summary>
        public int VacationMinutes
        {
            get
            {
                return vacationMinutes;
            }
            set
            {
                vacationMinutes = value;
            }
        }
        /// <summary>
        /// Sick minutes that will be paid.
        /// </summary>
        public int SickMinutes
        {
            get
            {
                return sickMinutes;
            }
            set
            {
                sickMinutes = value;
            }
        }

        /// <summary>
        /// Days regularly worked
        /// </summary>
        public int RegularDaysWorked
        {
            get
            {
                return regularDaysWorked;
            }
            set
            {
                regularDaysWorked = value;
            }
        }

        /// <summary>
        /// Days of vacations taken
        /// </summary>
        public int VacationDaysTaken
        {
            get
            {
                return vacationDaysTaken;
            }
            set
            {
                vacationDaysTaken = value;
            }
        }

        public int TotalMinutesWorked
        {
            get
            {
                return totalMinutesWorked;
            }
            set
            {
                totalMinutesWorked = value;
            }
        }

        public int TotalDailyOverTime
        {
            get
            {
                return totalDailyOverTime;
            }
            set
            {
                totalDailyOverTime = value;
            }
        }

        public int TotalDailyOverTime2
        {
            get
            {
                return totalDailyOverTime2;
            }
            set
            {
                totalDailyOverTime2 = value;
            }
        }

        public int WeeklyRegularMinutes
        {
            get
            {
                return weeklyRegularMinutes;
            }
            set
            {
                weeklyRegularMinutes = value;
            }
        }
        public int WeeklyHolidayMinutes
        {
            get
            {
                return weeklyHolidayMinutes;
            }
            set
            {
                weeklyHolidayMinutes = value;
            }
        }
        public DateTime DateWorked
        {
            get
            {
                return dateWorked;
            }
            set
            {
                dateWorked = value;
            }
        }

        public List<EmployeePayrollMinutes> DailyPayrollMinutes
        {
            get
            {
                return dailyPayrollMinutes;
            }
            set
            {
                dailyPayrollMinutes = value;
            }
        }

        public List<PremiumsPayrollMinutes> DailyPremiumsMinutes
        {
            get
            {
                return dailyPremiumsMinutes;
            }
            set
            {
                dailyPremiumsMinutes = value;
            }
        }

        public int BreakMinutes
        {
            get
            {
                return breakMinutes;
            }
            set
            {
                breakMinutes = value;
            }
        }

        public int Start
        {
            get
            {
                return start;
            }
            set { start = value; }
        }
        public int End
        {
            get
            {
                return end;
            }
            set { end = value; }
        }

        public Dictionary<string, int> CustomPayrollMinutes
        {
            get
            {
                return customPayrollMinutes;
            }
            set
            {
                customPayrollMinutes = value;
            }
        }

        public Dictionary<int, EmployeePayrollMinutes> BorrowedEmployeePayrollMinutes
        {
            get
            {
                return borrowedEmployeePayrollMinutes;
            }
            set
            {
                borrowedEmployeePayrollMinutes = value;
            }
        }

        /// <summary>
        /// True when regular, both overtime tiers, holiday and stat holiday minutes are all zero.
        /// Premium, vacation, sick and non-productive minutes are not checked, so a record holding
        /// only vacation still counts as empty here.
        /// </summary>
        public bool IsEmpty
        {
            get
            {
                return this.regularMinutes == 0 && this.overtimeMinutes == 0 && this.overtimeMinutes2 == 0
                    && this.holidayMinutes == 0 && this.statHolidayMinutes == 0;
            }
        }
        /// <summary>
        /// The strictest daily test: every daily counter, including premium, vacation, sick and
        /// both non-productive kinds, must be zero. Weekly fields and weeklyOvertimeMinutes are not
        /// checked.
        /// </summary>
        public bool IsDayEmpty
        {
            get
            {
                return this.regularMinutes == 0 && this.overtimeMinutes == 0 && this.overtimeMinutes2 == 0
                    && this.premiumMinutes == 0 && this.vacationMinutes == 0 && this.sickMinutes == 0
                    && this.npPaidMinutes == 0 && this.npNotPaidMinutes == 0
                    && this.holidayMinutes == 0 && this.statHolidayMinutes == 0; 
            }
        }
        /// <summary>
        /// Uses the weekly regular and weekly holiday fields in place of the daily ones, plus
        /// overtime tiers and both non-productive kinds. Premium, vacation and sick minutes are not
        /// checked.
        /// </summary>
        public bool IsWeekEmpty
        {
            get
            {
                return this.weeklyRegularMinutes == 0 && this.overtimeMinutes == 0 && this.overtimeMinutes2 == 0
                    && this.weeklyHolidayMinutes == 0 && this.npPaidMinutes == 0 && this.npNotPaidMinutes == 0;
            }
        }
        /// <summary>
        /// Combines weeklyRegularMinutes with the daily holiday, stat holiday, premium, vacation
        /// and sick fields. Once CalculateWeeklyTotalsFromDailyPremiumMinutes has run, this
        /// reflects the summed week, apart from fields that method leaves untouched.
        /// </summary>
        public bool IsPremiumsWeekEmpty
        {
            get
            {
                return this.weeklyRegularMinutes == 0 && this.overtimeMinutes == 0 && this.overtimeMinutes2 == 0
                    && premiumMinutes == 0 && this.vacationMinutes == 0 && this.sickMinutes == 0
                    && this.npPaidMinutes == 0 && this.npNotPaidMinutes == 0
                    && this.holidayMinutes == 0 && this.statHolidayMinutes == 0;
            }
        }

        public int ZoneID
        {
            get
            {
                return zoneID;
            }
            set
            {
                zoneID = value;
            }
        }

        private bool isOTOnly;
        public bool IsOTOnly
        {
            get { return isOTOnly; }
            set { isOTOnly = value; }
        }

        private bool weeklyOvertimeUsed;
        public bool WeeklyOvertimeUsed
        {
            get { return weeklyOvertimeUsed; }
            set { weeklyOvertimeUsed = value; }
        }
        #endregion //Properties

        #region Constructors
        /// <summary>
        /// Sets every counter to zero, DateWorked to today and ZoneID to -1. It also creates all
        /// four collections, so they are never null unless a caller replaces them through the
        /// setters.
        /// </summary>
        public EmployeePayrollMinutes()
        {
            regularMinutes = 0;
            overtimeMinutes = 0;
            overtimeMinutes2 = 0;
            weeklyOvertimeMinutes = 0;
            premiumMinutes = 0;
            npPaidMinutes = 0;
            npNotPaidMinutes = 0;
            totalMinutes = 0;
            holidayMinutes = 0;
            statHolidayMinutes = 0;
            vacationMinutes = 0;
            sickMinutes = 0;
            regularDaysWorked = 0;
            vacationDaysTaken = 0;
            totalDailyOverTime = 0;
            totalDailyOverTime2 = 0;
            totalMinutesWorked = 0;
            weeklyRegularMinutes = 0;
            weeklyHolidayMinutes = 0;
            breakMinutes = 0;
            start = 0;
            end = 0;
            dateWorked = DateTime.Today;
            dailyPayrollMinutes = new List<EmployeePayrollMinutes>();
            dailyPremiumsMinutes = new List<PremiumsPayrollMinutes>();
            customPayrollMinutes = new Dictionary<string, int>();
            borrowedEmployeePayrollMinutes = new Dictionary<int, EmployeePayrollMinutes>();
            zoneID = -1;
            isOTOnly = false;
            weeklyOvertimeUsed = false;
        }
        /// <summary>
        /// Chains to the parameterless constructor first so all defaults and collections exist,
        /// then overrides only the zone.
        /// </summary>
        public EmployeePayrollMinutes(int zoneID)
            : this()
        {
            this.zoneID = zoneID;
        }
        #endregion

        #region Methods
        /// <summary>
        /// A zero amount is ignored, so it never creates a key. Negative amounts are accepted and
        /// subtract, so a key can end at zero or below. The key is seeded with 0 before the += so
        /// the first add works. As a Dictionary key, a null payrollCode makes the lookup throw
        /// ArgumentNullException.
        /// </summary>
        public void AddCustomPayrollMinutes(string payrollCode, int minutesToAdd)
        {
           if (minutesToAdd != 0)
            {
                if (!this.customPayrollMinutes.ContainsKey(payrollCode))
                {
                    this.customPayrollMinutes.Add(payrollCode, 0);
                }
                this.customPayrollMinutes[payrollCode] += minutesToAdd;
            }
        }

        /// <summary>
        /// Rebuilds the weekly figures from dailyPremiumsMinutes. The listed fields are zeroed
        /// first, so repeated calls do not double count. Fields not reset here, such as
        /// overtimeMinutes, holidayMinutes and npNotPaidMinutes, keep whatever they held. The isNA
        /// argument is not read in the body.
        /// </summary>
        public void CalculateWeeklyTotalsFromDailyPremiumMinutes(bool isNA = false)
        {
            //Minutes that will be accounted for first pay in NorAm.
            weeklyRegularMinutes = 0;
            // weeklyOvertimeMinutes is cleared here and the loop does not add to it, so after this
            // call it is always zero.
            weeklyOvertimeMinutes = 0;
            premiumMinutes = 0;
            vacationMinutes = 0;
            sickMinutes = 0;
            npPaidMinutes = 0;

            // Daily overtime is collected into totalDailyOverTime, not into overtimeMinutes.
            totalDailyOverTime = 0;
            totalMinutesWorked = 0;

            // Example: day A has 480 regular and 60 overtime, day B has 300 regular and 0
            // overtime. The result is weeklyRegularMinutes 780, totalDailyOverTime 60 and
            // totalMinutesWorked 840. An empty list leaves every reset field at zero.
            foreach (PremiumsPayrollMinutes p in dailyPremiumsMinutes)
            {
                weeklyRegularMinutes += p.RegularMinutes;
                totalDailyOverTime += p.OvertimeMinutes;
                // premiumMinutes is a double here but each daily value is an int, so the sum stays
                // whole.
                premiumMinutes += p.PremiumMinutes;
                vacationMinutes += p.VacationMinutes;
                sickMinutes += p.SickMinutes;
                npPaidMinutes += p.NPPaidMinutes;
                totalMinutesWorked += p.RegularMinutes + p.OvertimeMinutes;
            }
        }

        /// <summary>
        /// Counts distinct DateWorked values across this record's daily and premium lists and each
        /// borrowed entry's two lists. Example: own daily records on day 1 and day 2, a premium
        /// record on day 2 and a borrowed record on day 3 give 3. DateTime equality includes the
        /// time of day, so two values on the same calendar day with different times count as two
        /// days.
        /// </summary>
        public int GetDaysWorked()
        {
            List<DateTime> dates = new List<DateTime>();

            // List.Contains makes each insert a linear scan, so cost grows with the square of the
            // number of records.
            foreach (EmployeePayrollMinutes e in dailyPayrollMinutes)
            {
                if (!dates.Contains(e.DateWorked))
                {
                    dates.Add(e.DateWorked);
                }
            }
            foreach (PremiumsPayrollMinutes p in this.dailyPremiumsMinutes)
            {
                if (!dates.Contains(p.DateWorked))
                {
                    dates.Add(p.DateWorked);
                }
            }
            // Goes only one level deep: a borrowed entry's own borrowed dictionary is not visited.
            foreach (KeyValuePair<int, EmployeePayrollMinutes> be in this.borrowedEmployeePayrollMinutes)
            {
                foreach (EmployeePayrollMinutes e in be.Value.DailyPayrollMinutes)
                {
                    if (!dates.Contains(e.DateWorked))
                    {
                        dates.Add(e.DateWorked);
                    }
                }
                foreach (PremiumsPayrollMinutes p in be.Value.DailyPremiumsMinutes)
                {
                    if (!dates.Contains(p.DateWorked))
                    {
                        dates.Add(p.DateWorked);
                    }
                }
            }


            return dates.Count;
        }
        #endregion

    } //end of EmployeePayrollMinutes

    /// <summary>
    /// One day's minutes, built minute by minute. AddSlotMinute fills slotMinutes, then
    /// CalculateTotalFromSlotMinutes folds the slots into the day's totals and its start and end.
    /// Work, vacation and sick each have their own start and end pair, which GetStartTime and
    /// GetEndTime merge.
    /// </summary>
    public class PremiumsPayrollMinutes
    {
        #region Protected attributes
            private int regularMinutes; //Overtime included
            private int premiumMinutes;
            private int overtimeMinutes; //Daily overtime
            private int weeklyOvertimeMinutes; //Minutes to be paid as overtime from weekly ccmulation through the DailyPremiums mnumbers.
            private int npPaidMinutes;
            private int npNotPaidMinutes;
            private int holidayMinutes; //Holiday worked.
            private int statHolidayMinutes; //Sat/Sunday worked.
            private int vacationMinutes; //Minutes to be paid as vacation for the day.
            private int sickMinutes;
            private int totalMinutesWorked;
            private int totalDailyOverTime; //Total in minutes accumulated  as daily overtime (DailyOverTime_10) 
            private int weeklyRegularMinutes; //Minutes worked that are considered regular for the *week*.
            private int weeklyHolidayMinutes; //Minutes worked that are considered Holiday for the *week*.
   
            private DateTime dateWorked;
            private int start;
            private int end;
            /// <summary>
            /// Each range pair starts inverted, with start at the end-of-day constant and end at
            /// the start-of-day constant. Until something sets them, they lose every min and max
            /// comparison in GetStartTime and GetEndTime.
            /// </summary>
            private int vacationStart;
            private int vacationEnd;
            private int sickStart;
            private int sickEnd;

            private bool isOTOnly;

            /// <summary>
            /// Allocated in the constructor with one entry per minute of a day plus
            /// businessDayStart extra entries; it has no setter.
            /// </summary>
            private WorkedMinutes[] workedMinutes;
            /// <summary>
            /// Keyed by minute of the day. It holds at most one entry per minute, because
            /// AddSlotMinute skips keys that already exist.
            /// </summary>
            private Dictionary<int, SlotMinuteEx> slotMinutes;
        #endregion
         #region Properties
            public int RegularMinutes
            {
                get
                {
                    return regularMinutes;
                }
                set
                {
                    regularMinutes = value;
                }
            }

            public int PremiumMinutes
            {
                get
                {
                    return premiumMinutes;
                }
                set
                {
                    premiumMinutes = value;
                }
            }

            /// <summary>
            /// Overtime minutes (accumulated from daily premiums in that date) that will be paid.
            /// </summary>
            public int OvertimeMinutes
            {
                get
                {
                    return overtimeMinutes;
                }
                set
                {
                    overtimeMinutes = value;
                }
            }

            /// <summary>
            /// Overtime minutes (accumulated from weekly accumulators) that will be paid.
            /// </summary>
            public int WeeklyOvertimeMinutes
            {
                get
                {
                    return weeklyOvertimeMinutes;
                }
                set
                {
                    weeklyOvertimeMinutes = value;
                }
            }

            public int NPPaidMinutes
            {
                get
                {
                    return npPaidMinutes;
                }
                set
                {
                    npPaidMinutes = value;
                }
            }

            /// <summary>
            /// Unpaid Non-Productive minutes.
            /// </summary>
            public int NPNotPaidMinutes
            {
                get
                {
                    return npNotPaidMinutes;
                }
                set
                {
                    npNotPaidMinutes = value;
                }
            }

            public int HolidayMinutes
            {
                get
                {
                    return holidayMinutes;
                }
                set
                {
                    holidayMinutes = value;
                }
            }

            public int StatHolidayMinutes
            {
                get
                {
                    return statHolidayMinutes;
                }
                set
                {
                    statHolidayMinutes = value;
                }
            }

            public int VacationMinutes
            {
                get
                {
                    return vacationMinutes;
                }
                set
                {
                    vacationMinutes = value;
                }
            }
            public int SickMinutes
            {
                get
                {
                    return sickMinutes;
                }
                set
                {
                    sickMinutes = value;
                }
            }

            public int TotalMinutesWorked
            {
                get
                {
                    return totalMinutesWorked;
                }
                set
                {
                    totalMinutesWorked = value;
                }
            }

            public int TotalDailyOverTime
            {
                get
                {
                    return totalDailyOverTime;
                }
                set
                {
                    totalDailyOverTime = value;
                }
            }

            /// <summary>
            /// Regular minutes that will be used for AccumulatiosSummary for *this* date.
            /// </summary>
            public int WeeklyRegularMinutes
            {
                get
                {
                    return weeklyRegularMinutes;
                }
                set
                {
                    weeklyRegularMinutes = value;
                }
            }

            /// <summary>
            /// Holiday minutes that will be used for AccumulatiosSummary for *this* date.
            /// </summary>
            public int WeeklyHolidayMinutes
            {
                get
                {
                    return weeklyHolidayMinutes;
                }
                set
                {
                    weeklyHolidayMinutes = value;
                }
            }

            public DateTime DateWorked
            {
                get
                {
                    return dateWorked;
                }
                set
                {
                    dateWorked = value;
                }
            }

            public int Start
            {
                get
                {
                    return start;
                }
                set { start = value; }
            }
            public int End
            {
                get
                {
                    return end;
                }
                set { end = value; }
            }

            public int VacationStart
            {
                get
                {
                    return vacationStart;
                }
                set { vacationStart = value; }
            }
            public int VacationEnd
            {
                get
                {
                    return vacationEnd;
                }
                set { vacationEnd = value; }
            }

            public int SickStart
            {
                get
                {
                    return sickStart;
                }
                set { sickStart = value; }
            }
            public int SickEnd
            {
                get
                {
                    return sickEnd;
                }
                set { sickEnd = value; }
            }

            public WorkedMinutes[] WorkedMinutes
            {
                get
                {
                    return workedMinutes;
                }
            }

            public Dictionary<int, SlotMinuteEx> SlotMinutes
            {
                get
                {
                    return slotMinutes;
                }
            }

            /// <summary>
            /// Same checks as IsDayEmpty. Both ignore weeklyOvertimeMinutes, the weekly fields and
            /// totalMinutesWorked.
            /// </summary>
            public bool IsEmpty
            {
                get
                {
                    return regularMinutes == 0 && overtimeMinutes == 0 && premiumMinutes == 0
                        && vacationMinutes == 0 && sickMinutes == 0
                        && npPaidMinutes == 0 && npNotPaidMinutes == 0
                        && holidayMinutes == 0 && statHolidayMinutes == 0;
                }
            }

            public bool IsDayEmpty
            {
                get
                {
                    return regularMinutes == 0 && overtimeMinutes == 0 && premiumMinutes == 0
                        && vacationMinutes == 0 && sickMinutes == 0
                        && npPaidMinutes == 0 && npNotPaidMinutes == 0
                        && holidayMinutes == 0 && statHolidayMinutes == 0;
                }
            }

            public bool IsOTOnly
            {
                get { return isOTOnly; }
                set { isOTOnly = value; }
            }
        #endregion //Properties

        #region Constructors
            /// <summary>
            /// A new ocurrence of PremiumsPayrollMinutes starts with no minutes.
            /// </summary>
            public PremiumsPayrollMinutes(short businessDayStart)
            {
                regularMinutes = 0;
                premiumMinutes = 0;
                overtimeMinutes = 0;
                weeklyOvertimeMinutes = 0;
                npPaidMinutes = 0;
                npNotPaidMinutes = 0;
                holidayMinutes = 0;
                statHolidayMinutes = 0;
                vacationMinutes = 0;
                sickMinutes = 0;
                totalMinutesWorked = 0;
                totalDailyOverTime = 0;
                weeklyRegularMinutes = 0;
                weeklyHolidayMinutes = 0;
                dateWorked = DateTime.Today;
                // The inverted start and end let the first real slot replace both values through
                // the < and > comparisons in CalculateTotalFromSlotMinutes.
                start = Constants.EndOfDayInMinutes;
                end = Constants.StartOfDayInMinutes;
                vacationStart = Constants.EndOfDayInMinutes;
                vacationEnd = Constants.StartOfDayInMinutes;
                sickStart = Constants.EndOfDayInMinutes;
                sickEnd = Constants.StartOfDayInMinutes;

                isOTOnly = false;

                // Array length is 1440 + businessDayStart; for example, 360 gives 1800 entries. A
                // negative argument larger than 1440 makes the array size negative, which throws.
                workedMinutes = new WorkedMinutes[1440 + businessDayStart];
                // Resets every element to its default value; a freshly allocated array already
                // holds defaults.
                Array.Clear(this.workedMinutes, 0, this.workedMinutes.Length);

                slotMinutes = new Dictionary<int, SlotMinuteEx>();
            }

        #endregion //Constructors
        #region Methods

            /// <summary>
            /// Each minute is recorded as one regular minute. The holiday flag and zone rules are
            /// not used. A duplicate minute is ignored.
            /// </summary>
            public void AddSlotMinute(int minute, bool isHoliday, Dictionary<int, Base.Estate.ZoneRule> zoneRules)
            {
                if (!slotMinutes.ContainsKey(minute))
                {
                    slotMinutes.Add(minute, new SlotMinuteEx() { RegularMinutes = 1 });
                }
            }

            /// <summary>
            /// Rebuilds the day's totals, start and end from slotMinutes. overtimeMinutes is not
            /// reset here, so calling this twice adds overtime twice.
            /// </summary>
            public void CalculateTotalFromSlotMinutes()
            {
                // overtimeMinutes is the only summed field not cleared here.
                // weeklyOvertimeMinutes, vacation, sick and holiday fields are not touched by this
                // method at all.
                regularMinutes = 0;
                totalDailyOverTime = 0;
                premiumMinutes = 0;
                npPaidMinutes = 0;
                // The inverted range is reset so that start and end reflect only the current slots
                // and not any earlier call.
                start = Constants.EndOfDayInMinutes;
                end = Constants.StartOfDayInMinutes;
                foreach (KeyValuePair<int, SlotMinuteEx> sme in slotMinutes)
                {
                    if (sme.Key < start)
                    {
                        start = sme.Key;
                    }
                    if (sme.Key > end)
                    {
                        end = sme.Key;
                    }
                    // Overtime and premium are carved out of each slot's regular count, and
                    // Math.Max stops a slot from subtracting below zero. Example: a slot with
                    // RegularMinutes 1 and OvertimeMinutes 1 adds 0 regular and 1 overtime; a slot
                    // with RegularMinutes 1 alone adds 1 regular.
                    regularMinutes += Math.Max(0, sme.Value.RegularMinutes - sme.Value.OvertimeMinutes - sme.Value.PremiumMinutes);
                    overtimeMinutes += sme.Value.OvertimeMinutes;
                    premiumMinutes += sme.Value.PremiumMinutes;
                    npPaidMinutes += sme.Value.NonProductivePaidMinutes;
                }
                // Turns the last occupied minute into an exclusive end. Example: slots 480 through
                // 539 give start 480 and end 540, a 60-minute span. The step is skipped when end
                // is not positive, for instance when the only slot is minute 0.
                if (end > 0)
                {
                    end += 1;
                }
            }

            /// <summary>
            /// Earliest of the work, vacation and sick starts, capped at the end-of-day constant.
            /// Ranges never set still hold that constant, so they do not pull the result. Example:
            /// work starts at 480, sick at 300 and vacation is unset, giving 300.
            /// </summary>
            public int GetStartTime()
            {
                int earliestStart = Constants.EndOfDayInMinutes;
                if (start < earliestStart)
                {
                    earliestStart = start;
                }
                if (vacationStart < earliestStart)
                {
                    earliestStart = vacationStart;
                }
                if (sickStart < earliestStart)
                {
                    earliestStart = sickStart;
                }
                return earliestStart;
            }
            /// <summary>
            /// Latest of the work, vacation and sick ends, starting from 0, so a day with no ranges
            /// set returns 0 or the largest end constant above it. Example: work ends at 1020 and
            /// sick at 420, giving 1020.
            /// </summary>
            public int GetEndTime()
            {
                int latestEnd = 0;
                if (this.End > latestEnd)
                {
                    latestEnd = this.End;
                }
                if (vacationEnd > latestEnd)
                {
                    latestEnd = vacationEnd;
                }
                if (sickEnd > latestEnd)
                {
                    latestEnd = sickEnd;
                }
                return latestEnd;
            }
        #endregion

    } //end of PremiumsPayrollMinutes

    /// <summary>
    /// Monthly accumulator for one employee. Callers add DailyMinutes lists per date with
    /// AddDailyMinutesWorked, then call CalculateTotalValues to fill the minute totals and
    /// ExtendedWages, or GetEmployeePayrollMinutes to build EmployeePayrollMinutes records. The
    /// totals stay at zero until CalculateTotalValues runs.
    /// </summary>
    public class MonthlyEmployeePayrollMinutes
    {
        #region Protected attributes
            private Employee employee;
            private double regularMinutes;
            private double premiumMinutes;
            private double vacationMinutes;
            private double sickMinutes;
            private double extendedWages;

            /// <summary>
            /// Fallbacks used by GetEmployeePayInfo only when the pay terms found for a date leave
            /// these values null; they may themselves be null.
            /// </summary>
            private double? defaultHoursInDay;
            private double? defaultDaysInWeek;
            private double? defaultDaysInYear;

            private Dictionary<DateTime, List<DailyMinutes>> dailyMinutesWorked; //The main structure that contains the information to be processed.
        #endregion
        #region Public Attributes
            /// <summary>
            /// Reads straight from the employee, so a null employee passed to the constructor makes
            /// this throw NullReferenceException.
            /// </summary>
            public byte EmployeeStatusID
            {
                get
                {
                    return employee.EmployeeStatusID;
                }
            }
            public double? ContractHours
            {
                get
                {
                    return employee.MonthlyContractHours;
                }
            }
            /// <summary>
            /// Regular minutes that will be paid (included overtime).
            /// </summary>
            public double RegularMinutes
            {
                get
                {
                    return regularMinutes;
                }
                set
                {
                    regularMinutes = value;
                }
            }
            /// <summary>
            /// Premium minutes that will be paid (included overtime).
            /// </summary>
            public double PremiumMinutes
            {
                get
                {
                    return premiumMinutes;
                }
                set
                {
                    premiumMinutes = value;
                }
            }

            /// <summary>
            /// Vacations minutes that will be paid.
            /// </summary>
            public double VacationMinutes
            {
                get
                {
                    return vacationMinutes;
                }
                set
                {
                    vacationMinutes = value;
                }
            }
            /// <summary>
            /// Sick minutes that will be paid.
            /// </summary>
            public double SickMinutes
            {
                get
                {
                    return sickMinutes;
                }
                set
                {
                    sickMinutes = value;
                }
            }

            /// <summary>
            /// Total minutes in work that will be paid (included overtime).
            /// </summary>
            public double MinutesWorked
            {
                // Excludes premium minutes, unlike TotalMinutesWorked below. Example: 9000
                // regular, 600 premium and 480 vacation give 9480 here and 10080 there.
                get
                {
                    return regularMinutes + vacationMinutes + sickMinutes;
                }
            }
            /// <summary>
            /// Total minutes in work plus paid activities (included overtime).
            /// </summary>
            public double TotalMinutesWorked
            {
                get
                {
                    return regularMinutes + premiumMinutes + vacationMinutes + sickMinutes;
                }
            }

            /// <summary>
            /// Read-only, and set only by CalculateTotalValues, which recomputes it from scratch on
            /// each call.
            /// </summary>
            public double ExtendedWages
            {
                get
                {
                    return extendedWages;
                }
            }

            public Dictionary<DateTime, List<DailyMinutes>> DailyMinutesWorked
            {
                get
                {
                    return dailyMinutesWorked;
                }
                set
                {
                    dailyMinutesWorked = value;
                }
            }

            public int DaysWorked
            {
                get
                {
                    return GetDaysWorked();
                }
            }
        #endregion
        #region Constructors
            /// <summary>
            /// A new ocurrence of MonthlyEmployeePayrollMinutes starts with no minutes.
            /// </summary>
            public MonthlyEmployeePayrollMinutes(Employee employee, double? defaultHoursInDay = null, 
                double? defaultDaysInWeek = null, double? defaultDaysInYear = null)
            {
                this.employee = employee;
                this.regularMinutes = 0;
                this.premiumMinutes = 0;
                this.vacationMinutes = 0;
                this.sickMinutes = 0;
                this.extendedWages = 0;

                this.defaultHoursInDay = defaultHoursInDay;
                this.defaultDaysInWeek = defaultDaysInWeek;
                this.defaultDaysInYear = defaultDaysInYear;

                dailyMinutesWorked = new Dictionary<DateTime, List<DailyMinutes>>();
            }
        #endregion
        #region Methods
            /// <summary>
            /// Counts dates whose list is non-null and non-empty. Keys are full DateTime values, so
            /// two keys on the same calendar day with different times count twice.
            /// </summary>
            private int GetDaysWorked()
            {
                int daysWorked = 0;
                foreach (KeyValuePair<DateTime, List<DailyMinutes>> dmkvp in this.dailyMinutesWorked)
                {
                    if (dmkvp.Value != null && dmkvp.Value.Count > 0)
                    {
                        daysWorked++;
                    }
                }
                return daysWorked;
            }

            /// <summary>
            /// Resolves the pay terms in effect on date. It starts from the employee's current
            /// values, which are used as they stand when there is no history. It then applies the
            /// history and finally fills gaps: pay rate becomes 0, overtime rate becomes the pay
            /// rate, and the day, week and year figures fall back to the constructor defaults.
            /// </summary>
            private void GetEmployeePayInfo(DateTime date, out byte payType, out double? payRate, out double? overtimeRate,
                out double? hoursInDay, out double? daysInWeek, out double? daysInYear)
            {
                payType = this.employee.PayTypeID;
                payRate = this.employee.PayRate;
                overtimeRate = this.employee.OvertimeRate;
                hoursInDay = this.employee.HoursInDay;
                daysInWeek = this.employee.DaysInWeek;
                daysInYear = this.employee.DaysInYear;

                if (this.employee.EmployeeHistory != null && this.employee.EmployeeHistory.Count > 0)
                {
                    // Sorted history is framed by two sentinels: MinValue at the front, and
                    // MaxValue carrying the employee's current values at the back. Every date up
                    // to MaxValue then falls into some interval, and dates after the last change
                    // get the current terms.
                    List<EmployeeHistoryItem> orderedHistory = new List<EmployeeHistoryItem>(this.employee.EmployeeHistory.Count + 2);
                    orderedHistory.Add(new EmployeeHistoryItem() { ChangeDate = DateTime.MinValue });
                    this.employee.EmployeeHistory.OrderBy(empHistory => empHistory.ChangeDate).ToList().ForEach(empHistory => orderedHistory.Add(empHistory));
                    orderedHistory.Add(new EmployeeHistoryItem() { ChangeDate = DateTime.MaxValue, OvertimeRate = this.employee.OvertimeRate, PayRate = this.employee.PayRate, 
                        PayTypeID = this.employee.PayTypeID, HoursInDay = this.employee.HoursInDay, DaysInWeek = this.employee.DaysInWeek, DaysInYear = this.employee.DaysInYear });

                    // For the interval from item i-1's ChangeDate inclusive to item i's exclusive,
                    // the values of item i apply, so a history item holds the terms in effect
                    // before its change date. Example: one history item at change date D with rate
                    // 20 and a current rate of 25. A date before D gets 20, while D itself and
                    // later dates get 25. The intervals do not overlap, so at most one matches.
                    // With equal change dates, the empty interval never matches.
                    for (int i = 1; i < orderedHistory.Count; i++)
                    {
                        if (orderedHistory[i - 1].ChangeDate <= date && date < orderedHistory[i].ChangeDate)
                        {
                            payType = orderedHistory[i].PayTypeID;
                            payRate = orderedHistory[i].PayRate;

                            overtimeRate = orderedHistory[i].OvertimeRate;

                            hoursInDay = orderedHistory[i].HoursInDay;
                            daysInWeek = orderedHistory[i].DaysInWeek;
                            daysInYear = orderedHistory[i].DaysInYear;
                        }
                    }
                }
                // A null rate anywhere above ends as 0, so the cost for that date comes out as 0.
                if (!payRate.HasValue)
                {
                    payRate = 0.0;
                }
                if (!overtimeRate.HasValue)
                {
                    overtimeRate = payRate.Value;
                }

                if (!hoursInDay.HasValue)
                {
                    hoursInDay = this.defaultHoursInDay;
                }
                if (!daysInWeek.HasValue)
                {
                    daysInWeek = this.defaultDaysInWeek;
                }
                if (!daysInYear.HasValue)
                {
                    daysInYear = this.defaultDaysInYear;
                }
            }

            /// <summary>
            /// Turns one date's minutes into a cost. Every minute type, premium included, is paid
            /// at payRate. For non-annual types, baseCalc converts minutes into the pay unit.
            /// Hourly is rate × minutes / 60: rate 30 and 480 minutes give 240. Daily with 8 hours
            /// is rate × 480 / 480, one day's rate. Weekly divides by days × hours × 60. An unknown
            /// pay type leaves baseCalc at 0, so the cost is 0.
            /// </summary>
            private double CalculateDailyCost(double dailyRegularMinutes, double dailyPremiumMinutes, double dailyVacationMinutes, double dailySickMinutes,
                byte payType, double payRate, double? hoursInDay, double? daysInWeek, double? daysInYear)
            {
                double dailyCost = 0;
                double baseCalc = 0;
                switch (payType)
                {
                    case PayrollTypes.Hourly:
                        //PayRate is per hour but we have minutes here...
                        baseCalc = 1 / 60.0;
                        break;
                    case PayrollTypes.Daily:
                        if (hoursInDay.HasValue)
                        {
                            baseCalc = 1 / (hoursInDay.Value * 60);
                        }
                        else
                        {
                            baseCalc = 0;
                        }
                        break;
                    case PayrollTypes.Weekly:
                        if (daysInWeek.HasValue && hoursInDay.HasValue)
                        {
                            baseCalc = 1 / (daysInWeek.Value * hoursInDay.Value * 60);
                        }
                        else
                        {
                            baseCalc = 0;
                        }
                        break;
                    // This baseCalc value is not used in the cost, because the Annual branch below
                    // computes the cost directly.
                    case PayrollTypes.Annual:
                        if (daysInYear.HasValue && hoursInDay.HasValue)
                        {
                            baseCalc = payRate / (daysInYear.Value * hoursInDay.Value * 60);
                        }
                        else
                        {
                            baseCalc = 0;
                        }
                        break;
                }

                double dailyMinutesWorked = dailyRegularMinutes + dailyPremiumMinutes + dailyVacationMinutes + dailySickMinutes;
                // Annual pay is spread over daysInYear × hoursInDay × 60 minutes. Example: 52000 a
                // year, 260 days and 8 hours a day make 124800 minutes, so 480 minutes cost 52000
                // × 480 / 124800 = 200. If either figure is missing, the cost is 0.
                if (payType == PayrollTypes.Annual)
                {
                    if (daysInYear.HasValue && hoursInDay.HasValue)
                    {
                        dailyCost = payRate * dailyMinutesWorked / (daysInYear.Value * hoursInDay.Value * 60);
                    }
                    else
                    {
                        dailyCost = 0;
                    }
                }
                else
                {
                    dailyCost = payRate * dailyMinutesWorked * baseCalc;
                }
                // A zero hours, days or year figure divides by zero. That gives Infinity or, when
                // multiplied by zero minutes or a zero rate, NaN. Both are forced to 0, as is a
                // cost exactly equal to double.Epsilon.
                if (double.IsNaN(dailyCost) || double.IsInfinity(dailyCost) || double.Epsilon == dailyCost)
                {
                    dailyCost = 0;
                }
                return dailyCost;
            }

            /// <summary>
            /// Add daily minutes information to be processed.
            /// </summary>
            /// <param name="date"></param>
            /// <param name="dailyMinutes"></param>
            public void AddDailyMinutesWorked(DateTime date, List<DailyMinutes> dailyMinutes)
            {
                // Entries are appended, so a second call for the same date adds to the existing
                // list and does not replace it. A null dailyMinutes makes AddRange throw
                // ArgumentNullException.
                if (!dailyMinutesWorked.ContainsKey(date))
                {
                    dailyMinutesWorked.Add(date, new List<DailyMinutes>());
                }
                dailyMinutesWorked[date].AddRange(dailyMinutes);
            }

            /// <summary>
            /// Recomputes the monthly minute totals and ExtendedWages from scratch, one date at a
            /// time. Pay terms are looked up per date, so a rate change inside the month applies
            /// only to the dates after it. The resolved overtime rate is not passed to the cost
            /// calculation.
            /// </summary>
            public void CalculateTotalValues()
            {
                this.regularMinutes = 0;
                this.premiumMinutes = 0;
                this.vacationMinutes = 0;
                this.sickMinutes = 0;
                this.extendedWages = 0;

                foreach (KeyValuePair<DateTime, List<DailyMinutes>> kvp in this.dailyMinutesWorked)
                {
                    double dailyRegularMinutes = 0;
                    double dailyPremiumMinutes = 0;
                    double dailyVacationMinutes = 0;
                    double dailySickMinutes = 0;
                    double dailyCost = 0;

                    byte payType;
                    double? payRate = null, overtimeRate = null, hoursInDay = null, daysInWeek = null, daysInYear = null;

                    GetEmployeePayInfo(kvp.Key, out payType, out payRate, out overtimeRate, out hoursInDay, out daysInWeek, out daysInYear);
                    // Activity types other than the four handled cases add nothing to the totals
                    // or the cost.
                    foreach (DailyMinutes dm in kvp.Value)
                    {
                        switch (dm.ActivityType)
                        {
                            case ActivityWorkTypes.Regular:
                                this.regularMinutes += dm.MinutesWorked;
                                premiumMinutes += dm.PremiumMinutesWorked;

                                dailyRegularMinutes += dm.MinutesWorked;
                                dailyPremiumMinutes += dm.PremiumMinutesWorked;
                                break;
                            // Absent minutes are counted and paid as regular minutes, but their
                            // premium minutes are not added.
                            case ActivityWorkTypes.Absent:
                                this.regularMinutes += dm.MinutesWorked;

                                dailyRegularMinutes += dm.MinutesWorked;
                                break;
                            case ActivityWorkTypes.Vacation:
                                this.vacationMinutes += dm.MinutesWorked;

                                dailyVacationMinutes += dm.MinutesWorked;
                                break;
                            case ActivityWorkTypes.Sick:
                                this.sickMinutes += dm.MinutesWorked;

                                dailySickMinutes += dm.MinutesWorked;
                                break;
                        }
                    }
                    // A null pay rate cannot reach this point because GetEmployeePayInfo turns it
                    // into 0; GetValueOrDefault only unwraps it.
                    dailyCost = this.CalculateDailyCost(dailyRegularMinutes, dailyPremiumMinutes, dailyVacationMinutes, dailySickMinutes,
                        payType, payRate.GetValueOrDefault(), hoursInDay, daysInWeek, daysInYear);
                    this.extendedWages += dailyCost;
                }
            }

            /// <summary>
            /// With totalsByDate, it returns one record per date that has entries. Otherwise it
            /// returns a single record summing every date, left with DateWorked set to today and
            /// ZoneID -1 by its constructor. Premium minutes go into OvertimeMinutes. Each (int)
            /// cast truncates toward zero per entry, so 10.6 and 10.6 add up to 20, not 21.
            /// </summary>
            public List<EmployeePayrollMinutes> GetEmployeePayrollMinutes(bool totalsByDate)
            {
                List<EmployeePayrollMinutes> employeesPayrollMinutes = new List<EmployeePayrollMinutes>();

                if (totalsByDate)
                {
                    short start;
                    short end;

                    foreach (KeyValuePair<DateTime, List<DailyMinutes>> kvp in this.dailyMinutesWorked)
                    {
                        if (kvp.Value.Count > 0)
                        {
                            EmployeePayrollMinutes totalsByDateRecord = new EmployeePayrollMinutes();
                            totalsByDateRecord.DateWorked = kvp.Key;
                            totalsByDateRecord.Start = Constants.EndOfDayInMinutes;
                            totalsByDateRecord.End = Constants.StartOfDayInMinutes;
                            start = Constants.EndOfDayInMinutes;
                            end = Constants.StartOfDayInMinutes;
                            // The span is taken over entries of every activity type, vacation and
                            // sick included, but the record only takes it over if the date has a
                            // Regular or Absent entry.
                            foreach (DailyMinutes dm in kvp.Value)
                            {
                                if (dm.Start < start)
                                {
                                    start = dm.Start;
                                }
                                if (dm.End > end)
                                {
                                    end = dm.End;
                                }
                            }

                            foreach (DailyMinutes dm in kvp.Value)
                            {
                                switch (dm.ActivityType)
                                {
                                    case ActivityWorkTypes.Regular:
                                        if (start < totalsByDateRecord.Start)
                                        {
                                            totalsByDateRecord.Start = start;
                                        }
                                        if (end > totalsByDateRecord.End)
                                        {
                                            totalsByDateRecord.End = end;
                                        }
                                        totalsByDateRecord.RegularMinutes += (int)dm.MinutesWorked;
                                        totalsByDateRecord.OvertimeMinutes += (int)dm.PremiumMinutesWorked;
                                        break;
                                    case ActivityWorkTypes.Absent:
                                        if (start < totalsByDateRecord.Start)
                                        {
                                            totalsByDateRecord.Start = start;
                                        }
                                        if (end > totalsByDateRecord.End)
                                        {
                                            totalsByDateRecord.End = end;
                                        }
                                        totalsByDateRecord.RegularMinutes += (int)dm.MinutesWorked;
                                        totalsByDateRecord.OvertimeMinutes += (int)dm.PremiumMinutesWorked;
                                        break;
                                    case ActivityWorkTypes.Vacation:
                                        totalsByDateRecord.VacationMinutes += (int)dm.MinutesWorked;
                                        break;
                                    case ActivityWorkTypes.Sick:
                                        totalsByDateRecord.SickMinutes += (int)dm.MinutesWorked;
                                        break;
                                }
                            }

                            // A date with only vacation, sick or other entries keeps the inverted
                            // range. Its Start is then set to the start-of-day constant, so Start
                            // and End are equal.
                            if (totalsByDateRecord.Start == Constants.EndOfDayInMinutes && totalsByDateRecord.End == Constants.StartOfDayInMinutes)
                            {
                                totalsByDateRecord.Start = Constants.StartOfDayInMinutes;
                            }
                            employeesPayrollMinutes.Add(totalsByDateRecord);
                        }
                    }
                }
                else
                {
                    // A single record with no DateWorked, Start or End set from the data. An empty
                    // dictionary still returns one record with all counters at zero.
                    EmployeePayrollMinutes employeePayrollMinutes = new EmployeePayrollMinutes();
                    foreach (KeyValuePair<DateTime, List<DailyMinutes>> kvp in this.dailyMinutesWorked)
                    {
                        if (kvp.Value.Count > 0)
                        {
                            foreach (DailyMinutes dm in kvp.Value)
                            {
                                switch (dm.ActivityType)
                                {
                                    case ActivityWorkTypes.Regular:
                                        employeePayrollMinutes.RegularMinutes += (int)dm.MinutesWorked;
                                        employeePayrollMinutes.OvertimeMinutes += (int)dm.PremiumMinutesWorked;
                                        break;
                                    case ActivityWorkTypes.Absent:
                                        employeePayrollMinutes.RegularMinutes += (int)dm.MinutesWorked;
                                        employeePayrollMinutes.OvertimeMinutes += (int)dm.PremiumMinutesWorked;
                                        break;
                                    case ActivityWorkTypes.Vacation:
                                        employeePayrollMinutes.VacationMinutes += (int)dm.MinutesWorked;
                                        break;
                                    case ActivityWorkTypes.Sick:
                                        employeePayrollMinutes.SickMinutes += (int)dm.MinutesWorked;
                                        break;
                                }
                            }
                        }
                    }
                    employeesPayrollMinutes.Add(employeePayrollMinutes);
                }
                return employeesPayrollMinutes;
            }
        #endregion
    }
}
