/*
 * Wraps a session key string; the parameterless constructor leaves SessionKey null until it is
 * set.
 */
namespace DORLALIA.Services.Foundation.Base.Mobile
{
    public class UserKey
    {
        string sessionKey;
        public string SessionKey { get { return sessionKey; } set { sessionKey = value; } }

        public UserKey()
        {
            
        }

        public UserKey(string key)
        {
            sessionKey = key;
        }
    }
}
