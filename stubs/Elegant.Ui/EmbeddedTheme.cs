// Stand-in for the Elegant.Ui library's themes built into it.
namespace Elegant.Ui
{
	public enum EmbeddedTheme
	{
		Blue,
		Black,
		Silver,
		Office2010Silver
	}
}
