// Stand-in for a Microsoft Word bookmark (Microsoft.Office.Interop.Word): a [[NAME]] mark in a plain-text Document.
namespace Microsoft.Office.Interop.Word
{
	public class Bookmark
	{
		private Document mDocument;

		internal Bookmark(Document pDocument, string pName)
		{
			mDocument = pDocument;
			Name = pName;
		}

		public string Name { get; private set; }

		/// <summary>Puts the selection where the bookmark stands.</summary>
		public void Select()
		{
			string lMark = "[[" + Name + "]]";
			int lAt = mDocument.Text.ToString().IndexOf(lMark);
			if (lAt < 0) return;
			mDocument.Text.Remove(lAt, lMark.Length);
			mDocument.Selection.moveTo(lAt);
		}
	}
}
