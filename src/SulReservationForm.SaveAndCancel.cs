/*
 * Saves and cancels the room reservation held in the form's mRes object, and keeps the form's pax,
 * date, night and contact controls consistent with it. save checks pax, contact, status, rate and
 * room availability, copies the controls into mRes, serializes it with BinaryFormatter and passes
 * the bytes to LITE2WEB.SaveReservation. It then writes the returned ID back and, if the user
 * agreed, regenerates accommodation charges. Cancelling collects a reason and, when payments
 * exist, refund and fee amounts for the guest and the booked-by party. Those amounts are saved as
 * transactions, then all transactions are cancelled, mRes is saved as inactive, the new uninvoiced
 * rows are invoiced and the form closes. The two date pickers, the nights box and the
 * NightsChanged flag work together so that departure stays after arrival and the nights count
 * follows the gap between them.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.IO;
using System.Data.SqlClient;
using System.Data.SqlTypes;
using System.Runtime.Serialization.Formatters.Binary;
using SPMS2CRS;
using SdlDefault;
using System.Drawing.Printing;

namespace ElteZo
{
	public partial class SulReservationForm : System.Windows.Forms.Form
	{
		/// <summary>
		/// Returns true only when the server save succeeds. Each validation failure shows a message
		/// and returns false before any mRes field is written. pCheckTrans lets the user choose to
		/// regenerate transactions when pax or dates have changed, and pCheckRate adds the
		/// checkCustomRate gate.
		/// </summary>
		private bool save(bool pCheckTrans,bool pCheckRate)
		{
			// checkPax also fills empty pax boxes with "0" and confirms they hold only digits,
			// which the Convert and Int16.Parse calls further down rely on.
			if (!checkPax())
			{
				MessageBox.Show(this, "Please enter number of adults or children for the reservation", "Semper", MessageBoxButtons.OK, MessageBoxIcon.Stop);
				textBoxAdults.Focus();
				textBoxAdults.SelectAll();
				return false;
			}
			else if (listView1.Items.Count == 0)
			{
				MessageBox.Show(this, "Please enter a contact for the reservation", "Semper", MessageBoxButtons.OK, MessageBoxIcon.Stop);
				// Opens the add-guest flow straight away so the user can supply the missing
				// contact.
				this.buttonAddGuest.PerformClick();
				return false;
			}
			else if (this.comboBoxReservationStatus.SelectedItem == null)
			{
				MessageBox.Show(this, "Please select a Reservation status for the reservation", "Semper", MessageBoxButtons.OK, MessageBoxIcon.Stop);
				return false;
			}
			// checkCustomRate runs only when the caller passes pCheckRate as true.
			if (pCheckRate) if (!checkCustomRate())return false;
			// The picked dates, the product, the active venue and this reservation's own ID go to
			// the check, and a false result stops the save with a not-available message.
			if (!SdlDefault.AppConfig.LITE2WEB.countReservationsOnProduct(dateTimePickerArival_Date.Value, dateTimePickerDepartureDate.Value, this.mRes.ProductID, SdlDefault.AppConfig.ActiveVenueID, this.mRes.Row_ReservationID))
			{
				MessageBox.Show(this, "This room is not available for the selected dates !", "Semper", MessageBoxButtons.OK, MessageBoxIcon.Stop);
				return false;
			}
			// Stays false unless pCheckTrans is set, transactions are loaded, a pax or date value
			// differs and the user answers Yes.
			bool addTrans = false; //lets start with the presumption that we don't have to redo the transactions

			if (pCheckTrans)
				if (this.mTransList != null)
				{
					// Compares the stored values with the form before they are overwritten further
					// down, so this block must stay ahead of the copy. For example, 2 stored
					// adults against 3 in the box triggers the prompt. Only the date part of each
					// picker is compared.
					if ((mRes.Adults != System.Convert.ToInt32(textBoxAdults.Text)
						|| mRes.Child1 != System.Convert.ToInt32(textBoxChild1.Text)
						|| mRes.Child2 != System.Convert.ToInt32(textBoxChild2.Text)
						|| mRes.Child3 != System.Convert.ToInt32(textBoxChild3.Text)
						|| mRes.DateArrival  != dateTimePickerArival_Date.Value.Date
						|| mRes.DateDeparture != dateTimePickerDepartureDate.Value.Date))
						addTrans = (MessageBox.Show("Transactions require adjustment as guests and/or nights have changed.\n\nShould  we reverse existing and generate new transactions ?", "Semper",
							MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes);
				}
			float depositPerc;
			// TryParse keeps non-numeric deposit text from throwing, so the user is sent back to
			// the box instead.
			if (!float.TryParse(textBoxDepositPerc.Text, out depositPerc))
			{
				MessageBox.Show(this, "Please enter a valid deposit percentage for the reservation", "Semper", MessageBoxButtons.OK, MessageBoxIcon.Stop);
				textBoxDepositPerc.Focus();
				textBoxDepositPerc.SelectAll();
				return false;
			}
			// The wait cursor and splash are cleared on both the success and the failure branch of
			// SaveReservation below.
			System.Windows.Forms.Cursor.Current = Cursors.WaitCursor;
			splash = new SulWaitDiag("Saving Reservation", "Saving");
			// A new reservation (ID zero or less) takes its venue and channel from AppConfig,
			// while an existing one keeps its own.
			if (this.mRes.Row_ReservationID <= 0)
			{
				this.mRes.VenueID = SdlDefault.AppConfig.ActiveVenueID;
				this.mRes.ChannelID = SdlDefault.AppConfig.ChannelID;
			}
			this.mRes.Adults = System.Int16.Parse(textBoxAdults.Text);
			this.mRes.Child1 = System.Int16.Parse(textBoxChild1.Text);
			this.mRes.Child2 = System.Int16.Parse(textBoxChild2.Text);
			this.mRes.Child3 = System.Int16.Parse(textBoxChild3.Text);
			this.mRes.Remarks = textBoxReMarks.Text;
			this.mRes.DateArrival = dateTimePickerArival_Date.Value;
			this.mRes.DateDeparture = dateTimePickerDepartureDate.Value;
			this.mRes.ProductTypeName = textBoxRoom.Text;
			// Keeps the first five characters of each time picker's text, which with an
			// hour:minute format is the time without seconds.
			this.mRes.TimeArive = dateTimePickerETA.Text.Substring(0, 5);
			this.mRes.TimeDepart = dateTimePickerETD.Text.Substring(0, 5);
			// The saved status comes from mReservationStatusID; the status combo only acts as a
			// gate at the top of this method.
			this.mRes.ReservationStatusID = this.mReservationStatusID;
			// getAmount turns unreadable rate text into 0 instead of failing the save.
			this.mRes.PricePerDaySingle = getAmount(textBoxSingleAdultRate);
			this.mRes.PricePerDaySharing = getAmount(textBoxSharingAdultRate);
			this.mRes.PricePerDayExtraAdult = getAmount(textBoxExtraAdultRate);
			this.mRes.PricePerDayChild1 = getAmount(textBoxChildAge0to7Rate);
			this.mRes.PricePerDayChild2 = getAmount(textBoxChildAge7to12Rate);
			this.mRes.PricePerDayChild3 = getAmount(textBoxChildAge13to17);
			this.mRes.PricePerDayUnit = getAmount(textBoxUnitPrice);
			this.mRes.Voucher = textBoxVoucherNr.Text;
			this.mRes.InternationalGroundHandler = textBoxInternationalTouringOperator.Text;
			this.mRes.DepositPerc = depositPerc;
			// The deposit percentage is also pushed into the shared SdlCache, so it reaches code
			// outside this form.
			SdlCache.ConfirmationDepositPercentage = depositPerc;
			// An empty created-on box defaults CreatedOn to today; otherwise the shown text is
			// parsed back with DateTime.Parse.
			if (textBoxdatecreatedOn.Text == "")
			{
				mRes.CreatedOn = System.DateTime.Today; 
			}
			else
			{
				mRes.CreatedOn = System.DateTime.Parse(textBoxdatecreatedOn.Text); 
			}
			// An empty created-by box falls back to mCreatedBy.
			if (textBoxCreatedBy.Text == "")
			{
				mRes.CreatedBy = mCreatedBy; 
			}
			else
			{
				mRes.CreatedBy = textBoxCreatedBy.Text; 
			}
			

			// The BookedBy, PayBy and NoMove values set after AssignValues take precedence over
			// anything it writes to those fields.
			AssignValues();
			
			this.mRes.BookedByName = textBoxBookedBy.Text;
			this.mRes.PayByName = textBoxPayBy.Text;
			this.mRes.NoMove = NoMoveCheckBox.Checked;

			//Create the buffer and save...
			MemoryStream stm = new MemoryStream();
			// mRes is sent as a serialized byte array; dataBuffer is a form field, so the last
			// payload stays reachable from other members.
			BinaryFormatter serializer = new BinaryFormatter();
			serializer.Serialize(stm, this.mRes);
			dataBuffer = stm.ToArray();
			stm.Close();

			int savedReservationID = -1;

			// SaveReservation fills savedReservationID by ref, and that value replaces
			// Row_ReservationID on success.
			if (SdlDefault.AppConfig.LITE2WEB.SaveReservation(dataBuffer,SdlCache.ActiveUser.Held_UserID,ref savedReservationID))  
			{
				this.mRes.Row_ReservationID = savedReservationID;
				// The cancel button and the folio number become live only once the reservation has
				// a positive ID.
				this.buttonCancelReservation.Enabled = (this.mRes.Row_ReservationID > 0);
				this.textBoxFolioNr.Text = (this.mRes.Row_ReservationID > 0 ? this.mRes.Row_ReservationID.ToString() : "");
				doText();
				doButtonsEnable();
				this.Cursor = Cursors.Default;
				splash.kill();

				//rather lets do the accommodation transactions at the end, it needs a reservation ID for a new reservation...
				if (addTrans) doAccomCharges();

				return true;
			}
			else
			{
				// On failure mRes keeps the values copied from the form, but its ID and the form's
				// buttons are left unchanged.
				splash.kill();
				this.Cursor = Cursors.Default;
				return false;
			}
		}

        /// <summary>
        /// Returns false when any pax box holds a non-digit, or when adults and every visible child
        /// box are all zero. A hidden child box counts as 0 whatever its text. For example, 0
        /// adults with a visible child box showing 2 passes.
        /// </summary>
        private bool checkPax()
        {
            bool pax_valid = true;
            if (paxDataValid())
            {
                if (System.Convert.ToInt32(textBoxAdults.Text) <= 0 && ((textBoxChild1.Visible ? System.Convert.ToInt32(textBoxChild1.Text) : 0) <= 0) && ((textBoxChild2.Visible ? System.Convert.ToInt32(textBoxChild2.Text) : 0) <= 0) && (textBoxChild3.Visible ? System.Convert.ToInt32(textBoxChild3.Text) : 0) <= 0)
                {
                    textBoxAdults.Focus();
                    textBoxAdults.SelectAll();
                    pax_valid = false;
                }
            }
            else
            {
                pax_valid = false;
            }
            return pax_valid;
        }

		/// <summary>
		/// As a side effect it writes "0" into each empty pax box. It then checks every character
		/// of each box with Char.IsNumber and stops at the first box that fails, so a sign, decimal
		/// point or space is rejected.
		/// </summary>
		private bool paxDataValid()
		{
			if (textBoxAdults.TextLength < 1) textBoxAdults.Text = "0";
			if (textBoxChild1.TextLength < 1) textBoxChild1.Text = "0";
			if (textBoxChild2.TextLength < 1) textBoxChild2.Text = "0";
			if (textBoxChild3.TextLength < 1) textBoxChild3.Text = "0";
			
			bool dataValid = true;
			char[] charList = null;
			
			charList = textBoxAdults.Text.ToCharArray();
			for (int i=0;i<charList.Length;i++)
			{
				if (!System.Char.IsNumber(charList[i])) 
				{
					dataValid = false;
					break;
				}
			}
			if (!dataValid) return dataValid;
			
			charList = textBoxChild1.Text.ToCharArray();
			for (int i=0;i<charList.Length;i++)
			{
				if (!System.Char.IsNumber(charList[i])) 
				{
					dataValid = false;
					break;
				}
			}
			if (!dataValid) return dataValid;

			charList = textBoxChild2.Text.ToCharArray();
			for (int i=0;i<charList.Length;i++)
			{
				if (!System.Char.IsNumber(charList[i])) 
				{
					dataValid = false;
					break;
				}
			}
			if (!dataValid) return dataValid;

			charList = textBoxChild3.Text.ToCharArray();
			for (int i=0;i<charList.Length;i++)
			{
				if (!System.Char.IsNumber(charList[i])) 
				{
					dataValid = false;
					break;
				}
			}
			if (!dataValid) return dataValid;
			return dataValid;
		}

		/// <summary>
		/// A double-click on a contact acts like the more-details button.
		/// </summary>
		private void listView1_MouseDoubleClick(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			buttonMoreContactDetails.PerformClick();
		}

		/// <summary>
		/// NightsChanged is true only while AmountoFNights sets the departure date. In that case
		/// the flag is cleared and the nights box is not recomputed, because the user typed it; any
		/// other departure change refreshes the nights count.
		/// </summary>
		private void dateTimePickerDepartureDate_ValueChanged(object sender, System.EventArgs e)
		{
			if (!NightsChanged)
			{
				CheckDates();
				TotNights();
			}
			else
			{
				NightsChanged = false;
				CheckDates();
			}
		}

		/// <summary>
		/// Whole-day gap between the two pickers' dates. For example, arriving on the 3rd and
		/// leaving on the 6th gives "3".
		/// </summary>
		private void TotNights()
		{
			textBoxNights.Text = (dateTimePickerDepartureDate.Value.Date - dateTimePickerArival_Date.Value.Date).Days.ToString();
		}

		private void dateTimePickerArival_Date_ValueChanged(object sender, System.EventArgs e)
		{
			CheckDates();
		}

		/// <summary>
		/// If arrival is on or after departure, departure is moved to the day after arrival.
		/// Setting the picker's Value raises its ValueChanged handler, which runs this method again
		/// and refreshes the nights box.
		/// </summary>
		public void CheckDates()
		{
			//USE TO CHECK THE DATES THAT THE USER INPUT'S
			if (dateTimePickerArival_Date.Value >= dateTimePickerDepartureDate.Value)
			{
				dateTimePickerDepartureDate.Value = dateTimePickerArival_Date.Value.AddDays(1);
			}
			if (dateTimePickerDepartureDate.Value <= dateTimePickerArival_Date.Value)
			{
				dateTimePickerArival_Date.Value = dateTimePickerDepartureDate.Value.AddDays(-1);
			}
		}

		/// <summary>
		/// Sets departure to arrival plus the typed nights, with NightsChanged raised so the
		/// handler leaves the nights box alone. Typing 0 sets departure equal to arrival; the
		/// handler's CheckDates then moves it one day on, and that second change, with the flag now
		/// clear, resets the box to "1".
		/// </summary>
		private void AmountoFNights(int nights)
		{
			//TO CHECK THE AMOUNT OF NIGHTS...
			NightsChanged = true;
			dateTimePickerDepartureDate.Value = dateTimePickerArival_Date.Value.AddDays(nights);
			NightsChanged = false;
		}

		/// <summary>
		/// CheckTextboxes turns an empty nights box into "0" before parsing. Text that will not
		/// parse is replaced by the count worked out from the pickers.
		/// </summary>
		private void textBoxNights_Leave(object sender, System.EventArgs e)
		{
			CheckTextboxes((TextBox)sender);
			int nights;
			if (int.TryParse(textBoxNights.Text, out nights))
				AmountoFNights(nights);
			else
				TotNights();
		}

		/// <summary>
		/// Adds five fixed status entries with IDs 0 to 4 in display order; save refuses to run
		/// while none is selected.
		/// </summary>
		private void PopulateComboBoxReserVationStatus()
		{
			//POPULATE THE COMBO BOX...
			SdlDefault.AppConfig.ComboBoxItem _txtbox;
			
			_txtbox = new SdlDefault.AppConfig.ComboBoxItem();
			_txtbox.ID = 0;
			_txtbox.DisplayText = "Provisional";
			comboBoxReservationStatus.Items.Add(_txtbox);

			
			_txtbox = new SdlDefault.AppConfig.ComboBoxItem();
			_txtbox.ID = 1;
			_txtbox.DisplayText = "Confirmed";
			comboBoxReservationStatus.Items.Add(_txtbox);
				
			_txtbox = new SdlDefault.AppConfig.ComboBoxItem();
			_txtbox.ID = 2;
			_txtbox.DisplayText = "Inhouse";
			comboBoxReservationStatus.Items.Add(_txtbox);
			
			_txtbox = new SdlDefault.AppConfig.ComboBoxItem();
			_txtbox.ID = 3;
			_txtbox.DisplayText = "Checked out";
			comboBoxReservationStatus.Items.Add(_txtbox);

			_txtbox = new SdlDefault.AppConfig.ComboBoxItem();
			_txtbox.ID = 4;
			_txtbox.DisplayText = "Active out";
			comboBoxReservationStatus.Items.Add(_txtbox);
		}

		/// <summary>
		/// Returns 0 for any parse failure, including values outside the Int16 range of -32768 to
		/// 32767.
		/// </summary>
		private short getQty(TextBox pTextBox)
		{
			//TO GET THE QTY...
			try
			{
				return System.Int16.Parse(pTextBox.Text);
			}
			catch
			{
				return 0;
			}
		}

		/// <summary>
		/// Parses with Decimal.Parse under the current culture and returns 0 on any failure.
		/// </summary>
		private decimal getAmount(TextBox pTextBox)
		{
			//TO GET THE AMOUNT...
			try
			{
				return System.Decimal.Parse(pTextBox.Text);
			}
			catch
			{
				return 0m;
			}
		}

		/// <summary>
		/// With exactly one contact, that contact is used whether or not it is selected. Otherwise
		/// the first selected item is used, and with no selection the result is -1, with a message
		/// if pShowMessage is set. Each list item's Tag holds the contact ID as an int.
		/// </summary>
		private int getSelectedContactID(bool pShowMessage)
		{
			//TO GET THE CONTACT ID TO BE USED...
			int returnCRSContactID = -1;

			if (listView1.Items.Count == 1)
			{
				returnCRSContactID = (int)listView1.Items[0].Tag;
			}
			else
			{
				if (listView1.SelectedItems.Count > 0)
				{
					returnCRSContactID = (int)listView1.SelectedItems[0].Tag;
				}
				else
				{
					if (pShowMessage) MessageBox.Show(this,"Please select a contact in the listview.","Semper",MessageBoxButtons.OK,MessageBoxIcon.Information);
				}
			}
			return returnCRSContactID;
		}

		/// <summary>
		/// Runs only for a positive contact ID. Any dialog result other than Abort replaces that
		/// contact in mRes with the dialog's Contact and reloads the list.
		/// </summary>
		private void buttonMoreContactDetails_Click(object sender, System.EventArgs e)
		{
			Cursor.Current = Cursors.WaitCursor;

			int contactID = this.getSelectedContactID(true);

			if (!(contactID > 0)) return;

			SulSearchContactForm diag = new SulSearchContactForm(contactID,-1);
			diag.ShowDialog(this);
			if (diag.DialogResult != DialogResult.Abort )  
			{
					mRes.removeContact(contactID);
					mRes.addContact(diag.Contact);
					this.LoadContacs();
			}
		}

		/// <summary>
		/// Rebuilds the list from SdlCache.Countries inside BeginUpdate and EndUpdate, then selects
		/// the first country.
		/// </summary>
		private void PopuLateNationalityComboBox()
		{
			//TO POPULATE THE NATIONALITY COMBOBOX...
			SdlDefault.AppConfig.ComboBoxItem _txtbox;
			comboBoxNationality.BeginUpdate();
			comboBoxNationality.Items.Clear();
			//---------------------------
			foreach (SPMS2CRS.SdlCountry _country in SdlCache.Countries)
			{
				_txtbox = new SdlDefault.AppConfig.ComboBoxItem();
				_txtbox.ID = _country.ID;
				_txtbox.DisplayText = _country.Name;
				comboBoxNationality.Items.Add(_txtbox);
			}
			//---------------------------
			comboBoxNationality.SelectedIndex = 0;
			comboBoxNationality.EndUpdate();
		}

		/// <summary>
		/// An unsaved reservation just closes the form. A group master (its CRS_GroupID equals its
		/// own ID) can only be cancelled from the rooming list, and invoiced transactions block the
		/// cancel until AllowCancel allows it.
		/// </summary>
		private void buttonCancelReservation_Click(object sender, System.EventArgs e)
		{
			if (!(mRes.Row_ReservationID > 0))
			{
				this.Close();
				return;
			}

			if (MessageBox.Show(this,"Are you sure you want to cancel this reservation ?","Cancel Reservation",
				MessageBoxButtons.YesNo,MessageBoxIcon.Question,MessageBoxDefaultButton.Button1) != DialogResult.Yes) return;

			//if its a group room....tell the user to sanx the master rooms...as it should cancel them too...

			if (mRes.CRS_GroupID == mRes.Row_ReservationID)
            {
				if (MessageBox.Show(this,"Cannot cancel the master room of a group.\nUse the cancel group function in the rooming list screen to cancel the group.\n\nWould you like to open it now ?",
					"Semper",MessageBoxButtons.YesNo,MessageBoxIcon.Information)==DialogResult.Yes)
				{
					this.buttonGroup.PerformClick();
				}
			}
			else //here we go....
			{
				//check if there is no invoiced transactions...
				if (!SdlDefault.AppConfig.LITE2WEB.AllowCancel(mRes.Row_ReservationID))
				{
					MessageBox.Show(this,"There are transactions that are invoiced for this reservation.\nPlease cancel invoice/s first...",
						"Semper",MessageBoxButtons.OK,MessageBoxIcon.Stop);
				}
				else //ready to cancel...so please tell me why man...
				{
					SulReason reason = new SulReason("Please enter a reason for reversing the reservation");
					reason.ShowDialog(this);
					// Closing the reason dialog with Cancel ends the whole operation before
					// anything is saved.
					if (reason.Cancel) return; //user didn't do anywhere witht the reason dialog...too it as a cancel!

					//now prompt the message...
					//for the admin...this is the master start of a cancellation...
					this.Cursor = Cursors.WaitCursor;
					decimal bookingrefund = 0m;
					decimal bookingfee = 0m;
					decimal sharedrefund = 0m;
					decimal sharedfee = 0m;
					bool saveSuccess = true;
					// getTotalPayments(false) feeds the dialog named for the main contact, and
					// getTotalPayments(true) the one named for the booked-by party. A zero total
					// skips its dialog, and if both are zero no refund or fee rows are written.
					decimal actualpaym = getTotalPayments(false);
					decimal actualsplit = getTotalPayments(true);

					if (actualpaym+actualsplit != 0)
					{
						if (actualpaym != 0)
						{
							SuhCancelReservation cnl = new SuhCancelReservation(this.mTransList,this.mRes.GetMainContact().getDisplayName(),false);
							cnl.ShowDialog(this);
							// Declining in either dialog ends the cancellation before any
							// transaction is saved.
							if (!cnl.MayCancel) return;
							bookingrefund = cnl.RefundAmount;
							bookingfee = cnl.CanFeeAmount;
						}
						if (actualsplit != 0)
						{
							SuhCancelReservation cnl1 = new SuhCancelReservation(this.mTransList,this.textBoxBookedBy.Text,true);
							cnl1.ShowDialog(this);
                            if (!cnl1.MayCancel) return;
							sharedrefund = cnl1.RefundAmount;
							sharedfee = cnl1.CanFeeAmount;
						}

						//now ask again...

						if (MessageBox.Show(this,"The reservation will now be cancelled and the refund and cancellation fee(if any) will be invoiced for record purposes.\n\nYou can view this on your invoice report.\n\nNOTE: Once processed this cannot be reversed.\n\nContinue ?",
							"Cancel Reservation",MessageBoxButtons.YesNo,MessageBoxIcon.Question,MessageBoxDefaultButton.Button1) != DialogResult.Yes) return;

						//LETS START THE UPDATE BEFORE THE CASCADE...
						splash = new SulWaitDiag("Cancelling Reservation", "Cancelling");
						// Up to four rows are written in this order: guest refund, shared refund,
						// guest fee, shared fee. Each runs only if its amount is non-zero and
						// every earlier save returned true.
						this.Cursor = Cursors.WaitCursor;

						//save a refund transaction.....guest part
                        if (bookingrefund != 0)
						{
							//add a transaction
							SPMS2CRS.SdlTransaction trans = new SPMS2CRS.SdlTransaction();
							trans.ChannelID = AppConfig.ChannelID;
							trans.VenueID = AppConfig.ActiveVenueID;
							trans.Row_ReservationID = mRes.Row_ReservationID;
							trans.UserID = SdlCache.ActiveUser.UserID;
							// Amount and UnitPrice both carry the entered sum, with Quantity 1.
							trans.Amount = trans.UnitPrice = bookingrefund;
							trans.IsAccommodation = false;

							trans.OnAccount = false;
							trans.Quantity = 1;
							trans.Comments = "Refund";
							trans.ExpenseTypeID = 1;
                            
							//Create the buffer and save...
							MemoryStream stm = new MemoryStream();
							BinaryFormatter serializer = new BinaryFormatter();
							serializer.Serialize(stm, trans);
							byte[] dataBuffer = stm.ToArray();
							stm.Close();
							//now do the save...					
							saveSuccess = AppConfig.LITE2WEB.SaveTransaction1(SdlCache.GetTaxPercentage(trans),trans.Row_ReservationID,dataBuffer);
						}
						//save refund transaction....sharing part
						if (saveSuccess && sharedrefund != 0)
						{
							//add a transaction
							SPMS2CRS.SdlTransaction trans = new SPMS2CRS.SdlTransaction();
							trans.ChannelID = AppConfig.ChannelID;
							trans.VenueID = AppConfig.ActiveVenueID;
							trans.Row_ReservationID = mRes.Row_ReservationID;
							trans.UserID = SdlCache.ActiveUser.UserID;
							trans.Amount = trans.UnitPrice = sharedrefund;
							trans.IsAccommodation = false;
							
							// OnAccount true marks the rows for the booked-by party; the guest
							// rows use false.
							trans.OnAccount = true;
							trans.Quantity = 1;
							trans.Comments = "Refund";
							trans.ExpenseTypeID = 1;
                            //Create the buffer and save...
							MemoryStream stm = new MemoryStream();
							BinaryFormatter serializer = new BinaryFormatter();
							serializer.Serialize(stm, trans);
							byte[] dataBuffer = stm.ToArray();
							stm.Close();
							//now do the save...					
							saveSuccess = AppConfig.LITE2WEB.SaveTransaction1(SdlCache.GetTaxPercentage(trans),trans.Row_ReservationID,dataBuffer);
						}
						//save cancellation fee transaction...booking part
						if (saveSuccess && bookingfee != 0)
						{
							//add a transaction
							SPMS2CRS.SdlTransaction trans = new SPMS2CRS.SdlTransaction();
							trans.ChannelID = AppConfig.ChannelID;
							trans.VenueID = AppConfig.ActiveVenueID;
							trans.Row_ReservationID = mRes.Row_ReservationID;
							trans.UserID = SdlCache.ActiveUser.UserID;
							trans.Amount = trans.UnitPrice = bookingfee;
							trans.IsAccommodation = false;
							
							trans.OnAccount = false;
							trans.Quantity = 1;
							trans.Comments = "Cancellation Fee";
							// Fee rows set ProductID to -2, while refund rows set ExpenseTypeID to
							// 1 instead.
							trans.ProductID = -2;

							//Create the buffer and save...
							MemoryStream stm = new MemoryStream();
							BinaryFormatter serializer = new BinaryFormatter();
							serializer.Serialize(stm, trans);
							byte[] dataBuffer = stm.ToArray();
							stm.Close();
							//now do the save...					
							saveSuccess = AppConfig.LITE2WEB.SaveTransaction1(SdlCache.GetTaxPercentage(trans),trans.Row_ReservationID,dataBuffer);
						}
						//same as above...sharing part
						if (saveSuccess && sharedfee != 0)
						{
							//add a transaction
							SPMS2CRS.SdlTransaction trans = new SPMS2CRS.SdlTransaction();
							trans.ChannelID = AppConfig.ChannelID;
							trans.VenueID = AppConfig.ActiveVenueID;
							trans.Row_ReservationID = mRes.Row_ReservationID;
							trans.UserID = SdlCache.ActiveUser.UserID;
							trans.Amount = trans.UnitPrice = sharedfee;
							trans.IsAccommodation = false;
							
							trans.OnAccount = true;
							trans.Quantity = 1;
							trans.Comments = "Cancellation Fee";
							trans.ProductID = -2;
							//Create the buffer and save...
							MemoryStream stm = new MemoryStream();
							BinaryFormatter serializer = new BinaryFormatter();
							serializer.Serialize(stm, trans);
							byte[] dataBuffer = stm.ToArray();
							stm.Close();
							//now do the save...					
							saveSuccess = AppConfig.LITE2WEB.SaveTransaction1(SdlCache.GetTaxPercentage(trans),trans.Row_ReservationID,dataBuffer);
						}

						// The splash is killed inside this block because it is only created when
						// payments exist.
						splash.kill();
					}
				
					//lets start the cascade...			
					if (saveSuccess)
					{
						// CancelAllTransactions must succeed before mRes is marked inactive with
						// the cancel user, time and reason and saved again. A failure at either
						// step leaves the form open.
						if (AppConfig.LITE2WEB.CancelAllTransactions(mRes.Row_ReservationID,reason.ReasonString,SdlCache.ActiveUser.UserID,true,false))
						{
							//UPDATE THE RESERVATION RECORD...
							int toDelete1 = -1;
							mRes.IsActive = false;
							mRes.CRS_MustBeCanceled = true;
							mRes.CancelAmendedDate = DateTime.Now;
							mRes.CancelUser = SdlCache.ActiveUser.DisplayName;
							mRes.CancelReason = reason.ReasonString;
							MemoryStream stm1 = new MemoryStream();
							BinaryFormatter serializer1 = new BinaryFormatter();
							serializer1.Serialize(stm1, mRes);
							byte[] dataBuffer1 = stm1.ToArray();
							stm1.Close();
							// toDelete1 takes the ID that SaveReservation returns and only
							// replaces Row_ReservationID after invoicing. FormClosing checks that
							// field before recording the recent folio and calling
							// RemoveReservationExist.
							if(AppConfig.LITE2WEB.SaveReservation(dataBuffer1,SdlCache.ActiveUser.Held_UserID,ref toDelete1))
							{
								// Transactions are reloaded so that getUninvoicedTransactions can
								// see the refund and fee rows just saved.
								this.loadTransactions();

								if (bookingfee != 0 || bookingrefund != 0)
								{
									// Guest and shared rows are invoiced separately, each only
									// when its own refund or fee was non-zero.
									SdlTransaction[] cancelTrans = getUninvoicedTransactions(false);
									if (cancelTrans != null && cancelTrans.Length > 0) 
										doInvoice(false,cancelTrans);
								}
								if (sharedfee != 0 || sharedrefund != 0)
								{
									SdlTransaction[] cancelTrans = getUninvoicedTransactions(true);
									if (cancelTrans != null && cancelTrans.Length > 0) 
										doInvoice(true,cancelTrans);
								}

								this.mRes.Row_ReservationID = toDelete1;
								this.Close();
							}
							else
							{
								this.Cursor = Cursors.Default;
							}
						}
					}
					
					this.Cursor = Cursors.Default;
				}
			}			
		}

		private void listView1_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			showSelectedContact();
		}

		/// <summary>
		/// A list item's Index is used as the index into mRes.Contacts, so the list order must
		/// match the array order. With no selection the first item is shown.
		/// </summary>
		private void showSelectedContact()
		{
		    if (!(listView1.Items.Count > 0)) return;

			if (this.mRes != null && this.mRes.Contacts != null)  
			{
				SPMS2CRS.SdlContact _con = null;
				if (!(listView1.SelectedItems.Count > 0))  
					_con = (SPMS2CRS.SdlContact)this.mRes.Contacts[listView1.Items[0].Index];
				else 
					_con = (SPMS2CRS.SdlContact)this.mRes.Contacts[listView1.SelectedItems[0].Index];

				// A birth date equal to SqlDateTime.MinValue counts as unset, so the picker is
				// left unchecked.
				if (_con.BirthDate != System.Data.SqlTypes.SqlDateTime.MinValue.Value)
            	{
					dateTimePickerDateOfBirth.Checked = true;
					dateTimePickerDateOfBirth.Value = _con.BirthDate;
				}
				else
				{
					dateTimePickerDateOfBirth.Checked = false;
				}
				
				// Nationality is matched by display text; when nothing matches, the previous
				// selection stays.
				if (_con.Nationality != "")
				{
					if (comboBoxNationality.Items != null)  
					{
						foreach (SdlDefault.AppConfig.ComboBoxItem item in comboBoxNationality.Items)
						{
							if (item.DisplayText == _con.Nationality)
							{
								comboBoxNationality.SelectedItem = item;
								break;
							}
						}
					}
				}
				else
				{
					comboBoxNationality.SelectedIndex = 0;
				}

				// Each user-text combo is cleared and then matched by display text. When no item
				// matches, the contact's text is written into the combo as free text further down.
				if (comboBoxContacText1.Items != null)  
				{
					comboBoxContacText1.SelectedIndex = -1;
					foreach (SdlDefault.AppConfig.ComboBoxItem item in comboBoxContacText1.Items)
					{
						if (_con.UserText1 == item.DisplayText)
						{
							comboBoxContacText1.SelectedItem = item;
							break;
						}
					}
				}

				if (comboBoxContactText2.Items != null)  
				{
					comboBoxContactText2.SelectedIndex = -1;
					foreach (SdlDefault.AppConfig.ComboBoxItem item in comboBoxContactText2.Items)
					{
						if (_con.UserText2 == item.DisplayText)
						{
							comboBoxContactText2.SelectedItem = item;
							break;
						}
					}
				}

				if (comboBoxContacText1.SelectedItem == null)
				{
						comboBoxContacText1.Text = _con.UserText1;
				}
				
				
				if (comboBoxContactText2.SelectedItem == null)
				{
						comboBoxContactText2.Text = _con.UserText2;
				}

			}

		}

		/// <summary>
		/// Runs only for a saved reservation. The first contact's name is added to the recent
		/// folios, and RemoveReservationExist is called for this user.
		/// </summary>
		private void ReservationForm_FormClosing(object sender, System.Windows.Forms.FormClosingEventArgs e)
		{
			if (mRes.Row_ReservationID > 0)
			{
				if (mRes.Contacts != null && mRes.Contacts.Length > 0)
				{
					SdlDefault.AppConfig.addRecentFolio(mRes.Row_ReservationID,mRes.VenueID,mRes.Contacts[0].FirstName,mRes.Contacts[0].LastName,SdlCache.ActiveUser.UserID);
				}
				SdlDefault.AppConfig.LITE2WEB.RemoveReservationExist(mRes.Row_ReservationID,SdlCache.ActiveUser.UserID);
			}
		}

		/// <summary>
		/// The checked item marks the main contact, which cannot be removed. A confirmed delete
		/// removes the contact from mRes by its Tag ID and then from the list.
		/// </summary>
		private void buttonDeleteContact_Click(object sender, System.EventArgs e)
		{
			Cursor.Current = Cursors.WaitCursor;

			if (!(listView1.Items.Count > 0)) return;

			if (listView1.SelectedItems.Count == 0) 
			{
				MessageBox.Show(this,"Please select a contact to delete from the reservation.","Semper",MessageBoxButtons.OK,MessageBoxIcon.Stop,MessageBoxDefaultButton.Button1);
				return;
			}

			if (listView1.SelectedItems[0].Checked)
			{
				MessageBox.Show(this,"You may not remove the main contact!\n\nPlease re-assign before removing this contact.","Semper",MessageBoxButtons.OK,MessageBoxIcon.Stop,MessageBoxDefaultButton.Button1);
				return;
			}

			if (MessageBox.Show(this,"Are you sure you want to remove this guest from the reservation ?","Remove Guest",MessageBoxButtons.YesNo,MessageBoxIcon.Warning,MessageBoxDefaultButton.Button1)==DialogResult.Yes)
			{
				Cursor = Cursors.WaitCursor;
				listView1.BeginUpdate();
				mRes.removeContact((int)listView1.SelectedItems[0].Tag);
				listView1.Items.Remove(listView1.SelectedItems[0]);
				listView1.EndUpdate();
				Cursor = Cursors.Default;
			}
		}


		/// <summary>
		/// Labels come from SdlCache, and the tax and levy column headers fall back to fixed names
		/// when the cache value is empty.
		/// </summary>
		private void SetReservationLabelNames()
		{
			this.labelContactText1.Text = SdlCache.ContactText1Label;
			this.labelContactText2.Text = SdlCache.ContactText2Label;
			labelRateChild1.Text = labelChild1.Text = SdlCache.Child1Label;
			labelRateChild2.Text = labelChild2.Text = SdlCache.Child2Label;
			labelRateChild3.Text = labelChild3.Text = SdlCache.Child3Label;
			columnHeaderTax.Text = string.IsNullOrEmpty(SdlCache.TaxName) ? "Tax" : SdlCache.TaxName;
			columnHeaderLevy1.Text = string.IsNullOrEmpty(SdlCache.Levy1Name) ? "Levy 1" : SdlCache.Levy1Name;
			columnHeaderLevy2.Text = string.IsNullOrEmpty(SdlCache.Levy2Name) ? "Levy 2" : SdlCache.Levy2Name;
		}

		/// <summary>
		/// Every box is normalised, whichever box is passed. Rate text that is "", "0" or "0.0"
		/// becomes "0.00", and other text is left as it is. Empty pax and nights boxes become "0".
		/// </summary>
		private void CheckTextboxes(TextBox pTextBox)
		{
			//TO CHECK THE TEXTBOXES TO MAKE SURE OF THE VALUES OR DEF VALUES....
			if (textBoxSingleAdultRate.Text == "" || textBoxSingleAdultRate.Text == "0" || textBoxSingleAdultRate.Text == "0.0")
			{
				textBoxSingleAdultRate.Text = "0.00";
			}
			if (textBoxSharingAdultRate.Text == "" || textBoxSharingAdultRate.Text == "0" || textBoxSharingAdultRate.Text == "0.0")
			{
				textBoxSharingAdultRate.Text = "0.00";
			}
			if (textBoxExtraAdultRate.Text == "" || textBoxExtraAdultRate.Text == "0" || textBoxExtraAdultRate.Text == "0.0")
			{
				textBoxExtraAdultRate.Text = "0.00";
			}
			if (textBoxChildAge0to7Rate.Text == "" || textBoxChildAge0to7Rate.Text == "0" || textBoxChildAge0to7Rate.Text == "0.0")
			{
				textBoxChildAge0to7Rate.Text = "0.00";
			}
			if (textBoxChildAge7to12Rate.Text == "" || textBoxChildAge7to12Rate.Text == "0" || textBoxChildAge7to12Rate.Text == "0.0")
			{
				textBoxChildAge7to12Rate.Text = "0.00";
			}
			if (textBoxChildAge13to17.Text == "" || textBoxChildAge13to17.Text == "0" || textBoxChildAge13to17.Text == "0.0")
			{
				textBoxChildAge13to17.Text = "0.00";
			}
			if (textBoxUnitPrice.Text == "" || textBoxUnitPrice.Text == "0" || textBoxUnitPrice.Text == "0.0")
			{
				textBoxUnitPrice.Text = "0.00";
			}
			if (textBoxAdults.Text == "")
			{
				textBoxAdults.Text = "0";
			}
			if (textBoxChild1.Text == "")
			{
				textBoxChild1.Text = "0";
			}
			if (textBoxChild2.Text == "")
			{
				textBoxChild2.Text = "0";
			}
			if (textBoxChild3.Text == "")
			{
				textBoxChild3.Text = "0";
			}
			if (textBoxNights.Text == "")
			{
				textBoxNights.Text = "0";
			}
		}

	}
}
