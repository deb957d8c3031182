using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace ElteZo
{
    public partial class SulReservationForm : Form
    {
        private void InitializeComponent()
        {
            this.listView1 = new System.Windows.Forms.ListView();
            this.columnHeader10 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader2 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader3 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader4 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader5 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader6 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader7 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader8 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader9 = new System.Windows.Forms.ColumnHeader();
            this.buttonAddGuest = new Button();
            this.GuestGroupBox = new System.Windows.Forms.GroupBox();
            this.SurveyButton = new Button();
            this.comboBoxContactText2 = new ComboBox();
            this.comboBoxContacText1 = new ComboBox();
            this.label32 = new Label();
            this.labelContactText2 = new Label();
            this.labelContactText1 = new Label();
            this.comboBoxNationality = new ComboBox();
            this.label28 = new Label();
            this.dateTimePickerDateOfBirth = new DateTimePicker();
            this.label26 = new Label();
            this.buttonDeleteContact = new Button();
            this.buttonMoreContactDetails = new Button();
            this.buttonClose = new Button();
            this.buttonSave_Close = new Button();
            this.label1 = new Label();
            this.textBoxFolioNr = new TextBox();
            this.label2 = new Label();
            this.textBoxWebRef = new TextBox();
            this.label3 = new Label();
            this.textBoxRoom = new TextBox();
            this.label6 = new Label();
            this.dateTimePickerArival_Date = new DateTimePicker();
            this.label7 = new Label();
            this.dateTimePickerDepartureDate = new DateTimePicker();
            this.labelAdults = new Label();
            this.textBoxAdults = new TextBox();
            this.labelChild1 = new Label();
            this.textBoxChild1 = new TextBox();
            this.labelChild2 = new Label();
            this.textBoxChild2 = new TextBox();
            this.labelChild3 = new Label();
            this.textBoxChild3 = new TextBox();
            this.label12 = new Label();
            this.label13 = new Label();
            this.dateTimePickerETA = new DateTimePicker();
            this.dateTimePickerETD = new DateTimePicker();
            this.label14 = new Label();
            this.textBoxNights = new TextBox();
            this.buttonSave = new Button();
            this.textBoxReMarks = new TextBox();
            this.labelRemarks = new Label();
            this.labelPmsFolio = new Label();
            this.textBoxPMSFolioNR = new TextBox();
            this.comboBoxReservationStatus = new ComboBox();
            this.textBoxUnitPrice = new TextBox();
            this.label8 = new Label();
            this.textBoxChildAge13to17 = new TextBox();
            this.textBoxChildAge7to12Rate = new TextBox();
            this.textBoxChildAge0to7Rate = new TextBox();
            this.textBoxExtraAdultRate = new TextBox();
            this.textBoxSharingAdultRate = new TextBox();
            this.textBoxSingleAdultRate = new TextBox();
            this.labelRateChild3 = new Label();
            this.labelRateChild2 = new Label();
            this.labelRateChild1 = new Label();
            this.label22 = new Label();
            this.label21 = new Label();
            this.label19 = new Label();
            this.textBoxGuestBalance = new TextBox();
            this.label17 = new Label();
            this.groupBoxFolios = new GroupBox();
            this.textBoxCRSGroupFolio = new TextBox();
            this.label9 = new Label();
            this.label33 = new Label();
            this.textBoxVoucherNr = new TextBox();
            this.label34 = new Label();
            this.textBoxInternationalTouringOperator = new TextBox();
            this.label35 = new Label();
            this.label36 = new Label();
            this.textBoxCreatedBy = new TextBox();
            this.label37 = new Label();
            this.buttonCancelReservation = new Button();
            this.textBoxdatecreatedOn = new TextBox();
            this.labelGroupName = new Label();
            this.buttonGroup = new Button();
            this.WordButton = new Button();
            this.textBoxPayBy = new TextBox();
            this.buttonNewBookedByContactPerson = new Button();
            this.buttonNewBookedBy = new Button();
            this.label5 = new Label();
            this.buttonChangePayBy = new Button();
            this.buttonContactMore = new Button();
            this.buttonContactChange = new Button();
            this.buttonMore = new Button();
            this.buttonChange = new Button();
            this.textBoxTelephoneNR = new TextBox();
            this.label10 = new Label();
            this.textBoxContactPerson = new TextBox();
            this.label15 = new Label();
            this.textBoxBookedBy = new TextBox();
            this.label20 = new Label();
            this.buttonRemoveTran = new Button();
            this.buttonEditTran = new Button();
            this.buttonAddCharge = new Button();
            this.listViewCharges = new System.Windows.Forms.ListView();
            this.columnHeader12 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader16 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader17 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader18 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader13 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader11 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader14 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader15 = new System.Windows.Forms.ColumnHeader();
            this.columnHeaderExclTax = new System.Windows.Forms.ColumnHeader();
            this.columnHeaderTax = new System.Windows.Forms.ColumnHeader();
            this.columnHeaderLevy1 = new System.Windows.Forms.ColumnHeader();
            this.columnHeaderLevy2 = new System.Windows.Forms.ColumnHeader();
            this.RemSizeButton = new Button();
            this.buttonChangeOperator = new Button();
            this.buttonClearOperator = new Button();
            this.comboBoxReferral = new ComboBox();
            this.buttonNewOperator = new Button();
            this.groupBoxAccounts = new GroupBox();
            this.listViewAccounts = new System.Windows.Forms.ListView();
            this.columnHeader20 = new System.Windows.Forms.ColumnHeader();
            this.buttonInvoiceTrans = new Button();
            this.buttonAddAccom = new Button();
            this.groupBoxRates = new GroupBox();
            this.buttonAddPayment = new Button();
            this.buttonWriteoffBalance = new Button();
            this.textBoxAccountBalance = new TextBox();
            this.label4 = new Label();
            this.buttonPayComms = new Button();
            this.buttonProFormaTrans = new Button();
            this.buttonInvoices = new Button();
            this.buttonResizeTran = new Button();
            this.checkBoxDisplayAllTrans = new CheckBox();
            this.comboBoxRate = new ComboBox();
            this.checkBoxEntireGroup = new CheckBox();
            this.groupBox1 = new GroupBox();
            this.radioButtonMembersPays = new RadioButton();
            this.buttonChangeGroupAllocation = new Button();
            this.radioButtonMasterPays = new RadioButton();
            this.groupBox2 = new GroupBox();
            this.NoMoveCheckBox = new CheckBox();
            this.buttonHistoryTrans = new Button();
            this.buttonUnlock = new Button();
            this.buttonMoreInfo = new Button();
            this.labelDepositDue = new Label();
            this.textBoxDepositDue = new TextBox();
            this.groupBoxDeposits = new GroupBox();
            this.buttonCalculateDeposit = new Button();
            this.textBoxDepositPerc = new TextBox();
            this.labelDepositPerc = new Label();

            this.GuestGroupBox.SuspendLayout();
            this.groupBoxFolios.SuspendLayout();
            this.groupBoxAccounts.SuspendLayout();
            this.groupBoxRates.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.groupBoxDeposits.SuspendLayout();
            this.SuspendLayout();
            // 
            // listView1
            // 
            this.listView1.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Left
            | AnchorStyles.Right)));
            this.listView1.CheckBoxes = true;
            this.listView1.Columns.AddRange(new ColumnHeader[] {
            this.columnHeader10,
            this.columnHeader1,
            this.columnHeader2,
            this.columnHeader3,
            this.columnHeader4,
            this.columnHeader5,
            this.columnHeader6,
            this.columnHeader7,
            this.columnHeader8,
            this.columnHeader9});
            this.listView1.Font = new Font("Microsoft Sans Serif", 8.25f, ((FontStyle)((FontStyle.Regular))), GraphicsUnit.Point, ((byte)(0)));
            this.listView1.FullRowSelect = true;
            this.listView1.GridLines = true;
            this.listView1.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
            this.listView1.HideSelection = false;
            this.listView1.Location = new Point(60, 15);
            this.listView1.MultiSelect = false;
            this.listView1.Name = "listView1";
            this.listView1.Size = new Size(872, 88);
            this.listView1.TabIndex = 2;
            this.listView1.UseCompatibleStateImageBehavior = false;
            this.listView1.View = System.Windows.Forms.View.Details;
            this.listView1.ItemChecked += new ItemCheckedEventHandler(this.listView1_ItemChecked);
            this.listView1.SelectedIndexChanged += new EventHandler(this.listView1_SelectedIndexChanged);
            this.listView1.MouseDoubleClick += new MouseEventHandler(this.listView1_MouseDoubleClick);
            // 
            // columnHeader10
            // 
            this.columnHeader10.Text = "Main";
            this.columnHeader10.Width = 41;
            // 
            // columnHeader1
            // 
            this.columnHeader1.Text = "Title";
            // 
            // columnHeader2
            // 
            this.columnHeader2.Text = "First name";
            this.columnHeader2.Width = 100;
            // 
            // columnHeader3
            // 
            this.columnHeader3.Text = "Last name";
            this.columnHeader3.Width = 100;
            // 
            // columnHeader4
            // 
            this.columnHeader4.Text = "E - mail";
            this.columnHeader4.Width = 100;
            // 
            // columnHeader5
            // 
            this.columnHeader5.Text = "Tel no.";
            this.columnHeader5.Width = 100;
            // 
            // columnHeader6
            // 
            this.columnHeader6.Text = "Mobile no";
            this.columnHeader6.Width = 100;
            // 
            // columnHeader7
            // 
            this.columnHeader7.Text = "Fax nr. (w)";
            this.columnHeader7.Width = 100;
            // 
            // columnHeader8
            // 
            this.columnHeader8.Text = "Blacklist";
            // 
            // columnHeader9
            // 
            this.columnHeader9.Text = "Car Reg";
            this.columnHeader9.Width = 103;
            // 
            // buttonAddGuest
            // 
            this.buttonAddGuest.Font = new Font("Microsoft Sans Serif", 8.25f, ((FontStyle)((FontStyle.Regular))), GraphicsUnit.Point, ((byte)(0)));
            this.buttonAddGuest.Location = new Point(3, 15);
            this.buttonAddGuest.Name = "buttonAddGuest";
            this.buttonAddGuest.Size = new Size(54, 23);
            this.buttonAddGuest.TabIndex = 12;
            this.buttonAddGuest.Text = "Add";
            this.buttonAddGuest.UseVisualStyleBackColor = true;
            this.buttonAddGuest.Click += new EventHandler(this.buttonAddGuest_Click);
            // 
            // GuestGroupBox
            // 
            this.GuestGroupBox.Anchor = ((AnchorStyles)(AnchorStyles.Bottom));
            this.GuestGroupBox.BackColor = Color.Khaki;
            this.GuestGroupBox.Controls.Add(this.SurveyButton);
            this.GuestGroupBox.Controls.Add(this.comboBoxContactText2);
            this.GuestGroupBox.Controls.Add(this.comboBoxContacText1);
            this.GuestGroupBox.Controls.Add(this.label32);
            this.GuestGroupBox.Controls.Add(this.labelContactText2);
            this.GuestGroupBox.Controls.Add(this.labelContactText1);
            this.GuestGroupBox.Controls.Add(this.comboBoxNationality);
            this.GuestGroupBox.Controls.Add(this.label28);
            this.GuestGroupBox.Controls.Add(this.dateTimePickerDateOfBirth);
            this.GuestGroupBox.Controls.Add(this.label26);
            this.GuestGroupBox.Controls.Add(this.buttonDeleteContact);
            this.GuestGroupBox.Controls.Add(this.buttonMoreContactDetails);
            this.GuestGroupBox.Controls.Add(this.listView1);
            this.GuestGroupBox.Controls.Add(this.buttonAddGuest);
            this.GuestGroupBox.Font = new Font("Microsoft Sans Serif", 8.25f, ((FontStyle)((FontStyle.Bold))), GraphicsUnit.Point, ((byte)(0)));
            this.GuestGroupBox.Location = new Point(12, 279);
            this.GuestGroupBox.Name = "GuestGroupBox";
            this.GuestGroupBox.Size = new Size(938, 137);
            this.GuestGroupBox.TabIndex = 33;
            this.GuestGroupBox.TabStop = false;
            this.GuestGroupBox.Text = "Guests";
            // 
            // SurveyButton
            // 
            this.SurveyButton.Font = new Font("Microsoft Sans Serif", 8.25f, ((FontStyle)((FontStyle.Regular))), GraphicsUnit.Point, ((byte)(0)));
            this.SurveyButton.Location = new Point(3, 81);
            this.SurveyButton.Name = "SurveyButton";
            this.SurveyButton.Size = new Size(54, 23);
            this.SurveyButton.TabIndex = 57;
            this.SurveyButton.Text = "Survey";
            this.SurveyButton.UseVisualStyleBackColor = true;
            this.SurveyButton.Visible = false;
            this.SurveyButton.Click += new EventHandler(SurveyButton_Click);
            // 
            // comboBoxContactText2
            // 
            this.comboBoxContactText2.DropDownStyle = ComboBoxStyle.DropDownList;
            this.comboBoxContactText2.Font = new Font("Microsoft Sans Serif", 8.25f, ((FontStyle)((FontStyle.Regular))), GraphicsUnit.Point, ((byte)(0)));
            this.comboBoxContactText2.FormattingEnabled = true;
            this.comboBoxContactText2.Location = new Point(782, 109);
            this.comboBoxContactText2.Name = "comboBoxContactText2";
            this.comboBoxContactText2.Size = new Size(150, 21);
            this.comboBoxContactText2.TabIndex = 56;
            this.comboBoxContactText2.SelectionChangeCommitted += new EventHandler(this.comboBoxContactText2_SelectionChangeCommitted);
            // 
            // comboBoxContacText1
            // 
            this.comboBoxContacText1.DropDownStyle = ComboBoxStyle.DropDownList;
            this.comboBoxContacText1.Font = new Font("Microsoft Sans Serif", 8.25f, ((FontStyle)((FontStyle.Regular))), GraphicsUnit.Point, ((byte)(0)));
            this.comboBoxContacText1.FormattingEnabled = true;
            this.comboBoxContacText1.Location = new Point(508, 109);
            this.comboBoxContacText1.Name = "comboBoxContacText1";
            this.comboBoxContacText1.Size = new Size(150, 21);
            this.comboBoxContacText1.TabIndex = 55;
            this.comboBoxContacText1.SelectionChangeCommitted += new EventHandler(this.comboBoxContacText1_SelectionChangeCommitted);
            // 
            // label32
            // 
            this.label32.AutoSize = true;
            this.label32.Location = new Point(497, -16);
            this.label32.Name = "label32";
            this.label32.Size = new Size(73, 13);
            this.label32.TabIndex = 54;
            this.label32.Text = "Voucher nr:";
            // 
            // labelContactText2
            // 
            this.labelContactText2.Font = new Font("Microsoft Sans Serif", 8.25f, ((FontStyle)((FontStyle.Regular))), GraphicsUnit.Point, ((byte)(0)));
            this.labelContactText2.Location = new Point(666, 112);
            this.labelContactText2.Name = "labelContactText2";
            this.labelContactText2.Size = new Size(110, 13);
            this.labelContactText2.TabIndex = 16;
            this.labelContactText2.Text = "Contact Text2 :";
            this.labelContactText2.TextAlign = ContentAlignment.MiddleRight;
            // 
            // labelContactText1
            // 
            this.labelContactText1.Font = new Font("Microsoft Sans Serif", 8.25f, ((FontStyle)((FontStyle.Regular))), GraphicsUnit.Point, ((byte)(0)));
            this.labelContactText1.Location = new Point(392, 112);
            this.labelContactText1.Name = "labelContactText1";
            this.labelContactText1.Size = new Size(110, 13);
            this.labelContactText1.TabIndex = 14;
            this.labelContactText1.Text = "Contact Text1:";
            this.labelContactText1.TextAlign = ContentAlignment.MiddleRight;
            // 
            // comboBoxNationality
            // 
            this.comboBoxNationality.DropDownStyle = ComboBoxStyle.DropDownList;
            this.comboBoxNationality.Font = new Font("Microsoft Sans Serif", 8.25f, ((FontStyle)((FontStyle.Regular))), GraphicsUnit.Point, ((byte)(0)));
            this.comboBoxNationality.FormattingEnabled = true;
            this.comboBoxNationality.Location = new Point(265, 109);
            this.comboBoxNationality.Name = "comboBoxNationality";
            this.comboBoxNationality.Size = new Size(121, 21);
            this.comboBoxNationality.TabIndex = 17;
            this.comboBoxNationality.SelectionChangeCommitted += new EventHandler(this.comboBoxNationality_SelectionChangeCommitted);
            // 
            // label28
            // 
            this.label28.AutoSize = true;
            this.label28.Font = new Font("Microsoft Sans Serif", 8.25f, ((FontStyle)((FontStyle.Regular))), GraphicsUnit.Point, ((byte)(0)));
            this.label28.Location = new Point(200, 112);
            this.label28.Name = "label28";
            this.label28.Size = new Size(59, 13);
            this.label28.TabIndex = 10;
            this.label28.Text = "Nationality:";
            this.label28.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // dateTimePickerDateOfBirth
            // 
            this.dateTimePickerDateOfBirth.Checked = false;
            this.dateTimePickerDateOfBirth.Font = new Font("Microsoft Sans Serif", 8.25f, ((FontStyle)((FontStyle.Regular))), GraphicsUnit.Point, ((byte)(0)));
            this.dateTimePickerDateOfBirth.Location = new Point(60, 109);
            this.dateTimePickerDateOfBirth.Name = "dateTimePickerDateOfBirth";
            this.dateTimePickerDateOfBirth.ShowCheckBox = true;
            this.dateTimePickerDateOfBirth.Size = new Size(134, 20);
            this.dateTimePickerDateOfBirth.TabIndex = 15;
            this.dateTimePickerDateOfBirth.ValueChanged += new EventHandler(this.dateTimePickerDateOfBirth_ValueChanged);
            this.dateTimePickerDateOfBirth.Enter += new EventHandler(this.dateTimePicker_Enter);
            // 
            // label26
            // 
            this.label26.AutoSize = true;
            this.label26.Font = new Font("Microsoft Sans Serif", 8.25f, ((FontStyle)((FontStyle.Regular))), GraphicsUnit.Point, ((byte)(0)));
            this.label26.Location = new Point(6, 112);
            this.label26.Name = "label26";
            this.label26.Size = new Size(48, 13);
            this.label26.TabIndex = 6;
            this.label26.Text = "Birthday:";
            this.label26.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // buttonDeleteContact
            // 
            this.buttonDeleteContact.Font = new Font("Microsoft Sans Serif", 8.25f, ((FontStyle)((FontStyle.Regular))), GraphicsUnit.Point, ((byte)(0)));
            this.buttonDeleteContact.Location = new Point(3, 59);
            this.buttonDeleteContact.Name = "buttonDeleteContact";
            this.buttonDeleteContact.Size = new Size(54, 23);
            this.buttonDeleteContact.TabIndex = 14;
            this.buttonDeleteContact.Text = "Delete";
            this.buttonDeleteContact.UseVisualStyleBackColor = true;
            this.buttonDeleteContact.Click += new EventHandler(this.buttonDeleteContact_Click);
            // 
            // buttonMoreContactDetails
            // 
            this.buttonMoreContactDetails.Font = new Font("Microsoft Sans Serif", 8.25f, ((FontStyle)((FontStyle.Regular))), GraphicsUnit.Point, ((byte)(0)));
            this.buttonMoreContactDetails.Location = new Point(3, 37);
            this.buttonMoreContactDetails.Name = "buttonMoreContactDetails";
            this.buttonMoreContactDetails.Size = new Size(54, 23);
            this.buttonMoreContactDetails.TabIndex = 13;
            this.buttonMoreContactDetails.Text = "Change";
            this.buttonMoreContactDetails.UseVisualStyleBackColor = true;
            this.buttonMoreContactDetails.Click += new EventHandler(this.buttonMoreContactDetails_Click);
            // 
            // buttonClose
            // 
            this.buttonClose.Anchor = ((AnchorStyles)((AnchorStyles.Bottom)));
            this.buttonClose.DialogResult = System.Windows.Forms.DialogResult.Abort;
            this.buttonClose.Location = new Point(870, 658);
            this.buttonClose.Name = "buttonClose";
            this.buttonClose.Size = new Size(80, 23);
            this.buttonClose.TabIndex = 51;
            this.buttonClose.Text = "Close";
            this.buttonClose.UseVisualStyleBackColor = true;
            this.buttonClose.Click += new EventHandler(this.buttonClose_Click);
            // 
            // buttonSave_Close
            // 
            this.buttonSave_Close.Anchor = ((AnchorStyles)((AnchorStyles.Bottom)));
            this.buttonSave_Close.Location = new Point(870, 629);
            this.buttonSave_Close.Name = "buttonSave_Close";
            this.buttonSave_Close.Size = new Size(80, 23);
            this.buttonSave_Close.TabIndex = 50;
            this.buttonSave_Close.Text = "Save && Close";
            this.buttonSave_Close.UseVisualStyleBackColor = true;
            this.buttonSave_Close.Click += new EventHandler(this.buttonSave_Close_Click);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new Font("Microsoft Sans Serif", 8.25f, ((FontStyle)((FontStyle.Regular))), GraphicsUnit.Point, ((byte)(0)));
            this.label1.Location = new Point(4, 22);
            this.label1.Name = "label1";
            this.label1.Size = new Size(35, 13);
            this.label1.TabIndex = 8;
            this.label1.Text = "Folio :";
            // 
            // textBoxFolioNr
            // 
            this.textBoxFolioNr.BackColor = Color.White;
            this.textBoxFolioNr.Enabled = false;
            this.textBoxFolioNr.Font = new Font("Microsoft Sans Serif", 8.25f, ((FontStyle)((FontStyle.Regular))), GraphicsUnit.Point, ((byte)(0)));
            this.textBoxFolioNr.Location = new Point(45, 19);
            this.textBoxFolioNr.Name = "textBoxFolioNr";
            this.textBoxFolioNr.ReadOnly = true;
            this.textBoxFolioNr.Size = new Size(80, 20);
            this.textBoxFolioNr.TabIndex = 9;
            this.textBoxFolioNr.TabStop = false;
            // 
            // label2
            // 
            this.label2.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Right)));
            this.label2.AutoSize = true;
            this.label2.Font = new Font("Microsoft Sans Serif", 8.25f, ((FontStyle)((FontStyle.Regular))), GraphicsUnit.Point, ((byte)(0)));
            this.label2.Location = new Point(441, 22);
            this.label2.Name = "label2";
            this.label2.Size = new Size(63, 13);
            this.label2.TabIndex = 10;
            this.label2.Text = "Online Ref :";
            // 
            // textBoxWebRef
            // 
            this.textBoxWebRef.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Right)));
            this.textBoxWebRef.BackColor = Color.White;
            this.textBoxWebRef.Enabled = false;
            this.textBoxWebRef.Font = new Font("Microsoft Sans Serif", 8.25f, ((FontStyle)((FontStyle.Regular))), GraphicsUnit.Point, ((byte)(0)));
            this.textBoxWebRef.Location = new Point(510, 19);
            this.textBoxWebRef.Name = "textBoxWebRef";
            this.textBoxWebRef.ReadOnly = true;
            this.textBoxWebRef.Size = new Size(173, 20);
            this.textBoxWebRef.TabIndex = 11;
            this.textBoxWebRef.TabStop = false;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new Point(12, 62);
            this.label3.Name = "label3";
            this.label3.Size = new Size(86, 13);
            this.label3.TabIndex = 12;
            this.label3.Text = "Room / Product:";
            // 
            // textBoxRoom
            // 
            this.textBoxRoom.BackColor = Color.White;
            this.textBoxRoom.Enabled = false;
            this.textBoxRoom.Location = new Point(104, 59);
            this.textBoxRoom.Name = "textBoxRoom";
            this.textBoxRoom.Size = new Size(155, 20);
            this.textBoxRoom.TabIndex = 13;
            this.textBoxRoom.TabStop = false;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new Point(35, 86);
            this.label6.Name = "label6";
            this.label6.Size = new Size(63, 13);
            this.label6.TabIndex = 18;
            this.label6.Text = "Arrival date:";
            // 
            // dateTimePickerArival_Date
            // 
            this.dateTimePickerArival_Date.Location = new Point(104, 83);
            this.dateTimePickerArival_Date.Name = "dateTimePickerArival_Date";
            this.dateTimePickerArival_Date.Size = new Size(133, 20);
            this.dateTimePickerArival_Date.TabIndex = 0;
            this.dateTimePickerArival_Date.ValueChanged += new EventHandler(this.dateTimePickerArival_Date_ValueChanged);
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new Point(17, 111);
            this.label7.Name = "label7";
            this.label7.Size = new Size(81, 13);
            this.label7.TabIndex = 20;
            this.label7.Text = "Departure date:";
            // 
            // dateTimePickerDepartureDate
            // 
            this.dateTimePickerDepartureDate.Location = new Point(104, 108);
            this.dateTimePickerDepartureDate.Name = "dateTimePickerDepartureDate";
            this.dateTimePickerDepartureDate.Size = new Size(133, 20);
            this.dateTimePickerDepartureDate.TabIndex = 2;
            this.dateTimePickerDepartureDate.ValueChanged += new EventHandler(this.dateTimePickerDepartureDate_ValueChanged);
            // 
            // labelAdults
            // 
            this.labelAdults.AutoSize = true;
            this.labelAdults.Location = new Point(59, 137);
            this.labelAdults.Name = "labelAdults";
            this.labelAdults.Size = new Size(39, 13);
            this.labelAdults.TabIndex = 22;
            this.labelAdults.Text = "Adults:";
            this.labelAdults.TextAlign = ContentAlignment.TopRight;
            // 
            // textBoxAdults
            // 
            this.textBoxAdults.Location = new Point(104, 134);
            this.textBoxAdults.MaxLength = 2;
            this.textBoxAdults.Name = "textBoxAdults";
            this.textBoxAdults.Size = new Size(38, 20);
            this.textBoxAdults.TabIndex = 5;
            this.textBoxAdults.Text = "0";
            this.textBoxAdults.KeyUp += new KeyEventHandler(this.textBoxPax_KeyUp);
            // 
            // labelChild1
            // 
            this.labelChild1.AutoSize = true;
            this.labelChild1.Location = new Point(59, 163);
            this.labelChild1.Name = "labelChild1";
            this.labelChild1.Size = new Size(39, 13);
            this.labelChild1.TabIndex = 24;
            this.labelChild1.Text = "Child1:";
            this.labelChild1.TextAlign = ContentAlignment.TopRight;
            // 
            // textBoxChild1
            // 
            this.textBoxChild1.Location = new Point(104, 160);
            this.textBoxChild1.MaxLength = 2;
            this.textBoxChild1.Name = "textBoxChild1";
            this.textBoxChild1.Size = new Size(38, 20);
            this.textBoxChild1.TabIndex = 6;
            this.textBoxChild1.Text = "0";
            this.textBoxChild1.KeyUp += new KeyEventHandler(this.textBoxPax_KeyUp);
            // 
            // labelChild2
            // 
            this.labelChild2.AutoSize = true;
            this.labelChild2.Location = new Point(157, 137);
            this.labelChild2.Name = "labelChild2";
            this.labelChild2.Size = new Size(39, 13);
            this.labelChild2.TabIndex = 26;
            this.labelChild2.Text = "Child2:";
            this.labelChild2.TextAlign = ContentAlignment.TopRight;
            // 
            // textBoxChild2
            // 
            this.textBoxChild2.Location = new Point(202, 134);
            this.textBoxChild2.MaxLength = 2;
            this.textBoxChild2.Name = "textBoxChild2";
            this.textBoxChild2.Size = new Size(35, 20);
            this.textBoxChild2.TabIndex = 7;
            this.textBoxChild2.Text = "0";
            this.textBoxChild2.KeyUp += new KeyEventHandler(this.textBoxPax_KeyUp);
            // 
            // labelChild3
            // 
            this.labelChild3.AutoSize = true;
            this.labelChild3.Location = new Point(157, 163);
            this.labelChild3.Name = "labelChild3";
            this.labelChild3.Size = new Size(39, 13);
            this.labelChild3.TabIndex = 28;
            this.labelChild3.Text = "Child3:";
            this.labelChild3.TextAlign = ContentAlignment.TopRight;
            // 
            // textBoxChild3
            // 
            this.textBoxChild3.Location = new Point(202, 160);
            this.textBoxChild3.MaxLength = 2;
            this.textBoxChild3.Name = "textBoxChild3";
            this.textBoxChild3.Size = new Size(35, 20);
            this.textBoxChild3.TabIndex = 8;
            this.textBoxChild3.Text = "0";
            this.textBoxChild3.KeyUp += new KeyEventHandler(this.textBoxPax_KeyUp);
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Location = new Point(296, 111);
            this.label12.Name = "label12";
            this.label12.Size = new Size(31, 13);
            this.label12.TabIndex = 30;
            this.label12.Text = "ETA:";
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Location = new Point(392, 111);
            this.label13.Name = "label13";
            this.label13.Size = new Size(32, 13);
            this.label13.TabIndex = 31;
            this.label13.Text = "ETD:";
            // 
            // dateTimePickerETA
            // 
            this.dateTimePickerETA.CustomFormat = "HH:mm";
            this.dateTimePickerETA.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dateTimePickerETA.Location = new Point(333, 108);
            this.dateTimePickerETA.Name = "dateTimePickerETA";
            this.dateTimePickerETA.ShowUpDown = true;
            this.dateTimePickerETA.Size = new Size(53, 20);
            this.dateTimePickerETA.TabIndex = 3;
            // 
            // dateTimePickerETD
            // 
            this.dateTimePickerETD.CustomFormat = "HH:mm";
            this.dateTimePickerETD.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dateTimePickerETD.Location = new Point(430, 108);
            this.dateTimePickerETD.Name = "dateTimePickerETD";
            this.dateTimePickerETD.ShowUpDown = true;
            this.dateTimePickerETD.Size = new Size(53, 20);
            this.dateTimePickerETD.TabIndex = 4;
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.Location = new Point(287, 86);
            this.label14.Name = "label14";
            this.label14.Size = new Size(40, 13);
            this.label14.TabIndex = 34;
            this.label14.Text = "Nights:";
            // 
            // textBoxNights
            // 
            this.textBoxNights.BackColor = Color.White;
            this.textBoxNights.ForeColor = Color.Black;
            this.textBoxNights.Location = new Point(333, 83);
            this.textBoxNights.MaxLength = 3;
            this.textBoxNights.Name = "textBoxNights";
            this.textBoxNights.Size = new Size(35, 20);
            this.textBoxNights.TabIndex = 1;
            this.textBoxNights.TabStop = false;
            this.textBoxNights.Leave += new EventHandler(this.textBoxNights_Leave);
            // 
            // buttonSave
            // 
            this.buttonSave.Anchor = ((AnchorStyles)((AnchorStyles.Bottom)));
            this.buttonSave.Location = new Point(870, 600);
            this.buttonSave.Name = "buttonSave";
            this.buttonSave.Size = new Size(80, 23);
            this.buttonSave.TabIndex = 49;
            this.buttonSave.Text = "Save";
            this.buttonSave.UseVisualStyleBackColor = true;
            this.buttonSave.Click += new EventHandler(this.buttonSave_Click);
            // 
            // textBoxReMarks
            // 
            this.textBoxReMarks.Anchor = ((AnchorStyles)((AnchorStyles.Bottom)));
            this.textBoxReMarks.Location = new Point(148, 631);
            this.textBoxReMarks.Multiline = true;
            this.textBoxReMarks.Name = "textBoxReMarks";
            this.textBoxReMarks.ScrollBars = ScrollBars.Vertical;
            this.textBoxReMarks.Size = new Size(337, 50);
            this.textBoxReMarks.TabIndex = 46;
            // 
            // labelRemarks
            // 
            this.labelRemarks.Anchor = ((AnchorStyles)((AnchorStyles.Bottom)));
            this.labelRemarks.AutoSize = true;
            this.labelRemarks.Location = new Point(93, 631);
            this.labelRemarks.Name = "labelRemarks";
            this.labelRemarks.Size = new Size(49, 13);
            this.labelRemarks.TabIndex = 37;
            this.labelRemarks.Text = "Remarks";
            // 
            // labelPmsFolio
            // 
            this.labelPmsFolio.AutoSize = true;
            this.labelPmsFolio.Font = new Font("Microsoft Sans Serif", 8.25f, ((FontStyle)((FontStyle.Regular))), GraphicsUnit.Point, ((byte)(0)));
            this.labelPmsFolio.Location = new Point(131, 22);
            this.labelPmsFolio.Name = "labelPmsFolio";
            this.labelPmsFolio.Size = new Size(61, 13);
            this.labelPmsFolio.TabIndex = 45;
            this.labelPmsFolio.Text = "PMS Folio :";
            // 
            // textBoxPMSFolioNR
            // 
            this.textBoxPMSFolioNR.BackColor = Color.White;
            this.textBoxPMSFolioNR.Enabled = false;
            this.textBoxPMSFolioNR.Font = new Font("Microsoft Sans Serif", 8.25f, ((FontStyle)((FontStyle.Regular))), GraphicsUnit.Point, ((byte)(0)));
            this.textBoxPMSFolioNR.Location = new Point(198, 19);
            this.textBoxPMSFolioNR.Name = "textBoxPMSFolioNR";
            this.textBoxPMSFolioNR.ReadOnly = true;
            this.textBoxPMSFolioNR.Size = new Size(80, 20);
            this.textBoxPMSFolioNR.TabIndex = 46;
            this.textBoxPMSFolioNR.TabStop = false;
            // 
            // comboBoxReservationStatus
            // 
            this.comboBoxReservationStatus.Anchor = ((AnchorStyles)((AnchorStyles.Bottom)));
            this.comboBoxReservationStatus.BackColor = Color.White;
            this.comboBoxReservationStatus.DropDownStyle = ComboBoxStyle.DropDownList;
            this.comboBoxReservationStatus.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.comboBoxReservationStatus.FormattingEnabled = true;
            this.comboBoxReservationStatus.Location = new Point(12, 660);
            this.comboBoxReservationStatus.Name = "comboBoxReservationStatus";
            this.comboBoxReservationStatus.Size = new Size(130, 21);
            this.comboBoxReservationStatus.TabIndex = 36;
            this.comboBoxReservationStatus.SelectedIndexChanged += new EventHandler(this.comboBoxReservationStatus_SelectedIndexChanged);
            // 
            // textBoxUnitPrice
            // 
            this.textBoxUnitPrice.Font = new Font("Microsoft Sans Serif", 8.25f, ((FontStyle)((FontStyle.Regular))), GraphicsUnit.Point, ((byte)(0)));
            this.textBoxUnitPrice.Location = new Point(76, 79);
            this.textBoxUnitPrice.MaxLength = 10;
            this.textBoxUnitPrice.Name = "textBoxUnitPrice";
            this.textBoxUnitPrice.Size = new Size(48, 20);
            this.textBoxUnitPrice.TabIndex = 61;
            this.textBoxUnitPrice.Text = "0.00";
            this.textBoxUnitPrice.TextAlign = HorizontalAlignment.Right;
            this.textBoxUnitPrice.TextChanged += new EventHandler(this.textBoxRate_TextChanged);
            this.textBoxUnitPrice.Enter += new EventHandler(this.textBoxSingleAdultRate_Enter);
            this.textBoxUnitPrice.KeyUp += new KeyEventHandler(this.textBoxPax_KeyUp);
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Font = new Font("Microsoft Sans Serif", 8.25f, ((FontStyle)((FontStyle.Regular))), GraphicsUnit.Point, ((byte)(0)));
            this.label8.Location = new Point(6, 82);
            this.label8.Name = "label8";
            this.label8.Size = new Size(51, 13);
            this.label8.TabIndex = 60;
            this.label8.Text = "Per Unit :";
            this.label8.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // textBoxChildAge13to17
            // 
            this.textBoxChildAge13to17.Font = new Font("Microsoft Sans Serif", 8.25f, ((FontStyle)((FontStyle.Regular))), GraphicsUnit.Point, ((byte)(0)));
            this.textBoxChildAge13to17.Location = new Point(76, 145);
            this.textBoxChildAge13to17.Name = "textBoxChildAge13to17";
            this.textBoxChildAge13to17.Size = new Size(48, 20);
            this.textBoxChildAge13to17.TabIndex = 39;
            this.textBoxChildAge13to17.Text = "0.00";
            this.textBoxChildAge13to17.TextAlign = HorizontalAlignment.Right;
            this.textBoxChildAge13to17.TextChanged += new EventHandler(this.textBoxRate_TextChanged);
            this.textBoxChildAge13to17.Enter += new EventHandler(this.textBoxSingleAdultRate_Enter);
            this.textBoxChildAge13to17.KeyUp += new KeyEventHandler(this.textBoxPax_KeyUp);
            // 
            // textBoxChildAge7to12Rate
            // 
            this.textBoxChildAge7to12Rate.Font = new Font("Microsoft Sans Serif", 8.25f, ((FontStyle)((FontStyle.Regular))), GraphicsUnit.Point, ((byte)(0)));
            this.textBoxChildAge7to12Rate.Location = new Point(76, 123);
            this.textBoxChildAge7to12Rate.Name = "textBoxChildAge7to12Rate";
            this.textBoxChildAge7to12Rate.Size = new Size(48, 20);
            this.textBoxChildAge7to12Rate.TabIndex = 38;
            this.textBoxChildAge7to12Rate.Text = "0.00";
            this.textBoxChildAge7to12Rate.TextAlign = HorizontalAlignment.Right;
            this.textBoxChildAge7to12Rate.TextChanged += new EventHandler(this.textBoxRate_TextChanged);
            this.textBoxChildAge7to12Rate.Enter += new EventHandler(this.textBoxSingleAdultRate_Enter);
            this.textBoxChildAge7to12Rate.KeyUp += new KeyEventHandler(this.textBoxPax_KeyUp);
            // 
            // textBoxChildAge0to7Rate
            // 
            this.textBoxChildAge0to7Rate.Font = new Font("Microsoft Sans Serif", 8.25f, ((FontStyle)((FontStyle.Regular))), GraphicsUnit.Point, ((byte)(0)));
            this.textBoxChildAge0to7Rate.Location = new Point(76, 101);
            this.textBoxChildAge0to7Rate.Name = "textBoxChildAge0to7Rate";
            this.textBoxChildAge0to7Rate.Size = new Size(48, 20);
            this.textBoxChildAge0to7Rate.TabIndex = 37;
            this.textBoxChildAge0to7Rate.Text = "0.00";
            this.textBoxChildAge0to7Rate.TextAlign = HorizontalAlignment.Right;
            this.textBoxChildAge0to7Rate.TextChanged += new EventHandler(this.textBoxRate_TextChanged);
            this.textBoxChildAge0to7Rate.Enter += new EventHandler(this.textBoxSingleAdultRate_Enter);
            this.textBoxChildAge0to7Rate.KeyUp += new KeyEventHandler(this.textBoxPax_KeyUp);
            // 
            // textBoxExtraAdultRate
            // 
            this.textBoxExtraAdultRate.Font = new Font("Microsoft Sans Serif", 8.25f, ((FontStyle)((FontStyle.Regular))), GraphicsUnit.Point, ((byte)(0)));
            this.textBoxExtraAdultRate.Location = new Point(76, 57);
            this.textBoxExtraAdultRate.Name = "textBoxExtraAdultRate";
            this.textBoxExtraAdultRate.Size = new Size(48, 20);
            this.textBoxExtraAdultRate.TabIndex = 36;
            this.textBoxExtraAdultRate.Text = "0.00";
            this.textBoxExtraAdultRate.TextAlign = HorizontalAlignment.Right;
            this.textBoxExtraAdultRate.TextChanged += new EventHandler(this.textBoxRate_TextChanged);
            this.textBoxExtraAdultRate.Enter += new EventHandler(this.textBoxSingleAdultRate_Enter);
            this.textBoxExtraAdultRate.KeyUp += new KeyEventHandler(this.textBoxPax_KeyUp);
            // 
            // textBoxSharingAdultRate
            // 
            this.textBoxSharingAdultRate.Font = new Font("Microsoft Sans Serif", 8.25f, ((FontStyle)((FontStyle.Regular))), GraphicsUnit.Point, ((byte)(0)));
            this.textBoxSharingAdultRate.Location = new Point(76, 35);
            this.textBoxSharingAdultRate.Name = "textBoxSharingAdultRate";
            this.textBoxSharingAdultRate.Size = new Size(48, 20);
            this.textBoxSharingAdultRate.TabIndex = 35;
            this.textBoxSharingAdultRate.Text = "0.00";
            this.textBoxSharingAdultRate.TextAlign = HorizontalAlignment.Right;
            this.textBoxSharingAdultRate.TextChanged += new EventHandler(this.textBoxRate_TextChanged);
            this.textBoxSharingAdultRate.Enter += new EventHandler(this.textBoxSingleAdultRate_Enter);
            this.textBoxSharingAdultRate.KeyUp += new KeyEventHandler(this.textBoxPax_KeyUp);
            // 
            // textBoxSingleAdultRate
            // 
            this.textBoxSingleAdultRate.Font = new Font("Microsoft Sans Serif", 8.25f, ((FontStyle)((FontStyle.Regular))), GraphicsUnit.Point, ((byte)(0)));
            this.textBoxSingleAdultRate.Location = new Point(76, 13);
            this.textBoxSingleAdultRate.Name = "textBoxSingleAdultRate";
            this.textBoxSingleAdultRate.Size = new Size(48, 20);
            this.textBoxSingleAdultRate.TabIndex = 34;
            this.textBoxSingleAdultRate.Text = "0.00";
            this.textBoxSingleAdultRate.TextAlign = HorizontalAlignment.Right;
            this.textBoxSingleAdultRate.TextChanged += new EventHandler(this.textBoxRate_TextChanged);
            this.textBoxSingleAdultRate.Enter += new EventHandler(this.textBoxSingleAdultRate_Enter);
            this.textBoxSingleAdultRate.KeyUp += new KeyEventHandler(this.textBoxPax_KeyUp);
            // 
            // labelRateChild3
            // 
            this.labelRateChild3.AutoSize = true;
            this.labelRateChild3.Font = new Font("Microsoft Sans Serif", 8.25f, ((FontStyle)((FontStyle.Regular))), GraphicsUnit.Point, ((byte)(0)));
            this.labelRateChild3.Location = new Point(6, 148);
            this.labelRateChild3.Name = "labelRateChild3";
            this.labelRateChild3.Size = new Size(42, 13);
            this.labelRateChild3.TabIndex = 59;
            this.labelRateChild3.Text = "Child3 :";
            this.labelRateChild3.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // labelRateChild2
            // 
            this.labelRateChild2.AutoSize = true;
            this.labelRateChild2.Font = new Font("Microsoft Sans Serif", 8.25f, ((FontStyle)((FontStyle.Regular))), GraphicsUnit.Point, ((byte)(0)));
            this.labelRateChild2.Location = new Point(6, 126);
            this.labelRateChild2.Name = "labelRateChild2";
            this.labelRateChild2.Size = new Size(42, 13);
            this.labelRateChild2.TabIndex = 58;
            this.labelRateChild2.Text = "Child2 :";
            this.labelRateChild2.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // labelRateChild1
            // 
            this.labelRateChild1.AutoSize = true;
            this.labelRateChild1.Font = new Font("Microsoft Sans Serif", 8.25f, ((FontStyle)((FontStyle.Regular))), GraphicsUnit.Point, ((byte)(0)));
            this.labelRateChild1.Location = new Point(6, 104);
            this.labelRateChild1.Name = "labelRateChild1";
            this.labelRateChild1.Size = new Size(42, 13);
            this.labelRateChild1.TabIndex = 57;
            this.labelRateChild1.Text = "Child1 :";
            this.labelRateChild1.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // label22
            // 
            this.label22.AutoSize = true;
            this.label22.Font = new Font("Microsoft Sans Serif", 8.25f, ((FontStyle)((FontStyle.Regular))), GraphicsUnit.Point, ((byte)(0)));
            this.label22.Location = new Point(6, 60);
            this.label22.Name = "label22";
            this.label22.Size = new Size(64, 13);
            this.label22.TabIndex = 56;
            this.label22.Text = "Extra Adult :";
            this.label22.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // label21
            // 
            this.label21.AutoSize = true;
            this.label21.Font = new Font("Microsoft Sans Serif", 8.25f, ((FontStyle)((FontStyle.Regular))), GraphicsUnit.Point, ((byte)(0)));
            this.label21.Location = new Point(6, 38);
            this.label21.Name = "label21";
            this.label21.Size = new Size(49, 13);
            this.label21.TabIndex = 55;
            this.label21.Text = "Sharing :";
            this.label21.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // label19
            // 
            this.label19.AutoSize = true;
            this.label19.Font = new Font("Microsoft Sans Serif", 8.25f, ((FontStyle)((FontStyle.Regular))), GraphicsUnit.Point, ((byte)(0)));
            this.label19.Location = new Point(6, 16);
            this.label19.Name = "label19";
            this.label19.Size = new Size(42, 13);
            this.label19.TabIndex = 54;
            this.label19.Text = "Single :";
            this.label19.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // textBoxGuestBalance
            // 
            this.textBoxGuestBalance.Anchor = ((AnchorStyles)((AnchorStyles.Bottom)));
            this.textBoxGuestBalance.BackColor = Color.White;
            this.textBoxGuestBalance.Enabled = false;
            this.textBoxGuestBalance.Location = new Point(761, 634);
            this.textBoxGuestBalance.Name = "textBoxGuestBalance";
            this.textBoxGuestBalance.ReadOnly = true;
            this.textBoxGuestBalance.Size = new Size(103, 20);
            this.textBoxGuestBalance.TabIndex = 1;
            this.textBoxGuestBalance.TabStop = false;
            this.textBoxGuestBalance.Text = "0.00";
            this.textBoxGuestBalance.TextAlign = HorizontalAlignment.Right;
            // 
            // label17
            // 
            this.label17.Anchor = ((AnchorStyles)((AnchorStyles.Bottom)));
            this.label17.Location = new Point(691, 632);
            this.label17.Name = "label17";
            this.label17.Size = new Size(64, 23);
            this.label17.TabIndex = 0;
            this.label17.Text = "Guest :";
            this.label17.TextAlign = ContentAlignment.MiddleRight;
            // 
            // groupBoxFolios
            // 
            this.groupBoxFolios.Controls.Add(this.textBoxCRSGroupFolio);
            this.groupBoxFolios.Controls.Add(this.label9);
            this.groupBoxFolios.Controls.Add(this.label1);
            this.groupBoxFolios.Controls.Add(this.textBoxFolioNr);
            this.groupBoxFolios.Controls.Add(this.labelPmsFolio);
            this.groupBoxFolios.Controls.Add(this.textBoxPMSFolioNR);
            this.groupBoxFolios.Controls.Add(this.label2);
            this.groupBoxFolios.Controls.Add(this.textBoxWebRef);
            this.groupBoxFolios.Font = new Font("Microsoft Sans Serif", 8.25f, ((FontStyle)((FontStyle.Bold))), GraphicsUnit.Point, ((byte)(0)));
            this.groupBoxFolios.Location = new Point(12, 12);
            this.groupBoxFolios.Name = "groupBoxFolios";
            this.groupBoxFolios.Size = new Size(691, 46);
            this.groupBoxFolios.TabIndex = 1;
            this.groupBoxFolios.TabStop = false;
            this.groupBoxFolios.Text = "Folio/Reference number";
            // 
            // textBoxCRSGroupFolio
            // 
            this.textBoxCRSGroupFolio.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Right)));
            this.textBoxCRSGroupFolio.BackColor = Color.White;
            this.textBoxCRSGroupFolio.Enabled = false;
            this.textBoxCRSGroupFolio.Font = new Font("Microsoft Sans Serif", 8.25f, ((FontStyle)((FontStyle.Regular))), GraphicsUnit.Point, ((byte)(0)));
            this.textBoxCRSGroupFolio.Location = new Point(355, 19);
            this.textBoxCRSGroupFolio.Name = "textBoxCRSGroupFolio";
            this.textBoxCRSGroupFolio.Size = new Size(80, 20);
            this.textBoxCRSGroupFolio.TabIndex = 48;
            // 
            // label9
            // 
            this.label9.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Right)));
            this.label9.AutoSize = true;
            this.label9.Font = new Font("Microsoft Sans Serif", 8.25f, ((FontStyle)((FontStyle.Regular))), GraphicsUnit.Point, ((byte)(0)));
            this.label9.Location = new Point(282, 22);
            this.label9.Name = "label9";
            this.label9.Size = new Size(67, 13);
            this.label9.TabIndex = 47;
            this.label9.Text = "Group Folio :";
            // 
            // label33
            // 
            this.label33.Anchor = ((AnchorStyles)((AnchorStyles.Bottom)));
            this.label33.AutoSize = true;
            this.label33.Location = new Point(265, 137);
            this.label33.Name = "label33";
            this.label33.Size = new Size(62, 13);
            this.label33.TabIndex = 54;
            this.label33.Text = "Voucher nr:";
            // 
            // textBoxVoucherNr
            // 
            this.textBoxVoucherNr.Anchor = ((AnchorStyles)((AnchorStyles.Bottom)));
            this.textBoxVoucherNr.Location = new Point(333, 137);
            this.textBoxVoucherNr.Name = "textBoxVoucherNr";
            this.textBoxVoucherNr.Size = new Size(133, 20);
            this.textBoxVoucherNr.TabIndex = 26;
            // 
            // label34
            // 
            this.label34.Anchor = ((AnchorStyles)((AnchorStyles.Bottom)));
            this.label34.AutoSize = true;
            this.label34.Location = new Point(551, 160);
            this.label34.Name = "label34";
            this.label34.Size = new Size(97, 13);
            this.label34.TabIndex = 56;
            this.label34.Text = "Int. Tour Operator :";
            // 
            // textBoxInternationalTouringOperator
            // 
            this.textBoxInternationalTouringOperator.Anchor = ((AnchorStyles)((AnchorStyles.Bottom)));
            this.textBoxInternationalTouringOperator.Enabled = false;
            this.textBoxInternationalTouringOperator.Location = new Point(654, 160);
            this.textBoxInternationalTouringOperator.Name = "textBoxInternationalTouringOperator";
            this.textBoxInternationalTouringOperator.Size = new Size(140, 20);
            this.textBoxInternationalTouringOperator.TabIndex = 28;
            // 
            // label35
            // 
            this.label35.Anchor = ((AnchorStyles)((AnchorStyles.Bottom)));
            this.label35.AutoSize = true;
            this.label35.Location = new Point(556, 189);
            this.label35.Name = "label35";
            this.label35.Size = new Size(92, 13);
            this.label35.TabIndex = 58;
            this.label35.Text = "Business Source :";
            // 
            // label36
            // 
            this.label36.AutoSize = true;
            this.label36.Location = new Point(265, 62);
            this.label36.Name = "label36";
            this.label36.Size = new Size(62, 13);
            this.label36.TabIndex = 66;
            this.label36.Text = "Created By:";
            // 
            // textBoxCreatedBy
            // 
            this.textBoxCreatedBy.BackColor = Color.White;
            this.textBoxCreatedBy.Enabled = false;
            this.textBoxCreatedBy.Location = new Point(333, 59);
            this.textBoxCreatedBy.Name = "textBoxCreatedBy";
            this.textBoxCreatedBy.ReadOnly = true;
            this.textBoxCreatedBy.Size = new Size(102, 20);
            this.textBoxCreatedBy.TabIndex = 67;
            this.textBoxCreatedBy.TabStop = false;
            // 
            // label37
            // 
            this.label37.AutoSize = true;
            this.label37.Location = new Point(441, 62);
            this.label37.Name = "label37";
            this.label37.Size = new Size(21, 13);
            this.label37.TabIndex = 68;
            this.label37.Text = "On";
            // 
            // buttonCancelReservation
            // 
            this.buttonCancelReservation.ForeColor = Color.Red;
            this.buttonCancelReservation.Location = new Point(772, 11);
            this.buttonCancelReservation.Name = "buttonCancelReservation";
            this.buttonCancelReservation.Size = new Size(83, 40);
            this.buttonCancelReservation.TabIndex = 70;
            this.buttonCancelReservation.TabStop = false;
            this.buttonCancelReservation.Text = "Cancel Reservation";
            this.buttonCancelReservation.UseVisualStyleBackColor = true;
            this.buttonCancelReservation.Click += new EventHandler(this.buttonCancelReservation_Click);
            // 
            // textBoxdatecreatedOn
            // 
            this.textBoxdatecreatedOn.BackColor = Color.White;
            this.textBoxdatecreatedOn.Enabled = false;
            this.textBoxdatecreatedOn.Location = new Point(468, 59);
            this.textBoxdatecreatedOn.Name = "textBoxdatecreatedOn";
            this.textBoxdatecreatedOn.ReadOnly = true;
            this.textBoxdatecreatedOn.Size = new Size(106, 20);
            this.textBoxdatecreatedOn.TabIndex = 71;
            this.textBoxdatecreatedOn.TabStop = false;
            // 
            // labelGroupName
            // 
            this.labelGroupName.Font = new Font("Microsoft Sans Serif", 8.25f, ((FontStyle)((FontStyle.Bold))), GraphicsUnit.Point, ((byte)(0)));
            this.labelGroupName.ForeColor = Color.Red;
            this.labelGroupName.Location = new Point(374, 86);
            this.labelGroupName.Name = "labelGroupName";
            this.labelGroupName.Size = new Size(218, 13);
            this.labelGroupName.TabIndex = 72;
            this.labelGroupName.Text = "Group :";
            this.labelGroupName.Visible = false;
            // 
            // buttonGroup
            // 
            this.buttonGroup.Location = new Point(706, 11);
            this.buttonGroup.Name = "buttonGroup";
            this.buttonGroup.Size = new Size(65, 40);
            this.buttonGroup.TabIndex = 11;
            this.buttonGroup.Text = "Rooming List";
            this.buttonGroup.UseVisualStyleBackColor = true;
            this.buttonGroup.Click += new EventHandler(this.buttonGroup_Click);
            // 
            // WordButton
            // 
            this.WordButton.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.WordButton.Location = new Point(856, 11);
            this.WordButton.Name = "WordButton";
            this.WordButton.Size = new Size(94, 40);
            this.WordButton.TabIndex = 93;
            this.WordButton.Text = "Correspondence";
            this.WordButton.Click += new EventHandler(this.WordButton_Click);
            // 
            // textBoxPayBy
            // 
            this.textBoxPayBy.Enabled = false;
            this.textBoxPayBy.Location = new Point(654, 134);
            this.textBoxPayBy.Name = "textBoxPayBy";
            this.textBoxPayBy.ReadOnly = true;
            this.textBoxPayBy.Size = new Size(140, 20);
            this.textBoxPayBy.TabIndex = 24;
            // 
            // buttonNewBookedByContactPerson
            // 
            this.buttonNewBookedByContactPerson.Enabled = false;
            this.buttonNewBookedByContactPerson.Location = new Point(911, 81);
            this.buttonNewBookedByContactPerson.Name = "buttonNewBookedByContactPerson";
            this.buttonNewBookedByContactPerson.Size = new Size(39, 23);
            this.buttonNewBookedByContactPerson.TabIndex = 22;
            this.buttonNewBookedByContactPerson.Text = "New";
            this.buttonNewBookedByContactPerson.UseVisualStyleBackColor = true;
            this.buttonNewBookedByContactPerson.Click += new EventHandler(this.buttonNewBookedByContactPerson_Click);
            // 
            // buttonNewBookedBy
            // 
            this.buttonNewBookedBy.Location = new Point(911, 57);
            this.buttonNewBookedBy.Name = "buttonNewBookedBy";
            this.buttonNewBookedBy.Size = new Size(39, 23);
            this.buttonNewBookedBy.TabIndex = 18;
            this.buttonNewBookedBy.Text = "New";
            this.buttonNewBookedBy.UseVisualStyleBackColor = true;
            this.buttonNewBookedBy.Click += new EventHandler(this.buttonNewBookedBy_Click);
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new Point(553, 137);
            this.label5.Name = "label5";
            this.label5.Size = new Size(95, 13);
            this.label5.TabIndex = 118;
            this.label5.Text = "Pay Responsibility:";
            this.label5.TextAlign = ContentAlignment.MiddleRight;
            // 
            // buttonChangePayBy
            // 
            this.buttonChangePayBy.Location = new Point(800, 132);
            this.buttonChangePayBy.Name = "buttonChangePayBy";
            this.buttonChangePayBy.Size = new Size(56, 23);
            this.buttonChangePayBy.TabIndex = 25;
            this.buttonChangePayBy.Text = "Change";
            this.buttonChangePayBy.UseVisualStyleBackColor = true;
            this.buttonChangePayBy.Click += new EventHandler(this.buttonChangePayBy_Click);
            // 
            // buttonContactMore
            // 
            this.buttonContactMore.Location = new Point(862, 81);
            this.buttonContactMore.Name = "buttonContactMore";
            this.buttonContactMore.Size = new Size(43, 23);
            this.buttonContactMore.TabIndex = 21;
            this.buttonContactMore.Text = "More";
            this.buttonContactMore.UseVisualStyleBackColor = true;
            this.buttonContactMore.Click += new EventHandler(this.buttonContactMore_Click);
            // 
            // buttonContactChange
            // 
            this.buttonContactChange.Location = new Point(800, 81);
            this.buttonContactChange.Name = "buttonContactChange";
            this.buttonContactChange.Size = new Size(56, 23);
            this.buttonContactChange.TabIndex = 20;
            this.buttonContactChange.Text = "Change";
            this.buttonContactChange.UseVisualStyleBackColor = true;
            this.buttonContactChange.Click += new EventHandler(this.buttonContactChange_Click);
            // 
            // buttonMore
            // 
            this.buttonMore.Enabled = false;
            this.buttonMore.Location = new Point(862, 57);
            this.buttonMore.Name = "buttonMore";
            this.buttonMore.Size = new Size(43, 23);
            this.buttonMore.TabIndex = 17;
            this.buttonMore.Text = "More";
            this.buttonMore.UseVisualStyleBackColor = true;
            this.buttonMore.Click += new EventHandler(this.buttonMore_Click);
            // 
            // buttonChange
            // 
            this.buttonChange.Location = new Point(800, 57);
            this.buttonChange.Name = "buttonChange";
            this.buttonChange.Size = new Size(56, 23);
            this.buttonChange.TabIndex = 16;
            this.buttonChange.Text = "Change";
            this.buttonChange.UseVisualStyleBackColor = true;
            this.buttonChange.Click += new EventHandler(this.buttonChange_Click);
            // 
            // textBoxTelephoneNR
            // 
            this.textBoxTelephoneNR.Enabled = false;
            this.textBoxTelephoneNR.Location = new Point(654, 108);
            this.textBoxTelephoneNR.Name = "textBoxTelephoneNR";
            this.textBoxTelephoneNR.Size = new Size(140, 20);
            this.textBoxTelephoneNR.TabIndex = 23;
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new Point(603, 111);
            this.label10.Name = "label10";
            this.label10.Size = new Size(45, 13);
            this.label10.TabIndex = 109;
            this.label10.Text = "Tel No :";
            this.label10.TextAlign = ContentAlignment.MiddleRight;
            // 
            // textBoxContactPerson
            // 
            this.textBoxContactPerson.Enabled = false;
            this.textBoxContactPerson.Location = new Point(654, 83);
            this.textBoxContactPerson.Name = "textBoxContactPerson";
            this.textBoxContactPerson.Size = new Size(140, 20);
            this.textBoxContactPerson.TabIndex = 19;
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.Location = new Point(598, 86);
            this.label15.Name = "label15";
            this.label15.Size = new Size(50, 13);
            this.label15.TabIndex = 107;
            this.label15.Text = "Contact :";
            this.label15.TextAlign = ContentAlignment.MiddleRight;
            // 
            // textBoxBookedBy
            // 
            this.textBoxBookedBy.Enabled = false;
            this.textBoxBookedBy.Location = new Point(654, 59);
            this.textBoxBookedBy.Name = "textBoxBookedBy";
            this.textBoxBookedBy.ReadOnly = true;
            this.textBoxBookedBy.Size = new Size(140, 20);
            this.textBoxBookedBy.TabIndex = 15;
            // 
            // label20
            // 
            this.label20.AutoSize = true;
            this.label20.Location = new Point(583, 62);
            this.label20.Name = "label20";
            this.label20.Size = new Size(65, 13);
            this.label20.TabIndex = 105;
            this.label20.Text = "Booked By :";
            this.label20.TextAlign = ContentAlignment.MiddleRight;
            // 
            // buttonRemoveTran
            // 
            this.buttonRemoveTran.Anchor = ((AnchorStyles)((AnchorStyles.Bottom)));
            this.buttonRemoveTran.AutoSize = true;
            this.buttonRemoveTran.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.buttonRemoveTran.Enabled = false;
            this.buttonRemoveTran.Font = new Font("Microsoft Sans Serif", 8.25f, ((FontStyle)((FontStyle.Regular))), GraphicsUnit.Point, ((byte)(0)));
            this.buttonRemoveTran.Location = new Point(749, 600);
            this.buttonRemoveTran.Name = "buttonRemoveTran";
            this.buttonRemoveTran.Size = new Size(57, 23);
            this.buttonRemoveTran.TabIndex = 45;
            this.buttonRemoveTran.Text = "Remove";
            this.buttonRemoveTran.UseVisualStyleBackColor = true;
            this.buttonRemoveTran.Click += new EventHandler(this.buttonRemoveTran_Click);
            // 
            // buttonEditTran
            // 
            this.buttonEditTran.Anchor = ((AnchorStyles)((AnchorStyles.Bottom)));
            this.buttonEditTran.AutoSize = true;
            this.buttonEditTran.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.buttonEditTran.Enabled = false;
            this.buttonEditTran.Font = new Font("Microsoft Sans Serif", 8.25f, ((FontStyle)((FontStyle.Regular))), GraphicsUnit.Point, ((byte)(0)));
            this.buttonEditTran.Location = new Point(689, 600);
            this.buttonEditTran.Name = "buttonEditTran";
            this.buttonEditTran.Size = new Size(54, 23);
            this.buttonEditTran.TabIndex = 44;
            this.buttonEditTran.Text = "Change";
            this.buttonEditTran.UseVisualStyleBackColor = true;
            this.buttonEditTran.Click += new EventHandler(this.buttonEditTran_Click);
            // 
            // buttonAddCharge
            // 
            this.buttonAddCharge.Anchor = ((AnchorStyles)((AnchorStyles.Bottom)));
            this.buttonAddCharge.AutoSize = true;
            this.buttonAddCharge.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.buttonAddCharge.Font = new Font("Microsoft Sans Serif", 8.25f, ((FontStyle)((FontStyle.Regular))), GraphicsUnit.Point, ((byte)(0)));
            this.buttonAddCharge.ForeColor = Color.Green;
            this.buttonAddCharge.Location = new Point(263, 600);
            this.buttonAddCharge.Name = "buttonAddCharge";
            this.buttonAddCharge.Size = new Size(46, 23);
            this.buttonAddCharge.TabIndex = 39;
            this.buttonAddCharge.Text = "Extras";
            this.buttonAddCharge.UseVisualStyleBackColor = true;
            this.buttonAddCharge.Click += new EventHandler(this.buttonAddCharge_Click);
            // 
            // listViewCharges
            // 
            this.listViewCharges.Anchor = ((AnchorStyles)((AnchorStyles.Bottom)));
            this.listViewCharges.Columns.AddRange(new ColumnHeader[] {
            this.columnHeader12,
            this.columnHeader16,
            this.columnHeader17,
            this.columnHeader18,
            this.columnHeader13,
            this.columnHeader11,
            this.columnHeader14,
            this.columnHeader15,
            this.columnHeaderExclTax,
            this.columnHeaderTax,
            this.columnHeaderLevy1,
            this.columnHeaderLevy2});
            this.listViewCharges.Font = new Font("Microsoft Sans Serif", 8.25f, ((FontStyle)((FontStyle.Regular))), GraphicsUnit.Point, ((byte)(0)));
            this.listViewCharges.FullRowSelect = true;
            this.listViewCharges.GridLines = true;
            this.listViewCharges.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
            this.listViewCharges.HideSelection = false;
            this.listViewCharges.Location = new Point(148, 422);
            this.listViewCharges.Name = "listViewCharges";
            this.listViewCharges.Size = new Size(802, 172);
            this.listViewCharges.TabIndex = 37;
            this.listViewCharges.UseCompatibleStateImageBehavior = false;
            this.listViewCharges.View = System.Windows.Forms.View.Details;
            this.listViewCharges.SelectedIndexChanged += new EventHandler(this.listViewCharges_SelectedIndexChanged);
            this.listViewCharges.DoubleClick += new EventHandler(this.listViewCharges_DoubleClick);
            // 
            // columnHeader12
            // 
            this.columnHeader12.Text = "Eff. Date";
            this.columnHeader12.Width = 80;
            // 
            // columnHeader16
            // 
            this.columnHeader16.Text = "Bank Date";
            this.columnHeader16.Width = 80;
            // 
            // columnHeader17
            // 
            this.columnHeader17.Text = "Description";
            this.columnHeader17.Width = 260;
            // 
            // columnHeader18
            // 
            this.columnHeader18.Text = "Allocated To";
            this.columnHeader18.Width = 140;
            // 
            // columnHeader13
            // 
            this.columnHeader13.Text = "Inv #";
            this.columnHeader13.Width = 49;
            // 
            // columnHeader11
            // 
            this.columnHeader11.Text = "Qty";
            this.columnHeader11.Width = 35;
            // 
            // columnHeader14
            // 
            this.columnHeader14.Text = "Unit Price";
            this.columnHeader14.TextAlign = HorizontalAlignment.Right;
            this.columnHeader14.Width = 70;
            // 
            // columnHeader15
            // 
            this.columnHeader15.Text = "Amount";
            this.columnHeader15.TextAlign = HorizontalAlignment.Right;
            this.columnHeader15.Width = 80;
            // 
            // columnHeaderExclTax
            // 
            this.columnHeaderExclTax.Text = "Amount Excl";
            this.columnHeaderExclTax.TextAlign = HorizontalAlignment.Right;
            this.columnHeaderExclTax.Width = 70;
            // 
            // columnHeaderTax
            // 
            this.columnHeaderTax.Text = "Tax";
            this.columnHeaderTax.TextAlign = HorizontalAlignment.Right;
            this.columnHeaderTax.Width = 70;
            // 
            // columnHeaderLevy1
            // 
            this.columnHeaderLevy1.TextAlign = HorizontalAlignment.Right;
            // 
            // columnHeaderLevy2
            // 
            this.columnHeaderLevy2.TextAlign = HorizontalAlignment.Right;
            // 
            // RemSizeButton
            // 
            this.RemSizeButton.Anchor = ((AnchorStyles)((AnchorStyles.Bottom)));
            this.RemSizeButton.BackColor = Color.Gray;
            this.RemSizeButton.Location = new Point(444, 632);
            this.RemSizeButton.Name = "RemSizeButton";
            this.RemSizeButton.Size = new Size(15, 15);
            this.RemSizeButton.TabIndex = 330;
            this.RemSizeButton.TabStop = false;
            this.RemSizeButton.UseVisualStyleBackColor = false;
            this.RemSizeButton.Click += new EventHandler(this.RemSizeButton_Click);
            // 
            // buttonChangeOperator
            // 
            this.buttonChangeOperator.Anchor = ((AnchorStyles)((AnchorStyles.Bottom)));
            this.buttonChangeOperator.Location = new Point(800, 160);
            this.buttonChangeOperator.Name = "buttonChangeOperator";
            this.buttonChangeOperator.Size = new Size(56, 23);
            this.buttonChangeOperator.TabIndex = 29;
            this.buttonChangeOperator.Text = "Change";
            this.buttonChangeOperator.UseVisualStyleBackColor = true;
            this.buttonChangeOperator.Click += new EventHandler(this.buttonChangeReferral_Click);
            // 
            // buttonClearOperator
            // 
            this.buttonClearOperator.Anchor = ((AnchorStyles)((AnchorStyles.Bottom)));
            this.buttonClearOperator.Location = new Point(862, 158);
            this.buttonClearOperator.Name = "buttonClearOperator";
            this.buttonClearOperator.Size = new Size(43, 23);
            this.buttonClearOperator.TabIndex = 30;
            this.buttonClearOperator.Text = "Clear";
            this.buttonClearOperator.UseVisualStyleBackColor = true;
            this.buttonClearOperator.Click += new EventHandler(this.buttonClearReferral_Click);
            // 
            // comboBoxReferral
            // 
            this.comboBoxReferral.Anchor = ((AnchorStyles)((AnchorStyles.Bottom)));
            this.comboBoxReferral.DropDownStyle = ComboBoxStyle.DropDownList;
            this.comboBoxReferral.FormattingEnabled = true;
            this.comboBoxReferral.Location = new Point(654, 186);
            this.comboBoxReferral.Name = "comboBoxReferral";
            this.comboBoxReferral.Size = new Size(140, 21);
            this.comboBoxReferral.TabIndex = 32;
            this.comboBoxReferral.SelectionChangeCommitted += new EventHandler(this.comboBoxReferral_SelectionChangeCommitted);
            // 
            // buttonNewOperator
            // 
            this.buttonNewOperator.Anchor = ((AnchorStyles)((AnchorStyles.Bottom)));
            this.buttonNewOperator.Location = new Point(910, 158);
            this.buttonNewOperator.Name = "buttonNewOperator";
            this.buttonNewOperator.Size = new Size(39, 23);
            this.buttonNewOperator.TabIndex = 31;
            this.buttonNewOperator.Text = "New";
            this.buttonNewOperator.UseVisualStyleBackColor = true;
            this.buttonNewOperator.Click += new EventHandler(this.buttonNewOperator_Click);
            // 
            // groupBoxAccounts
            // 
            this.groupBoxAccounts.Anchor = ((AnchorStyles)((AnchorStyles.Bottom)));
            this.groupBoxAccounts.Controls.Add(this.listViewAccounts);
            this.groupBoxAccounts.Font = new Font("Microsoft Sans Serif", 8.25f, ((FontStyle)((FontStyle.Bold))), GraphicsUnit.Point, ((byte)(0)));
            this.groupBoxAccounts.Location = new Point(290, 219);
            this.groupBoxAccounts.Name = "groupBoxAccounts";
            this.groupBoxAccounts.Size = new Size(300, 54);
            this.groupBoxAccounts.TabIndex = 27;
            this.groupBoxAccounts.TabStop = false;
            this.groupBoxAccounts.Text = "Accounts";
            // 
            // listViewAccounts
            // 
            this.listViewAccounts.Columns.AddRange(new ColumnHeader[] {
            this.columnHeader20});
            this.listViewAccounts.Font = new Font("Microsoft Sans Serif", 8.25f, ((FontStyle)((FontStyle.Regular))), GraphicsUnit.Point, ((byte)(0)));
            this.listViewAccounts.FullRowSelect = true;
            this.listViewAccounts.GridLines = true;
            this.listViewAccounts.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.None;
            this.listViewAccounts.HideSelection = false;
            this.listViewAccounts.Location = new Point(6, 12);
            this.listViewAccounts.MultiSelect = false;
            this.listViewAccounts.Name = "listViewAccounts";
            this.listViewAccounts.Size = new Size(288, 38);
            this.listViewAccounts.TabIndex = 0;
            this.listViewAccounts.UseCompatibleStateImageBehavior = false;
            this.listViewAccounts.View = System.Windows.Forms.View.Details;
            this.listViewAccounts.SelectedIndexChanged += new EventHandler(this.listViewAccounts_SelectedIndexChanged);
            // 
            // columnHeader20
            // 
            this.columnHeader20.Width = 280;
            // 
            // buttonInvoiceTrans
            // 
            this.buttonInvoiceTrans.Anchor = ((AnchorStyles)((AnchorStyles.Bottom)));
            this.buttonInvoiceTrans.Font = new Font("Microsoft Sans Serif", 8.25f, ((FontStyle)((FontStyle.Regular))), GraphicsUnit.Point, ((byte)(0)));
            this.buttonInvoiceTrans.Location = new Point(491, 660);
            this.buttonInvoiceTrans.Name = "buttonInvoiceTrans";
            this.buttonInvoiceTrans.Size = new Size(192, 23);
            this.buttonInvoiceTrans.TabIndex = 48;
            this.buttonInvoiceTrans.Text = "Invoice xxx";
            this.buttonInvoiceTrans.UseVisualStyleBackColor = true;
            this.buttonInvoiceTrans.Click += new EventHandler(this.buttonInvoiceTrans_Click);
            // 
            // buttonAddAccom
            // 
            this.buttonAddAccom.Anchor = ((AnchorStyles)((AnchorStyles.Bottom)));
            this.buttonAddAccom.AutoSize = true;
            this.buttonAddAccom.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.buttonAddAccom.Font = new Font("Microsoft Sans Serif", 8.25f, ((FontStyle)((FontStyle.Regular))), GraphicsUnit.Point, ((byte)(0)));
            this.buttonAddAccom.ForeColor = Color.Green;
            this.buttonAddAccom.Location = new Point(148, 600);
            this.buttonAddAccom.Name = "buttonAddAccom";
            this.buttonAddAccom.Size = new Size(109, 23);
            this.buttonAddAccom.TabIndex = 38;
            this.buttonAddAccom.Text = "Add Room Charges";
            this.buttonAddAccom.UseVisualStyleBackColor = true;
            this.buttonAddAccom.Click += new EventHandler(this.buttonAddAccom_Click);
            // 
            // groupBoxRates
            // 
            this.groupBoxRates.Anchor = ((AnchorStyles)((AnchorStyles.Bottom)));
            this.groupBoxRates.Controls.Add(this.label19);
            this.groupBoxRates.Controls.Add(this.label21);
            this.groupBoxRates.Controls.Add(this.label22);
            this.groupBoxRates.Controls.Add(this.labelRateChild1);
            this.groupBoxRates.Controls.Add(this.labelRateChild2);
            this.groupBoxRates.Controls.Add(this.labelRateChild3);
            this.groupBoxRates.Controls.Add(this.label8);
            this.groupBoxRates.Controls.Add(this.textBoxSingleAdultRate);
            this.groupBoxRates.Controls.Add(this.textBoxSharingAdultRate);
            this.groupBoxRates.Controls.Add(this.textBoxExtraAdultRate);
            this.groupBoxRates.Controls.Add(this.textBoxUnitPrice);
            this.groupBoxRates.Controls.Add(this.textBoxChildAge0to7Rate);
            this.groupBoxRates.Controls.Add(this.textBoxChildAge7to12Rate);
            this.groupBoxRates.Controls.Add(this.textBoxChildAge13to17);
            this.groupBoxRates.Font = new Font("Microsoft Sans Serif", 8.25f, ((FontStyle)((FontStyle.Bold))), GraphicsUnit.Point, ((byte)(0)));
            this.groupBoxRates.Location = new Point(12, 422);
            this.groupBoxRates.Name = "groupBoxRates";
            this.groupBoxRates.Size = new Size(130, 172);
            this.groupBoxRates.TabIndex = 34;
            this.groupBoxRates.TabStop = false;
            this.groupBoxRates.Text = "Custom Rate";
            // 
            // buttonAddPayment
            // 
            this.buttonAddPayment.Anchor = ((AnchorStyles)((AnchorStyles.Bottom)));
            this.buttonAddPayment.AutoSize = true;
            this.buttonAddPayment.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.buttonAddPayment.Font = new Font("Microsoft Sans Serif", 8.25f, ((FontStyle)((FontStyle.Regular))), GraphicsUnit.Point, ((byte)(0)));
            this.buttonAddPayment.ForeColor = Color.Blue;
            this.buttonAddPayment.Location = new Point(315, 600);
            this.buttonAddPayment.Name = "buttonAddPayment";
            this.buttonAddPayment.Size = new Size(63, 23);
            this.buttonAddPayment.TabIndex = 40;
            this.buttonAddPayment.Text = "Payments";
            this.buttonAddPayment.UseVisualStyleBackColor = true;
            this.buttonAddPayment.Click += new EventHandler(this.buttonAddPayment_Click);
            // 
            // buttonWriteoffBalance
            // 
            this.buttonWriteoffBalance.Anchor = ((AnchorStyles)((AnchorStyles.Bottom)));
            this.buttonWriteoffBalance.AutoSize = true;
            this.buttonWriteoffBalance.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.buttonWriteoffBalance.Font = new Font("Microsoft Sans Serif", 8.25f, ((FontStyle)((FontStyle.Regular))), GraphicsUnit.Point, ((byte)(0)));
            this.buttonWriteoffBalance.ForeColor = Color.FromArgb(((int)(((byte)(94)))), ((int)(((byte)(43)))), ((int)(((byte)(8)))));
            this.buttonWriteoffBalance.Location = new Point(384, 600);
            this.buttonWriteoffBalance.Name = "buttonWriteoffBalance";
            this.buttonWriteoffBalance.Size = new Size(101, 23);
            this.buttonWriteoffBalance.TabIndex = 41;
            this.buttonWriteoffBalance.Text = "Write Off Balance";
            this.buttonWriteoffBalance.UseVisualStyleBackColor = true;
            this.buttonWriteoffBalance.Click += new EventHandler(this.buttonWriteoffBalance_Click);
            // 
            // textBoxAccountBalance
            // 
            this.textBoxAccountBalance.Anchor = ((AnchorStyles)((AnchorStyles.Bottom)));
            this.textBoxAccountBalance.BackColor = Color.White;
            this.textBoxAccountBalance.Enabled = false;
            this.textBoxAccountBalance.Location = new Point(761, 660);
            this.textBoxAccountBalance.Name = "textBoxAccountBalance";
            this.textBoxAccountBalance.ReadOnly = true;
            this.textBoxAccountBalance.Size = new Size(103, 20);
            this.textBoxAccountBalance.TabIndex = 338;
            this.textBoxAccountBalance.TabStop = false;
            this.textBoxAccountBalance.Text = "0.00";
            this.textBoxAccountBalance.TextAlign = HorizontalAlignment.Right;
            // 
            // label4
            // 
            this.label4.Anchor = ((AnchorStyles)((AnchorStyles.Bottom)));
            this.label4.Location = new Point(688, 658);
            this.label4.Name = "label4";
            this.label4.Size = new Size(67, 23);
            this.label4.TabIndex = 339;
            this.label4.Text = "Company :";
            this.label4.TextAlign = ContentAlignment.MiddleRight;
            // 
            // buttonPayComms
            // 
            this.buttonPayComms.Anchor = ((AnchorStyles)((AnchorStyles.Bottom)));
            this.buttonPayComms.AutoSize = true;
            this.buttonPayComms.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.buttonPayComms.Font = new Font("Microsoft Sans Serif", 8.25f, ((FontStyle)((FontStyle.Regular))), GraphicsUnit.Point, ((byte)(0)));
            this.buttonPayComms.Location = new Point(491, 600);
            this.buttonPayComms.Name = "buttonPayComms";
            this.buttonPayComms.Size = new Size(93, 23);
            this.buttonPayComms.TabIndex = 42;
            this.buttonPayComms.Text = "Pay Commission";
            this.buttonPayComms.UseVisualStyleBackColor = true;
            this.buttonPayComms.Click += new EventHandler(this.buttonPayComms_Click);
            // 
            // buttonProFormaTrans
            // 
            this.buttonProFormaTrans.Anchor = ((AnchorStyles)((AnchorStyles.Bottom)));
            this.buttonProFormaTrans.Font = new Font("Microsoft Sans Serif", 8.25f, ((FontStyle)((FontStyle.Regular))), GraphicsUnit.Point, ((byte)(0)));
            this.buttonProFormaTrans.Location = new Point(491, 631);
            this.buttonProFormaTrans.Name = "buttonProFormaTrans";
            this.buttonProFormaTrans.Size = new Size(192, 23);
            this.buttonProFormaTrans.TabIndex = 47;
            this.buttonProFormaTrans.Text = "Proforma xxx";
            this.buttonProFormaTrans.UseVisualStyleBackColor = true;
            this.buttonProFormaTrans.Click += new EventHandler(this.buttonProFormaTrans_Click);
            // 
            // buttonInvoices
            // 
            this.buttonInvoices.Anchor = ((AnchorStyles)((AnchorStyles.Bottom)));
            this.buttonInvoices.Font = new Font("Microsoft Sans Serif", 8.25f, ((FontStyle)((FontStyle.Regular))), GraphicsUnit.Point, ((byte)(0)));
            this.buttonInvoices.Location = new Point(590, 600);
            this.buttonInvoices.Name = "buttonInvoices";
            this.buttonInvoices.Size = new Size(93, 23);
            this.buttonInvoices.TabIndex = 43;
            this.buttonInvoices.Text = "Invoices";
            this.buttonInvoices.UseVisualStyleBackColor = true;
            this.buttonInvoices.Click += new EventHandler(this.buttonInvoices_Click);
            // 
            // buttonResizeTran
            // 
            this.buttonResizeTran.Anchor = ((AnchorStyles)((AnchorStyles.Bottom)));
            this.buttonResizeTran.BackColor = Color.Gray;
            this.buttonResizeTran.Location = new Point(934, 423);
            this.buttonResizeTran.Name = "buttonResizeTran";
            this.buttonResizeTran.Size = new Size(15, 15);
            this.buttonResizeTran.TabIndex = 343;
            this.buttonResizeTran.TabStop = false;
            this.buttonResizeTran.UseVisualStyleBackColor = false;
            this.buttonResizeTran.Click += new EventHandler(this.buttonResizeTran_Click);
            // 
            // checkBoxDisplayAllTrans
            // 
            this.checkBoxDisplayAllTrans.AutoSize = true;
            this.checkBoxDisplayAllTrans.Font = new Font("Microsoft Sans Serif", 8.25f, ((FontStyle)((FontStyle.Regular))), GraphicsUnit.Point, ((byte)(0)));
            this.checkBoxDisplayAllTrans.Location = new Point(97, 22);
            this.checkBoxDisplayAllTrans.Name = "checkBoxDisplayAllTrans";
            this.checkBoxDisplayAllTrans.Size = new Size(85, 17);
            this.checkBoxDisplayAllTrans.TabIndex = 14;
            this.checkBoxDisplayAllTrans.Text = "All Accounts";
            this.checkBoxDisplayAllTrans.UseVisualStyleBackColor = true;
            this.checkBoxDisplayAllTrans.CheckedChanged += new EventHandler(this.checkBoxDisplayAllTrans_CheckedChanged);
            // 
            // comboBoxRate
            // 
            this.comboBoxRate.DropDownStyle = ComboBoxStyle.DropDownList;
            this.comboBoxRate.FormattingEnabled = true;
            this.comboBoxRate.Location = new Point(12, 602);
            this.comboBoxRate.Name = "comboBoxRate";
            this.comboBoxRate.Size = new Size(130, 21);
            this.comboBoxRate.TabIndex = 35;
            this.comboBoxRate.SelectedIndexChanged += new EventHandler(this.comboBoxRate_SelectedIndexChanged);
            // 
            // checkBoxEntireGroup
            // 
            this.checkBoxEntireGroup.AutoSize = true;
            this.checkBoxEntireGroup.Font = new Font("Microsoft Sans Serif", 8.25f, ((FontStyle)((FontStyle.Regular))), GraphicsUnit.Point, ((byte)(0)));
            this.checkBoxEntireGroup.Location = new Point(6, 22);
            this.checkBoxEntireGroup.Name = "checkBoxEntireGroup";
            this.checkBoxEntireGroup.Size = new Size(85, 17);
            this.checkBoxEntireGroup.TabIndex = 13;
            this.checkBoxEntireGroup.Text = "Entire Group";
            this.checkBoxEntireGroup.UseVisualStyleBackColor = true;
            this.checkBoxEntireGroup.CheckedChanged += new EventHandler(this.checkBoxEntireGroup_CheckedChanged);
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.checkBoxEntireGroup);
            this.groupBox1.Controls.Add(this.checkBoxDisplayAllTrans);
            this.groupBox1.Font = new Font("Microsoft Sans Serif", 8.25f, ((FontStyle)((FontStyle.Bold))), GraphicsUnit.Point, ((byte)(0)));
            this.groupBox1.Location = new Point(290, 168);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new Size(182, 45);
            this.groupBox1.TabIndex = 344;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Display Transactions";
            // 
            // radioButtonMembersPays
            // 
            this.radioButtonMembersPays.AutoSize = true;
            this.radioButtonMembersPays.Enabled = false;
            this.radioButtonMembersPays.Location = new Point(90, 15);
            this.radioButtonMembersPays.Name = "radioButtonMembersPays";
            this.radioButtonMembersPays.Size = new Size(117, 17);
            this.radioButtonMembersPays.TabIndex = 12;
            this.radioButtonMembersPays.Text = "Each Member Pays";
            this.radioButtonMembersPays.UseVisualStyleBackColor = true;
            // 
            // buttonChangeGroupAllocation
            // 
            this.buttonChangeGroupAllocation.Location = new Point(206, 9);
            this.buttonChangeGroupAllocation.Name = "buttonChangeGroupAllocation";
            this.buttonChangeGroupAllocation.Size = new Size(56, 23);
            this.buttonChangeGroupAllocation.TabIndex = 10;
            this.buttonChangeGroupAllocation.Text = "Change";
            this.buttonChangeGroupAllocation.UseVisualStyleBackColor = true;
            this.buttonChangeGroupAllocation.Click += new EventHandler(this.buttonChangeGroupAllocation_Click);
            // 
            // radioButtonMasterPays
            // 
            this.radioButtonMasterPays.AutoSize = true;
            this.radioButtonMasterPays.Checked = true;
            this.radioButtonMasterPays.Enabled = false;
            this.radioButtonMasterPays.Location = new Point(6, 15);
            this.radioButtonMasterPays.Name = "radioButtonMasterPays";
            this.radioButtonMasterPays.Size = new Size(83, 17);
            this.radioButtonMasterPays.TabIndex = 9;
            this.radioButtonMasterPays.TabStop = true;
            this.radioButtonMasterPays.Text = "Master Pays";
            this.radioButtonMasterPays.UseVisualStyleBackColor = true;
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.radioButtonMasterPays);
            this.groupBox2.Controls.Add(this.buttonChangeGroupAllocation);
            this.groupBox2.Controls.Add(this.radioButtonMembersPays);
            this.groupBox2.Font = new Font("Microsoft Sans Serif", 8.25f, ((FontStyle)((FontStyle.Regular))), GraphicsUnit.Point, ((byte)(0)));
            this.groupBox2.Location = new Point(596, 236);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new Size(268, 37);
            this.groupBox2.TabIndex = 345;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "Payment";
            // 
            // NoMoveCheckBox
            // 
            this.NoMoveCheckBox.AutoSize = true;
            this.NoMoveCheckBox.Location = new Point(12, 632);
            this.NoMoveCheckBox.Name = "NoMoveCheckBox";
            this.NoMoveCheckBox.Size = new Size(80, 17);
            this.NoMoveCheckBox.TabIndex = 346;
            this.NoMoveCheckBox.Text = "Can\'t Move";
            this.NoMoveCheckBox.UseVisualStyleBackColor = true;
            // 
            // buttonHistoryTrans
            // 
            this.buttonHistoryTrans.Anchor = ((AnchorStyles)((AnchorStyles.Bottom)));
            this.buttonHistoryTrans.Font = new Font("Microsoft Sans Serif", 8.25f, ((FontStyle)((FontStyle.Regular))), GraphicsUnit.Point, ((byte)(0)));
            this.buttonHistoryTrans.Location = new Point(812, 600);
            this.buttonHistoryTrans.Name = "buttonHistoryTrans";
            this.buttonHistoryTrans.Size = new Size(52, 23);
            this.buttonHistoryTrans.TabIndex = 347;
            this.buttonHistoryTrans.Text = "History";
            this.buttonHistoryTrans.UseVisualStyleBackColor = true;
            this.buttonHistoryTrans.Click += new EventHandler(this.buttonHistoryTrans_Click);
            // 
            // buttonUnlock
            // 
            this.buttonUnlock.Anchor = ((AnchorStyles)((AnchorStyles.Bottom)));
            this.buttonUnlock.Enabled = false;
            this.buttonUnlock.ForeColor = Color.Red;
            this.buttonUnlock.Location = new Point(870, 221);
            this.buttonUnlock.Name = "buttonUnlock";
            this.buttonUnlock.Size = new Size(80, 54);
            this.buttonUnlock.TabIndex = 348;
            this.buttonUnlock.Text = "Unlock Reservation";
            this.buttonUnlock.UseVisualStyleBackColor = false;
            this.buttonUnlock.Click += new EventHandler(this.buttonUnlock_Click);
            // 
            // buttonMoreInfo
            // 
            this.buttonMoreInfo.AutoSize = true;
            this.buttonMoreInfo.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.buttonMoreInfo.Location = new Point(652, 213);
            this.buttonMoreInfo.Name = "buttonMoreInfo";
            this.buttonMoreInfo.Size = new Size(91, 23);
            this.buttonMoreInfo.TabIndex = 349;
            this.buttonMoreInfo.Text = "More Info";
            this.buttonMoreInfo.Click += new EventHandler(this.buttonMoreInfo_Click);
            // 
            // labelDepositDue
            // 
            this.labelDepositDue.AutoSize = true;
            this.labelDepositDue.Font = new Font("Microsoft Sans Serif", 8.25f, ((FontStyle)((FontStyle.Regular))), GraphicsUnit.Point, ((byte)(0)));
            this.labelDepositDue.Location = new Point(7, 22);
            this.labelDepositDue.Name = "labelDepositDue";
            this.labelDepositDue.Size = new Size(75, 13);
            this.labelDepositDue.TabIndex = 350;
            this.labelDepositDue.Text = "Deposit Due : ";
            // 
            // textBoxDepositDue
            // 
            this.textBoxDepositDue.Font = new Font("Microsoft Sans Serif", 8.25f, ((FontStyle)((FontStyle.Regular))), GraphicsUnit.Point, ((byte)(0)));
            this.textBoxDepositDue.Location = new Point(88, 19);
            this.textBoxDepositDue.Name = "textBoxDepositDue";
            this.textBoxDepositDue.ReadOnly = true;
            this.textBoxDepositDue.Size = new Size(69, 20);
            this.textBoxDepositDue.TabIndex = 351;
            // 
            // groupBoxDeposits
            // 
            this.groupBoxDeposits.Controls.Add(this.buttonCalculateDeposit);
            this.groupBoxDeposits.Controls.Add(this.textBoxDepositPerc);
            this.groupBoxDeposits.Controls.Add(this.labelDepositPerc);
            this.groupBoxDeposits.Controls.Add(this.textBoxDepositDue);
            this.groupBoxDeposits.Controls.Add(this.labelDepositDue);
            this.groupBoxDeposits.Font = new Font("Microsoft Sans Serif", 8.25f, ((FontStyle)((FontStyle.Bold))), GraphicsUnit.Point, ((byte)(0)));
            this.groupBoxDeposits.Location = new Point(19, 201);
            this.groupBoxDeposits.Name = "groupBoxDeposits";
            this.groupBoxDeposits.Size = new Size(263, 72);
            this.groupBoxDeposits.TabIndex = 352;
            this.groupBoxDeposits.TabStop = false;
            this.groupBoxDeposits.Text = "Deposit Details";
            // 
            // buttonCalculateDeposit
            // 
            this.buttonCalculateDeposit.Font = new Font("Microsoft Sans Serif", 8.25f, ((FontStyle)((FontStyle.Regular))), GraphicsUnit.Point, ((byte)(0)));
            this.buttonCalculateDeposit.Location = new Point(163, 43);
            this.buttonCalculateDeposit.Name = "buttonCalculateDeposit";
            this.buttonCalculateDeposit.Size = new Size(94, 23);
            this.buttonCalculateDeposit.TabIndex = 355;
            this.buttonCalculateDeposit.Text = "Calculate";
            this.buttonCalculateDeposit.UseVisualStyleBackColor = true;
            this.buttonCalculateDeposit.Click += new EventHandler(this.buttonCalculateDeposit_Click);
            // 
            // textBoxDepositPerc
            // 
            this.textBoxDepositPerc.Font = new Font("Microsoft Sans Serif", 8.25f, ((FontStyle)((FontStyle.Regular))), GraphicsUnit.Point, ((byte)(0)));
            this.textBoxDepositPerc.Location = new Point(88, 43);
            this.textBoxDepositPerc.Name = "textBoxDepositPerc";
            this.textBoxDepositPerc.Size = new Size(69, 20);
            this.textBoxDepositPerc.TabIndex = 353;
            // 
            // labelDepositPerc
            // 
            this.labelDepositPerc.AutoSize = true;
            this.labelDepositPerc.Font = new Font("Microsoft Sans Serif", 8.25f, ((FontStyle)((FontStyle.Regular))), GraphicsUnit.Point, ((byte)(0)));
            this.labelDepositPerc.Location = new Point(40, 50);
            this.labelDepositPerc.Name = "labelDepositPerc";
            this.labelDepositPerc.Size = new Size(38, 13);
            this.labelDepositPerc.TabIndex = 352;
            this.labelDepositPerc.Text = "Perc. :";
            // 
            // SulReservationForm
            // 
            this.AcceptButton = this.buttonSave;
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new Size(962, 693);
            this.ControlBox = false;
            this.Controls.Add(this.buttonMoreInfo);
            this.Controls.Add(this.buttonUnlock);
            this.Controls.Add(this.buttonHistoryTrans);
            this.Controls.Add(this.NoMoveCheckBox);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.comboBoxRate);
            this.Controls.Add(this.buttonResizeTran);
            this.Controls.Add(this.buttonInvoices);
            this.Controls.Add(this.buttonProFormaTrans);
            this.Controls.Add(this.buttonPayComms);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.textBoxAccountBalance);
            this.Controls.Add(this.buttonWriteoffBalance);
            this.Controls.Add(this.buttonAddPayment);
            this.Controls.Add(this.buttonInvoiceTrans);
            this.Controls.Add(this.buttonAddAccom);
            this.Controls.Add(this.buttonRemoveTran);
            this.Controls.Add(this.groupBoxAccounts);
            this.Controls.Add(this.buttonEditTran);
            this.Controls.Add(this.buttonNewOperator);
            this.Controls.Add(this.buttonAddCharge);
            this.Controls.Add(this.comboBoxReferral);
            this.Controls.Add(this.buttonClearOperator);
            this.Controls.Add(this.buttonChangeOperator);
            this.Controls.Add(this.listViewCharges);
            this.Controls.Add(this.RemSizeButton);
            this.Controls.Add(this.textBoxPayBy);
            this.Controls.Add(this.buttonNewBookedByContactPerson);
            this.Controls.Add(this.buttonNewBookedBy);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.buttonChangePayBy);
            this.Controls.Add(this.buttonContactMore);
            this.Controls.Add(this.buttonContactChange);
            this.Controls.Add(this.buttonMore);
            this.Controls.Add(this.buttonChange);
            this.Controls.Add(this.textBoxTelephoneNR);
            this.Controls.Add(this.label10);
            this.Controls.Add(this.textBoxContactPerson);
            this.Controls.Add(this.label15);
            this.Controls.Add(this.textBoxBookedBy);
            this.Controls.Add(this.label20);
            this.Controls.Add(this.WordButton);
            this.Controls.Add(this.labelGroupName);
            this.Controls.Add(this.textBoxdatecreatedOn);
            this.Controls.Add(this.buttonCancelReservation);
            this.Controls.Add(this.label37);
            this.Controls.Add(this.textBoxGuestBalance);
            this.Controls.Add(this.textBoxCreatedBy);
            this.Controls.Add(this.label17);
            this.Controls.Add(this.label36);
            this.Controls.Add(this.textBoxVoucherNr);
            this.Controls.Add(this.label34);
            this.Controls.Add(this.textBoxInternationalTouringOperator);
            this.Controls.Add(this.label33);
            this.Controls.Add(this.groupBoxFolios);
            this.Controls.Add(this.label35);
            this.Controls.Add(this.comboBoxReservationStatus);
            this.Controls.Add(this.labelRemarks);
            this.Controls.Add(this.textBoxReMarks);
            this.Controls.Add(this.textBoxNights);
            this.Controls.Add(this.label14);
            this.Controls.Add(this.dateTimePickerETD);
            this.Controls.Add(this.dateTimePickerETA);
            this.Controls.Add(this.label13);
            this.Controls.Add(this.GuestGroupBox);
            this.Controls.Add(this.label12);
            this.Controls.Add(this.textBoxChild3);
            this.Controls.Add(this.labelChild3);
            this.Controls.Add(this.textBoxChild2);
            this.Controls.Add(this.labelChild2);
            this.Controls.Add(this.textBoxChild1);
            this.Controls.Add(this.labelChild1);
            this.Controls.Add(this.textBoxAdults);
            this.Controls.Add(this.labelAdults);
            this.Controls.Add(this.dateTimePickerDepartureDate);
            this.Controls.Add(this.label7);
            this.Controls.Add(this.dateTimePickerArival_Date);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.textBoxRoom);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.buttonSave);
            this.Controls.Add(this.buttonSave_Close);
            this.Controls.Add(this.buttonClose);
            this.Controls.Add(this.buttonGroup);
            this.Controls.Add(this.groupBoxRates);
            this.Controls.Add(this.groupBoxDeposits);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Name = "SulReservationForm";
            this.ShowInTaskbar = false;
            this.SizeGripStyle = SizeGripStyle.Hide;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "ReservationForm";
            this.FormClosing += new FormClosingEventHandler(this.ReservationForm_FormClosing);
            this.Load += new EventHandler(this.ReservationForm_Load);
            this.Resize += new EventHandler(this.SulReservationForm_Resize);
            this.GuestGroupBox.ResumeLayout(false);
            this.GuestGroupBox.PerformLayout();
            this.groupBoxFolios.ResumeLayout(false);
            this.groupBoxFolios.PerformLayout();
            this.groupBoxAccounts.ResumeLayout(false);
            this.groupBoxRates.ResumeLayout(false);
            this.groupBoxRates.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.groupBoxDeposits.ResumeLayout(false);
            this.groupBoxDeposits.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
