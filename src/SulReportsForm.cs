/*
 * Shows a fixed dialog listing the available reports, each row holding a name, a description and,
 * in its Tag, a Reports value. The constructor fills the list once, adding the two CRS rows only
 * when the active channel is not a lite channel, then passes the list to the shared sorter.
 * Double-clicking a single row switches on that Tag. Most values open SulReportGenerate with the
 * matching Reports value as a modal child, while the two CRS values open their own dedicated
 * forms. The Close button only closes the dialog.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace ElteZo
{
	public class SulReportsForm : System.Windows.Forms.Form
	{
		#region enums
		/// <summary>
		/// Values identify a report inside this form. The constructor stores them in each row's Tag
		/// and the double-click handler switches on their integer value, so each case label there
		/// must keep matching the number given here.
		/// </summary>
		public enum Reports
		{
			ArrivalsDepartures				= 1,
			BusinessSource					= 2,
			Cancelled						= 3,
			CashFlow						= 4,
			CommissionsDue					= 5,
			CompanyIncome					= 6,
			OutstandingBalances				= 7,
			PaymentReceived					= 8,
			ReservationsIncome				= 9,
			Invoices						= 10,
			Reservations					= 11,
			ReservationsAnalysis			= 12,
			ReservationsByStatus			= 13,
			CommissionsPaid					= 14,
			DepositsDue						= 15,
			CRSReservations					= 16,
			CRSTransactions					= 17
		}
		#endregion

		#region Class member declarations

		//
		//	Implementation data
		//

		private System.Windows.Forms.ListView ReportsListView;
		private System.Windows.Forms.ColumnHeader NameColumn;
		private System.Windows.Forms.ColumnHeader DescriptionColumn;
		private System.Windows.Forms.Button CloseButton;

		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;
		#endregion
		#region Constructors
		//
		//	Constructor
		//

		public SulReportsForm()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();

			// BeginUpdate suspends repainting while the rows are built; the matching EndUpdate is
			// the constructor's last step, after sorting.
			ReportsListView.BeginUpdate();
			// Clearing first means the list holds only the rows added below, whatever the designer
			// left in it.
			ReportsListView.Items.Clear();

			ListViewItem newItem;

			// Each row follows one pattern: the name fills the Name column, the first sub-item
			// fills the Description column, and the Tag carries the Reports value read back on
			// double-click. Setting Tag before or after the sub-item makes no difference.
			newItem = new ListViewItem("Arrivals and Departures for a specific day");
			newItem.SubItems.Add("Lists all arrivals, stay-overs or departures on a specific date");
			newItem.Tag = Reports.ArrivalsDepartures;
			ReportsListView.Items.Add(newItem);

			newItem = new ListViewItem("Business Source");
			newItem.SubItems.Add("Summary of income by business source within a period");
			newItem.Tag = Reports.BusinessSource;
			ReportsListView.Items.Add(newItem);

			newItem = new ListViewItem("Cancelled");
			newItem.Tag = Reports.Cancelled;
			newItem.SubItems.Add("Lists all cancelled reservations including refunds");
			ReportsListView.Items.Add(newItem);
			
			newItem = new ListViewItem("Cash Flow Analysis");
			newItem.Tag = Reports.CashFlow;
			newItem.SubItems.Add("Monthly analysis of cash flow position including deposits received and applied");
			ReportsListView.Items.Add(newItem);

			newItem = new ListViewItem("Commissions Due");
			newItem.Tag = Reports.CommissionsDue;
			newItem.SubItems.Add("List of reservations where commissions need to be paid");
			ReportsListView.Items.Add(newItem);

			newItem = new ListViewItem("Commissions Paid");
			newItem.Tag = Reports.CommissionsPaid;
			newItem.SubItems.Add("List of reservations of commissions that were paid within a period");
			ReportsListView.Items.Add(newItem);

			newItem = new ListViewItem("Company Income");
			newItem.Tag = Reports.CompanyIncome;
			newItem.SubItems.Add("Summary of income by company within a period");
			ReportsListView.Items.Add(newItem);

			newItem = new ListViewItem("Outstanding Balances");
			newItem.Tag = Reports.OutstandingBalances;
			newItem.SubItems.Add("Lists all departed reservations with outstanding  balances");
			ReportsListView.Items.Add(newItem);

			newItem = new ListViewItem("Payment Received");
			newItem.Tag = Reports.PaymentReceived;
			newItem.SubItems.Add("Lists all payments taken and those that need to be applied");
			ReportsListView.Items.Add(newItem);

			newItem = new ListViewItem("Reservations detail analysis report – Including taxes");
			newItem.Tag = Reports.ReservationsIncome;
			newItem.SubItems.Add("List all reservations where any part of the reservation falls within the period selected (both dates inclusive)");
			ReportsListView.Items.Add(newItem);

			newItem = new ListViewItem("Invoices");
			newItem.Tag = Reports.Invoices;
			newItem.SubItems.Add("Lists all invoices within a period");
			ReportsListView.Items.Add(newItem);

			// This row is titled for a period but carries Reports.Reservations, so the generate
			// dialog receives value 11 for it, not ArrivalsDepartures.
			newItem = new ListViewItem("Arrivals and Departures for a period");
			newItem.Tag = Reports.Reservations;
			newItem.SubItems.Add("Lists all arrivals, stay-overs or departures within a period");
			ReportsListView.Items.Add(newItem);

			// The two detail analysis rows share a description; only their Tags,
			// ReservationsAnalysis (12) here and ReservationsIncome (9) above, tell them apart
			// when a report is opened.
			newItem = new ListViewItem("Reservations detail analysis report – Excluding taxes");
			newItem.Tag = Reports.ReservationsAnalysis;
			newItem.SubItems.Add("List all reservations where any part of the reservation falls within the period selected (both dates inclusive)");
			ReportsListView.Items.Add(newItem);

			newItem = new ListViewItem("Reservations by Status");
			newItem.Tag = Reports.ReservationsByStatus;
			newItem.SubItems.Add("List all reservations with a specified status");
			ReportsListView.Items.Add(newItem);

			newItem = new ListViewItem("Deposits Due");
			newItem.Tag = Reports.DepositsDue;
			newItem.SubItems.Add("List all provisional reservations that has a deposit amount outstanding");
			ReportsListView.Items.Add(newItem);

			// On a lite channel these two rows are never added, so values 16 and 17 appear in no
			// Tag and their switch cases cannot be reached.
			if (!SdlDefault.AppConfig.ActiveChannel.IsLiteChannel)
			{
				newItem = new ListViewItem("Reservation Report");
				newItem.Tag = Reports.CRSReservations;
				newItem.SubItems.Add("Lists all reservation for the selected venue with the specified status(es) within the selected period");
				ReportsListView.Items.Add(newItem);

				newItem = new ListViewItem("CRS Transactions Report");
				newItem.Tag = Reports.CRSTransactions;
				newItem.SubItems.Add("Lists all accommodation transactions for reservations created by external channels (effective date within selected period)");
				ReportsListView.Items.Add(newItem);
			}
			// Rows are added in a fixed order and then handed to the shared sorter before
			// repainting resumes, so the order above need not be the order shown.
			SdlDefault.SulListViewSorterClass.SortListView(ReportsListView);
			ReportsListView.EndUpdate();
		}
		#endregion
		#region Event Handlers
		private void CloseButton_Click(object sender, System.EventArgs e)
		{
			this.Close();
		}

		private void ReportsListView_DoubleClick(object sender, System.EventArgs e)
		{
			// The designer leaves multi-select on, so a double-click with several rows selected,
			// or with none, opens nothing.
			if (ReportsListView.SelectedItems.Count == 1)
			{
				SulReportGenerate newReportForm;

				// The Tag holds a boxed Reports value and is unboxed straight to int. A value with
				// no case below falls through the switch and nothing opens. For example, the
				// Commissions Paid row carries 14 and reaches the case that passes
				// Reports.CommissionsPaid.
				switch((int)ReportsListView.SelectedItems[0].Tag)
				{
					case 1:	// Arrivals and Departures for a specific day
						newReportForm = new SulReportGenerate(Reports.ArrivalsDepartures);
						// ShowDialog with this form as owner blocks until the report dialog
						// closes, so only one report can be open from here at a time.
						newReportForm.ShowDialog(this);
						break;

					case 2:	// Business Source
						newReportForm = new SulReportGenerate(Reports.BusinessSource);
						newReportForm.ShowDialog(this);
						break;

					case 3: // Cancelled
						newReportForm = new SulReportGenerate(Reports.Cancelled);
						newReportForm.ShowDialog(this);
						break;

					case 4:	// Cash Flow
						newReportForm = new SulReportGenerate(Reports.CashFlow);
						newReportForm.ShowDialog(this);
						break;

					case 5:	// Commissions Due
						newReportForm = new SulReportGenerate(Reports.CommissionsDue);
						newReportForm.ShowDialog(this);
						break;
						
					case 14:	// Commissions Paid
						newReportForm = new SulReportGenerate(Reports.CommissionsPaid);
						newReportForm.ShowDialog(this);
						break;

					case 6:	// Company Income
						newReportForm = new SulReportGenerate(Reports.CompanyIncome);
						newReportForm.ShowDialog(this);
						break;

					case 7:	// Outstanding Balances
						newReportForm = new SulReportGenerate(Reports.OutstandingBalances);
						newReportForm.ShowDialog(this);
						break;

					case 8:	// Payment Received
						newReportForm = new SulReportGenerate(Reports.PaymentReceived);
						newReportForm.ShowDialog(this);
						break;

					case 9:	// Reservations detail analysis - including taxes
						newReportForm = new SulReportGenerate(Reports.ReservationsIncome);
						newReportForm.ShowDialog(this);
						break;

					case 10: // Invoices
						newReportForm = new SulReportGenerate(Reports.Invoices);
						newReportForm.ShowDialog(this);
						break;

					case 11: // Reservations
						newReportForm = new SulReportGenerate(Reports.Reservations);
						newReportForm.ShowDialog(this);
						break;

					case 12: // Reservations Analysis
						newReportForm = new SulReportGenerate(Reports.ReservationsAnalysis);
						newReportForm.ShowDialog(this);
						break;

					case 13: // Reservations by Status
						newReportForm = new SulReportGenerate(Reports.ReservationsByStatus);
						newReportForm.ShowDialog(this);
						break;

					case 15: // Deposits due
						newReportForm = new SulReportGenerate(Reports.DepositsDue);
						newReportForm.ShowDialog(this);
						break;

					case 16:	// CRS Reservations Report
						// The CRS reports bypass SulReportGenerate; each opens its own form with
						// no Reports value passed in.
						SulReservationReport newRProForm = new SulReservationReport();
						newRProForm.ShowDialog(this);
						break;

					case 17: // CRS Transactions
						SuhCRSTransactions CRS = new SuhCRSTransactions();
						CRS.ShowDialog(this);
						break;
				}
			}
		}
		#endregion

		#region Clean up
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Designer components are released only on an explicit dispose, not from the
			// finalizer; the base form then releases its own controls.
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}
		#endregion


		#region Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.ReportsListView = new System.Windows.Forms.ListView();
			this.NameColumn = new System.Windows.Forms.ColumnHeader();
			this.DescriptionColumn = new System.Windows.Forms.ColumnHeader();
			this.CloseButton = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// ReportsListView
			// 
			this.ReportsListView.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
																							  this.NameColumn,
																							  this.DescriptionColumn});
			this.ReportsListView.FullRowSelect = true;
			this.ReportsListView.GridLines = true;
			this.ReportsListView.Location = new System.Drawing.Point(10, 12);
			this.ReportsListView.Name = "ReportsListView";
			this.ReportsListView.Size = new System.Drawing.Size(840, 250);
			this.ReportsListView.TabIndex = 0;
			this.ReportsListView.UseCompatibleStateImageBehavior = false;
			this.ReportsListView.View = System.Windows.Forms.View.Details;
			this.ReportsListView.DoubleClick += new System.EventHandler(this.ReportsListView_DoubleClick);
			// 
			// NameColumn
			// 
			this.NameColumn.Text = "Name";
			this.NameColumn.Width = 253;
			// 
			// DescriptionColumn
			// 
			this.DescriptionColumn.Text = "Description";
			this.DescriptionColumn.Width = 583;
			// 
			// CloseButton
			// 
			this.CloseButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.CloseButton.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold);
			this.CloseButton.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.CloseButton.Location = new System.Drawing.Point(768, 276);
			this.CloseButton.Name = "CloseButton";
			this.CloseButton.Size = new System.Drawing.Size(80, 25);
			this.CloseButton.TabIndex = 1;
			this.CloseButton.Text = "Close";
			this.CloseButton.Click += new System.EventHandler(this.CloseButton_Click);
			// 
			// SulReportsForm
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(861, 313);
			this.Controls.Add(this.CloseButton);
			this.Controls.Add(this.ReportsListView);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "SulReportsForm";
			this.ShowInTaskbar = false;
			this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Reports";
			this.ResumeLayout(false);

		}
		#endregion
	}
}
