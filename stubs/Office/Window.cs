// Stand-in for a Microsoft Word window (Microsoft.Office.Interop.Word): only its view, whose type is recorded.
namespace Microsoft.Office.Interop.Word
{
	public class Window
	{
		public Window()
		{
			View = new View();
		}

		public View View { get; private set; }
	}
}
