/*
 * A Windows Forms user control that shows a room-by-date reservation calendar for the active
 * venue, drawn into a panel by a native calendar DLL. Rooms, reservations and allocations arrive
 * as binary-serialized arrays and are cached in fields. uploadProducts and uploadMonth push them
 * into the native handle and redraw; the navigation buttons, the mouse wheel and the month and
 * year combos either move the native view or change the centre month and reload. The native handle
 * exists only after SuhCalndrActivate has set LMactive and a Load or Paint has called
 * ShCalndrLoadDLL, and every native call is guarded by LMhand_loaded. Clicks are hit-tested into
 * the shared mWhere record, which the static click and open events and the context-menu commands
 * (move, copy, cancel with refunds and invoices, group changes) all read.
 */
#region Using directives

using System;
using System.Threading;
using System.Drawing;
using System.Runtime.CompilerServices;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Runtime.InteropServices;
using System.Drawing.Printing;
using System.Net;

using System.Windows.Forms;

using System.IO;
using System.Text;

using System.Diagnostics;


using SPMS2CRS;
using SdlDefault;

#endregion

namespace ElteZo
{
	/// <summary>
	/// Owns the native calendar handle in LMhand and frees it in Dispose. The constructor attaches
	/// handlers to static events of other forms, so each constructed instance adds its own
	/// subscribers.
	/// </summary>
	public class SulCalndrControl : System.Windows.Forms.UserControl {
		/// <summary>
		/// Empty reservation created in the constructor; its Row_ReservationID is passed as the
		/// last argument of countNumerOFReservationsOnProduct.
		/// </summary>
		private SPMS2CRS.SdlReservation mRes;
		/// <summary>
		/// One slot per loaded room. Filled slots come first, and the first slot with mID &lt;= 0
		/// ends every scan over the array.
		/// </summary>
		private TypeIDandID[] mDisplayedProducts;
		/// <summary>
		/// Centre month (1–12) and year of the loaded range. getDate widens the range by one month
		/// on each side, and uploadMonth hands these values to LMcal_MnthsLoad.
		/// </summary>
		private int mCentMonth;
		private int mCentYear;
		/// <summary>
		/// Native drawing rectangle computed in ShCalndrLoadDLL; its Left comes from LMCalSize and
		/// its Top is a fixed 50 pixels.
		/// </summary>
		private Rectangle mDrawArea;

        private IContainer components;
        private global::System.Windows.Forms.ImageList imageList1;
        private ListView FolioListView;
        private Button FoliosButton;
        private ColumnHeader columnHeader1;
        /// <summary>
        /// LMhand_loaded is true only while LMhand holds a non-zero handle from LMcal_DllLoad.
        /// LMactive is set by SuhCalndrActivate and gates loading.
        /// </summary>
        bool LMhand_loaded = false;
		IntPtr LMhand = IntPtr.Zero;
		bool LMactive = false;
		/// <summary>
		/// Display settings read by SulCalndr_PropRedraw and addReserToDisplay. They are internal,
		/// so other classes in the assembly can change them before a redraw.
		/// </summary>
		internal byte LMCellSize = 25;
		internal int LMCalSize = 100;
		internal bool LMdo3D = true;
		internal bool LMShowGroupNames = true;
		internal bool LMShowSurnames = true;
		internal bool LMShowName = false;
		/// <summary>
		/// Native display mode last set: 0 for All, 1 for a view keyed by text, 2 for Avail, 3 for
		/// Bal.
		/// </summary>
		int LMDispMode = 0;
		bool LMdragging = false;
      
        /// <summary>
        /// Signatures of the static events: one opens a reservation by ID, the other reports a
        /// calendar click with the filled mWhere record.
        /// </summary>
        public delegate void OpenResFunc ( int reservationID, bool pReserExist );
        public delegate void SuhCalndrClickFunc ( SuhWhere pos );

		/// <summary>
		/// Reused buffer that receives serialized arrays from the LITE2WEB load calls.
		/// </summary>
		byte[] data = null;
		/// <summary>
		/// Rooms and reservations of the active venue. The add, move and status callbacks also
		/// patch mReservations in place.
		/// </summary>
		SPMS2CRS.SdlRoom[] mRooms = null;
		SPMS2CRS.SdlReservation[] mReservations = null;
		/// <summary>
		/// mVenueChanged makes the next refresh reload rooms and rebuild the native handle. A value
		/// of mCurrentReservationStatusDisplay &gt;= 0 makes a view change run a full month reload
		/// instead of a plain redraw.
		/// </summary>
		bool mVenueChanged = false;
		int mCurrentReservationStatusDisplay = -1;
		bool mInternetOnly = false;
		/// <summary>
		/// Set while uploadMonth writes the month and year combos, so that their change handlers do
		/// not start another upload.
		/// </summary>
		bool mIgnoreUpload = false;
		/// <summary>
		/// When false, SulCalndr_MnthsRedraw skips the native redraw; exposed through MayRedraw.
		/// </summary>
		bool mMayRedraw = true;
        private Button TeamViewerButton;
		public string mWebError = "";
        private ComboBox comboBoxVenues;
		/// <summary>
		/// Last mouse position over the panel. Click hit-tests and the popup menu position use
		/// these values, not the click event's coordinates.
		/// </summary>
		internal int mPrevX = 0;
		internal int mPrevY = 0;
		/// <summary>
		/// Counter that suppresses left-click handling after a popup. A right-click sets it to 2,
		/// each MouseDown lowers it by one, and any redraw resets it to 0.
		/// </summary>
		private int mPopupDisplayed = 0;
		private Label labelProvisional;
        private Label labelInHouse;
		private Label labelConfirmed;
        private Label labelCheckedOut;
        private Label labelActiveOut;
		internal int LMRoomNumWidth = 31;
		private PictureBox FullBookStoreBox;
        private PictureBox EmptyBookStoreBox;
        private Button button1;
		private MenuItem menuItemMove;
		private MenuItem menuItemSpacer;
		private MenuItem menuItemOpenGroup;
		private MenuItem menuItemRemoveFromGroup;
		private MenuItem menuItemAddToGroup;
		private MenuItem menuItemCancel;
		private MenuItem menuItemConvToGroup;
        private MenuItem menuItemCopyRes;
        private Button buttonQuickBooking;
        private Label labelpowered;
        private PictureBox pictureBoxPoweredBy;
        private Bitmap memoryImage;
		/// <summary>
		/// Result of the latest hit-test; shared by click handling, the booking dialog, the click
		/// event and every context-menu command.
		/// </summary>
		internal SuhWhere mWhere;
		private Panel ShCalndrDrawPanel;
		private MenuItem SuhCalndrPopuptMenuItemView;
		private MenuItem SuhCalndrPopuptMenuItemViewCurrent;
		private MenuItem SuhCalndrPopuptMenuItemViewAvail;
		private MenuItem SuhCalndrPopuptMenuItemRefresh;
		private MenuItem SuhCalndrPopuptMenuItemProperties;
		private MenuItem SuhCalndrPopuptMenuItemSep;
		private ComboBox MonthCombo;
		private ComboBox YearCombo;
		private Label RoomIncLabel;
		private Label RoomExcLabel;
		private Label DrawPaneLabel;
		private Label MoveLabel;
		private Label AllResLabel;
		private Button ZoomNowButton;
		private ImageList imageList;
		private Button PrintButton;
		private PrintDialog printDialog;
		private PrintDocument printDocument;
		private ContextMenu SuhCalndrPopupMenu;
		private Button SulZoomReturnButton;
		private Button SulZoomInButton;
		private Button SulZoomOutButton;
		private Button SulPanUp1Button;
		private Button SulPanDown1Button;
		private Button SulPanRight1Button;
		private Button SulPanLeft1Button;
		private Button SulPanRightMButton;
		private Button SulPanLeftMButton;
		private Button SulPanUp20Button;
		private Button SulPanDown20Button;

        /// <summary>
        /// Static, so one subscriber receives clicks from every calendar instance.
        /// </summary>
        public static event SuhCalndrClickFunc callerClickFunc;

        public static event OpenResFunc callerOpenResFunc;


		/// <summary>
		/// Tag of each recent-reservation list item, parsed from the recent-folio strings.
		/// </summary>
		struct recentInfo
		{
			public int Folio;
			public int VenueID;
		}

		/// <summary>
		/// Display slot. mTypeID and mID come from a room; every slot the shown code fills has
		/// mPackID set to -1 and mDesc empty.
		/// </summary>
		struct TypeIDandID
		{
			public int mTypeID;
			public int mID;
			public int mPackID;
			public string mDesc;
		}

		/// <summary>
		/// Used by CaptureScreen to copy the panel's pixels into a bitmap.
		/// </summary>
		[DllImport( "gdi32.dll", EntryPoint = "BitBlt")]
		static extern long BitBlt(IntPtr hdcDest, int nXDest, 
			int nYDest, int nWidth, int nHeight, 
			IntPtr hdcSrc, int nXSrc, int nYSrc, int dwRop); 
		
		/// <summary>
		/// Creates the native calendar for a window and a room count and returns its handle, or
		/// zero on failure; every other LMcal call takes that handle.
		/// </summary>
		[DllImport("LMcal.dll", EntryPoint="LMcal_DllLoad")]
		static extern IntPtr LMcal_DllLoad(
			IntPtr hWnd, int lines,
			int minX, int maxX, int minY, int maxY, int calX, int calY );
			
		[DllImport("LMcal.dll", EntryPoint="LMcal_DllDrop")]
		static extern void LMcal_DllDrop(IntPtr hand);
		
		[DllImport("LMcal.dll", EntryPoint="LMcal_DllChangeRooms")]
		static extern void LMcal_DllChangeRooms(IntPtr hand,
			int rooms);

		[DllImport("LMcal.dll", EntryPoint="LMcal_MnthsLoad")]
		static extern int LMcal_MnthsLoad(IntPtr hand,
			int centreM, int centreY);
			
		[DllImport("LMcal.dll", EntryPoint="LMcal_MnthsDrop")]
		static extern void LMcal_MnthsDrop(IntPtr hand);
			
		[DllImport("LMcal.dll", EntryPoint="LMcal_MnthsRedraw")]
		static extern int LMcal_MnthsRedraw(IntPtr hand, int do_redraw);
			
		[DllImport("LMcal.dll", EntryPoint="LMcal_RoomAdd")]
		static extern void LMcal_RoomAdd(IntPtr hand,
			string roomno, string roomdesc, string roomtype, string txt,
			int rbRGB, int dlRGB, int dbRGB);
			
		[DllImport("LMcal.dll", EntryPoint="LMcal_RoomsClear")]
		static extern void LMcal_RoomsClear(IntPtr hand);
			
		/// <summary>
		/// Adds one booking bar. Dates go in month, day, year order, and addReserToDisplay treats a
		/// return of 0 as success.
		/// </summary>
		[DllImport("LMcal.dll", EntryPoint="LMcal_BookAdd")]
		static extern int LMcal_BookAdd(IntPtr hand,
			int folio, string roomno,
			int aM, int aD, int aY,
			int dM, int dD, int dY,
			string label, string txt,
			bool italic, bool bigr, bool bold,
			int lRGB, int bRGB);
			
		[DllImport("LMcal.dll", EntryPoint="LMcal_BookAdd2")]
		static extern int LMcal_BookAdd2(IntPtr hand,
			int folio, int roomno,
			int aM, int aD, int aY,
			int dM, int dD, int dY,
			string label, string txt,
			bool italic, bool bigr, bool bold,
			int lRGB, int bRGB);
			
		[DllImport("LMcal.dll", EntryPoint="LMcal_WaitAdd")]
		static extern void LMcal_WaitAdd(IntPtr hand,
			int wM, int wD);

		/// <summary>
		/// Allocation dates go in year, month, day order, unlike LMcal_BookAdd.
		/// </summary>
		[DllImport("LMcal.dll", EntryPoint="LMcal_AlocAdd")]
		static extern void LMcal_AlocAdd(IntPtr hand,
			string roomno,
			int aY1, int aM1, int aD1,
			int aY2, int aM2, int aD2 );

		[DllImport("LMcal.dll", EntryPoint="LMcal_ZoomIn")]
		static extern int LMcal_ZoomIn(IntPtr hand);
			
		[DllImport("LMcal.dll", EntryPoint="LMcal_ZoomOut")]
		static extern void LMcal_ZoomOut(IntPtr hand);
			
		[DllImport("LMcal.dll", EntryPoint="LMcal_ZoomReset")]
		static extern void LMcal_ZoomReset(IntPtr hand);
			
		[DllImport("LMcal.dll", EntryPoint="LMcal_ZoomFit")]
		static extern void LMcal_ZoomFit(IntPtr hand, int wdth);
            
		[DllImport("LMcal.dll", EntryPoint="LMcal_MnthLeft")]
		static extern int LMcal_MnthLeft(IntPtr hand);
			
		[DllImport("LMcal.dll", EntryPoint="LMcal_MnthRight")]
		static extern int LMcal_MnthRight(IntPtr hand);
			
		[DllImport("LMcal.dll", EntryPoint="LMcal_WeekLeft")]
		static extern int LMcal_WeekLeft(IntPtr hand);
			
		[DllImport("LMcal.dll", EntryPoint="LMcal_WeekRight")]
		static extern int LMcal_WeekRight(IntPtr hand);
			
		[DllImport("LMcal.dll", EntryPoint="LMcal_DayLeft")]
		static extern int LMcal_DayLeft(IntPtr hand);
			
		[DllImport("LMcal.dll", EntryPoint="LMcal_DayRight")]
		static extern int LMcal_DayRight(IntPtr hand);
			
		[DllImport("LMcal.dll", EntryPoint="LMcal_RoomUp")]
		static extern int LMcal_RoomUp(IntPtr hand, int rms);
			
		[DllImport("LMcal.dll", EntryPoint="LMcal_RoomDown")]
		static extern int LMcal_RoomDown(IntPtr hand, int rms);
			
		/// <summary>
		/// Hit-tests a panel point. The return code selects the click action, folio and
		/// day/month/year come back by reference, and details is a pointer from which
		/// LMcal_WhereTxtGet reads the room name and text.
		/// </summary>
		[DllImport("LMcal.dll", EntryPoint="LMcal_Where2")]
		static extern int LMcal_Where2(IntPtr hand,
			int mousX, int mousY,
			ref int folio, ref IntPtr details,
			ref int D, ref int M, ref int Y, string avstr);

		/// <summary>
		/// Fills the two builders, which must already have room; LMcal_Where_SetDetails gives each
		/// a capacity of 777.
		/// </summary>
		[DllImport("LMcal.dll", EntryPoint="LMcal_WhereTxtGet")]
		static extern int LMcal_WhereTxtGet(IntPtr details,
			StringBuilder rmno, StringBuilder txt);
			
		[DllImport("LMcal.dll", EntryPoint="LMcal_DispModeSet")]
		static extern void LMcal_DispModeSet(IntPtr hand,
			int mde, string typ);

		[DllImport("LMcal.dll", EntryPoint="LMcal_DispFeelSet")]
		static extern void LMcal_DispFeelSet(IntPtr hand,
			int do3D, int size);
			
		[DllImport("LMcal.dll", EntryPoint="LMcal_PutText")]
		static extern void LMcal_PutText(IntPtr hand, string txt);

		[DllImport("LMcal.dll", EntryPoint="LMcal_WhereDrag")]
		static extern void LMcal_WhereDrag(IntPtr hand, bool start);
		
		public bool MayRedraw
		{
			get { return mMayRedraw; }
			set { mMayRedraw = value; }
		}

