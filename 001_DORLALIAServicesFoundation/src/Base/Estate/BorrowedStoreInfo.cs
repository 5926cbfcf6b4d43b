/*
 * Holds a store's ID, code and name; the empty constructor leaves them at 0 and null.
 */
namespace DORLALIA.Services.Foundation.Base.Estate
{
    public class BorrowedStoreInfo
    {
        public int StoreID { get; set; }

        public string StoreCode { get; set; }

        public string StoreName { get; set; }

        public BorrowedStoreInfo()
        {
            
        }
    }
}
