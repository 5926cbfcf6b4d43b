/*
 * Lightweight location entry for mobile use, with an ID, parent ID, code, name and a nested list
 * of MobileLocation objects. It can be built from an estate Location, from raw values, or left
 * empty.
 */
using System.Collections.Generic;
using DORLALIA.Services.Foundation.Base.Estate;

namespace DORLALIA.Services.Foundation.Base.Mobile
{
    public class MobileLocation
    {
        int locationID;
        public int LocationID { get { return locationID; } set { locationID = value; } }

        int parentLocationID;
        public int ParentLocationID { get { return parentLocationID; } set { parentLocationID = value; } }

        string locationCode;
        public string LocationCode { get { return locationCode; } set { locationCode = value; } }

        string name;
        public string Name { get { return name; } set { name = value; } }

        /// <summary>
        /// No constructor creates this list, so MobileLocations stays null until a caller assigns
        /// one.
        /// </summary>
        List<MobileLocation> mobileLocations;

        public List<MobileLocation> MobileLocations
        {
            get { return mobileLocations; }
            set { mobileLocations = value; }
        }

        public MobileLocation(Location location)
        {
            locationID = location.LocationID;
            name = location.Name;
            locationCode = location.LocationCode;
            // A Location with a null ParentLocationID maps to 0, so 0 stands for "no parent" in
            // this type.
            if(!location.ParentLocationID.HasValue)
                parentLocationID = 0;
            else
                parentLocationID = location.ParentLocationID.Value;
        }

        public MobileLocation(int locationID, int parentLocationID, string locationCode, string name)
        {
            this.locationID = locationID;
            this.parentLocationID = parentLocationID;
            this.locationCode = locationCode;
            this.name = name;
        }

        public MobileLocation()
        { }
    }
}
