/*
 * Shows a dialog for moving, re-instating or copying an existing reservation into an available
 * room, possibly at another venue or on another arrival date. The constructor loads the
 * reservation from AppConfig.LITE2WEB as a binary-serialized buffer and records its arrival date
 * and night count. Form load, a date change or a venue change then re-query the rooms free for
 * that stay. buttonMove_Click rewrites the reservation for the checked room and saves it, first
 * saving a cancelled copy of the original when it leaves the active venue. It then cancels or
 * relabels transactions and may recompute the arrival-day rate and charge accommodation, while
 * mRes, dataBuffer, mVenueID, mArrival and mNights carry state between these steps.
 */
using System;
using System.IO;
using System.Collections;
using System.Drawing;
using System.Windows.Forms;
using System.Runtime.Serialization.Formatters.Binary;

using SdlDefault;
using SPMS2CRS;

namespace ElteZo
{
	public class SulMoveReservationForm : System.Windows.Forms.Form
	{
		/// <summary>
		/// Shared payload buffer: each LITE2WEB call either fills it with a response or is handed
		/// it as a request, so its contents are only meaningful until the next call.
		/// </summary>
		byte[] dataBuffer;
		/// <summary>
		/// Working copy of the reservation, deserialized in the constructor and then mutated in
		/// place by buttonMove_Click before each save.
		/// </summary>
		SdlReservation mRes;
		FormType mFormType;

        // Form Type
        public enum FormType
        {
            Move,
            ReInstateCancelled,
            Copy
        }

#region Event

        // Add Reservation delegate
        public delegate void AddReservationRefreshFunc(SdlReservation pRes);

        // Add Reservation event
        static AddReservationRefreshFunc mAddRefreshFunc = null;
        /// <summary>
        /// Static event, so handlers are shared by every instance of the form and stay attached
        /// until removed; the Synchronized accessors lock on the type while combining or removing
        /// delegates.
        /// </summary>
        public static event AddReservationRefreshFunc callerAddRefreshFunc
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            add
            {
                mAddRefreshFunc = (AddReservationRefreshFunc)System.Delegate.Combine(mAddRefreshFunc, value);
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            remove
            {
                mAddRefreshFunc = (AddReservationRefreshFunc)System.Delegate.Remove(mAddRefreshFunc, value);
            }
        }

#endregion Event

		#region Controls + Variables
		/// <summary>
		/// Arrival date used for the room query and the saved reservation; the constructor replaces
		/// it with the reservation's own arrival.
		/// </summary>
		DateTime mArrival = DateTime.Now;
		/// <summary>
		/// Whole nights of the stay, kept fixed so a new arrival date shifts departure by the same
		/// span.
		/// </summary>
		int mNights = 0;
		/// <summary>
		/// Venue whose rooms are listed and where the reservation is saved; starts at the active
		/// venue and changes only through the venue combo box.
		/// </summary>
		int mVenueID = SdlDefault.AppConfig.ActiveVenueID;
		/// <summary>
		/// Re-entrancy guard checked by the date picker handler, cleared while code sets the picker
		/// value itself so no room query is triggered.
		/// </summary>
		bool mEnabled = true;
		private System.Windows.Forms.ListView listViewAvailableRooms;
        private System.Windows.Forms.Button buttonMove;
        private System.Windows.Forms.Button buttonCancel;
        private System.Windows.Forms.ColumnHeader columnHeaderAvailableRooms;
        private System.Windows.Forms.DateTimePicker dateTimePickerArrivalDate;
        private System.Windows.Forms.Label labelArrivalDate;
        private System.Windows.Forms.ComboBox comboBoxVenues;
        private System.Windows.Forms.Label labelSelectVenue;
		private System.ComponentModel.IContainer components = null;
		#endregion Controls + Variables

