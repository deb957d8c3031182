/*
 * Lets a user edit one month of rates for a rate name at the active venue and channel, with one
 * list entry per room type or product. initialise downloads the current month's SdhRate through
 * LITE2WEB and deserialises it with BinaryFormatter. The caller then registers items with
 * addProductType or addProduct and calls loadData. loadData matches the rate values to those items
 * and writes them into a DataTable as 31 rows per item. A DataView filtered to the selected list
 * item feeds the DataGrid, and the rate-type radio buttons decide which columns are visible and
 * editable. doSave copies the table back into mMonthRates and uploads the rate name and rates,
 * while Copy and Import reuse one month's values for other months.
 */
using System;
using System.Collections;
using System.IO;
using System.Runtime.Serialization.Formatters.Binary;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace ElteZo
{
	/// <summary>
	/// Summary description for SulMonthRates.
	/// </summary>
	public class SulMonthRates : UserControl
	{	
		/// <summary>
		/// Month (1 to 12) and year that doSave stamps on each rate value, and the source month for
		/// Copy and the target month for Import. initialise sets them to today, and the month and
		/// year handlers and Save update them after the displayed month changes.
		/// </summary>
		private int							mSaveMonth;
		private int							mSaveYear;
		/// <summary>
		/// Product IDs and room type IDs registered through addProduct and addProductType.
		/// loadTempData drops rate values whose ID is in neither list and adds entries for listed
		/// IDs that have none. Both lists stay null until the first add.
		/// </summary>
		private System.Collections.Generic.List<int> mProducts;
		private System.Collections.Generic.List<int> mProductTypes;

		/// <summary>
		/// Rate name record whose RateNameID keys every download and is stamped on each rate value.
		/// doSave fills its fields from the text boxes and uploads it.
		/// </summary>
		private SPMS2CRS.SdhRateName		mRateName = null;
		/// <summary>
		/// View over mRatesDataTable that the grid is bound to. refreshRatesData sets its RowFilter
		/// to the selected item's ID, and several methods reassign the filter to itself so the grid
		/// shows rows they have changed.
		/// </summary>
		private DataView					mRatesDataView = null;
		/// <summary>
		/// Holds 16 columns and 31 rows per rate value, one row per day, in contiguous blocks in
		/// mRateVals order. doSave and CopyTypeButton_Click rely on block i starting at row i*31.
		/// </summary>
		private DataTable					mRatesDataTable = new DataTable();
		/// <summary>
		/// The single table style of the grid; addStyles rebuilds its column styles whenever the
		/// rate type or mode changes.
		/// </summary>
		private DataGridTableStyle			mRatesTableStyle = new DataGridTableStyle();
		/// <summary>
		/// Starts true, so the designer-wired handlers and loadData do nothing before initialise
		/// has finished. initialise sets it to true again while it moves the combos.
		/// </summary>
		private bool						mIgnoreEvents = true;
		/// <summary>
		/// True shows room types, with rows keyed by ProductTypeID; false shows products, with rows
		/// keyed by ProductID. loadData forces false when no room types are registered.
		/// </summary>
		private bool						mIsAccom = true;
		/// <summary>
		/// Set by initialise. For packages, loadData also waits for the product cache, and
		/// refreshRatesData swaps the sliding option for the quantity combo while products are
		/// shown.
		/// </summary>
		private bool						mIsPackage = false;
		/// <summary>
		/// Tag of the list item last clicked; loadData reselects it after rebuilding the list. Zero
		/// means there is nothing to restore.
		/// </summary>
		private int							mLastVal = 0;
		/// <summary>
		/// Rates for the displayed month, and the object doSave serialises. It is replaced whenever
		/// a month is downloaded or imported.
		/// </summary>
		private SPMS2CRS.SdhRate			mMonthRates = null;
		/// <summary>
		/// When false, loadTempData downloads the selected month before matching. It is set false
		/// after a successful first download, or once a save finds the rate name in the reloaded
		/// cache.
		/// </summary>
		private bool						isNewRate = true;
		
		private ComboBox YearCombo;
		private ComboBox MonthCombo;
		private ContextMenu contextMenu;
		private MenuItem CopyRightMenuItem;
		private Button MonthBackButton;
		private Button MonthNextButton;
		private Button ImportButton;
		private Button CopyButton;
		/// <summary>
		/// The three radio buttons share one CheckedChanged handler. The checked button becomes the
		/// selected item's rate type and decides which rate columns are editable.
		/// </summary>
		private RadioButton SlidingRadioButton;
		private RadioButton PerPersonRadioButton;
		private RadioButton PerUnitRadioButton;
		private DataGrid RatesDataGrid;
		private TextBox NametextBox;
		private TextBox DescTextBox;
		private Label NameLabel;
		private Label DescLabel;
		private Button AccountsButton;
		private Button SaveButton;
		private ListView ProductListView;
		private ColumnHeader typeColumnHeader;
		private Button CopyRightButton;
		private Button CopyLeftButton;
		private Label label1;
		private MenuItem CopyLeftMenuItem;
		private MenuItem CopyDownMenuItem;
		private Button CopyDownButton;
		private MenuItem CopyUpMenuItem;
		private Button CopyUpButton;
		private Button CopyTypeButton;
		/// <summary>
		/// Wait dialog created during Import and Copy and closed with kill on each path that
		/// follows.
		/// </summary>
		private SulWaitDiag splash;
		/// <summary>
		/// Quantity for the selected item, written to all 31 days of its mQuantity. It is visible
		/// only for a package that is showing products.
		/// </summary>
		private ComboBox QuantityComboBox;

		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		/// <summary>
		/// Builds the designer controls. mIgnoreEvents is already true, so events raised here are
		/// ignored. addProductType, addProduct and loadData need initialise to have run first,
		/// because they use mMonthRates and mRateName.
		/// </summary>
		public SulMonthRates()
		{
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();

			ImportButton.Enabled = false;
			CopyButton.Enabled = false;
		}

		/// <summary>
		/// Prepares the control for one rate name. For an ID above zero it downloads today's month;
		/// if the download fails, or for a new rate, it starts from an empty SdhRate marked new. It
		/// then takes the rate name from the cache and sets the combos to today. It builds the grid
		/// columns but adds no rows, so loadData must follow once items are registered.
		/// </summary>
		public void initialise(int rateNameID, bool isPackage)
		{
            this.Cursor = Cursors.WaitCursor;
			// Suppresses handlers while the combos are set, so their change events do not start
			// loadData before the grid exists.
			mIgnoreEvents = true;

			mSaveMonth = DateTime.Today.Month;
			mSaveYear = DateTime.Today.Year;

			YearCombo.Text = mSaveYear.ToString();
			// The month combo is indexed from zero: March (3) is index 2.
			MonthCombo.SelectedIndex = mSaveMonth - 1;
			mIsAccom = true;
			mIsPackage = isPackage;

			byte[]								oSerialised;
			MemoryStream					oMemStream;	
			BinaryFormatter					oBinaryFormatter;
			// Only an existing rate name has rates to download; a failed download falls back to an
			// empty rate set that is treated as new.
			if(rateNameID > 0)
			{
				oSerialised = null;
				oMemStream = null;
				oBinaryFormatter = null;
				if(SdlDefault.AppConfig.LITE2WEB.DownloadVenueMonthRates(SdlDefault.AppConfig.ActiveVenue.VenueID, SdlDefault.AppConfig.ActiveChannel.ChannelID, mSaveMonth, mSaveYear, rateNameID, ref oSerialised))
				{
					oMemStream = new MemoryStream(oSerialised);
					oBinaryFormatter = new BinaryFormatter();
					// The binder is assigned before Deserialize, so type lookup for the stream
					// goes through SdlDataBinder.
					oBinaryFormatter.Binder = new SdlDefault.SdlDataBinder();
					mMonthRates = (SPMS2CRS.SdhRate) oBinaryFormatter.Deserialize(oMemStream);
					oMemStream.Close();

					isNewRate = false;
				}
				else
				{
					mMonthRates = new SPMS2CRS.SdhRate();
					isNewRate = true;
				}
			}
			else
			{
				mMonthRates = new SPMS2CRS.SdhRate();
				isNewRate = true;
			}

			// Stops if deserialisation yielded null. The grid is then never built and
			// mIgnoreEvents stays true.
			if(mMonthRates == null)
				return;

			// Starts from a blank rate name and replaces it with the cached record whose
			// RateNameID matches. If nothing matches, or the cache is null, the blank record is
			// kept.
			mRateName = new SPMS2CRS.SdhRateName();
			if(rateNameID > 0)
			{
				if(SdlCache.RateNames != null)
				{
					foreach(SPMS2CRS.SdhRateName oRateName in SdlCache.RateNames)
					{
						if(oRateName.RateNameID == rateNameID)
						{
							mRateName = oRateName;
							break;
						}
					}
				}
			}
			NametextBox.Text = mRateName.Name;
			DescTextBox.Text = mRateName.Description;

			// A new rate starts with empty name and description boxes, which Save, the Save button
			// and Copy all require to be filled.
			if(rateNameID <= 0)
			{
				NametextBox.Text = "";
				DescTextBox.Text = "";
			}

			mSaveMonth = DateTime.Today.Month;
			mSaveYear = DateTime.Today.Year;
			YearCombo.Text = DateTime.Today.Year.ToString();
			MonthCombo.SelectedIndex = DateTime.Today.Month - 1;

			// Builds the table and view only on the first call; rows are added later by loadData.
			createGridColumns();

			// From here on, combo, list and radio events act.
			mIgnoreEvents = false;
            this.Cursor = Cursors.Default;
		}

		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Component Designer generated code
		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SulMonthRates));
			this.YearCombo = new System.Windows.Forms.ComboBox();
			this.MonthCombo = new System.Windows.Forms.ComboBox();
			this.contextMenu = new System.Windows.Forms.ContextMenu();
			this.CopyLeftMenuItem = new System.Windows.Forms.MenuItem();
			this.CopyRightMenuItem = new System.Windows.Forms.MenuItem();
			this.CopyDownMenuItem = new System.Windows.Forms.MenuItem();
			this.CopyUpMenuItem = new System.Windows.Forms.MenuItem();
			this.MonthBackButton = new System.Windows.Forms.Button();
			this.MonthNextButton = new System.Windows.Forms.Button();
			this.ImportButton = new System.Windows.Forms.Button();
			this.CopyButton = new System.Windows.Forms.Button();
			this.SlidingRadioButton = new System.Windows.Forms.RadioButton();
			this.PerPersonRadioButton = new System.Windows.Forms.RadioButton();
			this.PerUnitRadioButton = new System.Windows.Forms.RadioButton();
			this.RatesDataGrid = new System.Windows.Forms.DataGrid();
			this.NametextBox = new System.Windows.Forms.TextBox();
			this.DescTextBox = new System.Windows.Forms.TextBox();
			this.NameLabel = new System.Windows.Forms.Label();
			this.DescLabel = new System.Windows.Forms.Label();
			this.AccountsButton = new System.Windows.Forms.Button();
			this.SaveButton = new System.Windows.Forms.Button();
			this.ProductListView = new System.Windows.Forms.ListView();
			this.typeColumnHeader = new System.Windows.Forms.ColumnHeader();
			this.CopyRightButton = new System.Windows.Forms.Button();
			this.CopyLeftButton = new System.Windows.Forms.Button();
			this.label1 = new System.Windows.Forms.Label();
			this.CopyDownButton = new System.Windows.Forms.Button();
			this.CopyUpButton = new System.Windows.Forms.Button();
			this.CopyTypeButton = new System.Windows.Forms.Button();
			this.QuantityComboBox = new System.Windows.Forms.ComboBox();
			((System.ComponentModel.ISupportInitialize)(this.RatesDataGrid)).BeginInit();
			this.SuspendLayout();
			// 
			// YearCombo
			// 
			resources.ApplyResources(this.YearCombo, "YearCombo");
			this.YearCombo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.YearCombo.Items.AddRange(new object[] {
															resources.GetString("YearCombo.Items"),
															resources.GetString("YearCombo.Items1"),
															resources.GetString("YearCombo.Items2"),
															resources.GetString("YearCombo.Items3"),
															resources.GetString("YearCombo.Items4"),
															resources.GetString("YearCombo.Items5"),
															resources.GetString("YearCombo.Items6"),
															resources.GetString("YearCombo.Items7"),
															resources.GetString("YearCombo.Items8"),
															resources.GetString("YearCombo.Items9"),
															resources.GetString("YearCombo.Items10"),
															resources.GetString("YearCombo.Items11"),
															resources.GetString("YearCombo.Items12"),
															resources.GetString("YearCombo.Items13"),
															resources.GetString("YearCombo.Items14"),
															resources.GetString("YearCombo.Items15"),
															resources.GetString("YearCombo.Items16"),
															resources.GetString("YearCombo.Items17"),
															resources.GetString("YearCombo.Items18"),
															resources.GetString("YearCombo.Items19"),
															resources.GetString("YearCombo.Items20")});
			this.YearCombo.Name = "YearCombo";
			this.YearCombo.SelectedIndexChanged += new System.EventHandler(this.YearCombo_SelectedIndexChanged);
			// 
			// MonthCombo
			// 
			resources.ApplyResources(this.MonthCombo, "MonthCombo");
			this.MonthCombo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.MonthCombo.Items.AddRange(new object[] {
															resources.GetString("MonthCombo.Items"),
															resources.GetString("MonthCombo.Items1"),
															resources.GetString("MonthCombo.Items2"),
															resources.GetString("MonthCombo.Items3"),
															resources.GetString("MonthCombo.Items4"),
															resources.GetString("MonthCombo.Items5"),
															resources.GetString("MonthCombo.Items6"),
															resources.GetString("MonthCombo.Items7"),
															resources.GetString("MonthCombo.Items8"),
															resources.GetString("MonthCombo.Items9"),
															resources.GetString("MonthCombo.Items10"),
															resources.GetString("MonthCombo.Items11")});
			this.MonthCombo.Name = "MonthCombo";
			this.MonthCombo.SelectedIndexChanged += new System.EventHandler(this.MonthCombo_SelectedIndexChanged);
			// 
			// contextMenu
			// 
			this.contextMenu.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
																						this.CopyLeftMenuItem,
																						this.CopyRightMenuItem,
																						this.CopyDownMenuItem,
																						this.CopyUpMenuItem});
			// 
			// CopyLeftMenuItem
			// 
			this.CopyLeftMenuItem.Index = 0;
			resources.ApplyResources(this.CopyLeftMenuItem, "CopyLeftMenuItem");
			this.CopyLeftMenuItem.Click += new System.EventHandler(this.CopyLeftMenuItem_Click);
			// 
			// CopyRightMenuItem
			// 
			this.CopyRightMenuItem.Index = 1;
			resources.ApplyResources(this.CopyRightMenuItem, "CopyRightMenuItem");
			this.CopyRightMenuItem.Click += new System.EventHandler(this.CopyRightMenuItem_Click);
			// 
			// CopyDownMenuItem
			// 
			this.CopyDownMenuItem.Index = 2;
			resources.ApplyResources(this.CopyDownMenuItem, "CopyDownMenuItem");
			this.CopyDownMenuItem.Click += new System.EventHandler(this.CopyDownMenuItem_Click);
			// 
			// CopyUpMenuItem
			// 
			this.CopyUpMenuItem.Index = 3;
			resources.ApplyResources(this.CopyUpMenuItem, "CopyUpMenuItem");
			this.CopyUpMenuItem.Click += new System.EventHandler(this.CopyUpMenuItem_Click);
			// 
			// MonthBackButton
			// 
			resources.ApplyResources(this.MonthBackButton, "MonthBackButton");
			this.MonthBackButton.Name = "MonthBackButton";
			this.MonthBackButton.Click += new System.EventHandler(this.MonthBackButton_Click);
			// 
			// MonthNextButton
			// 
			resources.ApplyResources(this.MonthNextButton, "MonthNextButton");
			this.MonthNextButton.Name = "MonthNextButton";
			this.MonthNextButton.Click += new System.EventHandler(this.MonthNextButton_Click);
			// 
			// ImportButton
			// 
			resources.ApplyResources(this.ImportButton, "ImportButton");
			this.ImportButton.Name = "ImportButton";
			this.ImportButton.Click += new System.EventHandler(this.ImportButton_Click);
			// 
			// CopyButton
			// 
			resources.ApplyResources(this.CopyButton, "CopyButton");
			this.CopyButton.Name = "CopyButton";
			this.CopyButton.Click += new System.EventHandler(this.CopyButton_Click);
			// 
			// SlidingRadioButton
			// 
			resources.ApplyResources(this.SlidingRadioButton, "SlidingRadioButton");
			this.SlidingRadioButton.Checked = true;
			this.SlidingRadioButton.Name = "SlidingRadioButton";
			this.SlidingRadioButton.TabStop = true;
			this.SlidingRadioButton.CheckedChanged += new System.EventHandler(this.SlidingRadioButton_CheckedChanged);
			// 
			// PerPersonRadioButton
			// 
			resources.ApplyResources(this.PerPersonRadioButton, "PerPersonRadioButton");
			this.PerPersonRadioButton.Name = "PerPersonRadioButton";
			this.PerPersonRadioButton.CheckedChanged += new System.EventHandler(this.SlidingRadioButton_CheckedChanged);
			// 
			// PerUnitRadioButton
			// 
			resources.ApplyResources(this.PerUnitRadioButton, "PerUnitRadioButton");
			this.PerUnitRadioButton.Name = "PerUnitRadioButton";
			this.PerUnitRadioButton.CheckedChanged += new System.EventHandler(this.SlidingRadioButton_CheckedChanged);
			// 
			// RatesDataGrid
			// 
			resources.ApplyResources(this.RatesDataGrid, "RatesDataGrid");
			this.RatesDataGrid.CaptionVisible = false;
			this.RatesDataGrid.DataMember = "";
			this.RatesDataGrid.HeaderForeColor = System.Drawing.SystemColors.ControlText;
			this.RatesDataGrid.Name = "RatesDataGrid";
			this.RatesDataGrid.MouseUp += new System.Windows.Forms.MouseEventHandler(this.RatesDataGrid_MouseUp);
			// 
			// NametextBox
			// 
			resources.ApplyResources(this.NametextBox, "NametextBox");
			this.NametextBox.Name = "NametextBox";
			// 
			// DescTextBox
			// 
			resources.ApplyResources(this.DescTextBox, "DescTextBox");
			this.DescTextBox.Name = "DescTextBox";
			// 
			// NameLabel
			// 
			resources.ApplyResources(this.NameLabel, "NameLabel");
			this.NameLabel.Name = "NameLabel";
			// 
			// DescLabel
			// 
			resources.ApplyResources(this.DescLabel, "DescLabel");
			this.DescLabel.Name = "DescLabel";
			// 
			// AccountsButton
			// 
			resources.ApplyResources(this.AccountsButton, "AccountsButton");
			this.AccountsButton.Name = "AccountsButton";
			this.AccountsButton.Click += new System.EventHandler(this.AccountsButton_Click);
			// 
			// SaveButton
			// 
			resources.ApplyResources(this.SaveButton, "SaveButton");
			this.SaveButton.Name = "SaveButton";
			this.SaveButton.Click += new System.EventHandler(this.SaveButton_Click);
			// 
			// ProductListView
			// 
			resources.ApplyResources(this.ProductListView, "ProductListView");
			this.ProductListView.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
																							   this.typeColumnHeader});
			this.ProductListView.FullRowSelect = true;
			this.ProductListView.GridLines = true;
			this.ProductListView.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
			this.ProductListView.HideSelection = false;
			this.ProductListView.MultiSelect = false;
			this.ProductListView.Name = "ProductListView";
			this.ProductListView.UseCompatibleStateImageBehavior = false;
			this.ProductListView.View = System.Windows.Forms.View.Details;
			this.ProductListView.SelectedIndexChanged += new System.EventHandler(this.ProductListView_SelectedIndexChanged);
			this.ProductListView.Click += new System.EventHandler(this.ProductListView_Click);
			// 
			// typeColumnHeader
			// 
			resources.ApplyResources(this.typeColumnHeader, "typeColumnHeader");
			// 
			// CopyRightButton
			// 
			resources.ApplyResources(this.CopyRightButton, "CopyRightButton");
			this.CopyRightButton.Name = "CopyRightButton";
			this.CopyRightButton.Click += new System.EventHandler(this.CopyRightButton_Click);
			// 
			// CopyLeftButton
			// 
			resources.ApplyResources(this.CopyLeftButton, "CopyLeftButton");
			this.CopyLeftButton.Name = "CopyLeftButton";
			this.CopyLeftButton.Click += new System.EventHandler(this.CopyLeftButton_Click);
			// 
			// label1
			// 
			resources.ApplyResources(this.label1, "label1");
			this.label1.Name = "label1";
			// 
			// CopyDownButton
			// 
			resources.ApplyResources(this.CopyDownButton, "CopyDownButton");
			this.CopyDownButton.Name = "CopyDownButton";
			this.CopyDownButton.Click += new System.EventHandler(this.CopyDownButton_Click);
			// 
			// CopyUpButton
			// 
			resources.ApplyResources(this.CopyUpButton, "CopyUpButton");
			this.CopyUpButton.Name = "CopyUpButton";
			this.CopyUpButton.Click += new System.EventHandler(this.CopyUpButton_Click);
			// 
			// CopyTypeButton
			// 
			resources.ApplyResources(this.CopyTypeButton, "CopyTypeButton");
			this.CopyTypeButton.Name = "CopyTypeButton";
			this.CopyTypeButton.Click += new System.EventHandler(this.CopyTypeButton_Click);
			// 
			// QuantityComboBox
			// 
			this.QuantityComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.QuantityComboBox.FormattingEnabled = true;
			this.QuantityComboBox.Items.AddRange(new object[] {
                resources.GetString("QuantityComboBox.Items"),
                resources.GetString("QuantityComboBox.Items1"),
                resources.GetString("QuantityComboBox.Items2"),
                resources.GetString("QuantityComboBox.Items3"),
                resources.GetString("QuantityComboBox.Items4"),
                resources.GetString("QuantityComboBox.Items5"),
                resources.GetString("QuantityComboBox.Items6"),
                resources.GetString("QuantityComboBox.Items7"),
                resources.GetString("QuantityComboBox.Items8"),
                resources.GetString("QuantityComboBox.Items9"),
                resources.GetString("QuantityComboBox.Items10"),
                resources.GetString("QuantityComboBox.Items11"),
                resources.GetString("QuantityComboBox.Items12")});
			resources.ApplyResources(this.QuantityComboBox, "QuantityComboBox");
			this.QuantityComboBox.Name = "QuantityComboBox";
			this.QuantityComboBox.SelectedIndexChanged += new System.EventHandler(this.QuantityComboBox_SelectedIndexChanged);
			// 
			// SulMonthRates
			// 
			this.Controls.Add(this.CopyTypeButton);
			this.Controls.Add(this.YearCombo);
			this.Controls.Add(this.MonthCombo);
			this.Controls.Add(this.MonthBackButton);
			this.Controls.Add(this.MonthNextButton);
			this.Controls.Add(this.CopyUpButton);
			this.Controls.Add(this.CopyDownButton);
			this.Controls.Add(this.PerUnitRadioButton);
			this.Controls.Add(this.PerPersonRadioButton);
			this.Controls.Add(this.CopyLeftButton);
			this.Controls.Add(this.CopyRightButton);
			this.Controls.Add(this.SaveButton);
			this.Controls.Add(this.AccountsButton);
			this.Controls.Add(this.DescLabel);
			this.Controls.Add(this.NameLabel);
			this.Controls.Add(this.DescTextBox);
			this.Controls.Add(this.NametextBox);
			this.Controls.Add(this.CopyButton);
			this.Controls.Add(this.ImportButton);
			this.Controls.Add(this.RatesDataGrid);
			this.Controls.Add(this.ProductListView);
			this.Controls.Add(this.SlidingRadioButton);
			this.Controls.Add(this.QuantityComboBox);
			this.Controls.Add(this.label1);
			resources.ApplyResources(this, "$this");
			this.MinimumSize = new System.Drawing.Size(690, 290);
			this.Name = "SulMonthRates";
			((System.ComponentModel.ISupportInitialize)(this.RatesDataGrid)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion
		
		/// <summary>
		/// Creates the 16 table columns and the filtered view once; the column-count guard makes
		/// any later call return at once. The column order fixes the indices used everywhere else:
		/// 0 MonthRateID, 1 ProductID, 2 ProductTypeID, 3 RateType, 4 Day, 5 to 10 the sliding
		/// rates, 11 Unit, and 12 to 15 the per-person rates.
		/// </summary>
		private void createGridColumns()
		{
			if(mRatesDataTable.Columns.Count > 0)
				return;

			// The style takes the grid's DataMember, which the designer set to empty, as its
			// mapping name.
			this.mRatesTableStyle.MappingName = RatesDataGrid.DataMember;
			this.RatesDataGrid.TableStyles.Add(mRatesTableStyle);

			mRatesDataTable.Columns.Add(new DataColumn("MonthRateID", typeof(int)));
			mRatesDataTable.Columns.Add(new DataColumn("ProductID", typeof(int)));
			mRatesDataTable.Columns.Add(new DataColumn("ProductTypeID", typeof(int)));
			mRatesDataTable.Columns.Add(new DataColumn("RateType", typeof(int)));
			// Day is a string column. loadData stores the day numbers 1 to 31 in it, and other
			// methods convert it back or compare it as text.
			mRatesDataTable.Columns.Add(new DataColumn("Day", typeof(string)));
			mRatesDataTable.Columns.Add(new DataColumn("Single", typeof(decimal)));
			mRatesDataTable.Columns.Add(new DataColumn("Sharing", typeof(decimal)));
			mRatesDataTable.Columns.Add(new DataColumn("ExtraAdult", typeof(decimal)));
			mRatesDataTable.Columns.Add(new DataColumn("Child1", typeof(decimal)));
			mRatesDataTable.Columns.Add(new DataColumn("Child2", typeof(decimal)));
			mRatesDataTable.Columns.Add(new DataColumn("Child3", typeof(decimal)));
			mRatesDataTable.Columns.Add(new DataColumn("Unit", typeof(decimal)));
			mRatesDataTable.Columns.Add(new DataColumn("Adultpp", typeof(decimal)));
			mRatesDataTable.Columns.Add(new DataColumn("Child1pp", typeof(decimal)));
			mRatesDataTable.Columns.Add(new DataColumn("Child2pp", typeof(decimal)));
			mRatesDataTable.Columns.Add(new DataColumn("Child3pp", typeof(decimal)));

			mRatesDataView = new DataView(mRatesDataTable);
			// The view refuses new and deleted rows, so the grid cannot change the
			// 31-rows-per-item layout.
			mRatesDataView.AllowDelete = false;
			mRatesDataView.AllowNew = false;

			addStyles();
		}

		/// <summary>
		/// Rebuilds all 16 column styles from the radio buttons and reattaches the style. Every
		/// table column gets a style, and hidden ones get width 0, so a grid column number equals
		/// the table column index that CopyRatesValues uses. Columns 5 to 10 are editable only for
		/// sliding rates, column 11 only for per unit, and columns 12 to 15 only for per person;
		/// the rest stay hidden and read-only.
		/// </summary>
		private void addStyles()
		{
			mRatesTableStyle.GridColumnStyles.Clear();
			// The style is detached here and added back at the end, after its column styles have
			// been rebuilt.
			RatesDataGrid.TableStyles.Clear();

			DataGridTextBoxColumn oColumn = new DataGridTextBoxColumn();
			oColumn.MappingName = "MonthRateID";
			// Width 0 hides the ID and rate-type columns while keeping them in the style, so
			// column numbering stays aligned with the table.
			oColumn.Width = 0;
			oColumn.ReadOnly = true;
			oColumn.HeaderText = "MonthRateID";
			oColumn.Alignment = HorizontalAlignment.Left;
			mRatesTableStyle.GridColumnStyles.Add(oColumn);

			oColumn = new DataGridTextBoxColumn();
			oColumn.MappingName = "ProductID";
			oColumn.Width = 0;
			oColumn.ReadOnly = true;
			oColumn.HeaderText = "ProductID";
			oColumn.Alignment = HorizontalAlignment.Left;
			mRatesTableStyle.GridColumnStyles.Add(oColumn);

			oColumn = new DataGridTextBoxColumn();
			oColumn.MappingName = "ProductTypeID";
			oColumn.Width = 0;
			oColumn.ReadOnly = true;
			oColumn.HeaderText = "ProductTypeID";
			oColumn.Alignment = HorizontalAlignment.Left;
			mRatesTableStyle.GridColumnStyles.Add(oColumn);

			oColumn = new DataGridTextBoxColumn();
			oColumn.MappingName = "RateType";
			oColumn.Width = 0;
			oColumn.ReadOnly = true;
			oColumn.HeaderText = "RateType";
			oColumn.Alignment = HorizontalAlignment.Left;
			mRatesTableStyle.GridColumnStyles.Add(oColumn);

			oColumn = new DataGridTextBoxColumn();
			oColumn.MappingName = "Day";
			oColumn.Width = 30;
			oColumn.ReadOnly = true;
			oColumn.HeaderText = "Day";
			oColumn.Alignment = HorizontalAlignment.Left;
			mRatesTableStyle.GridColumnStyles.Add(oColumn);

			oColumn = new DataGridTextBoxColumn();
			oColumn.MappingName = "Single";
			// Editable columns leave Width unset; only hidden columns are given width 0.
			if(SlidingRadioButton.Checked)
			{
				oColumn.ReadOnly = false;
				oColumn.Alignment = HorizontalAlignment.Center;
			}
			else
			{
				oColumn.Width = 0;
				oColumn.ReadOnly = true;
				oColumn.Alignment = HorizontalAlignment.Left;
			}
			oColumn.HeaderText = "Single";
			mRatesTableStyle.GridColumnStyles.Add(oColumn);

			oColumn = new DataGridTextBoxColumn();
			oColumn.MappingName = "Sharing";
			if(SlidingRadioButton.Checked)
			{
				oColumn.ReadOnly = false;
				oColumn.Alignment = HorizontalAlignment.Center;
			}
			else
			{
				oColumn.ReadOnly = true;
				oColumn.Width = 0;
				oColumn.Alignment = HorizontalAlignment.Left;
			}
			oColumn.HeaderText = "Sharing";
			mRatesTableStyle.GridColumnStyles.Add(oColumn);

			oColumn = new DataGridTextBoxColumn();
			oColumn.MappingName = "ExtraAdult";

			if(SlidingRadioButton.Checked)
			{
				oColumn.ReadOnly = false;
				oColumn.Alignment = HorizontalAlignment.Center;
			}
			else
			{
				oColumn.ReadOnly = true;
				oColumn.Width = 0;
				oColumn.Alignment = HorizontalAlignment.Left;
			}
			oColumn.HeaderText = "Extra Adult";
			mRatesTableStyle.GridColumnStyles.Add(oColumn);
			
			oColumn = new DataGridTextBoxColumn();
			oColumn.MappingName = "Child1";
			if(SlidingRadioButton.Checked )
			{
				oColumn.ReadOnly = false;
				oColumn.Alignment = HorizontalAlignment.Center;
			}
			else
			{
				oColumn.ReadOnly = true;
				oColumn.Width = 0;
				oColumn.Alignment = HorizontalAlignment.Left;
			}
			// Child column headers use the active venue's configured child texts.
			oColumn.HeaderText = SdlDefault.AppConfig.ActiveVenue.Child1Text;
			mRatesTableStyle.GridColumnStyles.Add(oColumn);

			oColumn = new DataGridTextBoxColumn();
			oColumn.MappingName = "Child2";
			if(SlidingRadioButton.Checked)
			{
				oColumn.ReadOnly = false;
				oColumn.Alignment = HorizontalAlignment.Center;
			}
			else
			{
				oColumn.ReadOnly = true;
				oColumn.Width = 0;
				oColumn.Alignment = HorizontalAlignment.Left;
			}
			oColumn.HeaderText = SdlDefault.AppConfig.ActiveVenue.Child2Text;
			mRatesTableStyle.GridColumnStyles.Add(oColumn);

			oColumn = new DataGridTextBoxColumn();
			oColumn.MappingName = "Child3";
			if(SlidingRadioButton.Checked )
			{
				oColumn.ReadOnly = false;
				oColumn.Alignment = HorizontalAlignment.Center;
			}
			else
			{
				oColumn.ReadOnly = true;
				oColumn.Width = 0;
				oColumn.Alignment = HorizontalAlignment.Left;
			}
			oColumn.HeaderText = SdlDefault.AppConfig.ActiveVenue.Child3Text;
			mRatesTableStyle.GridColumnStyles.Add(oColumn);

			oColumn = new DataGridTextBoxColumn();
			oColumn.MappingName = "Unit";
			if(PerUnitRadioButton.Checked)
			{
				oColumn.ReadOnly = false;
				oColumn.Alignment = HorizontalAlignment.Center;
			}
			else
			{
				oColumn.ReadOnly = true;
				oColumn.Width = 0;
				oColumn.Alignment = HorizontalAlignment.Left;
			}
			oColumn.HeaderText = "Unit";
			mRatesTableStyle.GridColumnStyles.Add(oColumn);

			oColumn = new DataGridTextBoxColumn();
			oColumn.MappingName = "Adultpp";
			if(PerPersonRadioButton.Checked)
			{
				oColumn.ReadOnly = false;
				oColumn.Alignment = HorizontalAlignment.Center;
			}
			else
			{
				oColumn.ReadOnly = true;
				oColumn.Width = 0;
				oColumn.Alignment = HorizontalAlignment.Left;
			}
			oColumn.HeaderText = "Adultpp";
			mRatesTableStyle.GridColumnStyles.Add(oColumn);
			
			oColumn = new DataGridTextBoxColumn();
			oColumn.MappingName = "Child1pp";
			if(PerPersonRadioButton.Checked)
			{
				oColumn.ReadOnly = false;
				oColumn.Alignment = HorizontalAlignment.Center;
			}
			else
			{
				oColumn.ReadOnly = true;
				oColumn.Width = 0;
				oColumn.Alignment = HorizontalAlignment.Left;
			}
			oColumn.HeaderText = "Child1pp";
			mRatesTableStyle.GridColumnStyles.Add(oColumn);

			oColumn = new DataGridTextBoxColumn();
			oColumn.MappingName = "Child2pp";
			if(PerPersonRadioButton.Checked)
			{
				oColumn.ReadOnly = false;
				oColumn.Alignment = HorizontalAlignment.Center;
			}
			else
			{
				oColumn.ReadOnly = true;
				oColumn.Width = 0;
				oColumn.Alignment = HorizontalAlignment.Left;
			}
			oColumn.HeaderText = "Child2pp";
			mRatesTableStyle.GridColumnStyles.Add(oColumn);

			oColumn = new DataGridTextBoxColumn();
			oColumn.MappingName = "Child3pp";
			if(PerPersonRadioButton.Checked)
			{
				oColumn.ReadOnly = false;
				oColumn.Alignment = HorizontalAlignment.Center;
			}
			else
			{
				oColumn.ReadOnly = true;
				oColumn.Width = 0;
				oColumn.Alignment = HorizontalAlignment.Left;
			}
			oColumn.HeaderText = "Child3pp";
			mRatesTableStyle.GridColumnStyles.Add(oColumn);

			// Sorting is off, so the view keeps rows in day order. The Up and Down copies depend
			// on this, because they compare CurrentRowIndex with a row's offset in the table.
			mRatesTableStyle.AllowSorting = false;
			RatesDataGrid.TableStyles.Add(mRatesTableStyle);
		}
		
		/// <summary>
		/// Fills the list with one entry per rate value that has a room type ID (in accommodation
		/// mode) or a product ID (otherwise), named from SdlCache and tagged with that ID.
		/// Selecting the first item raises SelectedIndexChanged, which shows that item's rows when
		/// events are active. The list is sorted after the selection is made, so the selected item
		/// need not stay first.
		/// </summary>
		private void loadTypes()
		{
            this.Cursor = Cursors.WaitCursor;
			ProductListView.BeginUpdate();
			ProductListView.Items.Clear();

			if(mMonthRates.mRateVals != null)
			{
				ListViewItem listViewItem;
				for(int i=0; i<mMonthRates.mRateVals.Length; i++)
				{					
					if(mIsAccom)
					{
						if(mMonthRates.mRateVals[i].mProductTypeID > 0)
						{
							listViewItem = new ListViewItem(SdlCache.GetRoomTypeName(mMonthRates.mRateVals[i].mProductTypeID));
							listViewItem.Tag = mMonthRates.mRateVals[i].mProductTypeID;
							ProductListView.Items.Add(listViewItem);
						}
					}
					else
					{
						if(mMonthRates.mRateVals[i].mProductID > 0)
						{
							listViewItem = new ListViewItem(SdlCache.GetProductName(mMonthRates.mRateVals[i].mProductID));
							listViewItem.Tag = mMonthRates.mRateVals[i].mProductID;
							ProductListView.Items.Add(listViewItem);
						}
					}
				}
				ProductListView.EndUpdate();
				if(ProductListView.Items.Count > 0)
				{
					ProductListView.Focus();
					ProductListView.Items[0].Selected = true;
				}
                SdlDefault.SulListViewSorterClass.SortListView(ProductListView);
			}
			
            this.Cursor = Cursors.Default;
        }
		
		/// <summary>
		/// Rebuilds the grid for the month and year in the combos. loadTempData first matches
		/// mMonthRates to the registered items. Then 31 rows per rate value are written, the grid
		/// is rebound, and changeView rebuilds the list and shows an item. Rows come only from
		/// mMonthRates, and grid edits reach mMonthRates only through doSave or
		/// CopyTypeButton_Click.
		/// </summary>
		public void loadData()
		{
            if (mIgnoreEvents)
                return;

			if(SdlCache.RoomTypes == null)
				return;
			// With no registered room types, the control shows products.
			if(mProductTypes == null)
				mIsAccom = false;
			else if(mProductTypes.Count <= 0)
				mIsAccom = false;
			if(mIsPackage)
			{
				if(SdlCache.Products == null)
					return;
			}

			// Styles are rebuilt before rows are added, so the column layout matches the current
			// rate type.
			addStyles();
			loadTempData();

			if(mMonthRates.mRateVals == null)
				return;

			if(mMonthRates.mRateVals.Length <= 0)
				return;

			// Controls stay disabled while rows are added, and the grid is unbound so it does not
			// react to each new row.
			enableAll(false);		
			RatesDataGrid.DataSource = null;
			mRatesDataTable.Rows.Clear();

			object[] vals;
			if(mMonthRates.mRateVals != null)
			{
				// Adds one row per day for each rate value, 31 rows even for shorter months, with
				// the values in table column order. Example: with two rate values, rows 0 to 30
				// belong to the first and rows 31 to 61 to the second.
				vals = new object[16];
				for(int i=0; i<mMonthRates.mRateVals.Length; i++)
				{	
					for(int j=0; j<31; j++)
					{
						vals[0] = mMonthRates.mRateVals[i].mMonthRateID;
						vals[1] = mMonthRates.mRateVals[i].mProductID;
						vals[2] = mMonthRates.mRateVals[i].mProductTypeID;
						vals[3] = mMonthRates.mRateVals[i].mRateType;
						// Day numbers 1 to 31 go into the string Day column.
						vals[4] = j+1;
						vals[5] = mMonthRates.mRateVals[i].mSingle[j];
						vals[6] = mMonthRates.mRateVals[i].mSharing[j];
						vals[7] = mMonthRates.mRateVals[i].mExtraAdult[j];
						vals[8] = mMonthRates.mRateVals[i].mChild1[j];
						vals[9] = mMonthRates.mRateVals[i].mChild2[j];
						vals[10] = mMonthRates.mRateVals[i].mChild3[j];
						vals[11] = mMonthRates.mRateVals[i].mUnit[j];
						vals[12] = mMonthRates.mRateVals[i].mAdultpp[j];
						vals[13] = mMonthRates.mRateVals[i].mChild1pp[j];
						vals[14] = mMonthRates.mRateVals[i].mChild2pp[j];
						vals[15] = mMonthRates.mRateVals[i].mChild3pp[j];

						fillRatesGrid(vals);
					}
				}
			}

			// The grid is bound first to the table and then to the view, so it ends up showing the
			// filtered view.
			RatesDataGrid.DataSource = mRatesDataTable;
			RatesDataGrid.SetDataBinding(mRatesDataView, "");
			// Reassigning the filter refreshes the view over the new rows.
			mRatesDataView.RowFilter = mRatesDataView.RowFilter;
			
			enableAll(true);
			// changeView rebuilds the list when it is empty or the mode has changed, then shows
			// the selected item's rows.
			changeView(mIsAccom);
			
			// Restores the item the user last clicked, if it is still in the list.
			if(mLastVal != 0)
			{
				for(int i=0; i<ProductListView.Items.Count; i++)
				{
					if((int)ProductListView.Items[i].Tag == mLastVal)
					{
						ProductListView.Focus();
						ProductListView.Items[i].Selected = true;
						ProductListView.Items[i].Focused = true;
						break;
					}
				}
			}
		}
		
		/// <summary>
		/// Matches mMonthRates to the registered items. An existing rate is first downloaded again
		/// for the month and year in the combos; if that download fails, the previous mMonthRates
		/// is kept. An empty rate set gets a sliding entry per room type and a per-unit entry per
		/// product. Otherwise unregistered entries are dropped, and each registered ID without an
		/// entry gets a new one.
		/// </summary>
		private void loadTempData()
		{
            this.Cursor = Cursors.WaitCursor;

			int cnt = 0;
			int i = 0;
			bool lfound = false;

			ArrayList mRatesArr = new ArrayList();

			if(!isNewRate)
			{
				byte[] oSerialised = null;
				MemoryStream oMemStream = null;
				BinaryFormatter oBinaryFormatter = null;
				if(SdlDefault.AppConfig.LITE2WEB.DownloadVenueMonthRates(SdlDefault.AppConfig.ActiveVenue.VenueID, SdlDefault.AppConfig.ActiveChannel.ChannelID, MonthCombo.SelectedIndex+1, Convert.ToInt32(YearCombo.Text), mRateName.RateNameID, ref oSerialised))
				{
					oMemStream = new MemoryStream(oSerialised);
					oBinaryFormatter = new BinaryFormatter();
					oBinaryFormatter.Binder = new SdlDefault.SdlDataBinder();
					mMonthRates = (SPMS2CRS.SdhRate) oBinaryFormatter.Deserialize(oMemStream);
					oMemStream.Close();
				}
			}

            if (mMonthRates.mRateVals == null)
			{
				if(mProductTypes != null)
				{
					for(i=0; i<mProductTypes.Count; i++)
					{
						// New room type entries start as sliding rates and new product entries as
						// per unit, both tagged with the active venue and this rate name's ID.
						mMonthRates.addProductType((int)mProductTypes[i], (int)SPMS2CRS.SdhRate.enumRateType.SLIDING, SdlDefault.AppConfig.ActiveVenue.VenueID, mRateName.RateNameID);
					}
				}
				if(mProducts != null)
				{
					for(i=0; i<mProducts.Count; i++)
					{
						mMonthRates.addProduct((int)mProducts[i], (int)SPMS2CRS.SdhRate.enumRateType.PER_UNIT, SdlDefault.AppConfig.ActiveVenue.VenueID, mRateName.RateNameID);
					}
				}
			}
			else
			{
				// Keeps a room type entry only if its type is registered, and a product entry only
				// if its product is registered. Entries with neither ID above zero are dropped.
				for(cnt=0; cnt<mMonthRates.mRateVals.Length; cnt++)
				{
					if(mMonthRates.mRateVals[cnt].mProductTypeID > 0)
					{
						if(mProductTypes != null)
						{
							for(i=0; i<mProductTypes.Count; i++)
							{
								if((int)mProductTypes[i] == mMonthRates.mRateVals[cnt].mProductTypeID)
								{
									mRatesArr.Add(mMonthRates.mRateVals[cnt]);
									break;
								}
							}
						}
					}
					else if(mMonthRates.mRateVals[cnt].mProductID > 0)
					{
						if(mProducts != null)
						{
							for(i=0; i<mProducts.Count; i++)
							{
								if((int)mProducts[i] == mMonthRates.mRateVals[cnt].mProductID)
								{
									mRatesArr.Add(mMonthRates.mRateVals[cnt]);
									break;
								}
							}
						}
					}
				}
			
				// The kept entries replace the array in their original order.
				mMonthRates.mRateVals = new SPMS2CRS.SdhRate.RateValues[mRatesArr.Count];
				for(i=0; i<mRatesArr.Count; i++)
				{
					mMonthRates.mRateVals[i] = (SPMS2CRS.SdhRate.RateValues) mRatesArr[i];
				}

                // Adds entries for registered IDs the month lacked. Example: with room types 4 and
                // 7 registered and only 4 in the download, an entry for 7 is added as sliding.
                if (mProductTypes != null)
				{
					for(i=0; i<mProductTypes.Count; i++)
					{
						lfound = false;
						for(cnt=0; cnt<mMonthRates.mRateVals.Length; cnt++)
						{
							if((int)mProductTypes[i] == (int)mMonthRates.mRateVals[cnt].mProductTypeID)
							{
								lfound = true;
								break;
							}
						}
						if(!lfound)
						{
							mMonthRates.addProductType((int)mProductTypes[i], (int)SPMS2CRS.SdhRate.enumRateType.SLIDING, SdlDefault.AppConfig.ActiveVenue.VenueID, mRateName.RateNameID);
						}
					}
				}
				if(mProducts != null)
				{
					for(i=0; i<mProducts.Count; i++)
					{
						lfound = false;
						for(cnt=0; cnt<mMonthRates.mRateVals.Length; cnt++)
						{
							if((int)mProducts[i] == (int)mMonthRates.mRateVals[cnt].mProductID)
							{
								lfound = true;
								break;
							}
						}
						if(!lfound)
						{
							mMonthRates.addProduct((int)mProducts[i], (int)SPMS2CRS.SdhRate.enumRateType.PER_UNIT, SdlDefault.AppConfig.ActiveVenue.VenueID, mRateName.RateNameID);
						}
					}
				}
			}

            this.Cursor = Cursors.Default;
        }

		private void addValues(decimal[] pVals, out object[] vals)
		{
			vals = new object[36];			
			for(int i=0; i<31; i++)
			{
				if(i+1 > DateTime.DaysInMonth(Convert.ToInt32(YearCombo.Text), MonthCombo.SelectedIndex+1))
				{
					mRatesTableStyle.GridColumnStyles[i+5].Alignment = HorizontalAlignment.Left;
					mRatesTableStyle.GridColumnStyles[i+5].Width = 0;
					vals[i+5] = 0;
				}
				else
				{
					mRatesTableStyle.GridColumnStyles[i+5].Alignment = HorizontalAlignment.Center;
					mRatesTableStyle.GridColumnStyles[i+5].Width = 70;
					vals[i+5] = pVals[i];
				}
			}
		}

		/// <summary>
		/// Appends one row built from the 16 values in column order; it does nothing while events
		/// are suppressed.
		/// </summary>
		private void fillRatesGrid(object[] vals)
		{
            if (mIgnoreEvents)
                return;

			DataRow dataRow = mRatesDataTable.NewRow();
			dataRow.ItemArray = vals;
			mRatesDataTable.Rows.Add(dataRow);
		}

		/// <summary>
		/// Applies the radio buttons to the item with this ID, which is a room type ID in
		/// accommodation mode and a product ID otherwise. The item's rate type in mMonthRates is
		/// set from the checked button, the view is filtered to its rows, and the column styles are
		/// rebuilt so the matching rate columns are editable.
		/// </summary>
		private void refreshRatesData(int prodTypeID)
		{
            if (mIgnoreEvents)
                return;

			// The quantity combo is shown and the sliding option hidden only for a package showing
			// products; otherwise it is the reverse.
			SlidingRadioButton.Visible = !(QuantityComboBox.Visible = mIsPackage && !mIsAccom);
			setQuantity();	

			if(mMonthRates.mRateVals != null)
			{
				for(int i=0; i<mMonthRates.mRateVals.Length; i++)
				{
					if(mIsAccom)
					{
						if(mMonthRates.mRateVals[i].mProductTypeID == prodTypeID)
						{
							// Only the first entry with the ID is updated; each break ends the
							// loop once a checked button has been matched.
							if(SlidingRadioButton.Checked)
							{
								mMonthRates.mRateVals[i].mRateType = (int)SPMS2CRS.SdhRate.enumRateType.SLIDING;
								break;
							}
							else if(PerPersonRadioButton.Checked)
							{
								mMonthRates.mRateVals[i].mRateType = (int)SPMS2CRS.SdhRate.enumRateType.PER_PERSON;
								break;
							}
							else if(PerUnitRadioButton.Checked)
							{
								mMonthRates.mRateVals[i].mRateType = (int)SPMS2CRS.SdhRate.enumRateType.PER_UNIT;
								break;
							}
						}						
					}
					else
					{
						if(mMonthRates.mRateVals[i].mProductID == prodTypeID)
						{
							if(SlidingRadioButton.Checked)
							{
								mMonthRates.mRateVals[i].mRateType = (int)SPMS2CRS.SdhRate.enumRateType.SLIDING;
								break;
							}
							else if(PerPersonRadioButton.Checked)
							{
								mMonthRates.mRateVals[i].mRateType = (int)SPMS2CRS.SdhRate.enumRateType.PER_PERSON;
								break;
							}
							else if(PerUnitRadioButton.Checked)
							{
								mMonthRates.mRateVals[i].mRateType = (int)SPMS2CRS.SdhRate.enumRateType.PER_UNIT;
								break;
							}
						}
					}
				}

				if(mIsAccom)
				{
					// Filter example: room type 12 gives "ProductTypeID=12", which leaves that
					// type's 31 rows in the view.
					mRatesDataView.RowFilter = "ProductTypeID=" + prodTypeID;
				}
				else
				{
					mRatesDataView.RowFilter = "ProductID=" + prodTypeID;
				}

				addStyles();
			}
		}
		
		/// <summary>
		/// Public save. It requires a non-blank name and description and focuses the empty box
		/// otherwise. It then runs doSave and records the displayed month and year as the save
		/// month.
		/// </summary>
		public bool Save()
		{
			if(NametextBox.Text.Trim().Length <= 0)
			{
				MessageBox.Show(this, "First specify the name !", "Semper", MessageBoxButtons.OK, MessageBoxIcon.Hand);
				NametextBox.Select();
				NametextBox.Focus();

				return false;
			}
			else if(DescTextBox.Text.Trim().Length <= 0)
			{
				MessageBox.Show(this, "First specify the description !", "Semper", MessageBoxButtons.OK, MessageBoxIcon.Hand);
				DescTextBox.Select();
				DescTextBox.Focus();

				return false;
			}

			bool saved = doSave();
			// These are updated after doSave, so the save itself uses the values held before this
			// call.
			mSaveMonth = MonthCombo.SelectedIndex + 1;
			mSaveYear = Convert.ToInt32(YearCombo.Text);

			return saved;
		}

		/// <summary>
		/// Writes the table back into mMonthRates and uploads both the rate name and the rates. It
		/// returns false when there are no rate values, when the rate name upload result is not
		/// above zero, or when the rates upload fails.
		/// </summary>
		private bool doSave()
		{
			int cnt = 0;
			bool lSaved = false;
			bool lfound = false;

			if(mMonthRates == null)
				return false;

			if(mMonthRates.mRateVals == null)
				return false;

			if(mMonthRates.mRateVals.Length <= 0)
				return false;
		
			// Name and description are trimmed copies of the text boxes; the other fields are
			// fixed for a month rate of the active venue and channel.
			mRateName.Name = NametextBox.Text.Trim();
			mRateName.Description = DescTextBox.Text.Trim();
			mRateName.IsMonthRate = true;
			mRateName.IsInternet = false;
			mRateName.IsPackage = mIsPackage;
			mRateName.HasChanged = true;
			mRateName.IsActive = true;
			mRateName.VenueID = SdlDefault.AppConfig.ActiveVenue.VenueID;
			mRateName.ChannelID = SdlDefault.AppConfig.ActiveChannel.ChannelID;
			mRateName.ConfOnlyRate = false;
			
			MemoryStream oMemStream = new MemoryStream();
			BinaryFormatter oBinaryFormatter = new BinaryFormatter();
			oBinaryFormatter.Serialize(oMemStream, mRateName);
			oMemStream.Close();

			// The rate name upload returns an int. A rate name whose ID is not above zero takes
			// that int as its ID, and a result of zero or less skips the rates upload.
			int lResult = SdlDefault.AppConfig.LITE2WEB.UploadRateName(oMemStream.ToArray());
			
			if(mRateName.RateNameID <= 0)
				mRateName.RateNameID = lResult;

			if(lResult > 0)
			{
				if(mRatesDataTable.Rows.Count > 0)
				{
					// Each block of 31 rows belongs to one item, and integer division gives the
					// block count. Example: 93 rows give blocks 0, 1 and 2, starting at rows 0, 31
					// and 62. Each block is matched to a rate value by ProductID (column 1) for
					// products or by ProductTypeID (column 2) for room types.
					for(int i=0; i<(mRatesDataTable.Rows.Count/31); i++)
					{
						for(int r=0; r<mMonthRates.mRateVals.Length; r++)
						{
							lfound = false;
							if(mMonthRates.mRateVals[r].mProductID > 0)
							{
								if(mMonthRates.mRateVals[r].mProductID == Convert.ToInt32(mRatesDataTable.Rows[i*31].ItemArray[1]))
								{
									lfound = true;
								}
							}
							else if(mMonthRates.mRateVals[r].mProductTypeID > 0)
							{
								if(mMonthRates.mRateVals[r].mProductTypeID == Convert.ToInt32(mRatesDataTable.Rows[i*31].ItemArray[2]))
								{
									lfound = true;
								}
							}
							if(lfound)
							{
								mMonthRates.mRateVals[r].mIsActive = true;
								mMonthRates.mRateVals[r].mIsPackage = mIsPackage;
								// Each matched entry is stamped with MonthRateID -1, the save
								// month and year, the active venue and channel, and the rate name
								// ID.
								mMonthRates.mRateVals[r].mMonthRateID = -1;
								mMonthRates.mRateVals[r].mMonth = mSaveMonth;
								mMonthRates.mRateVals[r].mYear = mSaveYear;
								mMonthRates.mRateVals[r].mVenueID = SdlDefault.AppConfig.ActiveVenue.VenueID;	
								mMonthRates.mRateVals[r].mChannelID = SdlDefault.AppConfig.ActiveChannel.ChannelID;
								mMonthRates.mRateVals[r].mRateNameID = mRateName.RateNameID;

								cnt = i*31;
								// Copies all 31 day rows into the day arrays. Rate type and
								// quantity are not copied from the table, and they keep the values
								// already held in mMonthRates.
								for(int j=0; j<31; j++)
								{
									mMonthRates.mRateVals[r].mSingle[j] = Convert.ToDecimal(mRatesDataTable.Rows[cnt].ItemArray[5]);
									mMonthRates.mRateVals[r].mSharing[j] = Convert.ToDecimal(mRatesDataTable.Rows[cnt].ItemArray[6]);
									mMonthRates.mRateVals[r].mExtraAdult[j] = Convert.ToDecimal(mRatesDataTable.Rows[cnt].ItemArray[7]);
									mMonthRates.mRateVals[r].mChild1[j] = Convert.ToDecimal(mRatesDataTable.Rows[cnt].ItemArray[8]);
									mMonthRates.mRateVals[r].mChild2[j] = Convert.ToDecimal(mRatesDataTable.Rows[cnt].ItemArray[9]);
									mMonthRates.mRateVals[r].mChild3[j] = Convert.ToDecimal(mRatesDataTable.Rows[cnt].ItemArray[10]);
									mMonthRates.mRateVals[r].mUnit[j] = Convert.ToDecimal(mRatesDataTable.Rows[cnt].ItemArray[11]);
									mMonthRates.mRateVals[r].mAdultpp[j] = Convert.ToDecimal(mRatesDataTable.Rows[cnt].ItemArray[12]);
									mMonthRates.mRateVals[r].mChild1pp[j] = Convert.ToDecimal(mRatesDataTable.Rows[cnt].ItemArray[13]);
									mMonthRates.mRateVals[r].mChild2pp[j] = Convert.ToDecimal(mRatesDataTable.Rows[cnt].ItemArray[14]);
									mMonthRates.mRateVals[r].mChild3pp[j] = Convert.ToDecimal(mRatesDataTable.Rows[cnt].ItemArray[15]);

									cnt++;
								}
								break;
							}
						}
					}
				}

				oMemStream = new MemoryStream();
				oBinaryFormatter = new BinaryFormatter();
				oBinaryFormatter.Serialize(oMemStream, mMonthRates);
				oMemStream.Close();
				lSaved = SdlDefault.AppConfig.LITE2WEB.UploadMonthRates(oMemStream.ToArray());
			}

			if(lSaved)
			{
				// After a successful upload, the cached names are reloaded. The record with this
				// venue, channel, name and description becomes mRateName, so later downloads use
				// its ID and the rate is no longer treated as new.
				SdlCache.ReloadRateNames();

				if(SdlCache.RateNames != null)
				{
					foreach(SPMS2CRS.SdhRateName rateName in SdlCache.RateNames)
					{
						if(rateName.VenueID == SdlDefault.AppConfig.ActiveVenue.VenueID &&
							rateName.ChannelID == SdlDefault.AppConfig.ActiveChannel.ChannelID &&
							rateName.Name == NametextBox.Text.Trim() &&
							rateName.Description == DescTextBox.Text.Trim())
						{
							isNewRate = false;
							mRateName = rateName;
							break;
						}
					}
				}
			}

			return lSaved;
		}

		/// <summary>
		/// Changing the month reloads the grid for the new month and then makes it the save month;
		/// the year handler below does the same.
		/// </summary>
		private void MonthCombo_SelectedIndexChanged(object sender, System.EventArgs e)
		{
            if (mIgnoreEvents)
                return;

			loadData();
			mSaveMonth = MonthCombo.SelectedIndex + 1;
			mSaveYear = Convert.ToInt32(YearCombo.Text);
		}

		private void YearCombo_SelectedIndexChanged(object sender, System.EventArgs e)
		{
            if (mIgnoreEvents)
                return;

			loadData();	
			mSaveMonth = MonthCombo.SelectedIndex + 1;
			mSaveYear = Convert.ToInt32(YearCombo.Text);
		}
		
		/// <summary>
		/// Shows the selected list item. It loads the item's quantity, checks the radio button for
		/// its stored rate type and refreshes the grid for it. Setting Checked raises the shared
		/// CheckedChanged handler, which also calls refreshRatesData for the same ID.
		/// </summary>
		private void changeDisplayedProduct()
		{
            if (mIgnoreEvents)
                return;

			if(ProductListView.SelectedItems.Count <= 0)
				return;

			// Tag holds the room type or product ID that loadTypes set.
			int iID = (int)ProductListView.SelectedItems[0].Tag;
			
			setQuantity();	

            this.Cursor = Cursors.WaitCursor;
			if(mMonthRates.mRateVals != null)
			{
				for(int i=0; i<mMonthRates.mRateVals.Length; i++)
				{
					if(mIsAccom)
					{
						if(mMonthRates.mRateVals[i].mProductTypeID == iID)
						{
							if(mMonthRates.mRateVals[i].mRateType == (int)SPMS2CRS.SdhRate.enumRateType.SLIDING)
							{
								SlidingRadioButton.Checked = true;
								break;
							}
							else if(mMonthRates.mRateVals[i].mRateType == (int)SPMS2CRS.SdhRate.enumRateType.PER_PERSON)
							{
								PerPersonRadioButton.Checked = true;
								break;
							}
							else if(mMonthRates.mRateVals[i].mRateType == (int)SPMS2CRS.SdhRate.enumRateType.PER_UNIT)
							{
								PerUnitRadioButton.Checked = true;
								break;
							}
						}
					}
					else
					{
						if(mMonthRates.mRateVals[i].mProductID == iID)
						{
							if(mMonthRates.mRateVals[i].mRateType == (int)SPMS2CRS.SdhRate.enumRateType.SLIDING)
							{
								SlidingRadioButton.Checked = true;
								break;
							}
							else if(mMonthRates.mRateVals[i].mRateType == (int)SPMS2CRS.SdhRate.enumRateType.PER_PERSON)
							{
								PerPersonRadioButton.Checked = true;
								break;
							}
							else if(mMonthRates.mRateVals[i].mRateType == (int)SPMS2CRS.SdhRate.enumRateType.PER_UNIT)
							{
								PerUnitRadioButton.Checked = true;
								break;
							}
						}
					}
				}
			}
		
			refreshRatesData(iID);
            this.Cursor = Cursors.Default;
        }
		
		/// <summary>
		/// Enables or disables every direct child control and switches between the wait and default
		/// cursors. DoEvents processes pending window messages at this point. On enable, shrinking
		/// Width by one and restoring it puts the control through a resize.
		/// </summary>
		private void enableAll(bool enable)
		{
			if(!enable)
			{
                this.Cursor = Cursors.WaitCursor;
			}
			foreach(Control oControl in this.Controls)
			{
				oControl.Enabled = enable;
			}
			Application.DoEvents();
			if(enable)
			{
				Width = Width - 1;
				Width = Width + 1;
                this.Cursor = Cursors.Default;
			}
		}

		/// <summary>
		/// Direction of a CopyRatesValues copy: Left and Right stay within one day's row, while
		/// Down and Up stay within one column.
		/// </summary>
		private enum Direction { Left, Right, Down, Up }
		
		/// <summary>
		/// Copies the value of the grid's current cell into other cells of the selected item's
		/// rows. Down and Up walk the table in order: idow holds the first row of the item's block,
		/// and a row's offset from it is compared with CurrentRowIndex, its position in the
		/// filtered view. Example: with the current cell on day 10 (view row 9) and the block
		/// starting at row 62, Down writes rows 71 to 92 (days 10 to 31) and Up writes rows 62 to
		/// 71 (days 1 to 10).
		/// </summary>
		private void CopyRatesValues(Direction pDirection)
		{
			int intColNum = 0;
			int iID = -1;

			string strKey = "";
			object oKeyVal = null;
			object[] oVals;
			int idow = -1;

			// Column 4 is Day; its text picks the row that Left and Right change.
			strKey = RatesDataGrid[RatesDataGrid.CurrentRowIndex, 4].ToString();
			intColNum = RatesDataGrid.CurrentCell.ColumnNumber;
			oKeyVal = RatesDataGrid[RatesDataGrid.CurrentRowIndex, intColNum];
			
			if(strKey == "")
				return;
			if(oKeyVal == null)
				return;
			// Columns below 5 hold the IDs, the rate type and the day, which are never copied.
			if(intColNum < 5)
				return;
			if(ProductListView.SelectedItems.Count <= 0)
				return;

			int pID = (int)ProductListView.SelectedItems[0].Tag;

			for(int i=0; i<mRatesDataTable.Rows.Count; i++)
			{
				if(pDirection == Direction.Down)
				{
					if(mIsAccom)
					{
						if((int)mRatesDataTable.Rows[i].ItemArray[2] > 0)
							iID = (int)mRatesDataTable.Rows[i].ItemArray[2];
						else
							iID = -1;
					}
					else
					{
						if((int)mRatesDataTable.Rows[i].ItemArray[1] > 0)
							iID = (int)mRatesDataTable.Rows[i].ItemArray[1];
						else
							iID = -1;
					}

					if(iID > 0)
					{
						if(pID == iID)
						{
							if(idow == -1)
								idow = i;
						
							if(RatesDataGrid.CurrentRowIndex <= (i - idow))
							{
								// ItemArray hands out a copy of the values, so a full new array is
								// built and assigned back to change one cell.
								oVals = new object[16];
								for(int j=0; j<oVals.Length; j++)
								{
									if(j == intColNum)
									{
										oVals[j] = oKeyVal;
									}
									else
									{
										oVals[j] = mRatesDataTable.Rows[i].ItemArray[j];
									}
								}
								mRatesDataTable.Rows[i].ItemArray = oVals;
							}
						}
					}
				}
				else if(pDirection == Direction.Up)
				{
					if(mIsAccom)
					{
						if((int)mRatesDataTable.Rows[i].ItemArray[2] > 0)
							iID = (int)mRatesDataTable.Rows[i].ItemArray[2];
						else
							iID = -1;
					}
					else
					{
						if((int)mRatesDataTable.Rows[i].ItemArray[1] > 0)
							iID = (int)mRatesDataTable.Rows[i].ItemArray[1];
						else
							iID = -1;
					}

					if(iID > 0)
					{
						if(pID == iID)
						{
							if(idow == -1)
								idow = i;
						
							if(RatesDataGrid.CurrentRowIndex >= (i - idow))
							{
								oVals = new object[16];
								for(int j=0; j<oVals.Length; j++)
								{
									if(j == intColNum)
									{
										oVals[j] = oKeyVal;
									}
									else
									{
										oVals[j] = mRatesDataTable.Rows[i].ItemArray[j];
									}
								}
								mRatesDataTable.Rows[i].ItemArray = oVals;
							}
						}
					}
				}
				else
				{
					// Left and Right change only the row whose Day equals the current row's day.
					if(mRatesDataTable.Rows[i].ItemArray[4].ToString() == strKey)
					{
						if(mIsAccom)
						{
							if((int)mRatesDataTable.Rows[i].ItemArray[2] > 0)
								iID = (int)mRatesDataTable.Rows[i].ItemArray[2];
							else
								iID = -1;
						}
						else
						{
							if((int)mRatesDataTable.Rows[i].ItemArray[1] > 0)
								iID = (int)mRatesDataTable.Rows[i].ItemArray[1];
							else
								iID = -1;
						}

						if(iID > 0)
						{
							if(pID == iID)
							{
								oVals = new object[16];
								if(pDirection == Direction.Left)
								{
									for(int j=0; j<oVals.Length; j++)
									{
										// Left fills every value column from 5 up to the current
										// one, hidden columns included.
										if(j >= 5 && j <= intColNum)
										{
											oVals[j] = oKeyVal;
										}
										else
										{
											oVals[j] = mRatesDataTable.Rows[i].ItemArray[j];
										}
									}
								}
								else if(pDirection == Direction.Right)
								{
									for(int j=0; j<oVals.Length; j++)
									{
										// Right fills from the current column through 15, hidden
										// columns included. Example: starting on Sharing (6), it
										// also sets Unit and the per-person columns.
										if(j >= intColNum)
										{
											oVals[j] = oKeyVal;
										}
										else
										{
											oVals[j] = mRatesDataTable.Rows[i].ItemArray[j];
										}
									}
								}
								mRatesDataTable.Rows[i].ItemArray = oVals;
								// A day appears once per item, so the loop ends after the matching
								// row.
								break;
							}
						}
					}
				}
			}
			
			// Reassigning the filter refreshes the view so the copied values show.
			mRatesDataView.RowFilter = mRatesDataView.RowFilter;
		}

		/// <summary>
		/// Moves the current cell to the clicked cell, so the menu copies act on it. It then shows
		/// the copy menu on a right-click over a rate cell (column 5 or above) in a row that has a
		/// day.
		/// </summary>
		private void RatesDataGrid_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			string strKey = "";
			DataGrid.HitTestInfo hit = RatesDataGrid.HitTest(e.X,e.Y);
			RatesDataGrid.CurrentCell = new DataGridCell(hit.Row, hit.Column);			

			if(hit.Column < 0)
				return;
			if(hit.Row < 0)
				return;

			strKey = RatesDataGrid[hit.Row, 4].ToString();
			if(strKey == "")
				return;
			if(hit.Column < 5)
				return;

			if(hit.Type == DataGrid.HitTestType.Cell) 
			{
				if(e.Button==MouseButtons.Right)
					contextMenu.Show(RatesDataGrid, new Point(e.X, e.Y));
			}
		}

		/// <summary>
		/// Steps one month back. From January it selects December and moves the year combo one item
		/// back. Each index change raises that combo's handler, so a wrap reloads twice: first with
		/// the old year, then with the new one.
		/// </summary>
		private void MonthBackButton_Click(object sender, System.EventArgs e)
		{
			if(MonthCombo.SelectedIndex == 0)
			{
				MonthCombo.SelectedIndex = 11;
				YearCombo.SelectedIndex--;
			}
			else
			{
				MonthCombo.SelectedIndex--;
			}
		}

		/// <summary>
		/// Steps one month forward. From December it selects January and moves the year combo one
		/// item on, again reloading once per combo change.
		/// </summary>
		private void MonthNextButton_Click(object sender, System.EventArgs e)
		{
			if(MonthCombo.SelectedIndex == 11)
			{
				MonthCombo.SelectedIndex = 0;
				YearCombo.SelectedIndex++;
			}
			else
			{
				MonthCombo.SelectedIndex++;
			}
		}

		/// <summary>
		/// Replaces the rates with those saved for a month chosen in SulMonthYear, stamps them with
		/// the save month and uploads them at once. When the source month is shorter, the missing
		/// trailing days take its last day's values. If link days is chosen, linkDays then aligns
		/// the values by weekday. The grid reloads, and a message reports the upload result or that
		/// no rates were found.
		/// </summary>
		private void ImportButton_Click(object sender, System.EventArgs e)
		{
			int iDaysInMonth = 0;
			int iSDaysInMonth = 0;

			ImportButton.Enabled = false;
			SulMonthYear monthYear = new SulMonthYear();
			monthYear.ShowDialog(this);
			if(monthYear.SelectedDate.mIsValid)
			{
				splash = new SulWaitDiag("Importing Rates", "Importing");

                this.Cursor = Cursors.WaitCursor;
			
				byte[] oSerialised = null;
				MemoryStream oMemStream = null;
				BinaryFormatter oBinaryFormatter = null;
				if(SdlDefault.AppConfig.LITE2WEB.DownloadVenueMonthRates(SdlDefault.AppConfig.ActiveVenue.VenueID, SdlDefault.AppConfig.ActiveChannel.ChannelID, monthYear.SelectedDate.mMonth, monthYear.SelectedDate.mYear, mRateName.RateNameID, ref oSerialised))
				{
					oMemStream = new MemoryStream(oSerialised);
					oBinaryFormatter = new BinaryFormatter();
					oBinaryFormatter.Binder = new SdlDefault.SdlDataBinder();
					mMonthRates = (SPMS2CRS.SdhRate)oBinaryFormatter.Deserialize(oMemStream);
					oMemStream.Close();

					if(mMonthRates.mRateVals != null)
					{
						// The clone keeps the source month and year, which linkDays needs after
						// the entries are stamped with the save month.
						SPMS2CRS.SdhRate oldMonthRate = mMonthRates.Clone();
						
						for(int i=0; i<mMonthRates.mRateVals.Length; i++)
						{
							mMonthRates.mRateVals[i].mMonth = mSaveMonth;
							mMonthRates.mRateVals[i].mYear = mSaveYear;
							iDaysInMonth = DateTime.DaysInMonth(mSaveYear, mSaveMonth);
							iSDaysInMonth = DateTime.DaysInMonth(monthYear.SelectedDate.mYear, monthYear.SelectedDate.mMonth);
							
							// Example: from February (28 days) into a 31-day month, j from 1 to 3
							// sets indices 30, 29 and 28 to index 27, which is day 28's values.
							if(iSDaysInMonth < iDaysInMonth)
							{
								for(int j=1; j<=(iDaysInMonth-iSDaysInMonth); j++)
								{
									mMonthRates.mRateVals[i].mQuantity[iDaysInMonth - j] = mMonthRates.mRateVals[i].mQuantity[iSDaysInMonth - 1];
									mMonthRates.mRateVals[i].mSingle[iDaysInMonth - j] = mMonthRates.mRateVals[i].mSingle[iSDaysInMonth - 1];
									mMonthRates.mRateVals[i].mSharing[iDaysInMonth - j] = mMonthRates.mRateVals[i].mSharing[iSDaysInMonth - 1];
									mMonthRates.mRateVals[i].mExtraAdult[iDaysInMonth - j] = mMonthRates.mRateVals[i].mExtraAdult[iSDaysInMonth - 1];
									mMonthRates.mRateVals[i].mChild1[iDaysInMonth - j] = mMonthRates.mRateVals[i].mChild1[iSDaysInMonth - 1];
									mMonthRates.mRateVals[i].mChild2[iDaysInMonth - j] = mMonthRates.mRateVals[i].mChild2[iSDaysInMonth - 1];
									mMonthRates.mRateVals[i].mChild3[iDaysInMonth - j] = mMonthRates.mRateVals[i].mChild3[iSDaysInMonth - 1];
									mMonthRates.mRateVals[i].mUnit[iDaysInMonth - j] = mMonthRates.mRateVals[i].mUnit[iSDaysInMonth - 1];
									mMonthRates.mRateVals[i].mAdultpp[iDaysInMonth - j] = mMonthRates.mRateVals[i].mAdultpp[iSDaysInMonth - 1];
									mMonthRates.mRateVals[i].mChild1pp[iDaysInMonth - j] = mMonthRates.mRateVals[i].mChild1pp[iSDaysInMonth - 1];
									mMonthRates.mRateVals[i].mChild2pp[iDaysInMonth - j] = mMonthRates.mRateVals[i].mChild2pp[iSDaysInMonth - 1];
									mMonthRates.mRateVals[i].mChild3pp[iDaysInMonth - j] = mMonthRates.mRateVals[i].mChild3pp[iSDaysInMonth - 1];
								}
							}					
							if(monthYear.SelectedDate.mLinkDays)
							{
								linkDays(mMonthRates.mRateVals[i], oldMonthRate);
							}
						}

						oMemStream = new MemoryStream();
						oBinaryFormatter = new BinaryFormatter();
						oBinaryFormatter.Serialize(oMemStream, mMonthRates);
						oMemStream.Close();
						bool lUploaded = SdlDefault.AppConfig.LITE2WEB.UploadMonthRates(oMemStream.ToArray());
			
						// Rebuilds the grid; for an existing rate, loadTempData downloads the
						// month just uploaded.
						loadData();
                        this.Cursor = Cursors.Default;
						splash.kill();
						if(lUploaded)
							MessageBox.Show(this, "Rate successfully Imported !", "Semper", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
						else
							MessageBox.Show(this, "Rate could not be saved !", "Semper", MessageBoxButtons.OK, MessageBoxIcon.Hand);
					}
					else
					{
                        this.Cursor = Cursors.Default;
						splash.kill();
						MessageBox.Show(this, "Rate not found !", "Semper", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
					}
				}
				else
				{
					this.Cursor = Cursors.Default;
					splash.kill();
					MessageBox.Show(this, "Rate not found !", "Semper", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
				}
			}
			ImportButton.Enabled = true;
		}

		/// <summary>
		/// Copies the saved month to a run of months chosen in SulFromTo. The current month is
		/// saved first with doSave. Then, for each target month from the chosen date, every rate
		/// value gets that month and year, is padded or aligned by weekday, and is serialised and
		/// uploaded. The message reports failure if any month's upload failed.
		/// </summary>
		private void CopyButton_Click(object sender, System.EventArgs e)
		{
			if(NametextBox.Text.Trim().Length <= 0)
			{
				MessageBox.Show(this, "First specify the name !", "Semper", MessageBoxButtons.OK, MessageBoxIcon.Hand);
				NametextBox.Select();
				NametextBox.Focus();
			}
			else if(DescTextBox.Text.Trim().Length <= 0)
			{
				MessageBox.Show(this, "First specify the description !", "Semper", MessageBoxButtons.OK, MessageBoxIcon.Hand);
				DescTextBox.Select();
				DescTextBox.Focus();
			}
			else
			{
				CopyButton.Enabled = false;

				int iDaysInMonth = 0;
				int iSDaysInMonth = 0;

				SulFromTo fromTo = new SulFromTo(mSaveMonth, mSaveYear, YearCombo.Text, MonthCombo.SelectedIndex);
				fromTo.ShowDialog(this);
				if(fromTo.SelectedDate.mIsValid)
				{
					splash = new SulWaitDiag("Copying Rates", "Copying");

                    this.Cursor = Cursors.WaitCursor;

					if(doSave())
					{
						DateTime dt = fromTo.SelectedDate.mDate;
						// Cloned after the save, so linkDays reads the saved month's days even
						// after mMonthRates is stamped with each target month.
						SPMS2CRS.SdhRate oldMonthRate = mMonthRates.Clone();
						bool lUploaded = true;

						// After the loop, mMonthRates keeps the last target's month and year; the
						// next doSave stamps them from the save month again.
						for(int i=0; i<fromTo.SelectedDate.mMonths; i++)
						{
							for(int j=0; j<mMonthRates.mRateVals.Length; j++)
							{
								mMonthRates.mRateVals[j].mMonth = dt.Month;
								mMonthRates.mRateVals[j].mYear = dt.Year;
								// iDaysInMonth is the saved month's length and iSDaysInMonth is
								// the target's; only a longer target needs padding. Example: from
								// April (30 days) to May (31 days), k = 1 sets index 30 from index
								// 29.
								iDaysInMonth = DateTime.DaysInMonth(mSaveYear, mSaveMonth);
								iSDaysInMonth = DateTime.DaysInMonth(dt.Year, dt.Month);

								if(iDaysInMonth < iSDaysInMonth)
								{
									for(int k=1; k<=(iSDaysInMonth-iDaysInMonth); k++)
									{
										mMonthRates.mRateVals[j].mQuantity[iSDaysInMonth - k] = mMonthRates.mRateVals[j].mQuantity[iDaysInMonth - 1];
										mMonthRates.mRateVals[j].mSingle[iSDaysInMonth - k] = mMonthRates.mRateVals[j].mSingle[iDaysInMonth - 1];
										mMonthRates.mRateVals[j].mSharing[iSDaysInMonth - k] = mMonthRates.mRateVals[j].mSharing[iDaysInMonth - 1];
										mMonthRates.mRateVals[j].mExtraAdult[iSDaysInMonth - k] = mMonthRates.mRateVals[j].mExtraAdult[iDaysInMonth - 1];
										mMonthRates.mRateVals[j].mChild1[iSDaysInMonth - k] = mMonthRates.mRateVals[j].mChild1[iDaysInMonth - 1];
										mMonthRates.mRateVals[j].mChild2[iSDaysInMonth - k] = mMonthRates.mRateVals[j].mChild2[iDaysInMonth - 1];
										mMonthRates.mRateVals[j].mChild3[iSDaysInMonth - k] = mMonthRates.mRateVals[j].mChild3[iDaysInMonth - 1];
										mMonthRates.mRateVals[j].mUnit[iSDaysInMonth - k] = mMonthRates.mRateVals[j].mUnit[iDaysInMonth - 1];
										mMonthRates.mRateVals[j].mAdultpp[iSDaysInMonth - k] = mMonthRates.mRateVals[j].mAdultpp[iDaysInMonth - 1];
										mMonthRates.mRateVals[j].mChild1pp[iSDaysInMonth - k] = mMonthRates.mRateVals[j].mChild1pp[iDaysInMonth - 1];
										mMonthRates.mRateVals[j].mChild2pp[iSDaysInMonth - k] = mMonthRates.mRateVals[j].mChild2pp[iDaysInMonth - 1];
										mMonthRates.mRateVals[j].mChild3pp[iSDaysInMonth - k] = mMonthRates.mRateVals[j].mChild3pp[iDaysInMonth - 1];
									}
								}

								if(fromTo.SelectedDate.mLinkDays)
								{
									linkDays(mMonthRates.mRateVals[j], oldMonthRate);
								}
							}

							MemoryStream oMemStream = new MemoryStream();
							BinaryFormatter oBinaryFormatter = new BinaryFormatter();
							oBinaryFormatter.Serialize(oMemStream, mMonthRates);
							oMemStream.Close();
							if(!SdlDefault.AppConfig.LITE2WEB.UploadMonthRates(oMemStream.ToArray()))
								lUploaded = false;
							// AddMonths steps to the next target, for example from December into
							// January of the next year.
							dt = dt.AddMonths(1);
						}

                        this.Cursor = Cursors.Default;
						splash.kill();
						if(lUploaded)
							MessageBox.Show(this, "Rate successfully copied !", "Semper", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
						else
							MessageBox.Show(this, "Rate could not be saved !", "Semper", MessageBoxButtons.OK, MessageBoxIcon.Hand);
					}
					else
					{
						this.Cursor = Cursors.Default;
						splash.kill();
						MessageBox.Show(this, "Rate could not be saved !", "Semper", MessageBoxButtons.OK, MessageBoxIcon.Hand);
					}
				}
				CopyButton.Enabled = true;
			}
		}

		/// <summary>
		/// Aligns one entry's days by weekday. It finds the old entry with the same room type and
		/// product IDs and returns if there is none. Each of the old month's first seven days, one
		/// per weekday, is copied to every day of the new month on the same weekday. Example: if
		/// the old month began on a Monday, day 1's values go to every Monday of the new month, and
		/// days 8 onwards of the old month are not read.
		/// </summary>
		private void linkDays(SPMS2CRS.SdhRate.RateValues newRate,
								SPMS2CRS.SdhRate oldMonthRate)
		{
			bool lfound = false;
			SPMS2CRS.SdhRate.RateValues oldRateVals = new SPMS2CRS.SdhRate.RateValues();
			
			if(oldMonthRate != null)
			{
				for(int i=0; i<oldMonthRate.mRateVals.Length; i++)
				{
					if(newRate.mProductTypeID == oldMonthRate.mRateVals[i].mProductTypeID &&
						newRate.mProductID == oldMonthRate.mRateVals[i].mProductID)
					{
						oldRateVals = oldMonthRate.mRateVals[i];
						lfound = true;
						break;
					}
				}
			}

			if(!lfound)
				return;

			DateTime oldDate;
			for(int i=0; i<7; i++)
			{
				oldDate = new DateTime(oldRateVals.mYear, oldRateVals.mMonth, i+1);
				for(int j=0; j<31; j++)
				{
					// Stops at the end of the new month, so index 30 is left alone in a 30-day
					// month.
					if(j+1 > DateTime.DaysInMonth(newRate.mYear, newRate.mMonth))
					{
						break;
					}

					DateTime newDate = new DateTime(newRate.mYear, newRate.mMonth, j+1);
					if(oldDate.DayOfWeek == newDate.DayOfWeek)
					{
						//set the proper value in new
						newRate.mQuantity[j] = oldRateVals.mQuantity[i];
						newRate.mSingle[j] = oldRateVals.mSingle[i];
						newRate.mSharing[j] = oldRateVals.mSharing[i];
						newRate.mExtraAdult[j] = oldRateVals.mExtraAdult[i];
						newRate.mChild1[j] = oldRateVals.mChild1[i];
						newRate.mChild2[j] = oldRateVals.mChild2[i];
						newRate.mChild3[j] = oldRateVals.mChild3[i];
						newRate.mUnit[j] = oldRateVals.mUnit[i];
						newRate.mAdultpp[j] = oldRateVals.mAdultpp[i];
						newRate.mChild1pp[j] = oldRateVals.mChild1pp[i];
						newRate.mChild2pp[j] = oldRateVals.mChild2pp[i];
						newRate.mChild3pp[j] = oldRateVals.mChild3pp[i];
					}
				}
			}
		}

		/// <summary>
		/// Shared by all three radio buttons: it applies the checked rate type to the selected item
		/// and redraws its columns.
		/// </summary>
		private void SlidingRadioButton_CheckedChanged(object sender, System.EventArgs e)
		{
            if (mIgnoreEvents)
                return;

			if(ProductListView.SelectedItems.Count <= 0)
				return;

			int iID = (int)ProductListView.SelectedItems[0].Tag;
			
			refreshRatesData(iID);
		}

		/// <summary>
		/// Switches between room type and product mode. When the list is empty or the mode changes,
		/// the list is rebuilt, headed Room Types or Product Items, and its first item is selected
		/// if none is. The selected item is then displayed and its rows refreshed.
		/// </summary>
		public void changeView(bool isAccom)
		{
			if(ProductListView.Items.Count <= 0 || mIsAccom != isAccom)
			{
				mIsAccom = isAccom;
				loadTypes();

				if(mIsAccom)
				{
					typeColumnHeader.Text = "Room Types";
				}
				else
				{
					typeColumnHeader.Text = "Product Items";
				}

				if(ProductListView.Items.Count > 0)
				{
					if(ProductListView.SelectedItems.Count <= 0)
					{
						ProductListView.Focus();
						ProductListView.Items[0].Selected = true;
					}
				}
			}

			mIsAccom = isAccom;
			if(ProductListView.SelectedItems.Count <= 0)
				return;

			changeDisplayedProduct();
			refreshRatesData((int)ProductListView.SelectedItems[0].Tag);
		}

		/// <summary>
		/// Registers a room type once. A repeated ID is ignored, and a new ID is added both to
		/// mProductTypes and, with the given rate type, to mMonthRates.
		/// </summary>
		public void addProductType(int pProdTypeID, int rateType)
		{
            if (mProductTypes == null)
                mProductTypes = new System.Collections.Generic.List<int>();
            else if (mProductTypes.Contains(pProdTypeID))
                return;
			mProductTypes.Add(pProdTypeID);
			mMonthRates.addProductType(pProdTypeID, rateType, SdlDefault.AppConfig.ActiveVenue.VenueID, mRateName.RateNameID);
		}

		/// <summary>
		/// Registers a product once. A repeated ID is ignored, and a new ID is added both to
		/// mProducts and, with the given rate type, to mMonthRates.
		/// </summary>
		public void addProduct(int pProdID, int rateType)
		{
            if (mProducts == null)
                mProducts = new System.Collections.Generic.List<int>();
            else if (mProducts.Contains(pProdID))
                return;
			mProducts.Add(pProdID);			
			mMonthRates.addProduct(pProdID, rateType, SdlDefault.AppConfig.ActiveVenue.VenueID, mRateName.RateNameID);
		}

        /// <summary>
        /// Updates the rate values to the selected room types and, for packages, the selected products.
        /// </summary>
        /// <param name="pUnselectedProductIDs"></param>
        public void UpdateSelectedRateVals(System.Collections.Generic.List<int> pUnselectedProductIDs)
        {
            // The room type list goes to SdhRate.Update with true; for packages, the product list
            // follows with false.
            mMonthRates.Update(mProductTypes, true);

            if (mIsPackage)
            {
                // Product IDs listed as unselected are removed from mProducts before that list is
                // passed on; addProduct keeps each ID once, so one Remove is enough.
                foreach (int i in pUnselectedProductIDs)
                {
                    if (mProducts.Contains(i))
                        mProducts.Remove(i);
                }
                mMonthRates.Update(mProducts, false);
            }
        }
		
		private void AccountsButton_Click(object sender, System.EventArgs e)
		{
		}

		/// <summary>
		/// Runs the same checks as Save, then doSave, and reports the outcome in a message. Unlike
		/// Save, it does not change the save month and year.
		/// </summary>
		private void SaveButton_Click(object sender, System.EventArgs e)
		{
			if(NametextBox.Text.Trim().Length <= 0)
			{
				MessageBox.Show(this, "First specify the name !", "Semper", MessageBoxButtons.OK, MessageBoxIcon.Hand);
				NametextBox.Select();
				NametextBox.Focus();
			}
			else if(DescTextBox.Text.Trim().Length <= 0)
			{
				MessageBox.Show(this, "First specify the description !", "Semper", MessageBoxButtons.OK, MessageBoxIcon.Hand);
				DescTextBox.Select();
				DescTextBox.Focus();
			}
			else if(doSave())
				MessageBox.Show(this, "Rate saved successfully !", "Semper", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
			else
				MessageBox.Show(this, "Rate could not be saved !", "Semper", MessageBoxButtons.OK, MessageBoxIcon.Hand);
		}
		
		/// <summary>
		/// Selecting a list item shows its rate type, quantity and rows.
		/// </summary>
		private void ProductListView_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			changeDisplayedProduct();
		}

		/// <summary>
		/// Each copy button and its menu item call CopyRatesValues with the same direction.
		/// </summary>
		private void CopyLeftButton_Click(object sender, System.EventArgs e)
		{
			CopyRatesValues(Direction.Left);
		}

		private void CopyLeftMenuItem_Click(object sender, System.EventArgs e)
		{
			CopyRatesValues(Direction.Left);
		}

		private void CopyRightButton_Click(object sender, System.EventArgs e)
		{
			CopyRatesValues(Direction.Right);
		}

		private void CopyRightMenuItem_Click(object sender, System.EventArgs e)
		{
			CopyRatesValues(Direction.Right);
		}

		private void CopyDownMenuItem_Click(object sender, System.EventArgs e)
		{
			CopyRatesValues(Direction.Down);
		}

		private void CopyDownButton_Click(object sender, System.EventArgs e)
		{
			CopyRatesValues(Direction.Down);
		}

		private void CopyUpMenuItem_Click(object sender, System.EventArgs e)
		{
			CopyRatesValues(Direction.Up);
		}

		private void CopyUpButton_Click(object sender, System.EventArgs e)
		{
			CopyRatesValues(Direction.Up);
		}

		/// <summary>
		/// Writes the chosen index to all 31 days of the selected item's mQuantity. Quantity has no
		/// table column, so doSave leaves it in mMonthRates, and it is uploaded as set here.
		/// </summary>
		private void QuantityComboBox_SelectedIndexChanged(object sender, System.EventArgs e)
		{
            if (mIgnoreEvents || ProductListView.SelectedItems.Count <= 0)
                return;

			int iID = (int)ProductListView.SelectedItems[0].Tag;
			if(mMonthRates.mRateVals != null)
			{
				for(int i=0; i<mMonthRates.mRateVals.Length; i++)
				{
					if(mIsAccom)
					{
						if(mMonthRates.mRateVals[i].mProductTypeID == iID)
						{
							for(int j=0; j<31; j++)
							{
								mMonthRates.mRateVals[i].mQuantity[j] = QuantityComboBox.SelectedIndex;
							}
						}
					}
					else
					{
						if(mMonthRates.mRateVals[i].mProductID == iID)
						{
							for(int j=0; j<31; j++)
							{
								mMonthRates.mRateVals[i].mQuantity[j] = QuantityComboBox.SelectedIndex;
							}
						}
					}
				}
			
				mRatesDataView.RowFilter = mRatesDataView.RowFilter;
			}
		}

		/// <summary>
		/// Sets the quantity combo from day 1 of the selected item's quantities. When the index
		/// changes, the combo's handler runs and writes that index to all 31 days of the same item.
		/// </summary>
		private void setQuantity()
		{
            if (mIgnoreEvents || ProductListView.SelectedItems.Count <= 0)
                return;

			int iID = (int)ProductListView.SelectedItems[0].Tag;

			if(mMonthRates.mRateVals != null)
			{
				for(int i=0; i<mMonthRates.mRateVals.Length; i++)
				{
					if(mIsAccom)
					{
						if(mMonthRates.mRateVals[i].mProductTypeID == iID)
						{
							QuantityComboBox.SelectedIndex = mMonthRates.mRateVals[i].mQuantity[0];
						}
					}
					else
					{
						if(mMonthRates.mRateVals[i].mProductID == iID)
						{
							QuantityComboBox.SelectedIndex = mMonthRates.mRateVals[i].mQuantity[0];
						}
					}
				}
			}

		}

		/// <summary>
		/// Remembers the clicked item's ID so loadData can reselect it after a reload.
		/// </summary>
		private void ProductListView_Click(object sender, System.EventArgs e)
		{
			if(ProductListView.FocusedItem != null)
			{
				mLastVal = (int)ProductListView.FocusedItem.Tag; 
			}
		}

		/// <summary>
		/// Copies the selected item's 31 days of rate values to another item, or to every item when
		/// SulRoomTypeSelect returns -1, and stamps the checked rate type on the target rows. The
		/// table is then written back into mMonthRates block by block, as in doSave, with the rate
		/// type taken from column 3. Nothing is uploaded, so a save is still needed.
		/// </summary>
		private void CopyTypeButton_Click(object sender, System.EventArgs e)
		{
			int iFrom = ProductListView.SelectedItems.Count > 0 ? (int)ProductListView.SelectedItems[0].Tag : -1;
			// No selection gives -1, which leads to the message.
			if(iFrom <= 0)
			{
				MessageBox.Show(this, "Please select a room type to copy from !", "Semper", MessageBoxButtons.OK, MessageBoxIcon.Hand);
			}
			else
			{
                SulRoomTypeSelect rmTypeSelect;
                if (mIsAccom)
					rmTypeSelect = new SulRoomTypeSelect(iFrom, true, mProductTypes);
				else
					rmTypeSelect = new SulRoomTypeSelect(iFrom, false, mProducts);
				rmTypeSelect.ShowDialog(this);
				int iID = -1;
				// Cancel leaves the table unchanged.
				if(rmTypeSelect.DialogResult == DialogResult.Cancel)
					return;
				iID = rmTypeSelect.ID;
				int iRateType = -1;
				if(SlidingRadioButton.Checked)
					iRateType = (int) SPMS2CRS.SdhRate.enumRateType.SLIDING;
				else if(PerPersonRadioButton.Checked)
					iRateType = (int) SPMS2CRS.SdhRate.enumRateType.PER_PERSON;
				else if(PerUnitRadioButton.Checked)
					iRateType = (int) SPMS2CRS.SdhRate.enumRateType.PER_UNIT;

				System.Collections.Generic.List<Object[]> vals = new System.Collections.Generic.List<object[]>();
				Object[] obj;
				int j;
				// Collects the source's columns 5 to 15, 11 values per day, in day order, so
				// vals[0] holds day 1.
				for(int i=1; i<=31; i++)
				{
					foreach(DataRow dr in mRatesDataTable.Rows)
					{
						if(mIsAccom)
						{
							if((int)dr.ItemArray[2] != iFrom)
								continue;
						}
						else
						{
							if((int)dr.ItemArray[1] != iFrom)
								continue;
						}

						if(Convert.ToInt32(dr.ItemArray[4]) == i)
						{
							obj = new object[11];
							j = 0;
							for(int z=5; z<dr.ItemArray.Length; z++)
							{
								obj[j] = dr.ItemArray[z];
								j++;
							}
							vals.Add(obj);
							break;
						}
					}
				}
				
				object[] vals1;
				object[] vals2;
				// Each target row for day i keeps columns 0, 1, 2 and 4, takes the checked rate
				// type in column 3, and takes the source's values from column 5 on. With target -1
				// the source's own rows are rewritten too, which changes only their rate type.
				for(int i=1; i<=31; i++)
				{
					vals2 = vals[i-1];
					vals1 = new object[16];
					for(j=0; j<mRatesDataTable.Rows.Count; j++)
					{
						if(mIsAccom)
						{
							if(iID == -1)
							{
                                if ((int)mRatesDataTable.Rows[j].ItemArray[2] <= 0)
									continue;
							}
							else
							{
								if(iID != (int)mRatesDataTable.Rows[j].ItemArray[2])
									continue;
							}
						}
						else
						{
							if(iID == -1)
							{
                                if ((int)mRatesDataTable.Rows[j].ItemArray[1] <= 0)
									continue;
							}
							else
							{
								if(iID != (int)mRatesDataTable.Rows[j].ItemArray[1])
									continue;
							}
						}

						if(Convert.ToInt32(mRatesDataTable.Rows[j].ItemArray[4]) == i)
						{
							for(int z=0; z<mRatesDataTable.Rows[j].ItemArray.Length; z++)
							{
								if(z == 3)
								{
									vals1[z] = iRateType;
								}
								else if(z < 5)
								{
									vals1[z] = mRatesDataTable.Rows[j].ItemArray[z];
								}
								else
								{
									vals1[z] = vals2[z-5];
								}
							}
							mRatesDataTable.Rows[j].ItemArray = vals1;
						}
					}
				}

				bool lfound;
				if(mRatesDataTable.Rows.Count > 0)
				{
					j = 0;
					// iID is reused here as the block index; block iID starts at row iID*31.
					for(iID=0; iID<(mRatesDataTable.Rows.Count/31); iID++)
					{
						for(int cnt=0; cnt<mMonthRates.mRateVals.Length; cnt++)
						{
							lfound = false;
							if(mMonthRates.mRateVals[cnt].mProductID > 0)
							{
								if(mMonthRates.mRateVals[cnt].mProductID == Convert.ToInt32(mRatesDataTable.Rows[iID*31].ItemArray[1]))
								{
									lfound = true;
								}
							}
							else if(mMonthRates.mRateVals[cnt].mProductTypeID > 0)
							{
								if(mMonthRates.mRateVals[cnt].mProductTypeID == Convert.ToInt32(mRatesDataTable.Rows[iID*31].ItemArray[2]))
								{
									lfound = true;
								}
							}
							if(lfound)
							{
								mMonthRates.mRateVals[cnt].mIsActive = true;
								// Entries are marked as not package here, while doSave uses
								// mIsPackage.
								mMonthRates.mRateVals[cnt].mIsPackage = false;
								mMonthRates.mRateVals[cnt].mMonthRateID = -1;
								mMonthRates.mRateVals[cnt].mMonth = mSaveMonth;
								mMonthRates.mRateVals[cnt].mYear = mSaveYear;
								mMonthRates.mRateVals[cnt].mVenueID = SdlDefault.AppConfig.ActiveVenue.VenueID;	
								mMonthRates.mRateVals[cnt].mChannelID = SdlDefault.AppConfig.ActiveChannel.ChannelID;
								mMonthRates.mRateVals[cnt].mRateNameID = mRateName.RateNameID;
								mMonthRates.mRateVals[cnt].mRateType = Convert.ToInt32(mRatesDataTable.Rows[iID*31].ItemArray[3]);

								j = iID*31;
								for(int i=0; i<31; i++)
								{
									mMonthRates.mRateVals[cnt].mSingle[i] = Convert.ToDecimal(mRatesDataTable.Rows[j].ItemArray[5]);
									mMonthRates.mRateVals[cnt].mSharing[i] = Convert.ToDecimal(mRatesDataTable.Rows[j].ItemArray[6]);
									mMonthRates.mRateVals[cnt].mExtraAdult[i] = Convert.ToDecimal(mRatesDataTable.Rows[j].ItemArray[7]);
									mMonthRates.mRateVals[cnt].mChild1[i] = Convert.ToDecimal(mRatesDataTable.Rows[j].ItemArray[8]);
									mMonthRates.mRateVals[cnt].mChild2[i] = Convert.ToDecimal(mRatesDataTable.Rows[j].ItemArray[9]);
									mMonthRates.mRateVals[cnt].mChild3[i] = Convert.ToDecimal(mRatesDataTable.Rows[j].ItemArray[10]);
									mMonthRates.mRateVals[cnt].mUnit[i] = Convert.ToDecimal(mRatesDataTable.Rows[j].ItemArray[11]);
									mMonthRates.mRateVals[cnt].mAdultpp[i] = Convert.ToDecimal(mRatesDataTable.Rows[j].ItemArray[12]);
									mMonthRates.mRateVals[cnt].mChild1pp[i] = Convert.ToDecimal(mRatesDataTable.Rows[j].ItemArray[13]);
									mMonthRates.mRateVals[cnt].mChild2pp[i] = Convert.ToDecimal(mRatesDataTable.Rows[j].ItemArray[14]);
									mMonthRates.mRateVals[cnt].mChild3pp[i] = Convert.ToDecimal(mRatesDataTable.Rows[j].ItemArray[15]);

									j++;
								}
								break;
							}
						}
					}
				}

				if(mIsAccom)
					MessageBox.Show(this, "Rate successfully copied to other room type(s)", "Semper", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
				else
					MessageBox.Show(this, "Rate successfully copied to other product(s)", "Semper", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
			}
		}

		/// <summary>
		/// Returns the product IDs above zero across all rate values, in array order.
		/// </summary>
		public ArrayList GetProducts()
		{
            ArrayList oProds = new ArrayList();
			if(mMonthRates.mRateVals != null)
			{
				for(int i=0; i<mMonthRates.mRateVals.Length; i++)
				{
					if(mMonthRates.mRateVals[i].mProductID > 0)
					{
						oProds.Add(mMonthRates.mRateVals[i].mProductID);
					}
				}
			}

			return oProds;
		}

		/// <summary>
		/// Returns the room type IDs above zero across all rate values, in array order.
		/// </summary>
		public ArrayList GetRooms()
		{
			ArrayList oRooms = new ArrayList();
			if(mMonthRates.mRateVals != null)
			{
				for(int i=0; i<mMonthRates.mRateVals.Length; i++)
				{
					if(mMonthRates.mRateVals[i].mProductTypeID > 0)
					{
						oRooms.Add(mMonthRates.mRateVals[i].mProductTypeID);
					}
				}
			}

			return oRooms;
		}
	}
}
