/*
 * Shared data classes and stateless static helpers for the services. The small data classes are
 * marked for T4TS so TypeScript interfaces can be generated from them. HelperFunctions joins id
 * lists and dictionaries into comma-separated strings and parses integer ids back with
 * GetStringAsList. It also formats numbers and temperatures, maps week indexes to day names and
 * dates, and snaps minute-of-day slots to 15, 30 or 60 minute boundaries. Week math uses DayOfWeek
 * numbering, with Sunday as 0, shifted by a configured first day of the week.
 * ServiceHelperFunctions repeats FormatNumber and offers a second quarter-rounding rule that
 * behaves differently at midpoints.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.Serialization;
using System.Text;
using T4TS;

namespace DORLALIA.Services.Foundation.Common
{
    /// <summary>
    /// The T4TS attribute marks the class so a matching TypeScript interface can be generated from
    /// its public properties; the same applies to every class in these files that carries it.
    /// </summary>
    [TypeScriptInterface]
    public class MessageNotification
    {
        private int messageID;
        /// <summary>
        /// Gets or sets the Message ID.
        /// </summary>
        /// <value>The Message ID.</value>
        public int MessageID
        {
            get { return this.messageID; }
            set { this.messageID = value; }
        }

        /// <summary>
        /// Method used to create new instance of this class.
        /// <remarks>
        /// Set messageID to -1.
        /// </remarks>
        /// </summary>
        public MessageNotification()
        {
            // Starts at -1 instead of the int default 0, so a default-built instance can be told
            // apart from one given message id 0.
            this.MessageID = -1;
        }

        /// <summary>
        /// Method used to create new instance of this class using provided values.
        /// </summary>
        /// <param name="messageID">Message id.</param>
        /// <param name="storeID">Store id.</param>
        /// <param name="read">Read.</param>
        public MessageNotification(int messageID, int storeID, bool read)
        {
            // Only the message id is assigned; the class has no members in which the store id or
            // read flag are kept.
            this.MessageID = messageID;
        }
    }

    /// <summary>
    /// Name and value pair whose value is a double, so whole numbers also travel as doubles.
    /// </summary>
    [TypeScriptInterface]
    public class StringNumber
    {
        public string Name { get; set; }

        public double Value { get; set; }
    }

    /// <summary>
    /// Week is a byte and Year a short, which limits them to 0–255 and at most 32767.
    /// </summary>
    [TypeScriptInterface]
    public class Notification
    {
        private string store;
        private int count;
        private byte week;
        private int storeID;
        private short year;

        public string Store
        {
            get { return this.store; }
            set { this.store = value; }
        }

        public int Count
        {
            get { return this.count; }
            set { this.count = value; }
        }

        public byte Week
        {
            get { return this.week; }
            set { this.week = value; }
        }

        public int StoreID
        {
            get { return this.storeID; }
            set { this.storeID = value; }
        }

        public short Year
        {
            get { return this.year; }
            set { this.year = value; }
        }
    }

    [TypeScriptInterface]
    public class StringObject
    {
        public string StoreCodeName { get; set; }

        public string Data { get; set; }
    }

    [TypeScriptInterface]
    public class TimeOffRequestNotification
    {
        public int StoreID { get; set; }

        public DateTime StartDate { get; set; }

        public DateTime EndDate { get; set; }
    }

    /// <summary>
    /// Static helpers with no shared state; each result depends only on the arguments, the local
    /// clock, the current culture or a passed connection.
    /// </summary>
    public static class HelperFunctions
    {
        public static DateTime Yesterday
        {
            // Yesterday's local midnight, with Kind reset to Unspecified so the value carries no
            // local or UTC marking.
            get { return DateTime.SpecifyKind(DateTime.Now.Date.AddDays(-1), DateTimeKind.Unspecified); }
        }

        public static DateTime Today
        {
            get { return DateTime.SpecifyKind(DateTime.Now.Date, DateTimeKind.Unspecified); }
        }

        /// <summary>
        /// Seven days back always lands on the same weekday as today.
        /// </summary>
        public static DateTime SameDayLastWeek
        {
            get { return DateTime.SpecifyKind(DateTime.Now.Date.AddDays(-7), DateTimeKind.Unspecified); }
        }

        /// <summary>
        /// Joins the ids with commas and no spaces, adding a comma after every item but the last,
        /// e.g. [4, 7, 9] gives "4,7,9" and an empty list gives "".
        /// </summary>
        public static string GetListAsString(List<Int32> ids)
        {
            StringBuilder sb = new StringBuilder();
            if (ids != null)
            {
                for (int i = 0; i < ids.Count; i++)
                {
                    if (i == ids.Count - 1)
                    {
                        sb.Append(ids[i]);
                    }
                    else
                    {
                        sb.AppendFormat("{0},", ids[i]);
                    }
                }
            }
            else
            {
                // A null list yields "-1" rather than an empty string; the Int16 and Int64
                // overloads do the same.
                sb.Append("-1");
            }

            return sb.ToString();
        }

        /// <summary>
        /// Same format as the Int32 overload, e.g. [1, 2] gives "1,2".
        /// </summary>
        public static string GetListAsString(List<Int16> ids)
        {
            StringBuilder sb = new StringBuilder();
            if (ids != null)
            {
                for (short i = 0; i < ids.Count; i++)
                {
                    if (i == ids.Count - 1)
                    {
                        sb.Append(ids[i]);
                    }
                    else
                    {
                        sb.AppendFormat("{0},", ids[i]);
                    }
                }
            }
            else
            {
                sb.Append("-1");
            }

            return sb.ToString();
        }

        public static string GetListAsString(List<Int64> ids)
        {
            StringBuilder sb = new StringBuilder();
            if (ids != null)
            {
                for (int i = 0; i < ids.Count; i++)
                {
                    if (i == ids.Count - 1)
                    {
                        sb.Append(ids[i]);
                    }
                    else
                    {
                        sb.AppendFormat("{0},", ids[i]);
                    }
                }
            }
            else
            {
                sb.Append("-1");
            }

            return sb.ToString();
        }

        /// <summary>
        /// Codes are joined as they are, with no quoting, so a code that itself contains a comma
        /// cannot be split back apart.
        /// </summary>
        public static string GetListAsString(List<String> codes)
        {
            StringBuilder sb = new StringBuilder();
            for (int i = 0; i < codes.Count; i++)
            {
                if (i == codes.Count - 1)
                {
                    sb.Append(codes[i]);
                }
                else
                {
                    sb.AppendFormat("{0},", codes[i]);
                }
            }

            return sb.ToString();
        }

        /// <summary>
        /// Joins only the KPIID of each item, in list order; the three KPI overloads below follow
        /// the same pattern.
        /// </summary>
        public static string GetListAsString(List<Foundation.Dashboard.DashboardKPI> dashboardKPIs)
        {
            StringBuilder sb = new StringBuilder();
            for (int i = 0; i < dashboardKPIs.Count; i++)
            {
                if (i == dashboardKPIs.Count - 1)
                {
                    sb.Append(dashboardKPIs[i].KPIID);
                }
                else
                {
                    sb.AppendFormat("{0},", dashboardKPIs[i].KPIID);
                }
            }

            return sb.ToString();
        }

        public static string GetListAsString(List<Foundation.Base.StoreRanks.RankKPI> rankKPIs)
        {
            StringBuilder sb = new StringBuilder();
            for (int i = 0; i < rankKPIs.Count; i++)
            {
                if (i == rankKPIs.Count - 1)
                {
                    sb.Append(rankKPIs[i].KPIID);
                }
                else
                {
                    sb.AppendFormat("{0},", rankKPIs[i].KPIID);
                }
            }

            return sb.ToString();
        }

        public static string GetListAsString(List<Foundation.Statistics.StatisticsKPI> statisticsKPIs)
        {
            StringBuilder sb = new StringBuilder();
            for (int i = 0; i < statisticsKPIs.Count; i++)
            {
                if (i == statisticsKPIs.Count - 1)
                {
                    sb.Append(statisticsKPIs[i].KPIID);
                }
                else
                {
                    sb.AppendFormat("{0},", statisticsKPIs[i].KPIID);
                }
            }

            return sb.ToString();
        }
        public static string GetListAsString(List<Foundation.Base.Targets.TargetKPI> targetKPI)
        {
            StringBuilder sb = new StringBuilder();
            for (int i = 0; i < targetKPI.Count; i++)
            {
                if (i == targetKPI.Count - 1)
                {
                    sb.Append(targetKPI[i].KPIID);
                }
                else
                {
                    sb.AppendFormat("{0},", targetKPI[i].KPIID);
                }
            }

            return sb.ToString();
        }

        /// <summary>
        /// Each date is written as year-month-day with zero padding, and any time of day is dropped
        /// from the text.
        /// </summary>
        public static string GetDatesAsString(List<DateTime> dates)
        {
            StringBuilder sb = new StringBuilder();
            for (int i = 0; i < dates.Count; i++)
            {
                if (i == dates.Count - 1)
                {
                    sb.Append(dates[i].ToString("yyyy-MM-dd"));
                }
                else
                {
                    sb.AppendFormat("{0},", dates[i].ToString("yyyy-MM-dd"));
                }
            }

            return sb.ToString();
        }

        /// <summary>
        /// Builds "key,date,date;key,date" groups, one per dictionary entry, in the dictionary's
        /// enumeration order.
        /// </summary>
        public static string GetDictionaryAsString(Dictionary<Int32, List<DateTime>> storeDates)
        {
            StringBuilder sb = new StringBuilder();
            foreach (KeyValuePair<Int32, List<DateTime>> pair in storeDates)
            {
                // Entries with an empty list are skipped entirely, so their key does not appear in
                // the output.
                if (pair.Value.Count > 0)
                {
                    sb.AppendFormat("{0},", pair.Key);
                    for (int i = 0; i < pair.Value.Count; i++)
                    {
                        if (i == pair.Value.Count - 1)
                        {
                            sb.Append(pair.Value[i].ToString("yyyy-MM-dd"));
                        }
                        else
                        {
                            sb.AppendFormat("{0},", pair.Value[i].ToString("yyyy-MM-dd"));
                        }
                    }
                    sb.Append(";");
                }
            }

            string value = sb.ToString();
            // Drops the separator left after the last group; an empty result is returned as "".
            if (!string.IsNullOrEmpty(value) && value.EndsWith(";"))
            {
                return value.Substring(0, value.Length - 1);
            }
            else
            {
                return value;
            }
        }

        /// <summary>
        /// Same layout as the date version, but the ids are written as integers and the caller
        /// chooses the text that separates store groups.
        /// </summary>
        public static string GetDictionaryAsString(Dictionary<Int32, List<Int32>> storeIDsAndEmployeeIDs, string storeSeparator)
        {
            StringBuilder sb = new StringBuilder();
            foreach (KeyValuePair<Int32, List<Int32>> pair in storeIDsAndEmployeeIDs)
            {
                if (pair.Value.Count > 0)
                {
                    sb.AppendFormat("{0},", pair.Key);
                    for (int i = 0; i < pair.Value.Count; i++)
                    {
                        if (i == pair.Value.Count - 1)
                        {
                            sb.Append(pair.Value[i].ToString());
                        }
                        else
                        {
                            sb.AppendFormat("{0},", pair.Value[i].ToString());
                        }
                    }
                    sb.Append(storeSeparator);
                }
            }

            string value = sb.ToString();
            if (!string.IsNullOrEmpty(value) && value.EndsWith(storeSeparator))
            {
                return value.Substring(0, value.Length - 1);
            }
            else
            {
                return value;
            }
        }

        /// <summary>
        /// Splits on commas, discarding empty pieces, pieces that are not integers, and repeats,
        /// while keeping first-seen order, e.g. "3,,5,3,x" gives [3, 5].
        /// </summary>
        public static List<Int32> GetStringAsList(string ids)
        {
            List<Int32> items = new List<int>();
            Int32 i;
            string[] id = ids.Split(new char[] { ',' }, StringSplitOptions.RemoveEmptyEntries);
            if (id != null && id.Length > 0)
            {
                foreach (string item in id)
                {
                    if (int.TryParse(item, out i))
                    {
                        if (!items.Contains(i))
                        {
                            items.Add(i);
                        }
                    }
                }
            }

            return items;
        }

        public static Double ConvertToValue(object value)
        {
            if (value != null)
            {
                Double v;
                try
                {
                    v = Convert.ToDouble(value);
                }
                catch
                {
                    v = 0;
                }

                if (Double.IsNaN(v) || Double.IsInfinity(v))
                {
                    return 0;
                }
                else
                {
                    return v;
                }
            }

            return 0;
        }

        /// <summary>
        /// Returns the value boxed as an object; the zero used for NaN or infinity is boxed as
        /// Int32, not Double, which matters to callers that unbox it.
        /// </summary>
        public static object ValidateValue(Double value)
        {
            if (Double.IsNaN(value) || Double.IsInfinity(value))
            {
                return 0;
            }
            else
            {
                return value;
            }
        }

        /// <summary>
        /// Builds a composite format string from the chosen style and precision, e.g. Number with
        /// precision 2 gives "{0:N2}" and 1234.5 becomes "1,234.50" in an English culture.
        /// </summary>
        public static string FormatNumber(NumberFormats numberFormat, object value, Byte precision)
        {
            try
            {
                StringBuilder formatstring = new StringBuilder("{0:");
                switch (numberFormat)
                {
                    case NumberFormats.Number:
                        formatstring.AppendFormat("N{0}", precision);
                        formatstring.Append("}");
                        break;
                    case NumberFormats.Currency:
                        formatstring.AppendFormat("C{0}", precision);
                        formatstring.Append("}");
                        break;
                    // Percent formats the number as is and appends a literal "%", without
                    // multiplying by 100, e.g. 12.345 with precision 2 becomes "12.35%".
                    case NumberFormats.Percent:
                        formatstring.AppendFormat("N{0}", precision);
                        formatstring.Append("}%");
                        break;
                    // None and any unlisted style use the "d" specifier, which applies only to
                    // integer values.
                    case NumberFormats.None:
                    default:
                        formatstring.Append("d");
                        formatstring.Append("}");
                        break;
                }

                return String.Format(formatstring.ToString(), value);
            }
            catch (Exception exc)
            {
                throw exc;
            }
        }

        /// <summary>
        /// Returns true for null, an empty string, or a string made only of whitespace characters.
        /// </summary>
        public static bool IsNullOrWhiteSpace(string value)
        {
            if (value != null)
            {
                for (int i = 0; i < value.Length; i++)
                {
                    if (!char.IsWhiteSpace(value[i]))
                    {
                        return false;
                    }
                }
            }
            return true;
        }

        /// <summary>
        /// Pads on the left with zeros up to the minimum length, e.g. "42" with 5 gives "00042";
        /// null, empty or a non-positive minimum leave the input unchanged.
        /// </summary>
        public static string ZeroFillStoreCode(string storeCode, int minStoreCodeLength)
        {
            if (!string.IsNullOrEmpty(storeCode) && minStoreCodeLength > 0)
            {
                while (storeCode.Length < minStoreCodeLength)
                {
                    storeCode = storeCode.Insert(0, "0");
                }
            }

            return storeCode;
        }

        /// <summary>
        /// Index 0 is Sunday through 6 for Saturday, matching DayOfWeek numbering; names come from
        /// the current culture, and any other index gives an empty string.
        /// </summary>
        public static string GetDayName(Int32 i)
        {
            switch (i)
            {
                case 0: return System.Globalization.DateTimeFormatInfo.CurrentInfo.GetDayName(DayOfWeek.Sunday);
                case 1: return System.Globalization.DateTimeFormatInfo.CurrentInfo.GetDayName(DayOfWeek.Monday);
                case 2: return System.Globalization.DateTimeFormatInfo.CurrentInfo.GetDayName(DayOfWeek.Tuesday);
                case 3: return System.Globalization.DateTimeFormatInfo.CurrentInfo.GetDayName(DayOfWeek.Wednesday);
                case 4: return System.Globalization.DateTimeFormatInfo.CurrentInfo.GetDayName(DayOfWeek.Thursday);
                case 5: return System.Globalization.DateTimeFormatInfo.CurrentInfo.GetDayName(DayOfWeek.Friday);
                case 6: return System.Globalization.DateTimeFormatInfo.CurrentInfo.GetDayName(DayOfWeek.Saturday);
                default: return string.Empty;
            }
        }

        /// <summary>
        /// Shifts a position within the configured week to a DayOfWeek number, e.g. with Monday
        /// first, index 6 gives (6 + 1) % 7 = 0, Sunday.
        /// </summary>
        public static string GetDayName(DayOfWeek firstDayOfWeek, Byte index)
        {
            if (firstDayOfWeek == DayOfWeek.Sunday)
            {
                return HelperFunctions.GetDayName(index);
            }
            else
            {
                return HelperFunctions.GetDayName((index + (Byte)firstDayOfWeek) % 7);
            }
        }

        public static string GetAbbreviatedDayName(Int32 i)
        {
            switch (i)
            {
                case 0: return System.Globalization.DateTimeFormatInfo.CurrentInfo.GetAbbreviatedDayName(DayOfWeek.Sunday);
                case 1: return System.Globalization.DateTimeFormatInfo.CurrentInfo.GetAbbreviatedDayName(DayOfWeek.Monday);
                case 2: return System.Globalization.DateTimeFormatInfo.CurrentInfo.GetAbbreviatedDayName(DayOfWeek.Tuesday);
                case 3: return System.Globalization.DateTimeFormatInfo.CurrentInfo.GetAbbreviatedDayName(DayOfWeek.Wednesday);
                case 4: return System.Globalization.DateTimeFormatInfo.CurrentInfo.GetAbbreviatedDayName(DayOfWeek.Thursday);
                case 5: return System.Globalization.DateTimeFormatInfo.CurrentInfo.GetAbbreviatedDayName(DayOfWeek.Friday);
                case 6: return System.Globalization.DateTimeFormatInfo.CurrentInfo.GetAbbreviatedDayName(DayOfWeek.Saturday);
                default: return string.Empty;
            }
        }

        /// <summary>
        /// Uses the enum member name, so the result is the English name regardless of culture, e.g.
        /// Monday-first with index 0 gives "Monday".
        /// </summary>
        public static string GetEnglishDayName(DayOfWeek firstDayOfWeek, Byte index)
        {
            return Enum.GetName(typeof(DayOfWeek), GetDayOfWeek(firstDayOfWeek, index));
        }

        public static string GetAbbreviatedDayName(DayOfWeek firstDayOfWeek, Byte index)
        {
            if (firstDayOfWeek == DayOfWeek.Sunday)
            {
                return HelperFunctions.GetAbbreviatedDayName(index);
            }
            else
            {
                return HelperFunctions.GetAbbreviatedDayName((index + (Byte)firstDayOfWeek) % 7);
            }
        }

        /// <summary>
        /// Maps a position in a week that starts on firstDayOfWeek to the actual weekday, e.g.
        /// Wednesday-first with index 5 gives (5 + 3) % 7 = 1, Monday.
        /// </summary>
        public static DayOfWeek GetDayOfWeek(DayOfWeek firstDayOfWeek, Byte index)
        {
            return (DayOfWeek)((index + (Byte)firstDayOfWeek) % 7);
        }

        public static Int32 GetDayOfWeekIndex(DayOfWeek firstDayOfWeek, Int32 index)
        {
            return (index + (Byte)firstDayOfWeek) % 7;
        }

        /// <summary>
        /// Steps back zero to six days; those seven days cover every weekday, so the loop always
        /// returns and the given date is returned when it already falls on the first day.
        /// </summary>
        public static DateTime GetWeekStartDate(DateTime date, DayOfWeek firstDayOfWeek)
        {
            for (int i = 0; i < 7; i++)
            {
                DateTime d = date.AddDays(-i);
                if (d.DayOfWeek == firstDayOfWeek)
                {
                    return d;
                }
            }
            return date;
        }

        

       
        /// <summary>
        /// Gives the offset from the week start to the wanted weekday, e.g. with Monday (1) first
        /// and weekday Sunday (0), delta is (7 - 1 + 0) % 7 = 6 days.
        /// </summary>
        public static DateTime GetCorrectDateForWeekDay(DateTime weekStartingDate, Byte firstDayOfWeek, Byte weekday)
        {
            int delta = ((7 - firstDayOfWeek) + weekday) % 7;
            return weekStartingDate.AddDays(delta);
        }

        public static DateTime GetCorrectDateForWeekDay(DateTime weekStartingDate, DayOfWeek firstDayOfWeek, Byte weekday)
        {
            int delta = ((7 - (Byte)firstDayOfWeek) + weekday) % 7;
            return weekStartingDate.AddDays(delta);
        }

        /// <summary>
        /// Only the Kind changes to Unspecified; any time-of-day part is kept.
        /// </summary>
        public static DateTime GetDateOnly(DateTime date)
        {
            return DateTime.SpecifyKind(date, DateTimeKind.Unspecified);
        }


        /// <summary>
        /// Floors a time to the start of its slot in minutes of the day using only the Hours
        /// component, e.g. 10:37 with 15-minute slots gives 600 + 30 = 630.
        /// </summary>
        public static Int32 GetSlotFromTime(TimeSpan time, Byte slotMinutes)
        {
            Int32 slot = 0;
            switch (slotMinutes)
            {
                case 15:
                    slot = time.Hours * 60;
                    slot += (time.Minutes < 15) ? 0 : ((time.Minutes < 30) ? 15 : ((time.Minutes < 45) ? 30 : 45));
            		break;
                case 30:
                    slot = time.Hours * 60;
                    slot += (time.Minutes < 30) ? 0 : 30;
                    break;
                case 60:
                    slot = time.Hours * 60;
                    break;
                // Any slot length other than 15, 30 or 60 is handled as 30 minutes.
                default:
                    slot = time.Hours * 60;
                    slot += (time.Minutes < 30) ? 0 : 30;
                    break;
            }

            return slot;
        }

        /// <summary>
        /// Snaps a minute-of-day slot to the slot grid: a start time rounds down to its slot
        /// boundary and an end time rounds up to the next boundary, then the result is clamped at 0
        /// and, when checking, at the end of the day.
        /// </summary>
        public static Int16 AdjustSlotToMinutesPerSlot(Int16 slot, Int16 minutesPerSlot, Boolean isStart, Boolean checkForAfterMidnight = true)
        {
			// Create a timespan from the slot.
            TimeSpan t = new TimeSpan(0, slot, 0);

			// Set the slot start or end according to the minutesPerSlot,
			//      this eliminates the need to have separate logic.
			//      The start time is treated differently from the end time
			//      because the slots are considered (0-15), (15-30), etc... 
			//      So if a schedule started at 1:15 and ended at 1:30 that would
			//      result in a shift of 15 minutes and which is a 15 minute slot 
			//      NOT a 45 minute slot.
            Int32 adjustedSlot;
			// TimeSpan.Hours holds only 0–23, so slots of a full day or more need the extra
			// handling below.
			int hours = t.Hours;
            if (checkForAfterMidnight)
            {
                // Exactly 1440 minutes reads as 0 hours in TimeSpan.Hours, so it is mapped back to
                // 24 to keep end-of-day as 24:00 rather than midnight.
                if (t.Hours == 0 && t.TotalHours == 24)
                {
                    hours = 24;
                }
            }
            else
            {
                // Without the midnight check, whole hours past a day are kept, e.g. slot 1500
                // gives 25 hours.
                if (t.TotalHours >= 24)
                {
                    hours = (int)t.TotalHours;
                }
            }

            switch (minutesPerSlot)
            {
                case 15: 
                    // Start rounds down to the boundary at or before it, e.g. slot 80 (1:20) gives
                    // 60 + 15 = 75.
                    if (isStart)
                    {
                        adjustedSlot = hours * 60;
                        adjustedSlot += (t.Minutes < 15) ? 0 : ((t.Minutes < 30) ? 15 : ((t.Minutes < 45) ? 30 : 45));
                    }
                    else
                    {
                        // End rounds up to the next boundary unless it already sits on the hour,
                        // e.g. slot 80 gives 90 and slot 75 stays 75.
                        if (t.Minutes == 0)
                        {
                            adjustedSlot = hours * 60;
                        }
                        else if(t.Minutes <= 15)
                        {
                            adjustedSlot = hours * 60;
                            adjustedSlot += 15;
                        }
                        else if(t.Minutes <= 30)
                        {
                            adjustedSlot = hours * 60;
                            adjustedSlot += 30;

                        }
                        else if(t.Minutes <= 45)
                        {
                            adjustedSlot = hours * 60;
                            adjustedSlot += 45;
                        }
                        else
                        {
                            adjustedSlot = hours * 60;
                            adjustedSlot += 60;
                        }
                    }
                    break; 
                case 30:
                    if (isStart)
                    {
                        adjustedSlot = hours * 60;
                        adjustedSlot += (t.Minutes < 30) ? 0 : 30;
                    }
                    else
                    {
                        if (t.Minutes == 0)
                        {
                            adjustedSlot = hours * 60;
                        }
                        else if (t.Minutes <= 30)
                        {
                            adjustedSlot = hours * 60;
                            adjustedSlot += 30;
                        }
                        else
                        {
                            adjustedSlot = hours * 60;
                            adjustedSlot += 60;
                        }
                    }
                    break;                
                case 60:
                    if (isStart)
                    {
                        adjustedSlot = hours * 60;
                    }
                    else
                    {
                        if (t.Minutes != 0)
                        {
                            adjustedSlot = (hours + 1) * 60;
                        }
                        else
                        {
                            // An end that already sits on the hour keeps the original slot value
                            // unchanged.
                            adjustedSlot = slot;
                        }
                    }
                    break;
                default:
                    if (isStart)
                    {
                        adjustedSlot = hours * 60;
                        adjustedSlot += (t.Minutes < 30) ? 0 : 30;
                    }
                    else
                    {
                        if (t.Minutes == 0)
                        {
                            adjustedSlot = hours * 60;
                        }
                        else if (t.Minutes <= 30)
                        {
                            adjustedSlot = hours * 60;
                            adjustedSlot += 30;
                        }
                        else
                        {
                            adjustedSlot = hours * 60;
                            adjustedSlot += 60;
                        }
                    }
                    break;
            }

            // Negative slots give negative hours or minutes, so the result is floored at 0.
            if (adjustedSlot < 0)
            {
                adjustedSlot = 0;
            }

            // The end-of-day cap applies only when checkForAfterMidnight is set; otherwise slots
            // past 24:00 are returned as computed.
            if (checkForAfterMidnight && adjustedSlot > Constants.EndOfDayInMinutes)
            {
                adjustedSlot = Constants.EndOfDayInMinutes;
            }

            return (Int16)adjustedSlot;
        }

        /// <summary>
        /// Converts only when the stored unit differs from the one to show, then rounds to a whole
        /// degree for display; a null temperature gives an empty string.
        /// </summary>
        public static string GetWeatherString(Decimal? temperature, bool isCelsius, bool showCelsius)
        {
            if (temperature != null)
            {
                if (showCelsius)
                {
                    if (!isCelsius)
                    {
                        temperature = ConvertToCelsius((Decimal)temperature);
                    }
                    return String.Format("{0:N0} °C", temperature);
                }
                else
                {
                    if (isCelsius)
                    {
                        temperature = ConvertToFahrenheit((Decimal)temperature);
                    }
                    return String.Format("{0:N0} °F", temperature);
                }
            }
            else
                return string.Empty;
        }

        public static decimal ConvertToCelsius(decimal temperature)
        {
            // Fahrenheit to Celsius, e.g. (212 - 32) / 9 * 5 = 100.
            return ((temperature - 32) / 9) * 5;
        }

        public static decimal ConvertToFahrenheit(decimal temperature)
        {
            // Celsius to Fahrenheit, e.g. 100 * 9 / 5 + 32 = 212.
            return ((temperature * 9) / 5) + 32;
        }

        /// <summary>
        /// Expects a two-part "month-day" text; the fiscal period is offset from its month, e.g.
        /// start month 4 and period 10 give 10 + 4 - 1 = 13, which wraps to 1, January.
        /// </summary>
        public static string GetAbbreviatedMonthName(Int32 period, string calendarBusinessStartDate)
        {
            string[] x = calendarBusinessStartDate.Split(new char[] { '-' }, StringSplitOptions.RemoveEmptyEntries);
            if (x != null && x.Length == 2)
            {
                Int32 month = Int32.Parse(x[0]);
                if (month != 1)
                {
                    month = period + month - 1;
                    if (month > 12)
                    {
                        month = month % 12;
                    }

                    return System.Globalization.CultureInfo.CurrentCulture.DateTimeFormat.GetAbbreviatedMonthName(month);
                }
            }

            // Reached when the text has no two-part form or the business year starts in January,
            // in which case the period number is used directly as the month.
            return System.Globalization.CultureInfo.CurrentCulture.DateTimeFormat.GetAbbreviatedMonthName(period);
        }

        /// <summary>
        /// A slot from 0 up to just before the business day start counts as the next calendar day,
        /// so its date moves forward one day; the date is written in the current culture's short
        /// date format.
        /// </summary>
        public static string AdjustToCalendarDate(DateTime date, TimeSpan time, int currentSlot, short businessDayStart)
        {
			if (currentSlot >= 0 && currentSlot < businessDayStart)
			{
                return date.AddDays(1).ToShortDateString();
			}
            return date.ToShortDateString();
        }

        public static string EscapeXML(string text)
        {
            // The ampersand is replaced first so that the ampersands in entities added by the
            // later replacements are not escaped again.
            return text.Replace("&", "&amp;").Replace("\"", "&quot;").Replace("'", "&apos;").Replace("<", "&lt;").Replace(">", "&gt;");
        }

        /// <summary>
        /// Returns "" when the column is missing, the value is null or DBNull, the value is not a
        /// boxed double, or the value is NaN or infinite; otherwise it returns the double's default
        /// string.
        /// </summary>
        public static string NullableDoubleToString(System.Data.DataRow row, string column, Byte precision)
        {
            if (!row.Table.Columns.Contains(column))
            {
                return "";
            }

            object value = row[column];
            if (value == null)
            {
                return "";
            }

            if (value == DBNull.Value)
            {
                return "";
            }

            try
            {
                // This is an unboxing cast, so a boxed decimal or float throws here and falls to
                // the catch, which returns "".
                Double d = (Double)value;
                if (Double.IsInfinity(d) || Double.IsNaN(d) || Double.IsNegativeInfinity(d) || (Double.IsPositiveInfinity(d)))
                {
                    return "";
                }
                return d.ToString();
                
            }
            catch
            {
                return "";
            }
        }

        /// <summary>
        /// Builds "day,value" pairs separated by semicolons, sorted by day number starting at
        /// Sunday (0), by scanning the first seven entries once for each day; null or empty input
        /// gives null.
        /// </summary>
        public static string GetCustomDistributionString(Foundation.Base.Targets.DailyDistribution[] dailyDistribution)
        {
            if (dailyDistribution == null || dailyDistribution.Length == 0)
            {
                return null;
            }

            string value = "";
            for (int j = 0; j < 7; j++)
            {
                for (int i = 0; i < 7; i++)
                {
                    if ((int)dailyDistribution[i].DayOfWeek == j)
                    {
                        value = value + ";" + j.ToString() + "," + dailyDistribution[i].Value.ToString();
                    }
                }
            }

            // Removes the leading semicolon that every pair is prefixed with.
            return value.Substring(1);
        }
        /// <summary>
        /// Multiplies by 4, rounds and divides back; Math.Round uses banker's rounding, so 1.125
        /// gives 1.0 and 1.375 gives 1.5, and NaN gives 0.
        /// </summary>
        public static Double RoundToQuarter(Double value)
        {
            if (Double.IsNaN(value))
            {
                return 0;
            }
            return Math.Round(value * 4) / 4;
        }

        /// <summary>
        /// Asks SQL Server for the current user's default schema over the given connection, which
        /// must already be open; the command is disposed whether or not the query succeeds.
        /// </summary>
        public static string GetSchemaName(System.Data.SqlClient.SqlConnection connection)
        {
            object schema = null;
            System.Data.SqlClient.SqlCommand command = null;
            try
            {
                command = new System.Data.SqlClient.SqlCommand();
                command.Connection = connection;
                command.CommandText = "SELECT SCHEMA_NAME()";
                command.CommandType = System.Data.CommandType.Text;
                schema = command.ExecuteScalar();
            }
            finally
            {
                if (command != null)
                {
                    command.Dispose();
                    command = null;
                }
            }

            if (schema != null)
            {
                return schema.ToString();
            }
            else
            {
                // Falls back to "dbo" when no scalar comes back.
                return "dbo";
            }
        }
    }

    /// <summary>
    /// Static helpers without state, separate from HelperFunctions.
    /// </summary>
    public static class ServiceHelperFunctions
    {
        /// <summary>
        /// Rounds the fraction by fixed thresholds, with midpoints going up, e.g. 2.3 gives 2.25
        /// and 1.125 gives 1.25, unlike HelperFunctions.RoundToQuarter, which gives 1.0 for 1.125.
        /// </summary>
        public static Double RoundToQuarter(Double value)
        {
            Double wholeNumber = Math.Truncate(value);
            Double decimalValue = value - wholeNumber;

            if (decimalValue < .125)
            {
                return wholeNumber;
            }
            else if (decimalValue < .375)
            {
                return wholeNumber + .25;
            }
            else if (decimalValue < .625)
            {
                return wholeNumber + .50;
            }
            else if (decimalValue < .875)
            {
                return wholeNumber + .75;
            }
            else
            {
                return wholeNumber + 1;
            }
        }

        /// <summary>
        /// Returns the description of the first KPI whose name matches exactly, including case; a
        /// null list or no match gives an empty string.
        /// </summary>
        public static string GetKPIDescription(List<Foundation.Dashboard.DashboardKPI> kpis, string name)
        {
            if (kpis != null)
            {
                foreach (Foundation.Dashboard.DashboardKPI kpi in kpis)
                {
                    if (kpi.Name == name)
                    {
                        return kpi.Description;
                    }
                }
            }
            return string.Empty;
        }
        /// <summary>
        /// Builds the same format strings as HelperFunctions.FormatNumber, so the two give the same
        /// text for the same inputs.
        /// </summary>
        public static string FormatNumber(NumberFormats numberFormat, object value, Byte precision)
        {
            try
            {
                StringBuilder formatstring = new StringBuilder("{0:");
                switch (numberFormat)
                {
                    case NumberFormats.Number:
                        formatstring.AppendFormat("N{0}", precision);
                        formatstring.Append("}");
                        break;
                    case NumberFormats.Currency:
                        formatstring.AppendFormat("C{0}", precision);
                        formatstring.Append("}");
                        break;
                    case NumberFormats.Percent:
                        formatstring.AppendFormat("N{0}", precision);
                        formatstring.Append("}%");
                        break;
                    case NumberFormats.None:
                    default:
                        formatstring.Append("d");
                        formatstring.Append("}");
                        break;
                }

                return String.Format(formatstring.ToString(), value);
            }
            catch (Exception exc)
            {
                throw exc;
            }
        }
    }
}
