using System.Windows.Forms;

namespace ElteZo
{
    /// <summary>
    ///     Form for SUL reservation
    /// </summary>
    public partial class SulReservationForm : Form
    {
        #region Nested Structs

        /// <summary>
        ///     Bill account
        /// </summary>
        public struct BillAccount
        {
            /// <summary>
            ///     On account
            /// </summary>
            public bool OnAccount;

            /// <summary>
            ///     Bill account display text
            /// </summary>
            public string DisplayText;

            /// <summary>
            ///     A string that represents the current object.
            /// </summary>
            /// <returns>
            ///     A string that represents the current object.
            /// </returns>
            public override string ToString()
            {
                // Returns DisplayText as it stands, so a default BillAccount gives null; WinForms
                // list controls without a DisplayMember show items by this ToString result.
                return DisplayText;
            }
        }
        #endregion
    }
}
