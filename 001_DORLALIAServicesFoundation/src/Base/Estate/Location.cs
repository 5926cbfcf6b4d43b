using System;
using System.Collections.Generic;
using System.Linq;
using T4TS;

namespace DORLALIA.Services.Foundation.Base.Estate
{
  /// <summary>
  /// This class holds a location
  /// </summary>
  [TypeScriptInterface]
  public class Location
  {
    /// <summary>
    /// Location id
    /// </summary>
    private int locationID;
    /// <summary>
    /// Parent location id
    /// </summary>
    private int? parentLocationID;
    /// <summary>
    /// Location code
    /// </summary>
    private string locationCode;
    /// <summary>
    /// Location name
    /// </summary>
    private string name;
    /// <summary>
    /// Location type id
    /// </summary>
    private byte locationTypeID;
    /// <summary>
    /// Currency id for location (this id is only required for saving new locations)
    /// </summary>
    private int currencyID;
    /// <summary>
    /// Location manager
    /// </summary>
    private string manager;
    /// <summary>
    /// Sub-locations
    /// </summary>
    private List<Location> locations;
    /// <summary>
    /// Stores
    /// </summary>
    private List<Store> stores;

    /// <summary>
    /// Returns or sets the location id
    /// </summary>
    public int LocationID
    {
      get { return locationID; }
      set { locationID = value; }
    }

    /// <summary>
    /// Returns or sets the parent location id
    /// </summary>
    public int? ParentLocationID
    {
      get { return parentLocationID; }
      set { parentLocationID = value; }
    }

    /// <summary>
    /// Returns or sets the location code
    /// </summary>
    public string LocationCode
    {
      get { return locationCode; }
      set { locationCode = value; }
    }

    /// <summary>
    /// Returns or sets the location name
    /// </summary>
    public string Name
    {
      get { return name; }
      set { name = value; }
    }

    /// <summary>
    /// Returns or sets the location type id
    /// </summary>
    public byte LocationTypeID
    {
      get { return locationTypeID; }
      set { locationTypeID = value; }
    }

    /// <summary>
    /// Returns or sets a list of the subLocaitons
    /// </summary>
    public List<Location> Locations
    {
      get { return locations; }
      set { locations = value; }
    }

    /// <summary>
    /// Gets or sets the Stores assigned to the Location
    /// </summary>
    public List<Store> Stores
    {
      get { return stores; }
      set { stores = value; }
    }

    /// <summary>
    /// Gets or sets the LocationCurrency
    /// </summary>
    public int CurrencyID
    {
      get { return currencyID; }
      set { currencyID = value; }
    }

    /// <summary>
    /// Gets or sets the Location Manager
    /// </summary>
    public string Manager
    {
      get { return manager; }
      set { manager = value; }
    }

    /// <summary>
    /// Distinct currency ids across this location, its stores and all sub-locations, rebuilt on
    /// every read. Stores come first, then sub-locations depth first, then this location's own id
    /// last, so the order follows the tree walk.
    /// </summary>
    public List<int> CurrencyIDs
    {
      get
      {
        List<int> currencyIDs = new List<int>();
        // Contains on a list makes this quadratic in the number of currencies; the lists here are
        // expected to be short.
        stores.ForEach(store =>
        {
          if (!currencyIDs.Contains(store.CurrencyID))
            currencyIDs.Add(store.CurrencyID);
        });
        // Recurses through each sub-location's CurrencyIDs, so deep trees rebuild the child lists
        // at each level. A null Locations or Stores list set through the setters throws here.
        locations.ForEach(location =>
        {
          location.CurrencyIDs.ForEach(currencyID =>
          {
            if (!currencyIDs.Contains(currencyID))
              currencyIDs.Add(currencyID);
          });
        });
        // The own id is added even when it is the unset default of -1, so a new Location with one
        // store in currency 3 yields [3, -1].
        if (!currencyIDs.Contains(this.currencyID))
          currencyIDs.Add(this.currencyID);
        return currencyIDs;
      }
    }

    /// <summary>
    /// Initializes a new instance of the <code>Location</code> class
    /// </summary>
    public Location()
    {
      // Ids of -1 mark a location that has not been saved yet.
      locationID = -1;
      parentLocationID = null;
      locationCode = null;
      name = null;
      locationTypeID = 0;
      currencyID = -1;
      manager = null;
      // Both child lists start empty rather than null so CurrencyIDs and callers can enumerate
      // them straight away.
      locations = new List<Location>();
      stores = new List<Store>();
    }

    /// <summary>
    /// Initializes a new instance of the <code>Location</code> class using the specified parameters
    /// </summary>
    /// <param name="locationID">Location id</param>
    /// <param name="parentLocationID">Parent location id</param>
    /// <param name="locationCode">Location code</param>
    /// <param name="name">Location name</param>
    /// <param name="locationTypeID">Location type id</param>
    /// <param name="currencyID">Currency id for saving new locations</param>
    /// <param name="manager">Location manager</param>
    public Location(int locationID, int? parentLocationID, string locationCode, string name, byte locationTypeID, int currencyID, string manager)
    {
      this.locationID = locationID;
      this.parentLocationID = parentLocationID;
      this.locationCode = locationCode;
      this.name = name;
      this.locationTypeID = locationTypeID;
      this.currencyID = currencyID;
      this.manager = manager;
      // Child lists are not parameters; callers fill them after construction.
      locations = new List<Location>();
      stores = new List<Store>();
    }
  }
}
