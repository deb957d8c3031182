using System;

namespace SPMS2CRS
{
    // A province or state of a country.
    [Serializable]
    public class SdlDivision
    {
        public int ID;
        public int CountryID;
        public string Name;

        public override string ToString()
        {
            return Name ?? "";
        }
    }
}
