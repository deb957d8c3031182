// Stand-in for Microsoft Word's _Document interface (Microsoft.Office.Interop.Word): what SulWordApplication reads of it.
namespace Microsoft.Office.Interop.Word
{
	public interface _Document
	{
		bool ReadOnly { get; }
	}
}
