using System.Xml;

namespace MaxTo
{
	/// <summary>
	/// A named region layout, held in SplitterSerializer's XML.
	/// </summary>
	public class ScreenProfile
	{
		public string Name;
		public string Configuration;

		public XmlDocument Save()
		{
			var doc = new XmlDocument();
			doc.LoadXml(Configuration);
			return doc;
		}

		// The profile list shows the name
		public override string ToString()
		{
			return Name;
		}
	}
}
