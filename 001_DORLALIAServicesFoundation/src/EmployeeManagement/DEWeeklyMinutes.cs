/*
 * Accumulates one employee's minutes for one payroll week under two rule sets, each with its own
 * set of buckets. Callers create an instance for the week's start and end dates and feed it one
 * day at a time through AddToWeeklyMinutes, which sorts that day's shifts by activity type into
 * local totals and adds them to the running fields. Once every day is in, the weekly calculation
 * reads those totals, compares them with the minutes the employee contract expects for the week,
 * and adds the difference to a balance passed by ref from week to week. The first type also
 * derives overtime, night and Sunday minutes and can cap paid minutes for one employee status; the
 * second derives only the contract difference.
 */
using DORLALIA.Services.Foundation.Base.Estate;
using DORLALIA.Services.Foundation.Common;
using System;
using System.Collections.Generic;

namespace DORLALIA.Services.Foundation.EmployeeManagement
{
    /// <summary>
    /// Holds one week's minute buckets for the rule set that tracks overtime, night work, Sunday
    /// work and bank-holiday premiums. Inside this class the buckets are only added to by
    /// AddToWeeklyMinutes and lowered by CapStudentMinutes; the overtime and contract fields are
    /// overwritten by CalculateWeeklyOTAndContract.
    /// </summary>
    public class DEWeeklyMinutes
    {
        private DateTime startDate;
        private DateTime endDate;
        /// <summary>
        /// Holds Regular, Absent, Vacation, Sick, Holiday and WorkProhibition minutes; unpaid sick,
        /// unpaid leave and unpaid parental leave are left out, so they never count as worked time
        /// against the contract.
        /// </summary>
        private double minutesWorked = 0;
        /// <summary>
        /// Receives the same per-day total as minutesWorked.
        /// </summary>
        private double regularMinutes = 0;
        /// <summary>
        /// Grows by the statHolidayMinutes argument of each AddToWeeklyMinutes call, independent of
        /// the shifts passed.
        /// </summary>
        private double statHolidayMinutes = 0;
        private double premiumMinutes = 0;
        /// <summary>
        /// Same sources as minutesWorked except Absent, which counts as worked time but not as
        /// basic pay.
        /// </summary>
        private double basicPayMinutes = 0;
        /// <summary>
        /// Set, not accumulated: each CalculateWeeklyOTAndContract call resets it before computing.
        /// </summary>
        private double weeklyOTMinutes = 0;
        private double weeklyContractMinutes = 0;
        /// <summary>
        /// Stored already multiplied by 1.5, so a 480-minute Holiday shift adds 720 here.
        /// </summary>
        private double bankHolidayWorkedMinutes = 0;
        private double paidVacationMinutes = 0;
        private double paidSickMinutes = 0;
        private double unpaidSickMinutes = 0;
        private double unpaidLeaveMinutes = 0;
        private double unpaidParentalLeaveMinutes = 0;
        private double workProhibitionMinutes = 0;
        /// <summary>
        /// Holds half of the shift minutes that fall on keys of the zone rule dictionary, as
        /// GetNightWorkMinutes returns them.
        /// </summary>
        private double nightWorkMinutes = 0;
        /// <summary>
        /// Full Regular minutes of shifts dated on a Sunday, times a multiplier that is 1 in
        /// AddToWeeklyMinutes.
        /// </summary>
        private double sundayPremiumMinutes = 0;

        public DateTime StartDate
        {
            get => startDate;
            set => startDate = value;
        }

        public DateTime EndDate
        {
            get => endDate;
            set => endDate = value;
        }

        public double MinutesWorked
        {
            get => minutesWorked;
            set => minutesWorked = value;
        }
        
        public double StatHolidayMinutes
        {
            get => statHolidayMinutes;
            set => statHolidayMinutes = value;
        }

        public double PremiumMinutes
        {
            get => premiumMinutes;
            set => premiumMinutes = value;
        }

