/*
 * Shows a dialog for editing the custom rate of a quote's accommodation: a unit price, per-person
 * prices for adults and three child categories, "No Charge" flags and who pays. The constructor
 * copies the passed rate twice, into the editable customRate and a backup, then keeps the quote
 * products with ProductID > -1. It enables only the price fields those rooms use and fills them
 * from the rate. While the form is open, the text and checkbox handlers keep the unit price and
 * the per-person prices from both being non-zero, and they write the no-charge flags as they
 * change. OK parses the boxes into customRate and Cancel restores the backup; the caller reads the
 * public customRate after the form closes.
 */
#region Using Directives

using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing;
using System.Collections;

using SPMS2CRS;

#endregion

namespace ElteZo
{
	/// <summary>
	/// Summary description for Custom Rate Form.
	/// </summary>
	public class SuhCustomRateForm : System.Windows.Forms.Form
	{
		/// <summary>
		/// Quote products kept by populateReservationsArray; doTextboxes reads them as
		/// SdhQuote.SdhQuoteProduct to decide which fields to enable.
		/// </summary>
		ArrayList mReservations;

		/// <summary>
		/// Result of the dialog, read by the caller after Close; after Cancel it equals the rate
		/// passed to the constructor.
		/// </summary>
		public CustomRate customRate;

		/// <summary>
		/// Struct copy of the incoming rate; because CustomRate holds only value fields, edits to
		/// customRate never reach it.
		/// </summary>
		private CustomRate mOriginalCustomRate;


		/// <summary>
		/// Value type holding every price and flag the dialog edits; assigning it copies all
		/// fields.
		/// </summary>
		public struct CustomRate
		{
			public decimal			UnitPrice;
			public decimal			SingleAdualPrice;
			public decimal			SharingPrice;
			public decimal			ExtraAdualtPrice;
			public decimal			Child1Price;
			public decimal			Child2Price;
			public decimal			Child3Price;
			public bool				ChargeMasterRoom;
			public bool				NoChargeSingleAdult;
			public bool				NoChargeSharingAdult;
			public bool				NoChargeExtraAdult;
			public bool				NoChargeUnitPrice;
			public bool				NoChargeChild1;
			public bool				NoChargeChild2;
			public bool				NoChargeChild3;

			/// <summary>
			/// Zero prices, all no-charge flags off and ChargeMasterRoom on, which matches the
			/// designer default of the master-room radio button.
			/// </summary>
			public void Initialise()
			{
				UnitPrice				= 0;
				SingleAdualPrice		= 0;
				SharingPrice			= 0;
				ExtraAdualtPrice		= 0;
				Child1Price				= 0;
				Child2Price				= 0;
				Child3Price				= 0;
				ChargeMasterRoom		= true;
				NoChargeSingleAdult		= false;
				NoChargeSharingAdult	= false;
				NoChargeExtraAdult		= false;
				NoChargeUnitPrice		= false;
				NoChargeChild1			= false;
				NoChargeChild2			= false;
				NoChargeChild3			= false;
			}
		}


		#region Controls
		private System.Windows.Forms.GroupBox CustomRateGroupBox;
		private System.Windows.Forms.CheckBox checkBoxChild3;
		private System.Windows.Forms.CheckBox checkBoxChild2;
		private System.Windows.Forms.CheckBox checkBoxChild1;
		private System.Windows.Forms.RadioButton radioButtonGuestPays;
		private System.Windows.Forms.RadioButton radioButtonChargeMasterRoom;
		private System.Windows.Forms.CheckBox checkBoxExtraAdult;
		private System.Windows.Forms.CheckBox checkBoxSharingRate;
		private System.Windows.Forms.CheckBox checkBoxSingleadultRate;
		private System.Windows.Forms.CheckBox checkBoxUnitPrice;
		public System.Windows.Forms.TextBox textBoxChild3Rate;
		public System.Windows.Forms.TextBox textBoxChild2Rate;
		public System.Windows.Forms.TextBox textBoxChild1Rate;
		public System.Windows.Forms.TextBox textBoxExtraAdultRate;
		public System.Windows.Forms.TextBox textBoxSharingRate;
		public System.Windows.Forms.TextBox textBoxSingleAdultRate;
		public System.Windows.Forms.TextBox textBoxUnitPrice;
		private System.Windows.Forms.Label labelChild3;
		private System.Windows.Forms.Label labelChild2;
		private System.Windows.Forms.Label labelChild1;
		private System.Windows.Forms.Label label17;
		private System.Windows.Forms.Label label18;
		private System.Windows.Forms.Label label19;
		private System.Windows.Forms.Label label20;
		private SulOkCancel sulOkCancel;
		private System.ComponentModel.IContainer components = null;
		#endregion Controls

