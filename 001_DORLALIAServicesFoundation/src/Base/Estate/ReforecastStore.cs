/*
 * Groups a store's ID and name with its reforecast data, held as a list of StringNumber entries.
 * The list is null until it is assigned.
 */
namespace DORLALIA.Services.Foundation.Base.Estate
{
    using System.Collections.Generic;

    using DORLALIA.Services.Foundation.Common;

    using T4TS;

    [TypeScriptInterface]
    public class ReforecastStore
    {
        public int StoreID { get; set; }

        public string StoreName { get; set; }

        public List<StringNumber> Data { get; set; }
    }
}
