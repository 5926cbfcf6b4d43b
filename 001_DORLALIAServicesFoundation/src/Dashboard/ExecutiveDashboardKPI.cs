/*
 * Holds the settings for one KPI on an executive dashboard as mutable state: KPI ID, comparison,
 * type, time period and control number as integers, store, location and store attribute IDs as
 * strings, four byte options, and width and height percentages as doubles. Only a parameterless
 * constructor exists, so each instance starts from its defaults and is then filled through
 * setters. It is marked for T4TS TypeScript generation, and every property is a plain get/set.
 */
using System;

using T4TS;

namespace DORLALIA.Services.Foundation.Dashboard
{
    [TypeScriptInterface]
    public class ExecutiveDashboardKPI
    {
        private int kpiID;
        private int comparison;
        private string locationDisplayed;
        /// <summary>
        /// These three IDs are strings, not numbers, and nothing here parses or validates them.
        /// </summary>
        private string storeID;
        private string locationID;
        private string storeAttributeID;
        private int timePeriod;
        private int type;
        /// <summary>
        /// These four options are bytes, not bools, so any value from 0 to 255 is accepted and
        /// stored unchanged.
        /// </summary>
        private byte compStoresOnly;
        private byte displayVariance;
        private byte displaySegments;
        private byte visualizing;
        private int controlNumber;
        /// <summary>
        /// Width and height are doubles with no range checks, and both start at 0.
        /// </summary>
        private double percentageWidth;
        private double percentageHeight;

        /// <summary>
        /// Defaults: the KPI ID is -1, the location ID is the string "1" and the time period is 1.
        /// The store and store attribute IDs and the displayed location are null, and every other
        /// number is 0.
        /// </summary>
        public ExecutiveDashboardKPI()
        {
            this.kpiID = -1;
            this.comparison = 0;
            this.locationDisplayed = null;
            this.storeID = null;
            this.locationID = "1";
            this.storeAttributeID = null;
            this.timePeriod = 1;
            this.type = 0;
            this.compStoresOnly = 0;
            this.displayVariance = 0;
            this.displaySegments = 0;
            this.visualizing = 0;
            this.controlNumber = 0;
            this.percentageWidth = 0;
            this.percentageHeight = 0;
        }

        public int KPIID
        {
            get
            {
                return kpiID;
            }

            set
            {
                kpiID = value;
            }
        }

        public int Comparison
        {
            get
            {
                return comparison;
            }

            set
            {
                comparison = value;
            }
        }

        public string LocationDisplayed
        {
            get
            {
                return locationDisplayed;
            }

            set
            {
                locationDisplayed = value;
            }
        }

        public string StoreID
        {
            get
            {
                return storeID;
            }

            set
            {
                storeID = value;
            }
        }

        public string LocationID
        {
            get
            {
                return locationID;
            }

            set
            {
                locationID = value;
            }
        }

        public string StoreAttributeID
        {
            get
            {
                return storeAttributeID;
            }

            set
            {
                storeAttributeID = value;
            }
        }

        public int TimePeriod
        {
            get
            {
                return timePeriod;
            }

            set
            {
                timePeriod = value;
            }
        }

        public int Type
        {
            get
            {
                return type;
            }

            set
            {
                type = value;
            }
        }

        public byte CompStoresOnly
        {
            get
            {
                return compStoresOnly;
            }

            set
            {
                compStoresOnly = value;
            }
        }

        public byte DisplayVariance
        {
            get
            {
                return displayVariance;
            }

            set
            {
                displayVariance = value;
            }
        }

        public byte DisplaySegments
        {
            get
            {
                return displaySegments;
            }

            set
            {
                displaySegments = value;
            }
        }

        public byte Visualizing
        {
            get
            {
                return visualizing;
            }

            set
            {
                visualizing = value;
            }
        }

        public int ControlNumber
        {
            get
            {
                return controlNumber;
            }

            set
            {
                controlNumber = value;
            }
        }

        public double PercentageWidth
        {
            get
            {
                return percentageWidth;
            }

            set
            {
                percentageWidth = value;
            }
        }

        public double PercentageHeight
        {
            get
            {
                return percentageHeight;
            }

            set
            {
                percentageHeight = value;
            }
        }
    }
}
