/*
 * Declares an empty class with only a parameterless constructor.
 */
namespace DORLALIA.Services.Foundation.Dashboard
{
    public class DataCollectionForToday
    {
        public DataCollectionForToday()
        {
        }
    }
}