		#region Constructor
		public SuhCustomRateForm(SPMS2CRS.SdhQuote pQuote, CustomRate pWailtistCustomRate)
		{
			// When AppConfig.active is false the constructor returns before any control is
			// created.
			if (!SdlDefault.AppConfig.active) return;
			InitializeComponent();
			initialise(pQuote, pWailtistCustomRate);
		}

		void initialise(SPMS2CRS.SdhQuote pQuote, CustomRate pWailtistCustomRate)
		{

			// With a null quote nothing is copied or wired, so customRate keeps its default value
			// and OK and Cancel have no handlers.
			if (pQuote == null) return;
			
			customRate = pWailtistCustomRate;
			mOriginalCustomRate = pWailtistCustomRate;

			populateReservationsArray(pQuote);
			
			doTextboxes();
			
			updateDisplay();

			this.sulOkCancel.mOKFunc += new SulOkCancel.SulOkCancelClickFunc(OK_Clicked); 
			this.sulOkCancel.mCancelFunc += new SulOkCancel.SulOkCancelClickFunc(Cancel_Clicked); 
		}

		void populateReservationsArray(SPMS2CRS.SdhQuote pQuote)
		{
			mReservations	= new System.Collections.ArrayList();

			// Products with ProductID of -1 or lower are skipped; an empty quote leaves the list
			// empty.
			for (int i=0; i<pQuote.AccProducts.Count; i++)
                
				if (pQuote.AccProducts[i].ProductID > -1) 
				{
					mReservations.Add(pQuote.AccProducts[i]);
				}

		}


		void disableTextboxes()
		{
			checkBoxChild3.Enabled						= textBoxChild3Rate.Enabled						= false;
			checkBoxChild2.Enabled						= textBoxChild2Rate.Enabled						= false;
			checkBoxChild1.Enabled						= textBoxChild1Rate.Enabled						= false;
			checkBoxUnitPrice.Enabled					= textBoxUnitPrice.Enabled						= false;
			checkBoxExtraAdult.Enabled					= textBoxExtraAdultRate.Enabled					= false;
			checkBoxSharingRate.Enabled					= textBoxSharingRate.Enabled					= false;
			checkBoxSingleadultRate.Enabled				= textBoxSingleAdultRate.Enabled				= false;
		}

		void doTextboxes()
		{
			// Everything is disabled first and the loop only ever enables, so a field stays on if
			// any one room needs it; with no reservations every field stays disabled.
			disableTextboxes();

			//enable appropriate ones for the rooms
			foreach (SdhQuote.SdhQuoteProduct product in mReservations)
			{
							
				//display textbox with unit price
				checkBoxUnitPrice.Enabled = textBoxUnitPrice.Enabled = true;
			
				//display textboxes for adults
				if (product.Adults == 1)
					checkBoxSingleadultRate.Enabled = textBoxSingleAdultRate.Enabled = true;
				else if (product.Adults == 2)
					checkBoxSharingRate.Enabled = textBoxSharingRate.Enabled = true;
				else if (product.Adults >2)
					checkBoxExtraAdult.Enabled = textBoxExtraAdultRate.Enabled = true;
			
				//display textboxes for children
				if (product.Child1>0)
					checkBoxChild1.Enabled = textBoxChild1Rate.Enabled = true;
				
				// Rooms with one adult enable the single rate, two the sharing rate, more than two
				// only the extra-adult rate. Example: rooms of 1 and 3 adults enable single and
				// extra but not sharing.
				if (product.Child2>0)
					checkBoxChild2.Enabled = textBoxChild2Rate.Enabled = true;
				
				if (product.Child3>0)
					checkBoxChild3.Enabled = textBoxChild3Rate.Enabled = true;
			}

		}

