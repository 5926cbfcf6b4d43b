using System.Collections.Generic;
using T4TS;

namespace DORLALIA.Services.Foundation.Base.Estate
{
  /// <summary>
  /// This class holds a location
  /// </summary>
  [TypeScriptInterface]
  public class HierarchyLocation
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
    /// Child nodes of the editable tree; each may carry its own change flags.
    /// </summary>
    private List<HierarchyLocation> locations;
    /// <summary>
    /// Stores under this node, each with its own change flags.
    /// </summary>
    private List<HierarchyStore> stores;
    /// <summary>
    /// True if record has been moved
    /// </summary>
    private bool isMoved;
    /// <summary>
    /// True if record has been deleted
    /// </summary>
    private bool isDeleted;
    /// <summary>
    /// True if record has been added
    /// </summary>
    private bool isNew;

    /// <summary>
    /// Location manager
    /// </summary>
    private string manager;

    /// <summary>
    /// Phone number
    /// </summary>
    private string phoneNumber;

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
    /// Returns or sets the currency id
    /// </summary>
    public int CurrencyID
    {
      get { return currencyID; }
      set { currencyID = value; }
    }

    /// <summary>
    /// Returns or sets a list of the sub locations
    /// </summary>
    public List<HierarchyLocation> Locations
    {
      get { return locations; }
      set { locations = value; }
    }

    /// <summary>
    /// A list of stors at this location
    /// </summary>
    public List<HierarchyStore> Stores
    {
      get { return stores; }
      set { stores = value; }
    }

    /// <summary>
    /// True if record has been moved
    /// </summary>
    public bool IsMoved
    {
      get { return isMoved; }
      set { isMoved = value; }
    }

    /// <summary>
    /// True if record has been deleted
    /// </summary>
    public bool IsDeleted
    {
      get { return isDeleted; }
      set { isDeleted = value; }
    }

    /// <summary>
    /// True if record has been added
    /// </summary>
    public bool IsNew
    {
      get { return isNew; }
      set { isNew = value; }
    }

    /// <summary>
    /// Returns or sets the location manager
    /// </summary>
    public string Manager
    {
      get { return manager; }
      set { manager = value; }
    }

    /// <summary>
    /// Returns or sets the location phone number
    /// </summary>
    public string PhoneNumber
    {
      get { return phoneNumber; }
      set { phoneNumber = value; }
    }

    /// <summary>
    /// Initializes a new instance of the <code>HierarchyLocation</code> class
    /// </summary>
    public HierarchyLocation()
    {
      // Ids of -1 mark a node not yet saved; the change flags all start false.
      locationID = -1;
      parentLocationID = null;
      locationCode = null;
      name = null;
      locationTypeID = 0;
      currencyID = -1;
      // Child lists start empty, never null, so the tree can be walked straight away.
      locations = new List<HierarchyLocation>();
      stores = new List<HierarchyStore>();
      isMoved = false;
      isDeleted = false;
      isNew = false;
      manager = null;
      phoneNumber = null;
    }

    /// <summary>
    /// Initializes a new instance of the <code>HierarchyLocation</code> class using the specified parameters
    /// </summary>
    /// <param name="locationID">Location id</param>
    /// <param name="parentLocationID">Parent location id</param>
    /// <param name="locationCode">Location code</param>
    /// <param name="name">Location name</param>
    /// <param name="locationTypeID">Location type id</param>
    /// <param name="currencyID">Currency id for saving new locations</param>
    /// <param name="isMoved">True if record has been moved</param>
    /// <param name="isDeleted">True if record has been deleted</param>
    /// <param name="isNew">True if record has been added</param>
    /// <param name="manager">Location manager</param>
    /// <param name="phoneNumber">Location phone number</param>
    public HierarchyLocation(int locationID, int? parentLocationID, string locationCode, string name, byte locationTypeID, int currencyID, bool isMoved, bool isDeleted, bool isNew, string manager, string phoneNumber)
    {
      this.locationID = locationID;
      this.parentLocationID = parentLocationID;
      this.locationCode = locationCode;
      this.name = name;
      this.locationTypeID = locationTypeID;
      this.currencyID = currencyID;
      // Child lists are not parameters; callers add children after construction.
      locations = new List<HierarchyLocation>();
      stores = new List<HierarchyStore>();
      // The three flags are independent, so a record may be both new and moved; this class
      // enforces no combination.
      this.isMoved = isMoved;
      this.isDeleted = isDeleted;
      this.isNew = isNew;
      this.manager = manager;
      this.phoneNumber = phoneNumber;
    }

  }
}