        public double BasicPayMinutes
        {
            get => basicPayMinutes;
            set => basicPayMinutes = value;
        }

        public double WeeklyOTMinutes
        {
            get => weeklyOTMinutes;
            set => weeklyOTMinutes = value;
        }

        public double WeeklyContractMinutes
        {
            get => weeklyContractMinutes;
            set => weeklyContractMinutes = value;
        }

        public double BankHolidayWorkedMinutes
        {
            get => bankHolidayWorkedMinutes;
            set => bankHolidayWorkedMinutes = value;
        }

        public double PaidVacationMinutes
        {
            get => paidVacationMinutes;
            set => paidVacationMinutes = value;
        }

        public double PaidSickMinutes
        {
            get => paidSickMinutes;
            set => paidSickMinutes = value;
        }

        public double UnpaidSickMinutes
        {
            get => unpaidSickMinutes;
            set => unpaidSickMinutes = value;
        }

        public double UnpaidLeaveMinutes
        {
            get => unpaidLeaveMinutes;
            set => unpaidLeaveMinutes = value;
        }

        public double UnpaidParentalLeaveMinutes
        {
            get => unpaidParentalLeaveMinutes;
            set => unpaidParentalLeaveMinutes = value;
        }

        public double WorkProhibitionMinutes
        {
            get => workProhibitionMinutes;
            set => workProhibitionMinutes = value;
        }

        public double NightWorkMinutes
        {
            get => nightWorkMinutes;
            set => nightWorkMinutes = value;
        }

        public double SundayPremiumMinutes
        {
            get => sundayPremiumMinutes;
            set => sundayPremiumMinutes = value;
        }

        /// <summary>
        /// Stores the week bounds; every bucket starts at zero, so one instance should be used for
        /// one week only.
        /// </summary>
        public DEWeeklyMinutes(DateTime startDate, DateTime endDate)
        {
            this.startDate = startDate;
            this.endDate = endDate;
            minutesWorked = 0;
            regularMinutes = 0;
            premiumMinutes = 0;
            basicPayMinutes = 0;
            weeklyOTMinutes = 0;
            weeklyContractMinutes = 0;
            bankHolidayWorkedMinutes = 0;
            paidVacationMinutes = 0;
            paidSickMinutes = 0;
            unpaidSickMinutes = 0;
            unpaidLeaveMinutes = 0;
            unpaidParentalLeaveMinutes = 0;
            workProhibitionMinutes = 0;
            nightWorkMinutes = 0;
            sundayPremiumMinutes = 0;
        }

        /// <summary>
        /// Counts the shift minutes in the half-open range [zoneRule.Start, zoneRule.End) by
        /// checking each minute from shift.Start up to shift.End. For a 600–720 shift and a
        /// 660–1440 rule it returns 60; a shift whose End is not after its Start gives 0.
        /// </summary>
        private double GetPremiumMinutesInAShift(DailyMinutes shift, ZoneRule zoneRule)
        {
            double minutes = 0;

            for (int minute = shift.Start; minute < shift.End; minute++)
            {
                if ((zoneRule.Start <= minute) && (zoneRule.End > minute))
                {
                    minutes++;
                }
            }

            return minutes;
        }
        
