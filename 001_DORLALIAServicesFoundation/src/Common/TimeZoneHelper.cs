/*
 * Works with store hours held as minute-of-day slots. It widens those hours by billing thresholds,
 * places slots in a business day that begins at businessDayStart, and converts local store times
 * to UTC. GetOpening and GetClosing clamp to the calendar day, while the ForBusinessDate variants
 * clamp to a business day that may run past minute 1440. The GetUTCDate overloads report failure
 * with a false return and DateTime.MinValue.
 */
using System;
using DORLALIA.Services.Foundation.Base.Estate;

namespace DORLALIA.Services.Foundation.Common
{
    public static class TimeZoneHelper
    {
        /// <summary>
        /// Returns the IC Start time (Opening - Billing Start Threshold) 
        /// for the location
        /// </summary>
        public static Int16 GetOpening(Int16 opening, Int16? startThreshold, Int16? minutesPerSlot = null)
        {
            // The slot is aligned through HelperFunctions before the threshold is subtracted, so
            // the threshold shifts the already adjusted value.
            if (minutesPerSlot != null)
            {                
                opening = HelperFunctions.AdjustSlotToMinutesPerSlot(opening, minutesPerSlot.Value, true,true);
            }
            if (startThreshold == null)
            {
                return opening;
            }

            // For example, opening 480 with threshold 30 gives 450. Opening 20 with threshold 30
            // would give -10, which is clamped to 0.
            return (Int16) Math.Max(0,opening - startThreshold.Value);            
        }

        /// <summary>
        /// Returns the IC End time (Closing + Billing End Threshold) 
        /// for the location
        /// </summary>
        public static Int16 GetClosing(Int16 closing, Int16? endThreshold, Int16? minutesPerSlot = null)
        {
            if (minutesPerSlot != null)
            {
                closing = HelperFunctions.AdjustSlotToMinutesPerSlot(closing, minutesPerSlot.Value, false, true);
            }

            if (endThreshold == null)
            {
                return closing;
            }
            // The sum is capped at Constants.EndOfDayInMinutes, so this window never crosses into
            // the next calendar day. GetClosingForBusinessDate allows that crossing instead.
            return (Int16)Math.Min(Constants.EndOfDayInMinutes,closing + endThreshold.Value);            
        }

        /// <summary>
        /// Gives how far into the new day the window reaches for a store that closes at midnight.
        /// It is 0 without a threshold and otherwise the threshold, capped at
        /// Constants.EndOfDayInMinutes.
        /// </summary>
        public static Int16 GetMidnightClosing(Int16? endThreshold)
        {
            if (endThreshold == null)
            {
                return 0;
            }
            return (Int16) Math.Min(Constants.EndOfDayInMinutes, (Int32)endThreshold);            
        }

        public static Boolean IsMidnightData(StoreHours previousDayStoreHours, Int16? endThreshold, Int16 slot)
        {
            Boolean isMidnight = false;
            if (previousDayStoreHours != null && previousDayStoreHours.IsClosed==false)
            {
                if (previousDayStoreHours.Closing == 0 || previousDayStoreHours.Closing == Constants.EndOfDayInMinutes)
                {
                    // For example, endThreshold 60 marks slots 0 to 59 as midnight data but not
                    // slot 60. A null threshold gives 0, so no slot qualifies.
                    Int32 midnightClosing = GetMidnightClosing(endThreshold);

                    // data in the 0 to midnightClosing are coming from the midnight data
                    if (slot >= 0 && slot < midnightClosing)
                    {
                        isMidnight = true;
                    }
                }
            }
            return isMidnight;
        }

        /// <summary>
        /// Returns the Opening slot based on the Business day's start time.
        /// This validates the opening slot value when the Opening slot 
        /// is in the previous day (not the business day)
        /// </summary>        
        public static Int16 GetOpeningForBusinessDate(Int16 opening, Int16? startThreshold,
                                                      Int16? minutesPerSlot,Int16 businessDayStart)
        {                                          
            if (minutesPerSlot != null)
            {
                opening = HelperFunctions.AdjustSlotToMinutesPerSlot(opening, minutesPerSlot.Value, true, false);
            }

            if (startThreshold == null)
            {
                return opening;
            }            

            // For example, with businessDayStart 300, opening 320 and threshold 30 give 290. That
            // falls before the business day, so it is raised to 300. Without a threshold, the
            // adjusted opening is returned unclamped.
            Int32 opening2 = opening - startThreshold.Value;
            // i.e. opening is < business day's start slot ==> this slot is valid for the previous day
            if (opening2 < businessDayStart)
            {
                opening2 = businessDayStart;
            }                                    
            return (Int16)opening2;
        }

