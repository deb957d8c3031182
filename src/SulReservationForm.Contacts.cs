/*
 * Runs part of the reservation form's behaviour. It fills the rate and contact-text combo boxes
 * from SdlCache and sets input limits on the text boxes. It keeps the guest list view in step with
 * mRes.Contacts, with exactly one checked main contact, and handles changes to booked-by, contact
 * person and pay-by. A change of booked-by reloads the company rate names, picks a default rate
 * and calls applyRate, then usually calls changePayBy; that saves the reservation, moves
 * transactions through LITE2WEB and reruns doAccomCharges. mIgnoreEvents guards list-view events,
 * ratePopulated marks the rate combo as stable, and doButtonsEnable decides which controls stay
 * usable.
 */
using System;
using System.Collections;
using System.Windows.Forms;
using System.Data.SqlClient;
using System.Data.OleDb;

using Word = Microsoft.Office.Interop.Word;

namespace ElteZo
{
	/// <summary>
	/// Summary description for ReservationForm.
	/// </summary>
	public partial class SulReservationForm : Form
	{
		/// <summary>
		/// Rebuilds the rate list from scratch. A "Custom" entry with ID -1 always comes first and
		/// stays selected unless a cached rate matches. Inactive rate names are skipped. For an
		/// account booking, only rates listed in mCompanyRates are offered, so a null or empty
		/// mCompanyRates leaves just "Custom". A guest booking gets every active rate. fromComboBox
		/// is true when the call comes from the combo itself, which stops the default rate from
		/// being written into mRes.
		/// </summary>
		private void PopulateRateCombobox(bool fromComboBox)
		{
			// Cleared for the whole rebuild and set again only at the end, so code that checks
			// ratePopulated can tell when the Clear and Add calls below are firing selection
			// changes.
			ratePopulated = false;
			comboBoxRate.BeginUpdate();
			comboBoxRate.Items.Clear();
			SdlDefault.AppConfig.ComboBoxItem item;
			item = new SdlDefault.AppConfig.ComboBoxItem();
			item.ID = -1;
            item.DisplayText = "Custom";
            comboBoxRate.Items.Add(item);
			comboBoxRate.SelectedItem = item;
            foreach (SPMS2CRS.SdhRateName rn in SdlCache.RateNames)
            {
                // An inactive rate is left out even when it is the reservation's own rate, so such
                // a reservation shows "Custom".
                if (rn.IsActive == false)
				{
					continue;
				}
				if( IsGuest( textBoxBookedBy ) == false )
				{
					// A linear search through the company's rate links. A rate is added only when
					// its RateNameID appears among them.
					if( mCompanyRates != null && mCompanyRates.Count > 0 )
					{
						bool found = false;
                        foreach (SPMS2CRS.SdlAccount.AccountRateNames ar in mCompanyRates)
						{
                            if (ar.RateNameID == rn.RateNameID)
							{
								found = true;
								break;
							}
						}
						if( found == true )
						{
							item = new SdlDefault.AppConfig.ComboBoxItem();
                            item.ID = rn.RateNameID;
                            item.DisplayText = rn.Name;
							comboBoxRate.Items.Add( item );

                            // An existing rate choice wins. For example, if mRes.RateNameID is 12,
                            // only the item with ID 12 becomes selected, and the cache default is
                            // ignored.
                            if (mRes.RateNameID > 0)
                            {
                                if (rn.RateNameID == mRes.RateNameID)
                                    comboBoxRate.SelectedItem = item;
                            }
                            else if (rn.RateNameID == SdlCache.DefaultRateNameID && SdlCache.DefaultRateNameID > 0)
                            {
                                // The default is applied only to an unsaved reservation
                                // (Row_ReservationID <= 0) and not during a combo-driven refresh.
                                // Setting mRes.RateNameID here sends every later rate in the loop
                                // down the first branch.
                                if (fromComboBox == false && mRes.Row_ReservationID <= 0)
                                {
                                    mRes.RateNameID = item.ID;
                                    comboBoxRate.SelectedItem = item;
                                }
                            }
						}
					}
				}
				else
				{
					// The guest branch uses the same selection rules as the account branch above,
					// but without the company filter.
					item = new SdlDefault.AppConfig.ComboBoxItem();
                    item.ID = rn.RateNameID;
                    item.DisplayText = rn.Name;
					comboBoxRate.Items.Add( item );

                    if (mRes.RateNameID > 0)
                    {
                        if (rn.RateNameID == mRes.RateNameID)
                            comboBoxRate.SelectedItem = item;
                    }
                    else if (rn.RateNameID == SdlCache.DefaultRateNameID && SdlCache.DefaultRateNameID > 0)
                    {
                        if (fromComboBox == false && mRes.Row_ReservationID <= 0)
                        {
                            mRes.RateNameID = item.ID;
                            comboBoxRate.SelectedItem = item;
                        }
                    }
				}
			}
			comboBoxRate.EndUpdate();
			ratePopulated = true;
			
		}
        /// <summary>
        /// Appends the cached contact-text and referral lists to their three combo boxes. Each list
        /// is skipped when its cache is null. Existing items are kept, so every call adds to what
        /// is already in the boxes.
        /// </summary>
        private void PopulateContactTextComboBoxes()
        {
            comboBoxContacText1.BeginUpdate();
            // Fields are set on this local without new, which C# allows only for a struct. Each
            // Add therefore stores its own copy, and reusing the one variable across all three
            // loops is harmless.
            SdlDefault.AppConfig.ComboBoxItem item;
            if (SdlCache.ContactText1 != null)
            {
                foreach (SPMS2CRS.SdContactText1 o in SdlCache.ContactText1)
                {
                    item.DisplayText = o.Name;
                    item.ID = o.ContactText1ID;
                    comboBoxContacText1.Items.Add(item);
                }
            }
            comboBoxContacText1.EndUpdate();

            comboBoxContactText2.BeginUpdate();
            if (SdlCache.ContactText2 != null)
            {
                foreach (SPMS2CRS.SdContactText2 o in SdlCache.ContactText2)
                {
                    item.DisplayText = o.Name;
                    item.ID = o.ContactText2ID;
                    comboBoxContactText2.Items.Add(item);
                }
            }
            comboBoxContactText2.EndUpdate();

            comboBoxReferral.BeginUpdate();
            if (SdlCache.Referrals != null)
            {
                foreach (SPMS2CRS.SdlReferral o in SdlCache.Referrals)
                {
                    item.DisplayText = o.Name;
                    item.ID = o.ReferralID;
                    comboBoxReferral.Items.Add(item);
                }
            }
            comboBoxReferral.EndUpdate();
        }


