// Stand-in for the Elegant.Ui library's products a theme applies to.
namespace Elegant.Ui
{
	public enum Product
	{
		Ribbon
	}
}
