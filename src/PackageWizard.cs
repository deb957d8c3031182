/*
 * Runs a step-by-step dialog for adding a monthly package rate or changing an existing one,
 * showing one group of controls per step. doStep moves mStep by one, hides and disables every step
 * control, then shows what the new step needs. Steps that don't apply call doStep again in the
 * same direction to skip themselves. Step 1 picks add or change, step 2 lists packages from
 * SdlCache, step 3 picks products, steps 4 and 5 pass the choices to SulMonthRates, and moving
 * past step 5 saves through it. Package activation and the venue default go straight to
 * AppConfig.LITE2WEB, and then the rate list is rebuilt.
 */
using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using System.Collections;
using System.Collections.Generic;
using System.Runtime.Serialization.Formatters.Binary;
using SPMS2CRS;
using SdlDefault;

namespace ElteZo
{
	public class PackageWizard : System.Windows.Forms.Form
	{
		/// <summary>
		/// Passed to doStep: Back decrements mStep and Forward increments it.
		/// </summary>
		enum StepDirection : int
		{
			Back,
			Forward
		}

		/// <summary>
		/// Current step; 0 only until the constructor's first doStep, then steps 1 to 5 are shown.
		/// </summary>
		private int mStep = 0;
		/// <summary>
		/// Step held before the latest move, read by steps 2 to 5 to tell whether they were reached
		/// going forward or coming back.
		/// </summary>
		private int mPrevStep = 0;
		/// <summary>
		/// Reaching this step triggers doFinish instead of showing controls.
		/// </summary>
		private int mLastStep = 6;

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
		private System.Windows.Forms.ListView ProductListView;
		private System.Windows.Forms.ColumnHeader columnHeader1;
		private System.Windows.Forms.ColumnHeader columnHeader2;
		private System.Windows.Forms.Button ActivateButton;
		private System.Windows.Forms.Button DeActivateButton;
		private System.Windows.Forms.Label SelectedTextLabel;
		private System.Windows.Forms.Label EditTextLabel;
		private System.Windows.Forms.Button DeSelectButton;
		private System.Windows.Forms.Button SelectButton;
		private System.Windows.Forms.CheckBox ViewDeletedCheckBox;
		private System.Windows.Forms.Button ReserDefaultRateButton;

		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		public PackageWizard()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();

			// Set before positioning because getLeft and getTop read this.Width and this.Height.
			this.Size = new System.Drawing.Size(705, 558);
			RateListView.Location = new System.Drawing.Point(getLeft(RateListView.Width), getTop(RateListView.Height));
			OptionGroupBox.Location = new System.Drawing.Point(getLeft(OptionGroupBox.Width), getTop(OptionGroupBox.Height));
			// Uses RateListView's size, so both lists share the same top-left point.
			ProductListView.Location = new System.Drawing.Point(getLeft(RateListView.Width), getTop(RateListView.Height));

			// Both radio buttons sit in OptionGroupBox, so checking Change unchecks Add, which the
			// designer had checked.
			ChangeRadioButton.Checked = true;
			// Moves from step 0 to step 1, showing the option group.
			doStep(PackageWizard.StepDirection.Forward);
		}

		//returns the correct left position for the control
		private int getLeft(int pWidth)
		{
			// Centres horizontally: a form width of 705 and a control width of 400 give 352 - 200
			// = 152.
			return this.Width / 2 - pWidth / 2;
		}

