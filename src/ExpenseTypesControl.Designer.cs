#pragma warning disable 109

namespace ElteZo
{
    partial class ExpenseTypesControl
    {
        // <summary> 
        // Required designer variable.
        // </summary>
        private System.ComponentModel.IContainer components;

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        private void InitializeComponent()
        {
            this.ShowInactiveExpensesCheckBox = new System.Windows.Forms.CheckBox();
            this.ExpenseEditButton = new System.Windows.Forms.Button();
            this.ExpenseRemoveButton = new System.Windows.Forms.Button();
            this.ExpenseAddButton = new System.Windows.Forms.Button();
            this.ExpensesListView = new System.Windows.Forms.ListView();
            this.columnName = new System.Windows.Forms.ColumnHeader();
            this.columnDescription = new System.Windows.Forms.ColumnHeader();
            this.SuspendLayout();
            // 
            // ShowInactiveExpensesCheckBox
            // 
            this.ShowInactiveExpensesCheckBox.AutoSize = true;
            this.ShowInactiveExpensesCheckBox.BackColor = System.Drawing.SystemColors.Control;
            this.ShowInactiveExpensesCheckBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.ShowInactiveExpensesCheckBox.ForeColor = System.Drawing.SystemColors.Desktop;
            this.ShowInactiveExpensesCheckBox.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.ShowInactiveExpensesCheckBox.Location = new System.Drawing.Point(315, 507);
            this.ShowInactiveExpensesCheckBox.Name = "ShowInactiveExpensesCheckBox";
            this.ShowInactiveExpensesCheckBox.Size = new System.Drawing.Size(94, 17);
            this.ShowInactiveExpensesCheckBox.TabIndex = 45;
            this.ShowInactiveExpensesCheckBox.Text = "Show Inactive";
            this.ShowInactiveExpensesCheckBox.UseVisualStyleBackColor = false;
            this.ShowInactiveExpensesCheckBox.CheckedChanged += new System.EventHandler(this.ShowInactiveExpensesCheckBox_CheckedChanged);
            // 
            // ExpenseEditButton
            // 
            this.ExpenseEditButton.Enabled = false;
            this.ExpenseEditButton.Location = new System.Drawing.Point(89, 502);
            this.ExpenseEditButton.Name = "ExpenseEditButton";
            this.ExpenseEditButton.Size = new System.Drawing.Size(80, 25);
            this.ExpenseEditButton.TabIndex = 44;
            this.ExpenseEditButton.Text = "Edit";
            this.ExpenseEditButton.UseVisualStyleBackColor = true;
            this.ExpenseEditButton.Click += new System.EventHandler(this.ExpenseEditButton_Click);
            // 
            // ExpenseRemoveButton
            // 
            this.ExpenseRemoveButton.Enabled = false;
            this.ExpenseRemoveButton.Location = new System.Drawing.Point(175, 502);
            this.ExpenseRemoveButton.Name = "ExpenseRemoveButton";
            this.ExpenseRemoveButton.Size = new System.Drawing.Size(80, 25);
            this.ExpenseRemoveButton.TabIndex = 43;
            this.ExpenseRemoveButton.Text = "Delete";
            this.ExpenseRemoveButton.UseVisualStyleBackColor = true;
            this.ExpenseRemoveButton.Click += new System.EventHandler(this.ExpenseRemoveButton_Click);
            // 
            // ExpenseAddButton
            // 
            this.ExpenseAddButton.Location = new System.Drawing.Point(3, 502);
            this.ExpenseAddButton.Name = "ExpenseAddButton";
            this.ExpenseAddButton.Size = new System.Drawing.Size(80, 25);
            this.ExpenseAddButton.TabIndex = 42;
            this.ExpenseAddButton.Text = "Add";
            this.ExpenseAddButton.UseVisualStyleBackColor = true;
            this.ExpenseAddButton.Click += new System.EventHandler(this.ExpenseAddButton_Click);
            // 
            // ExpensesListView
            // 
            this.ExpensesListView.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnName,
            this.columnDescription});
            this.ExpensesListView.FullRowSelect = true;
            this.ExpensesListView.GridLines = true;
            this.ExpensesListView.Location = new System.Drawing.Point(3, 3);
            this.ExpensesListView.Name = "ExpensesListView";
            this.ExpensesListView.Size = new System.Drawing.Size(406, 493);
            this.ExpensesListView.TabIndex = 41;
            this.ExpensesListView.UseCompatibleStateImageBehavior = false;
            this.ExpensesListView.View = System.Windows.Forms.View.Details;
            this.ExpensesListView.SelectedIndexChanged += new System.EventHandler(this.ExpensesListView_SelectedIndexChanged);
            this.ExpensesListView.DoubleClick += new System.EventHandler(this.ExpensesListView_DoubleClick);
            // 
            // columnName
            // 
            this.columnName.Text = "Name";
            this.columnName.Width = 200;
            // 
            // columnDescription
            // 
            this.columnDescription.Text = "Description";
            this.columnDescription.Width = 200;
            // 
            // ExpenseTypesControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.ShowInactiveExpensesCheckBox);
            this.Controls.Add(this.ExpenseEditButton);
            this.Controls.Add(this.ExpenseRemoveButton);
            this.Controls.Add(this.ExpenseAddButton);
            this.Controls.Add(this.ExpensesListView);
            this.Name = "ExpenseTypesControl";
            this.Size = new System.Drawing.Size(414, 536);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        #region Private Windows Components

        private System.Windows.Forms.CheckBox ShowInactiveExpensesCheckBox;
        private System.Windows.Forms.Button ExpenseEditButton;
        private System.Windows.Forms.Button ExpenseRemoveButton;
        private System.Windows.Forms.Button ExpenseAddButton;
        private System.Windows.Forms.ListView ExpensesListView;
        private System.Windows.Forms.ColumnHeader columnName;
        private System.Windows.Forms.ColumnHeader columnDescription;

        #endregion
    }
}

#pragma warning restore 109
