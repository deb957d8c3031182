/*
 * Shows the rooms of one room type beside the rooms of all other types. The user can move a room
 * to this type or add a new, uniquely named room to it. Both actions build or change an SdlRoom
 * and hand it to saveRoom, which sends it to the service, reloads the room, product and room type
 * caches and refills both lists. The room type's ProductTypeID decides which list each room goes
 * in.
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
	///     Gives a room type its rooms: moves rooms of other types to it, or adds new rooms of this type.
	/// </summary>
	public partial class SulAllocateRoomsForm : Form
	{
		private SdlRoomType mRoomType;

		public SulAllocateRoomsForm(int pRoomTypeID)
		{
			InitializeComponent();
			// The loop checks every type, so if IDs repeat, the last match wins.
			foreach (SdlRoomType lType in SdlCache.RoomTypes)
				if (lType.RoomTypeID == pRoomTypeID) mRoomType = lType;
			this.Text = "Allocate Rooms - " + mRoomType.ProductTypeName;
			labelRooms.Text = "Rooms of " + mRoomType.ProductTypeName + " :";
			loadRooms();
		}

		private void loadRooms()
		{
			listBoxRooms.Items.Clear();
			listBoxOtherRooms.Items.Clear();
			if (SdlCache.Rooms == null) return;
			foreach (SdlRoom lRoom in SdlCache.Rooms)
			{
				AppConfig.ComboBoxItem lItem = new AppConfig.ComboBoxItem();
				lItem.ID = lRoom.RoomID;
				lItem.DisplayText = lRoom.ProductName;
				if (lRoom.ProductTypeID == mRoomType.ProductTypeID)
					listBoxRooms.Items.Add(lItem);
				else
				{
					// Only rooms of other types get their type name appended, since the left list
					// holds a single type.
					lItem.DisplayText += " (" + SdlCache.GetRoomTypeName(lRoom.ProductTypeID) + ")";
					listBoxOtherRooms.Items.Add(lItem);
				}
			}
		}

		private bool saveRoom(SdlRoom pRoom)
		{
			MemoryStream lStream = new MemoryStream();
			new BinaryFormatter().Serialize(lStream, pRoom);
			// The caches are reloaded and the lists refilled even when the save fails, so the
			// lists follow what the reload returns rather than the edited object.
			bool lSaved = AppConfig.LITE2WEB.SaveRoom(lStream.ToArray());
			SdlCache.ReloadRooms();
			SdlCache.ReloadProducts();
			SdlCache.ReloadRoomTypes();
			loadRooms();
			if (!lSaved) MessageBox.Show(this, "Could not save room " + pRoom.ProductName + " !", "Lordalia", MessageBoxButtons.OK, MessageBoxIcon.Error);
			return lSaved;
		}

		private void buttonAllocate_Click(object sender, EventArgs e)
		{
			if (listBoxOtherRooms.SelectedItem == null) return;
			int lRoomID = ((AppConfig.ComboBoxItem)listBoxOtherRooms.SelectedItem).ID;
			foreach (SdlRoom lRoom in SdlCache.Rooms)
				if (lRoom.RoomID == lRoomID)
				{
					// The cached room object itself is changed before it is saved.
					lRoom.ProductTypeID = mRoomType.ProductTypeID;
					saveRoom(lRoom);
					return;
				}
		}

		private void buttonAddRoom_Click(object sender, EventArgs e)
		{
			string lName = textBoxRoomName.Text.Trim();
			if (lName.Length == 0)
			{
				MessageBox.Show(this, "Please enter the new room's name !", "Lordalia", MessageBoxButtons.OK, MessageBoxIcon.Error);
				textBoxRoomName.Focus();
				return;
			}
			// Names are compared trimmed and ignoring case across all cached rooms, so " room 1 "
			// clashes with "Room 1".
			if (SdlCache.Rooms != null)
				foreach (SdlRoom lOther in SdlCache.Rooms)
					if (String.Compare(lOther.ProductName.Trim(), lName, true) == 0)
					{
						MessageBox.Show(this, "A room named " + lName + " already exists !", "Lordalia", MessageBoxButtons.OK, MessageBoxIcon.Error);
						return;
					}
			SdlRoom lRoom = new SdlRoom();
			// A RoomID of -1 is given to a room that has no ID yet; ProductName and Description
			// both take the entered name.
			lRoom.RoomID = -1;
			lRoom.VenueID = AppConfig.ActiveVenueID;
			lRoom.ProductTypeID = mRoomType.ProductTypeID;
			lRoom.ProductName = lRoom.Description = lName;
			// The name box is cleared only after a successful save, so a failed name can be
			// retried.
			if (saveRoom(lRoom)) textBoxRoomName.Text = "";
		}
	}
}