        public static Int16 GetClosingForBusinessDate(Int16 closing, Int16? endThreshold,
                                                      Int16? minutesPerSlot,Int16 businessDayStart)
        {
            // The business day ends one full day after it starts, so businessDayStart 300 gives
            // 1740. Closings after midnight therefore appear as slots above 1440.
            Int32 maximumClosingForBusinessDate = 1440 + businessDayStart;

            if (minutesPerSlot != null)
            {
                closing = HelperFunctions.AdjustSlotToMinutesPerSlot(closing, minutesPerSlot.Value, false, false);
            }

            if (endThreshold == null)
            {
                return closing;
            }

            Int32 closing2 = closing + endThreshold.Value;

            // For example, with start 300, closing 1700 plus threshold 60 is 1760, which is capped
            // at 1740. A null threshold skips the cap entirely.
            if (closing2 >= maximumClosingForBusinessDate)
            {
                return (Int16)maximumClosingForBusinessDate;
            }
            return (Int16)closing2;
            
        }

        public static DateTime GetBusinessDate(DateTime localDate, Int16 slot, Int16 businessDayStart)
        {
            if (slot < businessDayStart)
            {
                // this corresponds to the previous day
                return localDate.AddDays(-1);
            }
            return localDate;
        }

        public static Int16 GetBusinessSlot(Int16 slot, Int16 businessDayStart)
        {
            if (slot < businessDayStart)
            {
                // An early slot is moved past the end of the calendar day so that it follows the
                // business day's own slots. For example, slot 120 with start 300 becomes 1560.
                return (Int16)(slot + 1440);
            }
            return slot;
        }

        public static DateTime GetAdjustedDateTime(Store store, DateTime datetimeToAdjust)
        {
            // FindSystemTimeZoneById throws for an unknown id. ConvertTime reads datetimeToAdjust
            // according to its Kind and treats Unspecified as local machine time.
            TimeZoneInfo storeTimeZone = TimeZoneInfo.FindSystemTimeZoneById(store.TimeZone);
            return TimeZoneInfo.ConvertTime(datetimeToAdjust, storeTimeZone);        
        }

        public static Boolean GetUTCDate(Store store, DateTime localDate, out DateTime result)
        {
            return GetUTCDate(store.TimeZone, localDate, out result);
        }

        public static Boolean GetUTCDate(String timeZone, DateTime localDate, out DateTime result)
        {
            // The lookup sits outside the try, so an id the system does not know raises an
            // exception here instead of giving false.
            TimeZoneInfo storeTimeZone = TimeZoneInfo.FindSystemTimeZoneById(timeZone);

            if (storeTimeZone != null)
            {
                // A local time skipped by a clock jump, or repeated when clocks go back, has no
                // single UTC value, so both are refused.
                if (storeTimeZone.IsInvalidTime(localDate) || storeTimeZone.IsAmbiguousTime(localDate))
                {
                    result = DateTime.MinValue;
                    return false;
                }

                // ConvertTimeToUtc can still throw, for example when the Kind of localDate does
                // not fit the zone. That case is also turned into a false return.
                try
                {
                    result = TimeZoneInfo.ConvertTimeToUtc(localDate, storeTimeZone);                    
                    return true;
                }
                catch (Exception)
                {
                    result = DateTime.MinValue;
                    return false;
                }
            }
            else
            {
                result = DateTime.MinValue;
                return false;
            }
        }

        /// <summary>
        /// Applies the same checks as the string overload but takes a TimeZoneInfo the caller
        /// already holds, so no lookup is needed. A null zone gives false.
        /// </summary>
        public static Boolean GetUTCDate(TimeZoneInfo storeTimeZone, DateTime localDate, out DateTime result)
        {
            if (storeTimeZone != null)
            {
                if (storeTimeZone.IsInvalidTime(localDate) || storeTimeZone.IsAmbiguousTime(localDate))
                {
                    result = DateTime.MinValue;
                    return false;
                }

                try
                {
                    result = TimeZoneInfo.ConvertTimeToUtc(localDate, storeTimeZone);
                    return true;
                }
                catch (Exception)
                {
                    result = DateTime.MinValue;
                    return false;
                }
            }
            else
            {
                result = DateTime.MinValue;
                return false;
            }
        }

        /// <summary>
        /// Runs the same invalid-or-ambiguous test as GetUTCDate without converting anything. A
        /// null zone counts as invalid.
        /// </summary>
        public static Boolean IsValidDateTime(TimeZoneInfo timeZone, DateTime localDate)
        {
            if (timeZone != null)
            {
                if (timeZone.IsInvalidTime(localDate) || timeZone.IsAmbiguousTime(localDate))
                {
                    return false;
                }
                return true;
            }
            return false;
        }
    }

    
}
