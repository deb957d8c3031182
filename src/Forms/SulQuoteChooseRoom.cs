using System;
using System.Collections;
using System.IO;
using System.Runtime.Serialization.Formatters.Binary;
using System.Windows.Forms;
using SdlDefault;
using SPMS2CRS;

namespace ElteZo
{
	/// <summary>
	///     Tells that a room of a quote is taken over its stay and offers the rooms free then (those of its room type first):
	///     OK takes the chosen one (ProductID), Yes puts the taken room on the waitlist (not offered for a waitlist entry),
	///     No leaves it out, Cancel stops; ProductID is the taken room but after OK.
	/// </summary>
	public partial class SulQuoteChooseRoom : Form
	{
		private int mProductID;

		public int ProductID
		{
			get { return mProductID; }
		}

		public SulQuoteChooseRoom(int pProductID, DateTime pFrom, DateTime pTo, bool pIsWaitlist)
		{
			InitializeComponent();
			mProductID = pProductID;
			// Stays -1 when the room is not in the cache, so the first pass below then lists only
			// rooms whose type is -1.
			int lTypeID = -1;
			if (SdlCache.Rooms != null)
				foreach (SdlRoom lRoom in SdlCache.Rooms)
					if (lRoom.ProductID == pProductID) lTypeID = lRoom.ProductTypeID;
			labelTaken.Text = SdlCache.GetRoomName(pProductID) + " (" + SdlCache.GetRoomTypeName(lTypeID) + ") is taken from " + pFrom.ToString("dd MMMM yyyy") + " to " + pTo.ToString("dd MMMM yyyy") + ".";
			buttonWaitlist.Visible = !pIsWaitlist;

			byte[] lBuffer = null;
			ArrayList lFree = new ArrayList();
			// If the call fails, the list stays empty and Use Room only shows the warning.
			if (AppConfig.LITE2WEB.GetAvailableRooms(AppConfig.ActiveVenueID, pFrom, pTo, ref lBuffer))
				lFree = (ArrayList)new BinaryFormatter { Binder = new SdlDataBinder() }.Deserialize(new MemoryStream(lBuffer));
			listViewRooms.BeginUpdate();
			// Pass 1 lists rooms of the taken room's type and pass 0 lists the rest, so each free
			// room appears exactly once.
			for (int lSameType = 1; lSameType >= 0; lSameType--)
				foreach (SdlVenues.availProd lRoom in lFree)
					if ((lRoom.ProductTypeID == lTypeID) == (lSameType == 1))
					{
						ListViewItem lItem = new ListViewItem(lRoom.ProductName);
						lItem.SubItems.Add(lRoom.ProductTypeName);
						lItem.Tag = lRoom.ProductID;
						listViewRooms.Items.Add(lItem);
					}
			listViewRooms.EndUpdate();
			// Preselecting the first room lets Enter take it through the AcceptButton.
			if (listViewRooms.Items.Count > 0) listViewRooms.Items[0].Selected = true;
		}

		private void buttonUseRoom_Click(object sender, EventArgs e)
		{
			if (listViewRooms.SelectedItems.Count == 0)
			{
				MessageBox.Show(this, "Please select a room !", "Lordalia", MessageBoxButtons.OK, MessageBoxIcon.Hand);
				return;
			}
			// Tag holds the boxed int set when the list was filled.
			mProductID = (int)listViewRooms.SelectedItems[0].Tag;
			DialogResult = DialogResult.OK;
		}
	}
}
