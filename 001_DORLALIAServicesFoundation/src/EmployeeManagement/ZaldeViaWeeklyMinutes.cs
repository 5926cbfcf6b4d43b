/*
 * Accumulates one employee's payroll minutes over a start/end date range and keeps a per-date
 * ZaldeViaDailyMinutes breakdown beside the weekly totals. Each AddToWeeklyMinutes call takes one
 * date's activity segments and sorts their minutes into work and leave categories. It then gets
 * weekday, Saturday and Sunday allowance minutes from CalculateDailyMinutes, adds everything to
 * the running fields and writes that date's breakdown. CalculateWeeklyContract compares the worked
 * minutes accumulated so far with the contract's minutes for the week and moves a caller-owned
 * running balance. For the balance to cover a whole week, it must be called only after every date
 * of that week has been added.
 */
using DORLALIA.Services.Foundation.Base.Estate;
using DORLALIA.Services.Foundation.Common;
using System;
using System.Collections.Generic;

namespace DORLALIA.Services.Foundation.EmployeeManagement
{
    public class ZaldeViaWeeklyMinutes
    {
        /// <summary>
        /// The range bounds are stored as given; AddToWeeklyMinutes does not check that its date
        /// falls between them.
        /// </summary>
        private DateTime startDate;
        private DateTime endDate;

        // cumulative totals
        private double minutesWorked;
        /// <summary>
        /// Fed from the same daily sum as minutesWorked in AddToWeeklyMinutes, so the two stay
        /// equal unless the MinutesWorked setter is used.
        /// </summary>
        private double regularMinutes;
        private double holidayMinutes;
        /// <summary>
        /// Added straight from the statHolidayMinutes argument of each AddToWeeklyMinutes call;
        /// this value never reaches the per-date records.
        /// </summary>
        private double statHolidayMinutes;
        private double premiumMinutes;
        private double overtimeMinutes;
        private double overtime2Minutes;
        private double dailyOvertimeMinutes;
        private double weekdayAllowanceMinutes;
        private double saturdayAllowanceMinutes;
        private double sundayAllowanceMinutes;
        private double sickMinutes;
        private double annualLeaveMinutes;
        private double timeInLieuAccruedMinutes;
        private double timeInLieuTakenMinutes;
        private double compassionateLeaveMinutes;
        private double parentalLeaveMinutes;
        private double longServiceLeaveMinutes;
        private double juryDutyMinutes;
        private double leaveWithoutPayMinutes;
        private double meetingMinutes;
        private double compensationLeaveMinutes;
        private double otherLeaveMinutes;
        private double contractBalance;

        /// <summary>
        /// One breakdown per date, keyed by the exact DateTime passed in. Two values for the same
        /// day with different times of day therefore become separate entries.
        /// </summary>
        private Dictionary<DateTime, ZaldeViaDailyMinutes> zaldeViaDailyMinutes;

