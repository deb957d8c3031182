// Stand-in for the CRS web service's accounts (companies, travel agents, international tour operators), their
// contact people and rate names, and its people contacts. Accounts and contacts belong to the channel on a CRS
// channel and to the venue on a Lite channel.
using System;
using System.Collections.Generic;
using SdlDefault;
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

		public bool LoadAllAccounts(bool pIsLite, int pChannelID, int pVenueID, out byte[] pBuffer)
		{
			pBuffer = null;
			List<SdlAccount> lAccounts = mStore.Accounts.FindAll(a => accountOf(a, pIsLite, pChannelID, pVenueID));
			lAccounts.Sort((a, b) => String.Compare(a.CompanyName, b.CompanyName, StringComparison.CurrentCultureIgnoreCase));
			return send(lAccounts.ToArray(), ref pBuffer);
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

		public string GetAccountName(int pAccountID)
		{
			SdlAccount lAccount = mStore.Accounts.Find(a => a.Row_AccountID == pAccountID);
			return lAccount == null ? "<Guest>" : lAccount.CompanyName;
		}

		/// <summary>Stores a new or changed account; refuses an empty name and a name another of the same accounts has.</summary>
		public bool SaveAccount(bool pIsLite, int pChannelID, int pVenueID, byte[] pBuffer, ref int pAccountID)
		{
			SdlAccount lAccount = receive<SdlAccount>(pBuffer);
			lAccount.CompanyName = (lAccount.CompanyName ?? "").Trim();
			SdlAccount lNamed = accountNamed(lAccount.CompanyName, pIsLite, pChannelID, pVenueID);
			if (lAccount.CompanyName == "" || (lNamed != null && lNamed.Row_AccountID != lAccount.Row_AccountID)) return false;
			int lIndex = mStore.Accounts.FindIndex(a => a.Row_AccountID == lAccount.Row_AccountID && accountOf(a, pIsLite, pChannelID, pVenueID));
			if (lIndex >= 0)
				mStore.Accounts[lIndex] = lAccount;
			else
			{
				lAccount.Row_AccountID = nextID(mStore.Accounts, a => a.Row_AccountID);
				own("Account", lAccount.Row_AccountID, pChannelID, pIsLite ? pVenueID : 0);
				mStore.Accounts.Add(lAccount);
			}
			save();
			pAccountID = lAccount.Row_AccountID;
			return true;
		}

		private List<SdlContact> accountContacts(int pAccountID)
		{
			return mStore.AccountContacts.FindAll(l => l.AccountID == pAccountID).ConvertAll(l => mStore.Contacts.Find(c => c.Row_ContactID == l.ContactID));
		}

		public bool LoadAllAccountContacts(int pAccountID, ref byte[] pBuffer)
		{
			return send(accountContacts(pAccountID).ToArray(), ref pBuffer);
		}

		/// <summary>The id of the account's contact person of that name, -1 when it has none.</summary>
		public int GetAccountContactRowContactID(int pAccountID, string pName)
		{
			SdlContact lContact = accountContacts(pAccountID).Find(c => sameName(c.getDisplayName(), pName));
			return lContact == null ? -1 : lContact.Row_ContactID;
		}

		/// <summary>Makes the contacts given, in their order, the account's contact people.</summary>
		public bool SaveAccountContacts(int pAccountID, int[] pContactIDs)
		{
			if (!mStore.Accounts.Exists(a => a.Row_AccountID == pAccountID)) return false;
			mStore.AccountContacts.RemoveAll(l => l.AccountID == pAccountID);
			foreach (int lID in pContactIDs)
				if (mStore.Contacts.Exists(c => c.Row_ContactID == lID) && !mStore.AccountContacts.Exists(l => l.AccountID == pAccountID && l.ContactID == lID))
					mStore.AccountContacts.Add(new Lite2WebAccountContact { AccountID = pAccountID, ContactID = lID });
			save();
			return true;
		}

		private bool rateNameOf(int pRateNameID, int pVenueID)
		{
			return mStore.RateNames.Exists(r => r.RateNameID == pRateNameID && r.VenueID == pVenueID);
		}

		/// <summary>The venue's rate names the named account may book at.</summary>
		public bool GetAccountRateNamesForReser(string pAccountName, int pChannelID, int pVenueID, bool pIsLite, ref byte[] pBuffer)
		{
			SdlAccount lAccount = accountNamed(pAccountName, pIsLite, pChannelID, pVenueID);
			if (lAccount == null) return false;
			List<SdlAccount.AccountRateNames> lRates = mStore.AccountRates.FindAll(r => r.AccountID == lAccount.Row_AccountID && rateNameOf(r.RateName.RateNameID, pVenueID)).ConvertAll(r => r.RateName);
			return lRates.Count > 0 && send(lRates, ref pBuffer);
		}

		/// <summary>Sets the venue's rate names the account may book at, keeping those of its other venues.</summary>
		public bool SaveAccountRateNames(int pAccountID, int pVenueID, byte[] pBuffer)
		{
			mStore.AccountRates.RemoveAll(r => r.AccountID == pAccountID && rateNameOf(r.RateName.RateNameID, pVenueID));
			foreach (SdlAccount.AccountRateNames lRate in receive<List<SdlAccount.AccountRateNames>>(pBuffer))
				if (rateNameOf(lRate.RateNameID, pVenueID)) mStore.AccountRates.Add(new Lite2WebAccountRate { AccountID = pAccountID, RateName = lRate });
			save();
			return true;
		}

		/// <summary>The contact of that id; -1 gives a new blank contact.</summary>
		public bool LoadContact(int pContactID, ref byte[] pBuffer)
		{
			if (pContactID > 0) return send(mStore.Contacts.Find(c => c.Row_ContactID == pContactID), ref pBuffer);
			SdlContact lContact = new SdlContact();
			foreach (System.Reflection.FieldInfo lField in typeof(SdlContact).GetFields())
				if (lField.FieldType == typeof(string)) lField.SetValue(lContact, "");
			lContact.ContactID = lContact.Row_ContactID = -1;
			return send(lContact, ref pBuffer);
		}

		/// <summary>Stores a new (no ContactID yet) or changed contact; a new one belongs to the signed-in channel (CRS) or venue (Lite).</summary>
		public bool SaveContact(byte[] pBuffer, ref int pContactID)
		{
			SdlContact lContact = receive<SdlContact>(pBuffer);
			if (lContact.getDisplayName() == "") return false;
			int lIndex = lContact.ContactID > 0 ? mStore.Contacts.FindIndex(c => c.Row_ContactID == lContact.Row_ContactID) : -1;
			if (lIndex >= 0)
				mStore.Contacts[lIndex] = lContact;
			else
			{
				lContact.ContactID = lContact.Row_ContactID = nextID(mStore.Contacts, c => c.Row_ContactID);
				own("Contact", lContact.Row_ContactID, AppConfig.ChannelID, AppConfig.ActiveChannel.IsLiteChannel ? AppConfig.ActiveVenueID : 0);
				mStore.Contacts.Add(lContact);
			}
			save();
			pContactID = lContact.Row_ContactID;
			return true;
		}

		/// <summary>The channel's (CRS) or venue's (Lite) contacts whose name holds the text given, by last name.</summary>
		public bool FindContacts(string pName, bool pIsLite, int pChannelID, int pVenueID, ref byte[] pBuffer)
		{
			pName = (pName ?? "").Trim();
			List<SdlContact> lFound = mStore.Contacts.FindAll(c => owned("Contact", c.Row_ContactID, pChannelID, pIsLite ? pVenueID : -1)
				&& (c.getDisplayName() + "|" + c.LastName + " " + c.FirstName).IndexOf(pName, StringComparison.CurrentCultureIgnoreCase) >= 0);
			lFound.Sort((a, b) => String.Compare(a.LastName + " " + a.FirstName, b.LastName + " " + b.FirstName, StringComparison.CurrentCultureIgnoreCase));
			return send(lFound.ToArray(), ref pBuffer);
		}
	}
}
