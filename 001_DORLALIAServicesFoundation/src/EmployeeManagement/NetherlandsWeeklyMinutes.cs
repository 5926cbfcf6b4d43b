/*
 * Accumulates one week of payroll minute totals from per-date calls and derives a weekly
 * compensation figure from them. Each AddToWeeklyMinutes call sorts one date's DailyMinutes
 * entries by activity type and may grant a dinner allowance from that date's earliest start and
 * latest end. It then decides whether daily overtime applies and has CalculateDailyMinutes walk
 * the Regular and Vacation shifts minute by minute, splitting overtime and zone-rule minutes into
 * 25, 50 and 100 percent allowance buckets. The running totals live in instance fields exposed
 * through properties. CalculateWeeklyCompensation reads the accumulated minutesWorked, so it gives
 * the week's figure only after every date has been added.
 */
using DORLALIA.Services.Foundation.Base.Estate;
using DORLALIA.Services.Foundation.Common;
using System;
using System.Collections.Generic;

namespace DORLALIA.Services.Foundation.EmployeeManagement
{
    public class NetherlandsWeeklyMinutes
    {
        private DateTime startDate;
        private DateTime endDate;
        private double minutesWorked;
        private double regularMinutesWorked;
        /// <summary>
        /// Regular and leave-type minutes less the daily overtime minutes, summed over the week; it
        /// is written by AddToWeeklyMinutes but has no property.
        /// </summary>
        private double regularMinutes;
        private double statHolidayMinutes;
        private double premiumMinutes;
        private double overtimeMinutes;
        //daily overtime
        private double dailyOvertimeMinutes;
        //unpaid sick
        private double unpaidSickMinutes;

        /// <summary>
        /// Weekly minutesWorked minus the contract balance; set only by
        /// CalculateWeeklyCompensation.
        /// </summary>
        private double compensation108Percent;
        /// <summary>
        /// Summed in minutes, not hours, on dates where the employee status is anything but 2.
        /// </summary>
        private double minAndZeroEmployeeHours;
        private double allowance50PercentMinutes;
        private double allowance25PercentMinutes;
        private double allowance100PercentMinutes;
        /// <summary>
        /// Count of dates that qualified for the dinner allowance, not a minute total.
        /// </summary>
        private int dinnerAllowance;

        public DateTime StartDate { get => startDate; set => startDate = value; }
        public DateTime EndDate { get => endDate; set => endDate = value; }
        public double MinutesWorked { get => minutesWorked; set => minutesWorked = value; }
        public double RegularMinutesWorked { get => regularMinutesWorked; set => regularMinutesWorked = value; }
        public double StatHolidayMinutes { get => statHolidayMinutes; set => statHolidayMinutes = value; }
        public double PremiumMinutes { get => premiumMinutes; set => premiumMinutes = value; }
        public double OvertimeMinutes { get => overtimeMinutes; set => overtimeMinutes = value; }
        public double DailyOvertimeMinutes { get => dailyOvertimeMinutes; set => dailyOvertimeMinutes = value; }
        public double UnpaidSickMinutes { get => unpaidSickMinutes; set => unpaidSickMinutes = value; }
        public double Compensation108Percent { get => compensation108Percent; set => compensation108Percent = value; }
        public double MinAndZeroEmployeeHours { get => minAndZeroEmployeeHours; set => minAndZeroEmployeeHours = value; }
        public double Allowance50PercentMinutes { get => allowance50PercentMinutes; set => allowance50PercentMinutes = value; }
        public double Allowance25PercentMinutes { get => allowance25PercentMinutes; set => allowance25PercentMinutes = value; }
        public double Allowance100PercentMinutes { get => allowance100PercentMinutes; set => allowance100PercentMinutes = value; }
        public int DinnerAllowance { get => dinnerAllowance; set => dinnerAllowance = value; }

