using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

using MaxTo.Common;

namespace MaxTo.Focus
{
	/// <summary>
	/// Focus mode: a dark overlay over every screen, kept directly below the foreground window so
	/// that only this window stays bright.
	/// </summary>
	public class FormOverlayManager
	{
		const uint SWP_NOSIZE = 0x0001;
		const uint SWP_NOMOVE = 0x0002;
		const uint SWP_NOACTIVATE = 0x0010;

		static FormOverlayManager instance;

		readonly List<Form> overlays = new List<Form>();

		public static FormOverlayManager GetInstance()
		{
			return instance ?? (instance = new FormOverlayManager());
		}

		/// <summary>
		/// Shows the overlays behind the foreground window, or closes them when they are shown.
		/// </summary>
		public void Toggle()
		{
			if (overlays.Count > 0)
			{
				foreach (Form overlay in overlays) overlay.Close();
				overlays.Clear();
				return;
			}

			IntPtr foregroundWindow = Win32.GetForegroundWindow();

			foreach (Screen screen in Screen.AllScreens)
			{
				var overlay = new Overlay { Bounds = screen.Bounds };
				overlay.Show();
				overlays.Add(overlay);
			}

			MoveBehind(foregroundWindow);
		}

		/// <summary>
		/// Puts each overlay directly below hwnd in the stacking order.
		/// </summary>
		public void MoveBehind(IntPtr hwnd)
		{
			foreach (Form overlay in overlays)
			{
				Win32.SetWindowPos(overlay.Handle, hwnd, 0, 0, 0, 0, SWP_NOMOVE | SWP_NOSIZE | SWP_NOACTIVATE);
			}
		}

		/// <summary>
		/// A borderless, semi-opaque black window that is not activated when shown.
		/// </summary>
		class Overlay : Form
		{
			public Overlay()
			{
				BackColor = Color.Black;
				FormBorderStyle = FormBorderStyle.None;
				Opacity = 0.7;
				ShowInTaskbar = false;
				StartPosition = FormStartPosition.Manual;
				Text = "MaxTo focus";
			}

			protected override bool ShowWithoutActivation
			{
				get { return true; }
			}
		}
	}
}
