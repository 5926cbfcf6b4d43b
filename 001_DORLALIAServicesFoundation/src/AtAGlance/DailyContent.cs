/*
 * Builds the view of one day's tasks, events and formatted target values from a weekly dictionary
 * keyed by a day-of-week byte. Callers outside the class get instances only through
 * GetDailyContent, because the constructor is private. GetDailyContent copies the day's task and
 * event lists into arrays and turns KPI targets, plus employee sales when asked for, into name and
 * formatted-value pairs. GetTasksAsString and GetEventsAsString then flatten those arrays into
 * plain strings for display.
 */
using DORLALIA.Services.Foundation.Base.KPIs;
using DORLALIA.Services.Foundation.Common;
using DORLALIA.Services.Foundation.Dashboard;
using System;
using System.Collections.Generic;
using System.Linq;
using T4TS;

namespace DORLALIA.Services.Foundation.AtAGlance
{
    /// <summary>
    /// Defines DailyContent class
    /// </summary>
    [TypeScriptInterface]
    public class DailyContent
    {
        /// <summary>
        /// GetDailyContent fills these arrays with ToArray copies, so later changes to the source
        /// DailyContentInfo lists do not show up here.
        /// </summary>
        private TaskInfo[] tasks;
        private EventInfo[] events;
        private ContentTargetValue[] targetValues;
        /// <summary>
        /// Stays null unless GetDailyContent is called with includeEmployeeSales set; with the flag
        /// set it is at least an empty array.
        /// </summary>
        private ContentTargetValue[] employeeTargetValues;

        /// <summary>
        /// Gets or sets Tasks
        /// </summary>
        public TaskInfo[] Tasks
        {
            get
            {
                return tasks;
            }

            set
            {
                tasks = value;
            }
        }

        /// <summary>
        /// Gets or sets Events
        /// </summary>
        public EventInfo[] Events
        {
            get
            {
                return events;
            }

            set
            {
                events = value;
            }
        }

        /// <summary>
        /// Gets or sets TargetValues
        /// </summary>
        public ContentTargetValue[] TargetValues
        {
            get
            {
                return targetValues;
            }

            set
            {
                targetValues = value;
            }
        }

        /// <summary>
        /// Gets or sets EmployeeTargetValues
        /// </summary>
        public ContentTargetValue[] EmployeeTargetValues
        {
            get
            {
                return employeeTargetValues;
            }

            set
            {
                employeeTargetValues = value;
            }
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="DailyContent" /> class.
        /// </summary>
        private DailyContent()
        {
            // Every array starts null and only GetDailyContent fills them.
            this.tasks = null;
            this.events = null;
            this.targetValues = null;
            this.employeeTargetValues = null;
        }

        /// <summary>
        /// Determines tasks as string
        /// </summary>
        /// <returns>Returns the result in string array</returns>
        public string[] GetTasksAsString()
        {
            // Returns null, not an empty array, when no tasks were set, so callers must tell the
            // two apart; two tasks give a two-element array of their names in the same order.
            string[] result = null;

            if (this.tasks != null)
            {
                result = new string[this.tasks.Length];

                for (int i = 0; i < this.tasks.Length; i++)
                {
                    result[i] = this.tasks[i].Name;
                }
            }

            return result;
        }

        /// <summary>
        /// Determines events as string
        /// </summary>
        /// <returns>Returns the result in string array</returns>
        public string[] GetEventsAsString()
        {
            // Same shape as GetTasksAsString, but reads each event's Description; returns null
            // when events is null.
            string[] result = null;

            if (this.events != null)
            {
                result = new string[this.events.Length];

                for (int i = 0; i < this.events.Length; i++)
                {
                    result[i] = this.events[i].Description;
                }
            }

            return result;
        }

        /// <summary>
        /// Gets daily content
        /// </summary>
        /// <param name="kpis">KPIs</param>
        /// <param name="dayOfWeek">DayOfWeek</param>
        /// <param name="weeklyContent">Weekly Content</param>
        /// <param name="includeEmployeeSales">IncludeEmployeeSales</param>
        /// <returns>Returns DailyContent</returns>
        public static DailyContent GetDailyContent(List<DashboardKPI> kpis, byte dayOfWeek, Dictionary<byte, DailyContentInfo> weeklyContent, bool includeEmployeeSales)
        {
            // A day missing from the dictionary gives null instead of an empty DailyContent; for
            // example, dayOfWeek 6 with only keys 1 to 5 returns null.
            if (weeklyContent.ContainsKey(dayOfWeek))
            {
                DailyContent distObj = new DailyContent();

                // Reads Tasks and Events with no null check, so it relies on them being lists, as
                // DailyContentInfo's constructor creates them.
                distObj.tasks = weeklyContent[dayOfWeek].Tasks.ToArray();
                distObj.events = weeklyContent[dayOfWeek].Events.ToArray();

                List<ContentTargetValue> targetValues = new List<ContentTargetValue>();

                if (weeklyContent[dayOfWeek].Targets != null)
                {
                    // Rows come in the dictionary's enumeration order; each key becomes a display
                    // name through the KPI list, and each value is formatted with its own number
                    // format and precision.
                    foreach (KeyValuePair<string, KPIDataValue> row in weeklyContent[dayOfWeek].Targets.Data)
                    {
                        // The key is compared after ToUpper, so "date" and "Date" are skipped too,
                        // which keeps the date column out of the targets.
                        if (row.Key.ToUpper() != "DATE")
                        {
                            ContentTargetValue targetValue = new ContentTargetValue();
                            targetValue.Name = ServiceHelperFunctions.GetKPIDescription(kpis, row.Key);
                            targetValue.FormattedValue = ServiceHelperFunctions.FormatNumber(row.Value.NumberFormat, row.Value.TargetValue, row.Value.Precision);
                            targetValues.Add(targetValue);
                        }
                    }
                }

                // The day gets an empty array, not null, when it has no targets.
                distObj.targetValues = targetValues.ToArray();

                if (includeEmployeeSales)
                {
                    List<ContentTargetValue> employeeTargetValues = new List<ContentTargetValue>();

                    if (weeklyContent[dayOfWeek].EmployeeSales != null)
                    {
                        foreach (KeyValuePair<string, double> row in weeklyContent[dayOfWeek].EmployeeSales)
                        {
                            ContentTargetValue targetValue = new ContentTargetValue();
                            targetValue.Name = row.Key;
                            // Employee sales are always formatted as currency with zero precision,
                            // whatever the formats of the KPI targets.
                            targetValue.FormattedValue = ServiceHelperFunctions.FormatNumber(NumberFormats.Currency, row.Value, 0);
                            employeeTargetValues.Add(targetValue);
                        }
                    }

                    distObj.employeeTargetValues = employeeTargetValues.ToArray();
                }

                return distObj;
            }

            return null;
        }
    }
}
