/*
 * A three-page wizard for choosing whether to change an existing month-based rate or add a new
 * one, then editing its values in the embedded SulMonthRates control and saving them. The Back and
 * Next buttons both go through doStep, which moves mStep, hides every optional control and shows
 * only the ones for the new page. Leaving the last page forward calls doFinish, which saves
 * through SulMonthRates. The rate list page also lets the user activate or deactivate a rate and
 * pick the venue default rate. Both kinds of change are written to SdlCache and sent through
 * SdlDefault.AppConfig.LITE2WEB.
 */
using System;
using System.Drawing;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using SPMS2CRS;

namespace ElteZo
{
	/// <summary>
	/// Nothing is saved until Finish. The activate, deactivate and default-rate actions take effect
	/// at once, even if the wizard is later cancelled.
	/// </summary>
	public class RateWizard : System.Windows.Forms.Form
	{
		private System.Windows.Forms.Button NextButton;
		private System.Windows.Forms.Button BackButton;
		private System.Windows.Forms.Button CloseButton;
		private System.Windows.Forms.GroupBox OptionGroupBox;
		private System.Windows.Forms.RadioButton ChangeRadioButton;
		private System.Windows.Forms.RadioButton AddRadioButton;
		private System.Windows.Forms.ListView RateListView;
		private System.Windows.Forms.ColumnHeader PeriodName;
		private System.Windows.Forms.ColumnHeader PeriodDescription;
		private SulMonthRates SulMonthRates;
		private System.Windows.Forms.ListView ProductTypeListView;
		private System.Windows.Forms.ColumnHeader ProdName;
		private System.Windows.Forms.ColumnHeader ProdDescription;
		private System.Windows.Forms.ListView ProductListView;
		private System.Windows.Forms.ColumnHeader columnHeader1;
		private System.Windows.Forms.ColumnHeader columnHeader2;
		private System.Windows.Forms.Button DeActivateButton;
        private System.Windows.Forms.Button DefaultRateButton;
		private System.Windows.Forms.Button ActivateButton;
		private System.Windows.Forms.Button SelectButton;
		private System.Windows.Forms.Button DeSelectButton;
        private System.Windows.Forms.CheckBox ViewDeletedCheckBox;
		private System.Windows.Forms.CheckBox CustomRateDefaultCheckBox;

		/// <summary>
		/// Current page: 0 before the first doStep, then 1 (change or add), 2 (rate list) and 3
		/// (rate grid). Any value of mLastStep or above means finish.
		/// </summary>
		private int mStep = 0;
		/// <summary>
		/// The page held before the last move. Step 2 uses it to skip itself in the same direction
		/// the user was going.
		/// </summary>
		private int mPrevStep = 0;
		private int mLastStep = 4;
		/// <summary>
		/// When true, step 3 adds every cached room type to the grid before loading it.
		/// </summary>
		private bool mIsAccom = true;

		private enum StepDirection {Back, Forward}

		private System.ComponentModel.Container components = null;

		public RateWizard()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();

			// Close cannot take effect inside the constructor, so the close is attached to Load
			// and runs as soon as the form is shown.
			if ( SdlCache.RoomTypes == null || SdlCache.RoomTypes.Length < 1 )
			{
				System.Windows.Forms.MessageBox.Show ( this, "No Room Types found !", "Semper", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error );
				this.Load += delegate { this.Close(); };
			}
			else
				this.initialise ( true );
		}

		/// <summary>
		/// Unlike the parameterless constructor, this one does not check for room types before
		/// starting the wizard.
		/// </summary>
		public RateWizard ( bool pIsAccom )
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();

