// Stand-in for the CRS web service's report calls: reservations, transactions and invoices read from the stored
// lists; the SQL conditions the screens send are applied with DataTable.Select on the candidate rows.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Text.RegularExpressions;
using SPMS2CRS;

namespace Lite2Web
{
	public partial class Lite2WebService
	{
		/// <summary>The venue's accounts on a Lite channel, the channel's on a CRS channel, by name.</summary>
		public bool LoadAllAccounts(bool pIsLiteChannel, int pChannelID, int pVenueID, out byte[] pBuffer)
		{
			pBuffer = null;
			List<SdlAccount> lAccounts = mStore.Accounts.FindAll(a => owned("Account", a.Row_AccountID, pChannelID, pIsLiteChannel ? pVenueID : -1));
			lAccounts.Sort((a, b) => String.Compare(a.CompanyName, b.CompanyName, StringComparison.CurrentCultureIgnoreCase));
			return send(lAccounts.ToArray(), ref pBuffer);
		}

		/// <summary>
		///     The active reservations at the venue (all the channel's venues when none is named) of which any day falls within
		///     the period, both dates inclusive, that meet the condition; an ArrayList of SdlReservation.reportInfo.
		/// </summary>
		public bool GetReservationReportData(DateTime pStartDate, DateTime pEndDate, int pVenueID, int pChannelID, string pCondition, ref byte[] pBuffer)
		{
			List<int> lVenues = venues(pVenueID, pChannelID);
			DataTable lTable = table("Row_ReservationID", typeof(int), "ReservationID", typeof(int), "VenueID", typeof(int), "ReservationStatusID", typeof(int), "BookedByName", typeof(string),
				"PayByName", typeof(string), "InternationalGroundHandler", typeof(string), "DateArrival", typeof(DateTime), "DateDeparture", typeof(DateTime), "BalanceTotal", typeof(decimal));
			foreach (SdlReservation lRes in mStore.Reservations)
				if (lRes.IsActive && !lRes.IsTempStorage && lVenues.Contains(lRes.VenueID) && lRes.DateArrival.Date <= pEndDate.Date && lRes.DateDeparture.Date >= pStartDate.Date)
					lTable.Rows.Add(lRes.Row_ReservationID, lRes.ReservationID, lRes.VenueID, lRes.ReservationStatusID, dbValue(lRes.BookedByName), dbValue(lRes.PayByName),
						dbValue(lRes.InternationalGroundHandler), lRes.DateArrival.Date, lRes.DateDeparture.Date, balance(lRes.Row_ReservationID));
			ArrayList lReport = new ArrayList();
			foreach (DataRow lRow in lTable.Select(condition(pCondition), "VenueID, DateArrival, Row_ReservationID"))
				lReport.Add(reportInfo(mStore.Reservations.Find(r => r.Row_ReservationID == (int)lRow["Row_ReservationID"])));
			return send(lReport.Count > 0 ? lReport : null, ref pBuffer);
		}

