/*
 * A plain serializable record tying a product code and description to its type.
 */
using System;

namespace SPMS2CRS
{
    // A sellable (non-room) product.
    [Serializable]
    public class SdlProduct
    {
        public int ProductID;
        public int ProductTypeID;
        public string Code;
        public string Description;
    }
}