        /// <summary>
        /// Processes one day: each shift is routed by ActivityType into local totals, and only
        /// after the loop are those totals added to the fields. Activity types not listed in the
        /// switch add nothing.
        /// </summary>
        internal void AddToWeeklyMinutes(PayrollEmployee employee, DateTime date, List<DailyMinutes> dailyMinutes, double statHolidayMinutes, Zone zone, Dictionary<int, ZoneRule> zoneRules, ExtendedEmployeeBank employeeBank)
        {
            double mtMinutesWorked = 0;
            double mtBasicPayMinutes = 0;
            double mtBankHolidayWorkedMinutes = 0;
            double mtPaidVacationMinutes = 0;
            double mtPaidSickMinutes = 0;
            double mtUnpaidSickMinutes = 0;
            double mtUnpaidLeaveMinutes = 0;
            double mtUnpaidParentalLeaveMinutes = 0;
            double mtWorkProhibitionMinutes = 0;
            double mtNightWorkMinutes = 0;
            double mtSundayMinutes = 0;
            double multiplierForNonContractualMinutes = 1;

            // Added straight to the weekly total, even when dailyMinutes is empty.
            StatHolidayMinutes += statHolidayMinutes;
            // Decided by the date passed in, so a shift that runs past midnight is classed by its
            // starting day.
            bool isSunday = date.DayOfWeek == DayOfWeek.Sunday;

            foreach (DailyMinutes shift in dailyMinutes)
            {
                switch (shift.ActivityType)
                {
                    // All four types count as worked time; the branches below decide which also
                    // count as basic pay and which named bucket they feed. Absent matches no
                    // branch and so adds only to minutesWorked.
                    case ActivityWorkTypes.Regular:
                    case ActivityWorkTypes.Absent:
                    case ActivityWorkTypes.Vacation:
                    case ActivityWorkTypes.Sick:
                        mtMinutesWorked += shift.MinutesWorked;

                        if (shift.ActivityType == ActivityWorkTypes.Regular)
                        {
                            mtBasicPayMinutes += shift.MinutesWorked;

                            // A Sunday Regular shift goes wholly to the Sunday bucket and skips
                            // the night-work check, so Sunday shifts never add night minutes.
                            if(isSunday)
                            {
                                mtSundayMinutes += (shift.MinutesWorked  * multiplierForNonContractualMinutes);
                            }
                            else if (zone.ZoneRules != null && zone.ZoneRules.ContainsKey((byte)date.DayOfWeek))
                            {
                                // Runs only when zone.ZoneRules has an entry keyed by the
                                // day-of-week number (Sunday 0 to Saturday 6); the count itself
                                // uses the zoneRules argument, which is keyed by minute of day.
                                mtNightWorkMinutes += GetNightWorkMinutes(shift, date, zoneRules); // Different computation for night work
                            }
                        }
                        else if (shift.ActivityType == ActivityWorkTypes.Vacation)
                        {
                            mtBasicPayMinutes += shift.MinutesWorked;
                            mtPaidVacationMinutes += shift.MinutesWorked;
                        }
                        else if (shift.ActivityType == ActivityWorkTypes.Sick)
                        {
                            mtBasicPayMinutes += shift.MinutesWorked;
                            mtPaidSickMinutes += shift.MinutesWorked;
                        }
                        break;

                    // Holiday minutes count in full as worked time and basic pay, and at 1.5 times
                    // in the bank-holiday bucket, e.g. 400 minutes add 400, 400 and 600.
                    case ActivityWorkTypes.Holiday:
                        mtMinutesWorked += shift.MinutesWorked;
                        mtBasicPayMinutes += shift.MinutesWorked;
                        mtBankHolidayWorkedMinutes += shift.MinutesWorked * 1.5;
                        break;

                    // The unpaid types go only to their own buckets, adding neither worked time
                    // nor basic pay.
                    case ActivityWorkTypes.SickUnpaid:
                        mtUnpaidSickMinutes += shift.MinutesWorked;
                        break;

                    case ActivityWorkTypes.LeaveUnpaid:
                        mtUnpaidLeaveMinutes += shift.MinutesWorked;
                        break;

                    case ActivityWorkTypes.ParentalLeaveUnpaid:
                        mtUnpaidParentalLeaveMinutes += shift.MinutesWorked;
                        break;

                    // Counted as worked time and basic pay as well as in its own bucket.
                    case ActivityWorkTypes.WorkProhibition:
                        mtMinutesWorked += shift.MinutesWorked;
                        mtBasicPayMinutes += shift.MinutesWorked;
                        mtWorkProhibitionMinutes += shift.MinutesWorked;
                        break;
                }
            }

            // Merged only once every shift of the day has been processed; minutesWorked and
            // regularMinutes receive the same amount.
            this.minutesWorked += mtMinutesWorked;
            this.regularMinutes += mtMinutesWorked;
            this.basicPayMinutes += mtBasicPayMinutes;
            this.bankHolidayWorkedMinutes += mtBankHolidayWorkedMinutes;
            this.paidVacationMinutes += mtPaidVacationMinutes;
            this.paidSickMinutes += mtPaidSickMinutes;
            this.unpaidSickMinutes += mtUnpaidSickMinutes;
            this.unpaidLeaveMinutes += mtUnpaidLeaveMinutes;
            this.unpaidParentalLeaveMinutes += mtUnpaidParentalLeaveMinutes;
            this.workProhibitionMinutes += mtWorkProhibitionMinutes;
            this.nightWorkMinutes += mtNightWorkMinutes;
            this.sundayPremiumMinutes += mtSundayMinutes;
        }

