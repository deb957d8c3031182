namespace ElteZo
{
    
    
    public partial class SulRibbon
    {
        
        private System.ComponentModel.IContainer components = null;
        
        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        
        #region Component Designer generated code
        
        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SulRibbon));
            this.ribbon1 = new Elegant.Ui.Ribbon();
            this.ribbonTabPageGeneral = new Elegant.Ui.RibbonTabPage();
            this.ribbonGroup1 = new Elegant.Ui.RibbonGroup();
            this.buttonNewReservations = new Elegant.Ui.Button();
            this.buttonSearch = new Elegant.Ui.Button();
            this.buttonPersonSearch = new Elegant.Ui.Button();
            this.buttonWaitlist = new Elegant.Ui.Button();
            this.CancelledReservationsButton = new Elegant.Ui.Button();
            this.buttonUnAllocated = new Elegant.Ui.Button();
            this.buttonAllocations = new Elegant.Ui.Button();
            this.SurveysButton = new Elegant.Ui.Button();
            this.buttonSynchronise = new Elegant.Ui.Button();
            this.buttonSyncStatus = new Elegant.Ui.Button();
            this.BookVenueButton = new Elegant.Ui.Button();
            this.ribbonGroup4 = new Elegant.Ui.RibbonGroup();
            this.buttonPrintCalender = new Elegant.Ui.Button();
            this.buttonWebsite = new Elegant.Ui.Button();
            this.ribbonTabPageReports = new Elegant.Ui.RibbonTabPage();
            this.ribbonTabPageSetupAndAdmin = new Elegant.Ui.RibbonTabPage();
            this.ribbonGroup3 = new Elegant.Ui.RibbonGroup();
            this.buttonCRSSettings = new Elegant.Ui.Button();
            this.buttonRooms = new Elegant.Ui.Button();
            this.OtherProductsButton = new Elegant.Ui.Button();
            this.RoomRatesButton = new Elegant.Ui.Button();
            this.PackagesButton = new Elegant.Ui.Button();
            this.buttonTravelAgentsAndComp = new Elegant.Ui.Button();
            this.buttonPeopleContacts = new Elegant.Ui.Button();
            this.buttonEmployees = new Elegant.Ui.Button();
            this.buttonInternetRealTime = new Elegant.Ui.Button();
            this.ribbonGroup6 = new Elegant.Ui.RibbonGroup();
            this.dropDownThemes = new Elegant.Ui.DropDown();
            this.popupMenu2 = new Elegant.Ui.PopupMenu(this.components);
            this.buttonBlack = new Elegant.Ui.Button();
            this.buttonBlue = new Elegant.Ui.Button();
            this.buttonSilver = new Elegant.Ui.Button();
            this.buttonSystem = new Elegant.Ui.Button();
            this.ribbonTabPageLogOF = new Elegant.Ui.RibbonTabPage();
            ((System.ComponentModel.ISupportInitialize)(this.ribbon1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ribbonTabPageGeneral)).BeginInit();
            this.ribbonTabPageGeneral.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ribbonGroup1)).BeginInit();
            this.ribbonGroup1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ribbonGroup4)).BeginInit();
            this.ribbonGroup4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ribbonTabPageReports)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ribbonTabPageSetupAndAdmin)).BeginInit();
            this.ribbonTabPageSetupAndAdmin.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ribbonGroup3)).BeginInit();
            this.ribbonGroup3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ribbonGroup6)).BeginInit();
            this.ribbonGroup6.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.popupMenu2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ribbonTabPageLogOF)).BeginInit();
            this.SuspendLayout();
            // 
            // ribbon1
            // 
            this.ribbon1.AllowMinimizing = false;
            this.ribbon1.AllowRibbonContextMenu = false;
            this.ribbon1.ApplicationButtonImages.Images.AddRange(new Elegant.Ui.ControlImage[] {
                        new Elegant.Ui.ControlImage("Normal", ((System.Drawing.Image)(resources.GetObject("ribbon1.ApplicationButtonImages.Images"))))});
            this.ribbon1.CommandName = "Waitlist";
            this.ribbon1.CurrentTabPage = this.ribbonTabPageGeneral;
            this.ribbon1.CustomTitleBarEnabled = false;
            this.ribbon1.Dock = System.Windows.Forms.DockStyle.Top;
            this.ribbon1.Id = "c3665912-47bf-4245-b1ea-5c487e5d4dc9";
            this.ribbon1.Location = new System.Drawing.Point(0, 0);
            this.ribbon1.Name = "ribbon1";
            this.ribbon1.Size = new System.Drawing.Size(831, 150);
            this.ribbon1.TabIndex = 0;
            this.ribbon1.TabPages.AddRange(new Elegant.Ui.RibbonTabPage[] {
                        this.ribbonTabPageGeneral,
                        this.ribbonTabPageReports,
                        this.ribbonTabPageSetupAndAdmin,
                        this.ribbonTabPageLogOF});
            this.ribbon1.Text = "ribbon1";
            this.ribbon1.CurrentTabPageChanged += new System.EventHandler(this.ribbon1_CurrentTabPageChanged);
            // 
            // ribbonTabPageGeneral
            // 
            this.ribbonTabPageGeneral.Controls.Add(this.ribbonGroup1);
            this.ribbonTabPageGeneral.Controls.Add(this.ribbonGroup4);
            this.ribbonTabPageGeneral.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ribbonTabPageGeneral.KeyTip = null;
            this.ribbonTabPageGeneral.Location = new System.Drawing.Point(0, 0);
            this.ribbonTabPageGeneral.Name = "ribbonTabPageGeneral";
            this.ribbonTabPageGeneral.Size = new System.Drawing.Size(831, 99);
            this.ribbonTabPageGeneral.TabIndex = 0;
            this.ribbonTabPageGeneral.Text = "Reservations";
            // 
            // ribbonGroup1
            // 
            this.ribbonGroup1.Controls.Add(this.buttonNewReservations);
            this.ribbonGroup1.Controls.Add(this.buttonSearch);
            this.ribbonGroup1.Controls.Add(this.buttonPersonSearch);
            this.ribbonGroup1.Controls.Add(this.buttonWaitlist);
            this.ribbonGroup1.Controls.Add(this.CancelledReservationsButton);
            this.ribbonGroup1.Controls.Add(this.buttonUnAllocated);
            this.ribbonGroup1.Controls.Add(this.buttonAllocations);
            this.ribbonGroup1.Controls.Add(this.SurveysButton);
            this.ribbonGroup1.Controls.Add(this.buttonSynchronise);
            this.ribbonGroup1.Controls.Add(this.buttonSyncStatus);
            this.ribbonGroup1.Controls.Add(this.BookVenueButton);
            this.ribbonGroup1.DialogLauncherButtonVisible = false;
            this.ribbonGroup1.Location = new System.Drawing.Point(1, 1);
            this.ribbonGroup1.Name = "ribbonGroup1";
            this.ribbonGroup1.Size = new System.Drawing.Size(673, 94);
            this.ribbonGroup1.TabIndex = 0;
            // 
            // buttonNewReservations
            // 
            this.buttonNewReservations.CommandName = "NewReservation";
            this.buttonNewReservations.Id = "4eed3926-229c-4972-a248-4fd9c2b6fff2";
            this.buttonNewReservations.LargeImages.Images.AddRange(new Elegant.Ui.ControlImage[] {
                        new Elegant.Ui.ControlImage("Normal", ((System.Drawing.Image)(resources.GetObject("buttonNewReservations.LargeImages.Images"))))});
            this.buttonNewReservations.Location = new System.Drawing.Point(4, 2);
            this.buttonNewReservations.Name = "buttonNewReservations";
            this.buttonNewReservations.Size = new System.Drawing.Size(42, 72);
            this.buttonNewReservations.SmallImages.Images.AddRange(new Elegant.Ui.ControlImage[] {
                        new Elegant.Ui.ControlImage("Normal", ((System.Drawing.Image)(resources.GetObject("buttonNewReservations.SmallImages.Images"))))});
            this.buttonNewReservations.TabIndex = 1;
            this.buttonNewReservations.Text = "New";
            // 
            // buttonSearch
            // 
            this.buttonSearch.CommandName = "SearchReservation";
            this.buttonSearch.Id = "6ff639f6-4e7d-456a-9a97-03b0fc787140";
            this.buttonSearch.LargeImages.Images.AddRange(new Elegant.Ui.ControlImage[] {
                        new Elegant.Ui.ControlImage("Normal", ((System.Drawing.Image)(resources.GetObject("buttonSearch.LargeImages.Images"))))});
            this.buttonSearch.Location = new System.Drawing.Point(48, 2);
            this.buttonSearch.Name = "buttonSearch";
            this.buttonSearch.Size = new System.Drawing.Size(42, 72);
            this.buttonSearch.SmallImages.Images.AddRange(new Elegant.Ui.ControlImage[] {
                        new Elegant.Ui.ControlImage("Normal", ((System.Drawing.Image)(resources.GetObject("buttonSearch.SmallImages.Images"))))});
            this.buttonSearch.TabIndex = 0;
            this.buttonSearch.Text = "Search";
            // 
            // buttonPersonSearch
            // 
            this.buttonPersonSearch.CommandName = "SearchPerson";
            this.buttonPersonSearch.Id = "a411e194-e208-4741-b4a7-a993b68d9827";
            this.buttonPersonSearch.LargeImages.Images.AddRange(new Elegant.Ui.ControlImage[] {
                        new Elegant.Ui.ControlImage("Normal", ((System.Drawing.Image)(resources.GetObject("buttonPersonSearch.LargeImages.Images"))))});
            this.buttonPersonSearch.Location = new System.Drawing.Point(92, 2);
            this.buttonPersonSearch.Name = "buttonPersonSearch";
            this.buttonPersonSearch.Size = new System.Drawing.Size(42, 72);
            this.buttonPersonSearch.SmallImages.Images.AddRange(new Elegant.Ui.ControlImage[] {
                        new Elegant.Ui.ControlImage("Normal", ((System.Drawing.Image)(resources.GetObject("buttonPersonSearch.SmallImages.Images"))))});
            this.buttonPersonSearch.TabIndex = 1;
            this.buttonPersonSearch.Text = "Person Search";
            // 
            // buttonWaitlist
            // 
            this.buttonWaitlist.CommandName = "Waitlist";
            this.buttonWaitlist.Id = "a338f1be-96c1-4251-9e45-45cf1d4b4e74";
            this.buttonWaitlist.LargeImages.Images.AddRange(new Elegant.Ui.ControlImage[] {
                        new Elegant.Ui.ControlImage("Normal", ((System.Drawing.Image)(resources.GetObject("Waitlist.LargeImages.Images"))))});
            this.buttonWaitlist.Location = new System.Drawing.Point(145, 2);
            this.buttonWaitlist.Margin = new System.Windows.Forms.Padding(10, 0, 1, 0);
            this.buttonWaitlist.Name = "buttonWaitlist";
            this.buttonWaitlist.ScreenTip.Text = "View all cancelled reservations";
            this.buttonWaitlist.Size = new System.Drawing.Size(43, 72);
            this.buttonWaitlist.SmallImages.Images.AddRange(new Elegant.Ui.ControlImage[] {
                        new Elegant.Ui.ControlImage("Normal", null)});
            this.buttonWaitlist.TabIndex = 14;
            this.buttonWaitlist.Text = "Waitlist";
            // 
            // CancelledReservationsButton
            // 
            this.CancelledReservationsButton.CommandName = "CanRes";
            this.CancelledReservationsButton.Id = "fea149f0-fbed-48f4-bab5-67e5b1fe9723";
            this.CancelledReservationsButton.LargeImages.Images.AddRange(new Elegant.Ui.ControlImage[] {
                        new Elegant.Ui.ControlImage("Normal", ((System.Drawing.Image)(resources.GetObject("CancelledReservationsButton.LargeImages.Images"))))});
            this.CancelledReservationsButton.Location = new System.Drawing.Point(199, 2);
            this.CancelledReservationsButton.Margin = new System.Windows.Forms.Padding(10, 0, 1, 0);
            this.CancelledReservationsButton.Name = "CancelledReservationsButton";
            this.CancelledReservationsButton.ScreenTip.Text = "View all cancelled reservations";
            this.CancelledReservationsButton.Size = new System.Drawing.Size(70, 72);
            this.CancelledReservationsButton.SmallImages.Images.AddRange(new Elegant.Ui.ControlImage[] {
                        new Elegant.Ui.ControlImage("Normal", ((System.Drawing.Image)(resources.GetObject("CancelledReservationsButton.SmallImages.Images"))))});
            this.CancelledReservationsButton.TabIndex = 4;
            this.CancelledReservationsButton.Text = "Cancelled Reservations";
            // 
            // buttonUnAllocated
            // 
            this.buttonUnAllocated.CommandName = "UnAlloc";
            this.buttonUnAllocated.Id = "8bb8c265-3b1c-4bd3-8ea4-bcc6ed50a61d";
            this.buttonUnAllocated.LargeImages.Images.AddRange(new Elegant.Ui.ControlImage[] {
                        new Elegant.Ui.ControlImage("Normal", ((System.Drawing.Image)(resources.GetObject("buttonUnAllocated.LargeImages.Images"))))});
            this.buttonUnAllocated.Location = new System.Drawing.Point(280, 2);
            this.buttonUnAllocated.Margin = new System.Windows.Forms.Padding(10, 0, 1, 0);
            this.buttonUnAllocated.Name = "buttonUnAllocated";
            this.buttonUnAllocated.ScreenTip.Text = "View all un-allocated reservations";
            this.buttonUnAllocated.Size = new System.Drawing.Size(72, 72);
            this.buttonUnAllocated.SmallImages.Images.AddRange(new Elegant.Ui.ControlImage[] {
                        new Elegant.Ui.ControlImage("Normal", ((System.Drawing.Image)(resources.GetObject("buttonUnAllocated.SmallImages.Images"))))});
            this.buttonUnAllocated.TabIndex = 5;
            this.buttonUnAllocated.Text = "Un-allocated Reservations";
            // 
            // buttonAllocations
            // 
            this.buttonAllocations.CommandName = "Allocations";
            this.buttonAllocations.Id = "4ea3eb66-3ac9-48b3-b27f-19b417107f82";
            this.buttonAllocations.LargeImages.Images.AddRange(new Elegant.Ui.ControlImage[] {
                        new Elegant.Ui.ControlImage("Normal", ((System.Drawing.Image)(resources.GetObject("buttonAllocations.LargeImages.Images"))))});
            this.buttonAllocations.Location = new System.Drawing.Point(363, 2);
            this.buttonAllocations.Margin = new System.Windows.Forms.Padding(10, 0, 1, 0);
            this.buttonAllocations.Name = "buttonAllocations";
            this.buttonAllocations.ScreenTip.Text = "View all allocations";
            this.buttonAllocations.Size = new System.Drawing.Size(63, 72);
            this.buttonAllocations.SmallImages.Images.AddRange(new Elegant.Ui.ControlImage[] {
                        new Elegant.Ui.ControlImage("Normal", ((System.Drawing.Image)(resources.GetObject("buttonAllocations.SmallImages.Images"))))});
            this.buttonAllocations.TabIndex = 8;
            this.buttonAllocations.Text = "Allocations";
            // 
            // SurveysButton
            // 
            this.SurveysButton.CommandName = "GuestSurveys";
            this.SurveysButton.Id = "df63d0bb-61fa-4822-bbfc-599cd4e4387c";
            this.SurveysButton.LargeImages.Images.AddRange(new Elegant.Ui.ControlImage[] {
                        new Elegant.Ui.ControlImage("Normal", ((System.Drawing.Image)(resources.GetObject("SurveysButton.LargeImages.Images"))))});
            this.SurveysButton.Location = new System.Drawing.Point(437, 2);
            this.SurveysButton.Margin = new System.Windows.Forms.Padding(10, 0, 1, 0);
            this.SurveysButton.Name = "SurveysButton";
            this.SurveysButton.ScreenTip.Text = "Guest Surveys";
            this.SurveysButton.Size = new System.Drawing.Size(44, 72);
            this.SurveysButton.SmallImages.Images.AddRange(new Elegant.Ui.ControlImage[] {
                        new Elegant.Ui.ControlImage("Normal", ((System.Drawing.Image)(resources.GetObject("SurveysButton.SmallImages.Images"))))});
            this.SurveysButton.TabIndex = 13;
            this.SurveysButton.Text = "Guest Surveys";
            this.SurveysButton.Visible = false;
            // 
            // buttonSynchronise
            // 
            this.buttonSynchronise.CommandName = "Synchronise";
            this.buttonSynchronise.Id = "a306d9ed-ad50-469b-be7c-7d8d338f9377";
            this.buttonSynchronise.LargeImages.Images.AddRange(new Elegant.Ui.ControlImage[] {
                        new Elegant.Ui.ControlImage("Normal", ((System.Drawing.Image)(resources.GetObject("buttonSynchronise.LargeImages.Images"))))});
            this.buttonSynchronise.Location = new System.Drawing.Point(492, 2);
            this.buttonSynchronise.Margin = new System.Windows.Forms.Padding(10, 0, 1, 0);
            this.buttonSynchronise.Name = "buttonSynchronise";
            this.buttonSynchronise.Size = new System.Drawing.Size(42, 72);
            this.buttonSynchronise.SmallImages.Images.AddRange(new Elegant.Ui.ControlImage[] {
                        new Elegant.Ui.ControlImage("Normal", ((System.Drawing.Image)(resources.GetObject("buttonSynchronise.SmallImages.Images"))))});
            this.buttonSynchronise.TabIndex = 6;
            this.buttonSynchronise.Text = "Sync Details";
            // 
            // buttonSyncStatus
            // 
            this.buttonSyncStatus.CommandName = "SynchroniseStatus";
            this.buttonSyncStatus.Id = "e107168f-9998-43ab-8f97-d548636c072a";
            this.buttonSyncStatus.LargeImages.Images.AddRange(new Elegant.Ui.ControlImage[] {
                        new Elegant.Ui.ControlImage("Normal", ((System.Drawing.Image)(resources.GetObject("buttonSyncStatus.LargeImages.Images"))))});
            this.buttonSyncStatus.Location = new System.Drawing.Point(545, 2);
            this.buttonSyncStatus.Margin = new System.Windows.Forms.Padding(10, 0, 1, 0);
            this.buttonSyncStatus.Name = "buttonSyncStatus";
            this.buttonSyncStatus.Size = new System.Drawing.Size(42, 72);
            this.buttonSyncStatus.SmallImages.Images.AddRange(new Elegant.Ui.ControlImage[] {
                        new Elegant.Ui.ControlImage("Normal", ((System.Drawing.Image)(resources.GetObject("buttonSyncStatus.SmallImages.Images"))))});
            this.buttonSyncStatus.TabIndex = 7;
            this.buttonSyncStatus.Text = "Sync Active";
            // 
            // BookVenueButton
            // 
            this.BookVenueButton.CommandName = "BookVenue";
            this.BookVenueButton.Id = "c5026c94-c814-4779-9a90-e1563f17b3fa";
            this.BookVenueButton.LargeImages.Images.AddRange(new Elegant.Ui.ControlImage[] {
                        new Elegant.Ui.ControlImage("Normal", ((System.Drawing.Image)(resources.GetObject("BookVenueButton.LargeImages.Images"))))});
            this.BookVenueButton.Location = new System.Drawing.Point(598, 2);
            this.BookVenueButton.Margin = new System.Windows.Forms.Padding(10, 0, 1, 0);
            this.BookVenueButton.Name = "BookVenueButton";
            this.BookVenueButton.ScreenTip.Text = "Make a reservation for your guest at a different Lordalia venue using the real-time" +
                " booking facility";
            this.BookVenueButton.Size = new System.Drawing.Size(70, 72);
            this.BookVenueButton.SmallImages.Images.AddRange(new Elegant.Ui.ControlImage[] {
                        new Elegant.Ui.ControlImage("Normal", ((System.Drawing.Image)(resources.GetObject("BookVenueButton.SmallImages.Images"))))});
            this.BookVenueButton.TabIndex = 10;
            this.BookVenueButton.Text = "Book At Other Venue";
            // 
            // ribbonGroup4
            // 
            this.ribbonGroup4.Controls.Add(this.buttonPrintCalender);
            this.ribbonGroup4.Controls.Add(this.buttonWebsite);
            this.ribbonGroup4.DialogLauncherButtonVisible = false;
            this.ribbonGroup4.Location = new System.Drawing.Point(674, 1);
            this.ribbonGroup4.Name = "ribbonGroup4";
            this.ribbonGroup4.Size = new System.Drawing.Size(108, 94);
            this.ribbonGroup4.TabIndex = 1;
            // 
            // buttonPrintCalender
            // 
            this.buttonPrintCalender.CommandName = "PrintCalendar";
            this.buttonPrintCalender.Id = "37482c8d-babc-4b8e-a584-6b8c75550216";
            this.buttonPrintCalender.LargeImages.Images.AddRange(new Elegant.Ui.ControlImage[] {
                        new Elegant.Ui.ControlImage("Normal", ((System.Drawing.Image)(resources.GetObject("buttonPrintCalender.LargeImages.Images"))))});
            this.buttonPrintCalender.Location = new System.Drawing.Point(4, 2);
            this.buttonPrintCalender.Name = "buttonPrintCalender";
            this.buttonPrintCalender.Size = new System.Drawing.Size(51, 72);
            this.buttonPrintCalender.SmallImages.Images.AddRange(new Elegant.Ui.ControlImage[] {
                        new Elegant.Ui.ControlImage("Normal", ((System.Drawing.Image)(resources.GetObject("buttonPrintCalender.SmallImages.Images"))))});
            this.buttonPrintCalender.TabIndex = 2;
            this.buttonPrintCalender.Text = "Print Calendar";
            // 
            // buttonWebsite
            // 
            this.buttonWebsite.CommandName = "Website";
            this.buttonWebsite.Id = "08f058e4-58de-4934-8cae-761d7ceb0c31";
            this.buttonWebsite.LargeImages.Images.AddRange(new Elegant.Ui.ControlImage[] {
                        new Elegant.Ui.ControlImage("Normal", ((System.Drawing.Image)(resources.GetObject("buttonWebsite.LargeImages.Images"))))});
            this.buttonWebsite.Location = new System.Drawing.Point(57, 2);
            this.buttonWebsite.Name = "buttonWebsite";
            this.buttonWebsite.Size = new System.Drawing.Size(46, 72);
            this.buttonWebsite.SmallImages.Images.AddRange(new Elegant.Ui.ControlImage[] {
                        new Elegant.Ui.ControlImage("Normal", ((System.Drawing.Image)(resources.GetObject("buttonWebsite.SmallImages.Images"))))});
            this.buttonWebsite.TabIndex = 4;
            this.buttonWebsite.Text = "Website";
            // 
            // ribbonTabPageReports
            // 
            this.ribbonTabPageReports.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ribbonTabPageReports.KeyTip = null;
            this.ribbonTabPageReports.Location = new System.Drawing.Point(0, 0);
            this.ribbonTabPageReports.Name = "ribbonTabPageReports";
            this.ribbonTabPageReports.Size = new System.Drawing.Size(831, 99);
            this.ribbonTabPageReports.TabIndex = 0;
            this.ribbonTabPageReports.Text = "Reports";
            // 
            // ribbonTabPageSetupAndAdmin
            // 
            this.ribbonTabPageSetupAndAdmin.CommandName = "";
            this.ribbonTabPageSetupAndAdmin.Controls.Add(this.ribbonGroup3);
            this.ribbonTabPageSetupAndAdmin.Controls.Add(this.ribbonGroup6);
            this.ribbonTabPageSetupAndAdmin.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ribbonTabPageSetupAndAdmin.KeyTip = null;
            this.ribbonTabPageSetupAndAdmin.Location = new System.Drawing.Point(0, 0);
            this.ribbonTabPageSetupAndAdmin.Name = "ribbonTabPageSetupAndAdmin";
            this.ribbonTabPageSetupAndAdmin.ScreenTip.Text = "For future use";
            this.ribbonTabPageSetupAndAdmin.Size = new System.Drawing.Size(831, 99);
            this.ribbonTabPageSetupAndAdmin.TabIndex = 0;
            this.ribbonTabPageSetupAndAdmin.Text = "Setup && Admin";
            // 
            // ribbonGroup3
            // 
            this.ribbonGroup3.Controls.Add(this.buttonCRSSettings);
            this.ribbonGroup3.Controls.Add(this.buttonRooms);
            this.ribbonGroup3.Controls.Add(this.OtherProductsButton);
            this.ribbonGroup3.Controls.Add(this.RoomRatesButton);
            this.ribbonGroup3.Controls.Add(this.PackagesButton);
            this.ribbonGroup3.Controls.Add(this.buttonTravelAgentsAndComp);
            this.ribbonGroup3.Controls.Add(this.buttonPeopleContacts);
            this.ribbonGroup3.Controls.Add(this.buttonEmployees);
            this.ribbonGroup3.Controls.Add(this.buttonInternetRealTime);
            this.ribbonGroup3.DialogLauncherButtonVisible = false;
            this.ribbonGroup3.Location = new System.Drawing.Point(1, 1);
            this.ribbonGroup3.Name = "ribbonGroup3";
            this.ribbonGroup3.Size = new System.Drawing.Size(548, 94);
            this.ribbonGroup3.TabIndex = 1;
            // 
            // buttonCRSSettings
            // 
            this.buttonCRSSettings.CommandName = "CRSSettings";
            this.buttonCRSSettings.Id = "19ee21ce-9bce-4f83-8fa2-b779c63c6d25";
            this.buttonCRSSettings.LargeImages.Images.AddRange(new Elegant.Ui.ControlImage[] {
                        new Elegant.Ui.ControlImage("Normal", ((System.Drawing.Image)(resources.GetObject("buttonCRSSettings.LargeImages.Images"))))});
            this.buttonCRSSettings.Location = new System.Drawing.Point(204, 2);
            this.buttonCRSSettings.Name = "buttonCRSSettings";
            this.buttonCRSSettings.Size = new System.Drawing.Size(72, 0);
            this.buttonCRSSettings.SmallImages.Images.AddRange(new Elegant.Ui.ControlImage[] {
                        new Elegant.Ui.ControlImage("Normal", ((System.Drawing.Image)(resources.GetObject("buttonCRSSettings.SmallImages.Images"))))});
            this.buttonCRSSettings.TabIndex = 1;
            this.buttonCRSSettings.Text = "CRS Settings";
            // 
            // buttonRooms
            // 
            this.buttonRooms.CommandName = "Rooms";
            this.buttonRooms.Id = "894bc2c8-98bd-468a-bb5b-d46c28fe0ee4";
            this.buttonRooms.LargeImages.Images.AddRange(new Elegant.Ui.ControlImage[] {
                        new Elegant.Ui.ControlImage("Normal", ((System.Drawing.Image)(resources.GetObject("buttonRooms.LargeImages.Images"))))});
            this.buttonRooms.Location = new System.Drawing.Point(213, 2);
            this.buttonRooms.Margin = new System.Windows.Forms.Padding(10, 0, 1, 0);
            this.buttonRooms.Name = "buttonRooms";
            this.buttonRooms.ScreenTip.Text = "Define and categorize all rooms";
            this.buttonRooms.Size = new System.Drawing.Size(42, 0);
            this.buttonRooms.SmallImages.Images.AddRange(new Elegant.Ui.ControlImage[] {
                        new Elegant.Ui.ControlImage("Normal", ((System.Drawing.Image)(resources.GetObject("buttonRooms.SmallImages.Images"))))});
            this.buttonRooms.TabIndex = 5;
            this.buttonRooms.Text = "Rooms";
            // 
            // OtherProductsButton
            // 
            this.OtherProductsButton.CommandName = "Other";
            this.OtherProductsButton.Id = "9664ce9b-d881-4b4f-b78c-b4834ea2f61a";
            this.OtherProductsButton.LargeImages.Images.AddRange(new Elegant.Ui.ControlImage[] {
                        new Elegant.Ui.ControlImage("Normal", ((System.Drawing.Image)(resources.GetObject("OtherProductsButton.LargeImages.Images"))))});
            this.OtherProductsButton.Location = new System.Drawing.Point(213, 2);
            this.OtherProductsButton.Margin = new System.Windows.Forms.Padding(10, 0, 1, 0);
            this.OtherProductsButton.Name = "OtherProductsButton";
            this.OtherProductsButton.ScreenTip.Text = "Define and categorize all non accommodation products";
            this.OtherProductsButton.Size = new System.Drawing.Size(78, 0);
            this.OtherProductsButton.SmallImages.Images.AddRange(new Elegant.Ui.ControlImage[] {
                        new Elegant.Ui.ControlImage("Normal", ((System.Drawing.Image)(resources.GetObject("OtherProductsButton.SmallImages.Images"))))});
            this.OtherProductsButton.TabIndex = 4;
            this.OtherProductsButton.Text = "Extra Products";
            // 
            // RoomRatesButton
            // 
            this.RoomRatesButton.CommandName = "AccRates";
            this.RoomRatesButton.Id = "57665843-5f99-478d-aa8f-8b0987888594";
            this.RoomRatesButton.LargeImages.Images.AddRange(new Elegant.Ui.ControlImage[] {
                        new Elegant.Ui.ControlImage("Normal", ((System.Drawing.Image)(resources.GetObject("RoomRatesButton.LargeImages.Images"))))});
            this.RoomRatesButton.Location = new System.Drawing.Point(213, 2);
            this.RoomRatesButton.Margin = new System.Windows.Forms.Padding(10, 0, 1, 0);
            this.RoomRatesButton.Name = "RoomRatesButton";
            this.RoomRatesButton.ScreenTip.Text = "Define your default room rate and other accommodation only rates";
            this.RoomRatesButton.Size = new System.Drawing.Size(68, 0);
            this.RoomRatesButton.SmallImages.Images.AddRange(new Elegant.Ui.ControlImage[] {
                        new Elegant.Ui.ControlImage("Normal", ((System.Drawing.Image)(resources.GetObject("RoomRatesButton.SmallImages.Images"))))});
            this.RoomRatesButton.TabIndex = 10;
            this.RoomRatesButton.Text = "Room Rates";
            // 
            // PackagesButton
            // 
            this.PackagesButton.CommandName = "Packages";
            this.PackagesButton.Id = "81cd26e2-bbc8-484c-a9e0-4b898f86dd3e";
            this.PackagesButton.LargeImages.Images.AddRange(new Elegant.Ui.ControlImage[] {
                        new Elegant.Ui.ControlImage("Normal", ((System.Drawing.Image)(resources.GetObject("PackagesButton.LargeImages.Images"))))});
            this.PackagesButton.Location = new System.Drawing.Point(213, 2);
            this.PackagesButton.Margin = new System.Windows.Forms.Padding(10, 0, 1, 0);
            this.PackagesButton.Name = "PackagesButton";
            this.PackagesButton.ScreenTip.Text = "Define packages and rates for packages";
            this.PackagesButton.Size = new System.Drawing.Size(57, 0);
            this.PackagesButton.SmallImages.Images.AddRange(new Elegant.Ui.ControlImage[] {
                        new Elegant.Ui.ControlImage("Normal", ((System.Drawing.Image)(resources.GetObject("PackagesButton.SmallImages.Images"))))});
            this.PackagesButton.TabIndex = 11;
            this.PackagesButton.Text = "Packages";
            // 
            // buttonTravelAgentsAndComp
            // 
            this.buttonTravelAgentsAndComp.CommandName = "TravelAgentsAndCompanies";
            this.buttonTravelAgentsAndComp.Id = "7d770205-17b4-437d-acae-9411926014d5";
            this.buttonTravelAgentsAndComp.LargeImages.Images.AddRange(new Elegant.Ui.ControlImage[] {
                        new Elegant.Ui.ControlImage("Normal", ((System.Drawing.Image)(resources.GetObject("buttonTravelAgentsAndComp.LargeImages.Images"))))});
            this.buttonTravelAgentsAndComp.Location = new System.Drawing.Point(204, 2);
            this.buttonTravelAgentsAndComp.Name = "buttonTravelAgentsAndComp";
            this.buttonTravelAgentsAndComp.Size = new System.Drawing.Size(139, 0);
            this.buttonTravelAgentsAndComp.SmallImages.Images.AddRange(new Elegant.Ui.ControlImage[] {
                        new Elegant.Ui.ControlImage("Normal", ((System.Drawing.Image)(resources.GetObject("buttonTravelAgentsAndComp.SmallImages.Images"))))});
            this.buttonTravelAgentsAndComp.TabIndex = 2;
            this.buttonTravelAgentsAndComp.Text = "Travel Agents && Companies";
            // 
            // buttonPeopleContacts
            // 
            this.buttonPeopleContacts.CommandName = "PeopleContacts";
            this.buttonPeopleContacts.Id = "24f40f66-1922-4990-835b-321397148ba6";
            this.buttonPeopleContacts.LargeImages.Images.AddRange(new Elegant.Ui.ControlImage[] {
                        new Elegant.Ui.ControlImage("Normal", ((System.Drawing.Image)(resources.GetObject("buttonPeopleContacts.LargeImages.Images"))))});
            this.buttonPeopleContacts.Location = new System.Drawing.Point(204, 2);
            this.buttonPeopleContacts.Name = "buttonPeopleContacts";
            this.buttonPeopleContacts.Size = new System.Drawing.Size(87, 0);
            this.buttonPeopleContacts.SmallImages.Images.AddRange(new Elegant.Ui.ControlImage[] {
                        new Elegant.Ui.ControlImage("Normal", ((System.Drawing.Image)(resources.GetObject("buttonPeopleContacts.SmallImages.Images"))))});
            this.buttonPeopleContacts.TabIndex = 0;
            this.buttonPeopleContacts.Text = "People Contacts";
            // 
            // buttonEmployees
            // 
            this.buttonEmployees.CommandName = "AddEmployees";
            this.buttonEmployees.Id = "9ff64e72-ec63-4e4c-afbf-722be8f61e24";
            this.buttonEmployees.LargeImages.Images.AddRange(new Elegant.Ui.ControlImage[] {
                        new Elegant.Ui.ControlImage("Normal", ((System.Drawing.Image)(resources.GetObject("buttonEmployees.LargeImages.Images"))))});
            this.buttonEmployees.Location = new System.Drawing.Point(204, 2);
            this.buttonEmployees.Name = "buttonEmployees";
            this.buttonEmployees.Size = new System.Drawing.Size(60, 0);
            this.buttonEmployees.SmallImages.Images.AddRange(new Elegant.Ui.ControlImage[] {
                        new Elegant.Ui.ControlImage("Normal", ((System.Drawing.Image)(resources.GetObject("buttonEmployees.SmallImages.Images"))))});
            this.buttonEmployees.TabIndex = 3;
            this.buttonEmployees.Text = "Employees";
            // 
            // buttonInternetRealTime
            // 
            this.buttonInternetRealTime.CommandName = "InternetRealTime_Click";
            this.buttonInternetRealTime.Id = "6cc5adb0-499a-444a-8781-bdc6b236d587";
            this.buttonInternetRealTime.LargeImages.Images.AddRange(new Elegant.Ui.ControlImage[] {
                        new Elegant.Ui.ControlImage("Normal", ((System.Drawing.Image)(resources.GetObject("buttonInternetRealTime.LargeImages.Images"))))});
            this.buttonInternetRealTime.Location = new System.Drawing.Point(204, 2);
            this.buttonInternetRealTime.Name = "buttonInternetRealTime";
            this.buttonInternetRealTime.Size = new System.Drawing.Size(102, 0);
            this.buttonInternetRealTime.SmallImages.Images.AddRange(new Elegant.Ui.ControlImage[] {
                        new Elegant.Ui.ControlImage("Normal", ((System.Drawing.Image)(resources.GetObject("buttonInternetRealTime.SmallImages.Images"))))});
            this.buttonInternetRealTime.TabIndex = 9;
            this.buttonInternetRealTime.Text = "Internet Real - Time";
            // 
            // ribbonGroup6
            // 
            this.ribbonGroup6.Controls.Add(this.dropDownThemes);
            this.ribbonGroup6.DialogLauncherButtonVisible = false;
            this.ribbonGroup6.Location = new System.Drawing.Point(549, 1);
            this.ribbonGroup6.Name = "ribbonGroup6";
            this.ribbonGroup6.Size = new System.Drawing.Size(52, 94);
            this.ribbonGroup6.TabIndex = 2;
            // 
            // dropDownThemes
            // 
            this.dropDownThemes.Id = "e1ab1178-a0be-4b39-a9a5-521699382f9c";
            this.dropDownThemes.LargeImages.Images.AddRange(new Elegant.Ui.ControlImage[] {
                        new Elegant.Ui.ControlImage("Normal", ((System.Drawing.Image)(resources.GetObject("dropDownThemes.LargeImages.Images"))))});
            this.dropDownThemes.Location = new System.Drawing.Point(4, 2);
            this.dropDownThemes.Name = "dropDownThemes";
            this.dropDownThemes.Popup = this.popupMenu2;
            this.dropDownThemes.Size = new System.Drawing.Size(50, 0);
            this.dropDownThemes.SmallImages.Images.AddRange(new Elegant.Ui.ControlImage[] {
                        new Elegant.Ui.ControlImage("Normal", ((System.Drawing.Image)(resources.GetObject("dropDownThemes.SmallImages.Images"))))});
            this.dropDownThemes.TabIndex = 0;
            this.dropDownThemes.Text = "Theme";
            // 
            // popupMenu2
            // 
            this.popupMenu2.Items.AddRange(new System.Windows.Forms.Control[] {
                        this.buttonBlack,
                        this.buttonBlue,
                        this.buttonSilver,
                        this.buttonSystem});
            this.popupMenu2.KeepPopupsWithOffsetPlacementWithinPlacementArea = false;
            this.popupMenu2.PlacementMode = Elegant.Ui.PopupPlacementMode.Bottom;
            this.popupMenu2.Size = new System.Drawing.Size(100, 100);
            // 
            // buttonBlack
            // 
            this.buttonBlack.CommandName = "ButtonBlack";
            this.buttonBlack.Id = "1077a510-4999-488a-9f5f-738fde1da3db";
            this.buttonBlack.Location = new System.Drawing.Point(2, 2);
            this.buttonBlack.Name = "buttonBlack";
            this.buttonBlack.Size = new System.Drawing.Size(138, 23);
            this.buttonBlack.TabIndex = 3;
            this.buttonBlack.Text = "Black";
            // 
            // buttonBlue
            // 
            this.buttonBlue.CommandName = "ButtonBlue";
            this.buttonBlue.Id = "e19b3b51-b403-42b2-a083-c7fa24d72cb9";
            this.buttonBlue.Location = new System.Drawing.Point(2, 25);
            this.buttonBlue.Name = "buttonBlue";
            this.buttonBlue.Size = new System.Drawing.Size(138, 23);
            this.buttonBlue.TabIndex = 4;
            this.buttonBlue.Text = "Blue";
            // 
            // buttonSilver
            // 
            this.buttonSilver.CommandName = "ButtonSilver";
            this.buttonSilver.Id = "344caf23-5a88-4ec1-9595-5357ab618ed1";
            this.buttonSilver.Location = new System.Drawing.Point(2, 48);
            this.buttonSilver.Name = "buttonSilver";
            this.buttonSilver.Size = new System.Drawing.Size(138, 23);
            this.buttonSilver.TabIndex = 6;
            this.buttonSilver.Text = "Silver";
            // 
            // buttonSystem
            // 
            this.buttonSystem.CommandName = "ButtonSystem";
            this.buttonSystem.Id = "39c8af70-af7b-457d-ab97-73dd9725aa32";
            this.buttonSystem.Location = new System.Drawing.Point(2, 71);
            this.buttonSystem.Name = "buttonSystem";
            this.buttonSystem.Size = new System.Drawing.Size(138, 23);
            this.buttonSystem.TabIndex = 5;
            this.buttonSystem.Text = "System";
            // 
            // ribbonTabPageLogOF
            // 
            this.ribbonTabPageLogOF.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ribbonTabPageLogOF.KeyTip = null;
            this.ribbonTabPageLogOF.Location = new System.Drawing.Point(0, 0);
            this.ribbonTabPageLogOF.Name = "ribbonTabPageLogOF";
            this.ribbonTabPageLogOF.Size = new System.Drawing.Size(831, 99);
            this.ribbonTabPageLogOF.TabIndex = 0;
            this.ribbonTabPageLogOF.Text = "Log Off";
            // 
            // SulRibbon
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.ribbon1);
            this.MinimumSize = new System.Drawing.Size(0, 151);
            this.Name = "SulRibbon";
            this.Size = new System.Drawing.Size(831, 151);
            ((System.ComponentModel.ISupportInitialize)(this.ribbon1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ribbonTabPageGeneral)).EndInit();
            this.ribbonTabPageGeneral.ResumeLayout(false);
            this.ribbonTabPageGeneral.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ribbonGroup1)).EndInit();
            this.ribbonGroup1.ResumeLayout(false);
            this.ribbonGroup1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ribbonGroup4)).EndInit();
            this.ribbonGroup4.ResumeLayout(false);
            this.ribbonGroup4.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ribbonTabPageReports)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ribbonTabPageSetupAndAdmin)).EndInit();
            this.ribbonTabPageSetupAndAdmin.ResumeLayout(false);
            this.ribbonTabPageSetupAndAdmin.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ribbonGroup3)).EndInit();
            this.ribbonGroup3.ResumeLayout(false);
            this.ribbonGroup3.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ribbonGroup6)).EndInit();
            this.ribbonGroup6.ResumeLayout(false);
            this.ribbonGroup6.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.popupMenu2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ribbonTabPageLogOF)).EndInit();
            this.ResumeLayout(false);
        }
        #endregion
        
        private Elegant.Ui.Ribbon ribbon1;
        
        private Elegant.Ui.RibbonTabPage ribbonTabPageGeneral;
        
        private Elegant.Ui.RibbonGroup ribbonGroup1;
        
        private Elegant.Ui.RibbonTabPage ribbonTabPageSetupAndAdmin;
        
        private Elegant.Ui.Button buttonSearch;
        
        private Elegant.Ui.Button buttonPersonSearch;
        
        private Elegant.Ui.RibbonGroup ribbonGroup4;
        
        private Elegant.Ui.Button buttonWebsite;
        
        private Elegant.Ui.Button buttonNewReservations;
        
        private Elegant.Ui.Button buttonPrintCalender;
        
        private Elegant.Ui.RibbonGroup ribbonGroup3;
        
        private Elegant.Ui.Button buttonCRSSettings;
        
        private Elegant.Ui.Button buttonPeopleContacts;
        
        private Elegant.Ui.Button buttonTravelAgentsAndComp;
        
        private Elegant.Ui.RibbonTabPage ribbonTabPageLogOF;
        
        private Elegant.Ui.Button buttonEmployees;
        
        private Elegant.Ui.RibbonGroup ribbonGroup6;
        
        private Elegant.Ui.DropDown dropDownThemes;
        
        private Elegant.Ui.PopupMenu popupMenu2;
        
        private Elegant.Ui.Button buttonBlack;
        
        private Elegant.Ui.Button buttonBlue;
        
        private Elegant.Ui.Button buttonSystem;
        
        private Elegant.Ui.Button buttonSilver;
        
        private Elegant.Ui.Button OtherProductsButton;
        
        private Elegant.Ui.Button CancelledReservationsButton;
        
        private Elegant.Ui.Button buttonUnAllocated;
        
        private Elegant.Ui.Button buttonSynchronise;
        
        public Elegant.Ui.Button buttonSyncStatus;
        
        private Elegant.Ui.Button buttonAllocations;
        
        private Elegant.Ui.RibbonTabPage ribbonTabPageReports;
        
        private Elegant.Ui.Button buttonRooms;
        
        private Elegant.Ui.Button buttonInternetRealTime;
        
        private Elegant.Ui.Button RoomRatesButton;
        
        private Elegant.Ui.Button PackagesButton;
        
        private Elegant.Ui.Button BookVenueButton;
        
        private Elegant.Ui.Button SurveysButton;
        
        private Elegant.Ui.Button buttonWaitlist;
    }
}