        public DateTime StartDate { get => startDate; set => startDate = value; }
        public DateTime EndDate { get => endDate; set => endDate = value; }
        public double MinutesWorked { get => minutesWorked; set => minutesWorked = value; }
        public double HolidayMinutes { get => holidayMinutes; set => holidayMinutes = value; }
        public double StatHolidayMinutes { get => statHolidayMinutes; set => statHolidayMinutes = value; }
        public double PremiumMinutes { get => premiumMinutes; set => premiumMinutes = value; }
        public double OvertimeMinutes { get => overtimeMinutes; set => overtimeMinutes = value; }
        public double Overtime2Minutes { get => overtime2Minutes; set => overtime2Minutes = value; }
        public double DailyOvertimeMinutes { get => dailyOvertimeMinutes; set => dailyOvertimeMinutes = value; }
        public double WeekdayAllowanceMinutes { get => weekdayAllowanceMinutes; set => weekdayAllowanceMinutes = value; }
        public double SaturdayAllowanceMinutes { get => saturdayAllowanceMinutes; set => saturdayAllowanceMinutes = value; }
        public double SundayAllowanceMinutes { get => sundayAllowanceMinutes; set => sundayAllowanceMinutes = value; }
        public double SickMinutes { get => sickMinutes; set => sickMinutes = value; }
        public double AnnualLeaveMinutes { get => annualLeaveMinutes; set => annualLeaveMinutes = value; }
        public double TimeInLieuAccruedMinutes { get => timeInLieuAccruedMinutes; set => timeInLieuAccruedMinutes = value; }
        public double TimeInLieuTakenMinutes { get => timeInLieuTakenMinutes; set => timeInLieuTakenMinutes = value; }
        public double CompassionateLeaveMinutes { get => compassionateLeaveMinutes; set => compassionateLeaveMinutes = value; }
        public double ParentalLeaveMinutes { get => parentalLeaveMinutes; set => parentalLeaveMinutes = value; }
        public double LongServiceLeaveMinutes { get => longServiceLeaveMinutes; set => longServiceLeaveMinutes = value; }
        public double JuryDutyMinutes { get => juryDutyMinutes; set => juryDutyMinutes = value; }
        public double LeaveWithoutPayMinutes { get => leaveWithoutPayMinutes; set => leaveWithoutPayMinutes = value; }
        public double MeetingMinutes { get => meetingMinutes; set => meetingMinutes = value; }
        public double CompensationLeaveMinutes { get => compensationLeaveMinutes; set => compensationLeaveMinutes = value; }
        public double OtherLeaveMinutes { get => otherLeaveMinutes; set => otherLeaveMinutes = value; }
        public double ContractBalance { get => contractBalance; set => contractBalance = value; }
        /// <summary>
        /// Exposes the live dictionary with no setter; callers can still add or remove entries
        /// through the returned reference.
        /// </summary>
        public Dictionary<DateTime, ZaldeViaDailyMinutes> ZaldeViaDailyMinutes 
        { 
            get => zaldeViaDailyMinutes; 
        }
        

        /// <summary>
        /// Sets every total to zero and creates an empty daily dictionary, so the first
        /// AddToWeeklyMinutes call starts from an empty week.
        /// </summary>
        public ZaldeViaWeeklyMinutes(DateTime startDate, DateTime endDate)
        {
            this.startDate = startDate;
            this.endDate = endDate;
            minutesWorked = 0;
            regularMinutes = 0;
            holidayMinutes = 0;
            statHolidayMinutes = 0;
            premiumMinutes = 0;
            overtimeMinutes = 0;
            overtime2Minutes = 0;
            dailyOvertimeMinutes = 0;
            weekdayAllowanceMinutes = 0;
            saturdayAllowanceMinutes = 0;
            sundayAllowanceMinutes = 0;
            sickMinutes = 0;
            annualLeaveMinutes = 0;
            timeInLieuAccruedMinutes = 0;
            timeInLieuTakenMinutes = 0;
            compassionateLeaveMinutes = 0;
            parentalLeaveMinutes = 0;
            longServiceLeaveMinutes = 0;
            juryDutyMinutes = 0;
            leaveWithoutPayMinutes = 0;
            meetingMinutes = 0;
            compensationLeaveMinutes = 0;
            otherLeaveMinutes = 0;
            contractBalance = 0;

            zaldeViaDailyMinutes = new Dictionary<DateTime, ZaldeViaDailyMinutes>();
        }

        /// <summary>
        /// Counts, one minute at a time, the values m with shift.Start &lt;= m &lt; shift.End that
        /// also satisfy zoneRule.Start &lt;= m &lt; zoneRule.End. For a shift from 540 to 600 and a
        /// zone from 570 to 660, the loop counts 570 through 599, giving 30. A shift whose end is
        /// at or before its start gives 0.
        /// </summary>
        private double GetPremiumMinutesInAShift(DailyMinutes shift, ZoneRule zoneRule)
        {
            double shiftPremiumMinutes = 0;
            for (int minute = shift.Start; minute < shift.End; minute++)
            {
                if (zoneRule.Start <= minute && zoneRule.End > minute) // minute within premium zone
                {
                    shiftPremiumMinutes++;
                }
            }

            return shiftPremiumMinutes;
        }

