// Stand-in for the Elegant.Ui library's placements of a popup.
namespace Elegant.Ui
{
	public enum PopupPlacementMode
	{
		Bottom
	}
}
