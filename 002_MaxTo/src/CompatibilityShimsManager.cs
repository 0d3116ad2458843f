/*
 * Loads two lists of window class names from shims.xml beside the executable into one lazily
 * created instance, and answers whether a window's class is on the ignore list or the
 * emulate-maximize list; any load error is swallowed, keeping whatever was read before it.
 */
using System;
using System.Collections.Generic;
using System.Xml;
using System.IO;
using System.Windows.Forms;
using MaxTo.Common;

namespace MaxTo
{
	class CompatibilityShimsManager
	{
		private static CompatibilityShimsManager _instance;
		private List<string> rgswcIgnored = new List<string>();
		private List<string> rgswcEmulateMaximize = new List<string>();

		private CompatibilityShimsManager()
		{
			try
			{
				var doc = new XmlDocument();
				// With no resolver, external DTDs and entities in the file are not fetched.
				doc.XmlResolver = null;
				doc.Load(Path.Combine(Application.StartupPath, "shims.xml"));

				// A missing ignore element yields null, the loop throws, and the catch also skips
				// emulate_maximize.
				foreach (XmlNode node in doc.DocumentElement["ignore"])
				{
					if (node.Name == "windowclass")
					{
						this.rgswcIgnored.Add(node.InnerText);
					}
				}

				foreach (XmlNode node in doc.DocumentElement["emulate_maximize"])
				{
					if (node.Name == "windowclass")
					{
						this.rgswcEmulateMaximize.Add(node.InnerText);
					}
				}
			}
			catch (Exception)
			{
			}
		}

		public bool IsIgnoredWindow(IntPtr hwnd)
		{
			string swc = Win32.GetWindowClass(hwnd);
			// Matching is exact and case-sensitive.
			return this.rgswcIgnored.Contains(swc);
		}

		public bool WindowEmulatesMaximize(IntPtr hwnd)
		{
			string swc = Win32.GetWindowClass(hwnd);
			return this.rgswcEmulateMaximize.Contains(swc);
		}

		public static CompatibilityShimsManager GetInstance()
		{
			if (_instance == null)
				_instance = new CompatibilityShimsManager();

			return _instance;
		}
	}
}
