using System.Windows.Forms;

namespace Product
{
	public class DatabaseKeyList: Utility.StringAndValueList<DatabaseKey>
	{
		/// <summary>
		/// Reconnecting rebinds the control. The previous DatabaseKey selection is captured first
		/// and restored afterwards.
		/// </summary>
		public override void ConnectTo(ListControl control, bool clone)
		{
			// If there's any extra non-list entries (like "None" attachments), 
			// preserve them when we connect...
			DatabaseKey key = DatabaseKey.Empty;
			if (control.SelectedValue is DatabaseKey)
				key = (DatabaseKey)control.SelectedValue;

			base.ConnectTo(control, clone);

			// Reassert the selection...
			if (key != DatabaseKey.Empty)
			{
				try
				{
					control.SelectedValue = key;
				}
				catch
				{
					control.SelectedValue = DatabaseKey.Empty;
				}
			}
		}
	}

}