		void updateDisplay()
		{
			// A zero price is not written, so the box keeps its designer text "0.00". The unit
			// price is shown whether or not its box is enabled.
			if (customRate.UnitPrice > 0)
				textBoxUnitPrice.Text = customRate.UnitPrice.ToString();

			// Prices for fields that doTextboxes left disabled are not shown.
			if (checkBoxSingleadultRate.Enabled && textBoxSingleAdultRate.Enabled)
			{
				if (customRate.SingleAdualPrice > 0)
					textBoxSingleAdultRate.Text = customRate.SingleAdualPrice.ToString();
			}
			if (checkBoxSharingRate.Enabled && textBoxSharingRate.Enabled)
			{
				if (customRate.SharingPrice > 0)
					textBoxSharingRate.Text = customRate.SharingPrice.ToString();
			}
			if (checkBoxExtraAdult.Enabled && textBoxExtraAdultRate.Enabled)
			{
				if (customRate.ExtraAdualtPrice > 0)
					textBoxExtraAdultRate.Text = customRate.ExtraAdualtPrice.ToString();
			}

			if (checkBoxChild1.Enabled && textBoxChild1Rate.Enabled)
			{
				if (customRate.Child1Price > 0)
					textBoxChild1Rate.Text = customRate.Child1Price.ToString();
			}

			if (checkBoxChild2.Enabled && textBoxChild2Rate.Enabled)
			{
				if (customRate.Child2Price > 0)
					textBoxChild2Rate.Text = customRate.Child2Price.ToString();
			}

			if (checkBoxChild3.Enabled && textBoxChild3Rate.Enabled)
			{
				if (customRate.Child3Price > 0)
					textBoxChild3Rate.Text = customRate.Child3Price.ToString();
			}

			// Setting Checked raises checkBoxPrice_CheckedChanged, which sets the matching box to
			// "0.00".
			if (customRate.NoChargeUnitPrice)
				checkBoxUnitPrice.Checked = true;
		
			if (customRate.NoChargeSingleAdult)
				checkBoxSingleadultRate.Checked = true;
		
			if (customRate.NoChargeSharingAdult)
				checkBoxSharingRate.Checked = true;
		
			if (customRate.NoChargeExtraAdult)
				checkBoxExtraAdult.Checked = true;
		
			if (customRate.NoChargeChild1)
				checkBoxChild1.Checked = true;

			if (customRate.NoChargeChild2)
				checkBoxChild2.Checked = true;

			if (customRate.NoChargeChild3)
				checkBoxChild3.Checked = true;

			// Both radio buttons are set explicitly; they have no change handler, so
			// ChargeMasterRoom is only read back in UpdateCustomRate.
			if (customRate.ChargeMasterRoom)
			{
				radioButtonChargeMasterRoom.Checked = true;
				radioButtonGuestPays.Checked = false;
			}
			else
			{
				radioButtonGuestPays.Checked = true;
				radioButtonChargeMasterRoom.Checked = false;
			}
		}
		#endregion


		#region Events
		/// <summary>
		/// Shared by all seven price boxes. Setting Text here raises this handler again, but with
		/// "0.00" getAmount returns 0, so there is no further cascade. Example from updateDisplay:
		/// UnitPrice 100 then SingleAdual 50 leaves unit "0.00" and single "50".
		/// </summary>
		private void textBoxPrice_TextChanged(object sender, System.EventArgs e)
		{
			TextBox textBox = (TextBox)sender;

			if (getAmount(textBox) > 0)
			{
				// Matched on the designer Name, so renaming the control breaks this branch.
				if (textBox.Name == "textBoxUnitPrice")
				{
					textBoxSingleAdultRate.Text		= "0.00";
					textBoxSharingRate.Text			= "0.00";
					textBoxExtraAdultRate.Text		= "0.00";
					textBoxChild1Rate.Text			= "0.00";
					textBoxChild2Rate.Text			= "0.00";
					textBoxChild3Rate.Text			= "0.00";
				}
				else
					textBoxUnitPrice.Text			= "0.00";
			}

		}