        /// <summary>
        /// Reads the Multiplier of the first rule stored under key 0, which is what
        /// DayOfWeek.Sunday casts to. It returns 1 when the dictionary is null, has no key 0, or
        /// holds an empty list there.
        /// </summary>
        private double GetPremiumMultiplierForSundays(Dictionary<byte, List<ZoneRule>> zoneRules)
        {
            double premiumMultiplier = 1;

            if (zoneRules != null && zoneRules.ContainsKey((byte)0))
            {
                if (zoneRules[(byte)0].Count > 0)
                {
                    premiumMultiplier = zoneRules[(byte)0][0].Multiplier;
                }
            }

            return premiumMultiplier;
        }

        /// <summary>
        /// Walks each shift minute and counts it when zoneRules holds that minute of the day as a
        /// key. Minutes at or past 1440 are shifted back by one day once, so a 1380–1500 shift
        /// checks 1380 to 1439 and then 0 to 59; a minute of 2880 or more is looked up unchanged.
        /// The count is halved, so 120 matching minutes give 60.
        /// </summary>
        private double GetNightWorkMinutes(DailyMinutes shift, DateTime date, Dictionary<int,ZoneRule> zoneRules)
        {
            double nightworkMin = 0;
            Int32 minDay = 0;

            for (int minute = shift.Start; minute < shift.End; minute++)
            {
                minDay = minute;
                if (minDay >= 1440)
                {
                    minDay = minDay - 1440;
                }
                if (zoneRules.ContainsKey(minDay))
                {
                    nightworkMin += 1;
                }
            }

            return nightworkMin * 0.5;
        }

        /// <summary>
        /// Applies only when the employee status on the week's start date is 5. When basic pay,
        /// paid vacation, paid sick and work-prohibition minutes together exceed the weekly limit,
        /// the excess is taken from those buckets in that order, each clamped at zero.
        /// </summary>
        internal void CapStudentMinutes(PayrollEmployee employee, DateTime currentWeekStartDate)
        {
            if (employee.GetEmployeeStatusForDate(currentWeekStartDate) == 5)
            {
                double weeklyMinutesAssigned = 1170; // 19.5 / week * 60, considering the student limit 
                double totalMinutes = this.basicPayMinutes + this.paidVacationMinutes +
                    this.paidSickMinutes + this.workProhibitionMinutes;

                if (totalMinutes > weeklyMinutesAssigned)
                {
                    // Each step subtracts the remaining excess from one bucket, then lowers the
                    // excess by that bucket's old value. With basic pay 50 and vacation 1200 the
                    // total is 1250 and the excess 80: basic pay drops to 0 and the excess to 30,
                    // vacation becomes 1170 and the excess -1170, so later steps are skipped.
                    double carryover = totalMinutes - weeklyMinutesAssigned;

                    if (carryover > 0 && this.basicPayMinutes > 0)
                    {
                        double r = this.basicPayMinutes - carryover;
                        carryover = carryover - this.basicPayMinutes;
                        this.basicPayMinutes = Math.Max(0, r);
                    }

                    if (carryover > 0 && this.paidVacationMinutes > 0)
                    {
                        double r = this.paidVacationMinutes - carryover;
                        carryover = carryover - this.paidVacationMinutes;
                        this.paidVacationMinutes = Math.Max(0, r);
                    }

                    if (carryover > 0 && this.paidSickMinutes > 0)
                    {
                        double r = this.paidSickMinutes - carryover;
                        carryover = carryover - this.paidSickMinutes;
                        this.paidSickMinutes = Math.Max(0, r);
                    }

                    if (carryover > 0 && this.workProhibitionMinutes > 0)
                    {
                        double r = this.workProhibitionMinutes - carryover;
                        carryover = carryover - this.workProhibitionMinutes;
                        this.workProhibitionMinutes = Math.Max(0, r);
                    }
                }
            }
        }
        