		/// <summary>
		///     The transactions, effective within the period, of reservations made through the channel at the venue (all its
		///     venues when none is named) that meet the condition; an ArrayList of SdlTransaction.CRSreportInfo.
		/// </summary>
		public bool GetCRSTransReportData(DateTime pStartDate, DateTime pEndDate, int pVenueID, int pChannelID, string pCondition, ref byte[] pBuffer)
		{
			List<int> lVenues = venues(pVenueID, pChannelID);
			DataTable lTable = table("TransactionID", typeof(int), "VenueID", typeof(int), "Row_ReservationID", typeof(int), "DateEffective", typeof(DateTime), "IsAccommodation", typeof(bool),
				"PaymentTypeID", typeof(int), "ProductID", typeof(int), "ExpenseTypeID", typeof(int), "Amount", typeof(decimal));
			foreach (SdlTransaction lTran in mStore.Transactions)
			{
				SdlReservation lRes = mStore.Reservations.Find(r => r.Row_ReservationID == lTran.Row_ReservationID);
				if (!lTran.IsCancelled && lRes != null && lRes.ChannelID == pChannelID && lVenues.Contains(lRes.VenueID) && lTran.DateEffective.Date >= pStartDate.Date && lTran.DateEffective.Date <= pEndDate.Date)
					lTable.Rows.Add(lTran.TransactionID, lRes.VenueID, lRes.Row_ReservationID, lTran.DateEffective, lTran.IsAccommodation, dbValue(lTran.PaymentTypeID), dbValue(lTran.ProductID), dbValue(lTran.ExpenseTypeID), lTran.Amount);
			}
			ArrayList lReport = new ArrayList();
			foreach (DataRow lRow in lTable.Select(condition(pCondition), "VenueID, Row_ReservationID, DateEffective, TransactionID"))
			{
				SdlTransaction lTran = mStore.Transactions.Find(t => t.TransactionID == (int)lRow["TransactionID"]);
				lReport.Add(new SdlTransaction.CRSreportInfo { VenueID = (int)lRow["VenueID"], mRow_ReservationID = lTran.Row_ReservationID, mComments = lTran.Comments ?? "", mTax = lTran.Tax,
					mAmount = lTran.Amount, mDateEffective = lTran.DateEffective, mBankDate = lTran.BankDate, mDateCreated = lTran.DateEffective });
			}
			return send(lReport.Count > 0 ? lReport : null, ref pBuffer);
		}