		#region Validation Functions
        #region Setup

        /// <summary>
        /// Sets a maximum length and an allowed-character list for each editable field. Remarks
        /// allow up to 8000 characters of text and punctuation. Head counts and nights take digits
        /// only. Rate, price and deposit-percentage fields take digits and '.' up to 12 characters,
        /// and the deposit percentage up to 6.
        /// </summary>
        public void InitialiseValidationChecking()
        {
            SdlDefault.SulValidateText.initialise(textBoxReMarks, 8000, "a-z,A-Z,0-9,\",/,\\,+,-,±,½,¼,°,=,_,(,),{,},[,],<,>,*,&,%,$,£,¥,#,@,!,:,;,’,',`,´,“,”,., ,,,?,|,ß,ê,é,ë,è,ê,É,â,ä,à,å,Ä,ô,ö,ò,Å,á,ó,ú,û,ù,ü,Ö,Ü", true);
            SdlDefault.SulValidateText.initialise(textBoxAdults, 6, "0-9", false);
            SdlDefault.SulValidateText.initialise(textBoxChild1, 6, "0-9", false);
            SdlDefault.SulValidateText.initialise(textBoxChild2, 6, "0-9", false);
            SdlDefault.SulValidateText.initialise(textBoxChild3, 6, "0-9", false);
            SdlDefault.SulValidateText.initialise(textBoxChildAge0to7Rate, 12, "0-9,.", false);
            SdlDefault.SulValidateText.initialise(textBoxChildAge7to12Rate, 12, "0-9,.", false);
            SdlDefault.SulValidateText.initialise(textBoxChildAge13to17, 12, "0-9,.", false);
            SdlDefault.SulValidateText.initialise(textBoxExtraAdultRate, 12, "0-9,.", false);
            SdlDefault.SulValidateText.initialise(textBoxNights, 3, "0-9", false);
            SdlDefault.SulValidateText.initialise(textBoxSharingAdultRate, 12, "0-9,.", false);
            SdlDefault.SulValidateText.initialise(textBoxSingleAdultRate, 12, "0-9,.", false);
            SdlDefault.SulValidateText.initialise(textBoxUnitPrice, 12, "0-9,.", false);
            SdlDefault.SulValidateText.initialise(textBoxDepositPerc, 6, "0-9,.", false);
        }
        #endregion

        #region Controls

        /// <summary>
        /// Any key release in a head-count box re-evaluates which custom rate boxes apply.
        /// </summary>
        private void textBoxPax_KeyUp(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            enableRateBoxes();
        }

        private void textBoxRate_TextChanged(object sender, System.EventArgs e)
        {
            // The cast means this handler may only be attached to TextBox controls.
            CheckTextboxes((TextBox)sender);
        }
        #endregion

        #endregion

