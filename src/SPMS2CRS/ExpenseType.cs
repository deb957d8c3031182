using System;

namespace SPMS2CRS
{
    // A kind of expense a transaction can carry.
    [Serializable]
    public class ExpenseType
    {
        public int ExpenseTypeID;
        public string Name;
        public string Description;
        public bool IsActive;
    }
}
