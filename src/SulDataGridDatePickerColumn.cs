namespace ElteZo
{
	using System;
	using System.Windows.Forms;
	using System.Drawing;
	using System.Data.SqlTypes;

	public class SulDataGridDatePickerColumn : DataGridColumnStyle 
	{
		private bool isEditing; //variable to hold if is editing mode or not
		public DateTimePicker mDatePicker = new DateTimePicker(); // our DateTimePicker instance

        private bool mIsTime = false;

        public SulDataGridDatePickerColumn(bool pIsTime)
		{

            mIsTime = pIsTime;
            // Time mode shows only hours and minutes with a spin control instead of a calendar.
            if (pIsTime)
            {
                mDatePicker.Format = DateTimePickerFormat.Custom;
                mDatePicker.CustomFormat = "HH:mm";
                mDatePicker.ShowUpDown = true;
            }
			mDatePicker.Visible = false;
		}

        public SulDataGridDatePickerColumn()
		{
			mDatePicker.Visible = false;  // i don't want it to be viewed
		}

		#region - - - - - DataGridColumnStyle overrides & custom methods

		protected override void Abort(int rowNum)
		{
			isEditing = false; //not editing anymore                                                           
			mDatePicker.ValueChanged -= new EventHandler(TimePickerValueChanged);                                                             
			Invalidate();
		}

		protected override bool Commit(CurrencyManager dataSource, int rowNum) 
		{
			//hide the DateTimePicker and stop listening to its changes
			mDatePicker.Bounds = Rectangle.Empty;
            // Removing a fresh delegate for the same method on this instance drops the one added
            // in Edit; without this each Edit would stack another handler.
            mDatePicker.ValueChanged -= new EventHandler(TimePickerValueChanged); 

			//nothing to commit when not editing
			if (!isEditing) return true;  

			//make isEditing = false , editing ended
			isEditing = false;                                                        
			
			try 
			{
                if (mIsTime)
                {
                    // In time mode the "HH:mm" text is stored as a string, not as a DateTime.
                    String Tim = mDatePicker.Text;
                    this.SetColumnValueAtRow(dataSource, rowNum, Tim);
                }
                else
                {
                    DateTime Dt = mDatePicker.Value;
                    this.SetColumnValueAtRow(dataSource, rowNum, Dt);
                }
			}                                                       
			catch (Exception) 
			{
				// Abort clears the flag and handler; returning false reports the failed write to
				// the grid.
				Abort(rowNum);
				return false;
			}

			//Invalidate
			Invalidate();

			return true;
		}

		/// <summary>
        /// called when the cell is edited
		/// </summary>
		/// <param name="source">CurrencyManager</param>
		/// <param name="rowNum">Row Number that you are editing</param>
		/// <param name="bounds">cell boundary</param>
		/// <param name="readOnly">is readonly or not</param>
		/// <param name="instantText">instant text</param>
		/// <param name="cellIsVisible">cell is visible or not</param>
		protected override void Edit(CurrencyManager source, int rowNum, Rectangle bounds, bool readOnly, string instantText, bool cellIsVisible) 
		{
			//Get actual date and its short time representation
            DateTime DtActual = (DateTime)this.GetColumnValueAtRow(source, rowNum);
			// The cell value must be a DateTime; the cast throws for any other value.
			String strActual = DtActual.ToShortTimeString();                                              

			//analize if cell is visible
            if (cellIsVisible)
            {
                // Inset 2 pixels on every side: a 100x20 cell gives a 96x16 picker at (X+2, Y+2).
                mDatePicker.Bounds = new Rectangle(bounds.X + 2, bounds.Y + 2,
                    bounds.Width - 4, bounds.Height - 4);
                if (mIsTime)
                    mDatePicker.Text = strActual;
                else
                    mDatePicker.Value = DtActual;
                mDatePicker.Visible = true;
                // Subscribing only after the value is loaded keeps that load from counting as a
                // user change, so opening a cell alone never marks it edited.
                mDatePicker.ValueChanged += new EventHandler(TimePickerValueChanged);
            } 
			else
			{
                if (mIsTime)
                    mDatePicker.Text = strActual;
                else
                    mDatePicker.Value = DtActual;
                mDatePicker.Visible = false;
			}

			if (mDatePicker.Visible) DataGridTableStyle.DataGrid.Invalidate(bounds);
		}

		protected override Size GetPreferredSize(Graphics g, object value)
		{
			// The +4 matches the 2-pixel inset above and below the picker used in Edit.
			return new Size(100, mDatePicker.PreferredHeight + 4);
		}

		protected override int GetMinimumHeight() 
		{
			return mDatePicker.PreferredHeight + 4;
		}

		protected override int GetPreferredHeight(Graphics g, object value)
		{
			return mDatePicker.PreferredHeight + 4;
		}
		
		protected override void Paint(Graphics g, Rectangle bounds, CurrencyManager source, int rowNum)
		{
			Paint(g,bounds,source,rowNum,false);
		}

		protected override void Paint(Graphics g, Rectangle bounds, CurrencyManager source, int rowNum, bool alignToRight)
		{
			// Default brushes are a red background with blue text.
			Paint(g,bounds,source,rowNum,Brushes.Red, Brushes.Blue, alignToRight);
		}

		protected override void Paint(Graphics g, Rectangle bounds, CurrencyManager source, int rowNum, Brush backBrush, Brush foreBrush, bool alignToRight)
		{
			//paint the cell normally
            System.DateTime rightDate;
            SqlDateTime sqlDate = SqlDateTime.MinValue;
            rightDate = sqlDate.Value;
            //Variable that holds the passed date
            rightDate = (System.DateTime)this.GetColumnValueAtRow(source, rowNum);

            //Region objBounds
            Rectangle objBounds = bounds;

            //Paint the background
            g.FillRectangle(backBrush, objBounds);

            //offset downwards
            objBounds.Offset(0, 2);

            //Reduce the height of the region
            objBounds.Height -= 2;

            //Draw the text on the cell
            if (mIsTime)
                g.DrawString(rightDate.ToString("HH:mm"), DataGridTableStyle.DataGrid.Font, foreBrush, objBounds);
            else
                g.DrawString(rightDate.ToString("d"), DataGridTableStyle.DataGrid.Font, foreBrush, objBounds);
		}

        /// <summary>
        /// visual component for column
        /// </summary>
		protected override void SetDataGridInColumn(DataGrid value)  
		{
			//If is already added, remove it from its parent's control collection
			base.SetDataGridInColumn(value);
			// Detach from any previous grid before attaching to the new one; a null grid leaves
			// the picker detached.
			if (mDatePicker.Parent != null) 
			{
				mDatePicker.Parent.Controls.Remove(mDatePicker); 
			}
			//Check value | null by default
			if(value != null) 
			{
				//add it to the grid's control collection
				value.Controls.Add(mDatePicker);                        
			}
		}
		#endregion

		#region - - - - - DateTimePicker methods
		private void TimePickerValueChanged(object sender, EventArgs e) 
		{
			isEditing = true;
			// Sets the editing flag and tells the grid an edit began, so a later Commit writes the
			// picker value; if the value never changes, Commit writes nothing.
			base.ColumnStartedEditing(mDatePicker);
		}

		#endregion

	}
}
