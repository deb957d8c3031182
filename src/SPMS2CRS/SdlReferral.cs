using System;

namespace SPMS2CRS
{
    // A business source (referral).
    [Serializable]
    public class SdlReferral
    {
        public int ReferralID;
        public string Name;
    }
}