        /// <summary>
        /// Resets overtime and contract minutes to zero, so a call with no contract, or a status
        /// other than 3 or 4, leaves both at zero and the running balance unchanged. Must follow
        /// the week's AddToWeeklyMinutes calls, since it reads their totals.
        /// </summary>
        internal void CalculateWeeklyOTAndContract(PayrollEmployee employee, EmployeeContract employeeContract, DateTime currentWeekStartDate, DateTime currentWeekEndDate, Zone zone, ContractPeriod contractPeriod, bool isFirstWeek, decimal initialContractBalance, ref decimal runningBalance)
        {
            this.weeklyOTMinutes = 0;
            this.weeklyContractMinutes = 0;

            byte employeeStatus = employee.GetEmployeeStatusForDate(currentWeekStartDate);

            if (employeeContract != null)
            {
                if (employeeStatus == 3 || employeeStatus == 4)
                {
                    if (isFirstWeek)
                    {
                        // The opening balance enters the running balance before this week's
                        // difference, and only in the first week.
                        runningBalance += initialContractBalance;
                    }

                    // Minutes the contract expects for the week; the final argument is true here
                    // and false in the other weekly type.
                    double mtCalculate = (double)employeeContract.CalculateContractBalanceForWeek(currentWeekStartDate, currentWeekEndDate, zone.ContractTypeID, contractPeriod, true);
                    // Premium buckets are added on top of minutesWorked, so premium time counts in
                    // full against the contract. With 2000 worked, 300 Sunday, 0 bank-holiday and
                    // 60 night minutes against 2400 expected, the difference is -40.
                    double workedMinutes = this.minutesWorked + this.sundayPremiumMinutes + this.bankHolidayWorkedMinutes + this.nightWorkMinutes; // the worked time for this entire week
                    double difference = workedMinutes - mtCalculate;
                    // The week's difference plus the running balance, which already includes the
                    // opening balance in the first week; only the Store Manager branch reads it.
                    double mtCalculateWithBalance = difference + (double)runningBalance;

                    if (employeeStatus == 3)
                    {
                        if (workedMinutes > mtCalculate)
                        {
                            // For status 3 with more worked than expected minutes, a Store Manager
                            // with a positive balance figure has the first 240 minutes of excess
                            // dropped, floored at zero: a difference of 300 gives 60 and one of
                            // 200 gives 0. With a balance figure of zero or less, the full
                            // difference is kept.
                            if (employee.JobTitle == "Store Manager")
                            {
                                if (mtCalculateWithBalance > 0)
                                {
                                    this.weeklyOTMinutes = Math.Max(0, difference - 240);
                                }
                                else
                                {
                                    this.weeklyOTMinutes = difference;
                                }

                                this.weeklyContractMinutes = this.weeklyOTMinutes; // this is intended
                            }
                            else
                            {
                                this.weeklyOTMinutes = difference;
                                this.weeklyContractMinutes = difference;
                            }
                        }
                        else
                        {
                            // A shortfall or zero difference passes through unchanged, so overtime
                            // can be negative.
                            this.weeklyOTMinutes = difference;
                            this.weeklyContractMinutes = difference;
                        }
                    }
                    else
                    {
                        // Status 4 always takes the raw difference, with no reduction.
                        this.weeklyOTMinutes = difference;
                        this.weeklyContractMinutes = difference;
                    }

                    // Adds this week's contract minutes, after any Store Manager reduction, to the
                    // balance carried into the next week.
                    runningBalance += (decimal)this.weeklyContractMinutes;

                    if (isFirstWeek)
                    {
                        // Added after the running balance was updated, so the opening balance
                        // shows in the first week's figure without entering the balance a second
                        // time.
                        this.weeklyContractMinutes += (double)initialContractBalance;
                    }
                }
            }
        }
    }

