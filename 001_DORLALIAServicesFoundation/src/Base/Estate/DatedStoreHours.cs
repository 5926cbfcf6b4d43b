using System;
using System.Collections.Generic;

namespace DORLALIA.Services.Foundation.Base.Estate
{
  /// <summary>
  /// Class to hold the open and close hours for a store, for any given dates.
  /// Holds a dictionary of Dates mapped to <code>StoreHours</code> objects.
  /// </summary>
  public class DatedStoreHours
  {
    /// <summary>
    /// Holds dictionary of Dates mapped to <code>StoreHours</code> objects
    /// </summary>
    private Dictionary<DateTime, StoreHours> storeHours;

    /// <summary>
    /// Returns dictionary of Dates mapped to <code>StoreHours</code> objects
    /// </summary>
    public Dictionary<DateTime, StoreHours> StoreHours
    {
      get
      {
        // The live dictionary is returned, so callers add and remove entries on it directly; there
        // is no setter, so the instance itself cannot be replaced.
        return storeHours;
      }
    }

    /// <summary>
    /// Initializes a new instance of the <code>DatedStoreHours</code> class
    /// </summary>
    public DatedStoreHours() : base()
    {
      // Created here so StoreHours is never null. Keys are full DateTime values, so two entries
      // for the same day at different times are distinct keys.
      this.storeHours = new Dictionary<DateTime, StoreHours>();
    }
  }
}