		/// <summary>
		/// Shared by all seven checkboxes and matched on Name; unchecking leaves the price text as
		/// it is.
		/// </summary>
		private void checkBoxPrice_CheckedChanged(object sender, System.EventArgs e)
		{
			CheckBox c = (CheckBox)sender;

			if (c.Checked)
			{
				switch (c.Name)
				{
					case "checkBoxSingleadultRate":		
						textBoxSingleAdultRate.Text		= "0.00";
						break;
					case "checkBoxSharingRate":		
						textBoxSharingRate.Text			= "0.00";
						break;
					case "checkBoxExtraAdult":		
						textBoxExtraAdultRate.Text		= "0.00";
						break;
					case "checkBoxUnitPrice":		
						textBoxUnitPrice.Text			= "0.00";
						break;
					case "checkBoxChild1":		
						textBoxChild1Rate.Text			= "0.00";
						break;
					case "checkBoxChild2":		
						textBoxChild2Rate.Text			= "0.00";
						break;
					case "checkBoxChild3":		
						textBoxChild3Rate.Text			= "0.00";
						break;
				}
			}
			// All seven flags are copied from the checkboxes on every change, not only the
			// sender's, so customRate holds them before OK is pressed.
			customRate.NoChargeUnitPrice		= checkBoxUnitPrice.Checked;
			customRate.NoChargeSingleAdult		= checkBoxSingleadultRate.Checked;
			customRate.NoChargeSharingAdult		= checkBoxSharingRate.Checked;
			customRate.NoChargeExtraAdult		= checkBoxExtraAdult.Checked;
			customRate.NoChargeChild1			= checkBoxChild1.Checked;
			customRate.NoChargeChild2			= checkBoxChild2.Checked;
			customRate.NoChargeChild3			= checkBoxChild3.Checked;
		}

		private void UpdateCustomRate()
		{

			// Reads every box, enabled or not; a disabled box still holding "0.00" gives 0.
			customRate.UnitPrice				= getAmount(textBoxUnitPrice);
			customRate.SingleAdualPrice			= getAmount(textBoxSingleAdultRate);
			customRate.SharingPrice				= getAmount(textBoxSharingRate);
			customRate.ExtraAdualtPrice			= getAmount(textBoxExtraAdultRate);
			customRate.Child1Price				= getAmount(textBoxChild1Rate);
			customRate.Child2Price				= getAmount(textBoxChild2Rate);
			customRate.Child3Price				= getAmount(textBoxChild3Rate);
			customRate.ChargeMasterRoom			= radioButtonChargeMasterRoom.Checked;

		}

		/// <summary>
		/// Uses decimal.Parse with the current culture; empty text, letters or an overflowing value
		/// make it return 0 instead of throwing.
		/// </summary>
		decimal getAmount(TextBox pTextBox )
		{
			try
			{
				return decimal.Parse(pTextBox.Text);
			}
			catch
			{
				return 0;
			}
		}

		void OK_Clicked()
		{
			// The prices and payer are copied only here; the no-charge flags were already stored
			// by the checkbox handler.
			UpdateCustomRate();
			Close();
		}

		void Cancel_Clicked()
		{ 
			// Restores all fields, including flags changed by the checkbox handler while the form
			// was open.
			customRate = mOriginalCustomRate;
			Close();
		}

		#endregion Events

		#region Disposal
		
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}
		#endregion Disposal