        /// <summary>
        /// Every accumulator starts at zero. The totals then grow through AddToWeeklyMinutes, and
        /// each call adds one date's entries.
        /// </summary>
        public NetherlandsWeeklyMinutes(DateTime startDate, DateTime endDate)
        {
            this.startDate = startDate;
            this.endDate = endDate;

            minutesWorked = 0;
            regularMinutesWorked = 0;
            regularMinutes = 0;
            premiumMinutes = 0;
            overtimeMinutes = 0;
            dailyOvertimeMinutes = 0;
            unpaidSickMinutes = 0;
            compensation108Percent = 0;
            minAndZeroEmployeeHours = 0;
            allowance50PercentMinutes = 0;
            allowance25PercentMinutes = 0;
            allowance100PercentMinutes = 0;
            dinnerAllowance = 0;
        }

        /// <summary>
        /// Counts the minutes of the half-open shift range [Start, End) that also fall inside the
        /// rule's [Start, End). For example, a shift from 480 to 600 and a rule from 540 to 720
        /// overlap on minutes 540 to 599, so it returns 60.
        /// </summary>
        private double GetPremiumMinutesInAShift(DailyMinutes shift, ZoneRule zoneRule)
        {
            double minutesWorked = 0;
            for (int minute = shift.Start; minute < shift.End; minute++)
            {
                if (zoneRule.Start <= minute && zoneRule.End > minute)
                {
                    minutesWorked++;
                }
            }
            return minutesWorked;
        }

        /// <summary>
        /// Weights each bucket by its percentage and adds the raw minutes of only the heaviest
        /// bucket. For example, 100, 40 and 10 minutes weigh 25, 20 and 10, so only the 100 minutes
        /// go to the 25 percent total.
        /// </summary>
        private void UpdateAllowanceMinutes(double allowance50PercentMinutesWorked, double allowance25PercentMinutesWorked, double allowance100PercentMinutesWorked)
        {
            double allowanceRatio25PercentMinutes = allowance25PercentMinutesWorked * (0.25);
            double allowanceRatio50PercentMinutes = allowance50PercentMinutesWorked * (0.50);
            double allowanceRatio100PercentMinutes = allowance100PercentMinutesWorked * (1);

            // The first two branches need a strict win. The last branch compares only the 100 and
            // 25 weights, so it also runs when all three weights are zero and then adds nothing.
            if (allowanceRatio25PercentMinutes > allowanceRatio50PercentMinutes &&
                allowanceRatio25PercentMinutes > allowanceRatio100PercentMinutes)
            {
                allowance25PercentMinutes += allowance25PercentMinutesWorked;
            }
            else if (allowanceRatio50PercentMinutes > allowanceRatio25PercentMinutes &&
                allowanceRatio50PercentMinutes > allowanceRatio100PercentMinutes)
            {
                allowance50PercentMinutes += allowance50PercentMinutesWorked;
            }
            else if (allowanceRatio100PercentMinutes >= allowanceRatio25PercentMinutes)
            {
                allowance100PercentMinutes += allowance100PercentMinutesWorked;
            }
        }

