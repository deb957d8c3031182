/*
 * Asks the user for a month, or for a range of months, and returns it as a start month plus a
 * count of months through SelectedDate. The four combo boxes hold the From and To year and month,
 * and their change handlers keep To from falling before From. mIgnoreEvents blocks that check
 * while the constructor, or the check itself, sets the combos from code. Select fills in the
 * struct and marks it valid, while Close only records the link-days checkbox.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.ComponentModel;
using System.Windows.Forms;

namespace ElteZo
{
	public class SulFromTo : System.Windows.Forms.Form
	{

		private bool mIgnoreEvents;
		private dateStruct mSelectedDate;
		private System.Windows.Forms.Button CloseButton;
		private System.Windows.Forms.ContextMenu contextMenu;
		private System.Windows.Forms.MenuItem CopyRightMenuItem;
		private System.Windows.Forms.Button SelectButton;
		private System.Windows.Forms.ComboBox FromYearCombo;
		private System.Windows.Forms.ComboBox FromMonthCombo;
		private System.Windows.Forms.ComboBox ToYearCombo;
		private System.Windows.Forms.ComboBox ToMonthCombo;
		private System.Windows.Forms.Label FromLabel;
		private System.Windows.Forms.Label ToLabel;
		private System.Windows.Forms.CheckBox LinkDaysCheckBox;
		private System.Windows.Forms.RadioButton SingleRadioButton;
		private System.Windows.Forms.RadioButton RangeRadioButton;
		/// <summary>
		/// mDate is the first day of the start month, mMonths is the count of months it spans, and
		/// mIsValid is set only by Select.
		/// </summary>
		public struct dateStruct
		{
			public int mMonths;
			public bool mIsValid;
			public bool mLinkDays;
			public DateTime mDate;
		}
		public dateStruct SelectedDate
		{
			get
			{
				return mSelectedDate;
			}
		}
		private System.ComponentModel.Container components = null;
		/// <summary>
		/// pSelectedMonth is a zero-based combo index, while pMonth is 1 to 12. The radio button
		/// texts from resources are used as format strings, filled with pMonth/pYear rendered as
		/// month name and year.
		/// </summary>
		public SulFromTo(int pMonth, int pYear, string pSelectedYear, int pSelectedMonth )
		{
			InitializeComponent();
			mIgnoreEvents = true;
			DateTime pDate = new DateTime(pYear, pMonth, 1);
			SingleRadioButton.Text = string.Format(SingleRadioButton.Text, pDate.ToString("MMMM yyyy"));
			RangeRadioButton.Text = string.Format(RangeRadioButton.Text, pDate.ToString("MMMM yyyy"));

			FromYearCombo.Text = pSelectedYear;
			FromMonthCombo.SelectedIndex = pSelectedMonth;

			ToYearCombo.Text = DateTime.Today.Year.ToString();
			ToMonthCombo.SelectedIndex = DateTime.Today.Month-1;

			mSelectedDate.mDate = new DateTime(System.Convert.ToInt32(FromYearCombo.Text),FromMonthCombo.SelectedIndex +1,1);
			mSelectedDate.mMonths = 0;
			mSelectedDate.mIsValid = false;

			mSelectedDate.mLinkDays = false;
			mIgnoreEvents = false;

		}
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SulFromTo));
            this.CloseButton = new System.Windows.Forms.Button();
            this.FromYearCombo = new System.Windows.Forms.ComboBox();
            this.FromMonthCombo = new System.Windows.Forms.ComboBox();
            this.contextMenu = new System.Windows.Forms.ContextMenu();
            this.CopyRightMenuItem = new System.Windows.Forms.MenuItem();
            this.SelectButton = new System.Windows.Forms.Button();
            this.ToYearCombo = new System.Windows.Forms.ComboBox();
            this.ToMonthCombo = new System.Windows.Forms.ComboBox();
            this.FromLabel = new System.Windows.Forms.Label();
            this.ToLabel = new System.Windows.Forms.Label();
            this.LinkDaysCheckBox = new System.Windows.Forms.CheckBox();
            this.SingleRadioButton = new System.Windows.Forms.RadioButton();
            this.RangeRadioButton = new System.Windows.Forms.RadioButton();
            this.SuspendLayout();
            // 
            // CloseButton
            // 
            resources.ApplyResources(this.CloseButton, "CloseButton");
            this.CloseButton.Name = "CloseButton";
            this.CloseButton.Click += new System.EventHandler(this.CloseButton_Click);
            // 
            // FromYearCombo
            // 
            this.FromYearCombo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.FromYearCombo, "FromYearCombo");
            this.FromYearCombo.Items.AddRange(new object[] {
            resources.GetString("FromYearCombo.Items"),
            resources.GetString("FromYearCombo.Items1"),
            resources.GetString("FromYearCombo.Items2"),
            resources.GetString("FromYearCombo.Items3"),
            resources.GetString("FromYearCombo.Items4"),
            resources.GetString("FromYearCombo.Items5"),
            resources.GetString("FromYearCombo.Items6"),
            resources.GetString("FromYearCombo.Items7"),
            resources.GetString("FromYearCombo.Items8"),
            resources.GetString("FromYearCombo.Items9"),
            resources.GetString("FromYearCombo.Items10"),
            resources.GetString("FromYearCombo.Items11"),
            resources.GetString("FromYearCombo.Items12"),
            resources.GetString("FromYearCombo.Items13"),
            resources.GetString("FromYearCombo.Items14"),
            resources.GetString("FromYearCombo.Items15"),
            resources.GetString("FromYearCombo.Items16"),
            resources.GetString("FromYearCombo.Items17"),
            resources.GetString("FromYearCombo.Items18"),
            resources.GetString("FromYearCombo.Items19"),
            resources.GetString("FromYearCombo.Items20")});
            this.FromYearCombo.Name = "FromYearCombo";
            this.FromYearCombo.SelectedIndexChanged += new System.EventHandler(this.FromYearCombo_SelectedIndexChanged);
            // 
            // FromMonthCombo
            // 
            this.FromMonthCombo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.FromMonthCombo, "FromMonthCombo");
            this.FromMonthCombo.Items.AddRange(new object[] {
            resources.GetString("FromMonthCombo.Items"),
            resources.GetString("FromMonthCombo.Items1"),
            resources.GetString("FromMonthCombo.Items2"),
            resources.GetString("FromMonthCombo.Items3"),
            resources.GetString("FromMonthCombo.Items4"),
            resources.GetString("FromMonthCombo.Items5"),
            resources.GetString("FromMonthCombo.Items6"),
            resources.GetString("FromMonthCombo.Items7"),
            resources.GetString("FromMonthCombo.Items8"),
            resources.GetString("FromMonthCombo.Items9"),
            resources.GetString("FromMonthCombo.Items10"),
            resources.GetString("FromMonthCombo.Items11")});
            this.FromMonthCombo.Name = "FromMonthCombo";
            this.FromMonthCombo.SelectedIndexChanged += new System.EventHandler(this.FromMonthCombo_SelectedIndexChanged);
            // 
            // contextMenu
            // 
            this.contextMenu.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
            this.CopyRightMenuItem});
            // 
            // CopyRightMenuItem
            // 
            this.CopyRightMenuItem.Index = 0;
            resources.ApplyResources(this.CopyRightMenuItem, "CopyRightMenuItem");
            // 
            // SelectButton
            // 
            resources.ApplyResources(this.SelectButton, "SelectButton");
            this.SelectButton.Name = "SelectButton";
            this.SelectButton.Click += new System.EventHandler(this.SelectButton_Click);
            // 
            // ToYearCombo
            // 
            this.ToYearCombo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.ToYearCombo, "ToYearCombo");
            this.ToYearCombo.Items.AddRange(new object[] {
            resources.GetString("ToYearCombo.Items"),
            resources.GetString("ToYearCombo.Items1"),
            resources.GetString("ToYearCombo.Items2"),
            resources.GetString("ToYearCombo.Items3"),
            resources.GetString("ToYearCombo.Items4"),
            resources.GetString("ToYearCombo.Items5"),
            resources.GetString("ToYearCombo.Items6"),
            resources.GetString("ToYearCombo.Items7"),
            resources.GetString("ToYearCombo.Items8"),
            resources.GetString("ToYearCombo.Items9"),
            resources.GetString("ToYearCombo.Items10"),
            resources.GetString("ToYearCombo.Items11"),
            resources.GetString("ToYearCombo.Items12"),
            resources.GetString("ToYearCombo.Items13"),
            resources.GetString("ToYearCombo.Items14"),
            resources.GetString("ToYearCombo.Items15"),
            resources.GetString("ToYearCombo.Items16"),
            resources.GetString("ToYearCombo.Items17"),
            resources.GetString("ToYearCombo.Items18"),
            resources.GetString("ToYearCombo.Items19"),
            resources.GetString("ToYearCombo.Items20")});
            this.ToYearCombo.Name = "ToYearCombo";
            this.ToYearCombo.SelectedIndexChanged += new System.EventHandler(this.ToYearCombo_SelectedIndexChanged);
            // 
            // ToMonthCombo
            // 
            this.ToMonthCombo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.ToMonthCombo, "ToMonthCombo");
            this.ToMonthCombo.Items.AddRange(new object[] {
            resources.GetString("ToMonthCombo.Items"),
            resources.GetString("ToMonthCombo.Items1"),
            resources.GetString("ToMonthCombo.Items2"),
            resources.GetString("ToMonthCombo.Items3"),
            resources.GetString("ToMonthCombo.Items4"),
            resources.GetString("ToMonthCombo.Items5"),
            resources.GetString("ToMonthCombo.Items6"),
            resources.GetString("ToMonthCombo.Items7"),
            resources.GetString("ToMonthCombo.Items8"),
            resources.GetString("ToMonthCombo.Items9"),
            resources.GetString("ToMonthCombo.Items10"),
            resources.GetString("ToMonthCombo.Items11")});
            this.ToMonthCombo.Name = "ToMonthCombo";
            this.ToMonthCombo.SelectedIndexChanged += new System.EventHandler(this.ToMonthCombo_SelectedIndexChanged);
            // 
            // FromLabel
            // 
            resources.ApplyResources(this.FromLabel, "FromLabel");
            this.FromLabel.Name = "FromLabel";
            // 
            // ToLabel
            // 
            resources.ApplyResources(this.ToLabel, "ToLabel");
            this.ToLabel.Name = "ToLabel";
            // 
            // LinkDaysCheckBox
            // 
            resources.ApplyResources(this.LinkDaysCheckBox, "LinkDaysCheckBox");
            this.LinkDaysCheckBox.Name = "LinkDaysCheckBox";
            // 
            // SingleRadioButton
            // 
            resources.ApplyResources(this.SingleRadioButton, "SingleRadioButton");
            this.SingleRadioButton.Name = "SingleRadioButton";
            this.SingleRadioButton.UseVisualStyleBackColor = true;
            // 
            // RangeRadioButton
            // 
            this.RangeRadioButton.Checked = true;
            resources.ApplyResources(this.RangeRadioButton, "RangeRadioButton");
            this.RangeRadioButton.Name = "RangeRadioButton";
            this.RangeRadioButton.TabStop = true;
            this.RangeRadioButton.UseVisualStyleBackColor = true;
            this.RangeRadioButton.CheckedChanged += new System.EventHandler(this.RangeRadioButton_CheckedChanged);
            // 
            // SulFromTo
            // 
            resources.ApplyResources(this, "$this");
            this.Controls.Add(this.RangeRadioButton);
            this.Controls.Add(this.SingleRadioButton);
            this.Controls.Add(this.LinkDaysCheckBox);
            this.Controls.Add(this.ToLabel);
            this.Controls.Add(this.FromLabel);
            this.Controls.Add(this.ToYearCombo);
            this.Controls.Add(this.ToMonthCombo);
            this.Controls.Add(this.SelectButton);
            this.Controls.Add(this.FromYearCombo);
            this.Controls.Add(this.FromMonthCombo);
            this.Controls.Add(this.CloseButton);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "SulFromTo";
            this.ShowInTaskbar = false;
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.ResumeLayout(false);

		}
		#endregion

		private void CloseButton_Click(object sender, System.EventArgs e)
		{
			(mSelectedDate).mLinkDays = LinkDaysCheckBox.Checked;
			Close();
		}

		private void SelectButton_Click(object sender, System.EventArgs e)
		{
			if (SingleRadioButton.Checked)
			{
				FromYearCombo.SelectedIndex = ToYearCombo.SelectedIndex;
				FromMonthCombo.SelectedIndex = ToMonthCombo.SelectedIndex;
			}

			// With Single checked, From has just been set equal to To, so the count below comes
			// out as 1.
			DateTime SelectedTo = new DateTime(System.Convert.ToInt32(ToYearCombo.Text),ToMonthCombo.SelectedIndex +1,1);
			(mSelectedDate).mMonths = 0;
			(mSelectedDate).mIsValid = true;
			(mSelectedDate).mDate = new DateTime(System.Convert.ToInt32(FromYearCombo.Text),FromMonthCombo.SelectedIndex +1,1);
			DateTime SelectedDate = (mSelectedDate).mDate;
			// Counts months inclusive of both ends. For example, From January and To March of the
			// same year go round the loop for January, February and March, so mMonths is 3.
			while (SelectedDate <= SelectedTo)
			{
				(mSelectedDate).mMonths++;
				SelectedDate = SelectedDate.AddMonths(1);
			}			

			(mSelectedDate).mLinkDays = LinkDaysCheckBox.Checked;
			Close();
		}

		private void FromMonthCombo_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			checkDates();
		}

		private void ToMonthCombo_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			checkDates();
		}

		private void FromYearCombo_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			checkDates();
		}

		private void ToYearCombo_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			checkDates();
		}

		private void checkDates()
		{
			if (mIgnoreEvents)
				return;

			// The flag is set first, because resetting the To combos raises their
			// SelectedIndexChanged events, which call back into this method.
			mIgnoreEvents = true;
			DateTime ComboFrom = new DateTime(System.Convert.ToInt32(FromYearCombo.Text),FromMonthCombo.SelectedIndex +1,1);
			DateTime ComboTo = new DateTime(System.Convert.ToInt32(ToYearCombo.Text),ToMonthCombo.SelectedIndex +1,1);
			if (ComboTo < ComboFrom)
			{
				// Reset the To-date to the From-date
				ToYearCombo.Text = ComboFrom.Year.ToString();
				ToMonthCombo.SelectedIndex = ComboFrom.Month-1;
			}
			mIgnoreEvents = false;
		}

		private void RangeRadioButton_CheckedChanged(object sender, EventArgs e)
		{
			// The From combos can be edited only in range mode; in single mode Select overwrites
			// them with the To values.
			FromMonthCombo.Enabled = RangeRadioButton.Checked;
			FromYearCombo.Enabled = RangeRadioButton.Checked;
		}
	}
}