		/// <summary>
		///     Sales per booker at one of the channel's venues within the period (both dates inclusive), of reservations that meet
		///     the condition: the rows per booker and the out of service nights, or in detail a row per reservation.
		/// </summary>
		public bool GetCRSBookedBy(DateTime pStartDate, DateTime pEndDate, int pVenueID, int pChannelID, bool pDetailed, string pCondition, ref DataSet pData)
		{
			if (!channelVenueIDs(pChannelID).Contains(pVenueID)) return false;
			DataTable lCandidates = table("Row_ReservationID", typeof(int), "ProductID", typeof(int), "VenueID", typeof(int));
			foreach (SdlReservation lRes in mStore.Reservations)
				if (lRes.IsActive && !lRes.IsTempStorage && lRes.VenueID == pVenueID)
					lCandidates.Rows.Add(lRes.Row_ReservationID, lRes.ProductID, lRes.VenueID);
			string lCondition = subqueries(pCondition.Replace("@venueID", pVenueID.ToString()).Replace("@ChannelID", pChannelID.ToString()));
			DataTable lRows = pDetailed
				? table("Folio", typeof(int), "Room", typeof(string), "RoomType", typeof(string), "GroupName", typeof(string), "BookedBy", typeof(string), "PayBy", typeof(string), "Created", typeof(DateTime),
					"Arrival", typeof(DateTime), "Departure", typeof(DateTime), "Guest", typeof(string), "TellWork", typeof(string), "Cell", typeof(string), "Email", typeof(string),
					"RN", typeof(int), "BN", typeof(int), "Pax", typeof(int), "Accom", typeof(decimal), "NonAccom", typeof(decimal))
				: table("BookedBy", typeof(string), "Accom", typeof(decimal), "NonAccom", typeof(decimal), "RN", typeof(int), "BN", typeof(int), "AveRoomRate", typeof(decimal),
					"AveBedRate", typeof(decimal), "Turnover", typeof(decimal), "AveSpentRoom", typeof(decimal), "AveSpentBed", typeof(decimal));
			foreach (DataRow lCandidate in lCandidates.Select(condition(lCondition), "Row_ReservationID"))
			{
				SdlReservation lRes = mStore.Reservations.Find(r => r.Row_ReservationID == (int)lCandidate["Row_ReservationID"]);
				int lPax = lRes.Adults + lRes.Child1 + lRes.Child2 + lRes.Child3, lNights = 0;
				for (DateTime lDay = pStartDate.Date; lDay <= pEndDate.Date; lDay = lDay.AddDays(1))
					if (lDay >= lRes.DateArrival.Date && lDay < lRes.DateDeparture.Date) lNights++;
				decimal lAccom = 0, lNonAccom = 0;
				foreach (SdlTransaction lTran in mStore.Transactions)
					if (lTran.Row_ReservationID == lRes.Row_ReservationID && isSale(lTran) && lTran.DateEffective.Date >= pStartDate.Date && lTran.DateEffective.Date <= pEndDate.Date)
						if (lTran.IsAccommodation) lAccom += lTran.Amount;
						else lNonAccom += lTran.Amount;
				if (lNights == 0 && lAccom == 0 && lNonAccom == 0) continue;
				string lBookedBy = String.IsNullOrEmpty(lRes.BookedByName) ? "<Guest>" : lRes.BookedByName;
				if (pDetailed)
				{
					SdlContact lGuest = lRes.GetMainContact();
					SdlRoom lRoom = mStore.Rooms.Find(r => r.ProductID == lRes.ProductID);
					lRows.Rows.Add(lRes.Row_ReservationID, lRoom == null ? "" : lRoom.ProductName, roomTypeName(lRes), String.IsNullOrEmpty(lRes.GroupName) ? "none" : lRes.GroupName, lBookedBy,
						String.IsNullOrEmpty(lRes.PayByName) ? "<Guest>" : lRes.PayByName, lRes.CreatedOn, lRes.DateArrival, lRes.DateDeparture, lGuest.getDisplayName(), lGuest.TellWork, lGuest.Cell,
						lGuest.Email, lNights, lNights * lPax, lPax, lAccom, lNonAccom);
					continue;
				}
				DataRow[] lFound = lRows.Select("BookedBy = '" + lBookedBy.Replace("'", "''") + "'");
				DataRow lRow = lFound.Length > 0 ? lFound[0] : lRows.Rows.Add(lBookedBy, 0M, 0M, 0, 0);
				lRow["Accom"] = (decimal)lRow["Accom"] + lAccom;
				lRow["NonAccom"] = (decimal)lRow["NonAccom"] + lNonAccom;
				lRow["RN"] = (int)lRow["RN"] + lNights;
				lRow["BN"] = (int)lRow["BN"] + lNights * lPax;
			}
			if (!pDetailed)
				foreach (DataRow lRow in lRows.Rows)
				{
					decimal lAccom = (decimal)lRow["Accom"], lTurnover = lAccom + (decimal)lRow["NonAccom"];
					int lRN = (int)lRow["RN"], lBN = (int)lRow["BN"];
					lRow["AveRoomRate"] = lRN == 0 ? 0 : lAccom / lRN;
					lRow["AveBedRate"] = lBN == 0 ? 0 : lAccom / lBN;
					lRow["Turnover"] = lTurnover;
					lRow["AveSpentRoom"] = lRN == 0 ? 0 : lTurnover / lRN;
					lRow["AveSpentBed"] = lBN == 0 ? 0 : lTurnover / lBN;
				}
			pData = new DataSet();
			if (!pDetailed)
			{
				DataTable lBlocked = table("RNBlocked", typeof(int), "BNBlocked", typeof(int));
				lBlocked.Rows.Add(0, 0); // the store keeps no rooms out of service
				lBlocked.TableName = lBlocked.Namespace = "RNBlockedBNBlocked";
				pData.Tables.Add(lBlocked);
			}
			DataTable lSorted = new DataView(lRows, "", pDetailed ? "BookedBy, Folio" : "BookedBy", DataViewRowState.CurrentRows).ToTable();
			lSorted.TableName = lSorted.Namespace = pDetailed ? "BookedByDetailed" : "BookedByOtherData";
			pData.Tables.Add(lSorted);
			return true;
		}

