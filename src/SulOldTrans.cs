/*
 * Shows a reservation's two payment slots and its extra products in a list, and on request turns
 * the payment rows into transactions sent to LITE2WEB. loadTrans runs from the constructor, fills
 * the list and stores a tranInfo in the Tag of each payment row only. buttonCreate_Click reads
 * those Tags and builds one SdlTransaction per payment from the reservation and the tag. It
 * serializes each transaction with BinaryFormatter and saves it with a tax percentage from
 * SdlCache.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using System.Runtime.Serialization.Formatters.Binary;
using System.IO;

namespace ElteZo
{
    public class SulOldTrans : Form
    {
        private SPMS2CRS.SdlReservation mRes = null;
        /// <summary>
        /// Values kept in a payment row's Tag, from which buttonCreate_Click builds that row's
        /// transaction.
        /// </summary>
        private struct tranInfo
        {
            public int PaymentTypeID;
            public DateTime BankDate;
            public decimal Amount;
        }

        public SulOldTrans(SPMS2CRS.SdlReservation pRes)
        {
            InitializeComponent();
            mRes = pRes;
            loadTrans();
        }



        /// <summary>
        /// "Credit Card" maps to 2, and every other text, including null, maps to 4.
        /// </summary>
        private int getPaymentTypeID(string pType)
        {
            if (pType == "Credit Card") return 2;
            return 4;
        }

        /// <summary>
        /// Leaves the list untouched when there is no reservation or its id is not positive. A
        /// payment slot is listed only when its amount is non-zero. Its quantity is shown as 1 and
        /// its amount with two decimals, so 150 is shown as 150.00.
        /// </summary>
        private void loadTrans()
        {
            if (mRes == null) return;
            if (mRes.Row_ReservationID<=0) return;
            listViewTrans.BeginUpdate();
            listViewTrans.Items.Clear();
            if (mRes.Payment1Amount != 0)
            {
                tranInfo ti = new tranInfo();
                ti.Amount = mRes.Payment1Amount;
                ti.BankDate = mRes.Payment1BankDate;
                ti.PaymentTypeID = getPaymentTypeID(mRes.Payment1Type);
                ListViewItem it = new ListViewItem(mRes.Payment1Type);
                it.SubItems.Add(mRes.Payment1BankDate.ToShortDateString());
                it.SubItems.Add(mRes.Payment1Amount.ToString("0.00"));
                it.SubItems.Add("1");
                it.Tag = ti;
                listViewTrans.Items.Add(it);
            }
            if (mRes.Payment2Amount != 0)
            {
                tranInfo ti = new tranInfo();
                ti.Amount = mRes.Payment2Amount;
                ti.BankDate = mRes.Payment2BankDate;
                ti.PaymentTypeID = getPaymentTypeID(mRes.Payment2Type);
                ListViewItem it = new ListViewItem(mRes.Payment2Type);
                it.SubItems.Add(mRes.Payment2BankDate.ToShortDateString());
                it.SubItems.Add(mRes.Payment2Amount.ToString("0.00"));
                it.SubItems.Add("1");
                it.Tag = ti;
                listViewTrans.Items.Add(it);
            }
            // Extra product rows get no Tag, so buttonCreate_Click skips them and they are only
            // displayed.
            if (mRes.ExtraProducts != null)
                foreach (SPMS2CRS.SdlExtraProduct product in mRes.ExtraProducts)
                {
                    ListViewItem it = new ListViewItem(product.Code + " (" + product.Type + ")");
                    it.SubItems.Add(product.EffectiveDate.ToShortDateString());
                    it.SubItems.Add(product.Price.ToString("0.00"));
                    it.SubItems.Add(product.Quantity.ToString());
                    listViewTrans.Items.Add(it);
                }
            listViewTrans.EndUpdate();
            // Create is enabled whenever the list has at least one row, even if every row is an
            // extra product.
            buttonCreate.Enabled = (listViewTrans.Items.Count > 0);
        }

        private void buttonClose_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// The button disables itself before the loop, and nothing in this form enables it again,
        /// so each form instance sends its payments at most once.
        /// </summary>
        private void buttonCreate_Click(object sender, EventArgs e)
        {
            if (!buttonCreate.Enabled) return;
            buttonCreate.Enabled = false;
            foreach (ListViewItem it in listViewTrans.Items)
            {
                if (it.Tag == null) continue;
                tranInfo ti = (tranInfo)it.Tag;
                SPMS2CRS.SdlTransaction tran = new SPMS2CRS.SdlTransaction();
                // Every transaction takes the reservation's arrival date as its effective date,
                // while the bank date comes from the payment slot.
                tran.DateEffective = mRes.DateArrival;
                tran.OnAccount = mRes.AccountPays();
                tran.UserID = SdlCache.ActiveUser.UserID;
                tran.ChannelID = SdlDefault.AppConfig.ChannelID;
                tran.VenueID = SdlDefault.AppConfig.ActiveVenueID;
                tran.Row_ReservationID = mRes.Row_ReservationID;
                tran.PaymentTypeID = ti.PaymentTypeID;
                tran.Comments = SPMS2CRS.SdlTransaction.GetPaymentTypeText(ti.PaymentTypeID);
                tran.BankDate = ti.BankDate;
                tran.UnitPrice = ti.Amount;
                tran.Amount = ti.Amount;
                // Each transaction is serialized on its own and sent in a separate call. The tax
                // percentage is computed from the completed transaction object.
                MemoryStream memoryStream = new MemoryStream();
                BinaryFormatter serializer = new BinaryFormatter();
                serializer.Serialize(memoryStream, tran);
                byte[] data = memoryStream.ToArray();
                memoryStream.Close();                                
                SdlDefault.AppConfig.LITE2WEB.SaveTransaction1(SdlCache.GetTaxPercentage(tran), tran.Row_ReservationID, data);
            }
        }

        /// <summary>
        /// Disposes the components container only on an explicit Dispose.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private System.Windows.Forms.Label ReasonLabel;
        private System.Windows.Forms.Button buttonCreate;
        private System.Windows.Forms.Button buttonClose;
        private System.Windows.Forms.ListView listViewTrans;
        private System.Windows.Forms.ColumnHeader columnHeader1;
        private System.Windows.Forms.ColumnHeader columnHeader2;
        private System.Windows.Forms.ColumnHeader columnHeader3;
        private System.Windows.Forms.ColumnHeader columnHeader4;
        private System.ComponentModel.IContainer components = null;

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SulOldTrans));
            this.ReasonLabel = new System.Windows.Forms.Label();
            this.buttonCreate = new System.Windows.Forms.Button();
            this.buttonClose = new System.Windows.Forms.Button();
            this.listViewTrans = new System.Windows.Forms.ListView();
            this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader2 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader3 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader4 = new System.Windows.Forms.ColumnHeader();
            this.SuspendLayout();
            // 
            // ReasonLabel
            // 
            resources.ApplyResources(this.ReasonLabel, "ReasonLabel");
            this.ReasonLabel.Name = "ReasonLabel";
            // 
            // buttonCreate
            // 
            resources.ApplyResources(this.buttonCreate, "buttonCreate");
            this.buttonCreate.Name = "buttonCreate";
            this.buttonCreate.UseVisualStyleBackColor = true;
            this.buttonCreate.Click += new System.EventHandler(this.buttonCreate_Click);
            // 
            // buttonClose
            // 
            resources.ApplyResources(this.buttonClose, "buttonClose");
            this.buttonClose.Name = "buttonClose";
            this.buttonClose.UseVisualStyleBackColor = true;
            this.buttonClose.Click += new System.EventHandler(this.buttonClose_Click);
            // 
            // listViewTrans
            // 
            resources.ApplyResources(this.listViewTrans, "listViewTrans");
            this.listViewTrans.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader1,
            this.columnHeader2,
            this.columnHeader3,
            this.columnHeader4});
            this.listViewTrans.FullRowSelect = true;
            this.listViewTrans.GridLines = true;
            this.listViewTrans.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
            this.listViewTrans.Name = "listViewTrans";
            this.listViewTrans.UseCompatibleStateImageBehavior = false;
            this.listViewTrans.View = System.Windows.Forms.View.Details;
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
            // SulOldTrans
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            resources.ApplyResources(this, "$this");
            this.ControlBox = false;
            this.Controls.Add(this.listViewTrans);
            this.Controls.Add(this.buttonClose);
            this.Controls.Add(this.buttonCreate);
            this.Controls.Add(this.ReasonLabel);
            this.Cursor = System.Windows.Forms.Cursors.Default;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "SulOldTrans";
            this.ShowInTaskbar = false;
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.ResumeLayout(false);

        }

        #endregion
    }
}