		#region Windows Form Designer generated code
		/// <summary>
		/// Every price box is wired to textBoxPrice_TextChanged and every checkbox to
		/// checkBoxPrice_CheckedChanged; those handlers tell the controls apart by the Name strings
		/// set here. Price boxes accept at most seven characters.
		/// </summary>
		private void InitializeComponent()
		{
			this.CustomRateGroupBox = new System.Windows.Forms.GroupBox();
			this.checkBoxChild3 = new System.Windows.Forms.CheckBox();
			this.checkBoxChild2 = new System.Windows.Forms.CheckBox();
			this.checkBoxChild1 = new System.Windows.Forms.CheckBox();
			this.radioButtonGuestPays = new System.Windows.Forms.RadioButton();
			this.radioButtonChargeMasterRoom = new System.Windows.Forms.RadioButton();
			this.checkBoxExtraAdult = new System.Windows.Forms.CheckBox();
			this.checkBoxSharingRate = new System.Windows.Forms.CheckBox();
			this.checkBoxSingleadultRate = new System.Windows.Forms.CheckBox();
			this.checkBoxUnitPrice = new System.Windows.Forms.CheckBox();
			this.textBoxChild3Rate = new System.Windows.Forms.TextBox();
			this.textBoxChild2Rate = new System.Windows.Forms.TextBox();
			this.textBoxChild1Rate = new System.Windows.Forms.TextBox();
			this.textBoxExtraAdultRate = new System.Windows.Forms.TextBox();
			this.textBoxSharingRate = new System.Windows.Forms.TextBox();
			this.textBoxSingleAdultRate = new System.Windows.Forms.TextBox();
			this.textBoxUnitPrice = new System.Windows.Forms.TextBox();
			this.labelChild3 = new System.Windows.Forms.Label();
			this.labelChild2 = new System.Windows.Forms.Label();
			this.labelChild1 = new System.Windows.Forms.Label();
			this.label17 = new System.Windows.Forms.Label();
			this.label18 = new System.Windows.Forms.Label();
			this.label19 = new System.Windows.Forms.Label();
			this.label20 = new System.Windows.Forms.Label();
			this.sulOkCancel = new SulOkCancel();
			this.CustomRateGroupBox.SuspendLayout();
			this.SuspendLayout();
			// 
			// CustomRateGroupBox
			// 
			this.CustomRateGroupBox.Controls.Add(this.checkBoxChild3);
			this.CustomRateGroupBox.Controls.Add(this.checkBoxChild2);
			this.CustomRateGroupBox.Controls.Add(this.checkBoxChild1);
			this.CustomRateGroupBox.Controls.Add(this.radioButtonGuestPays);
			this.CustomRateGroupBox.Controls.Add(this.radioButtonChargeMasterRoom);
			this.CustomRateGroupBox.Controls.Add(this.checkBoxExtraAdult);
			this.CustomRateGroupBox.Controls.Add(this.checkBoxSharingRate);
			this.CustomRateGroupBox.Controls.Add(this.checkBoxSingleadultRate);
			this.CustomRateGroupBox.Controls.Add(this.checkBoxUnitPrice);
			this.CustomRateGroupBox.Controls.Add(this.textBoxChild3Rate);
			this.CustomRateGroupBox.Controls.Add(this.textBoxChild2Rate);
			this.CustomRateGroupBox.Controls.Add(this.textBoxChild1Rate);
			this.CustomRateGroupBox.Controls.Add(this.textBoxExtraAdultRate);
			this.CustomRateGroupBox.Controls.Add(this.textBoxSharingRate);
			this.CustomRateGroupBox.Controls.Add(this.textBoxSingleAdultRate);
			this.CustomRateGroupBox.Controls.Add(this.textBoxUnitPrice);
			this.CustomRateGroupBox.Controls.Add(this.labelChild3);
			this.CustomRateGroupBox.Controls.Add(this.labelChild2);
			this.CustomRateGroupBox.Controls.Add(this.labelChild1);
			this.CustomRateGroupBox.Controls.Add(this.label17);
			this.CustomRateGroupBox.Controls.Add(this.label18);
			this.CustomRateGroupBox.Controls.Add(this.label19);
			this.CustomRateGroupBox.Controls.Add(this.label20);
			this.CustomRateGroupBox.Location = new System.Drawing.Point(12, 12);
			this.CustomRateGroupBox.Name = "CustomRateGroupBox";
			this.CustomRateGroupBox.Size = new System.Drawing.Size(318, 235);
			this.CustomRateGroupBox.TabIndex = 0;
			this.CustomRateGroupBox.TabStop = false;
			// 
			// checkBoxChild3
			// 
			this.checkBoxChild3.AutoSize = true;
			this.checkBoxChild3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.checkBoxChild3.Location = new System.Drawing.Point(172, 170);
			this.checkBoxChild3.Name = "checkBoxChild3";
			this.checkBoxChild3.Size = new System.Drawing.Size(77, 17);
			this.checkBoxChild3.TabIndex = 89;
			this.checkBoxChild3.Text = "No Charge";
			this.checkBoxChild3.UseVisualStyleBackColor = true;
			this.checkBoxChild3.CheckedChanged += new System.EventHandler(this.checkBoxPrice_CheckedChanged);
			// 
			// checkBoxChild2
			// 
			this.checkBoxChild2.AutoSize = true;
			this.checkBoxChild2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.checkBoxChild2.Location = new System.Drawing.Point(172, 144);
			this.checkBoxChild2.Name = "checkBoxChild2";
			this.checkBoxChild2.Size = new System.Drawing.Size(77, 17);
			this.checkBoxChild2.TabIndex = 88;
			this.checkBoxChild2.Text = "No Charge";
			this.checkBoxChild2.UseVisualStyleBackColor = true;
			this.checkBoxChild2.CheckedChanged += new System.EventHandler(this.checkBoxPrice_CheckedChanged);
			// 
			// checkBoxChild1
			// 
			this.checkBoxChild1.AutoSize = true;
			this.checkBoxChild1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.checkBoxChild1.Location = new System.Drawing.Point(172, 118);
			this.checkBoxChild1.Name = "checkBoxChild1";
			this.checkBoxChild1.Size = new System.Drawing.Size(77, 17);
			this.checkBoxChild1.TabIndex = 87;
			this.checkBoxChild1.Text = "No Charge";
			this.checkBoxChild1.UseVisualStyleBackColor = true;
			this.checkBoxChild1.CheckedChanged += new System.EventHandler(this.checkBoxPrice_CheckedChanged);
			// 
			// radioButtonGuestPays
			// 
			this.radioButtonGuestPays.AutoSize = true;
			this.radioButtonGuestPays.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.radioButtonGuestPays.Location = new System.Drawing.Point(178, 194);
			this.radioButtonGuestPays.Name = "radioButtonGuestPays";
			this.radioButtonGuestPays.Size = new System.Drawing.Size(130, 30);
			this.radioButtonGuestPays.TabIndex = 86;
			this.radioButtonGuestPays.TabStop = true;
			this.radioButtonGuestPays.Text = "Each guest pays their \r\nown accommodation";
			this.radioButtonGuestPays.UseVisualStyleBackColor = true;
			// 
			// radioButtonChargeMasterRoom
			// 
			this.radioButtonChargeMasterRoom.AutoSize = true;
			this.radioButtonChargeMasterRoom.Checked = true;
			this.radioButtonChargeMasterRoom.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.radioButtonChargeMasterRoom.Location = new System.Drawing.Point(13, 194);
			this.radioButtonChargeMasterRoom.Name = "radioButtonChargeMasterRoom";
			this.radioButtonChargeMasterRoom.Size = new System.Drawing.Size(150, 30);
			this.radioButtonChargeMasterRoom.TabIndex = 85;
			this.radioButtonChargeMasterRoom.TabStop = true;
			this.radioButtonChargeMasterRoom.Text = "Guest in Master room pays\r\nfor all accommodation";
			this.radioButtonChargeMasterRoom.UseVisualStyleBackColor = true;
			// 
			// checkBoxExtraAdult
			// 
			this.checkBoxExtraAdult.AutoSize = true;
			this.checkBoxExtraAdult.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.checkBoxExtraAdult.Location = new System.Drawing.Point(172, 94);
			this.checkBoxExtraAdult.Name = "checkBoxExtraAdult";
			this.checkBoxExtraAdult.Size = new System.Drawing.Size(77, 17);
			this.checkBoxExtraAdult.TabIndex = 82;
			this.checkBoxExtraAdult.Text = "No Charge";
			this.checkBoxExtraAdult.UseVisualStyleBackColor = true;
			this.checkBoxExtraAdult.CheckedChanged += new System.EventHandler(this.checkBoxPrice_CheckedChanged);
			// 
			// checkBoxSharingRate
			// 
			this.checkBoxSharingRate.AutoSize = true;
			this.checkBoxSharingRate.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.checkBoxSharingRate.Location = new System.Drawing.Point(172, 68);
			this.checkBoxSharingRate.Name = "checkBoxSharingRate";
			this.checkBoxSharingRate.Size = new System.Drawing.Size(77, 17);
			this.checkBoxSharingRate.TabIndex = 81;
			this.checkBoxSharingRate.Text = "No Charge";
			this.checkBoxSharingRate.UseVisualStyleBackColor = true;
			this.checkBoxSharingRate.CheckedChanged += new System.EventHandler(this.checkBoxPrice_CheckedChanged);
			// 
			// checkBoxSingleadultRate
			// 
			this.checkBoxSingleadultRate.AutoSize = true;
			this.checkBoxSingleadultRate.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.checkBoxSingleadultRate.Location = new System.Drawing.Point(172, 42);
			this.checkBoxSingleadultRate.Name = "checkBoxSingleadultRate";
			this.checkBoxSingleadultRate.Size = new System.Drawing.Size(77, 17);
			this.checkBoxSingleadultRate.TabIndex = 80;
			this.checkBoxSingleadultRate.Text = "No Charge";
			this.checkBoxSingleadultRate.UseVisualStyleBackColor = true;
			this.checkBoxSingleadultRate.CheckedChanged += new System.EventHandler(this.checkBoxPrice_CheckedChanged);
			// 
			// checkBoxUnitPrice
			// 
			this.checkBoxUnitPrice.AutoSize = true;
			this.checkBoxUnitPrice.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.checkBoxUnitPrice.Location = new System.Drawing.Point(172, 15);
			this.checkBoxUnitPrice.Name = "checkBoxUnitPrice";
			this.checkBoxUnitPrice.Size = new System.Drawing.Size(77, 17);
			this.checkBoxUnitPrice.TabIndex = 79;
			this.checkBoxUnitPrice.Text = "No Charge";
			this.checkBoxUnitPrice.UseVisualStyleBackColor = true;
			this.checkBoxUnitPrice.CheckedChanged += new System.EventHandler(this.checkBoxPrice_CheckedChanged);
			// 
			// textBoxChild3Rate
			// 
			this.textBoxChild3Rate.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.textBoxChild3Rate.Location = new System.Drawing.Point(96, 168);
			this.textBoxChild3Rate.MaxLength = 7;
			this.textBoxChild3Rate.Name = "textBoxChild3Rate";
			this.textBoxChild3Rate.Size = new System.Drawing.Size(70, 20);
			this.textBoxChild3Rate.TabIndex = 77;
			this.textBoxChild3Rate.Text = "0.00";
			this.textBoxChild3Rate.TextChanged += new System.EventHandler(this.textBoxPrice_TextChanged);
			// 
			// textBoxChild2Rate
			// 
			this.textBoxChild2Rate.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.textBoxChild2Rate.Location = new System.Drawing.Point(96, 142);
			this.textBoxChild2Rate.MaxLength = 7;
			this.textBoxChild2Rate.Name = "textBoxChild2Rate";
			this.textBoxChild2Rate.Size = new System.Drawing.Size(70, 20);
			this.textBoxChild2Rate.TabIndex = 76;
			this.textBoxChild2Rate.Text = "0.00";
			this.textBoxChild2Rate.TextChanged += new System.EventHandler(this.textBoxPrice_TextChanged);
			// 
			// textBoxChild1Rate
			// 
			this.textBoxChild1Rate.BackColor = System.Drawing.SystemColors.Window;
			this.textBoxChild1Rate.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.textBoxChild1Rate.Location = new System.Drawing.Point(96, 116);
			this.textBoxChild1Rate.MaxLength = 7;
			this.textBoxChild1Rate.Name = "textBoxChild1Rate";
			this.textBoxChild1Rate.Size = new System.Drawing.Size(70, 20);
			this.textBoxChild1Rate.TabIndex = 75;
			this.textBoxChild1Rate.Text = "0.00";
			this.textBoxChild1Rate.TextChanged += new System.EventHandler(this.textBoxPrice_TextChanged);
			// 
			// textBoxExtraAdultRate
			// 
			this.textBoxExtraAdultRate.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.textBoxExtraAdultRate.Location = new System.Drawing.Point(96, 92);
			this.textBoxExtraAdultRate.MaxLength = 7;
			this.textBoxExtraAdultRate.Name = "textBoxExtraAdultRate";
			this.textBoxExtraAdultRate.Size = new System.Drawing.Size(70, 20);
			this.textBoxExtraAdultRate.TabIndex = 74;
			this.textBoxExtraAdultRate.Text = "0.00";
			this.textBoxExtraAdultRate.TextChanged += new System.EventHandler(this.textBoxPrice_TextChanged);
			// 
			// textBoxSharingRate
			// 
			this.textBoxSharingRate.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.textBoxSharingRate.Location = new System.Drawing.Point(96, 66);
			this.textBoxSharingRate.MaxLength = 7;
			this.textBoxSharingRate.Name = "textBoxSharingRate";
			this.textBoxSharingRate.Size = new System.Drawing.Size(70, 20);
			this.textBoxSharingRate.TabIndex = 73;
			this.textBoxSharingRate.Text = "0.00";
			this.textBoxSharingRate.TextChanged += new System.EventHandler(this.textBoxPrice_TextChanged);
			// 
			// textBoxSingleAdultRate
			// 
			this.textBoxSingleAdultRate.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.textBoxSingleAdultRate.Location = new System.Drawing.Point(96, 40);
			this.textBoxSingleAdultRate.MaxLength = 7;
			this.textBoxSingleAdultRate.Name = "textBoxSingleAdultRate";
			this.textBoxSingleAdultRate.Size = new System.Drawing.Size(70, 20);
			this.textBoxSingleAdultRate.TabIndex = 72;
			this.textBoxSingleAdultRate.Text = "0.00";
			this.textBoxSingleAdultRate.TextChanged += new System.EventHandler(this.textBoxPrice_TextChanged);
			// 
			// textBoxUnitPrice
			// 
			this.textBoxUnitPrice.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.textBoxUnitPrice.Location = new System.Drawing.Point(96, 13);
			this.textBoxUnitPrice.MaxLength = 7;
			this.textBoxUnitPrice.Name = "textBoxUnitPrice";
			this.textBoxUnitPrice.Size = new System.Drawing.Size(70, 20);
			this.textBoxUnitPrice.TabIndex = 71;
			this.textBoxUnitPrice.Text = "0.00";
			this.textBoxUnitPrice.TextChanged += new System.EventHandler(this.textBoxPrice_TextChanged);
			// 
			// labelChild3
			// 
			this.labelChild3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.labelChild3.Location = new System.Drawing.Point(10, 171);
			this.labelChild3.Name = "labelChild3";
			this.labelChild3.Size = new System.Drawing.Size(80, 13);
			this.labelChild3.TabIndex = 70;
			this.labelChild3.Text = "Child3:";
			this.labelChild3.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// labelChild2
			// 
			this.labelChild2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.labelChild2.Location = new System.Drawing.Point(10, 145);
			this.labelChild2.Name = "labelChild2";
			this.labelChild2.Size = new System.Drawing.Size(80, 13);
			this.labelChild2.TabIndex = 69;
			this.labelChild2.Text = "Child2:";
			this.labelChild2.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// labelChild1
			// 
			this.labelChild1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.labelChild1.Location = new System.Drawing.Point(10, 119);
			this.labelChild1.Name = "labelChild1";
			this.labelChild1.Size = new System.Drawing.Size(80, 13);
			this.labelChild1.TabIndex = 68;
			this.labelChild1.Text = "Child1:";
			this.labelChild1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// label17
			// 
			this.label17.AutoSize = true;
			this.label17.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.label17.Location = new System.Drawing.Point(30, 95);
			this.label17.Name = "label17";
			this.label17.Size = new System.Drawing.Size(60, 13);
			this.label17.TabIndex = 67;
			this.label17.Text = "Extra adult:";
			// 
			// label18
			// 
			this.label18.AutoSize = true;
			this.label18.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.label18.Location = new System.Drawing.Point(23, 69);
			this.label18.Name = "label18";
			this.label18.Size = new System.Drawing.Size(67, 13);
			this.label18.TabIndex = 66;
			this.label18.Text = "Sharing rate:";
			// 
			// label19
			// 
			this.label19.AutoSize = true;
			this.label19.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.label19.Location = new System.Drawing.Point(4, 43);
			this.label19.Name = "label19";
			this.label19.Size = new System.Drawing.Size(86, 13);
			this.label19.TabIndex = 65;
			this.label19.Text = "Single adult rate:";
			// 
			// label20
			// 
			this.label20.AutoSize = true;
			this.label20.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.label20.Location = new System.Drawing.Point(34, 16);
			this.label20.Name = "label20";
			this.label20.Size = new System.Drawing.Size(56, 13);
			this.label20.TabIndex = 64;
			this.label20.Text = "Unit Price:";
			// 
			// sulOkCancel
			// 
			this.sulOkCancel.Changed = false;
			this.sulOkCancel.Location = new System.Drawing.Point(160, 253);
			this.sulOkCancel.Name = "sulOkCancel";
			this.sulOkCancel.Size = new System.Drawing.Size(170, 25);
			this.sulOkCancel.TabIndex = 1;
			// 
			// SuhCustomRateForm
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(345, 286);
			this.Controls.Add(this.sulOkCancel);
			this.Controls.Add(this.CustomRateGroupBox);
			this.MaximizeBox = false;
			this.Name = "SuhCustomRateForm";
			this.ShowIcon = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "Custom Rate";
			this.CustomRateGroupBox.ResumeLayout(false);
			this.CustomRateGroupBox.PerformLayout();
			this.ResumeLayout(false);

		}
		#endregion Windows Form Designer generated code
	}
}
