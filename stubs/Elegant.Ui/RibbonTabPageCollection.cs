// Stand-in for the Elegant.Ui library's tab page collection of a Ribbon.
using System.Collections.ObjectModel;

namespace Elegant.Ui
{
	/// <summary>The ribbon's tab pages; each page added gets its tab on the ribbon.</summary>
	public class RibbonTabPageCollection : Collection<RibbonTabPage>
	{
		private Ribbon mRibbon;

		internal RibbonTabPageCollection(Ribbon pRibbon)
		{
			mRibbon = pRibbon;
		}

		public void AddRange(RibbonTabPage[] pPages)
		{
			foreach (RibbonTabPage lPage in pPages)
				Add(lPage);
		}

		protected override void InsertItem(int index, RibbonTabPage item)
		{
			base.InsertItem(index, item);
			mRibbon.addTabPage(item);
		}
	}
}