        /// <summary>
        /// A reservation already awaiting payment is not opened for editing; the form closes before
        /// anything is loaded.
        /// </summary>
        private void ReservationForm_Load(object sender, System.EventArgs e)
        {
            if (mRes != null && mRes.ReservationStatusID == (int)SdlDefault.AppConfig.ReservationState.AwaitingPayment)
            {
                Close();
                return;
            }
            // On a lite channel the PMS folio number is hidden and the folio group box is narrowed
            // to 540 pixels to fill the gap.
            if (SdlDefault.AppConfig.ActiveChannel.IsLiteChannel)
            {
                labelPmsFolio.Visible = false;
                textBoxPMSFolioNR.Visible = false;
                groupBoxFolios.Width = 540;
            }
            // Loading has to come before doFormDisable, which works on the values just placed into
            // the form.
            LoadIntoResForm();
			doFormDisable();
			
			// Switching TopMost on and straight off brings the window to the front without keeping
			// it above other windows.
			this.TopMost = true;
			this.TopMost = false;
		}

				
		/// <summary>
		/// Selects the whole entry when a rate box gains focus, so typing replaces the old value.
		/// It works for any TextBox it is attached to.
		/// </summary>
		private void textBoxSingleAdultRate_Enter(object sender, System.EventArgs e)
		{
			TextBox tb = (TextBox)sender;
			tb.SelectAll();
		}

		private void buttonGroup_Click(object sender, System.EventArgs e)
		{
            // The group dialog opens only for reservations in a local or global group. After it
            // closes, the statuses it reports are kept and this form closes.
            if (this.mRes.CRS_GlobalGroupID > 0 || this.mRes.CRS_GroupID > 0)
            {
				SulGroupForm f = new SulGroupForm( this.mRes.CRS_GroupID, this.mRes.CRS_GlobalGroupID, this.mReserExist );
				f.ShowDialog( this );
				mGroupReservationStatuses = f.GroupReservationStatuses;
				Close();
			}
		}

		/// <summary>
		/// Custom rate boxes are editable only when mRes.RateNameID is negative, which is the
		/// "Custom" item's ID. A RateNameID of 0 falls into the else branch and locks them all.
		/// </summary>
		private void enableRateBoxes()
		{
			if( mRes.RateNameID < 0 )
			{
				try
				{
					// All four counts are parsed before any box changes. If a box is empty or not
					// a number, Parse throws, the empty catch swallows it, and every Enabled state
					// stays as it was.
					int adults = Int32.Parse( textBoxAdults.Text );
					int children1 = Int32.Parse( textBoxChild1.Text );
					int children2 = Int32.Parse( textBoxChild2.Text );
					int children3 = Int32.Parse( textBoxChild3.Text );
					textBoxUnitPrice.Enabled = true;
					// The adult count picks exactly one adult rate box. For example, 2 adults
					// enables only the sharing rate, and 3 or more enables only the extra-adult
					// rate. Each child band's box opens when its count is above 0.
					textBoxSingleAdultRate.Enabled = (adults == 1);
					textBoxSharingAdultRate.Enabled = (adults == 2);
					textBoxExtraAdultRate.Enabled = (adults >= 3);
					textBoxChildAge0to7Rate.Enabled = children1 > 0;
					textBoxChildAge7to12Rate.Enabled = children2 > 0;
					textBoxChildAge13to17.Enabled = children3 > 0;
				}
				catch
				{
				}
			}
			else
			{
				textBoxUnitPrice.Enabled = false;
				textBoxSingleAdultRate.Enabled = false;
				textBoxSharingAdultRate.Enabled = false;
				textBoxExtraAdultRate.Enabled = false;
				textBoxChildAge0to7Rate.Enabled = false;
				textBoxChildAge7to12Rate.Enabled = false;
				textBoxChildAge13to17.Enabled = false;
			}

		}

		/// <summary>
		/// Copies the picker's date into the selected guest's contact. The list view row index is
		/// used directly as the index into mRes.Contacts, so both must stay in the same order.
		/// </summary>
		private void dateTimePicker_Enter(object sender, System.EventArgs e)
		{
			if( listView1.SelectedItems.Count <= 0 )
			{
				MessageBox.Show( this, "Please select a guest in the listview first.", "Lordalia", MessageBoxButtons.OK, MessageBoxIcon.Hand );
				return;
			}
            SPMS2CRS.SdlContact contact = mRes.Contacts[listView1.SelectedItems[0].Index];
			contact.BirthDate = this.dateTimePickerDateOfBirth.Value;
			// The changed contact is written back into the list, so the update lands whether
			// SdlContact is a value or a reference type.
			mRes.Contacts[listView1.SelectedItems[0].Index] = contact;
		}

		/// <summary>
		/// Makes sure one guest is the main contact. If the list has rows but none is checked, the
		/// first row is checked and its Tag, which must hold an int, becomes mRes.CRSContactID.
		/// Account data is then reloaded.
		/// </summary>
		private void checkMainContact()
		{
			// The flag is raised while checking the row so that listView1_ItemChecked does not run
			// again. Its previous value is restored rather than cleared, because the caller may
			// itself be holding it.
			bool prevIgnoreEvent = mIgnoreEvents;
			mIgnoreEvents = true;
			if( listView1.Items.Count > 0 )
			{
				if( listView1.CheckedItems.Count <= 0 )
				{
					listView1.Items[0].Checked = true;
                    mRes.CRSContactID = (int)listView1.Items[0].Tag;
				}
			}
			loadBillAcounts();
			mIgnoreEvents = prevIgnoreEvent;
		}