		/// <summary>
		/// Needs the reservation's row id; the reservation is loaded and deserialized here, before
		/// the form is shown, so every later handler can rely on mRes being set.
		/// </summary>
		public SulMoveReservationForm( int pRow_ResID, FormType pFormType )
		{
			InitializeComponent();
            DialogResult = DialogResult.OK;

            mFormType   = pFormType;

            // Get Original Reservation
            AppConfig.LITE2WEB.LoadReservation(pRow_ResID, ref dataBuffer);

            System.IO.MemoryStream memStrm = new System.IO.MemoryStream(dataBuffer);
            BinaryFormatter binForm = new BinaryFormatter();
            binForm.Binder = new SdlDataBinder();
            // SdlDataBinder is attached before deserializing, as on every response read from the
            // service in this form.
            mRes = (SdlReservation)binForm.Deserialize(memStrm);

            // Set the Arrival Date
            mEnabled = false;
            // Setting Value raises ValueChanged; mEnabled is false around it so the handler
            // returns without querying rooms before Load.
            dateTimePickerArrivalDate.Value = mRes.DateArrival;
            mEnabled = true;
            mArrival = mRes.DateArrival;

			// Get Nights
			mNights = (mRes.DateDeparture - mRes.DateArrival).Days;

            // Set Form
            if (pFormType == FormType.ReInstateCancelled)
                buttonMove.Text = "Re-instate";
            else if (pFormType == FormType.Copy)
                buttonMove.Text = "Copy";

            // Venue choice is offered only on non-Lite channels; on a Lite channel the room list
            // is stretched into the space the hidden venue row would use.
            if (!AppConfig.ActiveChannel.IsLiteChannel)
            {
                labelSelectVenue.Visible = true;
                comboBoxVenues.Visible = true;

                // Set wait cursor
                Cursor = Cursors.WaitCursor;

                // Populate Venues
                AppConfig.ComboBoxItem item;
                comboBoxVenues.BeginUpdate();
                comboBoxVenues.Items.Clear();
                if (SdlCache.Venues != null)
                {
                    mEnabled = false;
                    for (int i = 0; i < SdlCache.Venues.Length; i++)
                    {
                        // Each cached venue becomes a ComboBoxItem, and the one matching the
                        // active venue is preselected.
                        item.ID = SdlCache.Venues[i].VenueID;
                        item.DisplayText = SdlCache.Venues[i].Name;
                        comboBoxVenues.Items.Add(item);
                        if (item.ID == AppConfig.ActiveVenueID) comboBoxVenues.SelectedItem = item;
                    }
                    mEnabled = true;
                }
                comboBoxVenues.EndUpdate();

                // Set arrow cursor
                Cursor = Cursors.Default;
            }
            else
            {
                // Moves the list up from y=65 to y=38 and grows it from 364 to 391, so its bottom
                // edge stays at 429, just above the buttons at 435.
                listViewAvailableRooms.Height = 391;
                listViewAvailableRooms.Location = new Point(listViewAvailableRooms.Location.X, 38);
            }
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

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
        {
            this.listViewAvailableRooms = new System.Windows.Forms.ListView();
            this.columnHeaderAvailableRooms = new System.Windows.Forms.ColumnHeader();
            this.buttonMove = new System.Windows.Forms.Button();
            this.buttonCancel = new System.Windows.Forms.Button();
            this.dateTimePickerArrivalDate = new System.Windows.Forms.DateTimePicker();
            this.labelArrivalDate = new System.Windows.Forms.Label();
            this.comboBoxVenues = new System.Windows.Forms.ComboBox();
            this.labelSelectVenue = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // listViewAvailableRooms
            // 
            this.listViewAvailableRooms.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.listViewAvailableRooms.CheckBoxes = true;
            this.listViewAvailableRooms.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeaderAvailableRooms});
            this.listViewAvailableRooms.GridLines = true;
            this.listViewAvailableRooms.Location = new System.Drawing.Point(12, 65);
            this.listViewAvailableRooms.Name = "listViewAvailableRooms";
            this.listViewAvailableRooms.Size = new System.Drawing.Size(434, 364);
            this.listViewAvailableRooms.TabIndex = 0;
            this.listViewAvailableRooms.UseCompatibleStateImageBehavior = false;
            this.listViewAvailableRooms.View = System.Windows.Forms.View.Details;
            // 
            // columnHeaderAvailableRooms
            // 
            this.columnHeaderAvailableRooms.Text = "Available Rooms";
            this.columnHeaderAvailableRooms.Width = 430;
            // 
            // buttonMove
            // 
            this.buttonMove.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonMove.Location = new System.Drawing.Point(280, 435);
            this.buttonMove.Name = "buttonMove";
            this.buttonMove.Size = new System.Drawing.Size(80, 25);
            this.buttonMove.TabIndex = 2;
            this.buttonMove.Text = "Move";
            this.buttonMove.UseVisualStyleBackColor = true;
            this.buttonMove.Click += new System.EventHandler(this.buttonMove_Click);
            // 
            // buttonCancel
            // 
            this.buttonCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonCancel.Location = new System.Drawing.Point(366, 435);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new System.Drawing.Size(80, 25);
            this.buttonCancel.TabIndex = 3;
            this.buttonCancel.Text = "Cancel";
            this.buttonCancel.UseVisualStyleBackColor = true;
            this.buttonCancel.Click += new System.EventHandler(this.buttonCancel_Click);
            // 
            // dateTimePickerArrivalDate
            // 
            this.dateTimePickerArrivalDate.Location = new System.Drawing.Point(296, 12);
            this.dateTimePickerArrivalDate.Name = "dateTimePickerArrivalDate";
            this.dateTimePickerArrivalDate.Size = new System.Drawing.Size(150, 20);
            this.dateTimePickerArrivalDate.TabIndex = 4;
            this.dateTimePickerArrivalDate.ValueChanged += new System.EventHandler(this.dateTimePickerArrivalDate_ValueChanged);
            // 
            // labelArrivalDate
            // 
            this.labelArrivalDate.AutoSize = true;
            this.labelArrivalDate.Location = new System.Drawing.Point(192, 15);
            this.labelArrivalDate.Name = "labelArrivalDate";
            this.labelArrivalDate.Size = new System.Drawing.Size(98, 13);
            this.labelArrivalDate.TabIndex = 5;
            this.labelArrivalDate.Text = "Select arrival date :";
            // 
            // comboBoxVenues
            // 
            this.comboBoxVenues.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxVenues.FormattingEnabled = true;
            this.comboBoxVenues.Location = new System.Drawing.Point(195, 38);
            this.comboBoxVenues.Name = "comboBoxVenues";
            this.comboBoxVenues.Size = new System.Drawing.Size(251, 21);
            this.comboBoxVenues.TabIndex = 36;
            this.comboBoxVenues.Visible = false;
            this.comboBoxVenues.SelectedIndexChanged += new System.EventHandler(this.comboBoxVenues_SelectedIndexChanged);
            // 
            // labelSelectVenue
            // 
            this.labelSelectVenue.AutoSize = true;
            this.labelSelectVenue.Location = new System.Drawing.Point(113, 41);
            this.labelSelectVenue.Name = "labelSelectVenue";
            this.labelSelectVenue.Size = new System.Drawing.Size(76, 13);
            this.labelSelectVenue.TabIndex = 37;
            this.labelSelectVenue.Text = "Select venue :";
            this.labelSelectVenue.Visible = false;
            // 
            // SulMoveReservationForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(458, 472);
            this.Controls.Add(this.labelSelectVenue);
            this.Controls.Add(this.comboBoxVenues);
            this.Controls.Add(this.labelArrivalDate);
            this.Controls.Add(this.dateTimePickerArrivalDate);
            this.Controls.Add(this.buttonCancel);
            this.Controls.Add(this.buttonMove);
            this.Controls.Add(this.listViewAvailableRooms);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "SulMoveReservationForm";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Move Reservation";
            this.Load += new System.EventHandler(this.SulMoveReservationForm_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
		#endregion

		private void buttonCancel_Click(object sender, System.EventArgs e)
		{
            Close();
		}

		/// <summary>
		/// Refills the room list for mVenueID from mArrival for mNights nights; called on Load, on
		/// an accepted date change and on a venue change.
		/// </summary>
		private void getAvailableRooms()
		{
			// Set wait cursor
			Cursor = Cursors.WaitCursor;

			// Get available rooms
			AppConfig.LITE2WEB.GetAvailableRooms(mVenueID, mArrival, mArrival.AddDays(mNights), ref dataBuffer);
			
			System.IO.MemoryStream memStrm = new System.IO.MemoryStream(dataBuffer);
			BinaryFormatter binForm = new BinaryFormatter();
			binForm.Binder = new SdlDataBinder();
			// The response is an ArrayList whose entries are read as SdlVenues.availProd.
			ArrayList availRooms = (ArrayList)binForm.Deserialize(memStrm);

			// Populate list
			listViewAvailableRooms.BeginUpdate();
            listViewAvailableRooms.Items.Clear();
            ListViewItem listViewItem;
            foreach (SdlVenues.availProd product in availRooms)
            {
                // The text shows "room name - room type" and is later stored as ProductTypeName;
                // Tag keeps the ProductID as a boxed int, which buttonMove_Click unboxes with an
                // (int) cast.
                listViewItem = new ListViewItem(product.ProductName + " - " + product.ProductTypeName);
                listViewItem.Tag = product.ProductID;
                listViewAvailableRooms.Items.Add(listViewItem);
            }
			listViewAvailableRooms.EndUpdate();

			// Set arrow cursor
			Cursor = Cursors.Default;
		}

		/// <summary>
		/// Applies the chosen room, dates and venue to mRes according to mFormType, saves, and then
		/// handles transactions, rates, the event and the result message.
		/// </summary>
		private void buttonMove_Click(object sender, System.EventArgs e)
		{
            int targetRoomTypeID = -1;
			// Source room and type names are captured before mRes is changed, because
			// ChangeTransactionProduct later needs both the old and the new names.
			string sourceRoomTypeName = SdlCache.GetRoomTypeName(mRes.ProductTypeID),
				sourceRoomName = SdlCache.GetRoomName(mRes.ProductID);
            int newRes = 0;
            // Original row id, kept because a copy or cross-venue move resets
            // mRes.Row_ReservationID, yet transactions must be cancelled on the source record.
            int sourceResID = mRes.Row_ReservationID;

			// Several rooms can be checked, but only CheckedItems[0] is used below.
			if (listViewAvailableRooms.CheckedItems.Count <= 0)
			{
				MessageBox.Show(this, "Please select a room to move the reservation to.", "Lordalia", MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
			else
			{
                // The room type of the target is asked from the service for the checked product at
                // mVenueID.
                targetRoomTypeID = AppConfig.LITE2WEB.GetProductTypeID(mVenueID, (int)listViewAvailableRooms.CheckedItems[0].Tag);
				
				// Ask if need to apply New venue rate
				bool applyTargetRate = false;
                // For a Move, the user is asked about the target rate only when the venue or room
                // type changes and AccommInvoiced returns false; otherwise the current prices
                // stay. Re-instate and copy always take the target rate.
                if (mFormType == FormType.Move)
                {
                    if (mVenueID != AppConfig.ActiveVenueID)
                    {
                        if (!AppConfig.LITE2WEB.AccommInvoiced(mRes.Row_ReservationID, true))
                            applyTargetRate = MessageBox.Show("You are moving a room to a different venue.\n\nDo you want to apply the target room rate ?", "Lordalia",
                                MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes ? true : false;
                    }
                    else if (targetRoomTypeID != mRes.ProductTypeID)
                    {
                        if (!AppConfig.LITE2WEB.AccommInvoiced(mRes.Row_ReservationID, true))
                            applyTargetRate = MessageBox.Show("You are moving a room to a different room type.\n\nDo you want to apply the target room rate ?", "Lordalia",
                                MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes ? true : false;
                    }
                }
                else
                {
                    // Apply new rate for reinstate and copy
                    applyTargetRate = true;
                }

                // Keep the original reservation
                MemoryStream sourceStrm = new MemoryStream();
                // Snapshot of the reservation before any change, needed to rebuild the original as
                // a cancellation record for a cross-venue move.
                new BinaryFormatter().Serialize(sourceStrm, mRes);

                // Update the Reservation
				mRes.ProductID = (int)listViewAvailableRooms.CheckedItems[0].Tag;
				mRes.ProductTypeID = targetRoomTypeID;
				mRes.ProductTypeName = listViewAvailableRooms.CheckedItems[0].Text; // the room and its type at the venue chosen
				mRes.DateArrival = mArrival;
				mRes.DateDeparture = mArrival.AddDays(mNights);
				// WebUpdated is cleared on every save path here.
				mRes.WebUpdated = false;

                // Clear variables
                if (mFormType == FormType.ReInstateCancelled)
                {
                    // Re-instating turns the cancelled record back into an active one with its
                    // cancellation details and status reset.
                    mRes.CRS_MustBeCanceled = false;
                    mRes.IsActive = true;
                    mRes.CancelReason = "";
                    mRes.CancelUser = "";
                    mRes.ReservationStatusID = 0;
                }
                else if (mFormType == FormType.Copy)
                {
                    mRes.Row_ReservationID = -1;    // This will mark it as a 'New' reservation
                    mRes.CRS_GroupID = -1;
                    mRes.CRS_GlobalGroupID = -1;
                    mRes.ReservationID = -1;
                    mRes.GroupFolio = -1;
                    mRes.WebResNumber = "";     // This is the number in the HotelLink system
                    mRes.ReservationStatusID = 0; 
                }

                // Set wait cursor
                Cursor = Cursors.WaitCursor;

                // Save reservation
                bool savedOK = true;
                MemoryStream memStrm = new MemoryStream();
                BinaryFormatter binForm = new BinaryFormatter();

                // Cancel the moved reservation first if its another venue
                // Move the reservation to the target
                // Copy the reservation to the target
                if (mFormType == FormType.Move)
                {
                    // Move Reservation to different venue
                    if (mVenueID != AppConfig.ActiveVenueID)
                    {
                        // A cross-venue move takes two saves: the original is saved cancelled at
                        // the active venue, then the moved version is saved below as a new record.
                        int res = -1;
                        // Holds the already-modified reservation while mRes is rebuilt from the
                        // snapshot.
                        SdlReservation targetRes = mRes;

                        // Cancel Reservation
                        sourceStrm.Position = 0;
                        mRes = (SdlReservation)new BinaryFormatter().Deserialize(sourceStrm);
                        mRes.WebUpdated = false;
                        mRes.IsActive = false;
                        mRes.CRS_MustBeCanceled = true;
                        mRes.CancelAmendedDate = System.DateTime.Now;
                        mRes.CancelUser = SdlCache.ActiveUser.DisplayName;
                        mRes.CancelReason = "Moved reservation to other venue";
                        mRes.VenueID = AppConfig.ActiveVenueID;
                        memStrm = new MemoryStream();
                        binForm = new BinaryFormatter();
                        binForm.Serialize(memStrm, mRes);
                        dataBuffer = memStrm.ToArray();
                        memStrm.Close();
                        // The result of this cancellation save gates the second save at the target
                        // venue, so the target is not written if it fails.
                        savedOK = AppConfig.LITE2WEB.SaveReservation(dataBuffer, SdlCache.ActiveUser.Held_UserID, ref res);

                        // Raise the event
                        if (mAddRefreshFunc != null)
                        {
                            // Subscribers receive the cancelled original here, because the success
                            // path raises the event only for saves at the active venue.
                            mAddRefreshFunc(mRes);
                        }

                        // Create New Reservation
                        mRes = targetRes;
                        // Ids are reset to -1 so the target save creates a new record, as in a
                        // copy.
                        mRes.Row_ReservationID = -1;
                        mRes.CRS_GroupID = -1;
                        mRes.ReservationID = -1;
                        mRes.GroupFolio = -1;
                    }
                }

                // Save reservation
                mRes.CRS_MustBeCanceled    = false;
                // Applied on every path: the saved reservation is active, has no cancellation data
                // and belongs to mVenueID.
                mRes.IsActive              = true; 
                mRes.CancelReason          = "";
                mRes.CancelUser            = "";
                mRes.VenueID               = mVenueID;
                memStrm = new MemoryStream();
                binForm = new BinaryFormatter();
                binForm.Serialize(memStrm, mRes);
                dataBuffer = memStrm.ToArray();
                memStrm.Close();
                // The short-circuit skips this save when the cross-venue cancellation failed;
                // newRes receives the id of any newly created record.
                if (savedOK && AppConfig.LITE2WEB.SaveReservation(dataBuffer, SdlCache.ActiveUser.UserID, ref newRes))
                {
                    // Update reservation ID if New Reservation
                    if (mRes.Row_ReservationID <= 0)
                        mRes.Row_ReservationID = newRes;

                    // Delete Transactions if its a different venue
                    if (mVenueID != AppConfig.ActiveVenueID)
                    {
                        // When the reservation goes to another venue, the source record's
                        // transactions are cancelled, except for a copy, which leaves the original
                        // intact.
                        if (mFormType != FormType.Copy)
                            AppConfig.LITE2WEB.CancelAllTransactions( sourceResID, "Moved reservation to other venue", 
                                SdlCache.ActiveUser.UserID, false, false);
                    }

                    // Apply New Rate
                    if (applyTargetRate)
                    {
                        // Get the room rate (For the arrival day only)
                        mRes.PricePerDaySingle          = 0;
                        // All prices are cleared first, so fields the matched rate type does not
                        // set, or every field if no rate matches, are saved as 0.
                        mRes.PricePerDaySharing         = 0;
                        mRes.PricePerDayExtraAdult      = 0;
                        mRes.PricePerDayUnit            = 0;
                        mRes.PricePerDayChild1          = 0;
                        mRes.PricePerDayChild2          = 0;
                        mRes.PricePerDayChild3          = 0;

                        string errorMessage;
                        // Starts as an empty rate so a failed download leaves mRateVals unset and
                        // the lookup below is skipped.
                        SdhRate rates = new SdhRate();
                        if (mVenueID != AppConfig.ActiveVenueID)
                        {
                            // At another venue the default month rates for the channel are used;
                            // at the active venue the rates for the reservation's own RateNameID
                            // are used. Both cover the arrival month and year.
                            if (AppConfig.LITE2WEB.DownloadVenueDefaultMonthRates(mVenueID, AppConfig.ActiveChannel.ChannelID,
                                mRes.DateArrival.Month, mRes.DateArrival.Year, ref dataBuffer))
                            {
                                memStrm = new MemoryStream(dataBuffer);
                                binForm = new BinaryFormatter();
                                binForm.Binder = new SdlDataBinder();
                                rates = (SdhRate)binForm.Deserialize(memStrm);
                                memStrm.Close();
                            }
                        }
                        else
                        {
                            if (AppConfig.LITE2WEB.DownloadVenueMonthRates(mVenueID, AppConfig.ActiveChannel.ChannelID,
                                mRes.DateArrival.Month, mRes.DateArrival.Year, mRes.RateNameID, ref dataBuffer))
                            {
                                memStrm = new MemoryStream(dataBuffer);
                                binForm = new BinaryFormatter();
                                binForm.Binder = new SdlDataBinder();
                                rates = (SdhRate)binForm.Deserialize(memStrm);
                                memStrm.Close();
                            }
                        }

                        // Only the first rate entry whose product type matches is used; the break
                        // after the switch ends the search.
                        if (rates.mRateVals != null && rates.mRateVals.Length > 0)
                        {
                            foreach (SdhRate.RateValues rate in rates.mRateVals)
                            {
                                if (rate.mProductTypeID == mRes.ProductTypeID)
                                {
                                    switch (rate.mRateType)
                                    {
                                        case SdhRate.RateType.OccupancyBased:
                                            // Day arrays are indexed from zero, so an arrival on
                                            // the 15th reads index 14.
                                            mRes.PricePerDaySingle           = rate.mSingle[mRes.DateArrival.Day - 1];
                                            mRes.PricePerDaySharing          = rate.mSharing[mRes.DateArrival.Day - 1];
                                            mRes.PricePerDayExtraAdult       = rate.mExtraAdult[mRes.DateArrival.Day - 1];
                                            mRes.PricePerDayChild1           = rate.mChild1[mRes.DateArrival.Day - 1];
                                            mRes.PricePerDayChild2           = rate.mChild2[mRes.DateArrival.Day - 1];
                                            mRes.PricePerDayChild3           = rate.mChild3[mRes.DateArrival.Day - 1];
                                            break;
                                        case SdhRate.RateType.PerPerson:
                                            // Per-person rates give single, sharing and extra
                                            // adult the same adult price.
                                            mRes.PricePerDaySingle = mRes.PricePerDaySharing = mRes.PricePerDayExtraAdult = rate.mAdultpp[mRes.DateArrival.Day - 1];
                                            mRes.PricePerDayChild1 = rate.mChild1pp[mRes.DateArrival.Day - 1];
                                            mRes.PricePerDayChild2 = rate.mChild2pp[mRes.DateArrival.Day - 1];
                                            mRes.PricePerDayChild3 = rate.mChild3pp[mRes.DateArrival.Day - 1];
                                            break;
                                        case SdhRate.RateType.PerUnit:
                                            // Per-unit rates set only the unit price, leaving the
                                            // other prices at 0.
                                            mRes.PricePerDayUnit = rate.mUnit[mRes.DateArrival.Day - 1];
                                            break;
                                    }
                                    break;
                                }
                            }
                        }

                        // Charge accommodation
                        if (mVenueID == AppConfig.ActiveVenueID)
                        {
                            memStrm = new MemoryStream();
                            binForm = new BinaryFormatter();
                            binForm.Serialize(memStrm, mRes);
                            dataBuffer = memStrm.ToArray();
                            memStrm.Close();
                            // The booker flag is true for a guest booker, and the payer flag is
                            // true when the payer is not a guest.
                            if (AppConfig.LITE2WEB.ChargeAccommodation1( dataBuffer,
                                IsGuest(mRes.BookedByName), !IsGuest(mRes.PayByName),
                                AppConfig.ActiveChannel.IsLiteChannel, AppConfig.ActiveVenueID, AppConfig.ChannelID, 
                                SdlCache.ActiveUser.UserID, SdlCache.GetCommissionTaxPercentage(), SdlCache.GetAccommodationTaxPercentage(),
                                SdlCache.Levy1Name, SdlCache.Levy2Name, SdlCache.Levy1Percentage, SdlCache.Levy2Percentage,
                                SdlCache.Levy1RateType, SdlCache.Levy2RateType,
                                SdlCache.CurrencySymbol, out errorMessage))
                            {
                                // Only a true return carrying a non-empty error message stops
                                // here, leaving the form open without the success message or the
                                // event.
                                if (!String.IsNullOrEmpty(errorMessage))
                                {
                                    // Set arrow cursor
                                    Cursor = Cursors.Default;

                                    MessageBox.Show(this, errorMessage, "Lordalia", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                    return;
                                }
                            }
                        }
                    }
                    else
                    {
						// Without a new rate, transactions at the active venue are relabelled from
						// the old room and type names to the new ones.
						if (mVenueID == AppConfig.ActiveVenueID)
            				AppConfig.LITE2WEB.ChangeTransactionProduct(mRes.Row_ReservationID, mRes.ProductID, SdlCache.GetRoomName(mRes.ProductID), sourceRoomName, SdlCache.GetRoomTypeName(mRes.ProductTypeID), sourceRoomTypeName, SdlCache.ActiveUser.UserID);
                    }

                    // Set arrow cursor
                    Cursor = Cursors.Default;

                    // The message wording follows mFormType.
                    MessageBox.Show(this, mFormType == FormType.ReInstateCancelled ? "Reservation re-instated succesfully." :
                           mFormType == FormType.Copy ? "Reservation copied succesfully." : "Reservation moved succesfully.", "Lordalia",
						   MessageBoxButtons.OK, MessageBoxIcon.Asterisk);

                    // Subscribers are notified only for saves at the active venue; a cross-venue
                    // move already raised the event with the cancelled original.
                    if (mVenueID == AppConfig.ActiveVenueID)
                    {
                        // Raise the event
                        if (mAddRefreshFunc != null)
                        {
                            mAddRefreshFunc(mRes);
                        }
                    }

					// Set OK result
					DialogResult = DialogResult.OK;
                    // Successful completion closes the dialog with OK.
                    Close();
                }
                else
                {
                    // Set arrow cursor
                    Cursor = Cursors.Default;

                    MessageBox.Show(this, mFormType == FormType.ReInstateCancelled ? "Reservation re-instatement failed." :
                         mFormType == FormType.Copy ? "Reservation copy failed." : "Reservation moved failed.", "Lordalia",
                         MessageBoxButtons.OK, MessageBoxIcon.Error);

                    // Set result as error
                    DialogResult = DialogResult.Abort;
                }
			}
		}

		/// <summary>
		/// True when the account name is blank or whitespace, or exactly "&lt;Guest&gt;".
		/// </summary>
		private bool IsGuest(string pAccount)
		{
			if (pAccount.Trim() == "" || pAccount == "<Guest>")
				return true;
			else 
				return false;
		}

		/// <summary>
		/// Fills the room list once the form loads, using the arrival, nights and venue set by the
		/// constructor.
		/// </summary>
		private void SulMoveReservationForm_Load(object sender, System.EventArgs e)
		{
            // Get rooms
            getAvailableRooms();
        }

        /// <summary>
        /// Ignored while mEnabled is false. A date before today is reset to today, and mEnabled is
        /// cleared around that assignment so the nested ValueChanged returns at once and the rooms
        /// are queried only once.
        /// </summary>
        private void dateTimePickerArrivalDate_ValueChanged(object sender, System.EventArgs e)
        {
            // Set date if its previous
            if (!mEnabled) return;
            if (dateTimePickerArrivalDate.Value.Date < System.DateTime.Now.Date)
            {
                // Disabled event
                mEnabled = false;
                // Set date to current date
                dateTimePickerArrivalDate.Value = System.DateTime.Now.Date;
                // Enabled event
                mEnabled = true;
            }
            mArrival = dateTimePickerArrivalDate.Value;

            // Get rooms
            getAvailableRooms();
        }

        /// <summary>
        /// Switching venue reloads the room list for the same arrival date and night count at the
        /// selected venue.
        /// </summary>
        private void comboBoxVenues_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            // Get new venueID
            mVenueID = ((AppConfig.ComboBoxItem)comboBoxVenues.SelectedItem).ID;

            // Get rooms
            getAvailableRooms();
        }
	}
}
