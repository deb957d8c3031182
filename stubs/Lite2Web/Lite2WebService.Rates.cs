// Stand-in for the CRS web service's rate calls: rate names, their month rates and the venue's default rate name.
using System;
using System.Collections.Generic;
using SPMS2CRS;

namespace Lite2Web
{
	public partial class Lite2WebService
	{
		/// <summary>A month of the venue's rate name (no values when that month has none); false when the rate name is not the venue's.</summary>
		public bool DownloadVenueMonthRates(int pVenueID, int pChannelID, int pMonth, int pYear, int pRateNameID, ref byte[] pBuffer)
		{
			if (!mStore.RateNames.Exists(r => r.RateNameID == pRateNameID && r.VenueID == pVenueID)) return false;
			SdhRate lRate = new SdhRate();
			List<SdhRate.RateValues> lVals = mStore.MonthRates.FindAll(v => v.mRateNameID == pRateNameID && v.mVenueID == pVenueID && v.mMonth == pMonth && v.mYear == pYear);
			if (lVals.Count > 0) lRate.mRateVals = lVals.ToArray();
			return send(lRate, ref pBuffer);
		}

		/// <summary>A month of the venue's default rate name.</summary>
		public bool DownloadVenueDefaultMonthRates(int pVenueID, int pChannelID, int pMonth, int pYear, ref byte[] pBuffer)
		{
			SdlVenue lVenue = mStore.Venues.Find(v => v.VenueID == pVenueID);
			return lVenue != null && DownloadVenueMonthRates(pVenueID, pChannelID, pMonth, pYear, lVenue.DefaultRateNameID, ref pBuffer);
		}

		/// <summary>Stores a rate name (a new one gets an id) and returns its id.</summary>
		public int UploadRateName(byte[] pBuffer)
		{
			SdhRateName lName = receive<SdhRateName>(pBuffer);
			if (lName.RateNameID <= 0) lName.RateNameID = nextID(mStore.RateNames, r => r.RateNameID);
			mStore.RateNames.RemoveAll(r => r.RateNameID == lName.RateNameID);
			mStore.RateNames.Add(lName);
			save();
			return lName.RateNameID;
		}

		/// <summary>Each month the values are for gets exactly these values in place of the ones it had.</summary>
		public bool UploadMonthRates(byte[] pBuffer)
		{
			SdhRate lRate = receive<SdhRate>(pBuffer);
			if (lRate.mRateVals == null || lRate.mRateVals.Length == 0) return false;
			foreach (SdhRate.RateValues lVal in lRate.mRateVals)
				if (lVal.mMonth < 1 || lVal.mMonth > 12 || !mStore.RateNames.Exists(r => r.RateNameID == lVal.mRateNameID && r.VenueID == lVal.mVenueID)) return false;
			foreach (SdhRate.RateValues lVal in lRate.mRateVals)
				mStore.MonthRates.RemoveAll(v => v.mRateNameID == lVal.mRateNameID && v.mVenueID == lVal.mVenueID && v.mMonth == lVal.mMonth && v.mYear == lVal.mYear);
			foreach (SdhRate.RateValues lVal in lRate.mRateVals)
			{
				lVal.mMonthRateID = nextID(mStore.MonthRates, v => v.mMonthRateID);
				mStore.MonthRates.Add(lVal);
			}
			save();
			return true;
		}

		/// <summary>Sets the venue's default rate name (one of its own); -1 leaves it without one.</summary>
		public void UpdateDefaultRatenameID(int pVenueID, int pRateNameID)
		{
			SdlVenue lVenue = mStore.Venues.Find(v => v.VenueID == pVenueID);
			if (lVenue == null || (pRateNameID > 0 && !mStore.RateNames.Exists(r => r.RateNameID == pRateNameID && r.VenueID == pVenueID))) return;
			lVenue.DefaultRateNameID = pRateNameID;
			save();
		}
	}
}
