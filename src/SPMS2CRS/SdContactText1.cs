using System;

namespace SPMS2CRS
{
    // A choice for a contact's first user text field.
    [Serializable]
    public class SdContactText1
    {
        public int ContactText1ID;
        public string Name;
    }
}