        /// <summary>
        /// Folds one date into the weekly totals. statHolidayMinutes is that date's amount.
        /// zoneRules maps a minute index to the rule that applies at that minute, and employeeBank
        /// is not read here.
        /// </summary>
        internal void AddToWeeklyMinutes(PayrollEmployee employee, DateTime date, List<DailyMinutes> dailyMinutes, double statHolidayMinutes, Zone zone, Dictionary<int, ZoneRule> zoneRules, ExtendedEmployeeBank employeeBank)
        {
            double regularMinutesWorked = 0;
            double sickUnpaidMinutesWorked = 0;
            double dailyOvertimeMinutesWorked = 0;
            double daily50PercentAllowanceMinutes = 0;
            double daily25PercentAllowanceMinutes = 0;
            double daily100PercentAllowanceMinutes = 0;
            double dailyWorkedMinutesWithoutHolidayAndRegular = 0;
            double employeeMinutesWorked = 0;
            this.statHolidayMinutes += statHolidayMinutes;

            // Holiday entries count with Regular. The leave types count in both leave totals,
            // SickUnpaid is kept apart, and any other activity type adds nothing.
            foreach (DailyMinutes dailyMinute in dailyMinutes)
            {
                switch (dailyMinute.ActivityType)
                {
                    case ActivityWorkTypes.Regular:
                    case ActivityWorkTypes.Holiday:
                        regularMinutesWorked += dailyMinute.MinutesWorked;
                        break;
                    case ActivityWorkTypes.Absent:
                    case ActivityWorkTypes.Vacation:
                    case ActivityWorkTypes.Sick:
                    case ActivityWorkTypes.ShortLeave:
                    case ActivityWorkTypes.SpecialLeave:
                        dailyWorkedMinutesWithoutHolidayAndRegular += dailyMinute.MinutesWorked;
                        employeeMinutesWorked += dailyMinute.MinutesWorked;
                        break;
                    case ActivityWorkTypes.SickUnpaid:
                        sickUnpaidMinutesWorked += dailyMinute.MinutesWorked;
                        break;
                }
            }

            // The sentinels stay in place when no Regular or Holiday entry has ActivityTypeID 1 or
            // 2, and then the dinner test below cannot pass.
            int dailyStartTime = Int32.MaxValue;
            int dailyEndTime = Int32.MinValue;
            foreach (DailyMinutes dailyMinute in dailyMinutes)
            {
                if (dailyMinute.ActivityType == ActivityWorkTypes.Regular ||
                    dailyMinute.ActivityType == ActivityWorkTypes.Holiday)
                {
                    if (dailyMinute.Start < dailyStartTime)
                    {
                        if(dailyMinute.ActivityTypeID == 1 || dailyMinute.ActivityTypeID == 2)
                        {
                            dailyStartTime = dailyMinute.Start;
                        }
                    }
                    if (dailyMinute.End > dailyEndTime)
                    {
                        if (dailyMinute.ActivityTypeID == 1 || dailyMinute.ActivityTypeID == 2)
                        {
                            dailyEndTime = dailyMinute.End;
                        }
                    }
                }
            }

            // The day must start before minute 810 (13*60+30) and end at or after minute 1200
            // (20*60). For example, a day from 480 to 1230 earns one allowance, while ending at
            // 1199 earns none.
            if (dailyStartTime < (13) * 60 + 30 && dailyEndTime >= (20) * 60)
            {
                this.dinnerAllowance += 1;
            }
            // Daily overtime needs a threshold other than 24, OvertimeEligible set and true, and
            // Regular plus Holiday minutes above the threshold. For example, a threshold of 8
            // gives 480, so 510 minutes qualify and exactly 480 does not.
            bool calculateOvertime = false;
            if (zone.OvertimeThresholdByDay != 24)
            {
                if (employee.OvertimeEligible != null)
                {
                    if ((bool)employee.OvertimeEligible && regularMinutesWorked  > zone.OvertimeThresholdByDay * 60)
                    {
                        calculateOvertime = true;
                    }
                }
            }

            CalculateDailyMinutes(employee, date, dailyMinutes, zone, zoneRules, regularMinutesWorked, calculateOvertime, out dailyOvertimeMinutesWorked, out daily50PercentAllowanceMinutes, out daily25PercentAllowanceMinutes, out daily100PercentAllowanceMinutes, out double totalDailyOvertimeMinutesWorked);

            // The 25 percent output of CalculateDailyMinutes is replaced by the day's overtime
            // minutes outside the 1.5 and 2.0 zones. Those same minutes also go into
            // dailyOvertimeMinutes below.
            daily25PercentAllowanceMinutes = dailyOvertimeMinutesWorked;
            allowance25PercentMinutes += daily25PercentAllowanceMinutes;
            allowance50PercentMinutes += daily50PercentAllowanceMinutes;
            allowance100PercentMinutes += daily100PercentAllowanceMinutes;

            if (employee.GetEmployeeStatusForDate(date) != 2)
            {
                // This uses the parameter, which is only this date's holiday minutes, because the
                // running field total would be counted again on every date.
                minAndZeroEmployeeHours += regularMinutesWorked + statHolidayMinutes + employeeMinutesWorked;
            }

            // Stat holiday and unpaid sick minutes are left out of minutesWorked, which
            // CalculateWeeklyCompensation later reads.
            this.minutesWorked += (regularMinutesWorked + dailyWorkedMinutesWithoutHolidayAndRegular);
            this.regularMinutesWorked += regularMinutesWorked;
            // For example, 540 regular minutes with 60 of them past the threshold add 480 here.
            this.regularMinutes += (regularMinutesWorked + dailyWorkedMinutesWithoutHolidayAndRegular - totalDailyOvertimeMinutesWorked);
            this.dailyOvertimeMinutes += dailyOvertimeMinutesWorked;
            this.unpaidSickMinutes += sickUnpaidMinutesWorked;
        }

