/*
 * Lists cached expense types, showing only the active ones or only the inactive ones depending on
 * the checkbox, and lets the user add, edit, deactivate or restore them. Each list item carries
 * its ExpenseType in Tag, which the selection helpers read back. Changes go through
 * ExpenseTypeForm or are serialized and saved in setActive, after which loadExpenseTypes rebuilds
 * the whole list from SdlCache.ExpenseTypes. The constructor only builds the controls, so the list
 * is first filled by Initialize.
 */
#region Using Directives

using System;
using System.Collections.Generic;
using System.Windows.Forms;
using SPMS2CRS;

#endregion

namespace ElteZo
{
    public partial class ExpenseTypesControl : UserControl
    {
		public ExpenseTypesControl()
        {
            InitializeComponent();
        }

        #region Public Methods

        ///<summary>Initialize</summary>
        public void Initialize()
        {
            // Skips loading entirely when the configuration is not active, leaving the list empty.
            if (SdlDefault.AppConfig.active == false)
                return;

            loadExpenseTypes();
        }

        #endregion

        #region Event handling
        /// <summary>
        /// Rebuilds the list from scratch, so every caller gets a view consistent with the cache
        /// and the checkbox. A null cache leaves the list cleared.
        /// </summary>
        private void loadExpenseTypes()
        {
            if (SdlDefault.AppConfig.active == false)
                return;
            var items = new List<ListViewItem>();
            if (SdlCache.ExpenseTypes != null)
            {
                foreach (ExpenseType expenseType in SdlCache.ExpenseTypes)
                {
                    // Keeps an item only when its IsActive value is the opposite of the checkbox:
                    // checked lists only inactive types, unchecked lists only active ones.
                    if ((ShowInactiveExpensesCheckBox.Checked && expenseType.IsActive == false) ||
                        (!ShowInactiveExpensesCheckBox.Checked && expenseType.IsActive == true))
                    {
                        var newItem = new ListViewItem(expenseType.Name);
                        newItem.SubItems.Add(expenseType.Description);
                        newItem.Tag = expenseType;

                        //if inactive, display red
                        newItem.ForeColor = ShowInactiveExpensesCheckBox.Checked ? System.Drawing.Color.Red : System.Drawing.Color.Black;

                        items.Add(newItem);
                    }
                }

            }
            ExpensesListView.Items.Clear();

            ExpensesListView.BeginUpdate();
            ExpensesListView.Items.AddRange(items.ToArray());
            ExpensesListView.EndUpdate();
        }

        /// <summary>
        /// Returns the Tag of the first selected item, or null when nothing is selected. With
        /// several rows selected, edit acts on the first one only.
        /// </summary>
        private ExpenseType getSelectedExpenseType()
        {
            if (ExpensesListView.Items.Count > 0 &&
                ExpensesListView.SelectedItems != null &&
                ExpensesListView.SelectedItems.Count > 0)
            {
                foreach (var i in ExpensesListView.SelectedItems)
                {
                    return (ExpenseType)((ListViewItem)i).Tag;
                }
            }
            return null;
        }

        /// <summary>
        /// Returns null rather than an empty list when nothing is selected, so callers must check
        /// for null.
        /// </summary>
        private List<ExpenseType> getSelectedExpenseTypes()
        {
            List<ExpenseType> expenseTypes = null;
            if (ExpensesListView.Items.Count > 0 &&
                ExpensesListView.SelectedItems != null &&
                ExpensesListView.SelectedItems.Count > 0)
            {
                expenseTypes = new List<ExpenseType>();
                foreach (var i in ExpensesListView.SelectedItems)
                {
                    ExpenseType expenseType = (ExpenseType)((ListViewItem)i).Tag;
                    expenseTypes.Add(expenseType);
                }
            }
            return expenseTypes;
        }

