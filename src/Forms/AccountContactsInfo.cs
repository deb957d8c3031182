using System.Collections;
using SPMS2CRS;

namespace ElteZo
{
	/// <summary>
	///     A contact person of an account as the booking screens take it: name, telephone and ids.
	/// </summary>
	public class AccountContactsInfo
	{
		public int AccountID;
		public string Cname;
		public int Crow_contactID;
		public string Tell;

		public AccountContactsInfo(int pAccountID, SdlContact pContact)
		{
			AccountID = pAccountID;
			Cname = pContact.getDisplayName();
			Crow_contactID = pContact.Row_ContactID;
			Tell = pContact.TellWork;
		}

		/// <summary>The account's contact people, the one of pFirstContactID first.</summary>
		public static ArrayList List(int pAccountID, SdlContact[] pContacts, int pFirstContactID)
		{
			ArrayList lList = new ArrayList();
			// A contact matching pFirstContactID goes to index 0 and the rest keep their order; if
			// several match, the last one ends first. No contacts give an empty list.
			foreach (SdlContact lContact in pContacts)
				lList.Insert(lContact.Row_ContactID == pFirstContactID ? 0 : lList.Count, new AccountContactsInfo(pAccountID, lContact));
			return lList;
		}
	}
}
