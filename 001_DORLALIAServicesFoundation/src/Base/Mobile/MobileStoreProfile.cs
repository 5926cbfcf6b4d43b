/*
 * Holds a store profile for display: staff and site details, then KPI figures each paired with a
 * matching Company value, then labour figures and a list of talents. Every figure is a string, so
 * formatting and rounding happen before values are placed here, and nothing is computed in these
 * classes.
 */
using System.Collections.Generic;

namespace DORLALIA.Services.Foundation.Base.Mobile
{
    public class MobileStoreProfile
    {
        public string Manager {get; set; }
        public string DistrictManager{get; set; }
        public string PhoneNumber{get; set; }
        public string Address{get; set; }
        public string SquareFeet{get; set; }
        public string OpenDate{get; set; }
        public string CompDate{get; set; }
        public string StoreGroup{get; set; }

        /// <summary>
        /// Each store figure sits beside a same-named property ending in Company; the two are
        /// independent strings, and nothing keeps them in step.
        /// </summary>
        public string SalesPercentToTarget{get; set; }
        public string SalesPercentToTargetCompany{get; set; }

        public string SalesPercentToLY{get; set; }
        public string SalesPercentToLYCompany{get; set; }

        public string TrafficPercentToLY{get; set; }
        public string TrafficPercentToLYCompany{get; set; }

        public string ConversionRate{get; set; }
        public string ConversionRateCompany{get; set; }

        public string ATV{get; set; }
        public string ATVCompany{get; set; }

        public string UPT{get; set; }
        public string UPTCompany{get; set; }

        public string AUR{get; set; }
        public string AURCompany{get; set; }

        public string SalesBySquareFeet{get; set; }
        public string SalesBySquareFeetCompany{get; set; }

        public string NoOfEmployees{get; set; }
        public string AverageEmployeeHoursPerWeek{get; set; }
        public string AverageHourlyRate{get; set; }
        public string AverageStoreWeeklyHours{get; set; }
        public string WagePercentage{get; set; }
        public string SPH{get; set; }
        public string TPLH{get; set; }

        /// <summary>
        /// Stays null after construction, because the empty constructor creates no list.
        /// </summary>
        public List<MobileStoreProfileTalent> Talents { get; set; }

        public MobileStoreProfile()
        {
            
        }
    }

    /// <summary>
    /// One talents entry with position, name and date, all stored as strings.
    /// </summary>
    public class MobileStoreProfileTalent
    {
        public string Position {get; set; }
        public string Name{get; set; }
        public string Date{get; set; }

        public MobileStoreProfileTalent()
        {
            
        }
    }
}
