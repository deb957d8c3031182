// Stand-in for the CRS web service's accounts and contacts: the few calls the documents and invoices read.
// [D] brings the whole of this file (same name, same methods); on merging keep [D]'s.
using System;
using System.Collections.Generic;
using SPMS2CRS;

namespace Lite2Web
{
	public partial class Lite2WebService
	{
		private bool accountOf(SdlAccount pAccount, bool pIsLite, int pChannelID, int pVenueID)
		{
			return owned("Account", pAccount.Row_AccountID, pChannelID, pIsLite ? pVenueID : -1);
		}

		private static bool sameName(string pName1, string pName2)
		{
			return String.Equals((pName1 ?? "").Trim(), (pName2 ?? "").Trim(), StringComparison.CurrentCultureIgnoreCase);
		}

		private SdlAccount accountNamed(string pName, bool pIsLite, int pChannelID, int pVenueID)
		{
			return mStore.Accounts.Find(a => sameName(a.CompanyName, pName) && accountOf(a, pIsLite, pChannelID, pVenueID));
		}

		public bool LoadAccount(int pAccountID, ref byte[] pBuffer)
		{
			return send(mStore.Accounts.Find(a => a.Row_AccountID == pAccountID), ref pBuffer);
		}

		/// <summary>The id of the channel's (CRS) or venue's (Lite) account of that name, -1 when it has none.</summary>
		public int GetRow_AccountID(bool pIsLite, string pName, int pChannelID, int pVenueID)
		{
			SdlAccount lAccount = accountNamed(pName, pIsLite, pChannelID, pVenueID);
			return lAccount == null ? -1 : lAccount.Row_AccountID;
		}

		private List<SdlContact> accountContacts(int pAccountID)
		{
			return mStore.AccountContacts.FindAll(l => l.AccountID == pAccountID).ConvertAll(l => mStore.Contacts.Find(c => c.Row_ContactID == l.ContactID));
		}

		/// <summary>The id of the account's contact person of that name, -1 when it has none.</summary>
		public int GetAccountContactRowContactID(int pAccountID, string pName)
		{
			SdlContact lContact = accountContacts(pAccountID).Find(c => sameName(c.getDisplayName(), pName));
			return lContact == null ? -1 : lContact.Row_ContactID;
		}

		public bool LoadContact(int pContactID, ref byte[] pBuffer)
		{
			return send(mStore.Contacts.Find(c => c.Row_ContactID == pContactID), ref pBuffer);
		}
	}
}
