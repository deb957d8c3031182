// Stand-in for the vendor's booking network service (PMS2WEB) that finds other venues with free rooms: it runs
// in-process and answers from the venues, listings and reservations kept by the CRS web service stand-in.
using System;

namespace Lite2Web
{
	public class Pms2WebService
	{
		private Lite2WebService mLite2Web;

		public Pms2WebService(Lite2WebService pLite2Web)
		{
			mLite2Web = pLite2Web;
		}

		public bool DownloadAvailableVenues(DateTime pArrive, DateTime pDepart, int pCountryID, string pProvince, string pCity, string pVenueType, ref byte[] pBuffer)
		{
			return mLite2Web.availableVenues(pArrive, pDepart, pCountryID, pProvince, pCity, pVenueType, ref pBuffer);
		}
	}
}
