using System;
using System.Collections.Generic;

namespace DORLALIA.Services.Foundation.Base.Estate
{
  /// <summary>
  /// Class to hold the default open and close hours for a store by DayOfWeek.
  /// Holds a dictionary of DayOfWeeks mapped to <code>StoreHours</code> objects.
  /// </summary>
  public class DefaultStoreHours
  {
    /// <summary>
    /// Holds dictionary of DayOfWeek mapped to <code>StoreHours</code> objects
    /// </summary>
    private Dictionary<DayOfWeek, StoreHours> storeHours;

    /// <summary>
    /// Returns dictionary of DayOfWeeks mapped to <code>StoreHours</code> objects
    /// </summary>
    public Dictionary<DayOfWeek, StoreHours> StoreHours
    {
      get
      {
        // The live dictionary is returned, so callers fill it in place. A weekday with no entry is
        // simply absent, and indexing it throws KeyNotFoundException.
        return storeHours;
      }
    }

    /// <summary>
    /// Initializes a new instance of the <code>DefaultStoreHours</code> class
    /// </summary>
    public DefaultStoreHours() : base()
    {
      // Created here so StoreHours is never null; it starts empty, with no weekday filled in.
      storeHours = new Dictionary<DayOfWeek, StoreHours>();
    }
  }

}