			initialise ( pIsAccom );
		}

		/// <summary>
		/// Resizes the form, centres the list and option panels above the Close button, and opens
		/// page 1 with "change" preselected.
		/// </summary>
		public void initialise ( bool pIsAccom )
		{
			this.Size = new Size ( 705, 600 );
			this.RateListView.Location = new Point ( this.getLeft(this.RateListView.Width), this.getTop(this.RateListView.Height) );
			this.OptionGroupBox.Location = new Point ( this.getLeft(this.OptionGroupBox.Width), this.getTop(this.OptionGroupBox.Height) );
			this.ProductTypeListView.Location = new Point ( this.getLeft(this.RateListView.Width), this.getTop(this.RateListView.Height) );
			this.ProductListView.Location = new Point ( this.getLeft(this.RateListView.Width), this.getTop(this.RateListView.Height) );

			this.ChangeRadioButton.Checked = true;
			// mStep goes from 0 to 1, so this shows the change-or-add page.
			this.doStep (StepDirection.Forward );

			mIsAccom = pIsAccom;
		}

        /// <summary>
        /// Integer division centres a child horizontally. For example, a form width of 705 and a
        /// child width of 600 give 352 - 300 = 52.
        /// </summary>
        private int getLeft(int pWidth)
        {
            return this.Width/2 - pWidth/2;
        }

        private int getTop(int pHeight)
        {
            // The expression reduces to CloseButton.Top/2 - pHeight/2, which centres the child in
            // the band above the Close button. For example, Top 520 and height 300 give 260 - 150
            // = 110.
            return ((this.Height - (this.Height - CloseButton.Top))/2) - pHeight/2;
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
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(RateWizard));
			this.NextButton = new System.Windows.Forms.Button();
			this.BackButton = new System.Windows.Forms.Button();
			this.CloseButton = new System.Windows.Forms.Button();
			this.OptionGroupBox = new System.Windows.Forms.GroupBox();
			this.ChangeRadioButton = new System.Windows.Forms.RadioButton();
			this.AddRadioButton = new System.Windows.Forms.RadioButton();
			this.RateListView = new System.Windows.Forms.ListView();
			this.PeriodName = new System.Windows.Forms.ColumnHeader();
			this.PeriodDescription = new System.Windows.Forms.ColumnHeader();
			this.ProductTypeListView = new System.Windows.Forms.ListView();
			this.ProdName = new System.Windows.Forms.ColumnHeader();
			this.ProdDescription = new System.Windows.Forms.ColumnHeader();
			this.ProductListView = new System.Windows.Forms.ListView();
			this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
			this.columnHeader2 = new System.Windows.Forms.ColumnHeader();
			this.DeActivateButton = new System.Windows.Forms.Button();
			this.DefaultRateButton = new System.Windows.Forms.Button();
			this.ActivateButton = new System.Windows.Forms.Button();
			this.SelectButton = new System.Windows.Forms.Button();
			this.DeSelectButton = new System.Windows.Forms.Button();
			this.ViewDeletedCheckBox = new System.Windows.Forms.CheckBox();
			this.SulMonthRates = new SulMonthRates();
            this.CustomRateDefaultCheckBox = new System.Windows.Forms.CheckBox();
			this.OptionGroupBox.SuspendLayout();
			this.SuspendLayout();
			// 
			// NextButton
			// 
			resources.ApplyResources(this.NextButton, "NextButton");
			this.NextButton.Name = "NextButton";
			this.NextButton.Click += new System.EventHandler(this.NextButton_Click);
			// 
			// BackButton
			// 
			resources.ApplyResources(this.BackButton, "BackButton");
			this.BackButton.Name = "BackButton";
			this.BackButton.Click += new System.EventHandler(this.BackButton_Click);
			// 
			// CloseButton
			// 
			resources.ApplyResources(this.CloseButton, "CloseButton");
			this.CloseButton.Name = "CloseButton";
			this.CloseButton.Click += new System.EventHandler(this.CloseButton_Click);
			// 
			// OptionGroupBox
			// 
			this.OptionGroupBox.Controls.Add(this.ChangeRadioButton);
			this.OptionGroupBox.Controls.Add(this.AddRadioButton);
			resources.ApplyResources(this.OptionGroupBox, "OptionGroupBox");
			this.OptionGroupBox.Name = "OptionGroupBox";
			this.OptionGroupBox.TabStop = false;
			// 
			// ChangeRadioButton
			// 
			resources.ApplyResources(this.ChangeRadioButton, "ChangeRadioButton");
			this.ChangeRadioButton.Name = "ChangeRadioButton";
			// 
			// AddRadioButton
			// 
			this.AddRadioButton.Checked = true;
			resources.ApplyResources(this.AddRadioButton, "AddRadioButton");
			this.AddRadioButton.Name = "AddRadioButton";
			this.AddRadioButton.TabStop = true;
			// 
			// RateListView
			// 
			this.RateListView.AllowColumnReorder = true;
			this.RateListView.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.PeriodName,
            this.PeriodDescription});
			this.RateListView.FullRowSelect = true;
			this.RateListView.GridLines = true;
			this.RateListView.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
			this.RateListView.HideSelection = false;
			resources.ApplyResources(this.RateListView, "RateListView");
			this.RateListView.MultiSelect = false;
			this.RateListView.Name = "RateListView";
			this.RateListView.UseCompatibleStateImageBehavior = false;
			this.RateListView.View = System.Windows.Forms.View.Details;
			this.RateListView.SelectedIndexChanged += new System.EventHandler(this.RateListView_SelectedIndexChanged);
			// 
			// PeriodName
			// 
			resources.ApplyResources(this.PeriodName, "PeriodName");
			// 
			// PeriodDescription
			// 
			resources.ApplyResources(this.PeriodDescription, "PeriodDescription");
			// 
			// ProductTypeListView
			// 
			this.ProductTypeListView.AllowColumnReorder = true;
			this.ProductTypeListView.CheckBoxes = true;
			this.ProductTypeListView.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.ProdName,
            this.ProdDescription});
			this.ProductTypeListView.FullRowSelect = true;
			this.ProductTypeListView.GridLines = true;
			this.ProductTypeListView.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
			this.ProductTypeListView.HideSelection = false;
			resources.ApplyResources(this.ProductTypeListView, "ProductTypeListView");
			this.ProductTypeListView.Name = "ProductTypeListView";
			this.ProductTypeListView.UseCompatibleStateImageBehavior = false;
			this.ProductTypeListView.View = System.Windows.Forms.View.Details;
			// 
			// ProdName
			// 
			resources.ApplyResources(this.ProdName, "ProdName");
			// 
			// ProdDescription
			// 
			resources.ApplyResources(this.ProdDescription, "ProdDescription");
			// 
			// ProductListView
			// 
			this.ProductListView.AllowColumnReorder = true;
			this.ProductListView.CheckBoxes = true;
			this.ProductListView.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader1,
            this.columnHeader2});
			this.ProductListView.FullRowSelect = true;
			this.ProductListView.GridLines = true;
			this.ProductListView.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
			this.ProductListView.HideSelection = false;
			resources.ApplyResources(this.ProductListView, "ProductListView");
			this.ProductListView.Name = "ProductListView";
			this.ProductListView.UseCompatibleStateImageBehavior = false;
			this.ProductListView.View = System.Windows.Forms.View.Details;
			// 
			// columnHeader1
			// 
			resources.ApplyResources(this.columnHeader1, "columnHeader1");
			// 
			// columnHeader2
			// 
			resources.ApplyResources(this.columnHeader2, "columnHeader2");
			// 
			// DeActivateButton
			// 
			resources.ApplyResources(this.DeActivateButton, "DeActivateButton");
			this.DeActivateButton.Name = "DeActivateButton";
			this.DeActivateButton.Click += new System.EventHandler(this.DeActivateButton_Click);
            // 
            // DefaultRateButton
            // 
			resources.ApplyResources(this.DefaultRateButton, "DefaultRateButton");
			this.DefaultRateButton.Name = "DefaultRateButton";
            this.DefaultRateButton.Click += new System.EventHandler(this.ReserDefaultRateButton_Click);
			// 
			// ActivateButton
			// 
			resources.ApplyResources(this.ActivateButton, "ActivateButton");
			this.ActivateButton.Name = "ActivateButton";
			this.ActivateButton.Click += new System.EventHandler(this.ActivateButton_Click);
			// 
			// SelectButton
			// 
			resources.ApplyResources(this.SelectButton, "SelectButton");
			this.SelectButton.Name = "SelectButton";
			this.SelectButton.Click += new System.EventHandler(this.SelectButton_Click);
			// 
			// DeSelectButton
			// 
			resources.ApplyResources(this.DeSelectButton, "DeSelectButton");
			this.DeSelectButton.Name = "DeSelectButton";
			this.DeSelectButton.Click += new System.EventHandler(this.DeSelectButton_Click);
			// 
			// ViewDeletedCheckBox
			// 
			resources.ApplyResources(this.ViewDeletedCheckBox, "ViewDeletedCheckBox");
			this.ViewDeletedCheckBox.ForeColor = System.Drawing.Color.Red;
			this.ViewDeletedCheckBox.Name = "ViewDeletedCheckBox";
			this.ViewDeletedCheckBox.UseVisualStyleBackColor = true;
			this.ViewDeletedCheckBox.CheckedChanged += new System.EventHandler(this.ViewDeletedCheckBox_CheckedChanged);
			// 
			// SulMonthRates
			// 
			resources.ApplyResources(this.SulMonthRates, "SulMonthRates");
			this.SulMonthRates.MinimumSize = new System.Drawing.Size(690, 290);
			this.SulMonthRates.Name = "SulMonthRates";
			// 
			// CustomRateDefaultCheckBox
			// 
			resources.ApplyResources(this.CustomRateDefaultCheckBox, "CustomRateDefaultCheckBox");
			this.CustomRateDefaultCheckBox.Name = "CustomRateDefaultCheckBox";
			this.CustomRateDefaultCheckBox.UseVisualStyleBackColor = true;
			this.CustomRateDefaultCheckBox.CheckedChanged += new System.EventHandler(this.CustomRateDefaultCheckBox_CheckedChanged);
			// 
			// RateWizard
			// 
			resources.ApplyResources(this, "$this");
			this.Controls.Add(this.CustomRateDefaultCheckBox);
			this.Controls.Add(this.ViewDeletedCheckBox);
			this.Controls.Add(this.SelectButton);
			this.Controls.Add(this.ActivateButton);
            this.Controls.Add(this.DefaultRateButton);
			this.Controls.Add(this.DeActivateButton);
			this.Controls.Add(this.RateListView);
			this.Controls.Add(this.OptionGroupBox);
			this.Controls.Add(this.CloseButton);
			this.Controls.Add(this.BackButton);
			this.Controls.Add(this.NextButton);
			this.Controls.Add(this.DeSelectButton);
			this.Controls.Add(this.SulMonthRates);
			this.Controls.Add(this.ProductTypeListView);
			this.Controls.Add(this.ProductListView);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
			this.Name = "RateWizard";
			this.ShowInTaskbar = false;
			this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
			this.OptionGroupBox.ResumeLayout(false);
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion

		private void CloseButton_Click(object sender, System.EventArgs e)
		{
			// With mLastStep at 4, only page 3 (the rate grid, where edits are pending) asks for
			// confirmation. Earlier pages close straight away.
			if ( mStep >= mLastStep-1 )
			{
				DialogResult res = System.Windows.Forms.MessageBox.Show ( this, "Do you wish to quit the wizard now ?\n\nYour changes won't be saved if you do", "Semper", System.Windows.Forms.MessageBoxButtons.YesNo, System.Windows.Forms.MessageBoxIcon.Question );
				if ( res == System.Windows.Forms.DialogResult.Yes )
				{
					this.Close();
				}
			}
			else
				this.Close();
		}

		private void BackButton_Click(object sender, System.EventArgs e)
		{
			this.doStep ( StepDirection.Back );
		}

		private void NextButton_Click(object sender, System.EventArgs e)
		{
			this.doStep ( StepDirection.Forward );
		}

		/// <summary>
		/// Each call hides all page controls and disables navigation first, then re-enables only
		/// what the new page needs. Steps 2 and 3 may call doStep again, so one click can move more
		/// than one page.
		/// </summary>
		private void doStep ( StepDirection stepDirection )
		{
			// Recorded before the move so that step 2 can tell whether it was reached from page 3
			// (going back) or from page 1 (going forward).
			mPrevStep = mStep;

			if ( stepDirection == StepDirection.Forward )
				mStep++;
			else
				mStep--;

			// Page 3 going forward reaches 4 and saves instead of showing a page.
			if ( mStep >= mLastStep )
			{
				this.doFinish();
			}
			else
			{
				NextButton.Text = "Next >";
				BackButton.Enabled = false;
				NextButton.Enabled = false;

				OptionGroupBox.Visible = false;
				RateListView.Visible = false;
				SulMonthRates.Visible = false;
				ProductListView.Visible = false;
				ProductTypeListView.Visible = false;
				this.SelectButton.Visible = false;
				this.DeSelectButton.Visible = false;

				this.DeActivateButton.Visible = false;
				this.ActivateButton.Visible = false;
				this.ViewDeletedCheckBox.Visible = false;
				this.DefaultRateButton.Visible = false;

				this.ActivateButton.Enabled = false;
				this.DefaultRateButton.Enabled = false;

				this.CustomRateDefaultCheckBox.Visible = false;

				switch ( mStep )
				{
					case 1:		// change or add ?
						NextButton.Enabled = true;
						OptionGroupBox.Visible = true;
						break;
					case 2:		// Choose rate name (if change) then choose occupancy
						// In add mode there is no rate to pick, so the page is skipped in the
						// direction of travel: from 3 back to 1, or from 1 on to 3.
						if ( AddRadioButton.Checked )
						{
							if ( mPrevStep == 3 )
								this.doStep ( StepDirection.Back );
							else
								this.doStep ( StepDirection.Forward );
							break;
						}
						this.loadRates();
						RateListView.Visible = true;
						this.DefaultRateButton.Visible = true;
						this.CustomRateDefaultCheckBox.Visible = true;
						this.ViewDeletedCheckBox.Visible = true;
						// If the box was ticked, clearing it raises
						// ViewDeletedCheckBox_CheckedChanged, which reloads the list with active
						// rates.
						this.ViewDeletedCheckBox.Checked = false;
						this.DeActivateButton.Visible = true;
						NextButton.Enabled = true;
						BackButton.Enabled = true;
						break;
					case 3:		// show rates
						// In change mode a rate must be identified, either by selection or by
						// being the only one listed. Otherwise the wizard returns to page 2 before
						// showing the message.
						if ( ChangeRadioButton.Checked )
							if ( this.getRateNameID() <= 0 )
							{
								this.doStep ( StepDirection.Back );
								System.Windows.Forms.MessageBox.Show ( this, "Please highlight a Rate !", "Semper", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand );
								break;
							}
                        // Reached only from page 2, so the grid is reset for the chosen rate each
                        // time it is entered. In add mode the ID passed is -1.
                        if (mPrevStep < 3) this.SulMonthRates.initialise(this.getRateNameID(), false);

						if ( mIsAccom )
						{
							for ( int i=0; i<SdlCache.RoomTypes.Length; i++ )
							{
								this.SulMonthRates.addProductType ( SdlCache.RoomTypes[i].ProductTypeID, 2 );
							}
							this.SulMonthRates.UpdateSelectedRateVals ( new List<int>() );
							this.SulMonthRates.loadData();
						}
						SulMonthRates.Visible = true;
						NextButton.Text = "Finish";
						NextButton.Enabled = true;
						BackButton.Enabled = true;
						break;
				}
			}
		}

		/// <summary>
		/// Shows the wait cursor around Save. On success the wizard closes; on failure it stays
		/// open on the grid so the user can retry or go back.
		/// </summary>
		private bool doFinish()
		{
			Application.UseWaitCursor = true;
			bool ok = SulMonthRates.Save();
            Application.UseWaitCursor = false;
			if ( ok )
			{
				System.Windows.Forms.MessageBox.Show ( this, "Rate saved successfully !", "Semper", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Information );
				this.Close();
			}
			else
				System.Windows.Forms.MessageBox.Show ( this, "Rate could not be saved !", "Semper", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Information );
			return ok;
		}

		/// <summary>
		/// Returns -1 in add mode. In change mode it returns the RateNameID held in the selected
		/// item's Tag, falling back to the only item when exactly one is listed and none is
		/// selected. Otherwise it returns -1.
		/// </summary>
		private int getRateNameID()
		{
			int result = -1;
			if ( this.AddRadioButton.Checked )
				return -1;
			else
			{
				if ( this.RateListView.SelectedItems.Count == 1 )
				{
					result = (int)RateListView.SelectedItems[0].Tag;
				}
				else if ( RateListView.Items.Count == 1 )
				{
					result = (int)RateListView.Items[0].Tag;
				}
			}
			return result;
		}

		/// <summary>
		/// Rebuilds the rate list from SdlCache.RateNames. It keeps only month rates that are not
		/// packages, listing inactive rates when ViewDeletedCheckBox is ticked and active rates
		/// otherwise.
		/// </summary>
		private void loadRates()
		{
			RateListView.BeginUpdate();
			RateListView.Items.Clear();

			if ( SdlCache.RateNames != null )
			{
				foreach ( SdhRateName rateName in SdlCache.RateNames )
				{
					// only add rates that are period based   
					if ( rateName.IsMonthRate )
					{
						if ( rateName.IsPackage ) continue;
						if ( this.ViewDeletedCheckBox.Checked && rateName.IsActive ) continue;
						if ( !this.ViewDeletedCheckBox.Checked && !rateName.IsActive ) continue;

						ListViewItem lvi = new ListViewItem ( rateName.Name );
						lvi.SubItems.Add ( rateName.Description );
						lvi.Tag = rateName.RateNameID;

                        DefaultRateButton.Enabled = false;

                        // The venue default is marked in the text and in its colours. Other
                        // inactive rates are shown in red.
                        if (rateName.RateNameID == SdlCache.DefaultRateNameID)
                        {
                            lvi.Text += " (Venue Default)";
                            lvi.BackColor = Color.LightSalmon;
                            lvi.ForeColor = Color.White;
                            lvi.Font = new Font(FontFamily.GenericSansSerif, 8, FontStyle.Bold);
                        }
                        else
                            if (!rateName.IsActive)
                                lvi.ForeColor = Color.Red;

                        RateListView.Items.Add(lvi);
					}
				}
			}

			RateListView.EndUpdate();

            // A default ID of -1 means no venue default rate is set. Changing Checked here raises
            // CustomRateDefaultCheckBox_CheckedChanged.
            this.CustomRateDefaultCheckBox.Checked = (SdlCache.DefaultRateNameID == -1);
            
            // The list was just cleared, so nothing is selected and the button stays disabled
            // until RateListView_SelectedIndexChanged runs.
            this.DefaultRateButton.Enabled = (RateListView.SelectedItems.Count > 0);

			ActivateButton.Enabled = false;
			DeActivateButton.Enabled = false;
		}

		private void DeActivateButton_Click(object sender, System.EventArgs e)
		{
			changeRate ( false );
		}

		private void ActivateButton_Click(object sender, System.EventArgs e)
		{
			changeRate ( true );
		}

		/// <summary>
		/// Finds the rate in the cache and sets its active flag. It then sends the serialised rate,
		/// reloads the cache and rebuilds the list. The current default rate can be activated but
		/// not deactivated.
		/// </summary>
		private void changeRate ( bool pIsActive )
		{
			int rateNameID = getRateNameID();

			if ( rateNameID <= 0 )
			{
				System.Windows.Forms.MessageBox.Show ( this, "Please highlight a Rate !", "Semper", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand );
				return;
			}

			if ( SdlCache.RateNames != null )
			{
				for ( int i=0; i<SdlCache.RateNames.Length; i++ )
				{
					if ( SdlCache.RateNames[i].RateNameID == rateNameID )
					{
                        if (SdlCache.DefaultRateNameID == rateNameID)
                            if ( !pIsActive )
                            {
                                System.Windows.Forms.MessageBox.Show ( this, "Cannot deactivate the default rate !", "Semper", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand );
                                return;
                            }

						SdlCache.RateNames[i].IsActive = pIsActive;

                        // The rate object is sent as BinaryFormatter bytes. MemoryStream.ToArray
                        // still returns the data after Close.
                        System.IO.MemoryStream mstream = new System.IO.MemoryStream();
                        System.Runtime.Serialization.Formatters.Binary.BinaryFormatter formatter = new System.Runtime.Serialization.Formatters.Binary.BinaryFormatter();

						formatter.Serialize ( mstream, SdlCache.RateNames[i] );
						mstream.Close();

                        SdlDefault.AppConfig.LITE2WEB.UploadRateName(mstream.ToArray());
						break;
					}
				}
				// The cache is reloaded even when no cached rate matched the ID.
				SdlCache.ReloadRateNames();
			}

			loadRates();
		}

		/// <summary>
		/// Enables default, activate and deactivate only when exactly one month rate is selected
		/// and it is not the current default. A lone unselected item found by getRateNameID leaves
		/// them disabled.
		/// </summary>
		private void RateListView_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			ActivateButton.Enabled = false;
			DeActivateButton.Enabled = false;
            DefaultRateButton.Enabled = false;

			int rateNameID = getRateNameID();

			if ( rateNameID > 0 )
			{
				if ( SdlCache.RateNames != null )
				{
					foreach ( SdhRateName rateName in SdlCache.RateNames )
					{
						if ( rateName.IsMonthRate && rateName.RateNameID == rateNameID )
						{
                            if (SdlCache.DefaultRateNameID != rateNameID)
                            {
                                this.DefaultRateButton.Enabled = this.ActivateButton.Enabled = this.DeActivateButton.Enabled = (this.RateListView.SelectedItems.Count == 1);
                            }
						}
					}
				}
			}

		}

		private void SelectButton_Click(object sender, System.EventArgs e)
		{
			this.doSelection ( true );
		}

		private void DeSelectButton_Click(object sender, System.EventArgs e)
		{
			this.doSelection ( false );
		}

		/// <summary>
		/// Ticks or clears every item in whichever product list is visible. ProductListView is
		/// tried first.
		/// </summary>
		private void doSelection ( bool check )
		{
			if ( this.ProductListView.Visible )
			{
				for ( int i=0; i<ProductListView.Items.Count; i++ )
				{
					ProductListView.Items[i].Checked = check;
				}
			}
			else if ( this.ProductTypeListView.Visible )
			{
				for ( int i=0; i<ProductTypeListView.Items.Count; i++ )
				{
					ProductTypeListView.Items[i].Checked = check;
				}
			}
		}

		/// <summary>
		/// Only one of Activate and Deactivate is shown, to match the list being viewed: Activate
		/// for inactive rates, Deactivate for active ones.
		/// </summary>
		private void ViewDeletedCheckBox_CheckedChanged(object sender, System.EventArgs e)
		{
			if ( this.ViewDeletedCheckBox.Checked )
			{
				this.ActivateButton.Visible = true;
				this.DeActivateButton.Visible = false;
			}
			else
			{
				this.ActivateButton.Visible = false;
				this.DeActivateButton.Visible = true;
			}

			this.loadRates();
		}

        /// <summary>
        /// Makes the highlighted rate the venue default in the cache and on the server, then
        /// redraws the list so the new default is highlighted.
        /// </summary>
        private void ReserDefaultRateButton_Click(object sender, EventArgs e)
        {
            int rateNameID = this.getRateNameID();
            if (rateNameID <= 0)
            {
                System.Windows.Forms.MessageBox.Show(this, "Please highlight a Rate !", "Semper", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand);
                return;
            }

            // Clearing the box first re-enables it through its CheckedChanged handler, so "no
            // default" can be chosen again later.
            this.CustomRateDefaultCheckBox.Checked = false;
            
            SdlCache.DefaultRateNameID = rateNameID;
            SdlDefault.AppConfig.LITE2WEB.UpdateDefaultRatenameID(SdlDefault.AppConfig.ActiveVenue.VenueID, rateNameID);

            this.loadRates();
        }

		/// <summary>
		/// Ticking the box clears the venue default by setting it to -1, both locally and on the
		/// server. The box is then disabled so it cannot be ticked again while no default is set.
		/// </summary>
		private void CustomRateDefaultCheckBox_CheckedChanged(object sender, System.EventArgs e)
		{
            // The -1 test stops loadRates, which sets Checked to match the cached default, from
            // sending the change again.
            if (CustomRateDefaultCheckBox.Checked && SdlCache.DefaultRateNameID != -1)
            {
                this.CustomRateDefaultCheckBox.Enabled = false;
                SdlCache.DefaultRateNameID = -1;
                SdlDefault.AppConfig.LITE2WEB.UpdateDefaultRatenameID(SdlDefault.AppConfig.ActiveVenue.VenueID, -1);
                this.loadRates();
            }
            else
                this.CustomRateDefaultCheckBox.Enabled = true;
		}
	}
}
