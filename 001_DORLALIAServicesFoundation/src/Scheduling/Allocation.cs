/*
 * Holds per-department scheduling allocation settings, plus small data carriers for hours
 * tracking, store targets, popup items and shift posting, all exported as TypeScript interfaces.
 * DepartmentAllocation groups Allocation rows under one pair of allocation types. The static
 * GetSellingHours turns one row, those two types and store-level hour figures into an hours number
 * in two steps: it first derives a target from the total-hours type, then derives the result from
 * the hours type.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;
using T4TS;
using DORLALIA.Services.Foundation.Common;

namespace DORLALIA.Services.Foundation.Scheduling
{
    [TypeScriptInterface]
    public class Allocation
    {
        public int DepartmentID { get; set; }
        public double TotalHoursAllocationValue { get; set; }
        public double HoursAllocationValue { get; set; }
        public double NonSellingHoursAllocationValue { get; set; }
        public double MinStaff { get; set; }
        public double MaxStaff { get; set; }

        public Allocation()
        {
            DepartmentID = -1;
            TotalHoursAllocationValue = 0;
            HoursAllocationValue = 0;
            NonSellingHoursAllocationValue = 0;
            MinStaff = -1;
            MaxStaff = -1;
        }

        /// <summary>
        /// The allocation argument must not be null, because both switches read its fields. A
        /// total-hours type not listed here leaves the target at 0, and an hours type not listed
        /// returns that target unchanged.
        /// </summary>
        public static double GetSellingHours(Allocation allocation, TotalHoursAllocationTypes totalHoursAllocationType, HoursAllocationTypes hoursAllocationType, double openHours, double storeSellingHours, double storeNonSellingHours)
        {
            double targetHours = 0;

            switch (totalHoursAllocationType)
            {
                case TotalHoursAllocationTypes.Absolute:
                case TotalHoursAllocationTypes.SellingPlusNonSelling:
                    targetHours = allocation.TotalHoursAllocationValue;
                    break;
                // TotalHoursAllocationValue is used as a plain multiplier here and is not divided
                // by 100, so 300 selling plus 100 non-selling hours with a value of 0.25 gives a
                // target of 100.
                case TotalHoursAllocationTypes.Percent:
                    targetHours = (storeSellingHours + storeNonSellingHours) * allocation.TotalHoursAllocationValue;
                    break;
                // The target scales with opening hours, so 60 open hours at 1.5 gives 90.
                case TotalHoursAllocationTypes.PPOH:
                    targetHours = openHours * allocation.TotalHoursAllocationValue;
                    break;
                default:
                    break;
            }

            switch (hoursAllocationType)
            {
                case HoursAllocationTypes.SellingHoursAbsolute:
                    return allocation.HoursAllocationValue;
                // The value is subtracted from the target, so a target of 100 and a value of 30
                // return 70.
                case HoursAllocationTypes.NonSellingHoursAbsolute:
                    return targetHours - allocation.HoursAllocationValue;
                // Here HoursAllocationValue is a percentage out of 100, and the product goes
                // through HelperFunctions.RoundToQuarter; a target of 100 at 40 gives 40 before
                // rounding.
                case HoursAllocationTypes.SellingHoursPercent:
                    return HelperFunctions.RoundToQuarter(targetHours * allocation.HoursAllocationValue / 100);
                // This case uses the complement of the percentage, so a target of 100 with a value
                // of 40 yields 60 before rounding.
                case HoursAllocationTypes.NonSellingHoursPercent:
                    return HelperFunctions.RoundToQuarter(targetHours * (100 - allocation.HoursAllocationValue) / 100);
                case HoursAllocationTypes.SellingAndNonSellingAbsolute:
                    // We've already lost information about the selling and non selling absolutes at this point.
                    // Salvaging this information now would mean changing the way the target hours graph works. 
                    return allocation.HoursAllocationValue;
                default:
                    return targetHours;
            }
        }
    }

    [TypeScriptInterface]
    public class AllocationStoreTarget
    {
        public int KPIID { get; set; }
        public string Name { get; set; }
        public string Description { get; set; }
        public double TargetValue { get; set; }

        public AllocationStoreTarget()
        {
            KPIID = -1;
            Name = "";
            Description = "";
            TargetValue = 0;
        }
    }

    [TypeScriptInterface]
    public class DepartmentAllocation
    {
        /// <summary>
        /// XmlSerializer leaves DepartmentAllocationID out of the XML, so after XML deserialization
        /// it keeps the constructor's -1.
        /// </summary>
        [XmlIgnore]
        public int DepartmentAllocationID { get; set; }
        public TotalHoursAllocationTypes TotalHoursAllocationType { get; set; }
        public HoursAllocationTypes HoursAllocationType { get; set; }
        public List<Allocation> Allocations { get; set; }

        /// <summary>
        /// A new department allocation starts with Absolute total hours, NonSellingHoursAbsolute
        /// and an empty, non-null Allocations list.
        /// </summary>
        public DepartmentAllocation()
        {
            DepartmentAllocationID = -1;
            TotalHoursAllocationType = TotalHoursAllocationTypes.Absolute;
            HoursAllocationType = HoursAllocationTypes.NonSellingHoursAbsolute;
            Allocations = new List<Allocation>();
        }
    }

    [TypeScriptInterface]
    public class DepartmentHoursTrackerRow
    {
        public int RowID { get; set; }
        public int DepartmentID { get; set; }
        public string DepartmentName { get; set; }
        public String TargetHours { get; set; }
        public String TotalHours { get; set; }
        public String Variance { get; set; }
        public String NonSellingHours { get; set; }
        public String SellingHours { get; set; }
        public String NonSellingPercentage { get; set; }
        public String SellingPercentage { get; set; }
        public DepartmentHoursTrackerRow()
        {
            
        }
    }

    [TypeScriptInterface]
    public class SchedulingPopupItemData
    {
        public int StoreID { get; set; }
        public string StoreCodeName { get; set; }
        public SchedulingPopupItemData()
        {
        }
    }
    
    [TypeScriptInterface]
    public class UnassignedShiftToPost
    {
        public System.DateTime BusinessDate { get; set; }
        public List<ESS.services.Classes.ESSEmployeeActivity> PostedShift { get; set; }
        public int EmployeeID { get; set; }
        public int StoreID { get; set; }
        public int? DepartmentID { get; set; }

        public UnassignedShiftToPost()
        {
        }
    }
}
