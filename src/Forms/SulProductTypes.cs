/*
 * Maintains the extra product types, meaning every cached type except Accommodation, and the
 * products under each. Picking a type loads its name, tax and levy flags and its products; picking
 * a product loads its code and description. The New buttons clear the fields so the matching Save
 * creates a record instead of updating the selected one. Each Save checks the name or code for
 * uniqueness, sends the serialized record, reloads the matching cache and refills the lists.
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
	///     The extra (non-accommodation) product types with their tax and levy flags, and the products of each: added, changed and saved.
	/// </summary>
	public partial class SulProductTypes : Form
	{
		private const string ACCOMMODATION = "Accommodation";

		public SulProductTypes()
		{
			InitializeComponent();
			// The levy boxes keep their designer text unless the cache names the levy.
			if (!String.IsNullOrEmpty(SdlCache.Levy1Name)) checkBoxLevy1.Text = "Apply " + SdlCache.Levy1Name;
			if (!String.IsNullOrEmpty(SdlCache.Levy2Name)) checkBoxLevy2.Text = "Apply " + SdlCache.Levy2Name;
			loadTypes("");
		}

		private SdlProductType selectedType()
		{
			if (listBoxTypes.SelectedItem == null) return null;
			int lID = ((AppConfig.ComboBoxItem)listBoxTypes.SelectedItem).ID;
			foreach (SdlProductType lType in SdlCache.ProductTypes)
				if (lType.ProductTypeID == lID) return lType;
			return null;
		}

		/// <summary>
		/// Refills the type list and reselects the type named pSelect, which is how a just-saved
		/// type stays selected; with no match, the edit fields are cleared.
		/// </summary>
		private void loadTypes(string pSelect)
		{
			listBoxTypes.Items.Clear();
			foreach (SdlProductType lType in SdlCache.ProductTypes)
			{
				if (lType.Type == ACCOMMODATION) continue;
				AppConfig.ComboBoxItem lItem = new AppConfig.ComboBoxItem();
				lItem.ID = lType.ProductTypeID;
				lItem.DisplayText = lType.Type;
				listBoxTypes.Items.Add(lItem);
				// Setting SelectedItem runs the selection handler, which loads that type's fields
				// and products.
				if (lType.Type == pSelect) listBoxTypes.SelectedItem = lItem;
			}
			if (listBoxTypes.SelectedItem == null) clearType();
		}

		private void clearType()
		{
			textBoxType.Text = "";
			// A new type starts taxed exactly when tax is in use, with both levies off.
			checkBoxTaxed.Checked = SdlCache.UseTax;
			checkBoxLevy1.Checked = checkBoxLevy2.Checked = false;
			// With no type selected, this empties the product list.
			loadProducts();
		}

		private void loadProducts()
		{
			SdlProductType lType = selectedType();
			listViewProducts.BeginUpdate();
			listViewProducts.Items.Clear();
			if (lType != null && SdlCache.Products != null)
				foreach (SdlProduct lProduct in SdlCache.Products)
					if (lProduct.ProductTypeID == lType.ProductTypeID)
					{
						ListViewItem lItem = new ListViewItem(lProduct.Code);
						lItem.SubItems.Add(lProduct.Description);
						lItem.Tag = lProduct;
						listViewProducts.Items.Add(lItem);
					}
			listViewProducts.EndUpdate();
			// The product fields are cleared on every reload, so after saving a product the boxes
			// are empty again.
			textBoxCode.Text = textBoxDescription.Text = "";
		}

		private void listBoxTypes_SelectedIndexChanged(object sender, EventArgs e)
		{
			SdlProductType lType = selectedType();
			if (lType == null) return;
			textBoxType.Text = lType.Type;
			checkBoxTaxed.Checked = lType.Taxed;
			checkBoxLevy1.Checked = lType.Levy1Applied;
			checkBoxLevy2.Checked = lType.Levy2Applied;
			loadProducts();
		}

		private void buttonNewType_Click(object sender, EventArgs e)
		{
			listBoxTypes.ClearSelected();
			clearType();
			textBoxType.Focus();
		}

		private void buttonSaveType_Click(object sender, EventArgs e)
		{
			SdlProductType lOld = selectedType();
			string lName = textBoxType.Text.Trim();
			// The name Accommodation is refused in any letter case, since that type is hidden here
			// and kept for room types.
			if (lName.Length == 0 || String.Compare(lName, ACCOMMODATION, true) == 0)
			{
				MessageBox.Show(this, lName.Length == 0 ? "Please enter the product type's name !" : ACCOMMODATION + " is kept for room types, please choose another name !", "Lordalia", MessageBoxButtons.OK, MessageBoxIcon.Error);
				textBoxType.Focus();
				return;
			}
			// Duplicates are checked against the listed types only, ignoring case and the type
			// being edited; Accommodation types are not listed and were already refused above.
			foreach (AppConfig.ComboBoxItem lItem in listBoxTypes.Items)
				if ((lOld == null || lItem.ID != lOld.ProductTypeID) && String.Compare(lItem.DisplayText, lName, true) == 0)
				{
					MessageBox.Show(this, "The product type " + lName + " already exists !", "Lordalia", MessageBoxButtons.OK, MessageBoxIcon.Error);
					return;
				}
			SdlProductType lType = new SdlProductType();
			// A new type gets ID -1 with the current channel and venue; an edited type keeps its
			// own ID, channel and venue.
			lType.ProductTypeID = lOld == null ? -1 : lOld.ProductTypeID;
			lType.ChannelID = lOld == null ? AppConfig.ChannelID : lOld.ChannelID;
			lType.VenueID = lOld == null ? AppConfig.ActiveVenueID : lOld.VenueID;
			lType.Type = lName;
			lType.Taxed = checkBoxTaxed.Checked;
			lType.Levy1Applied = checkBoxLevy1.Checked;
			lType.Levy2Applied = checkBoxLevy2.Checked;
			MemoryStream lStream = new MemoryStream();
			new BinaryFormatter().Serialize(lStream, lType);
			if (AppConfig.LITE2WEB.SaveProductType(lStream.ToArray()))
			{
				SdlCache.ReloadProductTypes();
				loadTypes(lName);
			}
			else
				MessageBox.Show(this, "Could not save the product type !", "Lordalia", MessageBoxButtons.OK, MessageBoxIcon.Error);
		}

		private void listViewProducts_SelectedIndexChanged(object sender, EventArgs e)
		{
			if (listViewProducts.SelectedItems.Count == 0) return;
			SdlProduct lProduct = (SdlProduct)listViewProducts.SelectedItems[0].Tag;
			textBoxCode.Text = lProduct.Code;
			textBoxDescription.Text = lProduct.Description;
		}

		private void buttonNewProduct_Click(object sender, EventArgs e)
		{
			// Clearing the product selection makes the next product Save create a new product.
			listViewProducts.SelectedItems.Clear();
			textBoxCode.Text = textBoxDescription.Text = "";
			textBoxCode.Focus();
		}

		private void buttonSaveProduct_Click(object sender, EventArgs e)
		{
			SdlProductType lType = selectedType();
			// With a product selected, Save updates it; otherwise it makes a new one with ID -1.
			SdlProduct lOld = listViewProducts.SelectedItems.Count == 0 ? null : (SdlProduct)listViewProducts.SelectedItems[0].Tag;
			string lCode = textBoxCode.Text.Trim();
			if (lType == null)
			{
				MessageBox.Show(this, "Please select the product type first !", "Lordalia", MessageBoxButtons.OK, MessageBoxIcon.Error);
				return;
			}
			if (lCode.Length == 0)
			{
				MessageBox.Show(this, "Please enter the product's code !", "Lordalia", MessageBoxButtons.OK, MessageBoxIcon.Error);
				textBoxCode.Focus();
				return;
			}
			// Codes must be unique, ignoring case, across all cached products and not only those
			// of this type.
			if (SdlCache.Products != null)
				foreach (SdlProduct lOther in SdlCache.Products)
					if ((lOld == null || lOther.ProductID != lOld.ProductID) && String.Compare(lOther.Code, lCode, true) == 0)
					{
						MessageBox.Show(this, "The product " + lCode + " already exists !", "Lordalia", MessageBoxButtons.OK, MessageBoxIcon.Error);
						return;
					}
			SdlProduct lProduct = new SdlProduct();
			lProduct.ProductID = lOld == null ? -1 : lOld.ProductID;
			lProduct.ProductTypeID = lType.ProductTypeID;
			lProduct.Code = lCode;
			lProduct.Description = textBoxDescription.Text.Trim();
			MemoryStream lStream = new MemoryStream();
			new BinaryFormatter().Serialize(lStream, lProduct);
			if (AppConfig.LITE2WEB.SaveProduct(lStream.ToArray()))
			{
				SdlCache.ReloadProducts();
				loadProducts();
			}
			else
				MessageBox.Show(this, "Could not save the product !", "Lordalia", MessageBoxButtons.OK, MessageBoxIcon.Error);
		}
	}
}
