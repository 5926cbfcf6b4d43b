/*
 * Collects an employee's weekly regular and two overtime minute totals, with per-day detail keyed
 * by weekday. It also picks which days get first-tier overtime under a zone's allowance of days
 * per week.
 */
using Newtonsoft.Json;
using DORLALIA.Services.Foundation.Base.Estate;
using System;
using System.Collections.Generic;
using System.Linq;
using T4TS;

namespace DORLALIA.Services.Foundation.EmployeeManagement
{
    public class EmployeeMinutes
    {
        #region Variables
        private int regularMinutes;
        private int weeklyOvertimeMinutes;
        private int weeklyOvertimeMinutes2;
        /// <summary>
        /// Keyed by DayOfWeek, so the map holds at most one day record per weekday. It starts
        /// empty.
        /// </summary>
        private Dictionary<DayOfWeek, EmployeeDailyMinutes> dailyMinutes;
        #endregion

        #region Properties
        public int RegularMinutes
        {
            get { return regularMinutes; }
            set { regularMinutes = value; }
        }

        public int WeeklyOvertimeMinutes
        {
            get { return weeklyOvertimeMinutes; }
            set { weeklyOvertimeMinutes = value; }
        }

        public int WeeklyOvertimeMinutes2
        {
            get { return weeklyOvertimeMinutes2; }
            set { weeklyOvertimeMinutes2 = value; }
        }

        public Dictionary<DayOfWeek, EmployeeDailyMinutes> DailyMinutes
        {
            get { return dailyMinutes; }
            set { dailyMinutes = value; }
        }
        #endregion

        #region Constructor

        public EmployeeMinutes()
        {
            regularMinutes = 0;
            weeklyOvertimeMinutes = 0;
            weeklyOvertimeMinutes2 = 0;
            dailyMinutes = new Dictionary<DayOfWeek, EmployeeDailyMinutes>();
        }

        #endregion

        #region Methods

        /// <summary>
        /// Days are ranked by TotalMinutes, highest first, and the first ones with OvertimeMinutes
        /// above zero are taken until the zone's TieredOTDaysPerWeek count is reached. For example,
        /// with a limit of 2 and Mon 600 total/60 overtime, Tue 540/0, Wed 520/40 and Thu 480/20,
        /// the result is Mon and Wed. A null currentZone throws NullReferenceException.
        /// </summary>
        internal List<DayOfWeek> GetDaysForTieredOT(Zone currentZone)
        {
            List<DayOfWeek> eligibleDays;
            List<EmployeeDailyMinutes> dailyMinutesSortedList;

            eligibleDays = new List<DayOfWeek>();
            dailyMinutesSortedList = new List<EmployeeDailyMinutes>();

            foreach (KeyValuePair<DayOfWeek, EmployeeDailyMinutes> keyValuePair in this.dailyMinutes)
            {
                dailyMinutesSortedList.Add(keyValuePair.Value);
            }

            // Ranking uses total minutes, not overtime minutes. Ties keep the dictionary's
            // enumeration order, because OrderByDescending is stable.
            dailyMinutesSortedList = dailyMinutesSortedList.OrderByDescending(d => d.TotalMinutes).ToList();

            // GetValueOrDefault turns an unset zone value into 0. The loop then breaks on its
            // first pass and returns an empty list.
            int allowedDayForT1OT = currentZone.TieredOTDaysPerWeek.GetValueOrDefault(); // for T1 OT

            int currentTier1OTDays = 0;
            for (int i = 0; i < dailyMinutesSortedList.Count; i++)
            {
                if (dailyMinutesSortedList[i].OvertimeMinutes > 0 && currentTier1OTDays < allowedDayForT1OT)
                {
                    eligibleDays.Add(dailyMinutesSortedList[i].DayOfWeek); // for T1 OT
                    currentTier1OTDays++;
                }

                if (currentTier1OTDays >= allowedDayForT1OT) break;
            }

            dailyMinutesSortedList.Clear();
            dailyMinutesSortedList = null;

            return eligibleDays;
        }

        #endregion
    }
}
