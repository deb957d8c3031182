/*
 * Lets the user attach one reservation to an existing group. Groups for a chosen arrival date are
 * fetched from the LITE2WEB service as a binary-serialized ArrayList of SdlReservation.groupInfo,
 * kept in mGroups and shown one per row in GroupListView, with each row's group reservation id in
 * its Tag. The Add button or a double-click finds the selected group in mGroups, copies its group
 * fields onto the reservation given to the constructor, serializes that reservation and sends it
 * back to the service. Changing the arrival date picker reloads the list.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;
using System.IO;
using System.Runtime.Serialization.Formatters.Binary;

using SPMS2CRS;
using SdlDefault;

namespace ElteZo
{
	/// <summary>
	/// Summary description for SulGroupsForm.
	/// </summary>
	public class SulGroupsForm : System.Windows.Forms.Form
	{
		private System.Windows.Forms.ListView GroupListView;
		private System.Windows.Forms.ColumnHeader columnHeader1;
		private System.Windows.Forms.ColumnHeader columnHeader2;
		private System.Windows.Forms.ColumnHeader columnHeader3;
		private System.Windows.Forms.ColumnHeader columnHeader4;
		private System.ComponentModel.IContainer components = null;

		private SulWaitDiag splash;
		/// <summary>
		/// Group list from the last successful load; addToGroup searches it, so it has to stay in
		/// step with the rows shown in GroupListView.
		/// </summary>
		private ArrayList mGroups = new ArrayList();
        /// <summary>
        /// Reservation being grouped; addToGroup writes the group fields into this same object
        /// before sending it, so the caller's instance carries them even when the service call
        /// fails.
        /// </summary>
        private SdlReservation mRes = null;
        private System.Windows.Forms.Button AddButton;
        private System.Windows.Forms.Button Close_Button;
        private System.Windows.Forms.Label labelArrivalDate;
        private System.Windows.Forms.DateTimePicker dateTimePickerDateArrive;

		public SulGroupsForm(SdlReservation pRes)
		{
			InitializeComponent();

            if (pRes != null)
                mRes = pRes;
            else
                this.Close();
 
            // The first load uses the current date and time, while later loads from the date
            // picker pass only the date part.
            loadGroups(DateTime.Now);
		}

		private void Close_Button_Click(object sender, System.EventArgs e)
		{
			Close();
		}

		private void AddButton_Click(object sender, System.EventArgs e)
		{
			addToGroup();
		}

		/// <summary>
		/// When LoadGroups returns false the list view is left untouched, so rows from the previous
		/// date stay visible; the wait cursor and the wait dialog are undone in both cases.
		/// </summary>
		private void loadGroups (DateTime pDateArrive) 
		{
			splash = new SulWaitDiag("Loading Groups", "Loading");
			this.Cursor = Cursors.WaitCursor;

			Byte[] data;
			if (AppConfig.LITE2WEB.LoadGroups(AppConfig.ActiveVenueID, pDateArrive, out data))
			{
				MemoryStream mStrm = new MemoryStream(data);
				BinaryFormatter formatter = new BinaryFormatter();
				// Setting SdlDataBinder before Deserialize lets it decide which types the
				// serialized type names bind to.
				formatter.Binder = new SdlDataBinder();
				mGroups = (ArrayList) formatter.Deserialize(mStrm);
				mStrm.Close();

				GroupListView.BeginUpdate();
				GroupListView.Items.Clear();

				if ((mGroups != null) && (mGroups.Count > 0))
				{
					foreach (SdlReservation.groupInfo resItem in mGroups)
					{
						ListViewItem lvItem;
						lvItem = new ListViewItem(resItem.CRS_GroupReservationID.ToString());
						lvItem.SubItems.Add (resItem.GroupName);
						lvItem.SubItems.Add (resItem.ArrivalDate.ToString ("dd MMMM yyyy"));
						lvItem.SubItems.Add (resItem.DepartureDate.ToString ("dd MMMM yyyy"));

						// The id goes into Tag as well as the first column; addToGroup matches it
						// against mGroups through Convert.ToInt32.
						lvItem.Tag = resItem.CRS_GroupReservationID;

						GroupListView.Items.Add(lvItem);
					}
				}

				GroupListView.EndUpdate();
			}
			this.Cursor = Cursors.Default;
			splash.kill();
		}

		private void GroupListView_DoubleClick(object sender, System.EventArgs e)
		{
			addToGroup();
		}

		/// <summary>
		/// Only the first selected row is used. An invoiced reservation is refused outright;
		/// otherwise the first group in mGroups with the same id is copied in, WebUpdated is
		/// cleared, and the whole reservation is sent with the active user's Held_UserID. Success
		/// closes the form with DialogResult.Yes; failure leaves it open for another try.
		/// </summary>
		private void addToGroup()
		{
			if (GroupListView.SelectedItems.Count > 0)
			{
                if (!mRes.IsInvoiced)
                {
                    foreach (SdlReservation.groupInfo r in mGroups)
                    {
                        if (r.CRS_GroupReservationID == Convert.ToInt32(GroupListView.SelectedItems[0].Tag))
                        {
                            Byte[] data = null;

                            mRes.CRS_GroupID = r.CRS_GroupReservationID;
                            mRes.CRS_GlobalGroupID = r.CRS_GlobalGroupID;
                            mRes.GroupFolio = r.GroupFolio;
                            mRes.GroupName = r.GroupName;
                            mRes.InternationalGroundHandler = r.InternationalGroundHandler;
                            mRes.ReservationStatusID = r.ReservationStatusID;
                            mRes.BookedByName = r.BookedByName;
                            mRes.BookedByContactPerson = r.BookedByContactPerson;
                            mRes.BookedByTell = r.BookedByTell;
                            mRes.PayByName = r.PayByName;
                            mRes.WebUpdated = false;

                            MemoryStream memStream = new MemoryStream();
                            BinaryFormatter serializer = new BinaryFormatter();
                            serializer.Serialize(memStream, mRes);
                            data = memStream.ToArray();

                            this.Cursor = Cursors.WaitCursor;
                            if (AppConfig.LITE2WEB.AddToGroup(data, SdlCache.ActiveUser.Held_UserID))
                            {
                                this.Cursor = Cursors.Default;
                                MessageBox.Show(this, "Reservation was successfully added to group.", "Lordalia", MessageBoxButtons.OK, MessageBoxIcon.Information);
                                DialogResult = DialogResult.Yes;
                                Close();
                            }
                            else
                            {
                                this.Cursor = Cursors.Default;
                                MessageBox.Show(this, "Could not add reservation to group.", "Lordalia", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            }
                            // The search stops at the first matching id, whether the service call
                            // succeeded or not.
                            break;
                        }
                    }
                }
                else
                {
                    MessageBox.Show(this, "There are transactions from the selected reservation that are on an invoice. Please cancel the invoice before adding the reservation to this group", "Add to Group", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
			}
			else 
				MessageBox.Show (this, "No group has been selected. Please select a group to add the reservation to.", "Add to Group", MessageBoxButtons.OK, MessageBoxIcon.Error);
		}

        private void dateTimePickerDateArrive_ValueChanged(object sender, EventArgs e)
        {
            // Value.Date drops the time, so a value of 14:30 on the chosen day is sent as 00:00 of
            // that day.
            loadGroups(this.dateTimePickerDateArrive.Value.Date);
        }

		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Positions, sizes and texts come from the form's resources through ApplyResources; this
		/// form's event handlers are wired here.
		/// </summary>
		private void InitializeComponent()
		{
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SulGroupsForm));
            this.GroupListView = new System.Windows.Forms.ListView();
            this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader2 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader3 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader4 = new System.Windows.Forms.ColumnHeader();
            this.AddButton = new System.Windows.Forms.Button();
            this.Close_Button = new System.Windows.Forms.Button();
            this.labelArrivalDate = new System.Windows.Forms.Label();
            this.dateTimePickerDateArrive = new System.Windows.Forms.DateTimePicker();
            this.SuspendLayout();
            // 
            // GroupListView
            // 
            resources.ApplyResources(this.GroupListView, "GroupListView");
            this.GroupListView.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader1,
            this.columnHeader2,
            this.columnHeader3,
            this.columnHeader4});
            this.GroupListView.FullRowSelect = true;
            this.GroupListView.GridLines = true;
            this.GroupListView.Name = "GroupListView";
            this.GroupListView.UseCompatibleStateImageBehavior = false;
            this.GroupListView.View = System.Windows.Forms.View.Details;
            this.GroupListView.DoubleClick += new System.EventHandler(this.GroupListView_DoubleClick);
            // 
            // columnHeader1
            // 
            resources.ApplyResources(this.columnHeader1, "columnHeader1");
            // 
            // columnHeader2
            // 
            resources.ApplyResources(this.columnHeader2, "columnHeader2");
            // 
            // columnHeader3
            // 
            resources.ApplyResources(this.columnHeader3, "columnHeader3");
            // 
            // columnHeader4
            // 
            resources.ApplyResources(this.columnHeader4, "columnHeader4");
            // 
            // AddButton
            // 
            resources.ApplyResources(this.AddButton, "AddButton");
            this.AddButton.Name = "AddButton";
            this.AddButton.Click += new System.EventHandler(this.AddButton_Click);
            // 
            // Close_Button
            // 
            resources.ApplyResources(this.Close_Button, "Close_Button");
            this.Close_Button.Name = "Close_Button";
            this.Close_Button.Click += new System.EventHandler(this.Close_Button_Click);
            // 
            // labelArrivalDate
            // 
            resources.ApplyResources(this.labelArrivalDate, "labelArrivalDate");
            this.labelArrivalDate.Name = "labelArrivalDate";
            // 
            // dateTimePickerDateArrive
            // 
            resources.ApplyResources(this.dateTimePickerDateArrive, "dateTimePickerDateArrive");
            this.dateTimePickerDateArrive.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dateTimePickerDateArrive.Name = "dateTimePickerDateArrive";
            this.dateTimePickerDateArrive.ValueChanged += new System.EventHandler(this.dateTimePickerDateArrive_ValueChanged);
            // 
            // SulGroupsForm
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            resources.ApplyResources(this, "$this");
            this.ControlBox = false;
            this.Controls.Add(this.labelArrivalDate);
            this.Controls.Add(this.dateTimePickerDateArrive);
            this.Controls.Add(this.AddButton);
            this.Controls.Add(this.Close_Button);
            this.Controls.Add(this.GroupListView);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Name = "SulGroupsForm";
            this.ShowInTaskbar = false;
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.ResumeLayout(false);
            this.PerformLayout();

		}
		#endregion
	
	}
}
