// Stand-in for a Microsoft Word window's view (Microsoft.Office.Interop.Word): the view type is recorded, nothing is drawn.
namespace Microsoft.Office.Interop.Word
{
	public class View
	{
		public WdViewType Type { get; set; }
	}
}
