using System.Collections.Generic;
using System.Globalization;
using System.Windows.Forms;
using System.Xml;

namespace MaxTo
{
	/// <summary>
	/// Region layouts as XML: a Regions element holding one Region per screen, the primary screen
	/// first. A split Region has Orientation and SplitDistance attributes and two Region children.
	/// </summary>
	public static class SplitterSerializer
	{
		public static string Save(ISplitRectangle primary, List<ISplitRectangle> others)
		{
			var doc = new XmlDocument();
			XmlElement root = doc.CreateElement("Regions");
			doc.AppendChild(root);
			Save(root, primary);
			foreach (ISplitRectangle node in others) Save(root, node);
			return doc.OuterXml;
		}

		static void Save(XmlElement parent, ISplitRectangle node)
		{
			XmlElement e = parent.OwnerDocument.CreateElement("Region");
			parent.AppendChild(e);
			if (!node.IsSplit) return;
			e.SetAttribute("Orientation", node.Orientation.ToString());
			e.SetAttribute("SplitDistance", node.SplitDistance.ToString(CultureInfo.InvariantCulture));
			Save(e, node.Child1);
			Save(e, node.Child2);
		}

		/// <summary>
		/// Sets every node from the configuration; a node without a readable Region is unsplit.
		/// </summary>
		public static void Load(string configuration, ISplitRectangle primary, List<ISplitRectangle> others)
		{
			var nodes = new List<ISplitRectangle> { primary };
			nodes.AddRange(others);

			XmlNodeList regions = null;
			try
			{
				var doc = new XmlDocument();
				doc.LoadXml(configuration);
				regions = doc.DocumentElement.SelectNodes("Region");
			}
			catch (XmlException)
			{
			}

			for (int i = 0; i < nodes.Count; i++)
			{
				TraverseLoad(regions != null && i < regions.Count ? (XmlElement)regions[i] : null, nodes[i]);
			}
		}

		public static void TraverseLoad(XmlElement element, ISplitRectangle node)
		{
			node.IsSplit = false;
			if (element == null) return;

			XmlNodeList children = element.SelectNodes("Region");
			int distance;
			if (children.Count == 2 && int.TryParse(element.GetAttribute("SplitDistance"), NumberStyles.Integer, CultureInfo.InvariantCulture, out distance))
			{
				node.Orientation = element.GetAttribute("Orientation") == "Horizontal" ? Orientation.Horizontal : Orientation.Vertical;
				node.SplitDistance = distance;
				node.IsSplit = true;
				TraverseLoad((XmlElement)children[0], node.Child1);
				TraverseLoad((XmlElement)children[1], node.Child2);
			}
		}
	}
}
