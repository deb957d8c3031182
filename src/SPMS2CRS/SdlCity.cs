using System;

namespace SPMS2CRS
{
    // A city in a province or state.
    [Serializable]
    public class SdlCity
    {
        public int ProvinceID;
        public string Name;
    }
}
