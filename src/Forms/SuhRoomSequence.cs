/*
 * Lists the active venue's rooms, each labelled with its room type, so the user can move the
 * selected room up or down before saving the new order. Up and Down both go through move, which
 * shifts the selected item by one place. Save sends the room IDs in list order as a serialized int
 * array and reloads the room cache on success.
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
	///     Orders the active venue's rooms as the calendar lists them.
	/// </summary>
	public partial class SuhRoomSequence : Form
	{
		public SuhRoomSequence()
		{
			InitializeComponent();
			if (SdlCache.Rooms != null)
				foreach (SdlRoom lRoom in SdlCache.Rooms)
				{
					AppConfig.ComboBoxItem lItem = new AppConfig.ComboBoxItem();
					lItem.ID = lRoom.RoomID;
					lItem.DisplayText = lRoom.ProductName + " (" + SdlCache.GetRoomTypeName(lRoom.ProductTypeID) + ")";
					listBoxRooms.Items.Add(lItem);
				}
		}

		/// <summary>
		/// Moves the selected room by pBy places and keeps it selected. Nothing happens with no
		/// selection or when the target falls outside the list: for example, Up on index 0 gives -1
		/// and returns.
		/// </summary>
		private void move(int pBy)
		{
			int lIndex = listBoxRooms.SelectedIndex;
			if (lIndex < 0 || lIndex + pBy < 0 || lIndex + pBy >= listBoxRooms.Items.Count) return;
			object lItem = listBoxRooms.Items[lIndex];
			listBoxRooms.Items.RemoveAt(lIndex);
			listBoxRooms.Items.Insert(lIndex + pBy, lItem);
			listBoxRooms.SelectedIndex = lIndex + pBy;
		}

		private void buttonUp_Click(object sender, EventArgs e)
		{
			move(-1);
		}

		private void buttonDown_Click(object sender, EventArgs e)
		{
			move(1);
		}

		private void buttonSave_Click(object sender, EventArgs e)
		{
			int[] lOrder = new int[listBoxRooms.Items.Count];
			for (int i = 0; i < lOrder.Length; i++)
				lOrder[i] = ((AppConfig.ComboBoxItem)listBoxRooms.Items[i]).ID;
			MemoryStream lStream = new MemoryStream();
			new BinaryFormatter().Serialize(lStream, lOrder);
			if (AppConfig.LITE2WEB.SaveRoomSequence(AppConfig.ActiveVenueID, lStream.ToArray()))
			{
				SdlCache.ReloadRooms();
				this.DialogResult = DialogResult.OK;
				Close();
			}
			else
				MessageBox.Show(this, "Could not save the display sequence !", "Lordalia", MessageBoxButtons.OK, MessageBoxIcon.Error);
		}
	}
}
