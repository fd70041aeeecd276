/*
 * Holds one scan check as three strings, all set by the constructor: member ID, person name and
 * the checked info. It is the entry type that LiveScanLogStore keeps and writes.
 */
using System;

namespace GarroFen.Utils
{
    [Serializable]
    class LiveScanCheckingLog
    {
        public string MemberID { get; set; }

        public string PersonName { get; set; }

        public string InfoToCheck { get; set; }

        public LiveScanCheckingLog(string pMemberID, string pPersonName, string pInfoToCheck)
        {
            MemberID = pMemberID;
            PersonName = pPersonName;
            InfoToCheck = pInfoToCheck;
        }
    }
}
