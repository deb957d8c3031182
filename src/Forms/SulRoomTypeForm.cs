/*
 * Edits a room type in a dialog. The constructor fills the fields from an existing type. Save
 * checks the name and builds a fresh SdlRoomType, then sends it binary-serialized to
 * AppConfig.LITE2WEB.SaveRoomType. If that succeeds, it reloads the cached room and product types
 * and closes with OK.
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
	///     Adds a room type to the active venue (pRoomType null) or changes one: its name, description and most guests.
	/// </summary>
	public partial class SulRoomTypeForm : Form
	{
		private SdlRoomType mRoomType;

		public SulRoomTypeForm(SdlRoomType pRoomType)
		{
			InitializeComponent();
			mRoomType = pRoomType;
			if (mRoomType != null)
			{
				textBoxName.Text = mRoomType.ProductTypeName;
				textBoxDescription.Text = mRoomType.ProductTypeDescription;
				// Setting Value outside Minimum..Maximum throws, so the stored MaxPax is clamped
				// into the spinner's range first; with a range of 1 to 10, a stored 0 shows as 1.
				numericUpDownMaxPax.Value = Math.Max(numericUpDownMaxPax.Minimum, Math.Min(numericUpDownMaxPax.Maximum, mRoomType.MaxPax));
			}
		}

		private void buttonSave_Click(object sender, EventArgs e)
		{
			string lName = textBoxName.Text.Trim();
			if (lName.Length == 0)
			{
				MessageBox.Show(this, "Please enter the room type's name !", "Lordalia", MessageBoxButtons.OK, MessageBoxIcon.Error);
				textBoxName.Focus();
				return;
			}
			// The clash check ignores case and skips the type being edited, so renaming a type to
			// its own name in another case passes.
			if (SdlCache.RoomTypes != null)
				foreach (SdlRoomType lOther in SdlCache.RoomTypes)
					if ((mRoomType == null || lOther.RoomTypeID != mRoomType.RoomTypeID) && String.Compare(lOther.ProductTypeName, lName, true) == 0)
					{
						MessageBox.Show(this, "The room type " + lName + " already exists !", "Lordalia", MessageBoxButtons.OK, MessageBoxIcon.Error);
						return;
					}

			SdlRoomType lRoomType = new SdlRoomType();
			// Id -1 marks a new type; an edited type keeps both of its ids.
			lRoomType.RoomTypeID = mRoomType == null ? -1 : mRoomType.RoomTypeID;
			lRoomType.ProductTypeID = mRoomType == null ? -1 : mRoomType.ProductTypeID;
			lRoomType.VenueID = AppConfig.ActiveVenueID;
			lRoomType.ProductTypeName = lName;
			lRoomType.ProductTypeDescription = textBoxDescription.Text.Trim();
			lRoomType.MaxPax = (int)numericUpDownMaxPax.Value;

			MemoryStream lStream = new MemoryStream();
			new BinaryFormatter().Serialize(lStream, lRoomType);
			if (AppConfig.LITE2WEB.SaveRoomType(lStream.ToArray()))
			{
				SdlCache.ReloadRoomTypes();
				SdlCache.ReloadProductTypes();
				this.DialogResult = DialogResult.OK;
				Close();
			}
			else
				MessageBox.Show(this, "Could not save the room type !", "Lordalia", MessageBoxButtons.OK, MessageBoxIcon.Error);
		}
	}
}