		/// <summary>
		/// Makes the check boxes act like radio buttons. The item just checked becomes the main
		/// contact and every other checked item is unchecked. mIgnoreEvents stops the unchecking
		/// from re-entering this handler.
		/// </summary>
		private void listView1_ItemChecked(object sender, System.Windows.Forms.ItemCheckedEventArgs e)
		{
			if( mIgnoreEvents == true )
				return;
			mIgnoreEvents = true;
			for( int i = 0; i < listView1.Items.Count; i++ )
			{
				if( listView1.Items[i].Checked == true )
				{
                    // Tag is typed object, so == compares references. Only an item holding the
                    // very same Tag object as the event's item counts as the one that changed.
                    if (listView1.Items[i].Tag == e.Item.Tag)
                        mRes.CRSContactID = (int)listView1.Items[i].Tag;
                    else
                        listView1.Items[i].Checked = false;
				}
			}
			mIgnoreEvents = false;	
			// If the user unchecked the only checked item, none is left checked, so
			// checkMainContact checks the first row and makes it the main contact.
			checkMainContact();
		}

		/// <summary>
		/// Like the other per-guest editors, this requires a selected row. The combo text is copied
		/// into that contact and the contact is written back at the same index.
		/// </summary>
		private void comboBoxNationality_SelectionChangeCommitted(object sender, System.EventArgs e)
		{
			if( listView1.SelectedItems.Count <= 0 )
			{
				MessageBox.Show( this, "Please select a guest in the listview first.", "Lordalia", MessageBoxButtons.OK, MessageBoxIcon.Hand );
				return;
			}
            SPMS2CRS.SdlContact contact = mRes.Contacts[listView1.SelectedItems[0].Index];
			contact.Nationality = comboBoxNationality.Text;
			mRes.Contacts[listView1.SelectedItems[0].Index] = contact;
		}

