using System.Windows.Forms;

namespace Belnelia.SupplyChain.PIMS.PimsInput.WinFormWidgets
{
	/// <summary>
	/// This version of datagrid allows the caller to supply their own callback when the 
	/// default delete confirmation prompt is shown.
	/// </summary>
	public class DataGridWithCallback : System.Windows.Forms.DataGrid
	{
        /// <summary>
        /// Event fired when attempting to delete a row in the grid by means of the Delete key.
        /// Set this event to a callback that returns a boolean indicating whether the delete 
        /// should be allowed.
        /// </summary>
        public event ConfirmDeleteCallback ConfirmDeleteRow;

		/// <summary>
		/// Constructor for DataGrid that supports a callback.
		/// </summary>
		public DataGridWithCallback() : base()
		{
			ConfirmDeleteRow = null;
		}

		// Overrides base class.
		public override bool PreProcessMessage(ref System.Windows.Forms.Message msg)
		{
			// Every pre-processed message passes through here; short-circuiting means the view is
			// only looked up for a Delete key-down.
			Keys keyData =(Keys)((int) msg.WParam & 0xFFFF);

			const int WM_KEYDOWN = 0x0100;

			// If:
			// 1) this is for a Delete key hit,
			// 2) the view allows deletion
			// and the supplied callback denies the deletion,
			// cancel the delete by not calling the base class method.  Otherwise,
			// map the message down to the framework.
			if ((msg.Msg == WM_KEYDOWN) &&
				(keyData == Keys.Delete) &&
				DeleteDenied())
					return true;

			// Returning true above marks the key as handled, so the grid never deletes the row.
			// Every other message reaches the base class unchanged.
			return base.PreProcessMessage(ref msg);
		}

		/// <summary>
		/// Under Mono the grid's edit box keeps the focus, so the Delete key reaches the grid here
		/// without passing through PreProcessMessage. The callback is asked in the same way unless
		/// the edit box is editing a cell's text, where Delete stays with the text.
		/// </summary>
		protected override bool ProcessDialogKey(Keys keyData)
		{
			DataGridTextBox editBox = FindForm().ActiveControl as DataGridTextBox;
			if ((editBox != null) && editBox.IsInEditOrNavigateMode && (keyData == Keys.Delete) && DeleteDenied())
				return true;
			return base.ProcessDialogKey(keyData);
		}

		// True when the view allows deletion and the supplied callback denies it. The view is the
		// grid's bound list, so a DataView, a DataTable or a table in a data set; with no source
		// there is none.
		private bool DeleteDenied()
		{
			System.Data.DataView view = (this.ListManager == null) ? null : this.ListManager.List as System.Data.DataView;
			return (view != null) && view.AllowDelete &&
				(ConfirmDeleteRow != null) && !ConfirmDeleteRow();
		}
	}
}