        /// <summary>
        /// All outputs start at zero so that branches which never touch them still return 0. In
        /// this method the 25 percent output is never raised above zero.
        /// </summary>
        private void CalculateDailyMinutes(PayrollEmployee employee, DateTime date, List<DailyMinutes> dailyMinutes, Zone zone, Dictionary<int, ZoneRule> zoneRules, double regularMinutesWorked, bool calculateOvertime, out double dailyOvertimeMinutesWorked, out double allowance50PercentMinutesWorked, out double allowance25PercentMinutesWorked, out double allowance100PercentMinutesWorked, out double totalDailyOvertimeMinutesWorked)
        {
            dailyOvertimeMinutesWorked = 0;
            allowance50PercentMinutesWorked = 0;
            allowance25PercentMinutesWorked = 0;
            allowance100PercentMinutesWorked = 0;

            totalDailyOvertimeMinutesWorked = 0;

            try
            {
                // The threshold is given in hours and is turned into minutes to compare with the
                // running count.
                double regularMinutesThreshold = zone.OvertimeThresholdByDay * 60;
                double regularMinutes = 0;
                if (calculateOvertime)
                {
                    // The running count carries across shifts in list order, so the list order
                    // decides which minutes fall past the threshold. Holiday minutes do not add to
                    // this count, even though the caller counted them when deciding on overtime.
                    foreach (DailyMinutes shift in dailyMinutes)
                    {
                        if (shift.ActivityType == ActivityWorkTypes.Regular || shift.ActivityType == ActivityWorkTypes.Vacation)
                        {
                            for (int minute = shift.Start; minute < shift.End; minute++)
                            {
                                regularMinutes += 1;

                                // For example, with a 480 threshold and one Regular shift from 480
                                // to 1020, the count first passes 480 at minute 960, so minutes
                                // 960 to 1019 give 60 overtime minutes.
                                if (regularMinutes > regularMinutesThreshold)
                                {
                                    totalDailyOvertimeMinutesWorked += 1;

                                    if (shift.ActivityType == ActivityWorkTypes.Regular)
                                    {
                                        // A Regular minute past the threshold that has a zone rule
                                        // goes to a zone bucket instead of plain overtime.
                                        // Vacation minutes past the threshold always count as
                                        // plain overtime.
                                        if (zoneRules != null && zoneRules.ContainsKey(minute))
                                        {
                                            // Only multipliers of exactly 1.5 or 2.0 fill a
                                            // bucket. A zoned minute with any other multiplier
                                            // still adds to totalDailyOvertimeMinutesWorked but to
                                            // no bucket.
                                            if (zoneRules[minute].Multiplier == 1.50)
                                            {
                                                allowance50PercentMinutesWorked += 1;
                                            }
                                            else if (zoneRules[minute].Multiplier == 2.00)
                                            {
                                                allowance100PercentMinutesWorked += 1;
                                            }
                                        }
                                        else
                                        {
                                            dailyOvertimeMinutesWorked += 1;
                                        }
                                    }
                                    else
                                    {
                                        dailyOvertimeMinutesWorked += 1;
                                    }
                                }
                                else
                                {
                                    // Below the threshold only Regular minutes with a zone rule
                                    // are counted, and Vacation minutes add nothing to any output.
                                    if (shift.ActivityType == ActivityWorkTypes.Regular && zoneRules != null && zoneRules.ContainsKey(minute))
                                    {
                                        if (zoneRules[minute].Multiplier == 1.50)
                                        {
                                            allowance50PercentMinutesWorked += 1;
                                        }
                                        else if (zoneRules[minute].Multiplier == 2.00)
                                        {
                                            allowance100PercentMinutesWorked += 1;
                                        }
                                    }
                                }
                            }
                        }
                        else if (shift.ActivityType == ActivityWorkTypes.Holiday)
                        {
                            // A Holiday shift counts in full at 100 percent, taken from its
                            // MinutesWorked rather than from its Start and End range.
                            allowance100PercentMinutesWorked += shift.MinutesWorked;
                        }
                    }
                }
                else
                {
                    // Without daily overtime, zone minutes are counted the same way, but no minute
                    // is ever counted as overtime.
                    foreach (DailyMinutes shift in dailyMinutes)
                    {
                        if (shift.ActivityType == ActivityWorkTypes.Regular || shift.ActivityType == ActivityWorkTypes.Vacation)
                        {
                            for (int minute = shift.Start; minute < shift.End; minute++)
                            {
                                regularMinutes += 1;
                                if (shift.ActivityType == ActivityWorkTypes.Regular && zoneRules != null && zoneRules.ContainsKey(minute))
                                {
                                    if (zoneRules[minute].Multiplier == 1.50)
                                    {
                                        allowance50PercentMinutesWorked += 1;
                                    }
                                    else if (zoneRules[minute].Multiplier == 2.00)
                                    {
                                        allowance100PercentMinutesWorked += 1;
                                    }
                                }
                            }
                        }
                        else if (shift.ActivityType == ActivityWorkTypes.Holiday)
                        {
                            allowance100PercentMinutesWorked += shift.MinutesWorked;
                        }
                    }
                }
            }
            catch (Exception e)
            {
                throw e;
            }
        }