		//returns the correct top position for the control
		private int getTop(int pHeight)
		{
			// Reduces to CloseButton.Top / 2 - pHeight / 2, centring the control above the Close
			// button; with Top at 480 and height 300 this gives 240 - 150 = 90.
			return (this.Height - (this.Height - CloseButton.Top)) / 2 - pHeight / 2;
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
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PackageWizard));
			this.NextButton = new System.Windows.Forms.Button();
			this.BackButton = new System.Windows.Forms.Button();
			this.CloseButton = new System.Windows.Forms.Button();
			this.OptionGroupBox = new System.Windows.Forms.GroupBox();
			this.ChangeRadioButton = new System.Windows.Forms.RadioButton();
			this.AddRadioButton = new System.Windows.Forms.RadioButton();
			this.RateListView = new System.Windows.Forms.ListView();
			this.PeriodName = new System.Windows.Forms.ColumnHeader();
			this.PeriodDescription = new System.Windows.Forms.ColumnHeader();
			this.ProductListView = new System.Windows.Forms.ListView();
			this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
			this.columnHeader2 = new System.Windows.Forms.ColumnHeader();
			this.ActivateButton = new System.Windows.Forms.Button();
			this.DeActivateButton = new System.Windows.Forms.Button();
			this.SelectedTextLabel = new System.Windows.Forms.Label();
			this.EditTextLabel = new System.Windows.Forms.Label();
			this.DeSelectButton = new System.Windows.Forms.Button();
			this.SelectButton = new System.Windows.Forms.Button();
			this.ViewDeletedCheckBox = new System.Windows.Forms.CheckBox();
			this.ReserDefaultRateButton = new System.Windows.Forms.Button();
			this.SulMonthRates = new SulMonthRates();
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
			// ActivateButton
			// 
			resources.ApplyResources(this.ActivateButton, "ActivateButton");
			this.ActivateButton.Name = "ActivateButton";
			this.ActivateButton.Click += new System.EventHandler(this.ActivateButton_Click);
			// 
			// DeActivateButton
			// 
			resources.ApplyResources(this.DeActivateButton, "DeActivateButton");
			this.DeActivateButton.Name = "DeActivateButton";
			this.DeActivateButton.Click += new System.EventHandler(this.DeActivateButton_Click);
			// 
			// SelectedTextLabel
			// 
			resources.ApplyResources(this.SelectedTextLabel, "SelectedTextLabel");
			this.SelectedTextLabel.Name = "SelectedTextLabel";
			// 
			// EditTextLabel
			// 
			resources.ApplyResources(this.EditTextLabel, "EditTextLabel");
			this.EditTextLabel.Name = "EditTextLabel";
			// 
			// DeSelectButton
			// 
			resources.ApplyResources(this.DeSelectButton, "DeSelectButton");
			this.DeSelectButton.Name = "DeSelectButton";
			this.DeSelectButton.Click += new System.EventHandler(this.DeSelectButton_Click);
			// 
			// SelectButton
			// 
			resources.ApplyResources(this.SelectButton, "SelectButton");
			this.SelectButton.Name = "SelectButton";
			this.SelectButton.Click += new System.EventHandler(this.SelectButton_Click);
			// 
			// ViewDeletedCheckBox
			// 
			resources.ApplyResources(this.ViewDeletedCheckBox, "ViewDeletedCheckBox");
			this.ViewDeletedCheckBox.ForeColor = System.Drawing.Color.Red;
			this.ViewDeletedCheckBox.Name = "ViewDeletedCheckBox";
			this.ViewDeletedCheckBox.UseVisualStyleBackColor = true;
			this.ViewDeletedCheckBox.CheckedChanged += new System.EventHandler(this.ViewDeletedCheckBox_CheckedChanged);
			// 
			// ReserDefaultRateButton
			// 
			resources.ApplyResources(this.ReserDefaultRateButton, "ReserDefaultRateButton");
			this.ReserDefaultRateButton.Name = "ReserDefaultRateButton";
			this.ReserDefaultRateButton.Click += new System.EventHandler(this.ReserDefaultRateButton_Click);
			// 
			// SulMonthRates
			// 
			resources.ApplyResources(this.SulMonthRates, "SulMonthRates");
			this.SulMonthRates.MinimumSize = new System.Drawing.Size(690, 290);
			this.SulMonthRates.Name = "SulMonthRates";
			// 
			// PackageWizard
			// 
			resources.ApplyResources(this, "$this");
			this.Controls.Add(this.ReserDefaultRateButton);
			this.Controls.Add(this.ViewDeletedCheckBox);
			this.Controls.Add(this.SelectButton);
			this.Controls.Add(this.EditTextLabel);
			this.Controls.Add(this.SelectedTextLabel);
			this.Controls.Add(this.ActivateButton);
			this.Controls.Add(this.DeActivateButton);
			this.Controls.Add(this.SulMonthRates);
			this.Controls.Add(this.RateListView);
			this.Controls.Add(this.OptionGroupBox);
			this.Controls.Add(this.CloseButton);
			this.Controls.Add(this.BackButton);
			this.Controls.Add(this.NextButton);
			this.Controls.Add(this.DeSelectButton);
			this.Controls.Add(this.ProductListView);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
			this.Name = "PackageWizard";
			this.ShowInTaskbar = false;
			this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
			this.OptionGroupBox.ResumeLayout(false);
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion

		private void CloseButton_Click(object sender, System.EventArgs e)
		{
			// From step 5 onwards the user must confirm; earlier steps close at once.
			if (mStep >= mLastStep - 1)
			{
				DialogResult dr = MessageBox.Show(this, "Do you wish to quit the wizard now ?\n\nYour changes won't be saved if you do.", "Semper", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
				if (dr == DialogResult.Yes)
				{
					Close();
				}
			}
			else
			{
				Close();
			}
		}

		private void BackButton_Click(object sender, System.EventArgs e)
		{
			doStep(PackageWizard.StepDirection.Back);
		}

		private void NextButton_Click(object sender, System.EventArgs e)
		{
			doStep(PackageWizard.StepDirection.Forward);
		}

		private void doStep(PackageWizard.StepDirection stepDirection)
		{
			// Recorded before the move so the entered step knows where it came from, including
			// inside the recursive skipping calls.
			mPrevStep = mStep;

			if (stepDirection == PackageWizard.StepDirection.Forward)
			{
				mStep++;
			}
			else
			{
				mStep--;
			}

			// If doFinish returns false, the wizard returns to step 5 with mPrevStep equal to
			// mLastStep.
			if (mStep >= mLastStep)
			{
				if (!doFinish())
				{
					doStep(PackageWizard.StepDirection.Back);
				}
			}
			else
			{
				// Every step starts blank, and each case turns on only what it needs.
				NextButton.Text = "Next >";

				BackButton.Enabled = false;
				NextButton.Enabled = false;

				OptionGroupBox.Visible = false;
				RateListView.Visible = false;
				SulMonthRates.Visible = false;
				DeActivateButton.Visible = false;
				ActivateButton.Visible = false;
				ViewDeletedCheckBox.Visible = false;
				ReserDefaultRateButton.Visible = false;
				SelectButton.Visible = false;
				DeSelectButton.Visible = false;
				DeActivateButton.Enabled = false;
				ActivateButton.Enabled = false;
				ReserDefaultRateButton.Enabled = false;

				ProductListView.Visible = false;
				EditTextLabel.Visible = false;
				SelectedTextLabel.Visible = false;

				switch (mStep)
				{
					case 1:
					{
						NextButton.Enabled = true;
						OptionGroupBox.Visible = true;
						break;
					}
					case 2:
					{
						// Adding has no existing package to pick, so this step is skipped: back to
						// step 1 when coming from step 3, otherwise on to step 3. The nested call
						// draws the target step.
						if (AddRadioButton.Checked)
						{
							if (mPrevStep == 3)
							{
								doStep(PackageWizard.StepDirection.Back);
							}
							else
							{
								doStep(PackageWizard.StepDirection.Forward);
							}
							break;
						}

						loadRates();

						RateListView.Visible = true;
						ReserDefaultRateButton.Visible = true;
						ViewDeletedCheckBox.Visible = true;
						// If the box was ticked, clearing it raises CheckedChanged, which swaps
						// the activate buttons and loads the active packages again.
						ViewDeletedCheckBox.Checked = false;
						DeActivateButton.Visible = true;

						NextButton.Enabled = true;
						BackButton.Enabled = true;

						break;
					}
					case 3:
					{
						if (ChangeRadioButton.Checked)
						{
							// Without a resolved package the wizard returns to step 2, which is
							// drawn before the message appears.
							if (getRateNameID() <= 0)
							{
								doStep(PackageWizard.StepDirection.Back);
								MessageBox.Show(this, "Please highlight a Package !", " Semper", MessageBoxButtons.OK, MessageBoxIcon.Hand);
								break;
							}

							EditTextLabel.Visible = true;
						}

						// Only arrival from steps 1 or 2 initialises the rate control and rebuilds
						// the list (with ID -1 in add mode); returning from step 4 keeps the
						// user's ticks.
						if (mPrevStep < 3)
						{
							SulMonthRates.initialise(getRateNameID(), true);
							loadProducts();
						}

						if (ChangeRadioButton.Checked)
						{
							EditTextLabel.Visible = true;
							EditTextLabel.Text = "NOTE: If you change an existing package, and de-select a product, it will be removed from the package";
						}

						SelectedTextLabel.Visible = true;
						SelectedTextLabel.Text = "NOTE: Only products selected will be included in the package. Products de-selected are removed from the package";

						NextButton.Enabled = true;
						BackButton.Enabled = true;

						ProductListView.Visible = true;
						SelectButton.Visible = true;
						DeSelectButton.Visible = true;

						break;
					}
					case 4:
					{
						if (ProductListView.CheckedItems.Count <= 0)
						{
							// mPrevStep becomes 4, so step 3 keeps the product list as it is.
							doStep(PackageWizard.StepDirection.Back);
							MessageBox.Show(this, "Select at least one product !", "Semper", MessageBoxButtons.OK, MessageBoxIcon.Hand);
							break;
						}

						// Every room type is registered with 2 and each ticked product with 0,
						// using the ID in the item's Tag; unticked IDs follow as one list.
						for (int i = 0; i < SdlCache.RoomTypes.Length; i++)
						{
							SulMonthRates.addProductType(SdlCache.RoomTypes[i].ProductTypeID, 2);
						}

						for (int i = 0; i < ProductListView.CheckedItems.Count; i++)
						{
							SulMonthRates.addProduct((int)ProductListView.CheckedItems[i].Tag, 0);
						}

						List<int> unselectedProducts = new List<int>();
						for (int i = 0; i < ProductListView.Items.Count; ++i)
						{
							if (!ProductListView.Items[i].Checked)
								unselectedProducts.Add((int)ProductListView.Items[i].Tag);
						}
						SulMonthRates.UpdateSelectedRateVals(unselectedProducts);
				
						// Returning from step 5 only switches the view; arriving from step 3 loads
						// the data.
						if (mPrevStep == 5)
						{
							SulMonthRates.changeView(true);
						}
						else
						{
							SulMonthRates.loadData();
						}

						if (ProductListView.CheckedItems.Count <= 0)
						{
							NextButton.Text = "Finish";
						}

						SulMonthRates.Visible = true;
						NextButton.Enabled = true;
						BackButton.Enabled = true;

						break;
					}
					case 5:
					{
						// With nothing ticked the step is skipped in the direction it was reached:
						// back to step 4 after a failed save, otherwise on to doFinish.
						if (ProductListView.CheckedItems.Count <= 0)
						{
							if (mPrevStep == mLastStep)
							{
								doStep(PackageWizard.StepDirection.Back);
							}
							else
							{
								doStep(PackageWizard.StepDirection.Forward);
							}
						}
						else
						{
							SulMonthRates.changeView(false);
							SulMonthRates.Visible = true;
							NextButton.Text = "Finish";
							NextButton.Enabled = true;
							BackButton.Enabled = true;
						}
						break;
					}
				}
			}
		}

		private bool doFinish()
		{
			bool selectedSomething = false;

			// Save's result decides both outcomes: true closes the form, false makes doStep return
			// to step 5.
			selectedSomething = SulMonthRates.Save();

			if (selectedSomething)
			{
				Close();
			}

			return selectedSomething;
		}

        private int getRateNameID()
        {
            // Add mode gives -1; otherwise the highlighted item's Tag, or the only item's Tag when
            // a single package is listed but not highlighted; else -1.
            int rateNameID = -1;

            if (AddRadioButton.Checked)
            {
                return -1;
            }
            else
            {
                if (RateListView.SelectedItems.Count == 1)
                {
                    rateNameID = (int)RateListView.SelectedItems[0].Tag;
                }
                else if (RateListView.Items.Count == 1)
                {
                    rateNameID = (int)RateListView.Items[0].Tag;
                }
            }

            return rateNameID;
        }

        private void loadRates()
        {
            RateListView.BeginUpdate();
            RateListView.Items.Clear();

            if (SdlCache.RateNames != null)
            {
                foreach (SPMS2CRS.SdhRateName rn in SdlCache.RateNames)
                {
                    // Keeps month-rate packages only, inactive ones while ViewDeletedCheckBox is
                    // ticked and active ones otherwise.
                    if (!rn.IsMonthRate) continue;

                    if (!rn.IsPackage) continue;

                    if (ViewDeletedCheckBox.Checked && rn.IsActive) continue;

                    if (!ViewDeletedCheckBox.Checked && !rn.IsActive) continue;

                    ListViewItem lvi = new ListViewItem(rn.Name);
                    lvi.SubItems.Add(rn.Description);
                    lvi.Tag = rn.RateNameID;

                    ReserDefaultRateButton.Enabled = false;

                    if (rn.RateNameID == SdlCache.DefaultRateNameID)
                    {
                        lvi.Text = lvi.Text + " (Venue Default)";
                        lvi.BackColor = Color.LightSalmon;
                        lvi.ForeColor = Color.White;
                        lvi.Font = new Font(FontFamily.GenericSansSerif, 8, FontStyle.Bold);
                    }
                    else if (!rn.IsActive)
                    {
                        lvi.ForeColor = Color.Red;
                    }
                    
                    RateListView.Items.Add(lvi);
                }
            }

            RateListView.EndUpdate();

            ReserDefaultRateButton.Enabled = (RateListView.SelectedItems.Count > 0);
            ActivateButton.Enabled = false;
            DeActivateButton.Enabled = false;
        }
		
		public void loadProducts()
		{
			ListViewItem lvi;

			// IDs of products in the rate given to SulMonthRates.initialise, used to pre-tick
			// items in change mode.
			ArrayList products = SulMonthRates.GetProducts();

			ProductListView.BeginUpdate();
			ProductListView.Items.Clear();

			if(SdlCache.Products != null)
			{
				foreach(SPMS2CRS.SdlProduct p in SdlCache.Products)
				{	
					lvi = new ListViewItem(p.Code);
					lvi.SubItems.Add(p.Description);
					lvi.Tag = p.ProductID;

					// In add mode no product starts ticked; in change mode each is ticked when its
					// ID is found by a linear scan of products.
					if (ChangeRadioButton.Checked)
					{
						for (int j=0;j<products.Count;j++)
						{
							if ((int)products[j] == p.ProductID)
							{
								lvi.Checked = true;
								break;
							}
						}
					}

					ProductListView.Items.Add(lvi);

				}
			}
			SdlDefault.SulListViewSorterClass.SortListView(ProductListView);
			ProductListView.EndUpdate();
		}

		private void RateListView_SelectedIndexChanged(object sender, EventArgs e)
		{
			// All three start disabled and are enabled only for a highlighted month rate that
			// isn't the venue default, so the default can't be deactivated or reset here.
			ActivateButton.Enabled = false;
			DeActivateButton.Enabled = false;
			ReserDefaultRateButton.Enabled = false;
			int rateNameID = getRateNameID();
			if (rateNameID > 0)
			{
				if (SdlCache.RateNames != null)
				{
					foreach(SPMS2CRS.SdhRateName rn in SdlCache.RateNames)
					{
						if (rn.IsMonthRate && (rn.RateNameID == rateNameID))
						{
							if (SdlCache.DefaultRateNameID != rateNameID)
							{
								ReserDefaultRateButton.Enabled = ActivateButton.Enabled = DeActivateButton.Enabled = (RateListView.SelectedItems.Count == 1);
							}
						}
					}
				}
			}
		}

		private void ActivateButton_Click(object sender, System.EventArgs e)
		{
			changeRate(true);
		}

		private void DeActivateButton_Click(object sender, System.EventArgs e)
		{
			changeRate(false);
		}

		private void changeRate(bool pIsActive)
		{
			int rateNameID = getRateNameID();

			if (rateNameID <= 0)
			{
				MessageBox.Show(this, "Please highlight a Package !", "Semper", MessageBoxButtons.OK, MessageBoxIcon.Hand);
				return;
			}

			if (SdlCache.RateNames != null)
			{
				for (int i=0;i<SdlCache.RateNames.Length;i++)
				{
					if (SdlCache.RateNames[i].RateNameID == rateNameID)
					{
						// The venue default may be activated but never deactivated.
						if (SdlCache.DefaultRateNameID == rateNameID)
						{
							if (pIsActive == false)
							{
								MessageBox.Show(this, "Cannot De-active the default rate !", "Semper", MessageBoxButtons.OK, MessageBoxIcon.Hand);
								return;
							}
						}

						// The cache is changed before serialising and uploading, so if either
						// throws the cached flag is already set.
						SdlCache.RateNames[i].IsActive = pIsActive;

						MemoryStream stream = new MemoryStream();
						BinaryFormatter formatter = new BinaryFormatter();
						// The whole SdhRateName is serialised and sent as bytes;
						// MemoryStream.ToArray still returns them after Close.
						formatter.Serialize(stream, SdlCache.RateNames[i]);
						stream.Close();

						AppConfig.LITE2WEB.UploadRateName(stream.ToArray());
						break;
					}
				}
			}

			// Reloading drops the changed package from the current view, which lists only active
			// or only inactive packages.
			loadRates();
		}

		private void SelectButton_Click(object sender, System.EventArgs e)
		{
			doSelection(true);
		}

		private void DeSelectButton_Click(object sender, System.EventArgs e)
		{
			doSelection(false);
		}

		private void doSelection(bool check)
		{
			// Acts only while the product list is shown on step 3.
			if (ProductListView.Visible)
			{
				for (int i=0 ; i < ProductListView.Items.Count ; i++)
				{
					ProductListView.Items[i].Checked = check;
				}
			}
		}

		private void ViewDeletedCheckBox_CheckedChanged(object sender, EventArgs e)
		{
			// The deleted view offers only Activate and the active view only Deactivate.
			if (ViewDeletedCheckBox.Checked)
			{
				ActivateButton.Visible = true;
				DeActivateButton.Visible = false;
			}
			else
			{
				ActivateButton.Visible = false;
				DeActivateButton.Visible = true;
			}

			loadRates();
		}

		private void ReserDefaultRateButton_Click(object sender, EventArgs e)
		{
			int rateNameID = getRateNameID();

			if (rateNameID <= 0)
			{
				MessageBox.Show(this, "Please highlight a Rate !", "Semper", MessageBoxButtons.OK, MessageBoxIcon.Hand);
				return;
			}

			// Both the cache and the server get the new default for the active venue before the
			// list is redrawn.
			SdlCache.DefaultRateNameID = rateNameID;
			AppConfig.LITE2WEB.UpdateDefaultRatenameID(AppConfig.ActiveVenue.VenueID, rateNameID);

			loadRates();
		}
	}
}