    /// <summary>
    /// Holds one week's minute buckets for the rule set that tracks additional, zero-contract,
    /// miscellaneous, jury-service and sick minutes, and derives only a contract difference with no
    /// overtime.
    /// </summary>
    public class SelvevoWeeklyMinutes
    {
        private DateTime startDate;
        private DateTime endDate;
        private double minutesWorked = 0;
        private double regularMinutes = 0;
        private double statHolidayMinutes = 0;
        private double premiumMinutes = 0;
        /// <summary>
        /// Every handled type except LongTermSick feeds it, including unpaid sick.
        /// </summary>
        private double additionalMinutes = 0;
        /// <summary>
        /// Worked types plus KeyHolder and JuryService; unpaid sick and long-term sick are left
        /// out.
        /// </summary>
        private double hoursZeroContractMinutes = 0;
        private double hoursZeroContractRate2Minutes = 0;
        /// <summary>
        /// Fed only by KeyHolder shifts.
        /// </summary>
        private double miscPayMinutes = 0;
        private double juryServiceMinutes = 0;
        private double sickMinutes = 0;
        private double unpaidSickMinutes = 0;
        private double longTermSickMinutes = 0;
        /// <summary>
        /// Fed by every activity type the switch handles except the three cases that do nothing.
        /// </summary>
        private double allMinutes = 0;
        private double weeklyContractMinutes = 0;

        public DateTime StartDate
        {
            get { return startDate; }
            set { startDate = value; }
        }

        public DateTime EndDate
        {
            get { return endDate; }
            set { endDate = value; }
        }

        public double MinutesWorked
        {
            get { return minutesWorked; }
            set { minutesWorked = value; }
        }

        public double StatHolidayMinutes
        {
            get { return statHolidayMinutes; }
            set { statHolidayMinutes = value; }
        }

        public double PremiumMinutes
        {
            get { return premiumMinutes; }
            set { premiumMinutes = value; }
        }

        public double AdditionalMinutes
        {
            get { return additionalMinutes; }
            set { additionalMinutes = value; }
        }

        public double HoursZeroContractMinutes
        {
            get { return hoursZeroContractMinutes; }
            set { hoursZeroContractMinutes = value; }
        }

        public double HoursZeroContractRate2Minutes
        {
            get { return hoursZeroContractRate2Minutes; }
            set { hoursZeroContractRate2Minutes = value; }
        }

        public double MiscPayMinutes
        {
            get { return miscPayMinutes; }
            set { miscPayMinutes = value; }
        }

        public double JuryServiceMinutes
        {
            get { return juryServiceMinutes; }
            set { juryServiceMinutes = value; }
        }

        public double SickMinutes
        {
            get { return sickMinutes; }
            set { sickMinutes = value; }
        }

        public double UnpaidSickMinutes
        {
            get { return unpaidSickMinutes; }
            set { unpaidSickMinutes = value; }
        }

        public double LongTermSickMinutes
        {
            get { return longTermSickMinutes; }
            set { longTermSickMinutes = value; }
        }

        public double AllMinutes
        {
            get { return allMinutes; }
            set { allMinutes = value; }
        }

        public double WeeklyContractMinutes
        {
            get { return weeklyContractMinutes; }
            set { weeklyContractMinutes = value; }
        }

