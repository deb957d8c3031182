// Stand-in for the Microsoft Word enumerations (Microsoft.Office.Interop.Word) that SulWordApplication names, with Word's values.
namespace Microsoft.Office.Interop.Word
{
	public enum WdUnits { wdStory = 6, wdCell = 12 }

	public enum WdMovementType { wdMove = 0 }

	public enum WdViewType { wdPrintView = 3 }
}
