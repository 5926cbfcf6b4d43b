/*
 * Holds one acknowledgement record as auto-properties with no logic: store, user name, user group,
 * a YesNo string and a date, and is marked for T4TS TypeScript generation.
 */
using System;
using T4TS;

namespace DORLALIA.Services.Foundation.Communication
{
    [TypeScriptInterface]
    public class CommunicationAcknowledgement
    {
        public string Store { get; set; }
        public string UserName { get; set; }
        public string UserGroup { get; set; }
        public string YesNo { get; set; }
        public DateTime Date { get; set; }

        public CommunicationAcknowledgement()
        {

        }

    }
}
