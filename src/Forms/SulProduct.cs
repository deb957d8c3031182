/*
 * Lets the user choose an extra product to charge, with a date, quantity, unit price and an
 * editable description. The constructor lists cached products whose type is not accommodation and
 * belongs to no venue or to the active one. Choosing a product copies its description into the
 * box. OK checks the inputs and fills the Product object, which the caller reads after
 * DialogResult OK.
 */
using System;
using System.Windows.Forms;
using SdlDefault;
using SPMS2CRS;

namespace ElteZo
{
	/// <summary>
	///     Picks one of the venue's extra products to charge, with its date, quantity, unit price and description; Product holds the choice.
	/// </summary>
	public partial class SulProduct : Form
	{
		private const string ACCOMMODATION = "Accommodation";
		/// <summary>
		/// Created up front, so Product is never null, though it holds default values unless OK
		/// succeeded.
		/// </summary>
		private SdlExtraProduct mProduct = new SdlExtraProduct();

		public SulProduct(DateTime pDate)
		{
			InitializeComponent();
			dateTimePickerDate.Value = pDate.Date;
			if (SdlCache.Products != null)
				foreach (SdlProduct lProduct in SdlCache.Products)
				{
					SdlProductType lType = Array.Find(SdlCache.ProductTypes, t => t.ProductTypeID == lProduct.ProductTypeID);
					// A type VenueID of 0 or less counts as open to every venue; products whose
					// type is not found are skipped as well.
					if (lType == null || lType.Type == ACCOMMODATION || (lType.VenueID > 0 && lType.VenueID != AppConfig.ActiveVenueID)) continue;
					AppConfig.ComboBoxItem lItem = new AppConfig.ComboBoxItem();
					lItem.ID = lProduct.ProductID;
					lItem.DisplayText = lProduct.Code + " - " + lProduct.Description;
					comboBoxProduct.Items.Add(lItem);
				}
		}

		public SdlExtraProduct Product
		{
			get { return mProduct; }
		}

		private SdlProduct selectedProduct()
		{
			if (comboBoxProduct.SelectedItem == null) return null;
			int lID = ((AppConfig.ComboBoxItem)comboBoxProduct.SelectedItem).ID;
			// The combo item keeps only the ID, so the product is looked up again in the cache.
			return Array.Find(SdlCache.Products, p => p.ProductID == lID);
		}

		private void comboBoxProduct_SelectedIndexChanged(object sender, EventArgs e)
		{
			SdlProduct lProduct = selectedProduct();
			if (lProduct != null) textBoxDescription.Text = lProduct.Description;
		}

		private void buttonOK_Click(object sender, EventArgs e)
		{
			SdlProduct lProduct = selectedProduct();
			int lQuantity;
			decimal lPrice;
			if (lProduct == null)
			{
				MessageBox.Show(this, "Please select a product !", "Lordalia", MessageBoxButtons.OK, MessageBoxIcon.Hand);
				comboBoxProduct.Focus();
				return;
			}
			// The quantity must be from 1 to short.MaxValue, which is 32767.
			if (!int.TryParse(textBoxQuantity.Text, out lQuantity) || lQuantity <= 0 || lQuantity > short.MaxValue)
			{
				MessageBox.Show(this, "Please enter a quantity of at least 1 !", "Lordalia", MessageBoxButtons.OK, MessageBoxIcon.Hand);
				textBoxQuantity.Focus();
				return;
			}
			if (!decimal.TryParse(textBoxPrice.Text, out lPrice) || lPrice < 0)
			{
				MessageBox.Show(this, "Please enter the unit price !", "Lordalia", MessageBoxButtons.OK, MessageBoxIcon.Hand);
				textBoxPrice.Focus();
				return;
			}
			SdlProductType lType = Array.Find(SdlCache.ProductTypes, t => t.ProductTypeID == lProduct.ProductTypeID);
			mProduct.ProductID = lProduct.ProductID;
			mProduct.Code = lProduct.Code;
			mProduct.Type = lType.Type;
			// A blank description falls back to the product's own description.
			mProduct.Description = textBoxDescription.Text.Trim() == "" ? lProduct.Description : textBoxDescription.Text.Trim();
			mProduct.EffectiveDate = dateTimePickerDate.Value.Date;
			mProduct.Quantity = lQuantity;
			mProduct.Price = lPrice;
			DialogResult = DialogResult.OK;
			Close();
		}

		private void buttonCancel_Click(object sender, EventArgs e)
		{
			DialogResult = DialogResult.Cancel;
			Close();
		}
	}
}
