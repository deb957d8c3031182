// Stand-in for Microsoft Word's selection (Microsoft.Office.Interop.Word): an insertion point in a plain-text
// Document, moved by table cell (tab) and row (line), that inserts text and table rows.
using System;
using System.Text;

namespace Microsoft.Office.Interop.Word
{
	public class Selection
	{
		private Document mDocument;
		private int mStart;
		private bool mRowSelected;

		internal Selection(Document pDocument)
		{
			mDocument = pDocument;
			Find = new Find(pDocument);
		}

		public Find Find { get; private set; }

		internal void moveTo(int pStart)
		{
			mStart = pStart;
			mRowSelected = false;
		}

		public void InsertAfter(string Text)
		{
			mDocument.Text.Insert(mStart, Text ?? "");
			moveTo(mStart + (Text ?? "").Length);
		}

		/// <summary>Moves to the next table cell, Count times; a row just inserted is entered at its first cell.</summary>
		public int MoveRight(ref object Unit, ref object Count, ref object Extend)
		{
			int lMoved = 0;
			for (; lMoved < Convert.ToInt32(Count); lMoved++)
			{
				if (mRowSelected)
				{
					mRowSelected = false;
					continue;
				}
				int lNext = mDocument.Text.ToString().IndexOfAny(new[] { '\t', '\r' }, mStart);
				if (lNext < 0) break;
				moveTo(lNext + 1);
			}
			return lMoved;
		}

		/// <summary>Inserts empty rows, with the cells of the row the selection is in, below it and selects the first.</summary>
		public void InsertRowsBelow(ref object NumRows)
		{
			string lText = mDocument.Text.ToString();
			int lRowStart = mStart == 0 ? 0 : lText.LastIndexOf('\r', mStart - 1) + 1;
			int lRowEnd = lText.IndexOf('\r', mStart);
			if (lRowEnd < 0) lRowEnd = lText.Length;
			string lRow = "\r" + new string('\t', lText.Substring(lRowStart, lRowEnd - lRowStart).Split('\t').Length - 1);
			StringBuilder lRows = new StringBuilder();
			for (int i = 0; i < Convert.ToInt32(NumRows); i++) lRows.Append(lRow);
			mDocument.Text.Insert(lRowEnd, lRows.ToString());
			moveTo(lRowEnd + 1);
			mRowSelected = true;
		}

		/// <summary>Moves to the start of the document (the only unit called: wdStory).</summary>
		public int HomeKey(ref object Unit, ref object Extend)
		{
			moveTo(0);
			return 0;
		}
	}
}