        /// <summary>
        /// Counts allowance minutes for one date by walking each Regular or Vacation segment minute
        /// by minute and looking up a ZoneRule keyed by that minute value. A minute counts only
        /// when the segment is Regular, zoneRules is non-null and holds the minute, and the
        /// employee's status maps to a multiplier other than 1. Vacation segments are walked but
        /// never counted.
        /// </summary>
        private void CalculateDailyMinutes(PayrollEmployee employee, DateTime date, List<DailyMinutes> dailyMinutes, Zone zone, Dictionary<int, ZoneRule> zoneRules, 
            out double weekdayAllowanceMinutesWorked, out double saturdayAllowanceMinutesWorked, out double sundayAllowanceMinutesWorked)
        {
            // C# requires out parameters to be assigned before the method returns; starting at
            // zero also gives zero allowance for an empty list or a null zoneRules.
            weekdayAllowanceMinutesWorked = 0;
            saturdayAllowanceMinutesWorked = 0;
            sundayAllowanceMinutesWorked = 0;

            try
            {
                // calculate allowances
                foreach (DailyMinutes shift in dailyMinutes)
                {
                    if (shift.ActivityType == ActivityWorkTypes.Regular || shift.ActivityType == ActivityWorkTypes.Vacation)
                    {
                        for (int minute = shift.Start; minute < shift.End; minute++)
                        {
                            // Example: on a Saturday, a Regular segment from 480 to 540, with
                            // zoneRules holding keys 500 through 519 at multiplier 1.5 for the
                            // employee's status, adds 20 to the Saturday count. If the status had
                            // no multiplier entry, the default of 1 would exclude all 20 minutes.
                            if ((shift.ActivityType == ActivityWorkTypes.Regular) && (zoneRules != null) && (zoneRules.ContainsKey(minute)) && (GetMultiplierForEmployeeStatus(zoneRules[minute], employee.EmployeeStatusID) != 1)) // only allowance for regular, otherwise no allowance for vacation
                            {
                                // The day is read from the date argument, not from the segment, so
                                // every counted minute in one call lands in the same bucket.
                                if (date.DayOfWeek == DayOfWeek.Saturday)
                                {
                                    saturdayAllowanceMinutesWorked++;
                                }
                                else if (date.DayOfWeek == DayOfWeek.Sunday)
                                {
                                    sundayAllowanceMinutesWorked++;
                                }
                                else
                                {
                                    weekdayAllowanceMinutesWorked++;
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Returns the multiplier of the first entry whose EmployeeStatusID matches, so later
        /// duplicates are ignored. A status with no entry gets 1, which CalculateDailyMinutes
        /// treats as no allowance.
        /// </summary>
        private double GetMultiplierForEmployeeStatus(ZoneRule zoneRule, byte employeeStatusID)
        {
            foreach (ZoneRuleMultiplier multiplier in zoneRule.Multipliers)
            {
                if (multiplier.EmployeeStatusID == employeeStatusID)
                {
                    return multiplier.Multiplier;
                }
            }

            return 1; // default
        }


        /// <summary>
        /// Adds one date's segments to the weekly totals and writes that date's daily record. Most
        /// types add both to their own total and to minutesWorked. Time in lieu accrued, leave
        /// without pay, meetings, compensation leave and other leave add only to their own total,
        /// and activity types outside the switch are ignored. dailyMinutes and shiftInfo must be
        /// non-null, since both are read without a check.
        /// </summary>
        internal void AddToWeeklyMinutes(PayrollEmployee employee, DateTime date, List<DailyMinutes> dailyMinutes, double statHolidayMinutes, Zone zone, Dictionary<int, ZoneRule> zoneRules, Dictionary<DateTime, ZaldeViaShiftInfo> shiftInfo)
        {
            double minutesWorked = 0;
            double holidayMinutes = 0;
            double weekdayAllowanceMinutesWorked = 0;
            double saturdayAllowanceMinutesWorked = 0;
            double sundayAllowanceMinutesWorked = 0;
            double sickMinutes = 0;
            double annualLeaveMinutes = 0;
            double timeInLieuAccruedMinutes = 0;
            double timeInLieuTakenMinutes = 0;
            double compassionateLeaveMinutes = 0;
            double parentalLeaveMinutes = 0;
            double longServiceLeaveMinutes = 0;
            double juryDutyMinutes = 0;
            double leaveWithoutPayMinutes = 0;
            double meetingMinutes = 0;
            double compensationLeaveMinutes = 0;
            double otherLeaveMinutes = 0;

            // Stat holiday minutes go straight to the weekly total; they are not counted in
            // minutesWorked or stored in the daily record.
            this.statHolidayMinutes += statHolidayMinutes;

            // cumulative
            foreach (DailyMinutes item in dailyMinutes)
            {
                switch (item.ActivityType)
                {
                    // All five types count toward minutesWorked; only Sick and Holiday also get
                    // their own totals, while Regular, Absent and Vacation add to minutesWorked
                    // alone.
                    case ActivityWorkTypes.Regular:
                    case ActivityWorkTypes.Absent:
                    case ActivityWorkTypes.Vacation:
                    case ActivityWorkTypes.Sick:
                    case ActivityWorkTypes.Holiday:
                        minutesWorked += item.MinutesWorked;
                        if (item.ActivityType == ActivityWorkTypes.Sick)
                        {
                            sickMinutes += item.MinutesWorked;
                        }
                        else if (item.ActivityType == ActivityWorkTypes.Holiday)
                        {
                            holidayMinutes += item.MinutesWorked;
                        }
                        break;

                    case ActivityWorkTypes.AnnualLeave:
                        minutesWorked += item.MinutesWorked;
                        annualLeaveMinutes += item.MinutesWorked;
                        break;

                    // Accrued time in lieu is tracked but not added to minutesWorked, so it enters
                    // neither the base minutes nor the contract balance.
                    case ActivityWorkTypes.TimeInLieuAccrued:
                        timeInLieuAccruedMinutes += item.MinutesWorked;
                        break;

                    case ActivityWorkTypes.TimeInLieuTaken:
                        minutesWorked += item.MinutesWorked;
                        timeInLieuTakenMinutes += item.MinutesWorked;
                        break;

                    case ActivityWorkTypes.CompassionateLeave:
                        minutesWorked += item.MinutesWorked;
                        compassionateLeaveMinutes += item.MinutesWorked;
                        break;
                        
                    case ActivityWorkTypes.ParentalLeave:
                        minutesWorked += item.MinutesWorked;
                        parentalLeaveMinutes += item.MinutesWorked;
                        break;

                    case ActivityWorkTypes.LongServiceLeave:
                        minutesWorked += item.MinutesWorked;
                        longServiceLeaveMinutes += item.MinutesWorked;
                        break;

                    case ActivityWorkTypes.JuryService:
                        minutesWorked += item.MinutesWorked;
                        juryDutyMinutes += item.MinutesWorked;
                        break;

                    case ActivityWorkTypes.LeaveWithoutPay:
                        leaveWithoutPayMinutes += item.MinutesWorked;
                        break;

                    case ActivityWorkTypes.Meetings:
                        meetingMinutes += item.MinutesWorked;
                        break;

                    case ActivityWorkTypes.CompensationLeave:
                        compensationLeaveMinutes += item.MinutesWorked;
                        break;

                    case ActivityWorkTypes.OtherLeave:
                        otherLeaveMinutes += item.MinutesWorked;
                        break;
                }
            }

            // Allowances come from a separate pass over the same segments, because they depend on
            // the zone rule for each minute rather than on the segment's MinutesWorked.
            CalculateDailyMinutes(employee, date, dailyMinutes, zone, zoneRules, out weekdayAllowanceMinutesWorked, out saturdayAllowanceMinutesWorked, out sundayAllowanceMinutesWorked);

            weekdayAllowanceMinutes += weekdayAllowanceMinutesWorked;
            saturdayAllowanceMinutes += saturdayAllowanceMinutesWorked;
            sundayAllowanceMinutes += sundayAllowanceMinutesWorked;

            this.minutesWorked += minutesWorked;
            // regularMinutes receives the same daily sum as minutesWorked.
            this.regularMinutes += minutesWorked;
            this.holidayMinutes += holidayMinutes;
            this.sickMinutes += sickMinutes;
            this.annualLeaveMinutes += annualLeaveMinutes;
            this.timeInLieuAccruedMinutes += timeInLieuAccruedMinutes;
            this.timeInLieuTakenMinutes += timeInLieuTakenMinutes;
            this.compassionateLeaveMinutes += compassionateLeaveMinutes;
            this.parentalLeaveMinutes += parentalLeaveMinutes;
            this.longServiceLeaveMinutes += longServiceLeaveMinutes;
            this.juryDutyMinutes += juryDutyMinutes;
            this.leaveWithoutPayMinutes += leaveWithoutPayMinutes;
            this.meetingMinutes += meetingMinutes;
            this.compensationLeaveMinutes += compensationLeaveMinutes;
            this.otherLeaveMinutes += otherLeaveMinutes;

            // daily details
            if (!zaldeViaDailyMinutes.ContainsKey(date))
            {
                zaldeViaDailyMinutes.Add(date, new ZaldeViaDailyMinutes());
            }
            
            double baseMinutes = 0;
            double otMinutes = 0;
            double ot2Minutes = 0;
            // For status ID 3, baseMinutes stays 0. Otherwise base is minutesWorked less all
            // allowance minutes, floored at 0: 480 worked with 120 weekday allowance gives 360,
            // and 60 worked with 90 allowance gives 0 rather than -30. minutesWorked includes
            // leave such as annual and sick, while allowances count only Regular minutes, so leave
            // minutes end up in base.
            if (employee.EmployeeStatusID != 3)
            {
                baseMinutes = Math.Max(minutesWorked - weekdayAllowanceMinutesWorked - saturdayAllowanceMinutesWorked - sundayAllowanceMinutesWorked, 0);
            }

            short mealAllowanceShifts = 0;
            short openDutyShifts = 0;
            short closeDutyShifts = 0;

            // Without shift info for the date, the three shift counts stay 0.
            if (shiftInfo.ContainsKey(date))
            {
                mealAllowanceShifts = shiftInfo[date].MealAllowanceShift;
                openDutyShifts = shiftInfo[date].OpenDutyShift;
                closeDutyShifts = shiftInfo[date].CloseDutyShift;
            }

            // The daily holidayMinutes holds only this call's Holiday segments; stat holiday
            // minutes are not passed.
            zaldeViaDailyMinutes[date].AddMinutes(baseMinutes, holidayMinutes, otMinutes, ot2Minutes, weekdayAllowanceMinutesWorked, saturdayAllowanceMinutesWorked, sundayAllowanceMinutesWorked,
                mealAllowanceShifts, openDutyShifts, closeDutyShifts, sickMinutes, annualLeaveMinutes, timeInLieuAccruedMinutes, timeInLieuTakenMinutes, compassionateLeaveMinutes, parentalLeaveMinutes, longServiceLeaveMinutes, juryDutyMinutes, leaveWithoutPayMinutes,
                meetingMinutes, compensationLeaveMinutes, otherLeaveMinutes);
        }

        /// <summary>
        /// With a null contract, the balance is left untouched. Otherwise the contract's minutes
        /// for the given week are subtracted from the accumulated minutesWorked and the difference
        /// is added to runningBalance: 2400 worked against 2280 contract minutes adds 120, and 2000
        /// against 2280 adds -280. zone must be non-null when a contract is given, since
        /// ContractTypeID is read from it.
        /// </summary>
        internal void CalculateWeeklyContract(PayrollEmployee employee, EmployeeContract employeeContract, DateTime currentWeekStartDate, DateTime currentWeekEndDate, Zone zone, ContractPeriod contractPeriod, ref decimal runningBalance)
        {
            if (employeeContract != null)
            {
                double contractMinutes = (double)employeeContract.CalculateContractBalanceForWeek(currentWeekStartDate, currentWeekEndDate, zone.ContractTypeID, contractPeriod, false);
                
                // minutesWorked holds only what has been accumulated so far, so dates added after
                // this call are not reflected in the balance.
                double currentBalance = minutesWorked - contractMinutes;

                runningBalance += (decimal)currentBalance;
            }
        }
    }
}
