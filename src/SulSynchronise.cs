/*
 * Shows two lists of reservations for AppConfig.ChannelID: those returned by LoadSyncReservations,
 * and held ones from LoadHeldReservations for the active user or, when the admin-only check box is
 * ticked, for all users. refreshLists rebuilds both from binary-serialized ArrayLists of
 * SdlReservation.HeldRes, storing each row's Folio in its Tag. Release unholds the selected held
 * rows, asking first for group bookings, and a double-click on either list raises the static
 * callerOpenResFunc event with that folio.
 */
using System;
using System.Drawing;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;
using System.IO;

using SPMS2CRS;
using SdlDefault;

namespace ElteZo
{
	/// <summary>
	/// Summary description for SulSynchronise.
	/// </summary>
	public class SulSynchronise : System.Windows.Forms.Form
	{
		private System.Windows.Forms.ListView listViewTransmitted;
		private System.Windows.Forms.ColumnHeader FolioColumnHeader;
		private System.Windows.Forms.ColumnHeader DateArrColumnHeader;
		private System.Windows.Forms.ColumnHeader DateDepColumnHeader;
		private System.Windows.Forms.Button Closebutton;
		private System.Windows.Forms.ColumnHeader ProductNameColumnHeader;
		private System.Windows.Forms.ColumnHeader GuestNameColumnHeader;
		private System.Windows.Forms.ColumnHeader VenueColumnHeader;
		private System.Windows.Forms.ListView listViewHeld;
		private System.Windows.Forms.ColumnHeader columnHeader1;
		private System.Windows.Forms.ColumnHeader columnHeader2;
		private System.Windows.Forms.ColumnHeader columnHeader3;
		private System.Windows.Forms.ColumnHeader columnHeader4;
		private System.Windows.Forms.ColumnHeader columnHeader5;
		private System.Windows.Forms.ColumnHeader columnHeader6;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.Button buttonRefresh;
		private System.Windows.Forms.Button buttonRelease;
		private System.Windows.Forms.CheckBox checkBoxAllUsers;
		private System.Windows.Forms.ColumnHeader columnHeader7;
		private System.Windows.Forms.ColumnHeader columnHeader8;
		private System.Windows.Forms.ColumnHeader columnHeader9;
		private System.Windows.Forms.ColumnHeader columnHeader10;
        #region DELEGATE
        /// <summary>
        /// Handler signature for opening a reservation; openRes passes the row's folio as the id
        /// and false as the second argument.
        /// </summary>
        public delegate void OpenResFunc(Int32 reservationID, Boolean pReserExist);
        /// <summary>
        /// Static, so one subscription serves every instance of this form; openRes invokes it
        /// directly.
        /// </summary>
        public static event OpenResFunc callerOpenResFunc;
        #endregion DELEGATE

		private System.ComponentModel.Container components = null;
        public SulSynchronise()
		{
			InitializeComponent();

            // Only users with admin rights can switch the held list to all users; for others the
            // box cannot be toggled.
            checkBoxAllUsers.Enabled = SdlCache.ActiveUser.HasAdminRights;
			refreshLists();
		}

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