		/// <summary>
		///     What the reports list needs for a period: an object[] of the reservations at the venue that overlap the period,
		///     were cancelled in it or have a transaction or invoice dated in it, all their transactions, and their invoices of the period.
		/// </summary>
		public bool LoadReportData(DateTime pStartDate, DateTime pEndDate, int pVenueID, int pChannelID, ref byte[] pBuffer)
		{
			List<int> lVenues = venues(pVenueID, pChannelID);
			Predicate<DateTime> lWithin = d => d.Date >= pStartDate.Date && d.Date <= pEndDate.Date;
			List<SdlReservation> lReservations = mStore.Reservations.FindAll(r => !r.IsTempStorage && lVenues.Contains(r.VenueID) && (
				(r.DateArrival.Date <= pEndDate.Date && r.DateDeparture.Date >= pStartDate.Date) || (!r.IsActive && lWithin(r.CancelAmendedDate))
				|| mStore.Transactions.Exists(t => t.Row_ReservationID == r.Row_ReservationID && (lWithin(t.DateEffective) || lWithin(t.BankDate)))
				|| mStore.Invoices.Exists(i => i.Row_ReservationID == r.Row_ReservationID && lWithin(i.DateCreated))));
			List<int> lIDs = lReservations.ConvertAll(r => r.Row_ReservationID);
			return send(lReservations.Count == 0 ? null : new object[] { lReservations.ToArray(), mStore.Transactions.FindAll(t => lIDs.Contains(t.Row_ReservationID)).ToArray(),
				mStore.Invoices.FindAll(i => lIDs.Contains(i.Row_ReservationID) && lWithin(i.DateCreated)).ToArray() }, ref pBuffer);
		}

		private List<int> venues(int pVenueID, int pChannelID)
		{
			List<int> lVenues = channelVenueIDs(pChannelID);
			return pVenueID > 0 ? lVenues.FindAll(v => v == pVenueID) : lVenues;
		}

		/// <summary>A sale: a charge that is neither a payment nor an expense (refund, commission, write-off) and stands.</summary>
		private static bool isSale(SdlTransaction pTran)
		{
			return !pTran.IsCancelled && pTran.PaymentTypeID <= 0 && pTran.ExpenseTypeID <= 0;
		}

		/// <summary>What the reservation's payers owe: its standing transactions (payments are negative), less the agent's commissions.</summary>
		private decimal balance(int pRow_ReservationID)
		{
			decimal lBalance = 0;
			foreach (SdlTransaction lTran in mStore.Transactions)
				if (lTran.Row_ReservationID == pRow_ReservationID && !lTran.IsCancelled && lTran.ExpenseTypeID != 2 && lTran.ExpenseTypeID != 6)
					lBalance += lTran.Amount;
			return lBalance;
		}

		private string roomTypeName(SdlReservation pRes)
		{
			SdlRoomType lType = mStore.RoomTypes.Find(t => t.ProductTypeID == pRes.ProductTypeID);
			return lType != null ? lType.ProductTypeName : pRes.ProductTypeName ?? "";
		}

