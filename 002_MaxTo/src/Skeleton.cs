using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using System.Xml;

namespace MaxTo
{
	// SKELETON: each type here moves to its own file(s)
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

	public class SplitRectangle : ISplitRectangle
	{
		public SplitRectangle(Screen screen) { Screen = screen; }
		public Screen Screen { get; set; }
		public bool IsSplit { get; set; }
		public Orientation Orientation { get; set; }
		public int SplitDistance { get; set; }
		public ISplitRectangle Child1 { get { throw new NotImplementedException(); } }
		public ISplitRectangle Child2 { get { throw new NotImplementedException(); } }
		public List<Rectangle> Rectangles { get { throw new NotImplementedException(); } }
	}

	public class SplitContainerButtons : SplitContainer, ISplitRectangle
	{
		public Screen Screen { get; set; }
		public bool IsSplit { get; set; }
		public SplitContainerButtons ParentSplit { get; set; }
		public new int SplitDistance { get; set; }
		public ISplitRectangle Child1 { get { throw new NotImplementedException(); } }
		public ISplitRectangle Child2 { get { throw new NotImplementedException(); } }
		public List<Rectangle> Rectangles { get { throw new NotImplementedException(); } }
		public void Unsplit() { throw new NotImplementedException(); }
	}

	public class ChangeRegionForm : Form
	{
		public SplitContainerButtons splitContainerButtons;
		public ChangeRegionForm(Screen screen) { throw new NotImplementedException(); }
		public List<Rectangle> Rectangles { get { throw new NotImplementedException(); } }
		public void Reset() { throw new NotImplementedException(); }
	}

	public static class SplitterSerializer
	{
		public static void Load(string configuration, ISplitRectangle primary, List<ISplitRectangle> others) { throw new NotImplementedException(); }
		public static string Save(ISplitRectangle primary, List<ISplitRectangle> others) { throw new NotImplementedException(); }
		public static void TraverseLoad(XmlElement element, ISplitRectangle node) { throw new NotImplementedException(); }
	}

	public class PreviewForm : Form { }

	public class ScreenProfile
	{
		public string Name;
		public string Configuration;
		public XmlDocument Save() { throw new NotImplementedException(); }
	}

	public static class ProfileManager
	{
		public static void AddUserProfile(string name, SplitContainerButtons primary) { throw new NotImplementedException(); }
		public static List<ScreenProfile> GetUserProfiles() { throw new NotImplementedException(); }
	}

	public class ProfileForm : Form
	{
		public ProfileForm(SplitContainerButtons primary, bool save) { throw new NotImplementedException(); }
		public ScreenProfile SelectedProfile { get; private set; }
		public string ProfileName { get; private set; }
	}

	public struct MovementVector
	{
		public int X, Y;
		public static MovementVector FromString(string id) { throw new NotImplementedException(); }
	}

	public class OptionsForm : Form { }
	public class AboutForm : Form { }
	public class ErrorNeedsx64 : Form { }
	public class LicenseForm : Form { }
	public class LicenseReminderForm : Form { }
}
