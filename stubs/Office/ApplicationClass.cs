// Stand-in for Microsoft Word's interop surface (Microsoft.Office.Interop.Word) that SulWordApplication calls.
// Word is a host program that does not run here: its documents are plain text (see Document).
namespace Microsoft.Office.Interop.Word
{
	/// <summary>The Word application: the documents it opens, the active one and its selection.</summary>
	public class ApplicationClass
	{
		private bool mVisible;

		public ApplicationClass()
		{
			Documents = new Documents(this);
			ActiveWindow = new Window();
		}

		public string Version
		{
			get { return "11.0"; }
		}

		public Documents Documents { get; private set; }
		public Window ActiveWindow { get; private set; }
		public Document ActiveDocument { get; internal set; }

		public Selection Selection
		{
			get { return ActiveDocument.Selection; }
		}

		/// <summary>Showing Word shows the active document.</summary>
		public bool Visible
		{
			get { return mVisible; }
			set
			{
				mVisible = value;
				if (value && ActiveDocument != null) ActiveDocument.show(ActiveDocument.FullName + " - Word");
			}
		}

		public void Quit(ref object SaveChanges, ref object OriginalFormat, ref object RouteDocument)
		{
			ActiveDocument = null;
		}
	}
}