		private SdlReservation.reportInfo reportInfo(SdlReservation pRes)
		{
			SdlRoom lRoom = mStore.Rooms.Find(r => r.ProductID == pRes.ProductID);
			SdlReservation.reportInfo lInfo = new SdlReservation.reportInfo { VenueID = pRes.VenueID, PMSFolio = pRes.ReservationID, CRSFolio = pRes.Row_ReservationID,
				Room = lRoom == null ? "" : lRoom.ProductName, RoomType = roomTypeName(pRes), GuestName = pRes.GetMainContact().getDisplayName(), BookedBy = pRes.BookedByName,
				IntTourOp = pRes.InternationalGroundHandler, PaymentResponsibility = pRes.PayByName, ArrivalDate = pRes.DateArrival, DepartureDate = pRes.DateDeparture,
				Status = SdlReservation.getStatusTextLong(pRes.ReservationStatusID), SingleRate = pRes.PricePerDaySingle, SharingRate = pRes.PricePerDaySharing,
				ExtraRate = pRes.PricePerDayExtraAdult, UnitRate = pRes.PricePerDayUnit, Child1Rate = pRes.PricePerDayChild1, Child2Rate = pRes.PricePerDayChild2,
				Child3Rate = pRes.PricePerDayChild3, Payment1 = pRes.Payment1Amount, Payment2 = pRes.Payment2Amount, Balance = balance(pRes.Row_ReservationID) };
			foreach (SdlTransaction lTran in mStore.Transactions)
				if (lTran.Row_ReservationID == pRes.Row_ReservationID && isSale(lTran))
				{
					lInfo.VatAmount += lTran.Tax;
					if (!lTran.IsAccommodation) lInfo.Extras += lTran.Amount;
					else
					{
						lInfo.AccomInclVAT += lTran.Amount;
						lInfo.AccomExclVAT += lTran.Amount - lTran.Tax;
					}
				}
			return lInfo;
		}

		private static DataTable table(params object[] pColumns)
		{
			DataTable lTable = new DataTable();
			for (int i = 0; i < pColumns.Length; i += 2)
				lTable.Columns.Add((string)pColumns[i], (Type)pColumns[i + 1]);
			return lTable;
		}

		private static object dbValue(string pValue)
		{
			return pValue == null ? (object)DBNull.Value : pValue;
		}

		/// <summary>An id of 0 is no id: SQL NULL.</summary>
		private static object dbValue(int pID)
		{
			return pID == 0 ? (object)DBNull.Value : pID;
		}

		/// <summary>The SQL condition as DataTable.Select reads it: no leading AND, no table qualifiers outside quoted text.</summary>
		private static string condition(string pCondition)
		{
			string lCondition = Regex.Replace(pCondition ?? "", @"'(?:[^']|'')*'|\b(?:SdReservations|SdTransactions|SdRooms|SdVenueChannels|R)\.", m => m.Value.StartsWith("'") ? m.Value : "").Trim();
			return lCondition.StartsWith("AND ", StringComparison.OrdinalIgnoreCase) ? lCondition.Substring(4) : lCondition;
		}

		/// <summary>Replaces each (SELECT column FROM table WHERE ...) by the list of values it selects, innermost first.</summary>
		private string subqueries(string pCondition)
		{
			Regex lSelect = new Regex(@"\(\s*SELECT\s+(?:\w+\.)?(\w+)\s+FROM\s+(\w+)\s+WHERE\s+((?:(?!SELECT\b)[^()]|\((?:(?!SELECT\b)[^()])*\))*)\)", RegexOptions.IgnoreCase);
			for (Match lMatch = lSelect.Match(pCondition); lMatch.Success; lMatch = lSelect.Match(pCondition))
			{
				DataTable lTable = table("ProductID", typeof(int), "VenueID", typeof(int), "ChannelID", typeof(int));
				if (lMatch.Groups[2].Value.Equals("SdRooms", StringComparison.OrdinalIgnoreCase))
					foreach (SdlRoom lRoom in mStore.Rooms) lTable.Rows.Add(lRoom.ProductID, lRoom.VenueID, DBNull.Value);
				else
					foreach (Lite2WebOwner lOwner in mStore.Owners.FindAll(o => o.Kind == "Venue")) lTable.Rows.Add(DBNull.Value, lOwner.ID, lOwner.ChannelID);
				List<string> lValues = new List<string> { "-1" };
				foreach (DataRow lRow in lTable.Select(condition(lMatch.Groups[3].Value)))
					lValues.Add(lRow[lMatch.Groups[1].Value].ToString());
				pCondition = pCondition.Substring(0, lMatch.Index) + "(" + String.Join(",", lValues) + ")" + pCondition.Substring(lMatch.Index + lMatch.Length);
			}
			return pCondition;
		}
	}
}
