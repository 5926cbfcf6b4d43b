/*
 * Describes a predefined layout: ID, name, culture string, default flag, view byte and a list of
 * KPI IDs, all as plain get/set properties over private fields. It is marked for T4TS TypeScript
 * generation. The two constructors differ in what they initialise.
 */
using System.Collections.Generic;

using T4TS;

namespace DORLALIA.Services.Foundation.Dashboard
{
    [TypeScriptInterface]
    public class PredefinedLayouts
    {
        private int predefinedLayoutID;
        private string name;
        private string culture;
        private bool isDefault;
        private byte view;
        private List<int> predefinedKPIIDs;

        /// <summary>
        /// Assigns nothing, so the ID and view are 0, Name and Culture are null, IsDefault is false
        /// and PredefinedKPIIDs is null until set.
        /// </summary>
        public PredefinedLayouts()
            : base()
        {

        }

        /// <summary>
        /// Goes through the property setters. On this path Culture is always null and IsDefault
        /// always false, and the KPI ID list is kept by reference, so later changes by the caller
        /// show here.
        /// </summary>
        public PredefinedLayouts(int predefinedLayoutID, string name, byte view, List<int> predefinedKPIIDs)
        {
            this.PredefinedLayoutID = predefinedLayoutID;
            this.Name = name;
            this.Culture = null;
            this.IsDefault = false;
            this.View = view;
            this.PredefinedKPIIDs = predefinedKPIIDs;
        }

        public int PredefinedLayoutID
        {
            get
            {
                return predefinedLayoutID;
            }
            set
            {
                predefinedLayoutID = value;
            }
        }

        public string Name
        {
            get
            {
                return name;
            }
            set
            {
                name = value;
            }
        }

        public byte View
        {
            get
            {
                return view;
            }
            set
            {
                view = value;
            }
        }

        public string Culture
        {
            get
            {
                return culture;
            }
            set
            {
                culture = value;
            }
        }

        public bool IsDefault
        {
            get
            {
                return isDefault;
            }
            set
            {
                isDefault = value;
            }
        }

        public List<int> PredefinedKPIIDs
        {
            get
            {
                return predefinedKPIIDs;
            }
            set
            {
                predefinedKPIIDs = value;
            }
        }
    }
}
