// Stand-in for the Elegant.Ui library's PopupMenu: its items in a drop-down that closes on a click.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Elegant.Ui
{
	/// <summary>A popup of controls (the items) shown below the control that opens it.</summary>
	public class PopupMenu : Component, ISupportInitialize
	{
		private Panel mItems = new Panel();
		private ToolStripDropDown mDropDown = new ToolStripDropDown();

		public PopupMenu(IContainer pContainer)
		{
			pContainer.Add(this);
			mItems.ControlAdded += delegate(object pSender, ControlEventArgs pArgs) { pArgs.Control.Click += delegate { mDropDown.Close(); }; };
			ToolStripControlHost lHost = new ToolStripControlHost(mItems);
			lHost.Margin = Padding.Empty;
			mDropDown.Padding = Padding.Empty;
			mDropDown.Items.Add(lHost);
		}

		public Control.ControlCollection Items
		{
			get { return mItems.Controls; }
		}

		public bool KeepPopupsWithOffsetPlacementWithinPlacementArea { get; set; }
		public PopupPlacementMode PlacementMode { get; set; }

		public Size Size
		{
			get { return mItems.Size; }
			set { mItems.Size = value; }
		}

		/// <summary>Shows the items below pOwner.</summary>
		internal void show(Control pOwner)
		{
			Size lSize = Size.Empty;
			foreach (Control lItem in mItems.Controls)
				lSize = new Size(Math.Max(lSize.Width, lItem.Right + 2), Math.Max(lSize.Height, lItem.Bottom + 2));
			mItems.Size = lSize;
			mItems.Font = pOwner.Font;
			mDropDown.Show(pOwner, new Point(0, pOwner.Height));
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing) mDropDown.Dispose();
			base.Dispose(disposing);
		}

		public void BeginInit()
		{
		}

		public void EndInit()
		{
		}
	}
}
