/*
 * Loads the active venue's users from the service into the list, copies the picked row into the
 * name box and admin check box, and sends an edited or new user back. loadUsers runs when the form
 * is built and again after each successful save. Each row's Tag holds the SdlUser it was built
 * from, and Save changes that same object before serializing it. New clears the selection so that
 * Save builds a fresh user instead.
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
	///     The employees who may work at the active venue: listed, added, renamed and given or denied admin rights.
	/// </summary>
	public partial class SulUsers : Form
	{
		public SulUsers()
		{
			InitializeComponent();
			loadUsers();
		}

		private void loadUsers()
		{
			byte[] lBuffer = null;
			listViewUsers.BeginUpdate();
			listViewUsers.Items.Clear();
			// When the load call fails the list stays empty; the returned bytes are read through
			// SdlDataBinder.
			if (AppConfig.LITE2WEB.loadAllvenueUsers(AppConfig.ActiveVenueID, ref lBuffer))
				foreach (SdlUser lUser in (SdlUser[])new BinaryFormatter { Binder = new SdlDataBinder() }.Deserialize(new MemoryStream(lBuffer)))
				{
					ListViewItem lItem = new ListViewItem(lUser.DisplayName);
					lItem.SubItems.Add(lUser.HasAdminRights ? "Yes" : "No");
					lItem.Tag = lUser;
					listViewUsers.Items.Add(lItem);
				}
			listViewUsers.EndUpdate();
			textBoxName.Text = "";
			checkBoxAdmin.Checked = false;
		}

		private void listViewUsers_SelectedIndexChanged(object sender, EventArgs e)
		{
			// With nothing selected the boxes keep their text, so clearing the selection from New
			// does not refill them here.
			if (listViewUsers.SelectedItems.Count == 0) return;
			SdlUser lUser = (SdlUser)listViewUsers.SelectedItems[0].Tag;
			textBoxName.Text = lUser.DisplayName;
			checkBoxAdmin.Checked = lUser.HasAdminRights;
		}

		private void buttonNew_Click(object sender, EventArgs e)
		{
			listViewUsers.SelectedItems.Clear();
			textBoxName.Text = "";
			checkBoxAdmin.Checked = false;
			textBoxName.Focus();
		}

		private void buttonSave_Click(object sender, EventArgs e)
		{
			string lName = textBoxName.Text.Trim();
			if (lName.Length == 0)
			{
				MessageBox.Show(this, "Please enter the employee's name !", "Lordalia", MessageBoxButtons.OK, MessageBoxIcon.Error);
				textBoxName.Focus();
				return;
			}
			// With no selection a new user gets UserID -1 and SyncStatus true; otherwise the
			// selected row's own SdlUser is edited in place and sent.
			SdlUser lUser = listViewUsers.SelectedItems.Count == 0 ? new SdlUser { UserID = -1, SyncStatus = true } : (SdlUser)listViewUsers.SelectedItems[0].Tag;
			lUser.DisplayName = lName;
			lUser.HasAdminRights = checkBoxAdmin.Checked;
			MemoryStream lStream = new MemoryStream();
			new BinaryFormatter().Serialize(lStream, lUser);
			// Reloading on success also clears both boxes.
			if (AppConfig.LITE2WEB.SaveUser(lStream.ToArray()))
				loadUsers();
			else
				MessageBox.Show(this, "Could not save " + lName + " !", "Lordalia", MessageBoxButtons.OK, MessageBoxIcon.Error);
		}
	}
}
