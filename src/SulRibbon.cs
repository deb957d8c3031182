/*
 * Connects the designer-built ribbon to the rest of the application. Each ribbon command's
 * Executed event gets a handler here, and most handlers open a modal form owned by this control,
 * while search, calendar printing, view changes and log-off are handed to the host through static
 * events. The constructor builds the controls, wires the commands and removes buttons per channel,
 * then reapplies the active user's stored sync flag and theme. Tab changes enforce admin rights on
 * the setup tab and make the Reports and Log Off tabs act as one-shot actions that return to the
 * Reservations tab.
 */
using System;
using System.Windows.Forms;

namespace ElteZo
{
    public partial class SulRibbon : UserControl
    {
        public SulRibbon()
        {
            // Must run first, because every later step reads or changes the designer-created
            // buttons.
            InitializeComponent();
            Initialise();
            // Reapplies the user's saved SyncStatus and ThemeSelected, which the handlers below
            // write during earlier sessions.
            loadUserSettings();
            // Leaves the ribbon on the Reservations tab whatever happened during setup.
            ribbon1.CurrentTabPage = ribbonTabPageGeneral;
        }


        /// <summary>
        /// Each subscription pairs an ApplicationCommands entry with a handler below. The designer
        /// gives buttons a CommandName with the same text, for example buttonNewReservations uses
        /// "NewReservation". A new button therefore needs a matching command name, a handler and a
        /// line here.
        /// </summary>
        public void Initialise()
        {
            // setup the delegates
            ApplicationCommands.NewReservation.Executed += new Elegant.Ui.CommandExecutedEventHandler(NewReservation_Executed);
            ApplicationCommands.PeopleContacts.Executed += new Elegant.Ui.CommandExecutedEventHandler(PeopleContacts_Executed);
            ApplicationCommands.PrintCalendar.Executed += new Elegant.Ui.CommandExecutedEventHandler(PrintCalendar_Executed);
            ApplicationCommands.SearchPerson.Executed += new Elegant.Ui.CommandExecutedEventHandler(SearchPerson_Executed);
            ApplicationCommands.SearchReservation.Executed += new Elegant.Ui.CommandExecutedEventHandler(SearchReservation_Executed);
            ApplicationCommands.TravelAgentsAndCompanies.Executed += new Elegant.Ui.CommandExecutedEventHandler(TravelAgentsAndCompanies_Executed);
            ApplicationCommands.Website.Executed += new Elegant.Ui.CommandExecutedEventHandler(Website_Executed);
            ApplicationCommands.ChangeViewNormal.Executed += new Elegant.Ui.CommandExecutedEventHandler(ChangeViewNormal_Executed);
            ApplicationCommands.ChangeView.Executed += new Elegant.Ui.CommandExecutedEventHandler(ChangeView_Executed);
            ApplicationCommands.AddEmployees.Executed += new Elegant.Ui.CommandExecutedEventHandler(AddEmployees_Executed);
            ApplicationCommands.CRSSettings.Executed += new Elegant.Ui.CommandExecutedEventHandler(CRSSettings_Executed);
            ApplicationCommands.ButtonBlack.Executed += new Elegant.Ui.CommandExecutedEventHandler(ButtonBlack_Executed);
            ApplicationCommands.ButtonBlue.Executed += new Elegant.Ui.CommandExecutedEventHandler(ButtonBlue_Executed);
            ApplicationCommands.ButtonSilver.Executed += new Elegant.Ui.CommandExecutedEventHandler(ButtonSilver_Executed);
            ApplicationCommands.ButtonSystem.Executed += new Elegant.Ui.CommandExecutedEventHandler(ButtonSystem_Executed);
            ApplicationCommands.Other.Executed += new Elegant.Ui.CommandExecutedEventHandler(Other_Executed);
            ApplicationCommands.Rooms.Executed += new Elegant.Ui.CommandExecutedEventHandler(Rooms_Executed);
            ApplicationCommands.CanRes.Executed += new Elegant.Ui.CommandExecutedEventHandler(CanRes_Executed);
            ApplicationCommands.UnAlloc.Executed += new Elegant.Ui.CommandExecutedEventHandler(UnAlloc_Executed);
            ApplicationCommands.Synchronise.Executed += new Elegant.Ui.CommandExecutedEventHandler(Synchronise_Executed);
            ApplicationCommands.SynchroniseStatus.Executed += new Elegant.Ui.CommandExecutedEventHandler(SynchroniseStatus_Executed);
            ApplicationCommands.Allocations.Executed += new Elegant.Ui.CommandExecutedEventHandler(Allocations_Executed);
            ApplicationCommands.InternetRealTime_Click.Executed += new Elegant.Ui.CommandExecutedEventHandler(InternetRealTime_Click_Executed);
            ApplicationCommands.AccRates.Executed += new Elegant.Ui.CommandExecutedEventHandler(AccRates_Executed);
            ApplicationCommands.Packages.Executed += new Elegant.Ui.CommandExecutedEventHandler(Packages_Executed);
            ApplicationCommands.BookVenue.Executed += new Elegant.Ui.CommandExecutedEventHandler(BookVenue_Executed);
            ApplicationCommands.Waitlist.Executed += new Elegant.Ui.CommandExecutedEventHandler(Waitlist_Executed);
            ApplicationCommands.GuestSurveys.Executed += new Elegant.Ui.CommandExecutedEventHandler(GuestSurveys_Executed);
            // hide things we dont need in Lordalia Lite
            if (SdlDefault.AppConfig.ActiveChannel.IsLiteChannel)
            {
                // Disposing a control removes it from its parent's Controls, so on the lite
                // channel these three buttons vanish from the Reservations group.
                buttonUnAllocated.Dispose();
                buttonSynchronise.Dispose();
                buttonSyncStatus.Dispose();
                // The same button is relabelled per channel rather than swapped for another one.
                buttonCRSSettings.Text = "Venue Settings";
            }
            else
            {
                // Outside the lite channel, the Rooms and Internet Real-Time buttons are removed
                // from the setup group instead.
                buttonRooms.Dispose();
                buttonInternetRealTime.Dispose();
                buttonCRSSettings.Text = "CRS Settings";
            }
            // The Waitlist button is removed on every channel, in both branches.
            buttonWaitlist.Dispose();

            // Visibility follows the active venue's flag. The tab-change handler repeats this, so
            // a flag change shows up at the next tab switch.
            SurveysButton.Visible = SdlDefault.AppConfig.ActiveVenue.GuestRevuActive;

            if (SdlDefault.AppConfig.ActiveChannel.IsWhitelabel)
            {
                // Only hidden, not disposed, so it still exists if later code makes it visible
                // again.
                buttonWebsite.Visible = false;
            }
        }

