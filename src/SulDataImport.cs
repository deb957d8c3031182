using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Runtime.Serialization.Formatters.Binary;
using ExcelDataReader;
using SdlDefault;
using SPMS2CRS;

namespace ElteZo
{
	/// <summary>
	///     Reads contacts or companies from the first sheet of an Excel file (.xls or .xlsx, no header row, columns as the
	///     setup screen's tool tips list them) and hands them to the service to store.
	/// </summary>
	public class SulDataImport
	{
		/// <summary>
		///     Columns: first name, last name, cell, tel home, fax home, tel work, email, postal address lines 1 to 5, arrival,
		///     departure, room: a contact whose stay can be read is saved with a reservation of it, by the user given.
		/// </summary>
		public int ImportContacts(string pFile, int pUserID)
		{
			List<SdlContact> lContacts = new List<SdlContact>();
			int lBooked = 0;
			foreach (string[] lRow in readRows(pFile))
			{
				// A row with neither first nor last name is skipped, even if other columns hold
				// data.
				if (cell(lRow, 0).Length == 0 && cell(lRow, 1).Length == 0) continue;
				SdlContact lContact = new SdlContact();
				lContact.FirstName = cell(lRow, 0);
				lContact.LastName = cell(lRow, 1);
				lContact.Cell = cell(lRow, 2);
				lContact.TellHome = cell(lRow, 3);
				lContact.FaxHome = cell(lRow, 4);
				lContact.TellWork = cell(lRow, 5);
				lContact.Email = cell(lRow, 6);
				lContact.Address = addressLines(lRow, 7);
				SdlReservation lRes = stay(lRow);
				if (lRes == null)
				{
					lContacts.Add(lContact);
					continue;
				}
				int lID = -1;
				// The contact is saved first so that the ID the service returns can go on the
				// contact before it is attached to the reservation. lID is then reused for the
				// reservation's own ID.
				AppConfig.LITE2WEB.SaveContact(serialize(lContact), ref lID);
				lContact.ContactID = lContact.Row_ContactID = lID;
				lRes.addContact(lContact);
				AppConfig.LITE2WEB.SaveReservation(serialize(lRes), pUserID, ref lID);
				lBooked++;
			}
			// Contacts without a readable stay go in one batch and count only if that call
			// succeeds. With none in the batch it adds 0.
			return lBooked + (send(lContacts.ToArray(), AppConfig.LITE2WEB.ImportContacts) ? lContacts.Count : 0);
		}

		/// <summary>A new reservation, as the new reservation wizard starts one, of the active venue's room named in column 15 from column 13 to column 14 (dd/mm/yyyy); null when one of them cannot be read.</summary>
		private static SdlReservation stay(string[] pRow)
		{
			DateTime lArrival, lDeparture;
			// This is an exact, case-sensitive match on the trimmed room name. The first room
			// found wins.
			SdlRoom lRoom = Array.Find(SdlCache.Rooms, r => r.ProductName.Trim() == cell(pRow, 14));
			// Day and month need two digits each. A cell Excel stores as a date arrives as
			// invariant text with month first and a time, so it does not match and the row gets no
			// stay.
			if (lRoom == null || !DateTime.TryParseExact(cell(pRow, 12), "dd/MM/yyyy", CultureInfo.InvariantCulture, DateTimeStyles.None, out lArrival)
				|| !DateTime.TryParseExact(cell(pRow, 13), "dd/MM/yyyy", CultureInfo.InvariantCulture, DateTimeStyles.None, out lDeparture)) return null;
			SdlReservation lRes = new SdlReservation();
			// -1 marks every ID and group as not yet stored.
			lRes.Row_ReservationID = lRes.ReservationID = lRes.CRS_GroupID = lRes.CRS_GlobalGroupID = lRes.GroupFolio = -1;
			lRes.ChannelID = AppConfig.ChannelID;
			lRes.VenueID = AppConfig.ActiveVenueID;
			lRes.ProductID = lRoom.ProductID;
			lRes.ProductTypeID = lRoom.ProductTypeID;
			lRes.ProductTypeName = lRoom.ProductName + " - " + SdlCache.GetRoomTypeName(lRoom.ProductTypeID);
			lRes.DateArrival = lArrival;
			lRes.DateDeparture = lDeparture;
			lRes.TimeArive = SdlCache.TimeArrive;
			lRes.TimeDepart = SdlCache.TimeDepart;
			lRes.Adults = 2;
			lRes.BookedByName = lRes.PayByName = "<Guest>";
			lRes.DepositPerc = SdlCache.ConfirmationDepositPercentage;
			lRes.CreatedBy = SdlCache.ActiveUser.DisplayName;
			return lRes;
		}

		/// <summary>Columns: name, tel, fax, email, postal address lines 1 to 5.</summary>
		public int ImportCompanies(string pFile)
		{
			List<SdlAccount> lAccounts = new List<SdlAccount>();
			foreach (string[] lRow in readRows(pFile))
			{
				if (cell(lRow, 0).Length == 0) continue;
				SdlAccount lAccount = new SdlAccount();
				lAccount.CompanyName = cell(lRow, 0);
				lAccount.Type = AccountType.Company.ToString();
				lAccount.PostalAddress = addressLines(lRow, 4);
				lAccounts.Add(lAccount);
			}
			return send(lAccounts.ToArray(), AppConfig.LITE2WEB.ImportAccounts) ? lAccounts.Count : 0;
		}

		private static bool send(Array pItems, Func<byte[], bool> pSave)
		{
			// Nothing is sent for an empty list, and false is returned.
			if (pItems.Length == 0) return false;
			return pSave(serialize(pItems));
		}

		private static byte[] serialize(object pItem)
		{
			MemoryStream lStream = new MemoryStream();
			new BinaryFormatter().Serialize(lStream, pItem);
			return lStream.ToArray();
		}

		private static List<string[]> readRows(string pFile)
		{
			List<string[]> lRows = new List<string[]>();
			// File.Open with this overload shares nothing, so it fails while another program holds
			// the file open.
			using (FileStream lStream = File.Open(pFile, FileMode.Open, FileAccess.Read))
			using (IExcelDataReader lReader = ExcelReaderFactory.CreateReader(lStream))
				while (lReader.Read())
				{
					string[] lRow = new string[lReader.FieldCount];
					for (int i = 0; i < lRow.Length; i++)
						lRow[i] = Convert.ToString(lReader.GetValue(i), CultureInfo.InvariantCulture).Trim();
					lRows.Add(lRow);
				}
			return lRows;
		}

		private static string cell(string[] pRow, int pColumn)
		{
			// Rows can be shorter than the highest column asked for, and missing columns read as
			// empty.
			return pColumn < pRow.Length ? pRow[pColumn] : "";
		}

		/// <summary>The five postal address lines from pFirst on, the empty ones left out, one a line.</summary>
		private static string addressLines(string[] pRow, int pFirst)
		{
			List<string> lLines = new List<string>();
			// Blank lines are dropped, so with pFirst 7 and data in columns 7 and 10 the result is
			// two lines with no gap.
			for (int i = pFirst; i < pFirst + 5; i++)
				if (cell(pRow, i).Length > 0) lLines.Add(cell(pRow, i));
			return String.Join(Environment.NewLine, lLines.ToArray());
		}
	}
}
