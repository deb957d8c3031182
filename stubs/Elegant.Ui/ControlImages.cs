// Stand-in for the Elegant.Ui library's image set of a control (LargeImages, SmallImages, ApplicationButtonImages).
using System.Collections.Generic;

namespace Elegant.Ui
{
	/// <summary>A control's images, one a state.</summary>
	public class ControlImages
	{
		public ControlImages()
		{
			Images = new List<ControlImage>();
		}

		public List<ControlImage> Images { get; private set; }
	}
}
