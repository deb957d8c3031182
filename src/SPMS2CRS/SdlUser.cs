using System;

namespace SPMS2CRS
{
    // A user of the program.
    [Serializable]
    public class SdlUser
    {
        public int UserID;
        public int Held_UserID;
        public string DisplayName;
        public bool HasAdminRights;
        public bool SyncStatus;
        public int ThemeSelected;
    }
}
