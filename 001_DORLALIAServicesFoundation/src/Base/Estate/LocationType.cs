using System;
using T4TS;

namespace DORLALIA.Services.Foundation.Base.Estate
{
  /// <summary>
  /// This class defines a location type e.g. Data Type, Location, Store
  /// </summary>
  [TypeScriptInterface]
  public class LocationType
  {
    /// <summary>
    /// The location type id
    /// </summary>
    private byte locationTypeID;
    /// <summary>
    /// The description
    /// </summary>
    private string description;

    /// <summary>
    /// Returns or sets the location type id
    /// </summary>
    public byte LocationTypeID
    {
      get { return locationTypeID; }
      set { locationTypeID = value; }
    }

    /// <summary>
    /// Returns or sets the description
    /// </summary>
    public string Description
    {
      get { return description; }
      set { description = value; }
    }

    /// <summary>
    /// Initialize a new instance of the <code>LocationType</code> class
    /// </summary>
    public LocationType()
    {
      // Zero is the default id for a type not yet assigned.
      locationTypeID = 0;
      description = null;
    }

    /// <summary>
    /// Initialize a new instance of the <code>LocationType</code> class using the specified parameters
    /// </summary>
    /// <param name="locationTypeID">The location type id</param>
    /// <param name="description">The description</param>
    public LocationType(byte locationTypeID, string description)
    {
      // Values are stored as given, with no check that the id or description exist.
      this.locationTypeID = locationTypeID;
      this.description = description;
    }
  }
}
