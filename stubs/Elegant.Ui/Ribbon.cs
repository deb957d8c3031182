// Stand-in for the Elegant.Ui library's Ribbon: a strip of tab headers above the current tab page.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Elegant.Ui
{
	/// <summary>Shows its tab pages as tabs and raises CurrentTabPageChanged when another page becomes current.</summary>
	public class Ribbon : Control, ISupportInitialize
	{
		private FlowLayoutPanel mHeaders = new FlowLayoutPanel();
		private Panel mPages = new Panel();
		private RibbonTabPage mCurrentTabPage;

		public Ribbon()
		{
			TabPages = new RibbonTabPageCollection(this);
			ApplicationButtonImages = new ControlImages();
			mPages.Dock = DockStyle.Fill;
			mHeaders.Dock = DockStyle.Top;
			mHeaders.Height = 28;
			Controls.Add(mPages);
			Controls.Add(mHeaders);
		}

		public bool AllowMinimizing { get; set; }
		public bool AllowRibbonContextMenu { get; set; }
		public bool CustomTitleBarEnabled { get; set; }
		public string CommandName { get; set; }
		public string Id { get; set; }
		public ControlImages ApplicationButtonImages { get; private set; }
		public RibbonTabPageCollection TabPages { get; private set; }

		public event EventHandler CurrentTabPageChanged;

		public RibbonTabPage CurrentTabPage
		{
			get { return mCurrentTabPage; }
			set
			{
				if (value == mCurrentTabPage) return;
				mCurrentTabPage = value;
				showCurrent();
				if (CurrentTabPageChanged != null) CurrentTabPageChanged(this, EventArgs.Empty);
			}
		}

		/// <summary>Gives a new tab page its header (a click makes it current) and its place below the headers.</summary>
		internal void addTabPage(RibbonTabPage pPage)
		{
			RadioButton lHeader = new RadioButton();
			lHeader.Appearance = Appearance.Button;
			lHeader.AutoCheck = false;
			lHeader.AutoSize = true;
			lHeader.MinimumSize = new Size(0, 24);
			lHeader.Text = pPage.Text;
			lHeader.Tag = pPage;
			pPage.TextChanged += delegate { lHeader.Text = pPage.Text; };
			lHeader.Click += delegate { CurrentTabPage = pPage; };
			mHeaders.Controls.Add(lHeader);
			mPages.Controls.Add(pPage);
			showCurrent();
		}

		/// <summary>Shows the current page only and marks its header.</summary>
		private void showCurrent()
		{
			foreach (RadioButton lHeader in mHeaders.Controls)
				lHeader.Checked = lHeader.Tag == mCurrentTabPage;
			foreach (RibbonTabPage lPage in TabPages)
				lPage.Visible = lPage == mCurrentTabPage;
		}

		public void BeginInit()
		{
		}

		public void EndInit()
		{
		}
	}
}
