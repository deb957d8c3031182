using System;

namespace SPMS2CRS
{
    // A user of the program.
    [Serializable]
    public class SdlUser
    {
        public int UserID;
        public string DisplayName;
        public bool HasAdminRights;
        public bool SyncStatus;
        public int ThemeSelected;

        // The user that the reservations this user saves are held for: himself while his synchronisation is off.
        public int Held_UserID
        {
            get { return SyncStatus ? -1 : UserID; }
        }
    }
}
