/*
 * Declares a plain value type that groups a screen position, a byte return value, folio, arrival
 * and departure dates, room and contact IDs, names, descriptions, a 24-hour flag and time strings,
 * plus a four-member setup enum.
 */
using System;
using System.Windows.Forms;
using System.Data.SqlClient;

namespace ElteZo
{
	public struct SuhWhere {
		public int        mPosX;
		public int        mPosY;
		public byte       mRetval;
		public int        mFolio;
		public DateTime   mDateArr;
		public DateTime   mDateDep;
		public int        mRmID;
		public int        mContactID;
		public string     mRmName;
		public int        mRmTypeID;
		public string     mRmTypeName;
		public string     mDesc;
		public string     mRmDesc;
		public bool       mIs24Hour;
		public string     mStartTime;
		public string     mEndTime;
	}

	public enum TableSetupType {ContactText1, ContactText2, ReservationText, Referral};
}