        // new event handling
        #region Lordalia Lite events

        private void Waitlist_Executed(object sender, Elegant.Ui.CommandExecutedEventArgs e)
        {
            // Each form handler in this region builds a fresh form and shows it modally with this
            // control as owner. The call blocks until the user closes the form.
            SuhQuotes form = new SuhQuotes(true);
            form.ShowDialog(this);
        }
        private void BookVenue_Executed(object sender, Elegant.Ui.CommandExecutedEventArgs e)
        {
            SulBookAtVenueSearch form = new SulBookAtVenueSearch();
            form.ShowDialog(this);
        }
        private void Packages_Executed(object sender, Elegant.Ui.CommandExecutedEventArgs e)
        {
            PackageWizard form = new PackageWizard();
            form.ShowDialog(this);
        }
        private void AccRates_Executed(object sender, Elegant.Ui.CommandExecutedEventArgs e)
        {
            RateWizard form = new RateWizard();
            form.ShowDialog(this);
        }
        private void InternetRealTime_Click_Executed(object sender, Elegant.Ui.CommandExecutedEventArgs e)
        {
            SuhInternetForm form = new SuhInternetForm();
            form.ShowDialog(this);
        }
        private void Rooms_Executed(object sender, Elegant.Ui.CommandExecutedEventArgs e)
        {
            SulRoomTypesForm form = new SulRoomTypesForm();
            form.ShowDialog(this);
        }
        private void Allocations_Executed(object sender, Elegant.Ui.CommandExecutedEventArgs e)
        {
            SulAllocForm form = new SulAllocForm();
            form.ShowDialog(this);
        }
        private void SynchroniseStatus_Executed(object sender, Elegant.Ui.CommandExecutedEventArgs e)
        {


            // Current state decides the prompt. Enabling needs only an information box. Disabling
            // asks for confirmation, and any answer but Yes returns before anything changes.
            if (!SdlCache.ActiveUser.SyncStatus)
                MessageBox.Show(this, "This action will re-activate auto synchronisation.\n\nPlease release any reservations held while deactivated.", "Lordalia", MessageBoxButtons.OK, MessageBoxIcon.Information);
            else
                if (MessageBox.Show(this, "This action will disable auto synchronisation of changes or additions to reservations from now on.\n\nAll reservations must be released manually.\n\nWould you like to continue ?", "Lordalia", MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes) return;

            // Flips the flag. Example: true becomes false after the user answers Yes to the
            // disable prompt.
            SdlCache.ActiveUser.SyncStatus = !SdlCache.ActiveUser.SyncStatus;


            // Redraws the sync button's text and images from the new flag, and also reloads the
            // theme.
            loadUserSettings();
        }
        private void Synchronise_Executed(object sender, Elegant.Ui.CommandExecutedEventArgs e)
        {
            SulSynchronise form = new SulSynchronise();
            form.ShowDialog(this);
        }

        private void UnAlloc_Executed(object sender, Elegant.Ui.CommandExecutedEventArgs e)
        {
            SulTempBook form = new SulTempBook();
            form.ShowDialog(this);
        }

        private void CanRes_Executed(object sender, Elegant.Ui.CommandExecutedEventArgs e)
        {
            SulCancelledRes form = new SulCancelledRes();
            form.ShowDialog(this);
        }
        private void Other_Executed(object sender, Elegant.Ui.CommandExecutedEventArgs e)
        {
            SulProductTypes form = new SulProductTypes();
            form.ShowDialog(this);
        }

        private void ButtonSystem_Executed(object sender, Elegant.Ui.CommandExecutedEventArgs e)
        {
            // Each theme handler applies its skin at once and stores an index that
            // loadUserSettings maps back to the same skin. Here the "System" button uses
            // Office2010Silver and stores 3. Black is 0, Blue 1, Silver 2.
            Elegant.Ui.SkinManager.LoadEmbeddedTheme(Elegant.Ui.EmbeddedTheme.Office2010Silver, Elegant.Ui.Product.Ribbon);
            SdlCache.ActiveUser.ThemeSelected = 3;
        }

        private void ButtonSilver_Executed(object sender, Elegant.Ui.CommandExecutedEventArgs e)
        {
            Elegant.Ui.SkinManager.LoadEmbeddedTheme(Elegant.Ui.EmbeddedTheme.Silver, Elegant.Ui.Product.Ribbon);
            SdlCache.ActiveUser.ThemeSelected = 2;
        }

        private void ButtonBlue_Executed(object sender, Elegant.Ui.CommandExecutedEventArgs e)
        {
            Elegant.Ui.SkinManager.LoadEmbeddedTheme(Elegant.Ui.EmbeddedTheme.Blue, Elegant.Ui.Product.Ribbon);
            SdlCache.ActiveUser.ThemeSelected = 1;
        }

        private void ButtonBlack_Executed(object sender, Elegant.Ui.CommandExecutedEventArgs e)
        {
            Elegant.Ui.SkinManager.LoadEmbeddedTheme(Elegant.Ui.EmbeddedTheme.Black, Elegant.Ui.Product.Ribbon);
            SdlCache.ActiveUser.ThemeSelected = 0;
        }

        private void CRSSettings_Executed(object sender, Elegant.Ui.CommandExecutedEventArgs e)
        {
            SulSetupForm form = new SulSetupForm();
            form.ShowDialog(this);
        }

        private void AddEmployees_Executed(object sender, Elegant.Ui.CommandExecutedEventArgs e)
        {
            SulUsers form = new SulUsers();
            form.ShowDialog(this);
        }

        private void ChangeView_Executed(object sender, Elegant.Ui.CommandExecutedEventArgs e)
        {
            // With no subscriber the command does nothing. Otherwise it sends the tag "Prov" to
            // the host.
            if (callerchangeview == null) return;
            callerchangeview("Prov");
        }

        private void ChangeViewNormal_Executed(object sender, Elegant.Ui.CommandExecutedEventArgs e)
        {
            // Uses callerChangeView, a different event from callerchangeview that differs only in
            // case, and sends the tag "Norm".
            if (callerChangeView == null) return;
            callerChangeView("Norm");
        }

        private void Website_Executed(object sender, Elegant.Ui.CommandExecutedEventArgs e)
        {
            System.Diagnostics.Process.Start("http://www.reservations-vendor.example");
        }

        private void TravelAgentsAndCompanies_Executed(object sender, Elegant.Ui.CommandExecutedEventArgs e)
        {
            SulAccountsForm form = new SulAccountsForm();
            form.ShowDialog(this);
        }


        private void SearchReservation_Executed(object sender, Elegant.Ui.CommandExecutedEventArgs e)
        {
            // The event is raised without a null check, so the host must subscribe before this
            // command runs. Invoking a null event throws NullReferenceException.
            OpenSearchResForm();
        }

        private void SearchPerson_Executed(object sender, Elegant.Ui.CommandExecutedEventArgs e)
        {
            // Same rule: OpenSearchContactForm needs a subscriber before this command runs.
            OpenSearchContactForm();
        }

        private void PrintCalendar_Executed(object sender, Elegant.Ui.CommandExecutedEventArgs e)
        {
            // Same rule: printCalander needs a subscriber before this command runs.
            printCalander();
        }

        private void PeopleContacts_Executed(object sender, Elegant.Ui.CommandExecutedEventArgs e)
        {
            SulPeopleContacts form = new SulPeopleContacts();
            form.ShowDialog(this);
        }

        private void NewReservation_Executed(object sender, Elegant.Ui.CommandExecutedEventArgs e)
        {
            // The wait cursor shows while the wizard is built. It is not reset here after the
            // dialog closes.
            Cursor.Current = Cursors.WaitCursor;
            SulNewReservationWizzard form = new SulNewReservationWizzard();
            form.ShowDialog(this);
        }

        private void GuestSurveys_Executed(object sender, Elegant.Ui.CommandExecutedEventArgs e)
        {
            Cursor.Current = Cursors.WaitCursor;
            SulSurveys form = new SulSurveys(-1);
            form.ShowDialog(this);
            // Restores the normal cursor once the surveys dialog has closed.
            Cursor.Current = Cursors.Default;
        }

        #endregion

        #region tab manager area

        private void doEnable()
        {
            // Access is denied only on the Setup & Admin tab for a user without admin rights.
            // Every other tab re-enables its controls. Example: a non-admin choosing Setup & Admin
            // disables all setup buttons and the theme drop-down and sees the warning.
            bool aok = true;
            if (ribbon1.CurrentTabPage == ribbonTabPageSetupAndAdmin)
            {
                if (!SdlCache.ActiveUser.HasAdminRights) aok = false;
            }
            if (ribbon1.CurrentTabPage != null)
                foreach (Control ourc in ribbon1.CurrentTabPage.Controls)
                {
                    // Only one level is walked. For a ribbon group, its direct children are
                    // toggled and the group itself is left as is.
                    if (ourc.Controls.Count > 0)
                    {
                        foreach (Control inner in ourc.Controls)
                        {
                            inner.Enabled = aok;
                        }
                    }
                    else ourc.Enabled = aok;
                }

            // Shown on every switch to the restricted tab while rights are missing.
            if (!aok) MessageBox.Show(this, "You do not have Security settings for this function", "Lordalia", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);

        }

        private void ribbon1_CurrentTabPageChanged(object sender, EventArgs e)
        {
            // Runs before the redirects below, so the permission check sees the tab the user
            // actually chose.
            doEnable();
            if (ribbon1.CurrentTabPage == ribbonTabPageLogOF)
            {
                // Switching back first means Log Off never stays the selected tab.
                // callerclickFunctionLogOff is invoked without a null check, so the host must
                // subscribe before that tab can be chosen.
                ribbon1.CurrentTabPage = ribbonTabPageGeneral;
                callerclickFunctionLogOff();
            }
            else if (ribbon1.CurrentTabPage == ribbonTabPageReports)
            {
                // Reports works like a button: the ribbon returns to Reservations and the reports
                // form opens modally.
                ribbon1.CurrentTabPage = ribbonTabPageGeneral;
                SulReportsForm form = new SulReportsForm();
                form.ShowDialog(this);
            }
            SurveysButton.Visible = SdlDefault.AppConfig.ActiveVenue.GuestRevuActive;
        }
        #endregion

        #region LordaliaLite

        private void loadUserSettings()
        {
            // Chooses the sync button's icons and label from the stored flag. true gives "Sync
            // Active", false gives "Sync Disabled".
            if (SdlCache.ActiveUser.SyncStatus)
            {
                buttonSyncStatus.DefaultSmallImage = ElteZo.Properties.Resources.CRS_Sync_Active___16_x_16.ToBitmap();
                buttonSyncStatus.DefaultLargeImage = ElteZo.Properties.Resources.CRS_Sync_Active___48_x_48.ToBitmap();
                buttonSyncStatus.Text = "Sync Active";
            }
            else
            {
                buttonSyncStatus.DefaultSmallImage = ElteZo.Properties.Resources.CRS_sync_stop_16_x_16.ToBitmap();
                buttonSyncStatus.DefaultLargeImage = ElteZo.Properties.Resources.CRS_sync_stop_48_x_48.ToBitmap();
                buttonSyncStatus.Text = "Sync Disabled";
            }
            // load the theme
            switch (SdlCache.ActiveUser.ThemeSelected)
            {
                // Maps the index stored by the theme handlers back to a skin. Any other value, for
                // example 7, falls to the default branch and loads Blue.
                case 0:
                    Elegant.Ui.SkinManager.LoadEmbeddedTheme(Elegant.Ui.EmbeddedTheme.Black, Elegant.Ui.Product.Ribbon);
                    break;
                case 1:
                    Elegant.Ui.SkinManager.LoadEmbeddedTheme(Elegant.Ui.EmbeddedTheme.Blue, Elegant.Ui.Product.Ribbon);
                    break;
                case 2:
                    Elegant.Ui.SkinManager.LoadEmbeddedTheme(Elegant.Ui.EmbeddedTheme.Silver, Elegant.Ui.Product.Ribbon);
                    break;
                case 3:
                    Elegant.Ui.SkinManager.LoadEmbeddedTheme(Elegant.Ui.EmbeddedTheme.Office2010Silver, Elegant.Ui.Product.Ribbon);
                    break;
                default:
                    Elegant.Ui.SkinManager.LoadEmbeddedTheme(Elegant.Ui.EmbeddedTheme.Blue, Elegant.Ui.Product.Ribbon);
                    break;
            }


        }

        /// <summary>
        /// These events are static, so subscribers belong to the class and any SulRibbon instance
        /// raises the same handlers.
        /// </summary>
        public delegate void SearchReservations();
        /// <summary>
        /// Allows the menu system to open the search reservations form
        /// </summary>
        public static event SearchReservations OpenSearchResForm;

        /// <summary>
        /// Raised by the Person Search command. It has no null check, so a subscriber is required.
        /// </summary>
        public delegate void SearchContacts();
        /// <summary>
        /// Allows the menu system to open the people contacts form
        /// </summary>
        public static event SearchContacts OpenSearchContactForm;

        /// <summary>
        /// Raised only after a null check, so leaving it unsubscribed makes the ChangeViewNormal
        /// command do nothing.
        /// </summary>
        public delegate void ElteZoChangeViewNormal(string tag);
        /// <summary>
        /// If set, this will allow the caller to change to the normal availability screen
        /// </summary>
        public static event ElteZoChangeViewNormal callerChangeView;

        /// <summary>
        /// The name differs from callerChangeView only by letter case. The ChangeView command
        /// raises this one with "Prov".
        /// </summary>
        public delegate void ElteZoChangeView(string tag);
        /// <summary>
        /// Allows the caller to change to the provisional availability screen
        /// </summary>
        public static event ElteZoChangeView callerchangeview;

        /// <summary>
        /// Raised when the Log Off tab is selected, right after the ribbon returns to the
        /// Reservations tab.
        /// </summary>
        public delegate void LogOff();
        /// <summary>
        /// Changes to the logoff screen on the caller
        /// </summary>
        public static event LogOff callerclickFunctionLogOff;

        /// <summary>
        /// Raised by the Print Calendar command. It has no null check, so a subscriber is required.
        /// </summary>
        public delegate void PrintCalander();
        /// <summary>
        /// callback to print the form
        /// </summary>
        public static event PrintCalander printCalander;
        #endregion
    }


}
