namespace ElteZo {
    partial class QuickBook {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code
        private void InitializeComponent() {
            this.labelNights = new System.Windows.Forms.Label();
            this.comboBoxNights = new System.Windows.Forms.ComboBox();
            this.dateTimePickerDepartureDate = new System.Windows.Forms.DateTimePicker();
            this.labelDeparture = new System.Windows.Forms.Label();
            this.dateTimePickerArrivalDate = new System.Windows.Forms.DateTimePicker();
            this.labelArrival = new System.Windows.Forms.Label();
            this.comboBoxRate = new System.Windows.Forms.ComboBox();
            this.checkBoxIsType = new System.Windows.Forms.CheckBox();
            this.buttonExit = new System.Windows.Forms.Button();
            this.buttonBook = new System.Windows.Forms.Button();
            this.labelRate = new System.Windows.Forms.Label();
            this.labelTotal = new System.Windows.Forms.Label();
            this.textBoxTotal = new System.Windows.Forms.TextBox();
            this.AvailDatagrid = new System.Windows.Forms.DataGrid();
            this.buttonCustom = new System.Windows.Forms.Button();
            this.buttonRefreshTotal = new System.Windows.Forms.Button();
            this.buttonQuote = new System.Windows.Forms.Button();
            this.buttonNewBookedBy = new System.Windows.Forms.Button();
            this.buttonMore = new System.Windows.Forms.Button();
            this.buttonChange = new System.Windows.Forms.Button();
            this.textBoxBookedBy = new System.Windows.Forms.TextBox();
            this.label20 = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.AvailDatagrid)).BeginInit();
            this.SuspendLayout();
            // 
            // labelNights
            // 
            this.labelNights.AutoSize = true;
            this.labelNights.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelNights.Location = new System.Drawing.Point(211, 41);
            this.labelNights.Name = "labelNights";
            this.labelNights.Size = new System.Drawing.Size(40, 13);
            this.labelNights.TabIndex = 29;
            this.labelNights.Text = "Nights:";
            // 
            // comboBoxNights
            // 
            this.comboBoxNights.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxNights.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.comboBoxNights.FormattingEnabled = true;
            this.comboBoxNights.Location = new System.Drawing.Point(257, 38);
            this.comboBoxNights.Name = "comboBoxNights";
            this.comboBoxNights.Size = new System.Drawing.Size(50, 21);
            this.comboBoxNights.TabIndex = 28;
            this.comboBoxNights.SelectedIndexChanged += new System.EventHandler(this.comboBoxNights_SelectedIndexChanged);
            // 
            // dateTimePickerDepartureDate
            // 
            this.dateTimePickerDepartureDate.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.dateTimePickerDepartureDate.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dateTimePickerDepartureDate.Location = new System.Drawing.Point(72, 38);
            this.dateTimePickerDepartureDate.Name = "dateTimePickerDepartureDate";
            this.dateTimePickerDepartureDate.Size = new System.Drawing.Size(133, 20);
            this.dateTimePickerDepartureDate.TabIndex = 27;
            this.dateTimePickerDepartureDate.ValueChanged += new System.EventHandler(this.dateTimePickerDepartureDate_ValueChanged);
            // 
            // labelDeparture
            // 
            this.labelDeparture.AutoSize = true;
            this.labelDeparture.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelDeparture.Location = new System.Drawing.Point(9, 41);
            this.labelDeparture.Name = "labelDeparture";
            this.labelDeparture.Size = new System.Drawing.Size(57, 13);
            this.labelDeparture.TabIndex = 26;
            this.labelDeparture.Text = "Departure:";
            this.labelDeparture.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // dateTimePickerArrivalDate
            // 
            this.dateTimePickerArrivalDate.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.dateTimePickerArrivalDate.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dateTimePickerArrivalDate.Location = new System.Drawing.Point(72, 12);
            this.dateTimePickerArrivalDate.Name = "dateTimePickerArrivalDate";
            this.dateTimePickerArrivalDate.Size = new System.Drawing.Size(133, 20);
            this.dateTimePickerArrivalDate.TabIndex = 25;
            this.dateTimePickerArrivalDate.ValueChanged += new System.EventHandler(this.dateTimePickerArrivalDate_ValueChanged);
            // 
            // labelArrival
            // 
            this.labelArrival.AutoSize = true;
            this.labelArrival.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelArrival.Location = new System.Drawing.Point(23, 15);
            this.labelArrival.Name = "labelArrival";
            this.labelArrival.Size = new System.Drawing.Size(39, 13);
            this.labelArrival.TabIndex = 24;
            this.labelArrival.Text = "Arrival:";
            this.labelArrival.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // comboBoxRate
            // 
            this.comboBoxRate.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.comboBoxRate.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxRate.FormattingEnabled = true;
            this.comboBoxRate.Location = new System.Drawing.Point(560, 39);
            this.comboBoxRate.Name = "comboBoxRate";
            this.comboBoxRate.Size = new System.Drawing.Size(133, 21);
            this.comboBoxRate.TabIndex = 38;
            this.comboBoxRate.SelectedIndexChanged += new System.EventHandler(this.comboBoxRate_SelectedIndexChanged);
            // 
            // checkBoxIsType
            // 
            this.checkBoxIsType.AutoSize = true;
            this.checkBoxIsType.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.checkBoxIsType.Checked = true;
            this.checkBoxIsType.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBoxIsType.Location = new System.Drawing.Point(221, 16);
            this.checkBoxIsType.Name = "checkBoxIsType";
            this.checkBoxIsType.Size = new System.Drawing.Size(86, 17);
            this.checkBoxIsType.TabIndex = 40;
            this.checkBoxIsType.Text = "View by type";
            this.checkBoxIsType.UseVisualStyleBackColor = true;
            this.checkBoxIsType.CheckedChanged += new System.EventHandler(this.buttonGetRooms_Click);
            // 
            // buttonExit
            // 
            this.buttonExit.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonExit.Location = new System.Drawing.Point(706, 437);
            this.buttonExit.Name = "buttonExit";
            this.buttonExit.Size = new System.Drawing.Size(76, 23);
            this.buttonExit.TabIndex = 42;
            this.buttonExit.Text = "Close";
            this.buttonExit.UseVisualStyleBackColor = true;
            this.buttonExit.Click += new System.EventHandler(this.buttonExit_Click);
            // 
            // buttonBook
            // 
            this.buttonBook.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.buttonBook.Location = new System.Drawing.Point(12, 410);
            this.buttonBook.Name = "buttonBook";
            this.buttonBook.Size = new System.Drawing.Size(107, 23);
            this.buttonBook.TabIndex = 44;
            this.buttonBook.Text = "Save Reservation";
            this.buttonBook.UseVisualStyleBackColor = true;
            this.buttonBook.Click += new System.EventHandler(this.buttonBook_Click);
            // 
            // labelRate
            // 
            this.labelRate.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.labelRate.AutoSize = true;
            this.labelRate.Location = new System.Drawing.Point(521, 42);
            this.labelRate.Name = "labelRate";
            this.labelRate.Size = new System.Drawing.Size(33, 13);
            this.labelRate.TabIndex = 47;
            this.labelRate.Text = "Rate:";
            this.labelRate.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // labelTotal
            // 
            this.labelTotal.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.labelTotal.AutoSize = true;
            this.labelTotal.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelTotal.Location = new System.Drawing.Point(623, 414);
            this.labelTotal.Name = "labelTotal";
            this.labelTotal.Size = new System.Drawing.Size(37, 13);
            this.labelTotal.TabIndex = 48;
            this.labelTotal.Text = "Total :";
            this.labelTotal.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // textBoxTotal
            // 
            this.textBoxTotal.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.textBoxTotal.Location = new System.Drawing.Point(666, 411);
            this.textBoxTotal.MaxLength = 2;
            this.textBoxTotal.Name = "textBoxTotal";
            this.textBoxTotal.ReadOnly = true;
            this.textBoxTotal.Size = new System.Drawing.Size(116, 20);
            this.textBoxTotal.TabIndex = 49;
            this.textBoxTotal.Text = "0";
            this.textBoxTotal.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // AvailDatagrid
            // 
            this.AvailDatagrid.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.AvailDatagrid.CaptionVisible = false;
            this.AvailDatagrid.DataMember = "";
            this.AvailDatagrid.HeaderForeColor = System.Drawing.SystemColors.ControlText;
            this.AvailDatagrid.Location = new System.Drawing.Point(12, 67);
            this.AvailDatagrid.Name = "AvailDatagrid";
            this.AvailDatagrid.Size = new System.Drawing.Size(770, 338);
            this.AvailDatagrid.TabIndex = 354;
            // 
            // buttonCustom
            // 
            this.buttonCustom.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonCustom.Location = new System.Drawing.Point(699, 39);
            this.buttonCustom.Name = "buttonCustom";
            this.buttonCustom.Size = new System.Drawing.Size(83, 23);
            this.buttonCustom.TabIndex = 355;
            this.buttonCustom.Text = "Custom Rate";
            this.buttonCustom.UseVisualStyleBackColor = true;
            this.buttonCustom.Click += new System.EventHandler(this.buttonCustom_Click);
            // 
            // buttonRefreshTotal
            // 
            this.buttonRefreshTotal.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonRefreshTotal.Location = new System.Drawing.Point(522, 410);
            this.buttonRefreshTotal.Name = "buttonRefreshTotal";
            this.buttonRefreshTotal.Size = new System.Drawing.Size(95, 23);
            this.buttonRefreshTotal.TabIndex = 356;
            this.buttonRefreshTotal.Text = "Refresh Totals";
            this.buttonRefreshTotal.UseVisualStyleBackColor = true;
            this.buttonRefreshTotal.Click += new System.EventHandler(this.buttonRefreshTotal_Click);
            // 
            // buttonQuote
            // 
            this.buttonQuote.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.buttonQuote.Location = new System.Drawing.Point(125, 410);
            this.buttonQuote.Name = "buttonQuote";
            this.buttonQuote.Size = new System.Drawing.Size(107, 23);
            this.buttonQuote.TabIndex = 357;
            this.buttonQuote.Text = "Generate Quote";
            this.buttonQuote.UseVisualStyleBackColor = true;
            this.buttonQuote.Click += new System.EventHandler(this.buttonQuote_Click);
            // 
            // buttonNewBookedBy
            // 
            this.buttonNewBookedBy.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonNewBookedBy.Location = new System.Drawing.Point(742, 9);
            this.buttonNewBookedBy.Name = "buttonNewBookedBy";
            this.buttonNewBookedBy.Size = new System.Drawing.Size(39, 23);
            this.buttonNewBookedBy.TabIndex = 361;
            this.buttonNewBookedBy.Text = "New";
            this.buttonNewBookedBy.UseVisualStyleBackColor = true;
            this.buttonNewBookedBy.Click += new System.EventHandler(this.buttonNewBookedBy_Click);
            // 
            // buttonMore
            // 
            this.buttonMore.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonMore.Enabled = false;
            this.buttonMore.Location = new System.Drawing.Point(696, 9);
            this.buttonMore.Name = "buttonMore";
            this.buttonMore.Size = new System.Drawing.Size(43, 23);
            this.buttonMore.TabIndex = 360;
            this.buttonMore.Text = "More";
            this.buttonMore.UseVisualStyleBackColor = true;
            this.buttonMore.Click += new System.EventHandler(this.buttonMore_Click);
            // 
            // buttonChange
            // 
            this.buttonChange.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonChange.Location = new System.Drawing.Point(637, 9);
            this.buttonChange.Name = "buttonChange";
            this.buttonChange.Size = new System.Drawing.Size(56, 23);
            this.buttonChange.TabIndex = 359;
            this.buttonChange.Text = "Change";
            this.buttonChange.UseVisualStyleBackColor = true;
            this.buttonChange.Click += new System.EventHandler(this.buttonChange_Click);
            // 
            // textBoxBookedBy
            // 
            this.textBoxBookedBy.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.textBoxBookedBy.Enabled = false;
            this.textBoxBookedBy.Location = new System.Drawing.Point(493, 10);
            this.textBoxBookedBy.Name = "textBoxBookedBy";
            this.textBoxBookedBy.Size = new System.Drawing.Size(140, 20);
            this.textBoxBookedBy.TabIndex = 358;
            this.textBoxBookedBy.Text = "<Guest>";
            // 
            // label20
            // 
            this.label20.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label20.AutoSize = true;
            this.label20.Location = new System.Drawing.Point(422, 13);
            this.label20.Name = "label20";
            this.label20.Size = new System.Drawing.Size(65, 13);
            this.label20.TabIndex = 362;
            this.label20.Text = "Booked By :";
            this.label20.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // QuickBook
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(794, 472);
            this.Controls.Add(this.buttonNewBookedBy);
            this.Controls.Add(this.buttonMore);
            this.Controls.Add(this.buttonChange);
            this.Controls.Add(this.textBoxBookedBy);
            this.Controls.Add(this.label20);
            this.Controls.Add(this.buttonQuote);
            this.Controls.Add(this.buttonRefreshTotal);
            this.Controls.Add(this.buttonCustom);
            this.Controls.Add(this.AvailDatagrid);
            this.Controls.Add(this.textBoxTotal);
            this.Controls.Add(this.labelTotal);
            this.Controls.Add(this.labelRate);
            this.Controls.Add(this.buttonBook);
            this.Controls.Add(this.buttonExit);
            this.Controls.Add(this.checkBoxIsType);
            this.Controls.Add(this.comboBoxRate);
            this.Controls.Add(this.labelNights);
            this.Controls.Add(this.comboBoxNights);
            this.Controls.Add(this.dateTimePickerDepartureDate);
            this.Controls.Add(this.labelDeparture);
            this.Controls.Add(this.dateTimePickerArrivalDate);
            this.Controls.Add(this.labelArrival);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "QuickBook";
            this.ShowIcon = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Quick Booking";
            this.Shown += new System.EventHandler(this.QuickBook_Shown);
            ((System.ComponentModel.ISupportInitialize)(this.AvailDatagrid)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion

        private System.Windows.Forms.Label labelNights;
        private System.Windows.Forms.ComboBox comboBoxNights;
        private System.Windows.Forms.DateTimePicker dateTimePickerDepartureDate;
        private System.Windows.Forms.Label labelDeparture;
        private System.Windows.Forms.DateTimePicker dateTimePickerArrivalDate;
        private System.Windows.Forms.Label labelArrival;
        private System.Windows.Forms.ComboBox comboBoxRate;
        private System.Windows.Forms.CheckBox checkBoxIsType;
        private System.Windows.Forms.Button buttonExit;
        private System.Windows.Forms.Button buttonBook;
        private System.Windows.Forms.Label labelRate;
        private System.Windows.Forms.Label labelTotal;
        private System.Windows.Forms.TextBox textBoxTotal;
        private System.Windows.Forms.DataGrid AvailDatagrid;
        private System.Windows.Forms.Button buttonCustom;
        private System.Windows.Forms.Button buttonRefreshTotal;
        private System.Windows.Forms.Button buttonQuote;
        private System.Windows.Forms.Button buttonNewBookedBy;
        private System.Windows.Forms.Button buttonMore;
        private System.Windows.Forms.Button buttonChange;
        private System.Windows.Forms.TextBox textBoxBookedBy;
        private System.Windows.Forms.Label label20;
    }
}
