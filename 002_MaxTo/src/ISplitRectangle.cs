using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace MaxTo
{
	/// <summary>
	/// A node of a screen's split tree: a leaf region, or a split into Child1 and Child2.
	/// SplitDistance is the splitter's place in 1/65535 of the node's width (Vertical) or height.
	/// </summary>
	public interface ISplitRectangle
	{
		Screen Screen { get; set; }
		bool IsSplit { get; set; }
		Orientation Orientation { get; set; }
		int SplitDistance { get; set; }
		ISplitRectangle Child1 { get; }
		ISplitRectangle Child2 { get; }
		List<Rectangle> Rectangles { get; }
	}
}