        /// <summary>
        /// Stores the week bounds; every bucket starts at zero.
        /// </summary>
        public SelvevoWeeklyMinutes(DateTime startDate, DateTime endDate)
        {
            this.startDate = startDate;
            this.endDate = endDate;
            minutesWorked = 0;
            regularMinutes = 0;
            statHolidayMinutes = 0;
            premiumMinutes = 0;
            additionalMinutes = 0;
            hoursZeroContractMinutes = 0;
            hoursZeroContractRate2Minutes = 0;
            miscPayMinutes = 0;
            juryServiceMinutes = 0;
            sickMinutes = 0;
            unpaidSickMinutes = 0;
            longTermSickMinutes = 0;
            allMinutes = 0;
            weeklyContractMinutes = 0;
        }

        /// <summary>
        /// Counts shift minutes inside [zoneRule.Start, zoneRule.End) one minute at a time; a
        /// 600–720 shift against a 660–1440 rule gives 60.
        /// </summary>
        private double GetPremiumMinutesInAShift(DailyMinutes shift, ZoneRule zoneRule)
        {
            double minutes = 0;

            for (int minute = shift.Start; minute < shift.End; minute++)
            {
                if ((zoneRule.Start <= minute) && (zoneRule.End > minute))
                {
                    minutes++;
                }
            }

            return minutes;
        }

        /// <summary>
        /// Same pattern as the other weekly type: route each shift by ActivityType into local
        /// totals, then add those totals to the fields once the loop ends.
        /// </summary>
        internal void AddToWeeklyMinutes(PayrollEmployee employee, DateTime date, List<DailyMinutes> dailyMinutes,
            double statHolidayMinutes, Zone zone, Dictionary<int, ZoneRule> zoneRules)
        {
            double mtMinutesWorked = 0;
            double mtSickMinutes = 0;
            double mtUnpaidSickMinutes = 0;
            double mtAdditionalMinutes = 0;
            double mtHoursZeroContractMinutes = 0;
            double mtMiscPayMinutes = 0;
            double mtJuryServiceMinutes = 0;
            double mtLongTermSickMinutes = 0;
            double mtAllMinutes = 0;

            this.statHolidayMinutes += statHolidayMinutes;

            foreach (DailyMinutes shift in dailyMinutes)
            {
                switch (shift.ActivityType)
                {
                    case ActivityWorkTypes.Regular:
                    case ActivityWorkTypes.Absent:
                    case ActivityWorkTypes.Vacation:
                    // Only Sick gets its own bucket here; Regular, Absent and Vacation feed just
                    // the shared totals.
                    case ActivityWorkTypes.Sick:
                        mtMinutesWorked += shift.MinutesWorked;
                        mtAdditionalMinutes += shift.MinutesWorked;
                        mtHoursZeroContractMinutes += shift.MinutesWorked;
                        mtAllMinutes += shift.MinutesWorked;
                        if (shift.ActivityType == ActivityWorkTypes.Sick)
                        {
                            mtSickMinutes += shift.MinutesWorked;
                        }
                        break;

                    case ActivityWorkTypes.Holiday:
                        mtMinutesWorked += shift.MinutesWorked;
                        mtAdditionalMinutes += shift.MinutesWorked;
                        mtHoursZeroContractMinutes += shift.MinutesWorked;
                        mtAllMinutes += shift.MinutesWorked;
                        break;

                    // KeyHolder minutes count as worked time and also feed the miscellaneous-pay
                    // bucket.
                    case ActivityWorkTypes.KeyHolder:
                        mtMinutesWorked += shift.MinutesWorked;
                        mtAdditionalMinutes += shift.MinutesWorked;
                        mtMiscPayMinutes += shift.MinutesWorked;
                        mtHoursZeroContractMinutes += shift.MinutesWorked;
                        mtAllMinutes += shift.MinutesWorked;
                        break;

                    // Jury service counts as worked time and has its own bucket as well.
                    case ActivityWorkTypes.JuryService:
                        mtMinutesWorked += shift.MinutesWorked;
                        mtAdditionalMinutes += shift.MinutesWorked;
                        mtJuryServiceMinutes += shift.MinutesWorked;
                        mtHoursZeroContractMinutes += shift.MinutesWorked;
                        mtAllMinutes += shift.MinutesWorked;
                        break;

                    // Unpaid sick is left out of minutesWorked, but CalculateWeeklyContract adds
                    // it back, so it still counts against the contract.
                    case ActivityWorkTypes.SickUnpaid:
                        mtUnpaidSickMinutes += shift.MinutesWorked;
                        mtAdditionalMinutes += shift.MinutesWorked;
                        mtAllMinutes += shift.MinutesWorked;
                        break;

                    // Long-term sick feeds only its own bucket and allMinutes, so it counts
                    // neither as worked time nor toward the contract.
                    case ActivityWorkTypes.LongTermSick:
                        mtLongTermSickMinutes += shift.MinutesWorked;
                        mtAllMinutes += shift.MinutesWorked;
                        break;

                    // These three types add nothing, the same as any type the switch does not
                    // list.
                    case ActivityWorkTypes.LeaveUnpaid:
                        break;
                    case ActivityWorkTypes.ParentalLeaveUnpaid:
                        break;
                    case ActivityWorkTypes.WorkProhibition:
                        break;
                }
            }

            this.minutesWorked += mtMinutesWorked;
            this.regularMinutes += mtMinutesWorked;
            this.additionalMinutes += mtAdditionalMinutes;
            this.hoursZeroContractMinutes += mtHoursZeroContractMinutes;
            this.miscPayMinutes += mtMiscPayMinutes;
            this.juryServiceMinutes += mtJuryServiceMinutes;
            this.sickMinutes += mtSickMinutes;
            this.unpaidSickMinutes += mtUnpaidSickMinutes;
            this.longTermSickMinutes += mtLongTermSickMinutes;
            this.allMinutes += mtAllMinutes;
        }