        /// <summary>
        /// Reads the accumulated minutesWorked, so the week's dates should already have been added.
        /// The false argument is passed through unchanged to the contract balance calculation.
        /// </summary>
        internal void CalculateWeeklyCompensation(PayrollEmployee employee, DateTime weekStartDate, DateTime weekEndDate, EmployeeContract employeeContract, short contractTypeID, ContractPeriod contractPeriod)
        {
            // The reset makes repeated calls replace the value instead of adding to it, and it
            // leaves zero when the condition below fails.
            compensation108Percent = 0;

            byte status = employee.GetEmployeeStatusForDate(weekStartDate);
            // Status is checked at the week's start date only. This is the opposite of
            // AddToWeeklyMinutes, which adds to minAndZeroEmployeeHours only when the status is
            // not 2.
            if (employeeContract != null && status == 2)
            {
                decimal totalMinutesWorked = (decimal)minutesWorked;
                decimal contractBalance = employeeContract.CalculateContractBalanceForWeek(weekStartDate, weekEndDate, contractTypeID, contractPeriod, false);
                // The result can be negative. For example, 2400 minutes worked against a balance
                // of 2280 gives 120, while a balance of 2500 gives -100.
                compensation108Percent = (double)(totalMinutesWorked - contractBalance);
            }
        }
    }
}