		/// <summary>
		/// Builds the controls, centres on the current month and subscribes to other forms' static
		/// events. The native calendar is not created here but on Load or Paint, once the control
		/// has been activated.
		/// </summary>
		public SulCalndrControl() 
		{
			LMhand = IntPtr.Zero;
			LMhand_loaded = false;
			LMactive = false;
			InitializeComponent();
			mCentMonth = DateTime.Now.Month;
			mCentYear = DateTime.Now.Year;
			// Takes the left edge of the week-left button as the calendar's left offset; with the
			// designer layout this is 296 pixels.
			LMCalSize = SulPanLeft1Button.Left;

			mRes = new SdlReservation();


            // The venue picker is hidden for the lite channel, and the branding logo and label are
            // shown only for white-label channels.
            comboBoxVenues.Visible = !SdlDefault.AppConfig.ActiveChannel.IsLiteChannel;
			RoomExcLabel.Visible = false;
			RoomIncLabel.Visible = false;
			DrawPaneLabel.Visible = false;
			MoveLabel.Visible = false;
			AllResLabel.Visible = false;
            if (SdlDefault.AppConfig.ActiveChannel.IsWhitelabel)
            {
                pictureBoxPoweredBy.Visible =  labelpowered.Visible = true;
            }

			// The wheel handler is attached to the control itself, not to the drawing panel.
			if (SystemInformation.MouseWheelPresent) this.MouseWheel += new MouseEventHandler ( SulMouseWheel_Turn );
			// Venue changes, allocation edits, new and moved reservations and group edits in other
			// forms all end here, in uploadMonth or a cache update.
			SulSearchReservations.callerChangeVenueFunc += new SulSearchReservations.changeVenueFunc(SulSearchReservations_callerChangeVenueFunc);
			SulAllocForm.callerRefreshFunc += new SulAllocForm.RefreshFunc(uploadMonth);

			SulNewReservationWizzard.callerAddReservationFunc += new SulNewReservationWizzard.AddReservationFunc(SulCalndr_AddReservation);
			SulNewReservationWizzard.callerRefreshFunc += new SulNewReservationWizzard.RefreshFunc(uploadMonth);
			SulMoveReservationForm.callerAddRefreshFunc += new SulMoveReservationForm.AddReservationRefreshFunc(SulMoveReservationForm_callerAddRefreshFunc);
            SulGroupForm.callerAddReservationFunc += new SulGroupForm.AddReservationFunc(SulCalndr_AddReservation);
			SulGroupForm.callerRefreshFunc += new SulGroupForm.RefreshFunc(uploadMonth);


			// Default hit record: arrival today, departure tomorrow, empty texts and no contact.
			mWhere.mDateArr = System.DateTime.Now;
			mWhere.mDateDep = System.DateTime.Now.AddDays(1);
			mWhere.mRmName = mWhere.mDesc = mWhere.mRmDesc = mWhere.mRmTypeName = mWhere.mStartTime = mWhere.mEndTime = "";
			mWhere.mContactID = -1;
	
			ToolTip t = new ToolTip();
			t.AutoPopDelay = 5000;
			t.InitialDelay = 0;
			t.ReshowDelay = 0;
			t.ShowAlways = true; 			
			t.SetToolTip(FoliosButton, "Recently opened Reservations list");
			t.SetToolTip(EmptyBookStoreBox, "Temporary storage for Reservations (empty).\nUsually used to swap 2 Reservations around where the arrival or departure dates overlap.");
			t.SetToolTip(FullBookStoreBox, "Temporary storage for Reservations (not empty).\nMake sure to empty this storage as soon as you can so that the space taken up by the Reservations does not get filled by other new Reservations.");
			t.SetToolTip(SulPanLeft1Button, "Pan calendar one week earlier (left)");
			t.SetToolTip(SulPanLeftMButton, "Pan calendar one month earlier (left)");
			t.SetToolTip(SulPanRight1Button, "Pan calendar one week later (right)");
			t.SetToolTip(SulPanRightMButton, "Pan calendar one month later (right)");
			// Remove(0,3) drops the first three characters of the long date string shown in the
			// tooltip.
			t.SetToolTip(ZoomNowButton, "Open calendar to display current date \n" + DateTime.Now.Date.ToLongDateString().Remove(0,3));
			t.SetToolTip(MonthCombo, "Open calendar to display selected month in dropdown");
			t.SetToolTip(YearCombo, "Open calendar to display selected year in dropdown");
			t.SetToolTip(SulPanUp1Button, "Pan calendar one room up");
			t.SetToolTip(SulPanUp20Button, "Pan calendar one screen up (20 rooms)");
			t.SetToolTip(SulPanDown1Button, "Pan calendar one room down");
			t.SetToolTip(SulPanDown20Button, "Pan calendar one screen down (20 rooms)");
			t.SetToolTip(PrintButton, "Print current calendar screen");
			t.SetToolTip(SulZoomInButton, "Zoom in on calendar (show Reservations bigger)");
			t.SetToolTip(SulZoomOutButton, "Zoom out on calendar (show Reservations smaller)");
			t.SetToolTip(SulZoomReturnButton, "Zoom return calendar to startup size (default display)");
		}

		/// <summary>
		/// Callback after a reservation is moved. If it belongs to the active venue it replaces the
		/// cached entry or is appended; otherwise it is removed from the cache. The month is then
		/// reloaded, and IDs &lt;= 0 are ignored. For example, with five cached reservations and a
		/// moved one now at another venue, the cache shrinks to four.
		/// </summary>
		void SulMoveReservationForm_callerAddRefreshFunc(SdlReservation pRes)
		{
			if(pRes.Row_ReservationID > 0)
			{
				bool isFound = false;

				if(pRes.VenueID == SdlDefault.AppConfig.ActiveVenueID)
				{
					if(mReservations == null || mReservations.Length <= 0)
					{
						mReservations = new SdlReservation[] {pRes} ;
					}
					else
					{
						for(int i = 0; i < mReservations.Length; i++)
						{
							if(mReservations[i].Row_ReservationID == pRes.Row_ReservationID)
							{
								mReservations[i] = pRes;
								isFound = true;
								break;
							}
						}

						if(!isFound)
						{
							// The array is grown by copying into a new array one slot longer.
							SdlReservation[] tmpArr = new SdlReservation[mReservations.Length + 1];
							for(int i = 0; i < mReservations.Length; i++)
							{
								tmpArr[i] = mReservations[i];
							}
							tmpArr[mReservations.Length] = pRes;
							mReservations = tmpArr;
						}
					}
				}
				else if(mReservations != null)
				{
					for(int i = 0; i < mReservations.Length; i++)
					{
						if(mReservations[i].Row_ReservationID == pRes.Row_ReservationID)
						{
							isFound = true;
							break;
						}
					}

					if(isFound)
					{
						// Only entries with a different ID are copied, and the match found above
						// guarantees they fit in one slot fewer.
						SdlReservation[] tmpArr = new SdlReservation[mReservations.Length - 1];
						int j = 0;
						for(int i = 0; i < mReservations.Length; i++)
						{
							if(mReservations[i].Row_ReservationID != pRes.Row_ReservationID)
							{
								tmpArr[j] = mReservations[i];
								j++;
							}
						}
						mReservations = tmpArr;
					}
				}

				uploadMonth();
			}
		}

		/// <summary>
		/// Selects the combo item whose ID matches, and the resulting SelectedIndexChanged makes
		/// comboBox1_SelectedIndexChanged switch the venue and refresh. If no item matches, the
		/// selection stays as it is.
		/// </summary>
		void SulSearchReservations_callerChangeVenueFunc(int venueID)
		{
			if(comboBoxVenues.Items.Count > 0)
			{
				foreach(SdlDefault.AppConfig.ComboBoxItem cbi in comboBoxVenues.Items)
				{
					if(cbi.ID == venueID)
					{
						comboBoxVenues.SelectedItem = cbi;
						break;
					}
				}
			}
		}

		void CRSSplashScreen_loadShCalendrDLL()
		{
			ShCalndrLoadDLL();
		}

		/// <summary>
		/// Forwards a positive reservation ID to the open event, passing false as the second
		/// argument. With no subscriber or an ID &lt;= 0, nothing happens.
		/// </summary>
		void SulCustomContextMenu_callerResFunc(int reservationID)
		{
            if (callerOpenResFunc != null)
			{
				if(reservationID > 0)
				{
                    callerOpenResFunc(reservationID, false);
				}
			}
		}