        /// <summary>
        /// Any non-zero status with a contract qualifies. The week's difference is minutesWorked
        /// plus unpaid sick minutes, minus the expected minutes; with 1500 worked, 240 unpaid sick
        /// and 1800 expected it is -60. Otherwise both the field and the running balance are left
        /// as they were, apart from the reset to zero.
        /// </summary>
        internal void CalculateWeeklyContract(PayrollEmployee employee, EmployeeContract employeeContract, DateTime currentWeekStartDate, DateTime currentWeekEndDate, Zone zone, ContractPeriod contractPeriod, bool isFirstWeek, decimal initialContractBalance, ref decimal runningBalance)
        {
            this.weeklyContractMinutes = 0;

            byte employeeStatus = employee.GetEmployeeStatusForDate(currentWeekStartDate);

            if (employeeContract != null)
            {
                if (employeeStatus != 0)
                {
                    if (isFirstWeek)
                    {
                        // The opening balance joins the running balance only in the first week,
                        // before this week's difference.
                        runningBalance = runningBalance + initialContractBalance;
                    }

                    double mtCalculate = (double)employeeContract.CalculateContractBalanceForWeek(currentWeekStartDate, currentWeekEndDate, zone.ContractTypeID, contractPeriod, false);
                    double workedMinutes = this.minutesWorked + this.unpaidSickMinutes ; // the worked time for this entire week
                    double difference = workedMinutes - mtCalculate;

                    this.weeklyContractMinutes = difference;

                    // The week's difference is carried into the balance before the first-week
                    // opening balance is added to the field below, so that amount enters the
                    // running balance only once.
                    runningBalance = runningBalance + (decimal)weeklyContractMinutes;

                    if (isFirstWeek)
                    {
                        this.weeklyContractMinutes = this.weeklyContractMinutes + (double)initialContractBalance;
                    }
                }
            }
        }
    }
}
