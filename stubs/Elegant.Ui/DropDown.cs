// Stand-in for the Elegant.Ui library's DropDown: a ribbon button that opens its popup menu.
using System;

namespace Elegant.Ui
{
	/// <summary>A ribbon button that shows its Popup below itself when clicked.</summary>
	public class DropDown : Button
	{
		public PopupMenu Popup { get; set; }

		protected override void OnClick(EventArgs e)
		{
			base.OnClick(e);
			if (Popup != null) Popup.show(this);
		}
	}
}
