using System;
using System.IO;
using System.Runtime.Serialization.Formatters.Binary;
using System.Windows.Forms;
using SdlDefault;
using SPMS2CRS;

namespace ElteZo
{
	/// <summary>
	///     The main window: the ribbon on top, the booking calendar below; opens the reservations the calendar and the
	///     lists ask for, and shows them on the calendar as they are then stored; does what the ribbon asks of it (search,
	///     the calendar's views and printing, logging off: the window closes and the program ends).
	/// </summary>
	public partial class SulMainForm : Form
	{
		public SulMainForm()
		{
			InitializeComponent();
			// Lite channels show the venue name in the title, others the company invoice name.
			if (SdlDefault.AppConfig.ActiveChannel.IsLiteChannel)
				this.Text = "Lordalia Lite - " + SdlDefault.AppConfig.ActiveVenue.Name;
			else
				this.Text = "Lordalia - " + SdlDefault.AppConfig.ActiveChannel.CompanyInvoiceName;
			sulCalndrControl.SuhCalndrActivate();
		}

		/// <summary>While it is open, the window opens the reservations the calendar and the lists ask for.</summary>
		protected override void OnLoad(EventArgs e)
		{
			base.OnLoad(e);
			// These events are static and outlive the window; each handler added here is removed
			// in OnFormClosed.
			SulCalndrControl.callerClickFunc += calendarClick;
			SulCalndrControl.callerOpenResFunc += openReservation;
			SulGroupForm.callerOpenResFunc += openReservation;
			SulSynchronise.callerOpenResFunc += openReservation;
			SulCancelledRes.callerOpenResFunc += openReservation;
			SulTempBook.callerOpenResFunc += openReservation;
			SulRibbon.OpenSearchResForm += openSearchReservations;
			SulRibbon.OpenSearchContactForm += openSearchContact;
			SulRibbon.callerChangeView += changeView;
			SulRibbon.callerchangeview += changeView;
			SulRibbon.printCalander += sulCalndrControl.SulCalndr_PrintScreen;
			// Logging off closes this window, and OnFormClosed then detaches every handler.
			SulRibbon.callerclickFunctionLogOff += Close;
		}

		protected override void OnFormClosed(FormClosedEventArgs e)
		{
			// Keep this list matching OnLoad, since a handler left on a static event would still
			// call this closed form.
			SulCalndrControl.callerClickFunc -= calendarClick;
			SulCalndrControl.callerOpenResFunc -= openReservation;
			SulGroupForm.callerOpenResFunc -= openReservation;
			SulSynchronise.callerOpenResFunc -= openReservation;
			SulCancelledRes.callerOpenResFunc -= openReservation;
			SulTempBook.callerOpenResFunc -= openReservation;
			SulRibbon.OpenSearchResForm -= openSearchReservations;
			SulRibbon.OpenSearchContactForm -= openSearchContact;
			SulRibbon.callerChangeView -= changeView;
			SulRibbon.callerchangeview -= changeView;
			SulRibbon.printCalander -= sulCalndrControl.SulCalndr_PrintScreen;
			SulRibbon.callerclickFunctionLogOff -= Close;
			base.OnFormClosed(e);
		}

		private void openSearchReservations()
		{
			new SulSearchReservations(false).ShowDialog(this);
		}

		private void openSearchContact()
		{
			new SulSearchContactForm().ShowDialog(this);
		}

		/// <summary>The ribbon's views: "Norm" the calendar's normal view of all reservations, "Prov" its availability view.</summary>
		private void changeView(string pTag)
		{
			// Any tag other than "Prov" gives the "All" view.
			sulCalndrControl.SulCalndr_ChangeView(pTag == "Prov" ? "Avail" : "All");
		}

		/// <summary>A click on a calendar cell: a new reservation there, or the booking clicked.</summary>
		private void calendarClick(SuhWhere pWhere)
		{
			showReservation(new SulReservationForm(pWhere));
		}

		private void openReservation(int pReservationID, bool pReserExist)
		{
			showReservation(new SulReservationForm(pReservationID, pReserExist));
		}

		/// <summary>Shows the reservation, then puts it (and its group's statuses) on the calendar as stored.</summary>
		private void showReservation(SulReservationForm pForm)
		{
			// The dialog is modal, so the reservation is read only after the form has closed.
			pForm.ShowDialog(this);
			byte[] lBuffer = null;
			// Only a stored reservation (ID above 0) is reloaded, and the calendar shows the
			// stored copy. If the load fails, nothing is redrawn here.
			if (pForm.Reservation != null && pForm.Reservation.Row_ReservationID > 0 && AppConfig.LITE2WEB.LoadReservation(pForm.Reservation.Row_ReservationID, ref lBuffer))
				sulCalndrControl.SulCalndr_UploadBooksDisplay((SdlReservation)new BinaryFormatter { Binder = new SdlDataBinder() }.Deserialize(new MemoryStream(lBuffer)));
			// The group's statuses are redrawn independently of the reservation above.
			if (pForm.GroupReservationStatuses != null && pForm.GroupReservationStatuses.Count > 0)
				sulCalndrControl.SulCalndr_UploadBooksDisplay(pForm.GroupReservationStatuses);
		}
	}
}
