/*
 * Hosts a web browser that, once the form loads, opens a booking page for one venue. The page
 * address is built from the venue ID, the arrival and departure dates passed to the constructor,
 * and the active venue in SdlDefault.AppConfig. The constructor only stores these values, and all
 * navigation happens in the Load handler, so they are fixed before the form is shown. When the
 * book-now flag is false, an activities page is opened instead and no night count is sent.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace ElteZo
{
    public class SulBookAtVenue : System.Windows.Forms.Form
    {
        DateTime mArrive;
        DateTime mDepart;
        /// <summary>
        /// Stays -1 until the constructor copies in the caller's venue ID.
        /// </summary>
        int mVenueID = -1;
        private System.Windows.Forms.WebBrowser WebBrowser;
        private System.ComponentModel.Container components = null;
        /// <summary>
        /// Chooses which page the Load handler builds: true for the booking request page, false for
        /// the activities page.
        /// </summary>
        public bool mIsBookNow = false;

        public SulBookAtVenue(int pVenueID, DateTime pArrive, DateTime pDepart, bool pIsBookNow)
        {
            InitializeComponent();

            mVenueID=pVenueID;
            mArrive=pArrive;
            mDepart=pDepart;
            mIsBookNow=pIsBookNow;
        }

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose( bool disposing )
        {
            if( disposing )
            {
                if (components != null) 
                {
                    components.Dispose();
                }
            }
            base.Dispose( disposing );
        }
       

        #region Windows Form Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SulBookAtVenue));
            this.WebBrowser = new System.Windows.Forms.WebBrowser();
            this.SuspendLayout();
            // 
            // WebBrowser
            // 
            resources.ApplyResources(this.WebBrowser, "WebBrowser");
            this.WebBrowser.MinimumSize = new System.Drawing.Size(20, 20);
            this.WebBrowser.Name = "WebBrowser";
            // 
            // SulBookAtVenue
            // 
            this.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this, "$this");
            this.Controls.Add(this.WebBrowser);
            this.Name = "SulBookAtVenue";
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.Load += new System.EventHandler(this.SulBookAtVenue_Load);
            this.ResumeLayout(false);

        }
        #endregion

        private void SulBookAtVenue_Load(object sender, System.EventArgs e)
        {
            
            // Any exception is swallowed, including one from reading the active venue, and the
            // browser is left blank. The cursor reset below the catch runs either way.
            try
            {
                this.Cursor = System.Windows.Forms.Cursors.WaitCursor;
                String url;

                if (mIsBookNow)
                {
                    url = "http://www.lordalia.co.za/booknow/Request.aspx?VenueID=" + mVenueID;
                    url += "&ChannelID=" + 73;
                    url += "&FromVenueID=" + SdlDefault.AppConfig.ActiveVenue.VenueID;
                    url += "&ResponseUrl=" + "http://www.lordalia.co.za/";
                    url += "&Day=" + mArrive.Date.Day;
                    url += "&Month=" + mArrive.Date.Month;
                    url += "&Year=" + mArrive.Date.Year;
                    // Counts whole calendar days between the two dates' midnights, so the times of
                    // day are ignored. For example, arriving on day 3 at 14:00 and departing on
                    // day 5 at 09:00 gives 5 - 3 = 2 nights.
                    url += "&Nights=" + (mDepart.Date - mArrive.Date).Days;

                    WebBrowser.Navigate(url);
                }
                else
                {
                    // Same parameters as the booking branch but with no Nights value, so only the
                    // arrival day is sent.
                    url = "http://www.lordalia.co.za/bookactivity/activities.aspx?VenueID=" + mVenueID;
                    url += "&ChannelID=" + 73;
                    url += "&FromVenueID=" + SdlDefault.AppConfig.ActiveVenue.VenueID;
                    url += "&ResponseUrl=" + "http://www.lordalia.co.za/";
                    url += "&Day=" + mArrive.Date.Day;
                    url += "&Month=" + mArrive.Date.Month;
                    url += "&Year=" + mArrive.Date.Year;
                    WebBrowser.Navigate(url);
                }
            }
            catch
            {
            }

            this.Cursor = System.Windows.Forms.Cursors.Default;

        }

    }
}
