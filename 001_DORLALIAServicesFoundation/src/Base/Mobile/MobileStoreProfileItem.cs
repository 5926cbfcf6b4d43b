/*
 * Wraps a single string in ItemData; the parameterless constructor leaves it null and the other
 * stores the given string.
 */
namespace DORLALIA.Services.Foundation.Base.Mobile
{
    public class MobileStoreProfileItem
    {
        string itemData;
        public string ItemData
        {
            get { return itemData; }
            set { itemData = value; }
        }

        public MobileStoreProfileItem()
        {
            this.itemData = null;
        }

        public MobileStoreProfileItem(string str)
        {
            this.itemData = str;
        }
    }
}