        private void editExpense()
        {
            if (SdlCache.ExpenseTypes == null)
                return;

            ExpenseType selectedExpense = getSelectedExpenseType();

            if (selectedExpense != null)
            {
                var theForm = new ExpenseTypeForm(selectedExpense.ExpenseTypeID);
                theForm.ShowDialog(this);
                loadExpenseTypes();
            }
            else
            {
                showSelectItemMessage();
            }
        }

        /// <summary>
        /// Sets IsActive to pSetActive on every selected type it may change, saves each one, then
        /// reloads the cache and the list.
        /// </summary>
        private void setActive(bool pSetActive)
        {
            if (SdlCache.ExpenseTypes == null)
                return;

            List<ExpenseType> expenseTypes = getSelectedExpenseTypes();
            if (expenseTypes != null && expenseTypes.Count > 0)
            {
                foreach (ExpenseType expenseType in expenseTypes)
                {
                    // Selected types with IDs below 1000 are passed over without any message,
                    // though the cache and list are still reloaded.
                    if (isUserExpenseType(expenseType.ExpenseTypeID))
                    {
                        expenseType.IsActive = pSetActive;

                        byte[] data = DataConverter.Serialize(expenseType);
                        SdlDefault.AppConfig.LITE2WEB.SaveExpenseType(data);
                    }
                }

                SdlCache.ReloadExpenseTypes();
                loadExpenseTypes();
            }
            else
                showSelectItemMessage();
        }

        /// <summary>
        /// For example, 1000 returns true and 999 returns false.
        /// </summary>
        private bool isUserExpenseType(int pExpenseTypeID)
        {
            return pExpenseTypeID >= 1000;
        }

        private void ExpenseAddButton_Click(object sender, EventArgs e)
        {
            // Passes -1, the same ID the selection handler treats as no real entry.
            var theForm = new ExpenseTypeForm(-1);
            theForm.ShowDialog(this);
            loadExpenseTypes();
        }

        private void ExpenseEditButton_Click(object sender, EventArgs e)
        {
            editExpense();
        }

        private void ExpensesListView_DoubleClick(object sender, EventArgs e)
        {
            editExpense();
        }

        /// <summary>
        /// The argument follows the view. While active types are shown (unchecked), it passes false
        /// and deactivates them; while inactive types are shown, it passes true and restores them.
        /// </summary>
        private void ExpenseRemoveButton_Click(object sender, EventArgs e)
        {
            setActive(ShowInactiveExpensesCheckBox.Checked);
        }

        private void ShowInactiveExpensesCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            // The same button serves both directions, so its caption is switched to match what
            // setActive will do.
            ExpenseRemoveButton.Text = ShowInactiveExpensesCheckBox.Checked ? "Restore" : "Delete";
            loadExpenseTypes();
        }

        private void ExpensesListView_SelectedIndexChanged(object sender, EventArgs e)
        {
            ExpenseType expenseType = getSelectedExpenseType();

            // No selection, or an entry with ID -1, leaves only Add usable.
            if (expenseType == null || expenseType.ExpenseTypeID == -1)
            {
                ExpenseAddButton.Enabled = true;
                ExpenseEditButton.Enabled = ExpenseRemoveButton.Enabled = false;
            }
            else
            {
                // An inactive entry can only be restored, so Add and Edit are turned off.
                if (!expenseType.IsActive)
                {
                    ExpenseAddButton.Enabled = ExpenseEditButton.Enabled = false;
                    ExpenseRemoveButton.Enabled = true;
                }
                else
                {
                    ExpenseAddButton.Enabled = ExpenseEditButton.Enabled = true;
                    // Active entries below ID 1000 can be edited but not deleted.
                    ExpenseRemoveButton.Enabled = isUserExpenseType(expenseType.ExpenseTypeID);
                }
            }
        }

        /// <summary>
        /// Resets the buttons to the no-selection state before telling the user to pick an entry.
        /// </summary>
        private void showSelectItemMessage()
        {
            ExpenseAddButton.Enabled = true;
            ExpenseEditButton.Enabled = ExpenseRemoveButton.Enabled = false;

            MessageBox.Show("First select an entry", "Semper",
                MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
        }

        #endregion
    }
}
