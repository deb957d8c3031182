using System;
using System.Collections;
using System.Windows.Forms;

namespace SdlDefault
{
	/// <summary>
	///     Sorts a list view by one of its columns, as text or as numbers; a second sort on the same column reverses it.
	/// </summary>
	public class SulListViewSorterClass : IComparer
	{
		public enum dataType { STRING, INTEGER }

		private int mColumn;
		private dataType mType;
		private SortOrder mOrder;

		/// <summary>Sorts by the first column, ascending.</summary>
		public static void SortListView(ListView pListView)
		{
			sort(pListView, 0, dataType.STRING, SortOrder.Ascending);
		}

		/// <summary>Sorts by a clicked column; a second click on it reverses the order.</summary>
		public static void SortListView(ListView pListView, int pColumn, dataType pType)
		{
			SulListViewSorterClass lOld = pListView.ListViewItemSorter as SulListViewSorterClass;
			sort(pListView, pColumn, pType, (lOld != null && lOld.mColumn == pColumn && lOld.mOrder == SortOrder.Ascending) ? SortOrder.Descending : SortOrder.Ascending);
		}

		private static void sort(ListView pListView, int pColumn, dataType pType, SortOrder pOrder)
		{
			SulListViewSorterClass lSorter = new SulListViewSorterClass();
			lSorter.mColumn = pColumn;
			lSorter.mType = pType;
			lSorter.mOrder = pOrder;
			pListView.ListViewItemSorter = lSorter;
			pListView.Sort();
		}

		public int Compare(object x, object y)
		{
			string lX = text((ListViewItem)x), lY = text((ListViewItem)y);
			int lResult;
			if (mType == dataType.INTEGER)
			{
				decimal lNumX, lNumY;
				decimal.TryParse(lX, out lNumX);
				decimal.TryParse(lY, out lNumY);
				lResult = lNumX.CompareTo(lNumY);
			}
			else
				lResult = String.Compare(lX, lY, StringComparison.CurrentCultureIgnoreCase);
			return mOrder == SortOrder.Descending ? -lResult : lResult;
		}

		private string text(ListViewItem pItem)
		{
			return mColumn < pItem.SubItems.Count ? pItem.SubItems[mColumn].Text : "";
		}
	}
}