        private void comboBoxContacText1_SelectionChangeCommitted(object sender, EventArgs e)
        {
            if (listView1.SelectedItems.Count <= 0)
            {
                MessageBox.Show(this, "Please select a guest in the listview first.", "Lordalia", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return;
            }
            SPMS2CRS.SdlContact contact = mRes.Contacts[listView1.SelectedItems[0].Index];
            contact.UserText1 = comboBoxContacText1.Text;
            mRes.Contacts[listView1.SelectedItems[0].Index] = contact;
        }

        private void comboBoxContactText2_SelectionChangeCommitted(object sender, EventArgs e)
        {
            if (listView1.SelectedItems.Count <= 0)
            {
                MessageBox.Show(this, "Please select a guest in the listview first.", "Lordalia", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return;
            }
            SPMS2CRS.SdlContact contact = mRes.Contacts[listView1.SelectedItems[0].Index];
            contact.UserText2 = comboBoxContactText2.Text;
            mRes.Contacts[listView1.SelectedItems[0].Index] = contact;
        }

		/// <summary>
		/// Unlike dateTimePicker_Enter, this returns silently when no guest is selected, because
		/// value changes also happen while the form is loading.
		/// </summary>
		private void dateTimePickerDateOfBirth_ValueChanged(object sender, System.EventArgs e)
		{
			if( listView1.SelectedItems.Count <= 0 )
			{
				return;
			}
			SPMS2CRS.SdlContact contact = mRes.Contacts[listView1.SelectedItems[0].Index];
			contact.BirthDate = this.dateTimePickerDateOfBirth.Value;
			mRes.Contacts[listView1.SelectedItems[0].Index] = contact;
		}

		private void WordButton_Click(object sender, System.EventArgs e)
		{
			// The wait cursor covers creation of the document dialog, and the default cursor comes
			// back once the modal dialog closes.
			this.Cursor = Cursors.WaitCursor;
			SulWordApplication wa = new SulWordApplication(mRes, null, mTransList, false, false);
			wa.ShowDialog( this );
			this.Cursor = Cursors.Default;
		}

		private void buttonChange_Click(object sender, System.EventArgs e)
		{
			// For a saved reservation, changing booked-by is refused while any transaction on that
			// side is invoiced. The second argument is true when booked-by is currently an
			// account.
			if( mRes.Row_ReservationID > 0 )
			{
				if( SdlDefault.AppConfig.LITE2WEB.AccountInvoiced(mRes.Row_ReservationID, !this.IsGuest( this.textBoxBookedBy ) ) == true )
				{
					MessageBox.Show( this, "There are transactions that are invoiced on this account.\nPlease cancel invoice/s first...", "Change Book by", MessageBoxButtons.OK, MessageBoxIcon.Hand );
					return;
				}
			}
			SulAccountsSelectForm f = new SulAccountsSelectForm( SPMS2CRS.AccountType.Account );
			f.ShowDialog( this );
			if( f.DialogResult == DialogResult.OK )
			{
				changeBookBy( f.AccountName, f.AccountContacts, f.Row_AccountID );
			}
        }
        /// <summary>
        /// Switches the booked-by party to pBookBy. An unchanged name, or a No answer to the
        /// warning, leaves everything as it was. The contact person comes from the account's first
        /// contact, or is blanked when there are none. A positive pAccountID loads that company's
        /// rates and default rate; otherwise the cache default rate is used. The rate is then
        /// reapplied and pay-by is realigned.
        /// </summary>
        private void changeBookBy(string pBookBy, ArrayList pContacts, int pAccountID)
        {
            if (textBoxBookedBy.Text == pBookBy)
                return;
            if (MessageBox.Show(this,
                "This action will reverse all accommodation transactions.\n\nDo you wish to continue ?",
                "Change Booked By",
                MessageBoxButtons.YesNo,
                MessageBoxIcon.Question,
                MessageBoxDefaultButton.Button1) == DialogResult.No)
                return;
            textBoxBookedBy.Text = pBookBy;

            if (pContacts.Count != 0)
            {
                AccountContactsInfo info = (AccountContactsInfo)pContacts[0];
                textBoxContactPerson.Text = info.Cname;
                textBoxTelephoneNR.Text = info.Tell;
            }
            else
            {
                textBoxContactPerson.Text = "";
                textBoxTelephoneNR.Text = "";
            }
            AssignValues();
            if (pAccountID > 0)
            {
                getCompanyRateNames();
                mRes.RateNameID = getCompanyDefaultRateNameID();
            }
            else
                mRes.RateNameID = SdlCache.DefaultRateNameID;

            applyRate(false);
            // This block runs when the new booked-by is an account rather than the guest.
            if (!this.IsGuest(this.textBoxBookedBy))
            {
                if (mRes.Row_ReservationID > 0)
                {
                    // The question is asked only for a saved reservation whose pay-by is the
                    // guest. Any answer except Yes keeps the guest as payer: the reservation is
                    // saved and the method returns without changing pay-by.
                    if (this.IsGuest(this.textBoxPayBy))
                    {
                        if (MessageBox.Show("Will this company pay for the accommodation ?", "Lordalia", MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
                        {
                            if (save(true, false))
                            {
                                // The group's master reservation has the same ID as its group.
                                // Only that reservation pushes the new booked-by to the whole
                                // group.
                                if (mRes.Row_ReservationID == mRes.CRS_GroupID)
                                {
                                    bool changeRates = true;
                                    // At this point booked-by is an account and pay-by is the
                                    // guest, so changeRates comes out false.
                                    if (!IsGuest(textBoxBookedBy) && IsGuest(textBoxPayBy))
                                        changeRates = false;
                                    SdlDefault.AppConfig.LITE2WEB.ChangeGroupBookedByAndPayBy(mRes.CRS_GroupID, SdlCache.ActiveUser.UserID,
                                        textBoxBookedBy.Text, IsGuest(textBoxBookedBy), IsGuest(textBoxPayBy), getCompanyDefaultRateNameID(),
                                        SdlDefault.AppConfig.ActiveChannel.IsLiteChannel, SdlDefault.AppConfig.ActiveVenue.VenueID,
                                        SdlDefault.AppConfig.ActiveChannel.ChannelID, SdlCache.GetCommissionTaxPercentage(), SdlCache.GetAccommodationTaxPercentage(),
                                            SdlCache.Levy1Name, SdlCache.Levy2Name, SdlCache.Levy1Percentage, SdlCache.Levy2Percentage,
                                            SdlCache.Levy1RateType, SdlCache.Levy2RateType, SdlCache.CurrencySymbol, true, changeRates, true);
                                }
                                doAccomCharges();
                            }
                            return;
                        }
                    }
                }
                // The company pays, or the reservation is not saved yet, so pay-by moves to the
                // account, accommodation only, with rates changed.
                changePayBy(true, true, true);
            }
            else
                changePayBy(false, false, true);
        }

		/// <summary>
		/// Opens the current booked-by account for editing. It does nothing when no account row is
		/// found, for example for a guest booking. Only a changed account name reloads the company
		/// rates and default rate, reapplies the rate and saves. Unlike changeBookBy, this path
		/// asks for no confirmation and does no invoice check.
		/// </summary>
		private void buttonMore_Click(object sender, System.EventArgs e)
		{
			int account_rowid = SdlDefault.AppConfig.LITE2WEB.GetRow_AccountID( SdlDefault.AppConfig.ActiveChannel.IsLiteChannel, textBoxBookedBy.Text, SdlDefault.AppConfig.ChannelID, SdlDefault.AppConfig.ActiveVenueID );
			if( account_rowid > 0 )
			{
				SulAccountForm f = new SulAccountForm( account_rowid );
				f.ShowDialog( this );
				if( f.DialogResult == DialogResult.OK )
				{
					if( textBoxBookedBy.Text == f.AccountName ) // Nothing changed
					{
						return;
					}
					textBoxBookedBy.Text = f.AccountName;
					if( f.AccountContacts.Count != 0 )
					{
						AccountContactsInfo contactsInfo = (AccountContactsInfo)f.AccountContacts[0];
						textBoxContactPerson.Text = contactsInfo.Cname;
						textBoxTelephoneNR.Text = contactsInfo.Tell;
					}
					else
					{
						textBoxContactPerson.Text = "";
						textBoxTelephoneNR.Text = "";
					}
					AssignValues();
					getCompanyRateNames();
					mRes.RateNameID = getCompanyDefaultRateNameID();
					applyRate( false );
					save(true, false);
				}
			}
		}

		/// <summary>
		/// Works like buttonChange_Click, but the account is created in a new-account dialog
		/// instead of being picked from a list.
		/// </summary>
		private void buttonNewBookedBy_Click(object sender, System.EventArgs e)
		{
			if( mRes.Row_ReservationID > 0 )
			{
				if( SdlDefault.AppConfig.LITE2WEB.AccountInvoiced(mRes.Row_ReservationID, !this.IsGuest( this.textBoxBookedBy ) ) == true )
				{
					MessageBox.Show( this, "There are transactions that are invoiced on this account.\nPlease cancel invoice/s first...", "Change Book by", MessageBoxButtons.OK, MessageBoxIcon.Hand );
					return;
				}
			}
			SulAccountForm f = new SulAccountForm( SPMS2CRS.AccountType.Account );
			f.ShowDialog( this );
			if( f.DialogResult == DialogResult.OK )
			{
				changeBookBy( f.AccountName, f.AccountContacts, f.Row_AccountID );
			}
		}

		/// <summary>
		/// Replaces the contact person and telephone with a contact chosen from the booked-by
		/// account. A guest booking has no account row, so nothing happens.
		/// </summary>
		private void buttonContactChange_Click(object sender, System.EventArgs e)
		{
			int account_rowid = SdlDefault.AppConfig.LITE2WEB.GetRow_AccountID( SdlDefault.AppConfig.ActiveChannel.IsLiteChannel, textBoxBookedBy.Text, SdlDefault.AppConfig.ChannelID, SdlDefault.AppConfig.ActiveVenueID );
			if( account_rowid > 0 )
			{
				SulAccountContactsSelectForm f = new SulAccountContactsSelectForm( account_rowid );
				f.ShowDialog( this );
				if( f.DialogResult == DialogResult.OK )
				{
					AccountContactsInfo contactsInfo = f.info;
					textBoxContactPerson.Text = contactsInfo.Cname;
					textBoxTelephoneNR.Text = contactsInfo.Tell;
					AssignValues();
				}
			}
		}

		/// <summary>
		/// Finds the contact row by the exact name in the contact-person box, then opens it for
		/// editing. Either lookup returning 0 or less stops the method.
		/// </summary>
		private void buttonContactMore_Click(object sender, System.EventArgs e)
		{
			int account_rowid = SdlDefault.AppConfig.LITE2WEB.GetRow_AccountID( SdlDefault.AppConfig.ActiveChannel.IsLiteChannel, textBoxBookedBy.Text, SdlDefault.AppConfig.ChannelID, SdlDefault.AppConfig.ActiveVenueID );
			if( account_rowid > 0 )
			{
				int contact_rowid = SdlDefault.AppConfig.LITE2WEB.GetAccountContactRowContactID( account_rowid, textBoxContactPerson.Text);
				if( contact_rowid > 0 )
				{
					SulSearchContactForm f = new SulSearchContactForm(contact_rowid, account_rowid);
					f.ShowDialog( this );
					if( f.DialogResult == DialogResult.OK )
					{
						textBoxContactPerson.Text = f.Contact.FirstName + " " + f.Contact.LastName;
						textBoxTelephoneNR.Text = f.Contact.TellWork;
						AssignValues();
					}
				}
			}
		}

		/// <summary>
		/// Adds a new contact to the booked-by account. Only Abort skips the update; any other
		/// result applies the contact's names. If both names are empty, the contact fields are
		/// cleared.
		/// </summary>
		private void buttonNewBookedByContactPerson_Click(object sender, System.EventArgs e)
		{
			int account_rowid = SdlDefault.AppConfig.LITE2WEB.GetRow_AccountID( SdlDefault.AppConfig.ActiveChannel.IsLiteChannel, textBoxBookedBy.Text, SdlDefault.AppConfig.ChannelID, SdlDefault.AppConfig.ActiveVenueID );
			if( account_rowid > 0 )
			{
				SulSearchContactForm f = new SulSearchContactForm(-1, account_rowid );
				f.ShowDialog( this );
				if( f.DialogResult == DialogResult.Abort )
				{
					return;
				}
                if (f.Contact.FirstName != "" || f.Contact.LastName != "")
				{
					textBoxContactPerson.Text = f.Contact.FirstName + " " + f.Contact.LastName;
					textBoxTelephoneNR.Text = f.Contact.TellWork;
				}
                else
				{
					textBoxContactPerson.Text = "";
					textBoxTelephoneNR.Text = "";
				}
				AssignValues();
			}
		}

		private void buttonChangePayBy_Click(object sender, System.EventArgs e)
		{
			if( mRes.Row_ReservationID > 0 )
			{
				// Here the invoice check uses the pay-by side, which is the side whose
				// transactions would move.
				if( SdlDefault.AppConfig.LITE2WEB.AccountInvoiced(mRes.Row_ReservationID, !this.IsGuest( this.textBoxPayBy ) ) == true )
				{
					MessageBox.Show( this, "There are transactions that are invoiced on this account.\nPlease cancel invoice/s first...", "Change Payment Responsibility", MessageBoxButtons.OK, MessageBoxIcon.Hand );
					return;
				}
			}
			// Toggles the payer. Pay-by of guest moves to the booked-by account, and pay-by of an
			// account goes back to the guest. When both are the guest there is no account to move
			// to, so the guest stays as payer and only accommodation transactions are moved again.
			if( this.IsGuest( this.textBoxBookedBy ) && this.IsGuest( this.textBoxPayBy ) )
				changePayBy( false, true, false );
			else
				changePayBy( this.IsGuest( this.textBoxPayBy ) , true, false );
		}

		/// <summary>
		/// Sets pay-by either to the booked-by name or to "&lt;Guest&gt;", then saves the
		/// reservation. If the save fails, nothing else happens. After a successful save,
		/// transactions are transferred through LITE2WEB, with pAccomOnly limiting the transfer to
		/// accommodation, and charges are recomputed when the transfer reports success.
		/// </summary>
		private void changePayBy(bool pToAccount, bool pAccomOnly, bool pChangeRate)
		{
			if (pToAccount)
				textBoxPayBy.Text = textBoxBookedBy.Text;
			else
				textBoxPayBy.Text = "<Guest>";
			AssignValues();
			if( save( true, false ) )
			{
				bool changeRates = true;
				// Rates are kept when an account books but the guest pays. For example,
				// account-booked and guest-paid gives changeRates false, while guest-booked and
				// guest-paid gives true.
				if( !this.IsGuest( this.textBoxBookedBy ) && this.IsGuest( this.textBoxPayBy ) )
					changeRates = false;
                if (SdlDefault.AppConfig.LITE2WEB.TransferAllTransactions(mRes.Row_ReservationID, SdlCache.ActiveUser.UserID, pToAccount, pAccomOnly, SdlDefault.AppConfig.ActiveChannel.IsLiteChannel, SdlCache.GetCommissionTaxPercentage(), changeRates))
					doAccomCharges();
				// The master reservation of a group also applies the booked-by and pay-by change
				// to the whole group. It then recomputes charges a second time so this form
				// reflects the group update.
				if( mRes.Row_ReservationID == mRes.CRS_GroupID)
				{
					SdlDefault.AppConfig.LITE2WEB.ChangeGroupBookedByAndPayBy( mRes.CRS_GroupID, SdlCache.ActiveUser.UserID, 
						textBoxBookedBy.Text, this.IsGuest(textBoxBookedBy), this.IsGuest(textBoxPayBy),
						getCompanyDefaultRateNameID(), SdlDefault.AppConfig.ActiveChannel.IsLiteChannel, 
						SdlDefault.AppConfig.ActiveVenue.VenueID, SdlDefault.AppConfig.ActiveChannel.ChannelID,  SdlCache.GetCommissionTaxPercentage(), SdlCache.GetAccommodationTaxPercentage(),
						SdlCache.Levy1Name, SdlCache.Levy2Name, SdlCache.Levy1Percentage, SdlCache.Levy2Percentage,
						SdlCache.Levy1RateType, SdlCache.Levy2RateType, SdlCache.CurrencySymbol, pChangeRate, changeRates, pAccomOnly);
					doAccomCharges();
				}
			}
		}

		/// <summary>
		/// Recomputes which controls are usable from the reservation's state. Everything at the
		/// form's top level is enabled first and then narrowed step by step, so later rules
		/// override earlier ones. Only direct children of the form are touched. A control inside a
		/// disabled container still appears disabled in WinForms even when its own Enabled is true.
		/// </summary>
		private void doButtonsEnable()
		{
            foreach (Control control in Controls)
			{
				control.Enabled = true;
			}
			// These fields are display-only and are changed only through the dialogs and buttons.
			textBoxFolioNr.Enabled = false;
			textBoxPMSFolioNR.Enabled = false;
			textBoxCRSGroupFolio.Enabled = false;
			textBoxWebRef.Enabled = false;
			textBoxRoom.Enabled = false;
			textBoxCreatedBy.Enabled = false;
			textBoxdatecreatedOn.Enabled = false;
			textBoxBookedBy.Enabled = false;
			textBoxContactPerson.Enabled = false;
			textBoxTelephoneNR.Enabled = false;
			textBoxPayBy.Enabled = false;
			textBoxInternationalTouringOperator.Enabled = false;
			textBoxGuestBalance.Enabled = false;
			textBoxAccountBalance.Enabled = false;
			buttonGroup.Enabled = false;
			buttonEditTran.Enabled = false;
			buttonRemoveTran.Enabled = false;
			// Transaction, invoice and payment actions need the reservation to be saved and have a
			// row ID.
			buttonInvoiceTrans.Enabled = mRes.Row_ReservationID > 0;
			buttonProFormaTrans.Enabled = mRes.Row_ReservationID > 0;
			buttonInvoices.Enabled = mRes.Row_ReservationID > 0;
			buttonPayComms.Enabled = mRes.Row_ReservationID > 0;
			buttonWriteoffBalance.Enabled = mRes.Row_ReservationID > 0;
			buttonAddPayment.Enabled = mRes.Row_ReservationID > 0;
			buttonAddCharge.Enabled = mRes.Row_ReservationID > 0;
			buttonAddAccom.Enabled = mRes.Row_ReservationID > 0;
			// A guest booking has no account to browse or contacts to manage. Its booked-by text
			// is normalised to "<Guest>" and the contact fields are cleared.
			if (IsGuest(textBoxBookedBy))
			{
				buttonMore.Enabled = false;
				buttonNewBookedByContactPerson.Enabled = false;
				buttonContactChange.Enabled = false;
				buttonContactMore.Enabled = false;
				textBoxBookedBy.Text = "<Guest>";
				textBoxContactPerson.Text = "";
				textBoxTelephoneNR.Text = "";
			}
			else
			{
				buttonMore.Enabled = true;
				buttonNewBookedByContactPerson.Enabled = true;
				buttonContactChange.Enabled = true;
				buttonContactMore.Enabled = true;
			}
			if (IsGuest(textBoxPayBy))
			{
				this.textBoxPayBy.Text = "<Guest>";
			}
			
			// This overrides the previous block. Even for an account booking, contact editing
			// buttons are enabled only when a contact name is present.
			if (textBoxContactPerson.Text.Trim() == "")
			{
				buttonContactChange.Enabled = false;
				buttonContactMore.Enabled = false;
				textBoxContactPerson.Text = "";
				textBoxTelephoneNR.Text = "";
			}
			else
			{
				buttonContactChange.Enabled = true;
				buttonContactMore.Enabled = true;
			}
			// Any reservation in a group loses its contact and operator controls. Only non-master
			// members also lose booked-by and pay-by changes, since those are made on the master
			// and pushed to the group.
			if( mRes.CRS_GroupID> 0 )
			{
				if( mRes.CRS_GroupID != mRes.Row_ReservationID )
				{
					buttonChange.Enabled = false;
					buttonMore.Enabled = false;
					buttonNewBookedBy.Enabled = false;
					buttonChangePayBy.Enabled = false;
				}
				buttonContactChange.Enabled = false;
				buttonContactMore.Enabled = false;
				buttonNewBookedByContactPerson.Enabled = false;
				buttonChangeOperator.Enabled = false;
				buttonClearOperator.Enabled = false;
				buttonNewOperator.Enabled = false;
                // When the group charges accommodation to the master room, members cannot add
                // their own accommodation.
                if (mRes.ChargeMasterRoom && mRes.Row_ReservationID != mRes.CRS_GroupID)
                    buttonAddAccom.Enabled = false;
			}
            buttonGroup.Enabled = this.mRes.CRS_GlobalGroupID > 0 || this.mRes.CRS_GroupID > 0;
			// Unlock is possible only for an active reservation that came from the PMS and whose
			// arrival date is not locked by the PMS. The button is hidden entirely on lite
			// channels.
			buttonUnlock.Enabled = !SdlDefault.AppConfig.IsLockedByPMS(mRes.DateArrival) && mRes.FromPMS() && mRes.IsActive;
            buttonUnlock.Visible = !(SdlDefault.AppConfig.ActiveChannel.IsLiteChannel);
            // In BalanceBTF status everything is locked first. Then only the payment, write-off,
            // commission, invoicing, account views, document and close controls are reopened, and
            // the status combo is reopened for admin users only.
            if (mRes.ReservationStatusID == (int)SdlDefault.AppConfig.ReservationState.BalanceBTF)
            {
                foreach (Control c in Controls)
                {
                    c.Enabled = false;
                }
                buttonAddPayment.Enabled = true;
                buttonWriteoffBalance.Enabled = true;
                buttonPayComms.Enabled = true;
                buttonInvoices.Enabled = true;
                buttonProFormaTrans.Enabled = true;
                buttonInvoiceTrans.Enabled = true;
                buttonClose.Enabled = true;
                buttonResizeTran.Enabled = true;
                RemSizeButton.Enabled = true;

                groupBoxAccounts.Enabled = true;
                listViewCharges.Enabled = true;
                WordButton.Enabled = true;
                buttonMoreInfo.Enabled = true;
                listViewAccounts.Enabled = true;

                if (SdlCache.ActiveUser.HasAdminRights)
                    comboBoxReservationStatus.Enabled = true;
            }
		}
       
    }
}
