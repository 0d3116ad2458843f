/*
 * Builds the region editor as a tree of nested SplitContainers: an unsplit node shows buttons in
 * Panel1, and a split node holds one child node docked in each panel. Each node keeps its split
 * position in splitDistance, on a 0–65535 scale. That value is pushed to SplitterDistance on
 * resize and on every split change, and user drags convert it back. The applying flag stops a push
 * from being read back as a drag.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace MaxTo
{
	/// <summary>
	/// A node of the region editor. Unsplit it shows buttons that split it into two child nodes;
	/// a child also has a button that removes its parent's split. SplitDistance is relative (see
	/// ISplitRectangle), kept on resize and taken from the splitter when the user drags it.
	/// </summary>
	public class SplitContainerButtons : SplitContainer, ISplitRectangle
	{
		/// <summary>
		/// 32767 of 65535 is the middle: on a length of 1001, Part gives 500.
		/// </summary>
		int splitDistance = 32767;
		bool isSplit, applying;
		SplitContainerButtons child1, child2;
		FlowLayoutPanel buttons = new FlowLayoutPanel { FlowDirection = FlowDirection.TopDown };

		public SplitContainerButtons()
		{
			AddButton("Split vertically", (s, e) => Split(Orientation.Vertical));
			AddButton("Split horizontally", (s, e) => Split(Orientation.Horizontal));
			Panel1.Controls.Add(buttons);
			Panel2Collapsed = true;
			BorderStyle = BorderStyle.FixedSingle;
			SplitterMoved += (s, e) =>
			{
				// Converts the splitter's centre back to the scale: distance 496, width 4 and
				// length 1000 give (496 + 2) * 65535 / 1000 = 32636.
				if (isSplit && !applying) splitDistance = (int)((SplitterDistance + SplitterWidth / 2) * 65535L / Length);
			};
		}

		public Screen Screen { get; set; }
		public SplitContainerButtons ParentSplit { get; set; }
		public ISplitRectangle Child1 { get { return child1; } }
		public ISplitRectangle Child2 { get { return child2; } }
		public List<Rectangle> Rectangles { get { return SplitRectangle.Leaves(this); } }

		public int SplitDistance
		{
			get { return splitDistance; }
			set
			{
				splitDistance = value;
				ApplySplitDistance();
			}
		}

		public bool IsSplit
		{
			get { return isSplit; }
			set
			{
				if (value == isSplit) return;
				isSplit = value;
				if (value)
				{
					child1 = AddChild(Panel1);
					child2 = AddChild(Panel2);
				}
				else
				{
					// Disposing each child also disposes the controls inside it, so all deeper
					// splits go too.
					child1.Dispose();
					child2.Dispose();
					child1 = child2 = null;
				}
				buttons.Visible = !value;
				Panel2Collapsed = !value;
				ApplySplitDistance();
			}
		}

		public void Unsplit()
		{
			IsSplit = false;
		}

		int Length { get { return Orientation == Orientation.Vertical ? ClientSize.Width : ClientSize.Height; } }

		void Split(Orientation orientation)
		{
			Orientation = orientation;
			// A new split always starts in the middle, whatever distance the node had before.
			splitDistance = 32767;
			IsSplit = true;
		}

		void AddButton(string text, EventHandler click)
		{
			var b = new Button { Text = text, AutoSize = true };
			b.Click += click;
			buttons.Controls.Add(b);
		}

		SplitContainerButtons AddChild(SplitterPanel panel)
		{
			var child = new SplitContainerButtons { ParentSplit = this, Screen = Screen, Dock = DockStyle.Fill };
			// Only child nodes get this button, and it unsplits the parent, which removes both
			// siblings.
			child.AddButton("Remove split", (s, e) => Unsplit());
			panel.Controls.Add(child);
			return child;
		}

		protected override void OnSizeChanged(EventArgs e)
		{
			base.OnSizeChanged(e);
			ApplySplitDistance();
		}

		// Puts the splitter at the relative distance, within what SplitContainer allows
		void ApplySplitDistance()
		{
			// SplitContainer rejects a SplitterDistance that leaves a panel below its minimum, so
			// the value is clamped, and nothing is set when the length cannot fit both panels.
			int most = Length - Panel2MinSize - SplitterWidth;
			if (isSplit && most >= Panel1MinSize)
			{
				applying = true;
				// Subtracting half the splitter width puts the splitter's centre on the relative
				// position.
				SplitterDistance = Math.Max(Panel1MinSize, Math.Min(most, SplitRectangle.Part(Length, splitDistance) - SplitterWidth / 2));
				applying = false;
			}
		}

		protected override void OnLayout(LayoutEventArgs e)
		{
			base.OnLayout(e);
			buttons.Size = buttons.PreferredSize;
			buttons.Location = new Point((Panel1.Width - buttons.Width) / 2, (Panel1.Height - buttons.Height) / 2);
		}
	}
}
