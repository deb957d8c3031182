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
		/// <summary>Columns: first name, last name, cell, tel home, fax home, tel work, email, postal address lines 1 to 5.</summary>
		public int ImportContacts(string pFile, int pUserID)
		{
			List<SdlContact> lContacts = new List<SdlContact>();
			foreach (string[] lRow in readRows(pFile))
			{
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
				lContacts.Add(lContact);
			}
			return send(lContacts.ToArray(), AppConfig.LITE2WEB.ImportContacts) ? lContacts.Count : 0;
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
			if (pItems.Length == 0) return false;
			MemoryStream lStream = new MemoryStream();
			new BinaryFormatter().Serialize(lStream, pItems);
			return pSave(lStream.ToArray());
		}

		private static List<string[]> readRows(string pFile)
		{
			List<string[]> lRows = new List<string[]>();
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
			return pColumn < pRow.Length ? pRow[pColumn] : "";
		}

		/// <summary>The five postal address lines from pFirst on, the empty ones left out, one a line.</summary>
		private static string addressLines(string[] pRow, int pFirst)
		{
			List<string> lLines = new List<string>();
			for (int i = pFirst; i < pFirst + 5; i++)
				if (cell(pRow, i).Length > 0) lLines.Add(cell(pRow, i));
			return String.Join(Environment.NewLine, lLines.ToArray());
		}
	}
}
