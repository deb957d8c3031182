// Stand-in for the Elegant.Ui library's ControlImage: an image for one state of a control.
using System.Drawing;

namespace Elegant.Ui
{
	/// <summary>The image a control shows in a state (e.g. "Normal"); kept, not drawn.</summary>
	public class ControlImage
	{
		private string mState;
		private Image mImage;

		public ControlImage(string pState, Image pImage)
		{
			mState = pState;
			mImage = pImage;
		}
	}
}
