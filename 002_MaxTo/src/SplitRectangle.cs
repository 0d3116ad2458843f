using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace MaxTo
{
	/// <summary>
	/// A screen's split tree as plain data.
	/// </summary>
	public class SplitRectangle : ISplitRectangle
	{
		SplitRectangle child1, child2;

		public SplitRectangle(Screen screen)
		{
			Screen = screen;
			SplitDistance = 32767;
		}

		public Screen Screen { get; set; }
		public Orientation Orientation { get; set; }
		public int SplitDistance { get; set; }
		public ISplitRectangle Child1 { get { return child1; } }
		public ISplitRectangle Child2 { get { return child2; } }

		public bool IsSplit
		{
			get { return child1 != null; }
			set
			{
				if (value == IsSplit) return;
				child1 = value ? new SplitRectangle(Screen) : null;
				child2 = value ? new SplitRectangle(Screen) : null;
			}
		}

		public List<Rectangle> Rectangles { get { return Leaves(this); } }

		/// <summary>
		/// The leaf regions of the tree below node in screen coordinates, from the working area of
		/// node's screen (null is the primary screen) and the relative split distances.
		/// </summary>
		public static List<Rectangle> Leaves(ISplitRectangle node)
		{
			var leaves = new List<Rectangle>();
			AddLeaves(node, (node.Screen ?? Screen.PrimaryScreen).WorkingArea, leaves);
			return leaves;
		}

		/// <summary>
		/// The pixels of length before a split at distance (in 1/65535), rounded.
		/// </summary>
		public static int Part(int length, int distance)
		{
			return (int)(((long)length * distance + 32767) / 65535);
		}

		static void AddLeaves(ISplitRectangle node, Rectangle area, List<Rectangle> leaves)
		{
			if (!node.IsSplit)
			{
				leaves.Add(area);
				return;
			}

			Rectangle second = area;
			if (node.Orientation == Orientation.Vertical)
			{
				area.Width = Part(area.Width, node.SplitDistance);
				second.X += area.Width;
				second.Width -= area.Width;
			}
			else
			{
				area.Height = Part(area.Height, node.SplitDistance);
				second.Y += area.Height;
				second.Height -= area.Height;
			}

			AddLeaves(node.Child1, area, leaves);
			AddLeaves(node.Child2, second, leaves);
		}
	}
}
