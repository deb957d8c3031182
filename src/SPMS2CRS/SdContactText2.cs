using System;

namespace SPMS2CRS
{
    // A choice for a contact's second user text field.
    [Serializable]
    public class SdContactText2
    {
        public int ContactText2ID;
        public string Name;
    }
}
