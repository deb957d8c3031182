/*
 * Shows one transaction as a single editable row in a grid, writes the edited values back into
 * that transaction and sends it to a remote service. The constructor builds the table schema and
 * column styles, loads the row and binds the grid to a view that forbids adding or deleting rows.
 * On save, pending cell edits are committed, changeValues copies the row into the transaction, and
 * the transaction is serialized with BinaryFormatter and posted. If the post fails, the edited
 * fields are restored from a snapshot taken before the copy. A right-click menu and a button both
 * copy the current cell's value into the rows below it.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Data;
using System.Data.SqlClient;
using System.Runtime.Serialization.Formatters.Binary;
using System.IO;

using SdlDefault;
using SPMS2CRS;

namespace ElteZo
{
	public class SulEditTrans : System.Windows.Forms.Form
	{
		private System.Windows.Forms.DataGrid dataGrid;
		private System.Windows.Forms.Button CloseButton;
		private System.Windows.Forms.ContextMenu contextMenu;
		private System.Windows.Forms.MenuItem CopyMenuItem;
		private System.Windows.Forms.Button SaveButton;
		private System.Windows.Forms.Button buttonCopyDown;
		/// <summary>
		/// The transaction being edited; changeValues updates this same object in place, so the
		/// caller sees the edits.
		/// </summary>
		private SdlTransaction mTran = null;
		private System.Data.DataTable mDataTable = new DataTable();
		private System.Data.DataView mDataView = null;
		/// <summary>
		/// One table style holds all grid column styles; its MappingName is taken from the grid's
		/// DataMember, which is empty at that point.
		/// </summary>
		private System.Windows.Forms.DataGridTableStyle mTableStyle = new System.Windows.Forms.DataGridTableStyle();
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		public SulEditTrans(SdlTransaction pTran)
		{
			InitializeComponent();
    
			// mTran must be set before createGridColumns, because addStyles reads its payment and
			// expense type IDs to choose which columns to show.
			mTran = pTran;
			createGridColumns();

			dataGrid.DataSource = null;
			mDataTable.Rows.Clear();
			if (mTran != null)
			{
				// The values follow the column order set in createGridColumns: ID, two dates,
				// comments, quantity and a unit price formatted to two decimals.
				mDataTable.Rows.Add(new object[] {
													 pTran.TransactionID,
													 pTran.DateEffective, 
													 pTran.BankDate, 
													 pTran.Comments, 
													 pTran.Quantity, 
													 pTran.UnitPrice.ToString("0.00")});
			}

			dataGrid.DataSource = mDataTable;
			// The grid is bound to mDataView, which addStyles creates over mDataTable with
			// AllowNew and AllowDelete off, so the single row can be edited but not removed or
			// added to.
			dataGrid.SetDataBinding(mDataView, "");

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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SulEditTrans));
            this.dataGrid = new System.Windows.Forms.DataGrid();
            this.CloseButton = new System.Windows.Forms.Button();
            this.contextMenu = new System.Windows.Forms.ContextMenu();
            this.CopyMenuItem = new System.Windows.Forms.MenuItem();
            this.SaveButton = new System.Windows.Forms.Button();
            this.buttonCopyDown = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.dataGrid)).BeginInit();
            this.SuspendLayout();
            // 
            // dataGrid
            // 
            resources.ApplyResources(this.dataGrid, "dataGrid");
            this.dataGrid.CaptionVisible = false;
            this.dataGrid.DataMember = "";
            this.dataGrid.HeaderForeColor = System.Drawing.SystemColors.ControlText;
            this.dataGrid.Name = "dataGrid";
            this.dataGrid.MouseUp += new System.Windows.Forms.MouseEventHandler(this.dataGrid_MouseUp);
            // 
            // CloseButton
            // 
            resources.ApplyResources(this.CloseButton, "CloseButton");
            this.CloseButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.CloseButton.Name = "CloseButton";
            this.CloseButton.Click += new System.EventHandler(this.CloseButton_Click);
            // 
            // contextMenu
            // 
            this.contextMenu.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
            this.CopyMenuItem});
            // 
            // CopyMenuItem
            // 
            this.CopyMenuItem.Index = 0;
            resources.ApplyResources(this.CopyMenuItem, "CopyMenuItem");
            this.CopyMenuItem.Click += new System.EventHandler(this.CopyMenuItem_Click);
            // 
            // SaveButton
            // 
            resources.ApplyResources(this.SaveButton, "SaveButton");
            this.SaveButton.Name = "SaveButton";
            this.SaveButton.Click += new System.EventHandler(this.SaveButton_Click);
            // 
            // buttonCopyDown
            // 
            resources.ApplyResources(this.buttonCopyDown, "buttonCopyDown");
            this.buttonCopyDown.Name = "buttonCopyDown";
            this.buttonCopyDown.UseVisualStyleBackColor = true;
            this.buttonCopyDown.Click += new System.EventHandler(this.buttonCopyDown_Click);
            // 
            // SulEditTrans
            // 
            resources.ApplyResources(this, "$this");
            this.CancelButton = this.CloseButton;
            this.Controls.Add(this.buttonCopyDown);
            this.Controls.Add(this.SaveButton);
            this.Controls.Add(this.CloseButton);
            this.Controls.Add(this.dataGrid);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "SulEditTrans";
            this.ShowInTaskbar = false;
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            ((System.ComponentModel.ISupportInitialize)(this.dataGrid)).EndInit();
            this.ResumeLayout(false);

		}
		#endregion
		private void createGridColumns()
		{

			// The schema and styles are built only while the table has no columns, so a second
			// call adds no duplicate columns, styles or event handlers.
			if ( mDataTable.Columns.Count == 0)
			{
				mTableStyle.MappingName = dataGrid.DataMember;
				mDataTable.Columns.Add( new DataColumn("TranID",System.Type.GetType("System.Int32")));
				mDataTable.Columns.Add( new DataColumn("Effective Date",System.Type.GetType("System.DateTime")));
				mDataTable.Columns.Add( new DataColumn("Bank Date",System.Type.GetType("System.DateTime")));
				mDataTable.Columns.Add( new DataColumn("Description",System.Type.GetType("System.String")));
				mDataTable.Columns.Add( new DataColumn("Qty",System.Type.GetType("System.Int16")));
				mDataTable.Columns.Add( new DataColumn("Unit Price",System.Type.GetType("System.Decimal")));
				
				addStyles();
				// Add an event handler to be notified when the selected cell has changed.
				dataGrid.CurrentCellChanged += 
					new System.EventHandler(this.dataGrid_CurrentCellChanged);
			}
		}
		/// <summary>
		/// Hidden columns are given a width of 0 rather than being left out, so every table column
		/// still has a style.
		/// </summary>
		private void addStyles()
		{
			DataGridTextBoxColumn vColumn0 = new DataGridTextBoxColumn();
			vColumn0.MappingName = "TranID";
			vColumn0.Width = 0;
			vColumn0.ReadOnly = true;
			mTableStyle.GridColumnStyles.Add(vColumn0);

			SulDataGridDatePickerColumn vColumn2 = new SulDataGridDatePickerColumn();
			vColumn2.MappingName = "Effective Date";
			vColumn2.Width = 100;
			vColumn2.HeaderText = "Effective Date";
			vColumn2.ReadOnly = false;
			mTableStyle.GridColumnStyles.Add(vColumn2);

			vColumn2 = new SulDataGridDatePickerColumn();
			vColumn2.MappingName =  "Bank Date";
			// Bank Date is shown at width 100 only when PaymentTypeID is positive; otherwise it
			// has width 0 and an empty header.
			if(mTran.PaymentTypeID > 0)
			{
				vColumn2.Width = 100;
				vColumn2.HeaderText = "Bank Date";
			}
			else
			{
				vColumn2.Width = 0;
				vColumn2.HeaderText = "";
			}
			vColumn2.ReadOnly = false;
			mTableStyle.GridColumnStyles.Add(vColumn2);

			DataGridTextBoxColumn vColumn3 = new DataGridTextBoxColumn();
			vColumn3.MappingName = "Description";
			vColumn3.Width = 180;
			vColumn3.HeaderText = "Description";
			vColumn3.Alignment = HorizontalAlignment.Left;
			vColumn3.ReadOnly = false;
			mTableStyle.GridColumnStyles.Add(vColumn3);

			DataGridTextBoxColumn vColumn4 = new DataGridTextBoxColumn();
			vColumn4.MappingName = "Qty";
			// Qty is hidden when the transaction has a positive payment or expense type, and is
			// shown at width 45 otherwise.
			if(mTran.PaymentTypeID >0 || mTran.ExpenseTypeID > 0)
			{
				vColumn4.Width = 0;
				vColumn4.HeaderText = "";
			}
			else
			{
				vColumn4.Width = 45;
				vColumn4.HeaderText = "Qty";
			}
			vColumn4.Alignment = HorizontalAlignment.Center;
			vColumn4.ReadOnly = false;
			mTableStyle.GridColumnStyles.Add(vColumn4);

			DataGridTextBoxColumn vColumn5 = new DataGridTextBoxColumn();
			vColumn5.MappingName = "Unit Price";
			vColumn5.Width = 90;
			vColumn5.HeaderText = "Unit Price";
			vColumn5.Alignment = HorizontalAlignment.Center;
			vColumn5.ReadOnly = false;
			mTableStyle.GridColumnStyles.Add(vColumn5);

			dataGrid.TableStyles.Add(mTableStyle);
			mDataView = new DataView(mDataTable);

			mDataView.AllowDelete = false;
			mDataView.AllowNew = false;
		}
		/// <summary>
		/// Acts only when the current cell's column number is 6; it then writes the row's first six
		/// values back into the same row through ItemArray.
		/// </summary>
		private void dataGrid_CurrentCellChanged(object sender, System.EventArgs e)
		{
			DataGrid vGrid = (DataGrid)sender;
			object[] vValues = new object[mDataTable.Columns.Count];
			int vRowIndex = vGrid.CurrentCell.RowNumber;

			if (vGrid.CurrentCell.ColumnNumber != 6)
				return;

			vValues[0] = mDataTable.Rows[vRowIndex].ItemArray[0];
			vValues[1] = mDataTable.Rows[vRowIndex].ItemArray[1];
			vValues[2] = mDataTable.Rows[vRowIndex].ItemArray[2];
			vValues[3] = mDataTable.Rows[vRowIndex].ItemArray[3];
			vValues[4] = mDataTable.Rows[vRowIndex].ItemArray[4];
			vValues[5] = mDataTable.Rows[vRowIndex].ItemArray[5];
			
			mDataTable.Rows[vRowIndex].ItemArray = vValues;
		}
		private void CloseButton_Click(object sender, System.EventArgs e)
		{
			DialogResult = DialogResult.Cancel;
			Close();
		}

		/// <summary>
		/// A click on a cell first makes that cell current, so the copy-down action that follows
		/// uses the clicked cell.
		/// </summary>
		private void dataGrid_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			DataGrid.HitTestInfo hitInfo;
			DataGrid dg = (DataGrid)sender;

			hitInfo = dg.HitTest(e.X,e.Y);

			if (hitInfo.Type == DataGrid.HitTestType.Cell)
			{
				dataGrid.CurrentCell = new DataGridCell(hitInfo.Row,hitInfo.Column);
				if (e.Button == MouseButtons.Right)
				{
					contextMenu.Show(dataGrid,new Point(e.X,e.Y));
				}
			}
		}

		private void CopyMenuItem_Click(object sender, System.EventArgs e)
		{
			// The menu item reuses the button's Click handler, so both routes run the same
			// CopyDown.
			buttonCopyDown.PerformClick();
		}
		/// <summary>
		/// Returns the value at column col of row row, or null when the table is empty or row is
		/// outside the range of existing rows.
		/// </summary>
		private object getRowVal(int col, int row)
		{
			object rowValue = null;
			if(mDataTable != null)
			{
				if (mDataTable.Rows.Count > 0)
				{
					for (int i = 0; i < mDataTable.Rows.Count; i++)
					{
						if (i == row)
						{
							rowValue = mDataTable.Rows[row].ItemArray[col];
						}
					}
				}
			}
			return rowValue;
		}
		private void SaveButton_Click(object sender, System.EventArgs e)
		{
			// EndEdit is called on every column style for the current row, so a value still being
			// typed is committed to the table before it is read.
			foreach (DataGridColumnStyle col in dataGrid.TableStyles[0].GridColumnStyles)
			{
				dataGrid.EndEdit(col, dataGrid.CurrentRowIndex, false);
			}

			if(mDataTable != null)
			{
				if (mDataTable.Rows.Count > 0)
				{
					// Saving happens only when the first row has a transaction ID; if changeValues
					// reports no change, nothing is sent and the dialog stays open.
					if(mDataTable.Rows[0].ItemArray[0] != DBNull.Value)
					{
						MemoryStream vSnapStream = new MemoryStream();
						// The transaction is serialized before changeValues alters it, so its
						// earlier field values can be read back if the service call fails.
						new BinaryFormatter().Serialize(vSnapStream,mTran);
						if(changeValues(mDataTable.Rows[0].ItemArray))
						{
							SulWaitDiag vWait = new SulWaitDiag("Saving Changes","Saving");

							Cursor = Cursors.WaitCursor;
							MemoryStream memStream = new MemoryStream();
							BinaryFormatter bFormatter = new BinaryFormatter();
							bFormatter.Serialize(memStream,mTran);
							byte[] vTran = memStream.ToArray();
							memStream.Close();

							// The whole transaction is sent as serialized bytes, together with a
							// fixed description and the active user's ID; a true result closes the
							// dialog with OK.
							if(AppConfig.LITE2WEB.EditTransaction("Transaction edited",SdlCache.ActiveUser.UserID,vTran))
							{
								vWait.kill();
								Cursor = Cursors.Default;

								DialogResult = DialogResult.OK;
								Close();
							}
							else
							{
								// The stream is rewound before it is deserialized; only quantity,
								// both dates, comments and amount are copied back, because these
								// are the fields changeValues sets.
								vSnapStream.Position = 0;
								SdlTransaction vOld = (SdlTransaction)new BinaryFormatter().Deserialize(vSnapStream);
								mTran.Quantity = vOld.Quantity;
								mTran.DateEffective = vOld.DateEffective;
								mTran.BankDate = vOld.BankDate;
								mTran.Comments = vOld.Comments;
								mTran.Amount = vOld.Amount;
								vWait.kill();
								Cursor = Cursors.Default;
							}
						}
					}
				}
			}
			else
			{
				DialogResult = DialogResult.OK;
				Close();
			}
		}
		/// <summary>
		/// Returns false only when both dates, comments and quantity match the transaction and
		/// Amount equals unit price times quantity. Otherwise it writes the row into mTran and
		/// returns true, and it also returns true when mTran is null.
		/// </summary>
		private bool changeValues(object[] pTran)
		{
			Cursor = Cursors.WaitCursor;
			if( mTran != null)
			{
				DateTime dDateEffective = System.Convert.ToDateTime(pTran.GetValue(1));
				DateTime dBankDate = System.Convert.ToDateTime(pTran.GetValue(2));
				string sComments = System.Convert.ToString(pTran.GetValue(3));

				decimal dUnitPrice;
				// A DBNull or empty unit price is taken as 0, and a DBNull or empty quantity as 1.
				if(pTran.GetValue(5) != DBNull.Value && (System.Convert.ToString(pTran.GetValue(5)) != ""))
					dUnitPrice = System.Convert.ToDecimal(pTran.GetValue(5));
				else
					dUnitPrice = new decimal(0);

				Int16 iQty;
				if(pTran.GetValue(4) != DBNull.Value && (System.Convert.ToString(pTran.GetValue(4)) != ""))
					iQty = System.Convert.ToInt16(pTran.GetValue(4));
				else
					iQty = 1;

				if(mTran.DateEffective == dDateEffective && mTran.BankDate == dBankDate && mTran.Comments == sComments
					&& mTran.Amount == dUnitPrice*iQty && mTran.Quantity == iQty)
				{
					Cursor = Cursors.Default;
					return false;
				}
				else
				{
					mTran.Quantity = iQty;

					mTran.DateEffective = dDateEffective;
					mTran.BankDate = dBankDate;
					mTran.Comments = sComments;

					if(pTran.GetValue(5) != DBNull.Value && (System.Convert.ToString(pTran.GetValue(5)) != ""))
					{
						// The new amount keeps the sign of the old one. For example, an old amount
						// of -50 with unit price 20 and quantity 3 gives 60, which is then flipped
						// to -60.
						bool pNeg = (mTran.Amount < 0);
						mTran.Amount = dUnitPrice * iQty;
						if(pNeg && mTran.Amount >0)
							mTran.Amount *= -1;
						else if (!pNeg && mTran.Amount <0)
							mTran.Amount *= -1;
					}
					else
					{
						mTran.Amount = 0;
					}
				}
			}
			Cursor = Cursors.Default;
			return true;
		}

		private void buttonCopyDown_Click(object sender, EventArgs e)
		{
			CopyDown();
		}

		/// <summary>
		/// Writes the current cell's value into the same column of the current row and of every row
		/// after it, leaving the other columns unchanged; with a single row, only that row is
		/// rewritten.
		/// </summary>
		private void CopyDown()
		{
			int currentRowNumber = 0;
			int currentColNumber = 0;
			currentRowNumber = dataGrid.CurrentCell.RowNumber;
			currentColNumber = dataGrid.CurrentCell.ColumnNumber;
			object rowValue = getRowVal(currentColNumber, currentRowNumber);

			if(mDataTable != null)
			{
				if (mDataTable.Rows.Count > 0)
				{
					for (int i = 0; i < mDataTable.Rows.Count; i++)
					{
						if (i >= currentRowNumber)
						{
							object[] vValues = new object[mDataTable.Columns.Count];
							for (int j = 0; j < mDataTable.Columns.Count; j++)
							{
								if (j == currentColNumber)
								{
									vValues[currentColNumber] = rowValue;
								}
								else
								{
									vValues[j] = mDataTable.Rows[i].ItemArray[j];
								}
							}
							mDataTable.Rows[i].ItemArray = vValues;
						}
					}
				}
			}
		}
	}
}
