/*
 * Lists the cached rooms with their type name and description. Selecting a row copies its name and
 * description into the text boxes. Save writes them back onto that same cached SdlRoom object and
 * sends it binary-serialized to SaveRoom. It then reloads rooms and products and rebuilds the
 * list.
 */
using System;
using System.IO;
using System.Runtime.Serialization.Formatters.Binary;
using System.Windows.Forms;
using SdlDefault;
using SPMS2CRS;

namespace ElteZo
{
	/// <summary>
	///     Renames the active venue's rooms and changes their descriptions.
	/// </summary>
	public partial class SulRoomsEdit : Form
	{
		public SulRoomsEdit()
		{
			InitializeComponent();
			loadRooms();
		}

		private void loadRooms()
		{
			listViewRooms.BeginUpdate();
			listViewRooms.Items.Clear();
			if (SdlCache.Rooms != null)
				foreach (SdlRoom lRoom in SdlCache.Rooms)
				{
					ListViewItem lItem = new ListViewItem(lRoom.ProductName);
					lItem.SubItems.Add(SdlCache.GetRoomTypeName(lRoom.ProductTypeID));
					lItem.SubItems.Add(lRoom.Description);
					lItem.Tag = lRoom;
					listViewRooms.Items.Add(lItem);
				}
			listViewRooms.EndUpdate();
			// Rebuilding the list clears the selection, so the edit boxes are emptied and Save
			// stays disabled until a room is picked again.
			textBoxName.Text = textBoxDescription.Text = "";
			buttonSave.Enabled = false;
		}

		private void listViewRooms_SelectedIndexChanged(object sender, EventArgs e)
		{
			buttonSave.Enabled = listViewRooms.SelectedItems.Count > 0;
			if (listViewRooms.SelectedItems.Count == 0) return;
			SdlRoom lRoom = (SdlRoom)listViewRooms.SelectedItems[0].Tag;
			textBoxName.Text = lRoom.ProductName;
			textBoxDescription.Text = lRoom.Description;
		}

		private void buttonSave_Click(object sender, EventArgs e)
		{
			if (listViewRooms.SelectedItems.Count == 0) return;
			SdlRoom lRoom = (SdlRoom)listViewRooms.SelectedItems[0].Tag;
			string lName = textBoxName.Text.Trim();
			if (lName.Length == 0)
			{
				MessageBox.Show(this, "Please enter the room's name !", "Lordalia", MessageBoxButtons.OK, MessageBoxIcon.Error);
				textBoxName.Focus();
				return;
			}
			// Names are compared trimmed and case-insensitively against every other room, so "Room
			// 1" clashes with an existing "room 1 ".
			foreach (SdlRoom lOther in SdlCache.Rooms)
				if (lOther.RoomID != lRoom.RoomID && String.Compare(lOther.ProductName.Trim(), lName, true) == 0)
				{
					MessageBox.Show(this, "A room named " + lName + " already exists !", "Lordalia", MessageBoxButtons.OK, MessageBoxIcon.Error);
					return;
				}
			// The cached object is changed before the save result is known. The reload below runs
			// whether or not the save succeeded, and the list is rebuilt from the reloaded cache.
			lRoom.ProductName = lName;
			lRoom.Description = textBoxDescription.Text.Trim();
			MemoryStream lStream = new MemoryStream();
			new BinaryFormatter().Serialize(lStream, lRoom);
			bool lSaved = AppConfig.LITE2WEB.SaveRoom(lStream.ToArray());
			SdlCache.ReloadRooms();
			SdlCache.ReloadProducts();
			loadRooms();
			if (!lSaved) MessageBox.Show(this, "Could not save room " + lName + " !", "Lordalia", MessageBoxButtons.OK, MessageBoxIcon.Error);
		}
	}
}