		#region Windows Form Designer generated code
		private void InitializeComponent()
		{
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SulSynchronise));
            this.listViewTransmitted = new System.Windows.Forms.ListView();
            this.FolioColumnHeader = new System.Windows.Forms.ColumnHeader();
            this.VenueColumnHeader = new System.Windows.Forms.ColumnHeader();
            this.GuestNameColumnHeader = new System.Windows.Forms.ColumnHeader();
            this.ProductNameColumnHeader = new System.Windows.Forms.ColumnHeader();
            this.columnHeader10 = new System.Windows.Forms.ColumnHeader();
            this.DateArrColumnHeader = new System.Windows.Forms.ColumnHeader();
            this.DateDepColumnHeader = new System.Windows.Forms.ColumnHeader();
            this.Closebutton = new System.Windows.Forms.Button();
            this.listViewHeld = new System.Windows.Forms.ListView();
            this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader2 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader7 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader8 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader9 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader5 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader6 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader3 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader4 = new System.Windows.Forms.ColumnHeader();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.buttonRefresh = new System.Windows.Forms.Button();
            this.buttonRelease = new System.Windows.Forms.Button();
            this.checkBoxAllUsers = new System.Windows.Forms.CheckBox();
            this.SuspendLayout();
            // 
            // listViewTransmitted
            // 
            this.listViewTransmitted.AllowColumnReorder = true;
            resources.ApplyResources(this.listViewTransmitted, "listViewTransmitted");
            this.listViewTransmitted.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.FolioColumnHeader,
            this.VenueColumnHeader,
            this.GuestNameColumnHeader,
            this.ProductNameColumnHeader,
            this.columnHeader10,
            this.DateArrColumnHeader,
            this.DateDepColumnHeader});
            this.listViewTransmitted.FullRowSelect = true;
            this.listViewTransmitted.GridLines = true;
            this.listViewTransmitted.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
            this.listViewTransmitted.MultiSelect = false;
            this.listViewTransmitted.Name = "listViewTransmitted";
            this.listViewTransmitted.UseCompatibleStateImageBehavior = false;
            this.listViewTransmitted.View = System.Windows.Forms.View.Details;
            this.listViewTransmitted.DoubleClick += new System.EventHandler(this.listViewTransmitted_DoubleClick);
            // 
            // FolioColumnHeader
            // 
            resources.ApplyResources(this.FolioColumnHeader, "FolioColumnHeader");
            // 
            // VenueColumnHeader
            // 
            resources.ApplyResources(this.VenueColumnHeader, "VenueColumnHeader");
            // 
            // GuestNameColumnHeader
            // 
            resources.ApplyResources(this.GuestNameColumnHeader, "GuestNameColumnHeader");
            // 
            // ProductNameColumnHeader
            // 
            resources.ApplyResources(this.ProductNameColumnHeader, "ProductNameColumnHeader");
            // 
            // columnHeader10
            // 
            resources.ApplyResources(this.columnHeader10, "columnHeader10");
            // 
            // DateArrColumnHeader
            // 
            resources.ApplyResources(this.DateArrColumnHeader, "DateArrColumnHeader");
            // 
            // DateDepColumnHeader
            // 
            resources.ApplyResources(this.DateDepColumnHeader, "DateDepColumnHeader");
            // 
            // Closebutton
            // 
            resources.ApplyResources(this.Closebutton, "Closebutton");
            this.Closebutton.Name = "Closebutton";
            this.Closebutton.Click += new System.EventHandler(this.Closebutton_Click);
            // 
            // listViewHeld
            // 
            this.listViewHeld.AllowColumnReorder = true;
            resources.ApplyResources(this.listViewHeld, "listViewHeld");
            this.listViewHeld.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader1,
            this.columnHeader2,
            this.columnHeader7,
            this.columnHeader8,
            this.columnHeader9,
            this.columnHeader5,
            this.columnHeader6,
            this.columnHeader3,
            this.columnHeader4});
            this.listViewHeld.FullRowSelect = true;
            this.listViewHeld.GridLines = true;
            this.listViewHeld.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
            this.listViewHeld.Name = "listViewHeld";
            this.listViewHeld.UseCompatibleStateImageBehavior = false;
            this.listViewHeld.View = System.Windows.Forms.View.Details;
            this.listViewHeld.SelectedIndexChanged += new System.EventHandler(this.listViewHeld_SelectedIndexChanged);
            this.listViewHeld.DoubleClick += new System.EventHandler(this.listViewHeld_DoubleClick);
            // 
            // columnHeader1
            // 
            resources.ApplyResources(this.columnHeader1, "columnHeader1");
            // 
            // columnHeader2
            // 
            resources.ApplyResources(this.columnHeader2, "columnHeader2");
            // 
            // columnHeader7
            // 
            resources.ApplyResources(this.columnHeader7, "columnHeader7");
            // 
            // columnHeader8
            // 
            resources.ApplyResources(this.columnHeader8, "columnHeader8");
            // 
            // columnHeader9
            // 
            resources.ApplyResources(this.columnHeader9, "columnHeader9");
            // 
            // columnHeader5
            // 
            resources.ApplyResources(this.columnHeader5, "columnHeader5");
            // 
            // columnHeader6
            // 
            resources.ApplyResources(this.columnHeader6, "columnHeader6");
            // 
            // columnHeader3
            // 
            resources.ApplyResources(this.columnHeader3, "columnHeader3");
            // 
            // columnHeader4
            // 
            resources.ApplyResources(this.columnHeader4, "columnHeader4");
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.Name = "label2";
            // 
            // buttonRefresh
            // 
            resources.ApplyResources(this.buttonRefresh, "buttonRefresh");
            this.buttonRefresh.Name = "buttonRefresh";
            this.buttonRefresh.Click += new System.EventHandler(this.buttonRefresh_Click);
            // 
            // buttonRelease
            // 
            resources.ApplyResources(this.buttonRelease, "buttonRelease");
            this.buttonRelease.Name = "buttonRelease";
            this.buttonRelease.Click += new System.EventHandler(this.buttonRelease_Click);
            // 
            // checkBoxAllUsers
            // 
            resources.ApplyResources(this.checkBoxAllUsers, "checkBoxAllUsers");
            this.checkBoxAllUsers.Name = "checkBoxAllUsers";
            this.checkBoxAllUsers.UseVisualStyleBackColor = true;
            this.checkBoxAllUsers.CheckedChanged += new System.EventHandler(this.checkBoxAllUsers_CheckedChanged);
            // 
            // SulSynchronise
            // 
            resources.ApplyResources(this, "$this");
            this.Controls.Add(this.checkBoxAllUsers);
            this.Controls.Add(this.buttonRelease);
            this.Controls.Add(this.buttonRefresh);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.listViewHeld);
            this.Controls.Add(this.Closebutton);
            this.Controls.Add(this.listViewTransmitted);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "SulSynchronise";
            this.ShowInTaskbar = false;
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.ResumeLayout(false);
            this.PerformLayout();
        }
		#endregion

		private void Closebutton_Click(object sender, System.EventArgs e)
		{
			Close();
		}

		private void buttonRefresh_Click(object sender, System.EventArgs e)
		{
			refreshLists();
        }

		/// <summary>
		/// Each selected row is handled in turn, so several group bookings bring one question each,
		/// and answering No skips that row. Rows without a Tag or with a non-positive id are
		/// ignored. The lists are reloaded once after the loop, not per row.
		/// </summary>
		private void buttonRelease_Click(object sender, System.EventArgs e)
		{
			if (listViewHeld.SelectedItems.Count > 0)
			{
				foreach(ListViewItem v in listViewHeld.SelectedItems)
				{
					if (v.Tag != null)
					{
						Int32 reservationID = (Int32)v.Tag;
						if (reservationID > 0)
						{
							// A positive group folio marks the reservation as part of a group,
							// which needs confirmation before UnHoldReservation is called.
							Int32 groupFolio = AppConfig.LITE2WEB.GetGroupFolio (reservationID);
							if (groupFolio > 0)
							{
								if (MessageBox.Show (this, "It is not permitted to release a singe group booking, all will be released.\n\nContinue ?", "Lordalia", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1) == DialogResult.Yes)
								{
									AppConfig.LITE2WEB.UnHoldReservation (reservationID);
								}
							}
							else
							{
								AppConfig.LITE2WEB.UnHoldReservation (reservationID);
							}
						}
					}
				}

                refreshLists();
			}
		}

		/// <summary>
		/// Both lists are cleared and rebuilt on each call; the transmitted list is emptied even
		/// when its load fails, because dataList then stays an empty ArrayList.
		/// </summary>
		private void refreshLists()
		{
			SulWaitDiag splash = new SulWaitDiag("Refreshing Lists", "Refreshing");
			this.Cursor = Cursors.WaitCursor;

			Byte[] data;
			ArrayList dataList = new ArrayList();

			if (AppConfig.LITE2WEB.LoadSyncReservations(AppConfig.ChannelID, out data))
			{
				MemoryStream mStrm = new MemoryStream(data);
				System.Runtime.Serialization.Formatters.Binary.BinaryFormatter formatter = new System.Runtime.Serialization.Formatters.Binary.BinaryFormatter();
				formatter.Binder = new SdlDataBinder();
				dataList = (ArrayList) formatter.Deserialize(mStrm);
			}

			listViewTransmitted.BeginUpdate();
			listViewTransmitted.Items.Clear();

			if ((dataList != null) && (dataList.Count > 0))
			{
				foreach (SdlReservation.HeldRes held in dataList)
				{
					ListViewItem lvItem;
					lvItem = new ListViewItem(held.Folio.ToString());
					lvItem.SubItems.Add (held.Venue);
					lvItem.SubItems.Add (held.Guest);
					lvItem.SubItems.Add (held.Product);
					lvItem.SubItems.Add (held.Group);
					lvItem.SubItems.Add (held.Arrival.ToString ("dd/MM/yyyy"));
					lvItem.SubItems.Add (held.Departure.ToString ("dd/MM/yyyy"));
					lvItem.Tag = held.Folio;

					listViewTransmitted.Items.Add (lvItem);
				}
			}

			listViewTransmitted.EndUpdate();

            // dataList is reset so a failed held load shows an empty list rather than repeating
            // the transmitted rows; data is passed by ref and still holds the bytes of the first
            // load.
            dataList = new ArrayList();
            Int32 userID = SdlCache.ActiveUser.UserID;
            // -1 replaces the user id when all users are requested.
            if (checkBoxAllUsers.Checked)
                userID = -1;

            if (AppConfig.LITE2WEB.LoadHeldReservations(AppConfig.ChannelID, userID, ref data))
			{
				MemoryStream mStrm = new MemoryStream(data);
				System.Runtime.Serialization.Formatters.Binary.BinaryFormatter formatter = new System.Runtime.Serialization.Formatters.Binary.BinaryFormatter();
				formatter.Binder = new SdlDataBinder();
				dataList = (ArrayList) formatter.Deserialize(mStrm);
			}

			listViewHeld.BeginUpdate();
			listViewHeld.Items.Clear();

			if ((dataList != null) && (dataList.Count > 0))
			{
				foreach (SdlReservation.HeldRes held in dataList)
				{
					ListViewItem lvItem;
					lvItem = new ListViewItem(held.Folio.ToString());
					lvItem.SubItems.Add (held.Venue);
					lvItem.SubItems.Add (held.Guest);
					lvItem.SubItems.Add (held.Product);
					lvItem.SubItems.Add (held.Group);
					lvItem.SubItems.Add (held.Arrival.ToString ("dd/MM/yyyy"));
					lvItem.SubItems.Add (held.Departure.ToString ("dd/MM/yyyy"));
                    lvItem.SubItems.Add(held.HeldBy);
					lvItem.SubItems.Add (held.HeldFrom.ToString ());
					// Folio is boxed into the Tag; buttonRelease_Click and openRes unbox it as
					// Int32 and use it as the reservation id.
					lvItem.Tag = held.Folio;
					// Holds older than 30 minutes turn red: at 14:00 a hold from 13:20 is red, one
					// from 13:45 is not.
					if (held.HeldFrom < DateTime.Now.AddMinutes(-30))
						lvItem.ForeColor = Color.Red;

					listViewHeld.Items.Add (lvItem);
				}
			}

			listViewHeld.EndUpdate();

			// Rebuilding the list drops the selection, so Release stays disabled until a row is
			// picked again.
			buttonRelease.Enabled = (listViewHeld.SelectedItems.Count > 0);
			this.Cursor = Cursors.Default;
			splash.kill();
		}

		private void listViewHeld_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			buttonRelease.Enabled = (listViewHeld.SelectedItems.Count > 0);
		}

		/// <summary>
		/// Works from FocusedItem, which need not be the only selected row. After the event
		/// handlers return, both lists are reloaded so changes made while the reservation was open
		/// show up.
		/// </summary>
		private void openRes (ListView pSender)
		{
			if (pSender.SelectedItems.Count > 0)
			{
				if (pSender.FocusedItem.Tag != null)
				{
					Int32 id = (Int32) pSender.FocusedItem.Tag;
					if (id > 0)
					{
                        callerOpenResFunc(id, false);
                        refreshLists();
					}
				}
			}
		}

		private void listViewTransmitted_DoubleClick(object sender, System.EventArgs e)
		{
			openRes (listViewTransmitted);
		}

		private void listViewHeld_DoubleClick(object sender, System.EventArgs e)
		{
			openRes (listViewHeld);
		}

        private void checkBoxAllUsers_CheckedChanged(object sender, EventArgs e)
        {
            // Ticking or clearing the box reloads both lists with the new user filter.
            refreshLists();
        }
    }
}
