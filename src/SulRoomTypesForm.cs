/*
 * Lets the user maintain room types, listed from SdlCache.RoomTypes. Each row shows one cached
 * room type and keeps the SdlRoomType object in its Tag, which the change, allocate and remove
 * handlers read back. After a child dialog closes, or after a successful delete, loadRoomTypes
 * rebuilds the list, and enableButtons keeps the selection-dependent buttons in step with the
 * selection. Deleting goes through SdlDefault.AppConfig.LITE2WEB, and closing the form reloads the
 * room type cache first.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using SPMS2CRS;

namespace ElteZo
{
	public class SulRoomTypesForm : System.Windows.Forms.Form
	{
		#region Class member declarations

		//
		//	Implementation data
		//

		private System.Windows.Forms.Button buttonClose;
		private System.Windows.Forms.Button buttonAllocateRooms;
		private System.Windows.Forms.Button buttonAdd;
		private System.Windows.Forms.Button buttonRemove;
		private System.Windows.Forms.Button buttonRoomSequence;
		private System.Windows.Forms.ListView listViewRoomTypes;
		private System.Windows.Forms.ColumnHeader columnHeaderProductTypeID;
		private System.Windows.Forms.ColumnHeader columnHeaderType;
		private System.Windows.Forms.ColumnHeader columnHeaderDescription;
		private System.Windows.Forms.ColumnHeader columnHeaderMaxPax;
		private System.Windows.Forms.ColumnHeader columnHeaderRoomsAllocated;
		private System.Windows.Forms.Button buttonChange;
		private System.Windows.Forms.Button buttonChangeRooms;

		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;
		#endregion
		#region Constructors & Destructors

		//
		//	Constructor
		//

		public SulRoomTypesForm()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();

			// The list is filled at construction, so the form opens already showing the cached
			// room types with the selection buttons disabled.
			loadRoomTypes();
		}
		#endregion
		#region Private methods

		//
		//	Implementation routines
		//

		private void loadRoomTypes()
		{
			this.Cursor = Cursors.WaitCursor;

			listViewRoomTypes.BeginUpdate();
			listViewRoomTypes.Items.Clear();

			ListViewItem newItem;

			// The list shows whatever SdlCache.RoomTypes holds at the time. This method does not
			// refresh the cache, so the delete path calls SdlCache.ReloadRoomTypes before it.
			foreach (SdlRoomType roomType in SdlCache.RoomTypes)
			{
				// The first column holds ProductTypeID, which the designer gives zero width, so
				// the ID travels with the row but is not visible.
				newItem = new ListViewItem(roomType.ProductTypeID.ToString());
				newItem.SubItems.Add(roomType.ProductTypeName);
				newItem.SubItems.Add(roomType.ProductTypeDescription);
				newItem.SubItems.Add(roomType.MaxPax.ToString());
				newItem.SubItems.Add(roomType.RoomCount.ToString());
				// The Tag keeps the SdlRoomType itself; handlers cast it back to reach RoomTypeID,
				// ProductTypeID and RoomCount.
				newItem.Tag = roomType;
				listViewRoomTypes.Items.Add(newItem);
			}

			listViewRoomTypes.EndUpdate();
			
			// Rebuilding leaves no row selected, so the selection-dependent buttons end up
			// disabled here.
			enableButtons();
			this.Cursor = Cursors.Default;
		}
		#endregion
		#region Event Handlers

		private void buttonClose_Click(object sender, System.EventArgs e)
		{
			// The cache is reloaded before closing, so it holds the latest room types once this
			// dialog is gone.
			SdlCache.ReloadRoomTypes();
			this.Close();
		}

		private void buttonAllocateRooms_Click(object sender, System.EventArgs e)
		{
			if (listViewRoomTypes.SelectedItems.Count > 0)
			{
				// MultiSelect is off, so SelectedItems[0] is the only selected row.
				SdlRoomType selectedRoomType = (SdlRoomType)listViewRoomTypes.SelectedItems[0].Tag;

				// Allocation is keyed by RoomTypeID, whereas removal passes ProductTypeID.
				SulAllocateRoomsForm ARForm	= new SulAllocateRoomsForm(selectedRoomType.RoomTypeID);
				ARForm.ShowDialog(this);

				loadRoomTypes();
			}
		}

		private void buttonAdd_Click(object sender, System.EventArgs e)
		{
			// Passing null opens the room type form for a new entry; buttonChange_Click passes the
			// selected room type instead.
			SulRoomTypeForm RTForm = new SulRoomTypeForm(null);
			RTForm.ShowDialog(this);

			loadRoomTypes();
		}

		private void buttonRemove_Click(object sender, System.EventArgs e)
		{
			if (listViewRoomTypes.SelectedItems.Count > 0)
			{
				SdlRoomType selectedRoomType = (SdlRoomType)listViewRoomTypes.SelectedItems[0].Tag;

				// RoomCount is the value cached when the list was last built. A type with any room
				// allocated is refused before the user is asked to confirm.
				if (selectedRoomType.RoomCount > 0)
				{
					MessageBox.Show(this, "You may not remove room types with rooms allocated to them !\n\nPlease re-allocate rooms to another room type before removing this room type.", "Semper", MessageBoxButtons.OK, MessageBoxIcon.Stop);
					unselectItems();
				}
				else if (MessageBox.Show(this, "Are you sure you want to permanently remove this room type ?", "Semper", MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
				{
					unselectItems();
				}
				else
				{
					// The delete passes the product type ID and the active venue's ID. On success
					// the cache is reloaded before the list is rebuilt, in that order, so the
					// removed row disappears.
					if (SdlDefault.AppConfig.LITE2WEB.DeleteRoomType(selectedRoomType.ProductTypeID, SdlDefault.AppConfig.ActiveVenue.VenueID))
					{
						SdlCache.ReloadRoomTypes();
						loadRoomTypes();
					}
					else
					{
						MessageBox.Show(this, "Could not delete room type !", "Semper", MessageBoxButtons.OK, MessageBoxIcon.Stop);
						unselectItems();
					}
				}
			}
		}

		private void buttonRoomSequence_Click(object sender, System.EventArgs e)
		{
			SuhRoomSequence RMForm = new SuhRoomSequence();
			RMForm.ShowDialog(this);
		}

		private void listViewRoomTypes_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			enableButtons();
		}

		/// <summary>
		/// Clears the selection after a refused or failed removal, so the buttons that need a row
		/// are disabled again.
		/// </summary>
		private void unselectItems()
		{
			foreach( ListViewItem item in listViewRoomTypes.SelectedItems)
				item.Selected = false;

			enableButtons();
		}

		private void enableButtons()
		{
			// Add New, Display Sequence and Change Room stay enabled at all times; only the three
			// buttons that act on a selected row follow the selection.
			buttonAllocateRooms.Enabled = buttonRemove.Enabled = buttonChange.Enabled = 
											(listViewRoomTypes.SelectedItems.Count > 0);
		}

		private void buttonChange_Click(object sender, System.EventArgs e)
		{
			if (listViewRoomTypes.SelectedItems.Count > 0)
			{
				SdlRoomType selectedRoomType = (SdlRoomType)listViewRoomTypes.SelectedItems[0].Tag;

				SulRoomTypeForm RTForm = new SulRoomTypeForm(selectedRoomType);
				RTForm.ShowDialog(this);

				loadRoomTypes();
			}
		}

		private void listViewRoomTypes_DoubleClick(object sender, System.EventArgs e)
		{
			// Double-click is routed through the Change button, so it gets the same selection
			// check and dialog as a click.
			buttonChange.PerformClick();
		}

		private void buttonChangeRooms_Click(object sender, System.EventArgs e)
		{
			SulRoomsEdit ReForm = new SulRoomsEdit();
			ReForm.ShowDialog(this);
		}
		#endregion

		#region Class destructors
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Designer components are released only on an explicit dispose; the base form then
			// releases its controls.
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}
		#endregion
		#region Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.buttonClose = new System.Windows.Forms.Button();
			this.buttonAllocateRooms = new System.Windows.Forms.Button();
			this.buttonAdd = new System.Windows.Forms.Button();
			this.buttonRemove = new System.Windows.Forms.Button();
			this.buttonRoomSequence = new System.Windows.Forms.Button();
			this.listViewRoomTypes = new System.Windows.Forms.ListView();
			this.columnHeaderProductTypeID = new System.Windows.Forms.ColumnHeader();
			this.columnHeaderType = new System.Windows.Forms.ColumnHeader();
			this.columnHeaderDescription = new System.Windows.Forms.ColumnHeader();
			this.columnHeaderMaxPax = new System.Windows.Forms.ColumnHeader();
			this.columnHeaderRoomsAllocated = new System.Windows.Forms.ColumnHeader();
			this.buttonChange = new System.Windows.Forms.Button();
			this.buttonChangeRooms = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// buttonClose
			// 
			this.buttonClose.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.buttonClose.Location = new System.Drawing.Point(648, 235);
			this.buttonClose.Name = "buttonClose";
			this.buttonClose.Size = new System.Drawing.Size(80, 25);
			this.buttonClose.TabIndex = 5;
			this.buttonClose.Text = "Close";
			this.buttonClose.UseVisualStyleBackColor = true;
			this.buttonClose.Click += new System.EventHandler(this.buttonClose_Click);
			// 
			// buttonAllocateRooms
			// 
			this.buttonAllocateRooms.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.buttonAllocateRooms.Location = new System.Drawing.Point(270, 235);
			this.buttonAllocateRooms.Name = "buttonAllocateRooms";
			this.buttonAllocateRooms.Size = new System.Drawing.Size(120, 25);
			this.buttonAllocateRooms.TabIndex = 3;
			this.buttonAllocateRooms.Text = "Allocate Rooms";
			this.buttonAllocateRooms.UseVisualStyleBackColor = true;
			this.buttonAllocateRooms.Click += new System.EventHandler(this.buttonAllocateRooms_Click);
			// 
			// buttonAdd
			// 
			this.buttonAdd.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.buttonAdd.Location = new System.Drawing.Point(12, 235);
			this.buttonAdd.Name = "buttonAdd";
			this.buttonAdd.Size = new System.Drawing.Size(80, 25);
			this.buttonAdd.TabIndex = 1;
			this.buttonAdd.Text = "Add New";
			this.buttonAdd.UseVisualStyleBackColor = true;
			this.buttonAdd.Click += new System.EventHandler(this.buttonAdd_Click);
			// 
			// buttonRemove
			// 
			this.buttonRemove.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.buttonRemove.Location = new System.Drawing.Point(184, 235);
			this.buttonRemove.Name = "buttonRemove";
			this.buttonRemove.Size = new System.Drawing.Size(80, 25);
			this.buttonRemove.TabIndex = 2;
			this.buttonRemove.Text = "Remove";
			this.buttonRemove.UseVisualStyleBackColor = true;
			this.buttonRemove.Click += new System.EventHandler(this.buttonRemove_Click);
			// 
			// buttonRoomSequence
			// 
			this.buttonRoomSequence.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.buttonRoomSequence.Location = new System.Drawing.Point(522, 235);
			this.buttonRoomSequence.Name = "buttonRoomSequence";
			this.buttonRoomSequence.Size = new System.Drawing.Size(120, 25);
			this.buttonRoomSequence.TabIndex = 4;
			this.buttonRoomSequence.Text = "Display Sequence";
			this.buttonRoomSequence.UseVisualStyleBackColor = true;
			this.buttonRoomSequence.Click += new System.EventHandler(this.buttonRoomSequence_Click);
			// 
			// listViewRoomTypes
			// 
			this.listViewRoomTypes.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
				| System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.listViewRoomTypes.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
																								 this.columnHeaderProductTypeID,
																								 this.columnHeaderType,
																								 this.columnHeaderDescription,
																								 this.columnHeaderMaxPax,
																								 this.columnHeaderRoomsAllocated});
			this.listViewRoomTypes.FullRowSelect = true;
			this.listViewRoomTypes.GridLines = true;
			this.listViewRoomTypes.Location = new System.Drawing.Point(12, 12);
			this.listViewRoomTypes.MultiSelect = false;
			this.listViewRoomTypes.Name = "listViewRoomTypes";
			this.listViewRoomTypes.Size = new System.Drawing.Size(716, 217);
			this.listViewRoomTypes.TabIndex = 0;
			this.listViewRoomTypes.UseCompatibleStateImageBehavior = false;
			this.listViewRoomTypes.View = System.Windows.Forms.View.Details;
			this.listViewRoomTypes.SelectedIndexChanged += new System.EventHandler(this.listViewRoomTypes_SelectedIndexChanged);
			this.listViewRoomTypes.DoubleClick += new System.EventHandler(this.listViewRoomTypes_DoubleClick);
			// 
			// columnHeaderProductTypeID
			// 
			this.columnHeaderProductTypeID.Width = 0;
			// 
			// columnHeaderType
			// 
			this.columnHeaderType.Text = "Type";
			this.columnHeaderType.Width = 150;
			// 
			// columnHeaderDescription
			// 
			this.columnHeaderDescription.Text = "Description";
			this.columnHeaderDescription.Width = 345;
			// 
			// columnHeaderMaxPax
			// 
			this.columnHeaderMaxPax.Text = "Max Pax";
			this.columnHeaderMaxPax.Width = 95;
			// 
			// columnHeaderRoomsAllocated
			// 
			this.columnHeaderRoomsAllocated.Text = "Rooms Allocated";
			this.columnHeaderRoomsAllocated.Width = 95;
			// 
			// buttonChange
			// 
			this.buttonChange.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.buttonChange.Location = new System.Drawing.Point(98, 235);
			this.buttonChange.Name = "buttonChange";
			this.buttonChange.Size = new System.Drawing.Size(80, 25);
			this.buttonChange.TabIndex = 6;
			this.buttonChange.Text = "Change";
			this.buttonChange.UseVisualStyleBackColor = true;
			this.buttonChange.Click += new System.EventHandler(this.buttonChange_Click);
			// 
			// buttonChangeRooms
			// 
			this.buttonChangeRooms.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.buttonChangeRooms.Location = new System.Drawing.Point(396, 235);
			this.buttonChangeRooms.Name = "buttonChangeRooms";
			this.buttonChangeRooms.Size = new System.Drawing.Size(120, 25);
			this.buttonChangeRooms.TabIndex = 7;
			this.buttonChangeRooms.Text = "Change Room";
			this.buttonChangeRooms.UseVisualStyleBackColor = true;
			this.buttonChangeRooms.Click += new System.EventHandler(this.buttonChangeRooms_Click);
			// 
			// SulRoomTypesForm
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(740, 272);
			this.ControlBox = false;
			this.Controls.Add(this.buttonChangeRooms);
			this.Controls.Add(this.buttonChange);
			this.Controls.Add(this.buttonRoomSequence);
			this.Controls.Add(this.buttonRemove);
			this.Controls.Add(this.buttonAdd);
			this.Controls.Add(this.buttonAllocateRooms);
			this.Controls.Add(this.buttonClose);
			this.Controls.Add(this.listViewRoomTypes);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.Name = "SulRoomTypesForm";
			this.ShowInTaskbar = false;
			this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Room Types";
			this.ResumeLayout(false);

		}
		#endregion
	}
}
