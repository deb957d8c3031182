/*
 * Drives the account and contact screens as a user would, through their private fields and click
 * handlers reached by reflection, then checks what their lists show and what the CRS service
 * (AppConfig.LITE2WEB) returns. Each test signs in through TestStart first. Dialogs that open are
 * answered by Action<Form> answers passed to Run, in the order the dialogs open. Each answer is
 * posted to its form's message loop, and an exception in it closes that dialog and is rethrown
 * once Run returns. AddAccount builds the common fixture: an account with the contact people Mary
 * Jones and Peter Smith.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.Serialization.Formatters.Binary;
using System.Windows.Forms;
using SdlDefault;
using SPMS2CRS;
using Xunit;

namespace ElteZo.Tests
{
	public class AccountsTests
	{
		/// <summary>
		/// Public and non-public instance members, so the forms' private controls and event
		/// handlers can be reached; static members are not found with these flags.
		/// </summary>
		const BindingFlags Any = BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance;

		/// <summary>
		/// A misspelt field name makes GetField return null, so the GetValue call throws
		/// NullReferenceException and the test fails there.
		/// </summary>
		static T Get<T>(Form pForm, string pName) { return (T)pForm.GetType().GetField(pName, Any).GetValue(pForm); }
		/// <summary>
		/// Invokes a handler as if its control had raised it, with a null sender and
		/// EventArgs.Empty; an exception from the handler arrives wrapped in
		/// TargetInvocationException.
		/// </summary>
		static void Call(Form pForm, string pHandler) { pForm.GetType().GetMethod(pHandler, Any).Invoke(pForm, new object[] { null, EventArgs.Empty }); }
		static void Type(Form pForm, string pBox, string pText) { Get<TextBox>(pForm, pBox).Text = pText; }
		/// <summary>
		/// SubItems[0] is the item's own text, so column 0 is the first column; a column past the
		/// item's sub-items throws ArgumentOutOfRangeException.
		/// </summary>
		static string[] Rows(Form pForm, string pList, int pColumn = 0) { return Get<ListView>(pForm, pList).Items.Cast<ListViewItem>().Select(i => i.SubItems[pColumn].Text).ToArray(); }
		/// <summary>
		/// Matches on the first column only; First throws InvalidOperationException when no row has
		/// that text.
		/// </summary>
		static void Pick(Form pForm, string pList, string pText) { Get<ListView>(pForm, pList).Items.Cast<ListViewItem>().First(i => i.Text == pText).Selected = true; }

		/// <summary>
		/// The first exception raised inside a posted answer during the current Run. It is static
		/// because the answers run later on the forms' message loops, where no try around Run can
		/// catch them.
		/// </summary>
		static Exception mFault;

		/// <summary>Dialogs.Run, each answer given once the answering tick is over (so that it may open dialogs of its own); a fault in one closes its dialog and fails the run.</summary>
		static List<string> Run(Action pAct, params Action<Form>[] pAnswers)
		{
			// Cleared so that a fault left by an earlier Run does not fail this one.
			mFault = null;
			// Each answer is wrapped: BeginInvoke queues it on the form's thread, the catch keeps
			// only the first exception, and closing the faulted form ends its modal loop so Run
			// can return instead of waiting on a dialog nobody will answer.
			List<string> lSeen = Dialogs.Run(pAct, pAnswers.Select(a => (Action<Form>)(f => f.BeginInvoke((Action)(() => { try { a(f); } catch (Exception e) { mFault = mFault ?? e; f.Close(); } })))).ToArray());
			// Rethrown on the test's own thread, so xUnit reports the assertion that failed inside
			// the dialog.
			if (mFault != null) throw mFault;
			return lSeen;
		}

		/// <summary>
		/// Answer for a contact person dialog: fills the first name, last name and work phone, then
		/// presses OK. An empty pTell is allowed, as
		/// ClosedWithoutOkTheEditScreensAnswerAbortAndSaveNothing passes "".
		/// </summary>
		static Action<Form> Person(string pFirst, string pLast, string pTell)
		{
			return f => { Type(f, "textBoxFirstName", pFirst); Type(f, "textBoxLastName", pLast); Type(f, "textBoxTellWork", pTell); Call(f, "buttonOK_Click"); };
		}

		/// <summary>Adds an account with two contact people through "Travel Agents &amp; Companies" and returns its id.</summary>
		static int AddAccount(string pName, string pType)
		{
			// One Run covers the whole chain of dialogs: the account form's answer presses Add
			// Contact twice, and each press opens a person dialog, answered in turn by Mary Jones
			// and then Peter Smith, before the account form's own OK.
			SulAccountsForm lList = new SulAccountsForm();
			Run(() => Call(lList, "buttonAdd_Click"),
				f => { Type(f, "textBoxName", pName); Get<ComboBox>(f, "comboBoxType").SelectedItem = pType; Call(f, "buttonAddContact_Click"); Call(f, "buttonAddContact_Click"); Call(f, "buttonOK_Click"); },
				Person("Mary", "Jones", "021 555 0101"), Person("Peter", "Smith", "021 555 0202"));
			// The id is looked up by name in the service for the signed-in channel and venue, not
			// read from the form; AnAccountsNameFindsItsIdOnlyWhereItBelongs shows that this
			// lookup gives -1 where the account does not belong.
			return AppConfig.LITE2WEB.GetRow_AccountID(AppConfig.ActiveChannel.IsLiteChannel, pName, AppConfig.ChannelID, AppConfig.ActiveVenueID);
		}

		[Fact]
		public void TravelAgentsAndCompaniesAddsAnAccountWithItsContactPeopleAndShowsItsChanges()
		{
			TestStart.SignIn(TestStart.LiteChannel, TestStart.LiteVenue, TestStart.LiteAdmin);
			int lID = AddAccount("Sunshine Travel", "Travel Agent");
			SulAccountsForm lList = new SulAccountsForm();
			lList.Show();
			Assert.Equal(new[] { "Sunshine Travel" }, Rows(lList, "listViewAccounts"));
			Pick(lList, "listViewAccounts", "Sunshine Travel");
			Run(() => Call(lList, "buttonEdit_Click"), f =>
			{
				// The edit dialog lists both contact people that AddAccount made, in the order
				// they were added.
				Assert.Equal(new[] { "Mary Jones", "Peter Smith" }, Rows(f, "listViewContacts"));
				Type(f, "textBoxCity", "Stellenbosch");
				Call(f, "buttonOK_Click");
			});
			// Column 3 of the accounts list shows the city. The list is read from the same
			// instance that opened the edit, so the edit must refresh the list in place.
			Assert.Equal(new[] { "Stellenbosch" }, Rows(lList, "listViewAccounts", 3));
			// The person added through the account dialog is linked to the account in the service,
			// and is found by the account id and the person's full name.
			Assert.True(AppConfig.LITE2WEB.GetAccountContactRowContactID(lID, "Peter Smith") > 0);
		}

		[Fact]
		public void PeopleContactsAddsFindsAndEditsPeople()
		{
			TestStart.SignIn(TestStart.LiteChannel, TestStart.LiteVenue, TestStart.LiteAdmin);
			SulPeopleContacts lList = new SulPeopleContacts();
			lList.Show();
			// Both Add presses run in one action; each opens a person dialog, answered in order by
			// John Walker and then Anna Visser.
			Run(() => { Call(lList, "buttonAdd_Click"); Call(lList, "buttonAdd_Click"); }, Person("John", "Walker", "011 444 1000"), Person("Anna", "Visser", "012 333 2000"));
			// Anna comes first although John was added first, so the list is not in the order of
			// adding.
			Assert.Equal(new[] { "Anna Visser", "John Walker" }, Rows(lList, "listViewContacts"));
			// Typing in the find box filters the list without a button press, and case is ignored:
			// "walk" keeps only John Walker.
			Type(lList, "textBoxFind", "walk");
			Assert.Equal(new[] { "John Walker" }, Rows(lList, "listViewContacts"));
			Pick(lList, "listViewContacts", "John Walker");
			Run(() => Call(lList, "buttonEdit_Click"), f => { Assert.Equal("011 444 1000", Get<TextBox>(f, "textBoxTellWork").Text); Type(f, "textBoxLastName", "Walters"); Call(f, "buttonOK_Click"); });
			// Clearing the find box shows everyone again, now with the edited surname.
			Type(lList, "textBoxFind", "");
			Assert.Equal(new[] { "Anna Visser", "John Walters" }, Rows(lList, "listViewContacts"));
		}

		[Fact]
		public void PickersReturnWhatWasChosen()
		{
			// Signed in to the CRS channel; the two accounts are of different types so that each
			// picker's type filter can be seen.
			TestStart.SignIn(TestStart.CrsChannel, TestStart.CrsVenue, TestStart.CrsAdmin);
			int lID = AddAccount("Sunshine Travel", "Company");
			AddAccount("Globe Tours", SulAccountForm.IntTourOperator);

			SulAccountsSelectForm lAccounts = new SulAccountsSelectForm(AccountType.Companies);
			Run(() => lAccounts.ShowDialog(), f =>
			{
				// The companies picker puts "<Guest>" first and leaves out the tour operator
				// account.
				Assert.Equal(new[] { "<Guest>", "Sunshine Travel" }, Rows(f, "listViewAccounts"));
				Pick(f, "listViewAccounts", "Sunshine Travel");
				Pick(f, "listViewContacts", "Peter Smith");
				Call(f, "buttonOK_Click");
			});
			Assert.Equal(DialogResult.OK, lAccounts.DialogResult);
			Assert.Equal("Sunshine Travel", lAccounts.AccountName);
			Assert.Equal(lID, lAccounts.Row_AccountID);
			// The contact picked comes first in AccountContacts, ahead of Mary Jones, who was
			// added first.
			Assert.Equal(new[] { "Peter Smith", "Mary Jones" }, lAccounts.AccountContacts.Cast<AccountContactsInfo>().Select(c => c.Cname));

			SulAccountsSelectForm lOperators = new SulAccountsSelectForm(AccountType.InternationalTourOperators);
			// The international tour operator picker lists only Globe Tours, with no "<Guest>"
			// row.
			Run(() => lOperators.ShowDialog(), f => { Assert.Equal(new[] { "Globe Tours" }, Rows(f, "listViewAccounts")); Pick(f, "listViewAccounts", "Globe Tours"); Call(f, "buttonOK_Click"); });
			Assert.Equal("Globe Tours", lOperators.AccountName);

			SulAccountContactsSelectForm lPeople = new SulAccountContactsSelectForm(lID);
			Run(() => lPeople.ShowDialog(), f => { Pick(f, "listViewContacts", "Peter Smith"); Call(f, "buttonOK_Click"); });
			// The picked contact's info carries the name, the work phone and the contact's id as
			// the service knows it.
			Assert.Equal("Peter Smith", lPeople.info.Cname);
			Assert.Equal("021 555 0202", lPeople.info.Tell);
			Assert.Equal(AppConfig.LITE2WEB.GetAccountContactRowContactID(lID, "Peter Smith"), lPeople.info.Crow_contactID);

			// With -1 as contact id and an account id, the dialog makes a new contact and links it
			// to that account, as the lookup by account and name shows.
			SulSearchContactForm lNew = new SulSearchContactForm(-1, lID);
			Run(() => lNew.ShowDialog(), Person("Lisa", "Brown", "021 555 0303"));
			Assert.Equal(lNew.Contact.Row_ContactID, AppConfig.LITE2WEB.GetAccountContactRowContactID(lID, "Lisa Brown"));

			SulSearchContactForm lMore = new SulSearchContactForm(lNew.Contact.Row_ContactID, lID);
			Run(() => lMore.ShowDialog(), f => { Type(f, "textBoxTellWork", "021 555 0333"); Call(f, "buttonOK_Click"); });
			// Opened on an existing contact, saving keeps that contact's id instead of making
			// another.
			Assert.Equal(lNew.Contact.Row_ContactID, lMore.Contact.Row_ContactID);
			// Built without being shown and with no account, the form still loads the contact, so
			// the saved phone can be read back.
			Assert.Equal("021 555 0333", new SulSearchContactForm(lNew.Contact.Row_ContactID, -1).Contact.TellWork);

			// The parameterless form searches all contacts; "brown" finds Lisa Brown whatever the
			// case.
			SulSearchContactForm lGuest = new SulSearchContactForm();
			Run(() => lGuest.ShowDialog(), f => { Type(f, "textBoxFind", "brown"); Assert.Equal(new[] { "Lisa Brown" }, Rows(f, "listViewContacts")); Pick(f, "listViewContacts", "Lisa Brown"); Call(f, "buttonOK_Click"); });
			Assert.Equal(lNew.Contact.Row_ContactID, lGuest.Contact.Row_ContactID);
		}

		[Fact]
		public void AnAccountsNameFindsItsIdOnlyWhereItBelongs()
		{
			TestStart.SignIn(TestStart.LiteChannel, TestStart.LiteVenue, TestStart.LiteAdmin);
			int lID = AddAccount("Sunshine Travel", "Company");
			// The lookup by name trims spaces and ignores case.
			Assert.Equal(lID, AppConfig.LITE2WEB.GetRow_AccountID(true, " sunshine travel ", 1, 1));
			Assert.Equal("Sunshine Travel", AppConfig.LITE2WEB.GetAccountName(lID));
			// "<Guest>" is not an account, so the lookup gives -1.
			Assert.Equal(-1, AppConfig.LITE2WEB.GetRow_AccountID(true, "<Guest>", 1, 1));
			// With the flag false and channel 2, venue 2, the account is not found: it is found
			// only where it was made.
			Assert.Equal(-1, AppConfig.LITE2WEB.GetRow_AccountID(false, "Sunshine Travel", 2, 2));

			// The answer tries a name that differs only in case, then a blank one, and then closes
			// the dialog itself, so neither name is saved.
			List<string> lSeen = Run(() => new SulAccountForm(AccountType.Company).ShowDialog(),
				f => { Type(f, "textBoxName", "SUNSHINE TRAVEL"); Call(f, "buttonOK_Click"); Type(f, "textBoxName", " "); Call(f, "buttonOK_Click"); f.Close(); });
			// The first line is the account form's own; its text after "New account" varies, so it
			// is cut to a fixed prefix before comparing. "SUNSHINE TRAVEL" counts as a duplicate
			// because the name check ignores case.
			Assert.Equal(new[] { "New account: ", "Lordalia: There is already an account called \"SUNSHINE TRAVEL\".", "Lordalia: Please enter the account's name." }, lSeen.Select(s => s.StartsWith("New account") ? "New account: " : s));
			// Still one account: neither refused name was saved.
			Assert.Single(Rows(new SulAccountsForm(), "listViewAccounts"));
		}

		[Fact]
		public void ClosedWithoutOkTheEditScreensAnswerAbortAndSaveNothing()
		{
			TestStart.SignIn(TestStart.LiteChannel, TestStart.LiteVenue, TestStart.LiteAdmin);
			// -1 and -1: a new contact linked to no account.
			SulSearchContactForm lContact = new SulSearchContactForm(-1, -1);
			// After the refused OK a first name is typed, but the form is then closed without OK.
			List<string> lSeen = Run(() => lContact.ShowDialog(), f => { Type(f, "textBoxLastName", ""); Call(f, "buttonOK_Click"); Type(f, "textBoxFirstName", "Zoe"); f.Close(); });
			Assert.Contains("Lordalia: Please enter the contact's name.", lSeen);
			// Closing without OK answers Abort rather than Cancel, and the contact id stays -1.
			Assert.Equal(DialogResult.Abort, lContact.DialogResult);
			Assert.Equal(-1, lContact.Contact.Row_ContactID);
			Assert.Empty(Rows(new SulPeopleContacts(), "listViewContacts"));

			SulAccountForm lAccount = new SulAccountForm(AccountType.IntOperator);
			// A contact is added with an empty work phone, then the account form is closed without
			// OK.
			Run(() => lAccount.ShowDialog(), f => { Type(f, "textBoxName", "Globe Tours"); Call(f, "buttonAddContact_Click"); f.Close(); }, Person("Mary", "Jones", ""));
			Assert.Equal(DialogResult.Abort, lAccount.DialogResult);
			Assert.Equal(-1, lAccount.Row_AccountID);
			// Nothing was saved under that name, neither the account nor with it the contact added
			// inside it.
			Assert.Equal(-1, AppConfig.LITE2WEB.GetRow_AccountID(true, "Globe Tours", 1, 1));
		}

		[Fact]
		public void AnAccountsRateNamesAreKeptPerVenueWithTheirDefault()
		{
			TestStart.SignIn(TestStart.CrsChannel, TestStart.CrsVenue, TestStart.CrsAdmin);
			int lID = AddAccount("Sunshine Travel", "Company");
			// A new account has no rate names at this venue.
			Assert.Empty(rates());
			// Choosing the second entry of the default rate combo gives rate name 2, marked
			// default, in the result.
			Run(() => new SulAccountForm(lID).ShowDialog(), f => { Get<ComboBox>(f, "comboBoxDefaultRate").SelectedIndex = 1; Call(f, "buttonOK_Click"); });
			Assert.Equal(new[] { "2 default" }, rates());
			// At venue 3 the account starts without venue 2's rates; checking the first rate there
			// adds rate name 3, not marked default.
			SdlCache.SetActiveVenue(3);
			Run(() => new SulAccountForm(lID).ShowDialog(), f => { Get<CheckedListBox>(f, "checkedListBoxRates").SetItemChecked(0, true); Call(f, "buttonOK_Click"); });
			Assert.Equal(new[] { "3" }, rates());
			// Back at venue 2 the list is as before, so an account's rate names are kept per
			// venue.
			SdlCache.SetActiveVenue(2);
			Assert.Equal(new[] { "2 default" }, rates());
		}

		/// <summary>
		/// Reads the account's rate names for the active channel and venue. When the service
		/// returns false, nothing was sent and the result is empty; otherwise each entry is its
		/// rate name id, followed by " default" when it is the default, e.g. "2 default".
		/// </summary>
		static string[] rates()
		{
			byte[] lBuffer = null;
			if (!AppConfig.LITE2WEB.GetAccountRateNamesForReser("Sunshine Travel", AppConfig.ChannelID, AppConfig.ActiveVenueID, false, ref lBuffer)) return new string[0];
			return ((List<SdlAccount.AccountRateNames>)new BinaryFormatter().Deserialize(new MemoryStream(lBuffer))).Select(r => r.RateNameID + (r.IsDefault ? " default" : "")).ToArray();
		}
	}
}
