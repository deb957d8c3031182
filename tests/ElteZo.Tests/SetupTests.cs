/*
 * Drives the setup screens directly. Forms are built, their controls found by name with Get and
 * set with Fill, and private click handlers invoked by reflection through Call, while Dialogs.Run
 * collects the messages raised and answers nested dialogs. Saved results are read back through
 * AppConfig.LITE2WEB loads, SdlCache, or the service's private mStore lists via Stored. Each test
 * begins with TestStart.SignIn, because what a form loads and saves depends on whether a Lite or
 * CRS channel is active.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Reflection;
using System.Runtime.Serialization.Formatters.Binary;
using System.Security;
using System.Windows.Forms;
using SdlDefault;
using SPMS2CRS;
using Xunit;

namespace ElteZo.Tests
{
	public class SetupTests
	{
		const BindingFlags Private = BindingFlags.NonPublic | BindingFlags.Instance;

		static void Call(object pForm, string pHandler, EventArgs pArgs = null)
		{
			// Handlers get a null sender and EventArgs.Empty when no args are given. An unknown
			// name makes GetMethod return null and the call throw, and exceptions inside the
			// handler arrive wrapped in TargetInvocationException.
			pForm.GetType().GetMethod(pHandler, Private).Invoke(pForm, new object[] { null, pArgs ?? EventArgs.Empty });
		}

		static T Get<T>(Control pForm, string pName) where T : Control
		{
			// Searches every nested control, and First throws when no control of type T carries
			// the name.
			return Dialogs.AllControls(pForm).OfType<T>().First(c => c.Name == pName);
		}

		static Action<Form> Fill(params string[] pNameTextPairs)
		{
			// Sets Text directly, with no key events; pairs are name then text, so an odd count
			// throws on the last name.
			return f => { for (int i = 0; i < pNameTextPairs.Length; i += 2) Get<Control>(f, pNameTextPairs[i]).Text = pNameTextPairs[i + 1]; };
		}

		static void Click(Control pForm, string pButton)
		{
			Get<Button>(pForm, pButton).PerformClick();
		}

		static T Load<T>(Func<byte[], byte[]> pLoad)
		{
			// The loader is handed a null buffer and must return the one it filled by ref, the
			// pattern Venue and the channel load follow.
			return (T)new BinaryFormatter().Deserialize(new MemoryStream(pLoad(null)));
		}

		static SdlVenue Venue(int pID)
		{
			return Load<SdlVenue>(b => { AppConfig.LITE2WEB.LoadVenue(pID, ref b); return b; });
		}

		static List<T> Stored<T>(string pList)
		{
			// Reaches the service's private mStore object and then one of its public list fields
			// by name, to see rows the forms saved without a load call.
			object lStore = AppConfig.LITE2WEB.GetType().GetField("mStore", Private).GetValue(AppConfig.LITE2WEB);
			return (List<T>)lStore.GetType().GetField(pList).GetValue(lStore);
		}

		static string Xlsx(params object[][] pRows)
		{
			string lFile = Path.Combine(AppConfig.LocalFolder, "import.xlsx");
			const string lMain = "http://schemas.openxmlformats.org/", lRel = lMain + "package/2006/relationships";
			// Strings become inline-string cells escaped with SecurityElement.Escape, and other
			// values value cells from their ToString. Cells carry no reference, so they fill
			// columns in row order, and an empty string still takes up a column.
			string lSheet = string.Concat(pRows.Select(r => "<row>" + string.Concat(r.Select(v => v is string ? "<c t=\"inlineStr\"><is><t>" + SecurityElement.Escape((string)v) + "</t></is></c>" : "<c><v>" + v + "</v></c>")) + "</row>"));
			// ZipFile.Open in Create mode fails if the file exists, which is why the import test
			// deletes the first workbook before writing the second. The parts link the content
			// types, the package's relationship to the workbook and the workbook's relationship to
			// its single sheet.
			using (ZipArchive lZip = ZipFile.Open(lFile, ZipArchiveMode.Create))
				foreach (string[] lPart in new[] {
					new[] { "[Content_Types].xml", "<Types xmlns=\"" + lMain + "package/2006/content-types\"><Default Extension=\"rels\" ContentType=\"application/vnd.openxmlformats-package.relationships+xml\"/><Default Extension=\"xml\" ContentType=\"application/xml\"/><Override PartName=\"/xl/workbook.xml\" ContentType=\"application/vnd.openxmlformats-officedocument.spreadsheetml.sheet.main+xml\"/><Override PartName=\"/xl/worksheets/sheet1.xml\" ContentType=\"application/vnd.openxmlformats-officedocument.spreadsheetml.worksheet+xml\"/></Types>" },
					new[] { "_rels/.rels", "<Relationships xmlns=\"" + lRel + "\"><Relationship Id=\"r1\" Type=\"" + lMain + "officeDocument/2006/relationships/officeDocument\" Target=\"xl/workbook.xml\"/></Relationships>" },
					new[] { "xl/workbook.xml", "<workbook xmlns=\"" + lMain + "spreadsheetml/2006/main\" xmlns:r=\"" + lMain + "officeDocument/2006/relationships\"><sheets><sheet name=\"Sheet1\" sheetId=\"1\" r:id=\"r1\"/></sheets></workbook>" },
					new[] { "xl/_rels/workbook.xml.rels", "<Relationships xmlns=\"" + lRel + "\"><Relationship Id=\"r1\" Type=\"" + lMain + "officeDocument/2006/relationships/worksheet\" Target=\"worksheets/sheet1.xml\"/></Relationships>" },
					new[] { "xl/worksheets/sheet1.xml", "<worksheet xmlns=\"" + lMain + "spreadsheetml/2006/main\"><sheetData>" + lSheet + "</sheetData></worksheet>" } })
					using (StreamWriter lWriter = new StreamWriter(lZip.CreateEntry(lPart[0]).Open()))
						lWriter.Write(lPart[1]);
			return lFile;
		}

		[Fact]
		public void SettingsSaveTheVenueOnLiteAndTheChannelOnCrsAfterRefusingALevyWithoutAName()
		{
			TestStart.SignIn(TestStart.LiteChannel, TestStart.LiteVenue, TestStart.LiteAdmin);
			SulSetupForm lForm = new SulSetupForm();
			Get<CheckBox>(lForm, "checkBoxApplyLevy2").Checked = true;
			// With Levy 2 applied but unnamed, saving stops at the name message and nothing else
			// is reported.
			Assert.Equal(new[] { "Lordalia: Levy 2 name must be specified !" }, Dialogs.Run(() => Call(lForm, "buttonSaveAndClose_Click")));
			Get<CheckBox>(lForm, "checkBoxApplyLevy2").Checked = false;
			Get<TextBox>(lForm, "Child1TextBox").Text = "Infant";
			// The AddToRatePriceRadioButton choice is expected to save Levy1RateType as
			// AllInclusive, and the postal country comes back as its ID.
			Get<RadioButton>(lForm, "AddToRatePriceRadioButton").Checked = true;
			Get<SulAddress>(lForm, "sulAddressPostal").initialise(new SulAddress.AddressStruct { Address = "PO Box 7", City = "Hermanus", Code = "7200", Country = "Namibia", Province = "" });
			Assert.Equal(new[] { "Lordalia: Venue saved successfully" }, Dialogs.Run(() => Call(lForm, "buttonSaveAndClose_Click")));
			SdlVenue lVenue = Venue(TestStart.LiteVenue);
			Assert.Equal(new object[] { "Infant", (int)SulLevyRateType.AllInclusive, "PO Box 7", "Hermanus", "7200", 2 }, new object[] { lVenue.Child1Text, lVenue.Levy1RateType, lVenue.PostalAddress, lVenue.PostalCity, lVenue.PostalCode, lVenue.PostalCountryID });

			// On CRS the form titles itself CRS Settings and saves the channel, while the child
			// text still reaches the CRS venue.
			TestStart.SignIn(TestStart.CrsChannel, TestStart.CrsVenue, TestStart.CrsAdmin);
			lForm = new SulSetupForm();
			Assert.Equal("CRS Settings", lForm.Text);
			Get<TextBox>(lForm, "textBoxCompanyInvoiceName").Text = "Lordalia CRS Ltd";
			Get<TextBox>(lForm, "Child1TextBox").Text = "Baby";
			Assert.Equal(new[] { "Lordalia: Channel saved successfully" }, Dialogs.Run(() => Call(lForm, "buttonSaveAndClose_Click")));
			Assert.Equal("Lordalia CRS Ltd", Load<SdlChannel>(b => { AppConfig.LITE2WEB.LoadChannel(TestStart.CrsChannel, ref b); return b; }).CompanyInvoiceName);
			Assert.Equal("Baby", Venue(TestStart.CrsVenue).Child1Text);
		}

		[Fact]
		public void SettingsButtonsOpenEachSetupTableToAddAndRenameItems()
		{
			TestStart.SignIn(TestStart.LiteChannel, TestStart.LiteVenue, TestStart.LiteAdmin);
			SulSetupForm lForm = new SulSetupForm();
			// Each entry pairs a setup handler with a reader of the cache list it edits, so the
			// expected list can be built before the dialog runs.
			var lTables = new (string Button, Func<IEnumerable<string>> Names)[] {
				("buttonContactText1Setup_Click", () => SdlCache.ContactText1.Select(t => t.Name)),
				("buttonContactText2Setup_Click", () => SdlCache.ContactText2.Select(t => t.Name)),
				("buttonReservationTextSetup_Click", () => SdlCache.ReservationTexts.Select(t => t.Name)),
				("buttonBusSourceSetup_Click", () => SdlCache.Referrals.Select(t => t.Name)) };
			foreach (var lTable in lTables)
			{
				List<string> lExpected = lTable.Names().ToList();
				// The first item is renamed, and " Added " is expected back trimmed as Added at
				// the end of the list.
				lExpected[0] = "Renamed";
				lExpected.Add("Added");
				Dialogs.Run(() => Call(lForm, lTable.Button), f =>
				{
					Get<ListBox>(f, "listBoxItems").SelectedIndex = 0;
					Fill("textBoxName", "Renamed")(f);
					Click(f, "buttonSave");
					Click(f, "buttonNew");
					Fill("textBoxName", " Added ")(f);
					Click(f, "buttonSave");
					f.Close();
				});
				Assert.Equal(lExpected, lTable.Names());
			}
			SulTableSetupForm lTableForm = new SulTableSetupForm(TableSetupType.Referral);
			Get<TextBox>(lTableForm, "textBoxName").Text = " ";
			// A blank name is refused, and so is a name differing only in case from an existing
			// one; the list keeps the three referrals left by the loop.
			Assert.Equal(new[] { "Lordalia: Please enter a name !" }, Dialogs.Run(() => Call(lTableForm, "buttonSave_Click")));
			Get<TextBox>(lTableForm, "textBoxName").Text = "added";
			Assert.Equal(new[] { "Lordalia: added is already in the list !" }, Dialogs.Run(() => Call(lTableForm, "buttonSave_Click")));
			Assert.Equal(3, SdlCache.Referrals.Length);
		}

		[Fact]
		public void ImportMapsTheSheetsColumnsToContactsAndCompanies()
		{
			TestStart.SignIn(TestStart.LiteChannel, TestStart.LiteVenue, TestStart.LiteAdmin);
			SulSetupForm lForm = new SulSetupForm();
			OpenFileDialog lDialog = (OpenFileDialog)typeof(SulSetupForm).GetField("OpenFileDialog", Private).GetValue(lForm);
			// Row 1 is a full contact with stay dates, row 2 is empty, row 3 has names only and
			// row 4 has a year-first arrival. The numeric phone becomes a value cell.
			lDialog.FileName = Xlsx(new object[] { "Mary", "Smith", 821234567, "021 111", "021 112", "021 333", "mary@example.com", "12 Beach Rd", "", "Sea Point", "Cape Town", "8005", "15/06/2027", "17/06/2027", "Room 1" },
				new object[] { "", "", "", "" }, new object[] { "John", "Doe" }, new object[] { "Sipho", "Dlamini", "", "", "", "", "", "", "", "", "", "", "2027/06/20", "22/06/2027", "Room 2" });
			// The dialog's Tag chooses which import OpenFileDialog_FileOk runs.
			lDialog.Tag = "ImportContacts";
			// Contacts already stored are counted so the imported ones can be read from that index
			// on.
			int lSeeded = Stored<SdlContact>("Contacts").Count;
			Assert.Equal(new[] { "Lordalia: Import Completed" }, Dialogs.Run(() => Call(lForm, "OpenFileDialog_FileOk", new CancelEventArgs())));
			SdlContact lMary = Stored<SdlContact>("Contacts")[lSeeded];
			// The address joins the street, suburb, city and code columns with line breaks and
			// skips the empty column between them; carriage returns are removed before comparing.
			Assert.Equal(new[] { "Mary", "Smith", "821234567", "021 111", "021 112", "021 333", "mary@example.com", "12 Beach Rd\nSea Point\nCape Town\n8005" },
				new[] { lMary.FirstName, lMary.LastName, lMary.Cell, lMary.TellHome, lMary.FaxHome, lMary.TellWork, lMary.Email, lMary.Address.Replace("\r", "") });
			// The empty row makes no contact, while the name-only row and the row with the
			// year-first arrival still do.
			Assert.Equal(new[] { "Smith", "Doe", "Dlamini" }, Stored<SdlContact>("Contacts").Skip(lSeeded).Select(c => c.LastName).ToArray());
			SdlReservation lStay = Stored<SdlReservation>("Reservations").Single(r => !r.IsTempStorage);
			// Only the first row produces a stored reservation. It is under that contact, with the
			// room and type joined as the type name, the two dates and a deposit percentage of 50.
			Assert.Equal(new object[] { lMary.Row_ContactID, "Room 1 - Double", new DateTime(2027, 6, 15), new DateTime(2027, 6, 17), 50f },
				new object[] { lStay.CRSContactID, lStay.ProductTypeName, lStay.DateArrival, lStay.DateDeparture, lStay.DepositPerc });

			File.Delete(lDialog.FileName);
			lDialog.FileName = Xlsx(new object[] { "Acme Travel", "021 000", "021 001", "info@acme.example", "1 Long St", "Cape Town" });
			lDialog.Tag = "ImportCompanies";
			Dialogs.Run(() => Call(lForm, "OpenFileDialog_FileOk", new CancelEventArgs()));
			SdlAccount lAcme = Stored<SdlAccount>("Accounts").Single();
			Assert.Equal(new[] { "Acme Travel", "Company", "1 Long St\nCape Town" }, new[] { lAcme.CompanyName, lAcme.Type, lAcme.PostalAddress.Replace("\r", "") });
			// Overwriting the same file with plain text makes the import report a failure message
			// instead of throwing.
			File.WriteAllText(lDialog.FileName, "not a spreadsheet");
			Assert.StartsWith("Lordalia: Import failed: ", Dialogs.Run(() => Call(lForm, "OpenFileDialog_FileOk", new CancelEventArgs())).Single());
		}

		[Fact]
		public void RoomsAddATypeGiveItRoomsOrderAndRenameThemAndRemoveTheEmptiedType()
		{
			TestStart.SignIn(TestStart.LiteChannel, TestStart.LiteVenue, TestStart.LiteAdmin);
			SulRoomTypesForm lForm = new SulRoomTypesForm();
			lForm.Show();
			ListView lList = Get<ListView>(lForm, "listViewRoomTypes");
			// Each row reads sub-items 1, 3 and 4: type name, maximum guests and number of rooms.
			Func<string[]> lRows = () => lList.Items.Cast<ListViewItem>().Select(i => i.SubItems[1].Text + " " + i.SubItems[3].Text + " " + i.SubItems[4].Text).ToArray();
			Dialogs.Run(() => Call(lForm, "buttonAdd_Click"), f =>
			{
				Fill("textBoxName", "Suite")(f);
				// The new type takes up to 3 guests and becomes the third row, which the
				// allocation below works on.
				Get<NumericUpDown>(f, "numericUpDownMaxPax").Value = 3;
				Click(f, "buttonSave");
			});
			lList.Items[2].Selected = true;
			Dialogs.Run(() => Call(lForm, "buttonAllocateRooms_Click"), f =>
			{
				// The room at index 2 of the other rooms is moved to the new type and a new room
				// is added to it, giving it two rooms.
				Get<ListBox>(f, "listBoxOtherRooms").SelectedIndex = 2;
				Click(f, "buttonAllocate");
				Fill("textBoxRoomName", "Room 4")(f);
				Click(f, "buttonAddRoom");
				f.Close();
			});
			Assert.Equal(new[] { "Double 2 2", "Family 4 0", "Suite 3 2" }, lRows());
			// The room at index 3 is moved up one place and the order saved.
			Dialogs.Run(() => Call(lForm, "buttonRoomSequence_Click"), f => { Get<ListBox>(f, "listBoxRooms").SelectedIndex = 3; Click(f, "buttonUp"); Click(f, "buttonSave"); });
			Dialogs.Run(() => Call(lForm, "buttonChangeRooms_Click"), f =>
			{
				Get<ListView>(f, "listViewRooms").Items[2].Selected = true;
				Fill("textBoxName", "Garden Room")(f);
				Click(f, "buttonSave");
				f.Close();
			});
			// Four rooms remain with Garden Room third and Room 4 gone, so the room that moved up
			// is the one renamed.
			Assert.Equal(new[] { "Room 1", "Room 2", "Garden Room", "Room 3" }, SdlCache.Rooms.Select(r => r.ProductName).ToArray());
			// GetProductID and GetProductName map the new name both ways, showing the cache holds
			// the rename.
			Assert.Equal("Garden Room", SdlCache.GetProductName(SdlCache.GetProductID("Garden Room")));
			lList.Items[1].Selected = true;
			// Family, which has no rooms, is removed once Yes answers the confirmation.
			Dialogs.Run(() => Call(lForm, "buttonRemove_Click"), Dialogs.Click("Yes"));
			Assert.Equal(new[] { "Double 2 2", "Suite 3 2" }, lRows());
			lForm.Close();
		}

		[Fact]
		public void RoomTypeWithRoomsStaysAndRoomNamesMustBeGivenAndUnique()
		{
			TestStart.SignIn(TestStart.LiteChannel, TestStart.LiteVenue, TestStart.LiteAdmin);
			SulRoomTypesForm lForm = new SulRoomTypesForm();
			lForm.Show();
			Get<ListView>(lForm, "listViewRoomTypes").Items[1].Selected = true;
			// A type with rooms is refused, and both room types remain.
			Assert.StartsWith("Semper: You may not remove room types with rooms", Dialogs.Run(() => Call(lForm, "buttonRemove_Click")).Single());
			Assert.Equal(2, SdlCache.RoomTypes.Length);
			lForm.Close();

			SulAllocateRoomsForm lAllocate = new SulAllocateRoomsForm(SdlCache.RoomTypes[1].RoomTypeID);
			// A room name is required and compared without case, so room 1 clashes with Room 1.
			Assert.Equal(new[] { "Lordalia: Please enter the new room's name !" }, Dialogs.Run(() => Call(lAllocate, "buttonAddRoom_Click")));
			Get<TextBox>(lAllocate, "textBoxRoomName").Text = "room 1";
			Assert.Equal(new[] { "Lordalia: A room named room 1 already exists !" }, Dialogs.Run(() => Call(lAllocate, "buttonAddRoom_Click")));
			SulRoomsEdit lEdit = new SulRoomsEdit();
			lEdit.Show();
			Get<ListView>(lEdit, "listViewRooms").Items[0].Selected = true;
			Get<TextBox>(lEdit, "textBoxName").Text = "Room 2";
			// Renaming a room to another room's name is refused, so all three names stay as they
			// were.
			Assert.Equal(new[] { "Lordalia: A room named Room 2 already exists !" }, Dialogs.Run(() => Call(lEdit, "buttonSave_Click")));
			lEdit.Close();
			Assert.Equal(new[] { "Room 1", "Room 2", "Room 3" }, SdlCache.Rooms.Select(r => r.ProductName).ToArray());
		}

		[Fact]
		public void ExtraProductsAddATypeWithProductsButNoUnnamedOrAccommodationTypeNorRepeatedCode()
		{
			TestStart.SignIn(TestStart.LiteChannel, TestStart.LiteVenue, TestStart.LiteAdmin);
			SulProductTypes lForm = new SulProductTypes();
			lForm.Show();
			// Only the Extra Product type is listed at first.
			Assert.Equal(new[] { "Extra Product" }, Get<ListBox>(lForm, "listBoxTypes").Items.Cast<AppConfig.ComboBoxItem>().Select(i => i.DisplayText).ToArray());
			// An empty type name and accommodation are each refused with a single message.
			foreach (string lMistake in new[] { "", "accommodation" })
			{
				Get<TextBox>(lForm, "textBoxType").Text = lMistake;
				Assert.Single(Dialogs.Run(() => Call(lForm, "buttonSaveType_Click")));
			}
			Call(lForm, "buttonNewType_Click");
			Fill("textBoxType", "Spa")(lForm);
			Get<CheckBox>(lForm, "checkBoxLevy1").Checked = true;
			Call(lForm, "buttonSaveType_Click");
			foreach (string lCode in new[] { "Massage", "Facial" })
			{
				Call(lForm, "buttonNewProduct_Click");
				Fill("textBoxCode", lCode, "textBoxDescription", lCode + " treatment")(lForm);
				Call(lForm, "buttonSaveProduct_Click");
			}
			// A code already used by an existing product, breakfast here, is refused.
			Get<TextBox>(lForm, "textBoxCode").Text = "breakfast";
			Assert.Equal(new[] { "Lordalia: The product breakfast already exists !" }, Dialogs.Run(() => Call(lForm, "buttonSaveProduct_Click")));
			lForm.Close();

			// Product types are reloaded so the cache shows what the form saved.
			SdlCache.ReloadProductTypes();
			SdlProductType lSpa = SdlCache.ProductTypes.Single(t => t.Type == "Spa");
			// Spa is stored taxed, with Levy 1 only and for the Lite venue, and its products are
			// kept in the order added. A product takes Levy 1 from its type.
			Assert.Equal(new object[] { true, true, false, TestStart.LiteVenue }, new object[] { lSpa.Taxed, lSpa.Levy1Applied, lSpa.Levy2Applied, lSpa.VenueID });
			Assert.Equal(new[] { "Massage", "Facial" }, SdlCache.Products.Where(p => p.ProductTypeID == lSpa.ProductTypeID).Select(p => p.Code).ToArray());
			Assert.True(SdlCache.GetLevy1Applied(SdlCache.Products.First(p => p.Code == "Facial").ProductID));
		}

		[Fact]
		public void EmployeesAreAddedToTheVenueOrOnCrsToTheChannelsVenues()
		{
			TestStart.SignIn(TestStart.LiteChannel, TestStart.LiteVenue, TestStart.LiteAdmin);
			SulUsers lForm = new SulUsers();
			// Saving with no name is refused; the admin box marks the second new employee as
			// admin.
			Assert.Equal(new[] { "Lordalia: Please enter the employee's name !" }, Dialogs.Run(() => Call(lForm, "buttonSave_Click")));
			Fill("textBoxName", "Dan Desk")(lForm);
			Call(lForm, "buttonSave_Click");
			Fill("textBoxName", "Eva Manager")(lForm);
			Get<CheckBox>(lForm, "checkBoxAdmin").Checked = true;
			Call(lForm, "buttonSave_Click");
			Func<SulUsers, string[]> lRows = f => Get<ListView>(f, "listViewUsers").Items.Cast<ListViewItem>().Select(i => i.Text + " " + i.SubItems[1].Text).ToArray();
			// A new form lists the seeded employees and the two added ones, with Yes or No for
			// admin rights.
			Assert.Equal(new[] { "Anna Admin Yes", "Cleo Clerk No", "Dan Desk No", "Eva Manager Yes" }, lRows(new SulUsers()));

			// An employee saved while signed in to venue 3 of the CRS channel is still listed
			// after the active venue switches to the CRS venue, so CRS employees belong to the
			// channel's venues.
			TestStart.SignIn(TestStart.CrsChannel, 3, TestStart.CrsAdmin);
			lForm = new SulUsers();
			Fill("textBoxName", "Fay Frontdesk")(lForm);
			Call(lForm, "buttonSave_Click");
			SdlCache.SetActiveVenue(TestStart.CrsVenue);
			Assert.Equal(new[] { "Carl CRS Yes", "Fay Frontdesk No" }, lRows(new SulUsers()));
		}

		[Fact]
		public void InternetSettingsSaveTheWebsitePolicyAndInternetRatesButNeedAWebsiteForThem()
		{
			TestStart.SignIn(TestStart.LiteChannel, TestStart.LiteVenue, TestStart.LiteAdmin);
			SuhInternetForm lForm = new SuhInternetForm();
			CheckedListBox lRates = Get<CheckedListBox>(lForm, "checkedListBoxRates");
			lRates.SetItemChecked(0, true);
			Fill("textBoxWebsite", " ", "textBoxPolicy", "No refunds.")(lForm);
			// A blank website is refused while a rate is checked.
			Assert.Equal(new[] { "Lordalia: Please enter the website the internet rates are booked on !" }, Dialogs.Run(() => Call(lForm, "buttonSave_Click")));
			Fill("textBoxWebsite", "book.example.com")(lForm);
			Call(lForm, "buttonSave_Click");
			SdlVenue lVenue = Venue(TestStart.LiteVenue);
			Assert.Equal(new[] { "book.example.com", "No refunds." }, new[] { lVenue.Website, lVenue.WebCancellationPolicy });
			// The checked rate is saved as an internet rate, and a new form shows it checked.
			Assert.True(SdlCache.RateNames.Single().IsInternet);
			Assert.True(Get<CheckedListBox>(new SuhInternetForm(), "checkedListBoxRates").GetItemChecked(0));
		}
	}
}
