/*
 * Holds one month of rate values per room type or product for one rate name. Callers can add
 * entries, drop unwanted ones and make a deep copy. Each RateValues carries either a product type
 * id or a product id, with the other left 0. Update uses that unset id to tell the two kinds
 * apart.
 */
using System;
using System.Collections.Generic;

namespace SPMS2CRS
{
    // A month of rates for a rate name: one set of daily values per room type or product.
    [Serializable]
    public class SdhRate
    {
        /// <summary>
        /// May be null before the first add; append and Update each replace the whole array instead
        /// of resizing it.
        /// </summary>
        public RateValues[] mRateVals;

        /// <summary>
        /// Both this enum and RateType give the codes 0, 1 and 2 that mRateType holds; RateType
        /// calls code 2 OccupancyBased where the enum calls it SLIDING.
        /// </summary>
        public enum enumRateType
        {
            PER_UNIT = 0,
            PER_PERSON = 1,
            SLIDING = 2
        }

        [Serializable]
        public static class RateType
        {
            public const int PerUnit = 0;
            public const int PerPerson = 1;
            public const int OccupancyBased = 2;
        }

        [Serializable]
        public class RateValues
        {
            public int mMonthRateID;
            public int mChannelID;
            public int mVenueID;
            public int mRateNameID;
            public int mProductID;
            public int mProductTypeID;
            public int mRateType;
            public int mMonth;
            public int mYear;
            public bool mIsActive;
            public bool mIsPackage;
            /// <summary>
            /// Each daily array has 31 slots, enough for the longest month.
            /// </summary>
            public int[] mQuantity = new int[31];
            public decimal[] mSingle = new decimal[31];
            public decimal[] mSharing = new decimal[31];
            public decimal[] mExtraAdult = new decimal[31];
            public decimal[] mChild1 = new decimal[31];
            public decimal[] mChild2 = new decimal[31];
            public decimal[] mChild3 = new decimal[31];
            public decimal[] mUnit = new decimal[31];
            public decimal[] mAdultpp = new decimal[31];
            public decimal[] mChild1pp = new decimal[31];
            public decimal[] mChild2pp = new decimal[31];
            public decimal[] mChild3pp = new decimal[31];

            /// <summary>
            /// MemberwiseClone copies the ids and flags but shares the arrays, so each array is
            /// cloned too; without that, editing the copy's daily prices would change the original.
            /// </summary>
            internal RateValues Clone()
            {
                RateValues copy = (RateValues)MemberwiseClone();
                copy.mQuantity = (int[])mQuantity.Clone();
                copy.mSingle = (decimal[])mSingle.Clone();
                copy.mSharing = (decimal[])mSharing.Clone();
                copy.mExtraAdult = (decimal[])mExtraAdult.Clone();
                copy.mChild1 = (decimal[])mChild1.Clone();
                copy.mChild2 = (decimal[])mChild2.Clone();
                copy.mChild3 = (decimal[])mChild3.Clone();
                copy.mUnit = (decimal[])mUnit.Clone();
                copy.mAdultpp = (decimal[])mAdultpp.Clone();
                copy.mChild1pp = (decimal[])mChild1pp.Clone();
                copy.mChild2pp = (decimal[])mChild2pp.Clone();
                copy.mChild3pp = (decimal[])mChild3pp.Clone();
                return copy;
            }
        }

        /// <summary>
        /// A null mRateVals stays null in the copy, and null entries stay null.
        /// </summary>
        public SdhRate Clone()
        {
            SdhRate copy = new SdhRate();
            if (mRateVals != null)
            {
                copy.mRateVals = new RateValues[mRateVals.Length];
                for (int i = 0; i < mRateVals.Length; i++)
                    copy.mRateVals[i] = mRateVals[i] == null ? null : mRateVals[i].Clone();
            }
            return copy;
        }

        /// <summary>
        /// mProductID is left 0, which marks the entry as a room type rate for Update.
        /// </summary>
        public void addProductType(int pProductTypeID, int pRateType, int pVenueID, int pRateNameID)
        {
            RateValues vals = newRateValues(pRateType, pVenueID, pRateNameID);
            vals.mProductTypeID = pProductTypeID;
            append(vals);
        }

        public void addProduct(int pProductID, int pRateType, int pVenueID, int pRateNameID)
        {
            RateValues vals = newRateValues(pRateType, pVenueID, pRateNameID);
            vals.mProductID = pProductID;
            append(vals);
        }

        // Keeps only the room type (pIsProductType) or product rate values whose id is in pIDs.
        public void Update(List<int> pIDs, bool pIsProductType)
        {
            if (mRateVals == null) return;
            List<RateValues> kept = new List<RateValues>();
            foreach (RateValues vals in mRateVals)
            {
                int id = pIsProductType ? vals.mProductTypeID : vals.mProductID;
                // Keeps entries of the other kind (id 0) and listed ones. In type mode with pIDs
                // {3,5}, entries for types 3, 4 and 5 plus a product entry keep 3, 5 and the
                // product entry. A null pIDs keeps only the other kind.
                if (id <= 0 || (pIDs != null && pIDs.Contains(id))) kept.Add(vals);
            }
            mRateVals = kept.ToArray();
        }

        private static RateValues newRateValues(int pRateType, int pVenueID, int pRateNameID)
        {
            RateValues vals = new RateValues();
            // New entries start with month rate id -1 and active, while mMonth and mYear stay 0.
            vals.mMonthRateID = -1;
            vals.mRateType = pRateType;
            vals.mVenueID = pVenueID;
            vals.mRateNameID = pRateNameID;
            vals.mIsActive = true;
            return vals;
        }

        private void append(RateValues pVals)
        {
            List<RateValues> list = mRateVals == null ? new List<RateValues>() : new List<RateValues>(mRateVals);
            list.Add(pVals);
            mRateVals = list.ToArray();
        }
    }
}
