/*
 * Drives the room-rate and package wizards and their embedded SulMonthRates grid, then checks the
 * saved month rates through DownloadVenueMonthRates. Private buttons, lists, grids and handlers
 * are reached by reflection through Get and Call. Open shows a wizard without blocking and steps
 * past its add-or-change page. Rates fetches the grid and can fill in its name. Days filters the
 * grid's rows by room type or product, and Stored reads back the RateValues for a rate name and
 * month. Messages come from Dialogs.Run, which returns the texts seen while its action runs.
 */
using System;
using System.Collections.Generic;
using System.Data;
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
	public class RatesTests
	{
		/// <summary>
		/// IDs of the two room types and the two extra products, used to filter grid rows and
		/// stored values.
		/// </summary>
		const int Double = 1, Family = 2, Breakfast = 8, Dinner = 9;

		/// <summary>
		/// Reads a private instance field by name.
		/// </summary>
		static T Get<T>(object pObj, string pName)
		{
			return (T)pObj.GetType().GetField(pName, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(pObj);
		}

		static void Call(object pObj, string pName)
		{
			// Calls a private event handler with a null sender and empty arguments.
			pObj.GetType().GetMethod(pName, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(pObj, new object[] { null, EventArgs.Empty });
		}

		static void Next(Form pWizard)
		{
			Get<Button>(pWizard, "NextButton").PerformClick();
		}

		/// <summary>Opens a wizard as the ribbon does (without blocking) and goes to its add or change step.</summary>
		static T Open<T>(bool pAdd) where T : Form, new()
		{
			T lWizard = new T();
			lWizard.Show();
			Get<RadioButton>(lWizard, pAdd ? "AddRadioButton" : "ChangeRadioButton").Checked = true;
			Next(lWizard);
			return lWizard;
		}

		static void Select(Form pWizard, string pRateText)
		{
			Get<ListView>(pWizard, "RateListView").Items.Cast<ListViewItem>().First(i => i.Text == pRateText).Selected = true;
		}

		static string[] Listed(Form pWizard)
		{
			return Get<ListView>(pWizard, "RateListView").Items.Cast<ListViewItem>().Select(i => i.Text).ToArray();
		}

		static SulMonthRates Rates(Form pWizard, string pName)
		{
			// With a null name the fields are left as they are, so a reopened rate can be read
			// back.
			SulMonthRates lRates = Get<SulMonthRates>(pWizard, "SulMonthRates");
			if (pName != null)
			{
				Get<TextBox>(lRates, "NametextBox").Text = pName;
				Get<TextBox>(lRates, "DescTextBox").Text = pName + " rates";
			}
			return lRates;
		}

		/// <summary>The grid's rows (a day each) of a room type or product.</summary>
		static List<DataRow> Days(SulMonthRates pRates, int pTypeID, int pProductID = 0)
		{
			// Room-type rows have ProductID 0, and product rows have ProductTypeID 0 with the
			// product's ID, as Days(lRates, 0, Breakfast) relies on.
			return Get<DataTable>(pRates, "mRatesDataTable").Rows.Cast<DataRow>().Where(r => (int)r["ProductTypeID"] == pTypeID && (int)r["ProductID"] == pProductID).ToList();
		}

		static void ShowMonth(SulMonthRates pRates, int pMonth, int pYear)
		{
			Get<ComboBox>(pRates, "YearCombo").Text = pYear.ToString();
			// The month combo is zero-based, so month 2 selects index 1.
			Get<ComboBox>(pRates, "MonthCombo").SelectedIndex = pMonth - 1;
		}

		/// <summary>
		/// Each entry is "ComboName=Text": the part before '=' names the combo, the part after it
		/// is the text to set. Select is clicked after all of them are set.
		/// </summary>
		static Action<Form> Choose(params string[] pComboTexts)
		{
			return f =>
			{
				foreach (string lSet in pComboTexts)
					Dialogs.AllControls(f).OfType<ComboBox>().First(c => c.Name == lSet.Split('=')[0]).Text = lSet.Split('=')[1];
				Dialogs.Click("Select")(f);
			};
		}

		/// <summary>
		/// The call gets a null buffer and returns the filled buffer, or null when it failed; null
		/// is passed through without deserializing.
		/// </summary>
		static object Load(Func<byte[], byte[]> pCall)
		{
			byte[] lBuffer = pCall(null);
			return lBuffer == null ? null : new BinaryFormatter().Deserialize(new MemoryStream(lBuffer));
		}

		static SdhRate.RateValues[] Stored(int pRateNameID, int pMonth, int pYear)
		{
			return ((SdhRate)Load(b => AppConfig.LITE2WEB.DownloadVenueMonthRates(AppConfig.ActiveVenueID, AppConfig.ChannelID, pMonth, pYear, pRateNameID, ref b) ? b : null)).mRateVals;
		}

		static int RateNameID(string pName)
		{
			// Single throws unless exactly one cached rate name matches.
			return SdlCache.RateNames.Single(r => r.Name == pName).RateNameID;
		}

		[Fact]
		public void RoomRatesWizardSavesANewRateOnlyWithANameAndShowsItsMonthWhenReopened()
		{
			TestStart.SignIn(TestStart.LiteChannel, TestStart.LiteVenue, TestStart.LiteAdmin);
			// Emptying the cached room types makes the wizard refuse to open; the cache is
			// reloaded afterwards.
			typeof(SdlCache).GetField("mRoomTypes", BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, new SdlRoomType[0]);
			Assert.Equal("Semper: No Room Types found !", Dialogs.Run(() => new RateWizard().ShowDialog()).First()); // the wizard, closing on load, may show for a moment too
			SdlCache.ReloadRoomTypes();
			RateWizard lWizard = Open<RateWizard>(true);
			SulMonthRates lRates = Rates(lWizard, null);
			Assert.Equal(new[] { "Double", "Family" }, Get<ListView>(lRates, "ProductListView").Items.Cast<ListViewItem>().Select(i => i.Text).OrderBy(t => t));
			Days(lRates, Double).ForEach(r => r["Single"] = 800m);
			Days(lRates, Family)[4]["Sharing"] = 1500m;
			// Without a name, the save shows both messages and no "Summer" rate is added.
			Assert.Equal(new[] { "Semper: First specify the name !", "Semper: Rate could not be saved !" }, Dialogs.Run(() => Next(lWizard)));
			Assert.DoesNotContain(SdlCache.RateNames, r => r.Name == "Summer");

			Rates(lWizard, "Summer");
			Assert.Equal(new[] { "Semper: Rate saved successfully !" }, Dialogs.Run(() => Next(lWizard)));
			// A successful save closes the wizard.
			Assert.False(lWizard.Visible);

			lWizard = Open<RateWizard>(false);
			// The change step lists the venue default alongside the new rate.
			Assert.Equal(new[] { "Standard Rate (Venue Default)", "Summer" }, Listed(lWizard));
			Select(lWizard, "Summer");
			Next(lWizard);
			lRates = Rates(lWizard, null);
			Assert.Equal("Summer rates", Get<TextBox>(lRates, "DescTextBox").Text);
			Assert.All(Days(lRates, Double), r => Assert.Equal(800m, r["Single"]));
			// Only day index 4 of the Family type got a sharing price.
			Assert.Equal(new[] { 0m, 0m, 0m, 0m, 1500m, 0m }, Days(lRates, Family).Take(6).Select(r => (decimal)r["Sharing"]));
		}

		[Fact]
		public void PackageWizardSavesTheChosenProductsAndTheirRatesAndDropsAProductDeselectedLater()
		{
			TestStart.SignIn(TestStart.LiteChannel, TestStart.LiteVenue, TestStart.LiteAdmin);
			PackageWizard lWizard = Open<PackageWizard>(true);
			ListView lProducts = Get<ListView>(lWizard, "ProductListView");
			Assert.Equal(new[] { "Semper: Select at least one product !" }, Dialogs.Run(() => Next(lWizard)));
			// Only Breakfast and Dinner are checked, so the rates page gets rows for these two
			// products.
			foreach (ListViewItem lItem in lProducts.Items) lItem.Checked = lItem.Text == "Breakfast" || lItem.Text == "Dinner";
			Next(lWizard);
			SulMonthRates lRates = Rates(lWizard, "Half board");
			Days(lRates, Double).ForEach(r => r["Single"] = 1200m);
			// Next moves from the room-type rates to the product rates, still on the same grid.
			Next(lWizard);
			Days(lRates, 0, Breakfast).ForEach(r => r["Unit"] = 150m);
			Days(lRates, 0, Dinner).ForEach(r => r["Unit"] = 250m);
			// The copy dialog's only checkbox is ticked and the range is set to the shown month,
			// after which the product rates are already stored.
			Dialogs.Run(() => Call(lRates, "CopyButton_Click"), f => { Dialogs.AllControls(f).OfType<CheckBox>().Single().Checked = true; Choose("FromMonthCombo=March", "FromYearCombo=2027", "ToMonthCombo=March", "ToYearCombo=2027")(f); });
			Assert.Equal(new[] { 150m, 250m }, Stored(RateNameID("Half board"), 3, 2027).Where(v => v.mProductID > 0).Select(v => v.mUnit[0]));
			Assert.Empty(Dialogs.Run(() => Next(lWizard)));
			Assert.False(lWizard.Visible);

			lWizard = Open<PackageWizard>(false);
			Assert.Equal(new[] { "Half board" }, Listed(lWizard));
			Select(lWizard, "Half board");
			// Making this rate the default adds the "(Venue Default)" suffix and updates the
			// cached default ID.
			Get<Button>(lWizard, "ReserDefaultRateButton").PerformClick();
			Assert.Equal(new[] { "Half board (Venue Default)" }, Listed(lWizard));
			Assert.Equal(RateNameID("Half board"), SdlCache.DefaultRateNameID);
			Next(lWizard);
			lProducts = Get<ListView>(lWizard, "ProductListView");
			Assert.Equal(new[] { "Breakfast", "Dinner" }, lProducts.CheckedItems.Cast<ListViewItem>().Select(i => i.Text).OrderBy(t => t));
			// Dinner is unchecked, so its rows leave the grid and it is not stored again.
			lProducts.Items.Cast<ListViewItem>().First(i => i.Text == "Dinner").Checked = false;
			Next(lWizard);
			lRates = Rates(lWizard, null);
			Assert.Equal(1200m, Days(lRates, Double)[0]["Single"]);
			Next(lWizard);
			Assert.Equal(150m, Days(lRates, 0, Breakfast)[30]["Unit"]);
			Assert.Empty(Days(lRates, 0, Dinner));
			Next(lWizard);

			// No month was picked on the grid, so the saved rows are read for the current month.
			SdhRate.RateValues[] lStored = Stored(RateNameID("Half board"), DateTime.Today.Month, DateTime.Today.Year);
			Assert.Equal(new[] { Breakfast }, lStored.Where(v => v.mProductID > 0).Select(v => v.mProductID));
			// Every stored value of a package is flagged as one, and its products are priced per
			// unit.
			Assert.True(lStored.All(v => v.mIsPackage));
			Assert.Equal((int)SdhRate.enumRateType.PER_UNIT, lStored.Single(v => v.mProductID == Breakfast).mRateType);
		}

		[Fact]
		public void CopyingAMonthToARangeFillsEachMonthOfTheRangeAndNoOther()
		{
			TestStart.SignIn(TestStart.LiteChannel, TestStart.LiteVenue, TestStart.LiteAdmin);
			SulMonthRates lRates = Rates(Open<RateWizard>(true), "Spring");
			ShowMonth(lRates, 2, 2027);
			Days(lRates, Double).ForEach(r => r["Single"] = 600m);
			// February's last day (index 27) differs, so the copy shows how it spreads into longer
			// months.
			Days(lRates, Double)[27]["Single"] = 700m;
			// The first recorded text is skipped; only the success message may follow it.
			Assert.Equal(new[] { "Semper: Rate successfully copied !" }, Dialogs.Run(() => Call(lRates, "CopyButton_Click"),
				Choose("FromMonthCombo=March", "FromYearCombo=2027", "ToMonthCombo=April", "ToYearCombo=2027"), Dialogs.Click("OK")).Skip(1));

			int lID = RateNameID("Spring");
			Assert.Equal(700m, Stored(lID, 2, 2027).Single(v => v.mProductTypeID == Double).mSingle[27]);
			foreach (int lMonth in new[] { 3, 4 })
			{
				SdhRate.RateValues lDouble = Stored(lID, lMonth, 2027).Single(v => v.mProductTypeID == Double);
				// Days 28 and 29 of the longer months take February's last value of 700, and each
				// copy carries its own month number.
				Assert.Equal(new[] { 600m, 700m, 700m, 700m }, new[] { lDouble.mSingle[0], lDouble.mSingle[27], lDouble.mSingle[28], lDouble.mSingle[29] });
				Assert.Equal(lMonth, lDouble.mMonth);
			}
			// Months outside the copy range get nothing.
			Assert.Null(Stored(lID, 1, 2027));
			Assert.Null(Stored(lID, 5, 2027));
		}

		[Fact]
		public void RoomTypeRatesCopyToAnotherTypeAndAMonthImportsIntoTheMonthShown()
		{
			TestStart.SignIn(TestStart.LiteChannel, TestStart.LiteVenue, TestStart.LiteAdmin);
			SulMonthRates lRates = Rates(Open<RateWizard>(true), "Autumn");
			// Importing a month with no saved rates reports "Rate not found !". The wait splash is
			// still disposed and the cursor restored.
			Assert.Equal("Semper: Rate not found !", Dialogs.Run(() => Call(lRates, "ImportButton_Click"), Choose("MonthCombo=January", "YearCombo=2027")).Last());
			Assert.Equal(new object[] { true, Cursors.Default }, new object[] { Get<SulWaitDiag>(lRates, "splash").IsDisposed, lRates.Cursor });
			ShowMonth(lRates, 1, 2027);
			Days(lRates, Double).ForEach(r => r["Single"] = 500m);
			Get<ListView>(lRates, "ProductListView").Items.Cast<ListViewItem>().First(i => i.Text == "Double").Selected = true;
			// Index 1 of the type list is Family, which then takes Double's 500 on every day.
			Assert.Equal(new[] { "Copy Rates: Copy the rates of Double to:", "Semper: Rate successfully copied to other room type(s)" },
				Dialogs.Run(() => Call(lRates, "CopyTypeButton_Click"), f => { Dialogs.AllControls(f).OfType<ListBox>().Single().SelectedIndex = 1; Dialogs.Click("Select")(f); }));
			Assert.All(Days(lRates, Family), r => Assert.Equal(500m, r["Single"]));
			Assert.Equal(new[] { "Semper: Rate saved successfully !" }, Dialogs.Run(() => Call(lRates, "SaveButton_Click")));

			ShowMonth(lRates, 2, 2027);
			Assert.All(Days(lRates, Family), r => Assert.Equal(0m, r["Single"]));
			// Importing January into the February grid fills Family again and stores February,
			// with mMonth set to 2.
			Dialogs.Run(() => Call(lRates, "ImportButton_Click"), Choose("MonthCombo=January", "YearCombo=2027"));
			Assert.All(Days(lRates, Family), r => Assert.Equal(500m, r["Single"]));
			SdhRate.RateValues lFeb = Stored(RateNameID("Autumn"), 2, 2027).Single(v => v.mProductTypeID == Family);
			Assert.Equal(2, lFeb.mMonth);
			Assert.Equal(500m, lFeb.mSingle[27]);
		}

		[Fact]
		public void TheDefaultRateCannotBeDeactivatedAndTheDefaultIsSetOrCleared()
		{
			TestStart.SignIn(TestStart.CrsChannel, TestStart.CrsVenue, TestStart.CrsAdmin);
			MemoryStream lStream = new MemoryStream();
			new BinaryFormatter().Serialize(lStream, new SdhRateName { VenueID = 2, ChannelID = 2, Name = "Winter", Description = "Winter", IsActive = true, IsMonthRate = true });
			// Adds a second rate name for venue 2, then reloads the cache so the wizard lists it.
			int lWinter = AppConfig.LITE2WEB.UploadRateName(lStream.ToArray());
			SdlCache.ReloadRateNames();
			RateWizard lWizard = Open<RateWizard>(false);
			// Reads venue 2's default rate ID from the service rather than from the cache.
			Func<int> lDefault = () => ((SdlVenue)Load(b => AppConfig.LITE2WEB.LoadVenue(2, ref b) ? b : null)).DefaultRateNameID;

			Select(lWizard, "Standard Rate (Venue Default)");
			// The button is disabled for the default rate, and calling its handler anyway only
			// shows a message; rate 2 stays active.
			Assert.False(Get<Button>(lWizard, "DeActivateButton").Enabled);
			Assert.Equal(new[] { "Semper: Cannot deactivate the default rate !" }, Dialogs.Run(() => Call(lWizard, "DeActivateButton_Click")));
			Assert.True(SdlCache.RateNames.Single(r => r.RateNameID == 2).IsActive);

			Select(lWizard, "Winter");
			Get<Button>(lWizard, "DefaultRateButton").PerformClick();
			Assert.Equal(lWinter, lDefault());
			// After Winter becomes the default, the old default is listed without its suffix.
			Select(lWizard, "Standard Rate");
			Get<Button>(lWizard, "DeActivateButton").PerformClick();
			Assert.Equal(new[] { "Winter (Venue Default)" }, Listed(lWizard));
			Get<CheckBox>(lWizard, "ViewDeletedCheckBox").Checked = true;
			// The deleted view lists only deactivated rates.
			Assert.Equal(new[] { "Standard Rate" }, Listed(lWizard));

			// Ticking the custom-rate default sets the default to -1, both on the service and in
			// AppConfig.ActiveVenue.
			Get<CheckBox>(lWizard, "CustomRateDefaultCheckBox").Checked = true;
			Assert.Equal(-1, lDefault());
			Assert.Equal(-1, AppConfig.ActiveVenue.DefaultRateNameID);
		}
	}
}