		/// <summary>
		/// Frees the native handle before the designer components, and only when disposing with a
		/// loaded handle.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if(disposing && LMhand_loaded)
			{
				LMcal_DllDrop(LMhand);
				LMhand = IntPtr.Zero;
				LMhand_loaded = false;
				LMactive = false;
			}
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		/// <summary>
		/// Designer layout. The drawing panel's Paint, MouseDown, MouseMove and MouseUp events are
		/// wired to the calendar handlers; the twenty empty list items are cleared whenever the
		/// recent list is shown.
		/// </summary>
		private void InitializeComponent()
		{
            this.components = new System.ComponentModel.Container();
            System.Windows.Forms.ListViewItem listViewItem1 = new System.Windows.Forms.ListViewItem("");
            System.Windows.Forms.ListViewItem listViewItem2 = new System.Windows.Forms.ListViewItem("");
            System.Windows.Forms.ListViewItem listViewItem3 = new System.Windows.Forms.ListViewItem("");
            System.Windows.Forms.ListViewItem listViewItem4 = new System.Windows.Forms.ListViewItem("");
            System.Windows.Forms.ListViewItem listViewItem5 = new System.Windows.Forms.ListViewItem("");
            System.Windows.Forms.ListViewItem listViewItem6 = new System.Windows.Forms.ListViewItem("");
            System.Windows.Forms.ListViewItem listViewItem7 = new System.Windows.Forms.ListViewItem("");
            System.Windows.Forms.ListViewItem listViewItem8 = new System.Windows.Forms.ListViewItem("");
            System.Windows.Forms.ListViewItem listViewItem9 = new System.Windows.Forms.ListViewItem("");
            System.Windows.Forms.ListViewItem listViewItem10 = new System.Windows.Forms.ListViewItem("");
            System.Windows.Forms.ListViewItem listViewItem11 = new System.Windows.Forms.ListViewItem("");
            System.Windows.Forms.ListViewItem listViewItem12 = new System.Windows.Forms.ListViewItem("");
            System.Windows.Forms.ListViewItem listViewItem13 = new System.Windows.Forms.ListViewItem("");
            System.Windows.Forms.ListViewItem listViewItem14 = new System.Windows.Forms.ListViewItem("");
            System.Windows.Forms.ListViewItem listViewItem15 = new System.Windows.Forms.ListViewItem("");
            System.Windows.Forms.ListViewItem listViewItem16 = new System.Windows.Forms.ListViewItem("");
            System.Windows.Forms.ListViewItem listViewItem17 = new System.Windows.Forms.ListViewItem("");
            System.Windows.Forms.ListViewItem listViewItem18 = new System.Windows.Forms.ListViewItem("");
            System.Windows.Forms.ListViewItem listViewItem19 = new System.Windows.Forms.ListViewItem("");
            System.Windows.Forms.ListViewItem listViewItem20 = new System.Windows.Forms.ListViewItem("");
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SulCalndrControl));
            this.ShCalndrDrawPanel = new System.Windows.Forms.Panel();
            this.pictureBoxPoweredBy = new System.Windows.Forms.PictureBox();
            this.labelProvisional = new System.Windows.Forms.Label();
            this.labelpowered = new System.Windows.Forms.Label();
            this.labelInHouse = new System.Windows.Forms.Label();
            this.labelConfirmed = new System.Windows.Forms.Label();
            this.labelCheckedOut = new System.Windows.Forms.Label();
            this.labelActiveOut = new System.Windows.Forms.Label();
            this.AllResLabel = new System.Windows.Forms.Label();
            this.MoveLabel = new System.Windows.Forms.Label();
            this.RoomExcLabel = new System.Windows.Forms.Label();
            this.RoomIncLabel = new System.Windows.Forms.Label();
            this.DrawPaneLabel = new System.Windows.Forms.Label();
            this.buttonQuickBooking = new System.Windows.Forms.Button();
            this.FoliosButton = new System.Windows.Forms.Button();
            this.FolioListView = new System.Windows.Forms.ListView();
            this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
            this.SuhCalndrPopupMenu = new System.Windows.Forms.ContextMenu();
            this.SuhCalndrPopuptMenuItemView = new System.Windows.Forms.MenuItem();
            this.SuhCalndrPopuptMenuItemViewCurrent = new System.Windows.Forms.MenuItem();
            this.SuhCalndrPopuptMenuItemViewAvail = new System.Windows.Forms.MenuItem();
            this.menuItemMove = new System.Windows.Forms.MenuItem();
            this.menuItemCopyRes = new System.Windows.Forms.MenuItem();
            this.menuItemCancel = new System.Windows.Forms.MenuItem();
            this.menuItemSpacer = new System.Windows.Forms.MenuItem();
            this.menuItemOpenGroup = new System.Windows.Forms.MenuItem();
            this.menuItemAddToGroup = new System.Windows.Forms.MenuItem();
            this.menuItemRemoveFromGroup = new System.Windows.Forms.MenuItem();
            this.menuItemConvToGroup = new System.Windows.Forms.MenuItem();
            this.SuhCalndrPopuptMenuItemSep = new System.Windows.Forms.MenuItem();
            this.SuhCalndrPopuptMenuItemRefresh = new System.Windows.Forms.MenuItem();
            this.SuhCalndrPopuptMenuItemProperties = new System.Windows.Forms.MenuItem();
            this.MonthCombo = new System.Windows.Forms.ComboBox();
            this.YearCombo = new System.Windows.Forms.ComboBox();
            this.ZoomNowButton = new System.Windows.Forms.Button();
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            this.imageList = new System.Windows.Forms.ImageList(this.components);
            this.printDialog = new System.Windows.Forms.PrintDialog();
            this.printDocument = new System.Drawing.Printing.PrintDocument();
            this.TeamViewerButton = new System.Windows.Forms.Button();
            this.comboBoxVenues = new System.Windows.Forms.ComboBox();
            this.button1 = new System.Windows.Forms.Button();
            this.PrintButton = new System.Windows.Forms.Button();
            this.EmptyBookStoreBox = new System.Windows.Forms.PictureBox();
            this.FullBookStoreBox = new System.Windows.Forms.PictureBox();
            this.SulPanDown20Button = new System.Windows.Forms.Button();
            this.SulPanUp20Button = new System.Windows.Forms.Button();
            this.SulPanLeftMButton = new System.Windows.Forms.Button();
            this.SulPanRightMButton = new System.Windows.Forms.Button();
            this.SulPanLeft1Button = new System.Windows.Forms.Button();
            this.SulPanRight1Button = new System.Windows.Forms.Button();
            this.SulZoomOutButton = new System.Windows.Forms.Button();
            this.SulZoomInButton = new System.Windows.Forms.Button();
            this.SulZoomReturnButton = new System.Windows.Forms.Button();
            this.SulPanDown1Button = new System.Windows.Forms.Button();
            this.SulPanUp1Button = new System.Windows.Forms.Button();
            this.ShCalndrDrawPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxPoweredBy)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.EmptyBookStoreBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.FullBookStoreBox)).BeginInit();
            this.SuspendLayout();
            // 
            // ShCalndrDrawPanel
            // 
            this.ShCalndrDrawPanel.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.ShCalndrDrawPanel.BackColor = System.Drawing.SystemColors.Window;
            this.ShCalndrDrawPanel.Controls.Add(this.pictureBoxPoweredBy);
            this.ShCalndrDrawPanel.Controls.Add(this.labelProvisional);
            this.ShCalndrDrawPanel.Controls.Add(this.labelpowered);
            this.ShCalndrDrawPanel.Controls.Add(this.labelInHouse);
            this.ShCalndrDrawPanel.Controls.Add(this.labelConfirmed);
            this.ShCalndrDrawPanel.Controls.Add(this.labelCheckedOut);
            this.ShCalndrDrawPanel.Controls.Add(this.labelActiveOut);
            this.ShCalndrDrawPanel.Controls.Add(this.AllResLabel);
            this.ShCalndrDrawPanel.Controls.Add(this.MoveLabel);
            this.ShCalndrDrawPanel.Controls.Add(this.RoomExcLabel);
            this.ShCalndrDrawPanel.Controls.Add(this.RoomIncLabel);
            this.ShCalndrDrawPanel.Controls.Add(this.DrawPaneLabel);
            this.ShCalndrDrawPanel.Location = new System.Drawing.Point(0, 36);
            this.ShCalndrDrawPanel.Name = "ShCalndrDrawPanel";
            this.ShCalndrDrawPanel.Size = new System.Drawing.Size(780, 556);
            this.ShCalndrDrawPanel.TabIndex = 18;
            this.ShCalndrDrawPanel.Paint += new System.Windows.Forms.PaintEventHandler(this.ShCalndrDrawPanel_Paint);
            this.ShCalndrDrawPanel.MouseDown += new System.Windows.Forms.MouseEventHandler(this.ShCalndrDrawPanel_MouseDown);
            this.ShCalndrDrawPanel.MouseMove += new System.Windows.Forms.MouseEventHandler(this.ShCalndrDraw_MouseMove);
            this.ShCalndrDrawPanel.MouseUp += new System.Windows.Forms.MouseEventHandler(this.ShCalndrDraw_Click);
            // 
            // pictureBoxPoweredBy
            // 
            this.pictureBoxPoweredBy.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.pictureBoxPoweredBy.Image = global::ElteZo.Properties.Resources.logo;
            this.pictureBoxPoweredBy.Location = new System.Drawing.Point(177, 527);
            this.pictureBoxPoweredBy.Name = "pictureBoxPoweredBy";
            this.pictureBoxPoweredBy.Size = new System.Drawing.Size(113, 39);
            this.pictureBoxPoweredBy.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pictureBoxPoweredBy.TabIndex = 282;
            this.pictureBoxPoweredBy.TabStop = false;
            this.pictureBoxPoweredBy.Visible = false;
            // 
            // labelProvisional
            // 
            this.labelProvisional.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.labelProvisional.AutoSize = true;
            this.labelProvisional.Location = new System.Drawing.Point(8, 527);
            this.labelProvisional.Name = "labelProvisional";
            this.labelProvisional.Size = new System.Drawing.Size(58, 13);
            this.labelProvisional.TabIndex = 14;
            this.labelProvisional.Text = "Provisional";
            // 
            // labelpowered
            // 
            this.labelpowered.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.labelpowered.AutoSize = true;
            this.labelpowered.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelpowered.Location = new System.Drawing.Point(98, 540);
            this.labelpowered.Name = "labelpowered";
            this.labelpowered.Size = new System.Drawing.Size(83, 16);
            this.labelpowered.TabIndex = 281;
            this.labelpowered.Text = "Powered by ";
            this.labelpowered.Visible = false;
            // 
            // labelInHouse
            // 
            this.labelInHouse.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.labelInHouse.AutoSize = true;
            this.labelInHouse.Location = new System.Drawing.Point(90, 504);
            this.labelInHouse.Name = "labelInHouse";
            this.labelInHouse.Size = new System.Drawing.Size(45, 13);
            this.labelInHouse.TabIndex = 13;
            this.labelInHouse.Text = "Inhouse";
            // 
            // labelConfirmed
            // 
            this.labelConfirmed.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.labelConfirmed.AutoSize = true;
            this.labelConfirmed.Location = new System.Drawing.Point(8, 504);
            this.labelConfirmed.Name = "labelConfirmed";
            this.labelConfirmed.Size = new System.Drawing.Size(54, 13);
            this.labelConfirmed.TabIndex = 12;
            this.labelConfirmed.Text = "Confirmed";
            // 
            // labelCheckedOut
            // 
            this.labelCheckedOut.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.labelCheckedOut.AutoSize = true;
            this.labelCheckedOut.Location = new System.Drawing.Point(90, 482);
            this.labelCheckedOut.Name = "labelCheckedOut";
            this.labelCheckedOut.Size = new System.Drawing.Size(68, 13);
            this.labelCheckedOut.TabIndex = 11;
            this.labelCheckedOut.Text = "Checked out";
            // 
            // labelActiveOut
            // 
            this.labelActiveOut.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.labelActiveOut.AutoSize = true;
            this.labelActiveOut.Location = new System.Drawing.Point(8, 482);
            this.labelActiveOut.Name = "labelActiveOut";
            this.labelActiveOut.Size = new System.Drawing.Size(55, 13);
            this.labelActiveOut.TabIndex = 10;
            this.labelActiveOut.Text = "Active out";
            // 
            // AllResLabel
            // 
            this.AllResLabel.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.AllResLabel.Location = new System.Drawing.Point(190, 245);
            this.AllResLabel.Name = "AllResLabel";
            this.AllResLabel.Size = new System.Drawing.Size(185, 15);
            this.AllResLabel.TabIndex = 9;
            this.AllResLabel.Text = "<All Reservations>";
            this.AllResLabel.Visible = false;
            // 
            // MoveLabel
            // 
            this.MoveLabel.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.MoveLabel.Location = new System.Drawing.Point(190, 305);
            this.MoveLabel.Name = "MoveLabel";
            this.MoveLabel.Size = new System.Drawing.Size(270, 15);
            this.MoveLabel.TabIndex = 3;
            this.MoveLabel.Text = "Room already reserved, select an empty room...";
            this.MoveLabel.Visible = false;
            // 
            // RoomExcLabel
            // 
            this.RoomExcLabel.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.RoomExcLabel.Location = new System.Drawing.Point(190, 285);
            this.RoomExcLabel.Name = "RoomExcLabel";
            this.RoomExcLabel.Size = new System.Drawing.Size(185, 15);
            this.RoomExcLabel.TabIndex = 2;
            this.RoomExcLabel.Text = "Excluded from the Internet";
            this.RoomExcLabel.Visible = false;
            // 
            // RoomIncLabel
            // 
            this.RoomIncLabel.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.RoomIncLabel.Location = new System.Drawing.Point(190, 265);
            this.RoomIncLabel.Name = "RoomIncLabel";
            this.RoomIncLabel.Size = new System.Drawing.Size(185, 15);
            this.RoomIncLabel.TabIndex = 1;
            this.RoomIncLabel.Text = "Active for online bookings";
            this.RoomIncLabel.Visible = false;
            // 
            // DrawPaneLabel
            // 
            this.DrawPaneLabel.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.DrawPaneLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold);
            this.DrawPaneLabel.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.DrawPaneLabel.Location = new System.Drawing.Point(376, 195);
            this.DrawPaneLabel.Name = "DrawPaneLabel";
            this.DrawPaneLabel.Size = new System.Drawing.Size(230, 25);
            this.DrawPaneLabel.TabIndex = 0;
            this.DrawPaneLabel.Text = "Loading reservations, please wait.....";
            this.DrawPaneLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.DrawPaneLabel.Visible = false;
            // 
            // buttonQuickBooking
            // 
            this.buttonQuickBooking.BackColor = System.Drawing.SystemColors.Control;
            this.buttonQuickBooking.CausesValidation = false;
            this.buttonQuickBooking.Location = new System.Drawing.Point(166, 40);
            this.buttonQuickBooking.Name = "buttonQuickBooking";
            this.buttonQuickBooking.Size = new System.Drawing.Size(123, 40);
            this.buttonQuickBooking.TabIndex = 280;
            this.buttonQuickBooking.Text = "Quick Booking";
            this.buttonQuickBooking.UseVisualStyleBackColor = false;
            this.buttonQuickBooking.Click += new System.EventHandler(this.buttonQuickBooking_Click);
            // 
            // FoliosButton
            // 
            this.FoliosButton.BackColor = System.Drawing.SystemColors.Control;
            this.FoliosButton.CausesValidation = false;
            this.FoliosButton.Location = new System.Drawing.Point(0, 39);
            this.FoliosButton.Name = "FoliosButton";
            this.FoliosButton.Size = new System.Drawing.Size(161, 40);
            this.FoliosButton.TabIndex = 44;
            this.FoliosButton.Text = "Previous Reservations";
            this.FoliosButton.UseVisualStyleBackColor = false;
            this.FoliosButton.Click += new System.EventHandler(this.FoliosButton_Click);
            // 
            // FolioListView
            // 
            this.FolioListView.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader1});
            this.FolioListView.FullRowSelect = true;
            this.FolioListView.GridLines = true;
            this.FolioListView.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.None;
            this.FolioListView.HideSelection = false;
            this.FolioListView.Items.AddRange(new System.Windows.Forms.ListViewItem[] {
            listViewItem1,
            listViewItem2,
            listViewItem3,
            listViewItem4,
            listViewItem5,
            listViewItem6,
            listViewItem7,
            listViewItem8,
            listViewItem9,
            listViewItem10,
            listViewItem11,
            listViewItem12,
            listViewItem13,
            listViewItem14,
            listViewItem15,
            listViewItem16,
            listViewItem17,
            listViewItem18,
            listViewItem19,
            listViewItem20});
            this.FolioListView.Location = new System.Drawing.Point(2, 79);
            this.FolioListView.Name = "FolioListView";
            this.FolioListView.ShowItemToolTips = true;
            this.FolioListView.Size = new System.Drawing.Size(159, 358);
            this.FolioListView.TabIndex = 43;
            this.FolioListView.UseCompatibleStateImageBehavior = false;
            this.FolioListView.View = System.Windows.Forms.View.Details;
            this.FolioListView.Visible = false;
            this.FolioListView.SelectedIndexChanged += new System.EventHandler(this.FolioListView_SelectedIndexChanged);
            this.FolioListView.MouseLeave += new System.EventHandler(this.FolioListView_MouseLeave);
            // 
            // columnHeader1
            // 
            this.columnHeader1.Width = 155;
            // 
            // SuhCalndrPopupMenu
            // 
            this.SuhCalndrPopupMenu.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
            this.SuhCalndrPopuptMenuItemView,
            this.menuItemMove,
            this.menuItemCopyRes,
            this.menuItemCancel,
            this.menuItemSpacer,
            this.menuItemOpenGroup,
            this.menuItemAddToGroup,
            this.menuItemRemoveFromGroup,
            this.menuItemConvToGroup,
            this.SuhCalndrPopuptMenuItemSep,
            this.SuhCalndrPopuptMenuItemRefresh,
            this.SuhCalndrPopuptMenuItemProperties});
            this.SuhCalndrPopupMenu.Popup += new System.EventHandler(this.SuhCalndrPopupMenu_Popup);
            // 
            // SuhCalndrPopuptMenuItemView
            // 
            this.SuhCalndrPopuptMenuItemView.Index = 0;
            this.SuhCalndrPopuptMenuItemView.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
            this.SuhCalndrPopuptMenuItemViewCurrent,
            this.SuhCalndrPopuptMenuItemViewAvail});
            this.SuhCalndrPopuptMenuItemView.Text = "View";
            this.SuhCalndrPopuptMenuItemView.Visible = false;
            // 
            // SuhCalndrPopuptMenuItemViewCurrent
            // 
            this.SuhCalndrPopuptMenuItemViewCurrent.Index = 0;
            this.SuhCalndrPopuptMenuItemViewCurrent.Text = "Current";
            this.SuhCalndrPopuptMenuItemViewCurrent.Click += new System.EventHandler(this.SuhCalndrPopuptMenuItemViewCurrent_Click);
            // 
            // SuhCalndrPopuptMenuItemViewAvail
            // 
            this.SuhCalndrPopuptMenuItemViewAvail.Index = 1;
            this.SuhCalndrPopuptMenuItemViewAvail.Text = "Availability";
            this.SuhCalndrPopuptMenuItemViewAvail.Click += new System.EventHandler(this.SuhCalndrPopuptMenuItemViewAvail_Click);
            // 
            // menuItemMove
            // 
            this.menuItemMove.Index = 1;
            this.menuItemMove.Text = "Move";
            this.menuItemMove.Click += new System.EventHandler(this.menuItem1_Click);
            // 
            // menuItemCopyRes
            // 
            this.menuItemCopyRes.Index = 2;
            this.menuItemCopyRes.Text = "Copy Reservation";
            this.menuItemCopyRes.Click += new System.EventHandler(this.menuItemCopyRes_Click);
            // 
            // menuItemCancel
            // 
            this.menuItemCancel.Index = 3;
            this.menuItemCancel.Text = "Cancel";
            this.menuItemCancel.Click += new System.EventHandler(this.menuItemCancel_Click);
            // 
            // menuItemSpacer
            // 
            this.menuItemSpacer.Index = 4;
            this.menuItemSpacer.Text = "-";
            // 
            // menuItemOpenGroup
            // 
            this.menuItemOpenGroup.Index = 5;
            this.menuItemOpenGroup.Text = "Open Group";
            this.menuItemOpenGroup.Click += new System.EventHandler(this.menuItemOpenGroup_Click);
            // 
            // menuItemAddToGroup
            // 
            this.menuItemAddToGroup.Index = 6;
            this.menuItemAddToGroup.Text = "Add to Group";
            this.menuItemAddToGroup.Click += new System.EventHandler(this.menuItemAddToGroup_Click);
            // 
            // menuItemRemoveFromGroup
            // 
            this.menuItemRemoveFromGroup.Index = 7;
            this.menuItemRemoveFromGroup.Text = "Remove From Group";
            this.menuItemRemoveFromGroup.Click += new System.EventHandler(this.menuItemRemoveFromGroup_Click);
            // 
            // menuItemConvToGroup
            // 
            this.menuItemConvToGroup.Index = 8;
            this.menuItemConvToGroup.Text = "Convert to a group reservation";
            this.menuItemConvToGroup.Click += new System.EventHandler(this.menuItemConvToGroup_Click);
            // 
            // SuhCalndrPopuptMenuItemSep
            // 
            this.SuhCalndrPopuptMenuItemSep.Index = 9;
            this.SuhCalndrPopuptMenuItemSep.Text = "-";
            // 
            // SuhCalndrPopuptMenuItemRefresh
            // 
            this.SuhCalndrPopuptMenuItemRefresh.Index = 10;
            this.SuhCalndrPopuptMenuItemRefresh.Text = "Refresh";
            this.SuhCalndrPopuptMenuItemRefresh.Click += new System.EventHandler(this.SuhCalndrPopuptMenuItemRefresh_Click);
            // 
            // SuhCalndrPopuptMenuItemProperties
            // 
            this.SuhCalndrPopuptMenuItemProperties.Index = 11;
            this.SuhCalndrPopuptMenuItemProperties.Text = "Properties";
            this.SuhCalndrPopuptMenuItemProperties.Visible = false;
            this.SuhCalndrPopuptMenuItemProperties.Click += new System.EventHandler(this.SuhCalndrPopuptMenuItemProperties_Click);
            // 
            // MonthCombo
            // 
            this.MonthCombo.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.MonthCombo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.MonthCombo.ItemHeight = 13;
            this.MonthCombo.Items.AddRange(new object[] {
            "January",
            "February",
            "March",
            "April",
            "May",
            "June",
            "July",
            "August",
            "September",
            "October",
            "November",
            "December"});
            this.MonthCombo.Location = new System.Drawing.Point(368, 601);
            this.MonthCombo.MaxDropDownItems = 12;
            this.MonthCombo.Name = "MonthCombo";
            this.MonthCombo.Size = new System.Drawing.Size(75, 21);
            this.MonthCombo.TabIndex = 19;
            this.MonthCombo.SelectedIndexChanged += new System.EventHandler(this.MonthCombo_SelectedIndexChanged);
            // 
            // YearCombo
            // 
            this.YearCombo.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.YearCombo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.YearCombo.ItemHeight = 13;
            this.YearCombo.Items.AddRange(new object[] {
            "2000",
            "2001",
            "2002",
            "2003",
            "2004",
            "2005",
            "2006",
            "2007",
            "2008",
            "2009",
            "2010",
            "2011",
            "2012",
            "2013",
            "2014",
            "2015",
            "2016",
            "2017",
            "2018",
            "2019",
            "2020",
            "2021",
            "2022",
            "2022",
            "2023",
            "2024",
            "2025",
            "2026",
            "2027",
            "2028",
            "2029",
            "2030",
            "2031",
            "2032",
            "2033",
            "2034",
            "2035",
            "2036",
            "2037",
            "2038",
            "2039",
            "2040"});
            this.YearCombo.Location = new System.Drawing.Point(449, 601);
            this.YearCombo.Name = "YearCombo";
            this.YearCombo.Size = new System.Drawing.Size(50, 21);
            this.YearCombo.TabIndex = 20;
            this.YearCombo.SelectedIndexChanged += new System.EventHandler(this.YearCombo_SelectedIndexChanged);
            // 
            // ZoomNowButton
            // 
            this.ZoomNowButton.BackColor = System.Drawing.SystemColors.Control;
            this.ZoomNowButton.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.ZoomNowButton.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.ZoomNowButton.Location = new System.Drawing.Point(0, -1);
            this.ZoomNowButton.Name = "ZoomNowButton";
            this.ZoomNowButton.Size = new System.Drawing.Size(159, 25);
            this.ZoomNowButton.TabIndex = 24;
            this.ZoomNowButton.Text = "Refresh";
            this.ZoomNowButton.UseVisualStyleBackColor = false;
            this.ZoomNowButton.Click += new System.EventHandler(this.ZoomNowButton_Click);
            // 
            // imageList1
            // 
            this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
            this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList1.Images.SetKeyName(0, "");
            this.imageList1.Images.SetKeyName(1, "");
            this.imageList1.Images.SetKeyName(2, "");
            this.imageList1.Images.SetKeyName(3, "");
            this.imageList1.Images.SetKeyName(4, "");
            this.imageList1.Images.SetKeyName(5, "");
            this.imageList1.Images.SetKeyName(6, "");
            this.imageList1.Images.SetKeyName(7, "");
            // 
            // imageList
            // 
            this.imageList.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList.ImageStream")));
            this.imageList.TransparentColor = System.Drawing.Color.Silver;
            this.imageList.Images.SetKeyName(0, "");
            this.imageList.Images.SetKeyName(1, "");
            this.imageList.Images.SetKeyName(2, "");
            this.imageList.Images.SetKeyName(3, "");
            this.imageList.Images.SetKeyName(4, "");
            this.imageList.Images.SetKeyName(5, "");
            this.imageList.Images.SetKeyName(6, "");
            this.imageList.Images.SetKeyName(7, "");
            this.imageList.Images.SetKeyName(8, "");
            this.imageList.Images.SetKeyName(9, "");
            this.imageList.Images.SetKeyName(10, "");
            this.imageList.Images.SetKeyName(11, "");
            this.imageList.Images.SetKeyName(12, "");
            // 
            // printDocument
            // 
            this.printDocument.PrintPage += new System.Drawing.Printing.PrintPageEventHandler(this.printDocument_PrintPage);
            // 
            // TeamViewerButton
            // 
            this.TeamViewerButton.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.TeamViewerButton.BackColor = System.Drawing.SystemColors.Control;
            this.TeamViewerButton.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.TeamViewerButton.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.TeamViewerButton.Location = new System.Drawing.Point(656, 598);
            this.TeamViewerButton.Name = "TeamViewerButton";
            this.TeamViewerButton.Size = new System.Drawing.Size(105, 25);
            this.TeamViewerButton.TabIndex = 277;
            this.TeamViewerButton.Text = "Remote Support";
            this.TeamViewerButton.UseVisualStyleBackColor = false;
            this.TeamViewerButton.Click += new System.EventHandler(this.TeamViewerButton_Click);
            // 
            // comboBoxVenues
            // 
            this.comboBoxVenues.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxVenues.FormattingEnabled = true;
            this.comboBoxVenues.Location = new System.Drawing.Point(165, 1);
            this.comboBoxVenues.Name = "comboBoxVenues";
            this.comboBoxVenues.Size = new System.Drawing.Size(263, 21);
            this.comboBoxVenues.TabIndex = 278;
            this.comboBoxVenues.SelectedIndexChanged += new System.EventHandler(this.comboBox1_SelectedIndexChanged);
            // 
            // button1
            // 
            this.button1.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.button1.BackColor = System.Drawing.SystemColors.Control;
            this.button1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.button1.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.button1.Location = new System.Drawing.Point(342, 598);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(20, 25);
            this.button1.TabIndex = 279;
            this.button1.Text = "o";
            this.button1.UseVisualStyleBackColor = false;
            this.button1.Click += new System.EventHandler(this.button1_Click);
            // 
            // PrintButton
            // 
            this.PrintButton.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.PrintButton.BackColor = System.Drawing.Color.Silver;
            this.PrintButton.Image = ((System.Drawing.Image)(resources.GetObject("PrintButton.Image")));
            this.PrintButton.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.PrintButton.Location = new System.Drawing.Point(625, 598);
            this.PrintButton.Name = "PrintButton";
            this.PrintButton.Size = new System.Drawing.Size(25, 25);
            this.PrintButton.TabIndex = 39;
            this.PrintButton.UseVisualStyleBackColor = false;
            this.PrintButton.Click += new System.EventHandler(this.PrintButton_Click);
            // 
            // EmptyBookStoreBox
            // 
            this.EmptyBookStoreBox.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.EmptyBookStoreBox.Image = ((System.Drawing.Image)(resources.GetObject("EmptyBookStoreBox.Image")));
            this.EmptyBookStoreBox.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.EmptyBookStoreBox.Location = new System.Drawing.Point(49, 580);
            this.EmptyBookStoreBox.Name = "EmptyBookStoreBox";
            this.EmptyBookStoreBox.Size = new System.Drawing.Size(43, 43);
            this.EmptyBookStoreBox.TabIndex = 21;
            this.EmptyBookStoreBox.TabStop = false;
            this.EmptyBookStoreBox.Visible = false;
            // 
            // FullBookStoreBox
            // 
            this.FullBookStoreBox.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.FullBookStoreBox.Image = ((System.Drawing.Image)(resources.GetObject("FullBookStoreBox.Image")));
            this.FullBookStoreBox.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.FullBookStoreBox.Location = new System.Drawing.Point(0, 580);
            this.FullBookStoreBox.Name = "FullBookStoreBox";
            this.FullBookStoreBox.Size = new System.Drawing.Size(43, 43);
            this.FullBookStoreBox.TabIndex = 22;
            this.FullBookStoreBox.TabStop = false;
            this.FullBookStoreBox.Visible = false;
            // 
            // SulPanDown20Button
            // 
            this.SulPanDown20Button.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.SulPanDown20Button.BackColor = System.Drawing.SystemColors.Control;
            this.SulPanDown20Button.Image = ((System.Drawing.Image)(resources.GetObject("SulPanDown20Button.Image")));
            this.SulPanDown20Button.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.SulPanDown20Button.Location = new System.Drawing.Point(785, 407);
            this.SulPanDown20Button.Name = "SulPanDown20Button";
            this.SulPanDown20Button.Size = new System.Drawing.Size(25, 68);
            this.SulPanDown20Button.TabIndex = 11;
            this.SulPanDown20Button.UseVisualStyleBackColor = false;
            this.SulPanDown20Button.Click += new System.EventHandler(this.SulPanDown20Button_Click);
            // 
            // SulPanUp20Button
            // 
            this.SulPanUp20Button.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.SulPanUp20Button.BackColor = System.Drawing.SystemColors.Control;
            this.SulPanUp20Button.Image = ((System.Drawing.Image)(resources.GetObject("SulPanUp20Button.Image")));
            this.SulPanUp20Button.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.SulPanUp20Button.Location = new System.Drawing.Point(786, 148);
            this.SulPanUp20Button.Name = "SulPanUp20Button";
            this.SulPanUp20Button.Size = new System.Drawing.Size(25, 68);
            this.SulPanUp20Button.TabIndex = 15;
            this.SulPanUp20Button.UseVisualStyleBackColor = false;
            this.SulPanUp20Button.Click += new System.EventHandler(this.SulPanUp20Button_Click);
            // 
            // SulPanLeftMButton
            // 
            this.SulPanLeftMButton.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.SulPanLeftMButton.BackColor = System.Drawing.SystemColors.Control;
            this.SulPanLeftMButton.Image = ((System.Drawing.Image)(resources.GetObject("SulPanLeftMButton.Image")));
            this.SulPanLeftMButton.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.SulPanLeftMButton.Location = new System.Drawing.Point(222, 598);
            this.SulPanLeftMButton.Name = "SulPanLeftMButton";
            this.SulPanLeftMButton.Size = new System.Drawing.Size(68, 25);
            this.SulPanLeftMButton.TabIndex = 2;
            this.SulPanLeftMButton.UseVisualStyleBackColor = false;
            this.SulPanLeftMButton.Click += new System.EventHandler(this.SulPanLeftMButton_Click);
            // 
            // SulPanRightMButton
            // 
            this.SulPanRightMButton.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.SulPanRightMButton.BackColor = System.Drawing.SystemColors.Control;
            this.SulPanRightMButton.Image = ((System.Drawing.Image)(resources.GetObject("SulPanRightMButton.Image")));
            this.SulPanRightMButton.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.SulPanRightMButton.Location = new System.Drawing.Point(551, 598);
            this.SulPanRightMButton.Name = "SulPanRightMButton";
            this.SulPanRightMButton.Size = new System.Drawing.Size(68, 25);
            this.SulPanRightMButton.TabIndex = 8;
            this.SulPanRightMButton.UseVisualStyleBackColor = false;
            this.SulPanRightMButton.Click += new System.EventHandler(this.SulPanRightMButton_Click);
            // 
            // SulPanLeft1Button
            // 
            this.SulPanLeft1Button.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.SulPanLeft1Button.BackColor = System.Drawing.SystemColors.Control;
            this.SulPanLeft1Button.Image = ((System.Drawing.Image)(resources.GetObject("SulPanLeft1Button.Image")));
            this.SulPanLeft1Button.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.SulPanLeft1Button.Location = new System.Drawing.Point(296, 598);
            this.SulPanLeft1Button.Name = "SulPanLeft1Button";
            this.SulPanLeft1Button.Size = new System.Drawing.Size(40, 25);
            this.SulPanLeft1Button.TabIndex = 1;
            this.SulPanLeft1Button.UseVisualStyleBackColor = false;
            this.SulPanLeft1Button.Click += new System.EventHandler(this.SulPanLeft1Button_Click);
            // 
            // SulPanRight1Button
            // 
            this.SulPanRight1Button.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.SulPanRight1Button.BackColor = System.Drawing.SystemColors.Control;
            this.SulPanRight1Button.Image = ((System.Drawing.Image)(resources.GetObject("SulPanRight1Button.Image")));
            this.SulPanRight1Button.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.SulPanRight1Button.Location = new System.Drawing.Point(505, 598);
            this.SulPanRight1Button.Name = "SulPanRight1Button";
            this.SulPanRight1Button.Size = new System.Drawing.Size(40, 25);
            this.SulPanRight1Button.TabIndex = 9;
            this.SulPanRight1Button.UseVisualStyleBackColor = false;
            this.SulPanRight1Button.Click += new System.EventHandler(this.SulPanRight1Button_Click);
            // 
            // SulZoomOutButton
            // 
            this.SulZoomOutButton.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.SulZoomOutButton.BackColor = System.Drawing.SystemColors.Control;
            this.SulZoomOutButton.Image = ((System.Drawing.Image)(resources.GetObject("SulZoomOutButton.Image")));
            this.SulZoomOutButton.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.SulZoomOutButton.Location = new System.Drawing.Point(785, 330);
            this.SulZoomOutButton.Name = "SulZoomOutButton";
            this.SulZoomOutButton.Size = new System.Drawing.Size(25, 25);
            this.SulZoomOutButton.TabIndex = 12;
            this.SulZoomOutButton.UseVisualStyleBackColor = false;
            this.SulZoomOutButton.Click += new System.EventHandler(this.SulZoomOutButton_Click);
            // 
            // SulZoomInButton
            // 
            this.SulZoomInButton.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.SulZoomInButton.BackColor = System.Drawing.SystemColors.Control;
            this.SulZoomInButton.Image = ((System.Drawing.Image)(resources.GetObject("SulZoomInButton.Image")));
            this.SulZoomInButton.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.SulZoomInButton.Location = new System.Drawing.Point(785, 268);
            this.SulZoomInButton.Name = "SulZoomInButton";
            this.SulZoomInButton.Size = new System.Drawing.Size(25, 25);
            this.SulZoomInButton.TabIndex = 14;
            this.SulZoomInButton.UseVisualStyleBackColor = false;
            this.SulZoomInButton.Click += new System.EventHandler(this.SulZoomInButton_Click);
            // 
            // SulZoomReturnButton
            // 
            this.SulZoomReturnButton.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.SulZoomReturnButton.BackColor = System.Drawing.SystemColors.Control;
            this.SulZoomReturnButton.Image = ((System.Drawing.Image)(resources.GetObject("SulZoomReturnButton.Image")));
            this.SulZoomReturnButton.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.SulZoomReturnButton.Location = new System.Drawing.Point(785, 299);
            this.SulZoomReturnButton.Name = "SulZoomReturnButton";
            this.SulZoomReturnButton.Size = new System.Drawing.Size(25, 25);
            this.SulZoomReturnButton.TabIndex = 13;
            this.SulZoomReturnButton.UseVisualStyleBackColor = false;
            this.SulZoomReturnButton.Click += new System.EventHandler(this.SulZoomReturnButton_Click);
            // 
            // SulPanDown1Button
            // 
            this.SulPanDown1Button.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.SulPanDown1Button.BackColor = System.Drawing.SystemColors.Control;
            this.SulPanDown1Button.Image = ((System.Drawing.Image)(resources.GetObject("SulPanDown1Button.Image")));
            this.SulPanDown1Button.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.SulPanDown1Button.Location = new System.Drawing.Point(785, 361);
            this.SulPanDown1Button.Name = "SulPanDown1Button";
            this.SulPanDown1Button.Size = new System.Drawing.Size(25, 40);
            this.SulPanDown1Button.TabIndex = 10;
            this.SulPanDown1Button.UseVisualStyleBackColor = false;
            this.SulPanDown1Button.Click += new System.EventHandler(this.SulPanDown1Button_Click);
            // 
            // SulPanUp1Button
            // 
            this.SulPanUp1Button.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.SulPanUp1Button.BackColor = System.Drawing.SystemColors.Control;
            this.SulPanUp1Button.Image = ((System.Drawing.Image)(resources.GetObject("SulPanUp1Button.Image")));
            this.SulPanUp1Button.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.SulPanUp1Button.Location = new System.Drawing.Point(785, 222);
            this.SulPanUp1Button.Name = "SulPanUp1Button";
            this.SulPanUp1Button.Size = new System.Drawing.Size(25, 40);
            this.SulPanUp1Button.TabIndex = 16;
            this.SulPanUp1Button.UseVisualStyleBackColor = false;
            this.SulPanUp1Button.Click += new System.EventHandler(this.SulPanUp1Button_Click);
            // 
            // SulCalndrControl
            // 
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.buttonQuickBooking);
            this.Controls.Add(this.button1);
            this.Controls.Add(this.comboBoxVenues);
            this.Controls.Add(this.TeamViewerButton);
            this.Controls.Add(this.FoliosButton);
            this.Controls.Add(this.ZoomNowButton);
            this.Controls.Add(this.PrintButton);
            this.Controls.Add(this.EmptyBookStoreBox);
            this.Controls.Add(this.FolioListView);
            this.Controls.Add(this.FullBookStoreBox);
            this.Controls.Add(this.YearCombo);
            this.Controls.Add(this.MonthCombo);
            this.Controls.Add(this.ShCalndrDrawPanel);
            this.Controls.Add(this.SulPanDown20Button);
            this.Controls.Add(this.SulPanUp20Button);
            this.Controls.Add(this.SulPanLeftMButton);
            this.Controls.Add(this.SulPanRightMButton);
            this.Controls.Add(this.SulPanLeft1Button);
            this.Controls.Add(this.SulPanRight1Button);
            this.Controls.Add(this.SulZoomOutButton);
            this.Controls.Add(this.SulZoomInButton);
            this.Controls.Add(this.SulZoomReturnButton);
            this.Controls.Add(this.SulPanDown1Button);
            this.Controls.Add(this.SulPanUp1Button);
            this.Name = "SulCalndrControl";
            this.Size = new System.Drawing.Size(810, 623);
            this.Load += new System.EventHandler(this.SuhCalndrControl_Load);
            this.ShCalndrDrawPanel.ResumeLayout(false);
            this.ShCalndrDrawPanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxPoweredBy)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.EmptyBookStoreBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.FullBookStoreBox)).EndInit();
            this.ResumeLayout(false);

		}
		
		/// <summary>
		/// Tries to create the native calendar. Until SuhCalndrActivate has set LMactive this does
		/// nothing, and a later Paint creates it instead.
		/// </summary>
		private void SuhCalndrControl_Load(object sender, System.EventArgs e)
		{
			Cursor.Current = Cursors.WaitCursor;
			ShCalndrLoadDLL();
		}

		/// <summary>
		/// Marks the control active and loads rooms and reservations for the active venue.
		/// repackDisplayedProductsArray rebuilds the slots and, if the handle already exists,
		/// resizes and refills it.
		/// </summary>
		public void SuhCalndrActivate() 
		{
			LMactive = true;
			getRoomsFromDB();
			getReservationsFromDB();
			repackDisplayedProductsArray();
            populateComboBox();
		}

		/// <summary>
		/// Drops the native handle and marks the control inactive, so Paint will not recreate it.
		/// </summary>
		public void SuhCalndrDeactivate() 
		{
			
			ShCalndrUnloadDLL();
			LMactive = false;
		}

		/// <summary>
		/// Clears all slots, then copies the product and type IDs of active-venue rooms into slots
		/// from index 0 and returns how many were filled. The loop also stops once the slot array
		/// is full.
		/// </summary>
		private int resetDisplayProducts() 
		{
			resetDisplayedProductsArray();
			int k = 0;
			while (k < mRooms.Length)
			{
				if ( k >= mDisplayedProducts.Length )
				{
					break;
				}
				//Getting rooms belonging to current venue
				if (mRooms[k].VenueID == SdlDefault.AppConfig.ActiveVenueID)
				{
					mDisplayedProducts[k].mID = mRooms[k].ProductID;
					mDisplayedProducts[k].mTypeID = (int) mRooms[k].ProductTypeID;
					mDisplayedProducts[k].mPackID = -1;
					mDisplayedProducts[k].mDesc = "";
					k++;
				}
			}
			return k;
		}
		
		/// <summary>
		/// Creates the native calendar once. The draw area spans from LMCalSize to the panel's
		/// right edge, and from 50 pixels down to 25 pixels above the bottom: with a 780×556 panel
		/// and LMCalSize 296 that gives left 296, top 50, right 780, bottom 531. After a non-zero
		/// handle, the rooms, month, legend and display settings are uploaded.
		/// </summary>
		private bool ShCalndrLoadDLL()
		{
			if ((LMactive) && !(LMhand_loaded))
			{
				// Reading Handle creates the panel's window if it does not exist yet.
				IntPtr handle = ShCalndrDrawPanel.Handle;
				try
				{
					if ((LMhand == IntPtr.Zero) && !(LMhand_loaded))
					{
						mDrawArea = new Rectangle(LMCalSize, 50, ShCalndrDrawPanel.Width - LMCalSize, (ShCalndrDrawPanel.Height - 25) - 50);
						// LMhand_loaded is still false here, so this call only refills and counts
						// the slots to give the room count.
						int num1 = repackDisplayedProductsArray();
						LMhand = LMcal_DllLoad(handle, num1, 1, mDrawArea.Right, 1, mDrawArea.Bottom, mDrawArea.Left, mDrawArea.Top);
						if (LMhand != IntPtr.Zero)
						{
							LMhand_loaded = true;
							uploadProducts();
							uploadMonth();
							ReserStatus();
							SulCalndr_PropRedraw(true);
						}
					}
					// A handle left from an earlier load also counts as loaded.
					if (LMhand != IntPtr.Zero) LMhand_loaded = true;
				}
				catch (Exception ex1)
				{
					// The error text stays visible on the panel, and the wrapped exception goes on
					// to the caller.
					this.DrawPaneLabel.Text = ex1.Message;
					this.DrawPaneLabel.Visible = true;
					LMhand_loaded = false;
					throw new Exception("LMcal.DLL load error: " + ex1.Message, ex1);
				}
			}
			return LMhand_loaded;
		}

		/// <summary>
		/// Drops the handle if there is one and clears the loaded flag. LMactive is left as it is,
		/// so the next Paint or ShCalndrLoadDLL recreates the handle.
		/// </summary>
		public void ShCalndrUnloadDLL()
		{
			if (LMhand != IntPtr.Zero) LMcal_DllDrop(LMhand);
			LMhand_loaded = false;
			LMhand = IntPtr.Zero;
		}
		
		/// <summary>
		/// Rebuilds the native calendar, as the refresh path does after a venue change has changed
		/// the room list.
		/// </summary>
		public void ShCalndrResetDLL()
		{
			ShCalndrUnloadDLL();
			ShCalndrLoadDLL();
		}

		/// <summary>
		/// Paint creates the native calendar on first use, then redraws without clearing.
		/// </summary>
		private void ShCalndrDrawPanel_Paint(object sender, System.Windows.Forms.PaintEventArgs e)
		{
			if (LMactive && !(LMhand_loaded))
			{
				ShCalndrLoadDLL();
			}
			if ((LMactive) && (LMhand_loaded)) 
			{
				SulCalndr_MnthsRedraw(false);
			}
		}
		
		/// <summary>
		/// Asks the native side to redraw when the control is active and loaded and MayRedraw
		/// allows it; exceptions from the call are swallowed. It always resets the popup counter
		/// and moves focus to the zoom-return button, and returns true when the native call
		/// returned non-zero.
		/// </summary>
		private bool SulCalndr_MnthsRedraw(bool with_clear)
		{
			int mnthRed = 0;
			
			if ((LMactive) && (LMhand_loaded))
			{
				if (mMayRedraw)
				{
					try
					{
						mnthRed = LMcal_MnthsRedraw(LMhand, (with_clear) ? 1 : 0);
					}
					catch {}
				}
			}
			mPopupDisplayed = 0;
			SulZoomReturnButton.Focus();

			return (mnthRed == 0) ? false : true;
		}

		internal void SulZoomReturnButton_Click(object sender, System.EventArgs e)
		{
			if (LMhand_loaded)
			{
				LMcal_ZoomReset(LMhand);
				SulCalndr_MnthsRedraw(true);
			}
		}

		/// <summary>
		/// Refresh. Reloads reservations from the store; after a venue change it also reloads rooms
		/// and rebuilds the native handle, otherwise it re-uploads rooms and month. It then resets
		/// the zoom. Nothing happens before the handle exists, or while the combos are being
		/// written.
		/// </summary>
		private void ZoomNowButton_Click(object sender, System.EventArgs e)
		{
			if (LMhand_loaded)
			{
				// The wait dialog is closed by kill at the end.
				SulWaitDiag waitDiag = new SulWaitDiag("Refreshing Calendar", "Refreshing");
				Cursor.Current = Cursors.WaitCursor;
				if(!mIgnoreUpload)
				{
					getReservationsFromDB();

					if(mVenueChanged)
					{
						mVenueChanged = false;
						getRoomsFromDB();
						ShCalndrResetDLL();
					}
					else
					{
						uploadProducts();
						uploadMonth();
					}

					LMcal_ZoomReset(LMhand);
				}
                Cursor = Cursors.Default;
                waitDiag.kill();
			}
		}

		/// <summary>
		/// Loads the active venue's rooms and sizes mDisplayedProducts to one slot per room. A
		/// failed load leaves mRooms null and the slot array unchanged.
		/// </summary>
		private void getRoomsFromDB()
		{
			mRooms = null;
			if(SdlDefault.AppConfig.LITE2WEB.LoadRooms(SdlDefault.AppConfig.ActiveVenueID, ref data))
			{
				System.IO.MemoryStream ms = new System.IO.MemoryStream( data );
				System.Runtime.Serialization.Formatters.Binary.BinaryFormatter bf1 = new System.Runtime.Serialization.Formatters.Binary.BinaryFormatter();
				bf1.Binder = new SdlDataBinder();
				mRooms = (SPMS2CRS.SdlRoom[])bf1.Deserialize(ms);
				ms.Close();
			
				if(mRooms != null)
				{
					mDisplayedProducts = new TypeIDandID[mRooms.Length];
				}
			}
		}

		/// <summary>
		/// Returns the first day of the month before the centre month, or the last day of the month
		/// after it. With centre month 1 of year Y, the start is 1 December of Y-1 and the end is
		/// the last day of February of Y, 28 or 29 as DaysInMonth gives it.
		/// </summary>
		private DateTime getDate(bool pIsStartDate)
		{
			int startMonth, startYear, endMonth, endYear;
			startYear = endYear = mCentYear;
			startMonth = endMonth = mCentMonth;
			if(pIsStartDate)
			{
				startMonth--;
				if(startMonth < 1)
				{
					startMonth = 12;
					startYear--;
				}

				return Convert.ToDateTime(startYear.ToString() + "/" + startMonth.ToString() + "/01");
			}
			else
			{
				endMonth++;
				if(endMonth > 12)
				{
					endMonth = 1;
					endYear++;
				}

				return Convert.ToDateTime(endYear.ToString() + "/" + endMonth.ToString() + "/" + DateTime.DaysInMonth(endYear, endMonth).ToString());
			}
		}

		/// <summary>
		/// Centres the calendar on the month of the given date and redraws it.
		/// </summary>
		/// <param name="pDate"></param>
		public void SetDate(DateTime pDate)
		{
			// Unlike the month pan buttons, this keeps the current zoom.
			mCentYear = pDate.Year;
			mCentMonth = pDate.Month;
			uploadMonth();
		}
 
		/// <summary>
		/// Loads reservations for the three-month window from getDate. On failure mReservations
		/// stays null, which uploadReservations treats as no bookings.
		/// </summary>
		private void getReservationsFromDB()
		{
			mReservations = null;

			if(SdlDefault.AppConfig.LITE2WEB.LoadAllReservations(getDate(true).Date, getDate(false).Date, SdlDefault.AppConfig.ActiveVenueID, ref data))
			{
				System.IO.MemoryStream ms = new System.IO.MemoryStream( data );
				System.Runtime.Serialization.Formatters.Binary.BinaryFormatter bf1 = new System.Runtime.Serialization.Formatters.Binary.BinaryFormatter();
				bf1.Binder = new SdlDataBinder();
				mReservations = (SPMS2CRS.SdlReservation[])bf1.Deserialize(ms);
				ms.Close();
			}
			
		}

		/// <summary>
		/// Pushes the 3D flag and cell size to the native side, optionally resets the zoom, then
		/// redraws with clearing.
		/// </summary>
		internal void SulCalndr_PropRedraw(bool do_ZoomReset)
		{
			if (LMhand_loaded)
			{
				LMcal_DispFeelSet(LMhand, (LMdo3D) ? 1 : 0, LMCellSize );
				if (do_ZoomReset) LMcal_ZoomReset(LMhand);
				SulCalndr_MnthsRedraw(true);
			}
		}

		private void SulZoomInButton_Click(object sender, System.EventArgs e)
		{
			if (LMhand_loaded)
			{
				LMcal_ZoomIn(LMhand);
				SulCalndr_MnthsRedraw(true);
			}
		}

		private void SulZoomOutButton_Click(object sender, System.EventArgs e)
		{
			if (LMhand_loaded)
			{
				LMcal_ZoomOut(LMhand);
				SulCalndr_MnthsRedraw(true);
			}
		}

		/// <summary>
		/// Moves the centre back one month, wrapping month 1 to month 12 of the previous year, and
		/// reloads with the zoom reset; the month-forward handler mirrors this.
		/// </summary>
		private void SulPanLeftMButton_Click(object sender, System.EventArgs e)
		{
			if (LMhand_loaded)
			{
				if (mCentMonth == 1)
				{
					mCentMonth = 12;
					mCentYear--;
				}
				else
				{
					mCentMonth--;
				}
				if(!mIgnoreUpload)
				{
					LMcal_ZoomReset(LMhand);
					uploadMonth();
				}
			}
		}

		private void SulPanRightMButton_Click(object sender, System.EventArgs e)
		{
			if (LMhand_loaded)
			{
				if (mCentMonth == 12)
				{
					mCentMonth = 1;
					mCentYear++;
				}
				else
				{
					mCentMonth++;
				}
				if(!mIgnoreUpload)
				{
					LMcal_ZoomReset(LMhand);
					uploadMonth();
				}
			}
		}
		
		/// <summary>
		/// Week and room steps only move the native view and redraw; unlike the month buttons, no
		/// data is reloaded.
		/// </summary>
		private void SulPanLeft1Button_Click(object sender, System.EventArgs e)
		{
			if (LMhand_loaded)
			{
				LMcal_WeekLeft(LMhand);
				SulCalndr_MnthsRedraw(true);
			}
		}

		private void SulPanRight1Button_Click(object sender, System.EventArgs e)
		{
			if (LMhand_loaded)
			{
				LMcal_WeekRight(LMhand);
				SulCalndr_MnthsRedraw(true);
			}
		}
		
		private void SulPanDown1Button_Click(object sender, System.EventArgs e)
		{
			if (LMhand_loaded)
			{
				LMcal_RoomDown(LMhand, 1);
				SulCalndr_MnthsRedraw(true);
			}
		}

		private void SulPanUp1Button_Click(object sender, System.EventArgs e)
		{
			if (LMhand_loaded)
			{
				LMcal_RoomUp(LMhand, 1);
				SulCalndr_MnthsRedraw(true);
			}
		}

		/// <summary>
		/// Scrolls 10 rooms per click.
		/// </summary>
		private void SulPanUp20Button_Click(object sender, System.EventArgs e)
		{
			if (LMhand_loaded)
			{
				LMcal_RoomUp(LMhand, 10);
				SulCalndr_MnthsRedraw(true);
			}
		}

		private void SulPanDown20Button_Click(object sender, System.EventArgs e)
		{
			if (LMhand_loaded)
			{
				LMcal_RoomDown(LMhand, 10);
				SulCalndr_MnthsRedraw(true);
			}
		}

		/// <summary>
		/// Alt plus the wheel pans by day, Shift plus the wheel zooms, and the plain wheel scrolls
		/// one room. A positive Delta goes left, in or up.
		/// </summary>
		private void SulMouseWheel_Turn(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			if (LMhand_loaded)
			{
				if ((ModifierKeys & Keys.Alt) == Keys.Alt) 
				{
					if (e.Delta > 0)
						LMcal_DayLeft(LMhand);
					else
						LMcal_DayRight(LMhand);
				}
				else if ((ModifierKeys & Keys.Shift) == Keys.Shift) 
				{
					if (e.Delta > 0)
						LMcal_ZoomIn(LMhand);
					else
						LMcal_ZoomOut(LMhand);
				}
				else 
				{
					if (e.Delta > 0)
					  LMcal_RoomUp(LMhand, 1);
				   else
					  LMcal_RoomDown(LMhand, 1);
				}
				SulCalndr_MnthsRedraw(true);
			}
		}
		
		/// <summary>
		/// Supplies the avstr argument of LMcal_Where2; it is always empty here.
		/// </summary>
		private string getPriceString()
		{
			return "";
		}

		/// <summary>
		/// Hit-tests only when the position has changed, and stores the position that later clicks
		/// and the popup use.
		/// </summary>
		private void ShCalndrDraw_MouseMove(object sender, MouseEventArgs e)
		{
			int mousX, mousY, D, M, Y;
			int folio = -1;
			IntPtr wheredets = IntPtr.Zero;
			D = M = Y = 0;

			if (LMhand_loaded)
			{
				mousX = e.X;
				mousY = e.Y;
				if ((mousX != mPrevX) || (mousY != mPrevY))
				{
					mPrevX = mousX;
					mPrevY = mousY;
					LMcal_Where2(LMhand, mousX, mousY, ref folio, ref wheredets, ref D, ref M, ref Y, getPriceString());
				}
			}
		}
		
		private void SulCustomContextMenu_callerRefreshFunc()
		{
			uploadMonth();
		}

		/// <summary>
		/// Lowers the popup counter; see mPopupDisplayed.
		/// </summary>
		private void ShCalndrDrawPanel_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			mPopupDisplayed--;
		}
		
		/// <summary>
		/// Shows the booking dialog for mWhere; any result other than Abort counts as confirmed.
		/// </summary>
		private bool ShCalndrBooking_Show()
		{
			SulCalndrBook wizz = new SulCalndrBook(mWhere);
			return ((wizz.ShowDialog(
				    this
					) == DialogResult.Abort) ? false : true);
		}
		
		/// <summary>
		/// Resets mWhere and hit-tests at the stored mouse position. If the native side returned
		/// detail text, it fills room name, description, room ID, type ID and type name from
		/// mRooms, and the dates from the hit day. Returns the native hit code. When the details
		/// pointer is zero it returns early, leaving the dates from the previous hit.
		/// </summary>
		private int LMcal_Where_SetDetails()
		{
			IntPtr ptr;
			int D, M, Y;
			StringBuilder rmName = new StringBuilder(777);
			StringBuilder desc = new StringBuilder(777);
			mWhere.mRmName = mWhere.mDesc = "";
			mWhere.mRmID = 0;
			mWhere.mContactID = -1;
			mWhere.mRmDesc  = "";
			mWhere.mRmTypeID = 0;
			mWhere.mRmTypeName  = "";
			mWhere.mPosX = mPrevX;
			mWhere.mPosY = mPrevY;
			mWhere.mIs24Hour = true;
			String availstr = "";
			D = M = Y = 0;
			ptr = IntPtr.Zero;
			mWhere.mRetval = (byte)LMcal_Where2(LMhand, mPrevX, mPrevY, ref mWhere.mFolio, ref ptr, ref D, ref M, ref Y, availstr);
			if (ptr == IntPtr.Zero) return (int)mWhere.mRetval;
			
			LMcal_WhereTxtGet(ptr, rmName, desc);
			mWhere.mRmName = rmName.ToString().Trim();
			mWhere.mDesc = desc.ToString().Trim();
			// Rooms are matched by name against the trimmed room text; no match leaves mRmID and
			// mRmTypeID at 0.
			for (int i=0; i<mRooms.Length; i++) 
			{
				if (mRooms[i].ProductName == mWhere.mRmName) 
				{
					mWhere.mRmID = mRooms[i].ProductID;
					mWhere.mRmTypeID = (int)mRooms[i].ProductTypeID;
					mWhere.mRmDesc = SdlCache.GetRoomTypeName((int)mRooms[i].ProductTypeID).Trim();
					break;
				}
			}
			
			if (mWhere.mRmTypeID > 0) 
			{
				// mRmTypeName receives the name of the first room in mRooms that has the same
				// type.
				for (int i=0; i<mRooms.Length; i++) 
				{
					if (mRooms[i].ProductTypeID == mWhere.mRmTypeID) 
					{
						mWhere.mRmTypeName = mRooms[i].ProductName;
						break;
					}
					mWhere.mIs24Hour = true;
				}
			}

			// A hit on a day gives a one-night stay starting that day. No day gives
			// DateTime.MinValue, which case 6 of the click handler tests for.
			if (M > 0 || D > 0 || Y > 0) 
			{
				mWhere.mDateArr = new DateTime(Y, M, D);
				mWhere.mDateDep = mWhere.mDateArr.AddDays(1);
			}
			else 
			{
				mWhere.mDateArr = mWhere.mDateDep = DateTime.MinValue;
			}
			return (int)mWhere.mRetval;
		}
		
		/// <summary>
		/// Raises callerClickFunc with mWhere unless there is no subscriber, either date's year
		/// lies outside 1990–2030 (so a DateTime.MinValue date is rejected), a code-1 hit has no
		/// room ID, or the folio is a blocked room. Returns whether the event was raised.
		/// </summary>
		private bool doCallerClickFunc()
		{
			if (callerClickFunc == null) return false;
			if (mWhere.mDateArr.Year < 1990
				|| mWhere.mDateDep.Year < 1990
				|| mWhere.mDateArr.Year > 2030
				|| mWhere.mDateDep.Year > 2030) return false;
			if (mWhere.mRetval == 1 && mWhere.mRmID <= 0) return false;
			if (SdlDefault.AppConfig.LITE2WEB.IsReservationBlockedRoom(mWhere.mFolio))
			{
				return false;
			}
            callerClickFunc(mWhere);
            return true;
		}

		/// <summary>
		/// MouseUp handler. A right-click shows the context menu 10 pixels above and left of the
		/// stored position, unless the folio is a blocked room, and arms the popup counter. A
		/// left-click is handled only when the counter is 0 or below, and acts on hit codes 1 (when
		/// mIs24Hour is set), 4 and 6; other codes do nothing.
		/// </summary>
		private void ShCalndrDraw_Click(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			int retval;
			if (LMhand_loaded)
			{
				retval = LMcal_Where_SetDetails();

				if (e.Button == MouseButtons.Right)
				{
					if(!SdlDefault.AppConfig.LITE2WEB.IsReservationBlockedRoom(mWhere.mFolio))
					{
						Point pt = new Point(mPrevX - 10, mPrevY - 10);
						SuhCalndrPopupMenu.Show(this, pt);
					}
					mPopupDisplayed = 2;
					
				}
				else if (mPopupDisplayed <= 0)
				{
					mPopupDisplayed = 0;
					// The hit-test is repeated; for an unchanged position mWhere gets the same
					// values as above.
					retval = LMcal_Where_SetDetails();
					if (LMdragging)
					{
						LMdragging = false;
						LMcal_WhereDrag(LMhand, LMdragging);
						this.Cursor = Cursors.Default;
						uploadMonth();
					}
					else
					{
					switch (retval) 
					{
						case (0) : 
							break;
						case (1) : 
							if (mWhere.mIs24Hour) 
							{
								doCallerClickFunc();
							}
							break;
						case (2) : 
							break;
						case (3) : 
							break;
						case (4) : 
							doCallerClickFunc();
							break;
						case (5) : 
							break;
						case (6) : 
							// Code 6 without a day switches the native view to mode 1, using the
							// hit text, and resets the zoom. With a day, it opens the booking
							// dialog and, if the booking is confirmed, reports the click as code
							// 1.
							if (mWhere.mDateArr == DateTime.MinValue) 
							{
								LMDispMode = 1;
								LMcal_DispModeSet(LMhand, LMDispMode, mWhere.mDesc);
								LMcal_ZoomReset(LMhand);
								SulCalndr_MnthsRedraw(true);
							}
							else 
							{
								// The booking dialog opens only when a click subscriber exists.
								if (callerClickFunc != null)
									if (ShCalndrBooking_Show()) 
									{
										mWhere.mRetval = 1;
										doCallerClickFunc();
									}
							}
							break;
					}}
				}
			}
		}

		private void SuhCalndrPopuptMenuItemViewCurrent_Click(object sender, System.EventArgs e)
		{
			if (LMhand_loaded) SulCalndr_ChangeView("All");
		}

		private void SuhCalndrPopuptMenuItemViewAvail_Click(object sender, System.EventArgs e)
		{
			if (LMhand_loaded) SulCalndr_ChangeView("Avail");
		}
		
		/// <summary>
		/// Accepts the tags All, Avail, Bal and Int; any other tag does nothing.
		/// </summary>
		public void SulCalndr_ChangeView(String tag)
		{
			if (tag == "All") 
			{
				SulCalndr_ChangeViewType(tag);
			}
			else if (tag == "Avail")
			{
				SulCalndr_ChangeViewType(tag);
			}
			else if (tag == "Bal")
			{
				SulCalndr_ChangeViewType(tag);
			}
			else if (tag == "Int")
			{
				SulCalndr_ChangeViewType(tag);
			}
		}


		/// <summary>
		/// Switching to All or Bal sets the status marker, so the block at the end reloads the
		/// whole month and clears the marker; switching to Avail only redraws. Int sets
		/// mInternetOnly and reloads, and while mInternetOnly is true the final block is skipped.
		/// </summary>
		private void SulCalndr_ChangeViewType(String tag)
		{
			if (tag == "All") 
			{
				if (LMDispMode != 0)
				{
					LMDispMode = 0;
					LMcal_DispModeSet(LMhand, LMDispMode, "");
					mCurrentReservationStatusDisplay = 3;
				}
			}
			else if (tag == "Avail")
			{
				if (LMDispMode != 2)
				{
					LMDispMode = 2;
					LMcal_DispModeSet(LMhand, LMDispMode, "");
				}
			}
			else if (tag == "Bal")
			{
				if (LMDispMode != 3)
				{
					LMDispMode = 3;
					LMcal_DispModeSet(LMhand, LMDispMode, "");
					mCurrentReservationStatusDisplay = 3;
				}
			}
			else if (tag == "Int")
			{
				LMDispMode = 0;
				mInternetOnly = true;
				uploadMonth();
			}
			
			if (!mInternetOnly) 
			{
				if (mCurrentReservationStatusDisplay >= 0) 
				{
					mCurrentReservationStatusDisplay = -1;
					uploadMonth();
				}
				else 
				{
					SulCalndr_MnthsRedraw(true);
				}
			}
			
		}
		
		/// <summary>
		/// Sets mode 1, using the clicked menu item's text as the native view key.
		/// </summary>
		private void SuhCalndrPopuptMenuItemView_Click(object sender, System.EventArgs e)
		{
			MenuItem mi = (MenuItem)sender;
			
			if (LMhand_loaded) 
			{
				LMDispMode = 1;
				LMcal_DispModeSet(LMhand, LMDispMode, mi.Text);
				SulCalndr_MnthsRedraw(true);
			}
		}

		/// <summary>
		/// Goes through the refresh button so that the same reload path runs.
		/// </summary>
		private void SuhCalndrPopuptMenuItemRefresh_Click(object sender, System.EventArgs e)
		{
			ZoomNowButton.PerformClick();
		}

		private void SuhCalndrPopuptMenuItemProperties_Click(object sender, System.EventArgs e)
		{
			SulCalndrProperties propsDiag = new SulCalndrProperties(this);
		}

		/// <summary>
		/// SelectedIndex 0 is January, so adding 1 gives the month number. The reload is skipped
		/// while uploadMonth itself writes the combo.
		/// </summary>
		private void MonthCombo_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			mCentMonth = MonthCombo.SelectedIndex + 1;
			if(!mIgnoreUpload)
			{
				LMcal_ZoomReset(LMhand);
				uploadMonth();
			}
		}
		
		/// <summary>
		/// Takes the year from the combo's text; unlike a month change, the zoom is not reset.
		/// </summary>
		private void YearCombo_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			mCentYear = Convert.ToInt32(YearCombo.Text);
			if(!mIgnoreUpload) uploadMonth();
		}
		
		/// <summary>
		/// Refills the slots. When the handle exists and at least one room was filled, it tells the
		/// native side the new room count and re-uploads rooms and month. Returns the filled count.
		/// </summary>
		private int repackDisplayedProductsArray() 
		{
			int rmCt = resetDisplayProducts();
			if (rmCt > 0 && LMhand_loaded) 
			{
				LMcal_DllChangeRooms(LMhand , rmCt);
				uploadProducts();
				uploadMonth();
				SulCalndr_PropRedraw(false);
			}
			return rmCt;
		}

		/// <summary>
		/// An mID of -1 marks a slot as unused and ends scans over the slots.
		/// </summary>
		private void resetDisplayedProductsArray()
		{
			for (int i = 0; i < mDisplayedProducts.Length; i++)
			{
				mDisplayedProducts[i].mTypeID = mDisplayedProducts[i].mID = mDisplayedProducts[i].mPackID = -1;
				mDisplayedProducts[i].mDesc = "";
			}
		}
		
		/// <summary>
		/// Clears the native room list and adds one row per filled slot, in slot order, using the
		/// matching room's name, description and type name. Returns true if any room was added.
		/// </summary>
		private bool uploadProducts() 
		{
			Cursor.Current = Cursors.WaitCursor;
			Color outerCol;
			Color ctrlCol;
			Color innerCol;
			int eRGB, cRGB, iRGB;
			string dispLabel;
			string typeName;
			bool retval = false;
			
			if (!LMactive || !LMhand_loaded) return false;
			LMcal_RoomsClear(LMhand); //empty stores for arrays that will be painted
			if(mDisplayedProducts != null)
			{
				foreach (SulCalndrControl.TypeIDandID displayedProduct in mDisplayedProducts)
				{
					// Slots after the first unused one are not scanned.
					if (displayedProduct.mID <= 0)
					{
						break;
					}
					if(mRooms != null)
					{
						foreach (SPMS2CRS.SdlRoom room in mRooms) //look for its corresponding room and find all properties for that room
						{
							if (room.ProductID == displayedProduct.mID) 
							{
								retval = true;
								dispLabel = room.ProductName + " - " + RoomIncLabel.Text;
								// Colours are passed with alpha 0. For the inner and outer
								// colours, red and blue are swapped, so ToArgb puts blue in bits
								// 16–23 and red in bits 0–7. For example, the inner colour (0, 10,
								// 245) becomes 0x00F50A00.
								innerCol = Color.FromArgb(0, 10, 245);
								ctrlCol = Color.FromArgb(0, 255, 255, 125);
								outerCol = Color.FromArgb(0, Color.White.B, Color.White.G, Color.White.R);
								eRGB = Color.FromArgb(0, innerCol.B, innerCol.G, innerCol.R).ToArgb();
								cRGB = ctrlCol.ToArgb();
								iRGB = outerCol.ToArgb();
								
								typeName = SdlCache.GetRoomTypeName(room.ProductTypeID);
			
								LMcal_RoomAdd(LMhand, room.ProductName, room.Description, typeName, dispLabel, cRGB, iRGB, eRGB);
								break;
							} //find room based on product Id
						} //we have all properties for this room
					}
				} //and we add this room to the list
			}
			SulCalndr_MnthsRedraw(false); //redraw calendar
			return retval;
		}

		/// <summary>
		/// Draws each active, non-storage reservation whose room is among the displayed slots. The
		/// guest name comes from the contact whose Row_ContactID equals CRSContactID, otherwise the
		/// first contact; it is a question mark when there are no contacts.
		/// </summary>
		private bool uploadReservations() 
		{
			bool retval = false;
			string roomName = "";
			string firstName = "";
			string lastName = "";


			if (!LMactive || !LMhand_loaded) return false;
			if (mReservations != null) //if calendar has bookings
			{
				foreach (SPMS2CRS.SdlReservation reser in mReservations) //go through the list of bookings
				{
					if (!reser.IsActive) continue; //not active reservations, ignore
					if (reser.IsTempStorage)
					{
						continue; //ignore storage reservations
					}
					if (reser.Contacts == null || reser.Contacts.Length == 0)
					{
						firstName = "?";
						lastName = "?";
					}
					else
					{
                        int contactID=0;
                        for (int i = 0; i < reser.Contacts.Length; i++)
                        {

                            // The contact index stays 0 when no contact matches CRSContactID.
                            if (reser.Contacts[i].Row_ContactID == reser.CRSContactID)
                            {
                                contactID=i;
                                break;
                            }

                        }
						firstName = reser.Contacts[contactID].FirstName; //get guest name
						lastName = reser.Contacts[contactID].LastName;
					}
					if (mRooms != null)
					{
						retval = false;
						foreach (SPMS2CRS.SdlRoom room in mRooms) //get the room the reservation is in
						{
							// retval is reset for each reservation and set only when its room is
							// in a displayed slot.
							if (room.ProductID == reser.ProductID) //found
							{
								roomName = room.ProductName; //get room name
								for (int i = 0; i < mDisplayedProducts.Length; i++) //go through list of displayed rooms
								{
									if (mDisplayedProducts[i].mID <= 0)
									{
										break;
									}
									if (mDisplayedProducts[i].mID == reser.ProductID) //if this room is found
									{
										retval = true; //set return value to true
										break;
									}
								}
								break;
							}
						}
						if (retval)
						{
							addReserToDisplay(reser, roomName, firstName, lastName); // draws the reservation in the displayed rooms
						}
					}
				}
			}
			return retval;
		}


		/// <summary>
		/// Low-level wrapper that takes day, month, year. It reorders them into the month, day,
		/// year order of LMcal_BookAdd, and returns true only when the native call returns 0.
		/// </summary>
		private bool addReserToDisplay(int resID, string room,
				int aD, int aM, int aY,
				int dD, int dM, int dY,
				string label, string text,
				bool italic, bool bigr, bool bold,
				int lRGB, int bRGB) 
		{
			if (LMactive && LMhand_loaded)
			{
				return (LMcal_BookAdd(LMhand, resID, room, aM, aD, aY, dM, dD, dY, label, text, italic, bigr, bold, lRGB, bRGB) == 0) ? true : false;
			}
			return false;
		}

		/// <summary>
		/// Builds the bar for one reservation. It is italic for any group member, and larger and
		/// bold for the group master, whose own ID equals CRS_GroupID. The label is the group name
		/// or the guest's first or last name, depending on LMShowSurnames, LMShowGroupNames and
		/// LMShowName; the hover text lists folio, names, guests and dates.
		/// </summary>
		private bool addReserToDisplay(SPMS2CRS.SdlReservation pRes, string room, string gname, string gsname) 
		{
			if (LMactive && LMhand_loaded) 
			{
				string label, text;
				bool italic = pRes.CRS_GroupID > 0;
				bool bigr = italic && (pRes.Row_ReservationID == pRes.CRS_GroupID);
				bool bold = bigr;
				int N, M;
				Color lRGB = Color.FromArgb(0, 0, 0, 0);
				Color bRGB = Color.FromArgb(0, 250, 100, 100);
				text = "";
				label = "?";
				if (LMShowSurnames)
				{
					if(pRes.CRS_GroupID>0) /*reservation to be handled is a group*/
					{
						if(LMShowGroupNames) /*all bookings of group to be displayed as group name*/
						{
							label=pRes.GroupName; /*group name will be displayed*/
						}
						else /*this mean individual bookings will be displayed depending on what
						user chooses regarding displaying people's first names and its surnames*/
						{
							if (LMShowName) /*this caters for situation if user wants to display only names*/
							{
								label = gname;
							}
							else /*this caters for situation if user wants to display only surnames*/
							{
								label = gsname;
							}
						}
					}
					else /*meaning reservation to be handled is stand-alone or individual reservation */
					{
						if (LMShowName) /*this caters for situation if user wants to display only names*/
						{
							label = gname;
						}
						else /*this caters for situation if user wants to display only surnames*/
						{
							label = gsname;
						}
					}
				}
				else /*if user requested only to display group name*/
				{
					label = pRes.GroupName;
				}

				// Labels longer than two characters are cut to two characters per night, with a
				// minimum of 2. A seven-letter surname on a three-night stay keeps six letters; on
				// a one-night stay it keeps two.
				if (label.Length > 2)
				{
					N = (pRes.DateDeparture.Date - pRes.DateArrival.Date).Days*2;
					if (N < 2) N = 2;
					if (N < label.Length) label = label.Substring(0, N);
				}

				// Status colours are turned into blue-green-red order with alpha 0 before ToArgb,
				// as the room colours are.
				Color txtColour = SdlReservation.getStatusForeColor(pRes.ReservationStatusID);
				Color bgColour = SdlReservation.getStatusBackColor(pRes.ReservationStatusID);

				lRGB = Color.FromArgb(0, txtColour.B, txtColour.G, txtColour.R);
				bRGB = Color.FromArgb(0, bgColour.B, bgColour.G, bgColour.R);

				// A CRS_GroupID below 0 shows the guest's names; 0 or above shows the first
				// contact and the group name.
				if (pRes.CRS_GroupID < 0) 
				{
					text = "Folio=" + pRes.Row_ReservationID.ToString() + " - " +
						gname + " " + gsname;
				}
				else 
				{
					text = "Folio=" + pRes.Row_ReservationID.ToString();
					if (pRes.Contacts != null && pRes.Contacts.Length > 0) 
					{
						text = text + " - " + pRes.Contacts[0].FirstName + " " +
							pRes.Contacts[0].LastName + ", " + pRes.GroupName;
					}
				}
				text = text +
					" - Ad=" + pRes.Adults.ToString() +
					" Ch=" + (pRes.Child1 + pRes.Child2 + pRes.Child3).ToString() +
					" - In=" + pRes.DateArrival.Date.ToShortDateString() +
					" - Out=" + pRes.DateDeparture.Date.ToShortDateString();

				N = lRGB.ToArgb();
				M = bRGB.ToArgb();
				// A same-day stay is widened by one day so that the bar has width.
				int D0 = pRes.DateArrival.Day;
				int D1 = pRes.DateDeparture.Day;
				if (D0 == D1 
					&& pRes.DateArrival.Month == pRes.DateDeparture.Month
					&& pRes.DateArrival.Year == pRes.DateDeparture.Year)
				{
					D1++;
				}
				return addReserToDisplay(pRes.Row_ReservationID, room, D0,
					pRes.DateArrival.Month, pRes.DateArrival.Year,
					D1, pRes.DateDeparture.Month, pRes.DateDeparture.Year,
					label, text, italic, bigr, bold, N, M);
			}
			else return false;
		}

		/// <summary>
		/// Removes old allocations in the store, loads the active venue's allocations for the
		/// getDate window, and adds each one whose room is displayed. The native side receives the
		/// last night, one day before EndDate: an allocation ending on the 10th is painted through
		/// the 9th.
		/// </summary>
		private bool uploadAllocations()
		{
			if (!LMactive || !LMhand_loaded) return false;
			SdlDefault.AppConfig.LITE2WEB.RemoveOldAllocations();
			
			string alocName = "";
			bool retval = false;

			SPMS2CRS.SdlAllocation[] allocs = null;
			if(SdlDefault.AppConfig.LITE2WEB.LoadAllocationsByDate(SdlDefault.AppConfig.ActiveVenueID, -1, getDate(true).Date, getDate(false).Date, ref data))
			{
				System.IO.MemoryStream ms1 = new System.IO.MemoryStream( data );
				System.Runtime.Serialization.Formatters.Binary.BinaryFormatter bf9 = new System.Runtime.Serialization.Formatters.Binary.BinaryFormatter();
				bf9.Binder = new SdlDataBinder();
				allocs = (SPMS2CRS.SdlAllocation[])bf9.Deserialize(ms1);
				ms1.Close();
			}
			
			if (allocs != null) 
			{
				foreach (SPMS2CRS.SdlAllocation aloc in allocs) //go through all allocations for this month
				{
					if (mRooms != null)
					{
						retval = false;
						foreach (SPMS2CRS.SdlRoom room in mRooms) //find all rooms
						{
							if (room.ProductID == aloc.ProductID) //find corresponding room with that allocation
							{
								alocName = room.ProductName;
								for (int i = 0; i < mDisplayedProducts.Length; i++) //go through list of rooms that are displayed
								{
									if (mDisplayedProducts[i].mID <= 0)
									{
										break;
									}
									if (mDisplayedProducts[i].mID == aloc.ProductID) //if this room is in the list of those to be displayed
									{
										retval = true; //set return value to true
										break;
									}
								}
								break;
							}
						}
						if (retval) 
						{
                            DateTime date = aloc.EndDate.AddDays(-1); //system substract our day so that we can display correct months
							LMcal_AlocAdd(LMhand, alocName, aloc.StartDate.Year, aloc.StartDate.Month,
								aloc.StartDate.Day, date.Year, date.Month,
								date.Day); //add allocation picture to displayed rooms
						}
					}
				}
			}
			
			return retval;
		}

		/// <summary>
		/// 
		/// Draws the calendar frame. This is the calendar with rooms and months displayed. 
		/// This function is called when the calendar loads
		/// 
		/// </summary>
		/// <returns></returns>
		private bool uploadMonth()
		{
			// Loads the centre month into the native view and syncs the combos. It shows the
			// loading text while reservations and allocations are added, then clears it and
			// redraws. Reservations come from the cache; only the allocations are fetched from the
			// store here.
			if (!LMhand_loaded) return false;
			LMcal_MnthsLoad(LMhand, mCentMonth, mCentYear); 
			// Guarding the combo writes keeps their change handlers from calling back into this
			// method.
			mIgnoreUpload = true;
			YearCombo.Text = mCentYear.ToString();
			MonthCombo.SelectedIndex = mCentMonth - 1;
			mIgnoreUpload = false;
			// The native side shows DrawPaneLabel's text while bars are added, and the empty
			// string removes it.
			LMcal_PutText(LMhand, DrawPaneLabel.Text);
			uploadReservations();
			uploadAllocations();
			LMcal_PutText(LMhand, "");
			SulCalndr_MnthsRedraw(true); //redraw calendar
			return true;
		}
		
		public void SulCalndr_PrintScreen()
		{
			PrintButton.PerformClick();
		}

		/// <summary>
		/// Inserts or replaces a positive-ID reservation of the active venue in the cache, without
		/// redrawing. Reservations of other venues are not added, and a replacement returns
		/// straight away.
		/// </summary>
		public void SulCalndr_AddReservation(SdlReservation pRes)
		{
			if(pRes.Row_ReservationID > 0)
			{
				if(pRes.VenueID == SdlDefault.AppConfig.ActiveVenueID)
				{
					if(mReservations == null || mReservations.Length <= 0)
					{
						mReservations = new SdlReservation[] {pRes} ;
					}
					else
					{
						for(int i = 0; i < mReservations.Length; i++)
						{
							if(mReservations[i].Row_ReservationID == pRes.Row_ReservationID)
							{
								mReservations[i] = pRes;
								return;
							}
						}

						SdlReservation[] tmpArr = new SdlReservation[mReservations.Length + 1];
						for(int i = 0; i < mReservations.Length; i++)
						{
							tmpArr[i] = mReservations[i];
						}
						tmpArr[mReservations.Length] = pRes;
						mReservations = tmpArr;
					}
				}
			}
		}

		/// <summary>
		/// Updates the cache, then reloads the month.
		/// </summary>
		public bool SulCalndr_UploadBooksDisplay(SPMS2CRS.SdlReservation pRes)
		{
			SulCalndr_AddReservation(pRes);

			return uploadMonth();
		}

		/// <summary>
		/// Copies the status and active flag of each group entry to the cached reservation with the
		/// same folio, then reloads once. A null or empty list returns false, and folios not in the
		/// cache are skipped.
		/// </summary>
		public bool SulCalndr_UploadBooksDisplay( List<SPMS2CRS.SdlReservation.GroupReserStatus> pGroupReserStatusses )
		{
			if(pGroupReserStatusses == null) return false;

			if(!(pGroupReserStatusses.Count > 0)) return false;

			foreach(SPMS2CRS.SdlReservation.GroupReserStatus gres in pGroupReserStatusses)
			{
				for(int i = 0; i < mReservations.Length; i++)
				{
					if(mReservations[i].Row_ReservationID == gres.Folio)
					{
						mReservations[i].ReservationStatusID = gres.ReservationStatusID;
						mReservations[i].IsActive = gres.IsActive;
						SulCalndr_AddReservation(mReservations[i]);
						break;
					}
				}
			}

			return uploadMonth();
		}

		public bool SulCalndr_UploadBooksDisplay()
		{
			return uploadMonth();
		}
		
		public bool SulCalndr_UploadRoomsToDisplay()
		{
			return uploadProducts();
		}

		/// <summary>
		/// Returns one [productID, count] pair per room of the given type, in mRooms order. The
		/// count is -1 unless the room is in a displayed slot, in which case it comes from
		/// countNumerOFReservationsOnProduct for the date range. With two rooms of the type and
		/// only the first displayed, the result is {{id1, n}, {id2, -1}}. A type ID &lt;= 0, or no
		/// room of that type, returns null.
		/// </summary>
		public int[][] countReservationsOnDisplayedProductType(DateTime arrive, DateTime depart, int prodTypeID) 
		{
			int[][] retval = null;
			if (!(prodTypeID > 0)) return null;

			int roomCt, k;
			roomCt = 0;
			for (int i=0; i<mRooms.Length; i++) if (mRooms[i].ProductTypeID == prodTypeID) roomCt++;
			if (!(roomCt > 0)) return null;

			retval = new int[roomCt][];
			for (int i=0; i<roomCt; i++) retval[i] = new int[2];

			for (int i=k=0; i<mRooms.Length; i++) 
			{
				if (mRooms[i].ProductTypeID == prodTypeID) 
				{
					retval[k][0] = (int)mRooms[i].ProductID;
					retval[k][1] = -1;
					k++;
				}
			}
			for (int i=0; i<roomCt; i++) 
			{
				if (retval[i][0] > 0) 
				{
					if (mDisplayedProducts != null)
					{
						foreach (SulCalndrControl.TypeIDandID displayedProduct in mDisplayedProducts) 
						{
							if (displayedProduct.mID <= 0)
							{
								break;
							}
							if (displayedProduct.mID == retval[i][0]) 
							{
								retval[i][1] = SdlDefault.AppConfig.LITE2WEB.countNumerOFReservationsOnProduct(arrive, depart, retval[i][0], SdlDefault.AppConfig.ActiveVenueID, mRes.Row_ReservationID);
							}
						}
					}
				}
			}
			return retval;
		}

		private void InternetCheckBox_CheckedChanged(object sender, System.EventArgs e)
		{	
			uploadMonth();
		}

		private void TaskButton_Click(object sender, EventArgs e)
		{
			
		}

		/// <summary>
		/// Prints the panel in landscape. After the print dialog returns OK, the half-second pause
		/// and the DoEvents in CaptureScreen let the area under the closed dialog repaint before
		/// its pixels are copied.
		/// </summary>
		private void PrintButton_Click(object sender, EventArgs e)
		{
			printDocument.DefaultPageSettings.Landscape = true;
			printDialog.Document = printDocument;
			if (printDialog.ShowDialog(this) == DialogResult.OK) 
			{
				Thread.Sleep(500);
				CaptureScreen();
				printDocument.Print();
			}
			
		}
	
		/// <summary>
		/// Draws the captured bitmap at 10, 50 on each page.
		/// </summary>
		private void printDocument_PrintPage(object sender, PrintPageEventArgs e)
		{
			e.Graphics.DrawImage(memoryImage, 10, 50);
		}
         

		/// <summary>
		/// Copies the panel's visible pixels, minus the bottom 21 rows, into memoryImage with
		/// BitBlt between the two device contexts, then releases both contexts.
		/// </summary>
		private void CaptureScreen()
		{
			Application.DoEvents();
            Graphics myGraphics = ShCalndrDrawPanel.CreateGraphics();
            Size s = ShCalndrDrawPanel.Size;
			int height = s.Height-21;
			memoryImage = new Bitmap(s.Width, height, myGraphics);
			Graphics memoryGraphics = Graphics.FromImage(memoryImage);
            IntPtr dc1 = myGraphics.GetHdc();
			IntPtr dc2 = memoryGraphics.GetHdc();
			BitBlt(dc2, 0, 0, ShCalndrDrawPanel.ClientRectangle.Width, height, dc1, 0, 0, 13369376);
			myGraphics.ReleaseHdc(dc1);
			memoryGraphics.ReleaseHdc(dc2);

		}

		private void BirthdayButton_Click(object sender, System.EventArgs e)
		{
		}

		/// <summary>
		/// Toggles the recent-reservations list. Each recent entry is a string of folio, venue ID
		/// and text separated by ' - '. The folio and venue are parsed into the item's tag, and the
		/// venue part is removed from the shown text, so '123 - 7 - text' shows as '123 - text'.
		/// </summary>
		private void FoliosButton_Click(object sender, EventArgs e)
		{
			if(FolioListView.Visible)
			{
				FolioListView.Visible = false;
			}
			else
			{
				FolioListView.BeginUpdate();
				FolioListView.Items.Clear();
				recentInfo ri;
				ListViewItem lvi;
				ArrayList recentFolios = SdlDefault.AppConfig.getRecentFolios(SdlCache.ActiveUser.UserID);
				if(recentFolios != null)
				{
					foreach(string item in recentFolios)
					{
						ri.Folio = Convert.ToInt32(item.Substring(0, item.IndexOf(" - ")));
						ri.VenueID = Convert.ToInt32(item.Substring(item.IndexOf(" - ") + 3, item.LastIndexOf(" - ") - (item.IndexOf(" - ") + 3)));
						lvi = new ListViewItem(item.Replace(ri.VenueID + " - ", ""));
						lvi.Tag = ri;
						FolioListView.Items.Add(lvi);
					}
				}
				FolioListView.EndUpdate();
				FolioListView.Visible = true;
			}
		}

		/// <summary>
		/// The list hides when the mouse leaves it.
		/// </summary>
		private void FolioListView_MouseLeave(object sender, EventArgs e)
		{
			FolioListView.Visible = false;
		}

		/// <summary>
		/// Downloads the remote support program into the local folder when it is missing, then
		/// starts it if the file exists. The button stays disabled meanwhile.
		/// </summary>
		private void TeamViewerButton_Click(object sender, EventArgs e)
		{
			TeamViewerButton.Enabled = false;
			this.Cursor = Cursors.WaitCursor;
			String appLocation = SdlDefault.AppConfig.LocalFolder + @"\TeamViewerLordalia.exe";
			if(!System.IO.File.Exists(appLocation))
			{
				SulWaitDiag waitScreen = new SulWaitDiag("Downloading TeamViewer\n\nPlease wait...", "");
				WebClient client = new WebClient();
				client.DownloadFile("http://downloads.example/download/TeamViewerQS.exe", appLocation);
				waitScreen.kill();
			}

			if(System.IO.File.Exists(appLocation))
			{
				Process.Start(appLocation);
			}
			this.Cursor = Cursors.Default;
			TeamViewerButton.Enabled = true;
		}
        /// <summary>
        /// Rebuilds the venue list from SdlCache.Venues and selects the active venue. ComboBoxItem
        /// is a value type, since it is filled without new, so each Add stores its own boxed copy
        /// and reusing cbi does not change earlier items.
        /// </summary>
        public void populateComboBox()
        {
            comboBoxVenues.BeginUpdate();
            comboBoxVenues.Items.Clear();
            if (SdlCache.Venues != null)
            {
                SdlDefault.AppConfig.ComboBoxItem cbi;
                for (int i = 0; i < SdlCache.Venues.Length; i++)
                {
                    cbi.ID = SdlCache.Venues[i].VenueID;
                    cbi.DisplayText = SdlCache.Venues[i].Name;
                    comboBoxVenues.Items.Add(cbi);
                    if(cbi.ID == SdlDefault.AppConfig.ActiveVenueID)
                    {
                        // Selecting can raise SelectedIndexChanged, which runs the refresh path.
                        comboBoxVenues.SelectedItem = cbi;
                    }
                }
            }
            comboBoxVenues.EndUpdate();
        }

		/// <summary>
		/// Switches the active venue when the selection differs and sets mVenueChanged, then always
		/// runs the refresh handler, which reloads rooms and rebuilds the native calendar after a
		/// venue change.
		/// </summary>
		private void comboBox1_SelectedIndexChanged(object sender, EventArgs e)
		{
            if (comboBoxVenues.SelectedItem == null)
			{
				return;
			}
			SdlDefault.AppConfig.ComboBoxItem cbi = (SdlDefault.AppConfig.ComboBoxItem)comboBoxVenues.SelectedItem;

			if(cbi.ID != SdlDefault.AppConfig.ActiveVenueID)
			{
				Cursor.Current = Cursors.WaitCursor;
				SdlCache.SetActiveVenue(cbi.ID);
				mVenueChanged = true;
			}

			ZoomNowButton_Click(ZoomNowButton, EventArgs.Empty); // PerformClick does nothing while a dialog disables the window
		}
        /// <summary>
        /// Fills the five legend labels with the long text and colours of status IDs 0 to 4.
        /// </summary>
        private void ReserStatus()
        {
            
            labelActiveOut.Text = SdlReservation.getStatusTextLong(4);
            labelActiveOut.BackColor = SdlReservation.getStatusBackColor(4);
            labelActiveOut.ForeColor = SdlReservation.getStatusForeColor(4);

            labelCheckedOut.Text = SdlReservation.getStatusTextLong(3);
            labelCheckedOut.BackColor = SdlReservation.getStatusBackColor(3);
            labelCheckedOut.ForeColor = SdlReservation.getStatusForeColor(3);

            
            labelConfirmed.Text = SdlReservation.getStatusTextLong(1);
            labelConfirmed.BackColor = SdlReservation.getStatusBackColor(1);
            labelConfirmed.ForeColor = SdlReservation.getStatusForeColor(1);
           

            labelInHouse.Text = SdlReservation.getStatusTextLong(2);
            labelInHouse.BackColor = SdlReservation.getStatusBackColor(2);
            labelInHouse.ForeColor = SdlReservation.getStatusForeColor(2);

            labelProvisional.Text = SdlReservation.getStatusTextLong(0);
            labelProvisional.BackColor = SdlReservation.getStatusBackColor(0);
            labelProvisional.ForeColor = SdlReservation.getStatusForeColor(0);
        }
        /// <summary>
        /// Opens the chosen recent reservation. It switches venue first if needed, and stops with
        /// an error if the active venue still differs, which happens when the combo has no item for
        /// that venue.
        /// </summary>
        private void FolioListView_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			if(FolioListView.SelectedItems.Count == 1)
			{
				recentInfo ri = (recentInfo)FolioListView.SelectedItems[0].Tag;
				if(ri.VenueID != SdlDefault.AppConfig.ActiveVenueID)
				{
					SulSearchReservations_callerChangeVenueFunc(ri.VenueID);
				}
				if(ri.VenueID != SdlDefault.AppConfig.ActiveVenueID)
				{
					MessageBox.Show(this, "Could not change to required venue !", "Lordalia", MessageBoxButtons.OK, MessageBoxIcon.Error);
					return;
				}
                if (callerOpenResFunc == null) return;
                if (ri.Folio > 0)
                {
                    callerOpenResFunc(ri.Folio,false);
                }
			}
		}

        /// <summary>
        /// Jumps to the current month with the zoom reset.
        /// </summary>
        private void button1_Click(object sender, EventArgs e)
        {
            if (LMhand_loaded)
            {
                mCentMonth = DateTime.Now.Month;
                mCentYear = DateTime.Now.Year;
                if (!mIgnoreUpload)
                {
                    LMcal_ZoomReset(LMhand);
                    uploadMonth();
                }
            }
        }

		private void menuItem1_Click(object sender, System.EventArgs e)
		{
			if(mWhere.mFolio > 0)
			{
				SulMoveReservationForm dlg = new SulMoveReservationForm(mWhere.mFolio, SulMoveReservationForm.FormType.Move);
				if(!(dlg.DialogResult == DialogResult.OK)) return;
				dlg.ShowDialog(this);
			}
		}

		/// <summary>
		/// Prepares the context menu for the folio in mWhere. Open Group shows for group members.
		/// Move and Cancel show for any folio unless IsLockedByPMS is true for its arrival date;
		/// non-members then also get Convert and Add to Group, and members get Remove. Move is
		/// greyed when ResNoMove says so, and the separators follow the visible items.
		/// </summary>
		private void SuhCalndrPopupMenu_Popup(object sender, System.EventArgs e)
		{
			Cursor.Current = Cursors.WaitCursor;
			int groupFolio = SdlDefault.AppConfig.LITE2WEB.GetGroupFolio(mWhere.mFolio);
			menuItemOpenGroup.Visible = groupFolio > 0;
			menuItemMove.Visible = menuItemCancel.Visible = menuItemAddToGroup.Visible = menuItemRemoveFromGroup.Visible = menuItemConvToGroup.Visible = false;
			if(mWhere.mFolio > 0)
			{
				if(!SdlDefault.AppConfig.IsLockedByPMS(mWhere.mDateArr))
				{
					menuItemMove.Visible = menuItemCancel.Visible = true;
					menuItemConvToGroup.Visible = (groupFolio <= 0);
					menuItemAddToGroup.Visible = (groupFolio <= 0);
					menuItemRemoveFromGroup.Visible = (groupFolio > 0);
				}
				menuItemMove.Enabled = !SdlDefault.AppConfig.LITE2WEB.ResNoMove(mWhere.mFolio);
			}
			SuhCalndrPopuptMenuItemSep.Visible = (menuItemOpenGroup.Visible || menuItemAddToGroup.Visible || menuItemRemoveFromGroup.Visible);
			menuItemSpacer.Visible = menuItemMove.Visible;
		}

		/// <summary>
		/// Finds the clicked reservation in the cache and refuses if its accommodation is invoiced;
		/// otherwise it shows the groups dialog and reloads when that returns Yes. A folio not in
		/// the cache does nothing.
		/// </summary>
		private void menuItemAddToGroup_Click(object sender, System.EventArgs e)
		{
			foreach(SdlReservation res in mReservations)
			{
				if(res.Row_ReservationID == this.mWhere.mFolio)
				{
					if(SdlDefault.AppConfig.LITE2WEB.AccommInvoiced(res.Row_ReservationID, true))
					{
						MessageBox.Show(this, "There are transactions that are invoiced for this reservation.\nPlease cancel invoice/s first...", "Lordalia", MessageBoxButtons.OK, MessageBoxIcon.Error);
						return;
					}
					SulGroupsForm sgf = new SulGroupsForm(res);
					sgf.ShowDialog(this);
					if(sgf.DialogResult == DialogResult.Yes) SulCalndr_UploadBooksDisplay(res);
					return;
				}
			}
		}

		/// <summary>
		/// Removes the clicked reservation from its group. A master is refused while any other
		/// cached reservation shares its group ID or has it as its global group ID; a master that
		/// is the last one may be removed. On success the local group fields are cleared and the
		/// month is reloaded.
		/// </summary>
		private void menuItemRemoveFromGroup_Click(object sender, System.EventArgs e)
		{
			Cursor.Current = Cursors.WaitCursor;

			SdlReservation resRed = null;
			bool isMaster = false;
			bool isLastOne = true;
			foreach(SdlReservation res in mReservations)
			{
				if(res.Row_ReservationID == this.mWhere.mFolio)
				{
					if(res.CRS_GroupID == res.Row_ReservationID) isMaster = true;
					resRed = res;
					break;
				}
			}

			foreach(SdlReservation res in mReservations)
			{
				if(res.Row_ReservationID != resRed.Row_ReservationID)
				{
					if(res.CRS_GroupID == resRed.CRS_GroupID || res.CRS_GlobalGroupID == resRed.CRS_GroupID)
					{
						isLastOne = false;
						break;
					}
				}
			}

			if(isMaster && !isLastOne)
			{
				MessageBox.Show(this, "Cannot remove the master room.", "Lordalia", MessageBoxButtons.OK, MessageBoxIcon.Information);
			}
			else if(resRed != null)
			{
				if(MessageBox.Show(this, "Are you sure you want to remove this reservation from group ?",
					"Lordalia", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1) == DialogResult.Yes)
				{
					String errMessage = "";
					if(SdlDefault.AppConfig.LITE2WEB.RemoveReservationFromGroup(resRed.Row_ReservationID, resRed.CRS_GroupID, SdlCache.ActiveUser.UserID, out errMessage))
					{
						resRed.CRS_GlobalGroupID = -1;
						resRed.CRS_GroupID = -1;
						resRed.GroupFolio = -1;
						resRed.GroupName = "";
						resRed.WebUpdated = false;
						MessageBox.Show(this, "Reservation removed from group.", "Lordalia", MessageBoxButtons.OK, MessageBoxIcon.Information);
						SulCalndr_UploadBooksDisplay(resRed);
					}
					else if(!String.IsNullOrEmpty(errMessage))
					{
						MessageBox.Show(this, errMessage, "Lordalia", MessageBoxButtons.OK, MessageBoxIcon.Error);
					}
				}
			}
		}

		/// <summary>
		/// Opens the group form for the group and global group folios of the clicked reservation.
		/// </summary>
		private void menuItemOpenGroup_Click(object sender, System.EventArgs e)
		{
			Cursor.Current = Cursors.WaitCursor;
			int firstFolio = -1;
			int globalFolio = -1;
			firstFolio = SdlDefault.AppConfig.LITE2WEB.GetGroupFolio(mWhere.mFolio);
			globalFolio = SdlDefault.AppConfig.LITE2WEB.GetGlobalGroupFolio(mWhere.mFolio);
			SulGroupForm sgf = new SulGroupForm(firstFolio, globalFolio, false);
			sgf.ShowDialog(this);
		}

		/// <summary>
		/// Asks for confirmation, then transmits the active venue's reservations.
		/// </summary>
		private void buttonTransmit_Click(object sender, EventArgs e)
		{
			if( MessageBox.Show(this, "Are you sure you want to transmit the reservations?",
				"Lordalia", MessageBoxButtons.YesNo, MessageBoxIcon.Information) == DialogResult.Yes)
			{
				Cursor.Current = Cursors.WaitCursor;
				SdlDefault.AppConfig.LITE2WEB.TransmitReservations(SdlDefault.AppConfig.ActiveVenueID);
			}
		}

		/// <summary>
		/// Cancels the clicked reservation. A group master is refused. Otherwise, after
		/// confirmation, an AllowCancel check and a reason, the reservation's payments are totalled
		/// into direct and on-account sums.
		/// </summary>
		private void menuItemCancel_Click(object sender, System.EventArgs e)
		{
			SdlReservation res = null;
			foreach(SdlReservation r in this.mReservations)
			{
				if (r.Row_ReservationID == this.mWhere.mFolio)
				{
					res = r;
					break;
				}
			}
			if(res == null) return;

			if(res.Row_ReservationID > 0)
			{
				if(res.CRS_GroupID == res.Row_ReservationID)
				{
					MessageBox.Show(this, "Cannot cancel the master room of a group.\nUse the cancel group function to cancel the group.", "Lordalia", MessageBoxButtons.OK, MessageBoxIcon.Information);
				}
				else if(MessageBox.Show(this, "Are you sure you want to cancel this reservation ?", "Cancel Reservation",
					MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1) == DialogResult.Yes)
				{
					if(!SdlDefault.AppConfig.LITE2WEB.AllowCancel(res.Row_ReservationID))
					{
						MessageBox.Show(this, "There are transactions that are invoiced for this group.\nPlease cancel invoice/s first...", "Lordalia", MessageBoxButtons.OK, MessageBoxIcon.Error);
						return;
					}
					SulReason reasonCancel = new SulReason("Please enter a reason for reversing the reservation");
					reasonCancel.ShowDialog(this);
					if(reasonCancel.Cancel) return;

					this.Cursor = Cursors.WaitCursor;
					SdlTransaction[] transArr = null;
					System.IO.MemoryStream ms = null;
					System.Runtime.Serialization.Formatters.Binary.BinaryFormatter bf = null;
					byte[] data = null;

					if(SdlDefault.AppConfig.LITE2WEB.LoadResTrans(res.Row_ReservationID, out data))
					{
						ms = new System.IO.MemoryStream( data );
						bf = new System.Runtime.Serialization.Formatters.Binary.BinaryFormatter();
						bf.Binder = new SdlDataBinder();
						transArr = (SdlTransaction[]) bf.Deserialize( ms );
						ms.Close();
					}

					decimal refundAmount = 0;
					decimal refundAmountAccount = 0;
					decimal canFee = 0;
					decimal canFeeAccount = 0;
					bool lvl9Exists = true;

					decimal total = 0;
					decimal totalAccount = 0;

					// Only transactions with PaymentTypeID > 0 count as payments. Direct payments
					// of 300 and no on-account payments give total 300 and totalAccount 0, so only
					// the direct refund dialog appears.
					if(transArr != null)
					{
						foreach(SdlTransaction trans in transArr)
						{
							if(trans.PaymentTypeID > 0)
							{
								if(trans.OnAccount) totalAccount += trans.Amount;
								else total += trans.Amount;
							}
						}
					}

					// With no payments at all the refund steps are skipped and lvl9Exists stays
					// true, so the cancellation goes ahead directly.
					if((total + totalAccount) != 0)
					{
						if(total != 0)
						{
							SuhCancelReservation canDlg = new SuhCancelReservation(transArr, res.GetMainContact().getDisplayName(), false);
							canDlg.ShowDialog(this);
							if(!canDlg.MayCancel) return;

							refundAmount = canDlg.RefundAmount;
							canFee = canDlg.CanFeeAmount;
						}
						if(totalAccount != 0)
						{
							SuhCancelReservation canDlg = new SuhCancelReservation(transArr, res.BookedByName, true);
							canDlg.ShowDialog(this);
							if(!canDlg.MayCancel) return;

							refundAmountAccount = canDlg.RefundAmount;
							canFeeAccount = canDlg.CanFeeAmount;
						}

						if(MessageBox.Show(this, "The reservation will now be cancelled and the refund and cancellation fee(if any) will be invoiced for record purposes.\n\nYou can view this on your invoice report.\n\nNOTE: Once processed this cannot be reversed.\n\nContinue ?", "Cancel Reservation",
							MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1) != DialogResult.Yes) return;

						this.Cursor = Cursors.WaitCursor;
						// Up to four transactions are saved, in this order: direct refund,
						// on-account refund, direct fee, on-account fee. Each is saved only if the
						// previous save returned true, and a false result also stops the
						// cancellation below.
						if(refundAmount != 0)
						{
							SdlTransaction trRefund = new SdlTransaction();
							trRefund.ChannelID = SdlDefault.AppConfig.ChannelID;
							trRefund.VenueID = SdlDefault.AppConfig.ActiveVenueID;
							trRefund.Row_ReservationID = res.Row_ReservationID;
							trRefund.UserID = SdlCache.ActiveUser.UserID;
							trRefund.Amount = trRefund.UnitPrice = refundAmount;
							trRefund.IsAccommodation = false;
							trRefund.OnAccount = false;
							trRefund.Quantity = 1;
							trRefund.Comments = "Refund";
							trRefund.ExpenseTypeID = 1;

							ms = new System.IO.MemoryStream();
							bf = new System.Runtime.Serialization.Formatters.Binary.BinaryFormatter();
							bf.Serialize( ms, trRefund );
							data = ms.ToArray();
							ms.Close();
							lvl9Exists = SdlDefault.AppConfig.LITE2WEB.SaveTransaction1(SdlCache.GetTaxPercentage(trRefund), trRefund.Row_ReservationID, data);
						}

						if(lvl9Exists)
						{
							if(refundAmountAccount != 0)
							{
								SdlTransaction trRefund = new SdlTransaction();
								trRefund.ChannelID = SdlDefault.AppConfig.ChannelID;
								trRefund.VenueID = SdlDefault.AppConfig.ActiveVenueID;
								trRefund.Row_ReservationID = res.Row_ReservationID;
								trRefund.UserID = SdlCache.ActiveUser.UserID;
								trRefund.Amount = trRefund.UnitPrice = refundAmountAccount;
								trRefund.IsAccommodation = false;
								trRefund.OnAccount = true;
								trRefund.Quantity = 1;
								trRefund.Comments = "Refund";
								trRefund.ExpenseTypeID = 1;

								ms = new System.IO.MemoryStream();
								bf = new System.Runtime.Serialization.Formatters.Binary.BinaryFormatter();
								bf.Serialize( ms, trRefund );
								data = ms.ToArray();
								ms.Close();
								lvl9Exists = SdlDefault.AppConfig.LITE2WEB.SaveTransaction1(SdlCache.GetTaxPercentage(trRefund), trRefund.Row_ReservationID, data);
							}
						}

						if(lvl9Exists)
						{
							if(canFee != 0)
							{
								SdlTransaction trCanFee = new SdlTransaction();
								trCanFee.ChannelID = SdlDefault.AppConfig.ChannelID;
								trCanFee.VenueID = SdlDefault.AppConfig.ActiveVenueID;
								trCanFee.Row_ReservationID = res.Row_ReservationID;
								trCanFee.UserID = SdlCache.ActiveUser.UserID;
								trCanFee.Amount = trCanFee.UnitPrice = canFee;
								trCanFee.IsAccommodation = false;
								trCanFee.OnAccount = false;
								trCanFee.Quantity = 1;
								trCanFee.Comments = "Cancellation Fee";
								trCanFee.ProductID = -2;

								ms = new System.IO.MemoryStream();
								bf = new System.Runtime.Serialization.Formatters.Binary.BinaryFormatter();
								bf.Serialize( ms, trCanFee );
								data = ms.ToArray();
								ms.Close();
								lvl9Exists = SdlDefault.AppConfig.LITE2WEB.SaveTransaction1(SdlCache.GetTaxPercentage(trCanFee), trCanFee.Row_ReservationID, data);
							}
						}

						if(lvl9Exists)
						{
							if(canFeeAccount != 0)
							{
								SdlTransaction trCanFee = new SdlTransaction();
								trCanFee.ChannelID = SdlDefault.AppConfig.ChannelID;
								trCanFee.VenueID = SdlDefault.AppConfig.ActiveVenueID;
								trCanFee.Row_ReservationID = res.Row_ReservationID;
								trCanFee.UserID = SdlCache.ActiveUser.UserID;
								trCanFee.Amount = trCanFee.UnitPrice = canFeeAccount;
								trCanFee.IsAccommodation = false;
								trCanFee.OnAccount = true;
								trCanFee.Quantity = 1;
								trCanFee.Comments = "Cancellation Fee";
								trCanFee.ProductID = -2;

								ms = new System.IO.MemoryStream();
								bf = new System.Runtime.Serialization.Formatters.Binary.BinaryFormatter();
								bf.Serialize( ms, trCanFee );
								data = ms.ToArray();
								ms.Close();
								lvl9Exists = SdlDefault.AppConfig.LITE2WEB.SaveTransaction1(SdlCache.GetTaxPercentage(trCanFee), trCanFee.Row_ReservationID, data);
							}
						}
					}


					if(lvl9Exists)
					{
						// All transactions are cancelled with the reason. The reservation is then
						// marked inactive with cancel date, user and reason and saved, and the
						// save returns the folio used afterwards.
						if(SdlDefault.AppConfig.LITE2WEB.CancelAllTransactions(res.Row_ReservationID, reasonCancel.ReasonString, SdlCache.ActiveUser.UserID, true, false))
						{
							int returnFolio = -1;
							res.IsActive = false;
							res.CRS_MustBeCanceled = true;
							res.CancelAmendedDate = System.DateTime.Now;
							res.CancelUser = SdlCache.ActiveUser.DisplayName;
							res.CancelReason = reasonCancel.ReasonString;
							ms = new System.IO.MemoryStream();
							bf = new System.Runtime.Serialization.Formatters.Binary.BinaryFormatter();
							bf.Serialize( ms, res );
							data = ms.ToArray();
							ms.Close();
							if(SdlDefault.AppConfig.LITE2WEB.SaveReservation(data, SdlCache.ActiveUser.Held_UserID, ref returnFolio))
							{
								transArr = null;
								ms = null;
								bf = null;
								data = null;
								if(SdlDefault.AppConfig.LITE2WEB.LoadResTrans(res.Row_ReservationID, out data))
								{
									ms = new System.IO.MemoryStream( data );
									bf = new System.Runtime.Serialization.Formatters.Binary.BinaryFormatter();
									bf.Binder = new SdlDataBinder();
									transArr = (SdlTransaction[]) bf.Deserialize( ms );
									ms.Close();
								}

								// After saving, the uninvoiced transactions are reloaded and split
								// by side; a side is invoiced only if a refund or fee was entered
								// for it.
								List<SdlTransaction> tListNormal = new List<SdlTransaction>();
								List<SdlTransaction> tListAcc = new List<SdlTransaction>();
								if(transArr != null)
								{
									foreach(SdlTransaction trans in transArr)
									{
										if(trans.OnInvoice) continue;

										if(!trans.OnAccount) tListNormal.Add(trans);
										else tListAcc.Add(trans);
									}

								}

								if((canFee != 0 || refundAmount != 0))
								{
									if(tListNormal != null && tListNormal.Count > 0) doInvoice(false, tListNormal.ToArray(), res);
								}

								if((canFeeAccount != 0 || refundAmountAccount != 0))
								{
									if(tListAcc != null && tListAcc.Count > 0) doInvoice(true, tListAcc.ToArray(), res);
								}
								// The cached reservation takes the folio returned by the save
								// before the display reloads.
								res.Row_ReservationID = returnFolio;
								SulCalndr_UploadBooksDisplay(res);
							}
							else
							{
								this.Cursor = Cursors.Default;
							}
						}
					}
					this.Cursor = Cursors.Default;
				}
			}
		}

		/// <summary>
		/// Creates an invoice for the transactions, billed to the account looked up from
		/// BookedByName when on account, otherwise to the main contact. Without a positive account
		/// or contact ID nothing is saved. After a successful save, a PDF is produced for the new
		/// invoice number.
		/// </summary>
		private void doInvoice( bool pOnAccount, SdlTransaction[] pTrans, SdlReservation pRes )
		{
			SdlInvoice invoice = new SPMS2CRS.SdlInvoice();
			invoice.DateCreated = DateTime.Now;
			invoice.Row_ReservationID = pRes.Row_ReservationID;
			invoice.Transactions = pTrans;
			invoice.UserID = SdlCache.ActiveUser.UserID;
			invoice.VenueID = SdlDefault.AppConfig.ActiveVenueID;
			invoice.ChannelID = SdlDefault.AppConfig.ChannelID;
			if(pOnAccount) invoice.AccountID = SdlDefault.AppConfig.LITE2WEB.GetRow_AccountID(SdlDefault.AppConfig.ActiveChannel.IsLiteChannel, pRes.BookedByName, SdlDefault.AppConfig.ChannelID, SdlDefault.AppConfig.ActiveVenueID);
			else invoice.ContactID = pRes.GetMainContact().Row_ContactID;
			if(invoice.AccountID <= 0 && invoice.ContactID <= 0) return;

			System.IO.MemoryStream ms = new System.IO.MemoryStream();
			System.Runtime.Serialization.Formatters.Binary.BinaryFormatter bf = new System.Runtime.Serialization.Formatters.Binary.BinaryFormatter();
			bf.Serialize( ms, invoice );
			byte[] data = ms.ToArray();
			ms.Close();
			int invoiceNumber = -1;
			if(SdlDefault.AppConfig.LITE2WEB.SaveInvoice(data, ref invoiceNumber))
			{
                SulPDFApplication pdfApp = new SulPDFApplication(pRes, invoiceNumber);
			}
		}

		/// <summary>
		/// Converts the clicked reservation to a group named after the first contact's last name,
		/// or Unspecified. CRS_GroupID is set to the reservation's own ID in the cache before the
		/// store call, and the month is reloaded on success.
		/// </summary>
		private void menuItemConvToGroup_Click(object sender, System.EventArgs e)
		{
			Cursor.Current = Cursors.WaitCursor;

			SdlReservation res = null;
			foreach(SdlReservation r in this.mReservations)
			{
				if (r.Row_ReservationID == this.mWhere.mFolio)
				{
					res = r;
					break;
				}
			}
			if(res == null) return;

			if(MessageBox.Show(this, "Are you sure you want to convert this reservation to a group ?",
				"Lordalia", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1) == DialogResult.Yes)
			{
				if(res.Contacts != null && res.Contacts.Length > 0 && !String.IsNullOrEmpty(res.Contacts[0].LastName)) res.GroupName = res.Contacts[0].LastName;
				else res.GroupName = "Unspecified";

				res.CRS_GroupID = res.Row_ReservationID;
				if(SdlDefault.AppConfig.LITE2WEB.ConvertToGroup(mWhere.mFolio, res.GroupName))
				{
					MessageBox.Show(this, "Reservation was successfully converted to a group.", "Lordalia", MessageBoxButtons.OK, MessageBoxIcon.Information);
					SulCalndr_UploadBooksDisplay(res);
				}
				else
				{
					MessageBox.Show(this, "Could not convert reservation to group !", "Lordalia", MessageBoxButtons.OK, MessageBoxIcon.Error);
				}
			}
		}

		private void menuItemCopyRes_Click(object sender, System.EventArgs e)
		{
			SulMoveReservationForm dlg = new SulMoveReservationForm(mWhere.mFolio, SulMoveReservationForm.FormType.Copy);
			if(!(dlg.DialogResult == DialogResult.OK)) return;
			dlg.ShowDialog(this);
		}

        /// <summary>
        /// Opens the quick booking dialog without blocking this control.
        /// </summary>
        private void buttonQuickBooking_Click(object sender, EventArgs e)
        {
            QuickBook pop_up_dialog = new QuickBook();
            pop_up_dialog.Show();        
        }
    }
}
