/*
 * A country with optional divisions; ProvinceStateString gives "Province/State" only when
 * HasDivisions is set, otherwise an empty string.
 */
using System;

namespace SPMS2CRS
{
    // A country with its provinces/states and cities.
    [Serializable]
    public class SdlCountry
    {
        public int ID { get; set; }
        public string Name { get; set; }
        public bool HasDivisions;
        public SdlDivision[] Divisions;
        public SdlCity[] Cities;

        public string ProvinceStateString
        {
            get { return HasDivisions ? "Province/State" : ""; }
        }
    }
}
