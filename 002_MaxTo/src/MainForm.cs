/*
 * Keeps application windows snapped to user-defined screen regions, driven by window messages that
 * a 32-bit hook and, on 64-bit systems, a helper process post back to this form. The constructor
 * loads settings, builds one editing form per secondary screen and registers hotkeys. Load then
 * reads the saved main and alternate layouts into Regions and AlternativeRegions and installs the
 * hook. WndProc turns maximize, minimize, drag and drop messages into region placements through
 * FindRectangle, MaxToRegion and RememberSize, and it shares the remembered-size table with the
 * keyboard and fit-all paths. Editing shows this form with its splitter; Done then Close saves the
 * edited layout in FormClosing.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Configuration;
using System.Diagnostics;
using System.IO;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Security.Permissions;
using System.Windows.Forms;

using Microsoft.Win32;

using MaxTo.Common;
using MaxTo.Focus;
using MaxTo.Hotkeys;
using MaxTo.Licensing;
using MaxTo.Update;
using System.Xml;


namespace MaxTo
{
	public partial class MainForm : Form
	{
		/// <summary>
		/// Main region rectangles in screen coordinates: the primary screen's regions first, then
		/// each secondary screen's. They stay null until LoadRegions runs, which is why the
		/// keyboard and highlight paths check for null.
		/// </summary>
		List<Rectangle> Regions;
		/// <summary>
		/// Alternate profile regions, built the same way. They are used while the alternate profile
		/// key is held or when an "Alternate" hotkey fires.
		/// </summary>
		List<Rectangle> AlternativeRegions;

		UserSettings Settings;

		/// <summary>
		/// One editing form per non-primary screen. SetupRegions adds to this list, SplitContainers
		/// and SplitRectangles in the same loop, so the three lists stay in the same screen order.
		/// </summary>
		List<ChangeRegionForm> MonitorForms = new List<ChangeRegionForm>();

		/// <summary>
		/// Splitters of the secondary editing forms. SplitterSerializer loads and saves them
		/// together with this form's own splitter.
		/// </summary>
		List<ISplitRectangle> SplitContainers = new List<ISplitRectangle>();

		/// <summary>
		/// Helper process, started only by SetHook on 64-bit systems. It is null otherwise, so
		/// every use checks it first.
		/// </summary>
		Process SubProcess64;
		/// <summary>
		/// Helper window handle that the helper reports back in the MaxTo64WindowHandle message.
		/// Enable, Disable, Exit and passive-mode messages go here, while SetHook and
		/// SetDisabledAreas post to the process's MainWindowHandle.
		/// </summary>
		IntPtr SubProcess64WindowHandle;

		/// <summary>
		/// Non-visual split model of the primary screen, created once with the form. LoadRegions
		/// fills it from the saved configuration.
		/// </summary>
		SplitRectangle PrimaryScreenRectangle = new SplitRectangle(Screen.PrimaryScreen);
		/// <summary>
		/// Non-visual split models of the secondary screens, recreated by SetupRegions and filled
		/// by LoadRegions.
		/// </summary>
		List<ISplitRectangle> SplitRectangles = new List<ISplitRectangle>();

		List<Hotkey> Hotkeys = new List<Hotkey>();

        HotkeyManager HotkeyManager;

		/// <summary>
		/// Maps a window handle to its rectangle from before it was put into a region. GetLocation
		/// reads it so that a second maximize can return the window to that rectangle.
		/// </summary>
		Hashtable RememberedWindowSizes = new Hashtable();

		/// <summary>
		/// Region that MinimizeWindowsInRegionProc compares against. The enumeration callback gets
		/// no region argument, so WndProc sets this field just before it enumerates.
		/// </summary>
		Rectangle MinimizeWindowsInThisRegion;

		/// <summary>
		/// Lets MainForm_Shown hide the form only on its first show, when the program started
		/// hidden.
		/// </summary>
		bool FirstLoad = true;

		/// <summary>
		/// Covers the primary screen's working area so that the docked splitter editor spans it. If
		/// there is no primary screen, the form is left as it is.
		/// </summary>
		private void ResizeForm()
		{
			if (Screen.PrimaryScreen != null)
			{
				this.Left = Screen.PrimaryScreen.WorkingArea.Left;
				this.Top = Screen.PrimaryScreen.WorkingArea.Top;

				this.Width = Screen.PrimaryScreen.WorkingArea.Width;
				this.Height = Screen.PrimaryScreen.WorkingArea.Height;
			}
		}

		/// <summary>
		/// Moves and sizes the window to r in one SetWindowPos call. It also sets or removes the
		/// MAXTOMIZED property that the WindowMoved branch of WndProc reads; callers pass false
		/// only when they put a window back to its remembered rectangle.
		/// </summary>
		private void MaxToRegion(IntPtr window, Rectangle r, bool IsMaxtomized)
		{
			// Wrap the resize in enter/exit size-move messages so the application treats it as a move

			// WM_ENTERSIZEMOVE
			Win32.PostMessage(window, (uint)0x0231, (uint)0, (uint)0);

			// SWP_NOZORDER | SWP_NOSENDCHANGING
			Win32.SetWindowPos(window, IntPtr.Zero, r.X, r.Y, r.Width, r.Height, 0x0404u);

			// WM_EXITSIZEMOVE
			Win32.PostMessage(window, (uint)0x0232, (uint)0, (uint)0);

			if (IsMaxtomized)
			{
				Win32.SetIntegerProp(window, "MAXTOMIZED", 1);
			}
			else
			{
				Win32.RemoveProp(window, "MAXTOMIZED");
			}
		}

		/// <summary>
		/// Throws away and rebuilds the editing forms and split models for the current set of
		/// screens. The primary screen is edited in this form itself, so only non-primary screens
		/// get a ChangeRegionForm and a SplitRectangle.
		/// </summary>
		public void SetupRegions(bool HideForms)
		{
			SplitContainers.Clear();
			// Old forms are disposed before the list is cleared, so their windows do not outlive
			// the references.
			foreach (ChangeRegionForm crf in MonitorForms) crf.Dispose();
			MonitorForms.Clear();
			SplitRectangles.Clear();

			ResizeForm();

			foreach (Screen s in Screen.AllScreens)
			{
				if (!s.Primary)
				{
					ChangeRegionForm crf = new ChangeRegionForm(s);

					// Add this splitcontainer
					SplitContainers.Add(crf.splitContainerButtons);
					MonitorForms.Add(crf);
					// Each new form is shown once, even when it is hidden straight afterwards.
					crf.Show();

					if (HideForms || Program.StartHidden) crf.Hide();

					var spr = new SplitRectangle(s);
					SplitRectangles.Add(spr);
				}
			}
		}

		/// <summary>
		/// Returns true only for an unregistered copy whose FirstRunTime is more than 25 days old.
		/// For example, a first run 26 days ago returns true, and one 24 days ago returns false.
		/// </summary>
		bool CanNag()
		{
			if (!Settings.IsRegistered)
			{
				bool Nag = Settings.FirstRunTime.AddDays(25.0)<DateTime.Now;
				return Nag;
			}
			return false;
		}

		/// <summary>
		/// Settings must be loaded before CanNag, and HotkeyManager must be created before
		/// RegisterHotKeys uses it. Regions are not loaded here but in MainForm_Load.
		/// </summary>
		public MainForm()
		{
			InitializeComponent();

			try
			{
				Settings = UserSettings.GetInstance();
			}
			catch (ArgumentNullException)
			{
				MessageBox.Show("An error occured when getting your settings. MaxTo will try to resume without loading your settings");
				Settings = UserSettings.GetInstance();
			}

			if (CanNag())
			{
				LicenseReminderForm lrf = new LicenseReminderForm();
				lrf.ShowDialog();
			}

			HotkeyManager = HotkeyManager.Create(this);

			SetupRegions(false);

			RegisterHotKeys();

			// A display settings change only reloads regions here. The WM_DISPLAYCHANGE branch in
			// WndProc also rebuilds the editing forms.
			Microsoft.Win32.SystemEvents.DisplaySettingsChanged += new EventHandler(SystemEvents_DisplaySettingsChanged);
		}

		void SystemEvents_DisplaySettingsChanged(object sender, EventArgs e)
		{
			LoadRegions();
		}

		/// <summary>
		/// The action's UniqueID gives both the direction, through MovementVector.FromString, and
		/// the region set. For example, "MoveLeftAlternate" contains "Alternate" and therefore uses
		/// AlternativeRegions.
		/// </summary>
		public void HotkeyManagerHotkeyPressed(HotkeyManager.HotkeyAction ha)
		{
			MovementVector m = MovementVector.FromString(ha.UniqueID);
			KeyboardMoveWindow(m, ha.UniqueID.Contains("Alternate"));
		}

		public void ToggleMode(HotkeyManager.HotkeyAction ha)
		{
			// Changing Checked raises CheckedChanged, which calls SetPassiveMode and may show a
			// balloon tip.
			toolStripMenuItemPassiveMode.Checked = !toolStripMenuItemPassiveMode.Checked;
		}

		public void ChangeRegionsHotkey(HotkeyManager.HotkeyAction ha)
		{
			// Looks for lowercase "main" in the action's Name. The matching menu item is passed as
			// sender, because the click handler chooses the region set by comparing the sender
			// with that item.
			if (ha.Name.Contains("main"))
			{
				toolStripMenuItemChangeRectangles_Click(toolStripMenuItemChangeMainRectangles, new EventArgs());
			}
			else
			{
				toolStripMenuItemChangeRectangles_Click(toolStripMenuItemChangeAlternativeRectangles, new EventArgs());
			}
		}

		/// <summary>
		/// Gets the windows that WindowManager.WindowsInRegion returns for the active window's
		/// rectangle and picks the one after hwnd, wrapping around. For example, with [A, B, C] and
		/// hwnd C it returns A; if hwnd is not in the list it returns IntPtr.Zero.
		/// </summary>
		private IntPtr NextWindowInRegion(IntPtr hwnd)
		{
			Rectangle ActiveWindow = Win32.GetWindowRectangle(hwnd);

			List<IntPtr> RegionWindows = WindowManager.WindowsInRegion(ActiveWindow);

			for (int i = 0; i < RegionWindows.Count; i++)
			{
				if (RegionWindows[i] == hwnd)
				{
					if (i + 1 < RegionWindows.Count)
					{
						return RegionWindows[i + 1];
					}
					return RegionWindows[0];
				}
			}

			return IntPtr.Zero;
		}

		/// <summary>
		/// Mirror of NextWindowInRegion that steps backwards. With [A, B, C] and hwnd A it wraps to
		/// C.
		/// </summary>
		private IntPtr PreviousWindowInRegion(IntPtr hwnd)
		{
			Rectangle ActiveWindow = Win32.GetWindowRectangle(hwnd);

			List<IntPtr> RegionWindows = WindowManager.WindowsInRegion(ActiveWindow);

			for (int i = 0; i < RegionWindows.Count; i++)
			{
				if (RegionWindows[i] == hwnd)
				{
					if (i - 1 >= 0)
					{
						return RegionWindows[i - 1];
					}
					return RegionWindows[RegionWindows.Count - 1];
				}
			}

			return IntPtr.Zero;
		}

		public void TaskSwitchRegionsHotkey(HotkeyManager.HotkeyAction ha)
		{
			IntPtr ForegroundWindow = Win32.GetForegroundWindow();

			IntPtr nextWindow;

			// Any UniqueID other than "TaskSwitchRegionPrevious" switches forward.
			if (ha.UniqueID == "TaskSwitchRegionPrevious")
			{
				nextWindow = PreviousWindowInRegion(ForegroundWindow);
			}
			else
			{
				nextWindow = NextWindowInRegion(ForegroundWindow);
			}

			// IntPtr.Zero means the foreground window was not found among the region's windows, so
			// the focus stays where it is.
			if (nextWindow != IntPtr.Zero)
			{
				Win32.SetForegroundWindow(nextWindow);
			}
		}

		public void HighlightRegionsHotkey(HotkeyManager.HotkeyAction ha)
		{
			HighlightRegions(ha.Name.Contains("main"));
		}

		public void FitAllRegionsHotkey(HotkeyManager.HotkeyAction ha)
		{
			FitAllWindowsIntoClosestRegion();
		}

		/// <summary>
		/// Declares every hotkey action with its default keys. Actions given SpecialKeys.None and
		/// Keys.None have no default binding. Movement uses Ctrl+Win with the arrows for main
		/// regions and Alt+Win for alternate regions.
		/// </summary>
		private void RegisterHotKeys()
		{
			HotkeyManager.RegisterHotkeyAction(
				"MoveLeftMain",
				"Move window left", 
				HotkeyManagerHotkeyPressed, 
				SpecialKeys.Ctrl | SpecialKeys.Windows,
				Keys.Left,
				HotkeyManager.Group.Movement);

			HotkeyManager.RegisterHotkeyAction(
				"MoveUpMain",
				"Move window up",
				HotkeyManagerHotkeyPressed, 
				SpecialKeys.Ctrl | SpecialKeys.Windows,
				Keys.Up,
				HotkeyManager.Group.Movement);

			HotkeyManager.RegisterHotkeyAction(
				"MoveRightMain",
				"Move window right",
				HotkeyManagerHotkeyPressed, 
				SpecialKeys.Ctrl | SpecialKeys.Windows,
				Keys.Right,
				HotkeyManager.Group.Movement);

			HotkeyManager.RegisterHotkeyAction(
				"MoveDownMain",
				"Move window down",
				HotkeyManagerHotkeyPressed,
				SpecialKeys.Ctrl | SpecialKeys.Windows,
				Keys.Down,
				HotkeyManager.Group.Movement);

			HotkeyManager.RegisterHotkeyAction(
				"MoveLeftAlternate",
				"Move window left",
				HotkeyManagerHotkeyPressed, 
				SpecialKeys.Alt | SpecialKeys.Windows, 
				Keys.Left,
				HotkeyManager.Group.MovementAlternate);

			HotkeyManager.RegisterHotkeyAction(
				"MoveUpAlternate",
				"Move window up",
				HotkeyManagerHotkeyPressed, 
				SpecialKeys.Alt | SpecialKeys.Windows,
				Keys.Up,
				HotkeyManager.Group.MovementAlternate);

			HotkeyManager.RegisterHotkeyAction(
				"MoveRightAlternate",
				"Move window right",
				HotkeyManagerHotkeyPressed, 
				SpecialKeys.Alt | SpecialKeys.Windows,
				Keys.Right,
				HotkeyManager.Group.MovementAlternate);

			HotkeyManager.RegisterHotkeyAction(
				"MoveDownAlternate",
				"Move window down",
				HotkeyManagerHotkeyPressed,
				SpecialKeys.Alt | SpecialKeys.Windows,
				Keys.Down,
				HotkeyManager.Group.MovementAlternate);


			HotkeyManager.RegisterHotkeyAction(
				"MaximizeToScreen",
				"Maximize to monitor",
				HotkeyManagerHotkeyPressed,
				SpecialKeys.Windows,
				Keys.Enter,
				HotkeyManager.Group.Movement);

			HotkeyManager.RegisterHotkeyAction(
				"ToggleMode",
				"Switch between active and passive mode",
				ToggleMode,
				SpecialKeys.None,
				Keys.None,
				HotkeyManager.Group.Miscellaneous);

			HotkeyManager.RegisterHotkeyAction(
				"ChangeRegionsMain",
				"Edit main regions",
				ChangeRegionsHotkey,
				SpecialKeys.None,
				Keys.None,
				HotkeyManager.Group.Miscellaneous);

			HotkeyManager.RegisterHotkeyAction(
				"ChangeRegionsAlternate",
				"Edit alternate regions",
				ChangeRegionsHotkey,
				SpecialKeys.None,
				Keys.None,
				HotkeyManager.Group.Miscellaneous);

			HotkeyManager.RegisterHotkeyAction(
				"HighlightRegionsMain",
				"Highlight main regions",
				HighlightRegionsHotkey,
				SpecialKeys.None,
				Keys.None,
				HotkeyManager.Group.Miscellaneous);

			HotkeyManager.RegisterHotkeyAction(
				"HighlightRegionsAlternate",
				"Highlight alternate regions",
				HighlightRegionsHotkey,
				SpecialKeys.None,
				Keys.None,
				HotkeyManager.Group.Miscellaneous);

			HotkeyManager.RegisterHotkeyAction(
				"TaskSwitchRegionNext",
				"Switch to next window in region",
				TaskSwitchRegionsHotkey,
				SpecialKeys.Ctrl | SpecialKeys.Windows,
				Keys.PageDown, 
				HotkeyManager.Group.Miscellaneous);

			HotkeyManager.RegisterHotkeyAction(
				"TaskSwitchRegionPrevious",
				"Switch to previous window in region",
				TaskSwitchRegionsHotkey,
				SpecialKeys.Ctrl | SpecialKeys.Windows,
				Keys.PageUp,
				HotkeyManager.Group.Miscellaneous);

			HotkeyManager.RegisterHotkeyAction(
				"FitAllWindows",
				"Fit windows into closest regions",
				FitAllRegionsHotkey,
				SpecialKeys.None,
				Keys.None,
				HotkeyManager.Group.Movement);

			HotkeyManager.RegisterHotkeyAction( 
				"FocusToggle",
				"Focus mode",
				FocusMode,
				SpecialKeys.Ctrl | SpecialKeys.Windows,
				Keys.F12,
				HotkeyManager.Group.Miscellaneous);

            // Binds the keys only after every action above has been declared. The options dialog
            // path calls ReregisterHotkeys later instead.
            HotkeyManager.RegisterHotkeys();
		}

		/// <summary>
		/// Toggles the single overlay instance. The WindowFocusChanged branch in WndProc then keeps
		/// it behind the foreground window.
		/// </summary>
		public void FocusMode(HotkeyManager.HotkeyAction ha)
		{
			FormOverlayManager f = FormOverlayManager.GetInstance();
			f.Toggle();
		}

		/// <summary>
		/// Moves the foreground window to the next region in the vector's direction. A probe point
		/// starts at the window's centre and steps by the vector until it leaves both the window
		/// and its own region, or leaves the screen's working area. For example, a window at
		/// (0,0,960,1080) with X=+1 starts at x=480 and stops at x=960, where FindRectangle gives
		/// (960,0,960,1080). The window is then snapped there.
		/// </summary>
		public void KeyboardMoveWindow(MovementVector movementVector, bool alternative)
		{
			var regionsToUse = alternative ? AlternativeRegions : Regions;

			// Null until LoadRegions has filled the chosen set.
			if (regionsToUse == null) return;
			
			IntPtr foreGroundWindow = Win32.GetForegroundWindow();
			// Windows that cannot be maximized are left alone.
			if (!WindowManager.IsMaximizable(foreGroundWindow)) return;

			Rectangle windowRectInitial = Win32.GetWindowRectangle(foreGroundWindow);			
			
			Point start = new Point(
				windowRectInitial.Left + (windowRectInitial.Width / 2),
				windowRectInitial.Top + (windowRectInitial.Height / 2));

			Point location = start;

			bool moveStopped = false;
			bool locationNotFound = false;			

			// A zero vector toggles a real maximize instead of a region move. The hook is turned
			// off around it so that this maximize is not reported back to WndProc and turned into
			// a region snap.
			if (movementVector.X == 0 && movementVector.Y == 0)
			{
				DisableHook();

				if (Win32.IsMaximized(foreGroundWindow))
				{
					Win32.ShowWindow(foreGroundWindow, Win32.WindowShowStyle.Restore);
				}
				else
				{
					// The pre-maximize size is remembered only when the window is not already
					// exactly its region, so an already snapped window keeps its earlier
					// remembered size.
					if (!windowRectInitial.Equals(FindRectangle(start, regionsToUse)))
					{
						RememberSize(foreGroundWindow, windowRectInitial);
					}
					Win32.ShowWindow(foreGroundWindow, Win32.WindowShowStyle.ShowMaximized);
				}

				EnableHook();
				return;
			}

			if (movementVector.X != 0)
			{
				// Horizontal probe. It stops on the first point outside the window whose region
				// differs from the window's rectangle, or when the point leaves its screen's
				// working area.
				while (Screen.FromPoint(location).WorkingArea.Contains(location) && !locationNotFound)
				{
					location.X += movementVector.X;

					if (!windowRectInitial.Contains(location) && windowRectInitial != FindRectangle(location, regionsToUse))
					{
						locationNotFound = true;
					}
				}
			}

			// The vertical probe continues from wherever the horizontal probe left the point. A
			// vector with one zero component runs only one of the two loops.
			if (movementVector.Y != 0)
			{	
				while (Screen.FromPoint(location).WorkingArea.Contains(location) && !moveStopped)
				{
					location.Y += movementVector.Y;

					if (!windowRectInitial.Contains(location) && windowRectInitial != FindRectangle(location, regionsToUse))
					{
						moveStopped = true;
					}
				}
			}

			// A maximized window is restored first, so that the following SetWindowPos sets its
			// normal bounds.
			if (Win32.IsMaximized(foreGroundWindow))
			{
				Win32.ShowWindow(foreGroundWindow, Win32.WindowShowStyle.Restore);
			}

			Rectangle rect = FindRectangle(location, regionsToUse);

			// Nothing moves unless a region was found and it lies wholly inside one screen's
			// working area.
			if (rect != Rectangle.Empty)
			{
				if (Screen.FromRectangle(rect).WorkingArea.Contains(rect))
				{
					MaxToRegion(foreGroundWindow, rect, true);

					if (!windowRectInitial.Equals(FindRectangle(start, regionsToUse)))
					{
						RememberSize(foreGroundWindow, windowRectInitial);
					}
				}
			}
		}

		/// <summary>
		/// Passes the mode to the 32-bit hook and, while the helper is running, posts it to the
		/// helper as 1 or 0.
		/// </summary>
		public void SetPassiveMode(bool enablePassiveMode)
		{
			HookImport32.SetPassiveMode(enablePassiveMode);

			if (WOW64Detector.Is64Bit() && SubProcess64 != null && !SubProcess64.HasExited)
			{
				Win32.PostMessage(SubProcess64WindowHandle, WindowMessages.SetPassiveMode, enablePassiveMode ? (uint)1 : (uint)0, 0);
			}
		}

        /// <summary>
        /// Keeps the window's rectangle in RememberedWindowSizes and also writes its width and
        /// height as properties on the window itself. A later call for the same handle overwrites
        /// both.
        /// </summary>
        private void RememberSize(IntPtr Handle, Rectangle Location)
        {
			RememberedWindowSizes[Handle] = Location;
			Win32.SetIntegerProp(Handle, "PROP_MAXTO_OLD_WIDTH", (uint)Location.Width);
			Win32.SetIntegerProp(Handle, "PROP_MAXTO_OLD_HEIGHT", (uint)Location.Height);
        }

		/// <summary>
		/// Returns Rectangle.Empty for windows that have no remembered rectangle.
		/// </summary>
		private Rectangle GetLocation(IntPtr Handle)
		{
			if (RememberedWindowSizes.ContainsKey(Handle))
			{
				return (Rectangle)RememberedWindowSizes[Handle];
			}
			
			return Rectangle.Empty;
		}

		/// <summary>
		/// The alternate set is used only when it is enabled in settings and its key is held at the
		/// moment of the call.
		/// </summary>
		private List<Rectangle> GetActiveRegions()
		{
			KeyStateInfo ksi = KeyboardInfo.GetKeyState(Settings.AlternativeProfileKey);

			if (Settings.EnableAlternativeProfile && ksi.IsPressed)
			{
				return AlternativeRegions;
			}

			return Regions;
		}

		private List<Rectangle> GetAllRegionsCombined()
		{
			List<Rectangle> RectanglesToUse = new List<Rectangle>();
			RectanglesToUse.AddRange(Regions);
			RectanglesToUse.AddRange(AlternativeRegions);

			return RectanglesToUse;
		}

		/// <summary>
		/// Enumeration callback that minimizes every visible window with a minimize box whose
		/// rectangle exactly equals MinimizeWindowsInThisRegion. It always returns true, so the
		/// enumeration goes on through every window.
		/// </summary>
		private bool MinimizeWindowsInRegionProc(IntPtr hWnd, IntPtr lParam)
		{
			var WindowRectangle = Win32.GetWindowRectangle(hWnd);
			var ws = Win32.GetWindowLong(hWnd, Win32.GWL_STYLE);
			// WS_MINIMIZEBOX
			if (WindowRectangle.Equals(MinimizeWindowsInThisRegion) && (ws & 0x00020000) != 0 && Win32.IsWindowVisible(hWnd))
			{
				Win32.ShowWindow(hWnd, Win32.WindowShowStyle.Minimize);
			}

			return true;
		}

		[SecurityPermission(SecurityAction.LinkDemand, Flags = SecurityPermissionFlag.UnmanagedCode)]
		protected override void WndProc(ref Message m)
		{
			// The base handler runs first. For the hook messages below, WParam carries the
			// affected window's handle.
			base.WndProc(ref m);
			IntPtr window = m.WParam;

			if ((long)WindowMessages.Maximize == m.Msg)
			{
				// With LParam 1, the maximize is handled only for windows that the compatibility
				// shims list as emulating maximize. All other windows are left to their normal
				// behaviour.
				if (m.LParam.ToInt32() == 1 && !CompatibilityShimsManager.GetInstance().WindowEmulatesMaximize(window))
				{
					return;
				}
				// The target region is the one under the mouse, in the set chosen by the alternate
				// key.
				Rectangle region = FindRectangle(Control.MousePosition, GetActiveRegions());
				if (region != Rectangle.Empty)
				{
					Rectangle currentRectangle = Win32.GetWindowRectangle(window);
					Rectangle rememberedRectangle = GetLocation(window);
					// A window that already fills exactly this region and has a remembered
					// rectangle goes back to that rectangle and loses its MAXTOMIZED mark.
					// Maximizing twice therefore toggles between the region and the old size.
					if (currentRectangle == region && rememberedRectangle != Rectangle.Empty)
					{
						MaxToRegion(window, rememberedRectangle, false);
						return;
					}
					// Otherwise the window is restored, snapped into the region, and its pre-snap
					// rectangle is remembered.
					Win32.ShowWindow(window, Win32.WindowShowStyle.Restore);
					MaxToRegion(window, region, true);
					RememberSize(window, currentRectangle);
					return;
				}
			}
			else if ((long)WindowMessages.Minimize == m.Msg)
			{
				// Minimize with the modifier or alternate key held minimizes every window that
				// occupies the same region.
				Win32.WINDOWPLACEMENT placement = default(Win32.WINDOWPLACEMENT);
				// GetWindowPlacement requires length to be set to the structure size before the
				// call.
				placement.length = Marshal.SizeOf(placement);
				bool modifierPressed = KeyboardInfo.GetKeyState(Settings.VirtualKeyModifier).IsPressed;
				bool alternativePressed = KeyboardInfo.GetKeyState(Settings.AlternativeProfileKey).IsPressed;
				if ((modifierPressed || alternativePressed) && Win32.GetWindowPlacement(m.WParam, ref placement))
				{
					// Uses the Maximized* properties when they exist and removes them afterwards,
					// so they are not reused on a later minimize. A MaximizedLeft of zero counts
					// as absent, and the normal-position rectangle is used instead.
					if (Win32.GetProp(m.WParam, "MaximizedLeft") != 0)
					{
						MinimizeWindowsInThisRegion = Rectangle.FromLTRB((int)Win32.GetProp(m.WParam, "MaximizedLeft"), (int)Win32.GetProp(m.WParam, "MaximizedTop"), (int)Win32.GetProp(m.WParam, "MaximizedRight"), (int)Win32.GetProp(m.WParam, "MaximizedBottom"));
						Win32.RemoveProp(m.WParam, "MaximizedLeft");
						Win32.RemoveProp(m.WParam, "MaximizedTop");
						Win32.RemoveProp(m.WParam, "MaximizedRight");
						Win32.RemoveProp(m.WParam, "MaximizedBottom");
					}
					else
					{
						MinimizeWindowsInThisRegion = placement.rcNormalPosition.ToRectangle();
					}
					// The callback reads the region stored just above.
					Win32.EnumDesktopWindows(IntPtr.Zero, MinimizeWindowsInRegionProc, 0);
					return;
				}
			}
			else
			{
				if ((long)WindowMessages.MaxTo64WindowHandle == m.Msg)
				{
					// Stored so that later Enable, Disable, Exit and passive-mode messages reach
					// the helper's own window.
					SubProcess64WindowHandle = m.WParam;
					return;
				}
				if ((long)WindowMessages.Terminate == m.Msg)
				{
					// The hook is removed before exiting, as on the Exit menu path.
					ClearHook();
					Application.Exit();
					return;
				}
				// WM_DISPLAYCHANGE, or WM_SETTINGCHANGE with SPI_SETWORKAREA
				if (126 == m.Msg || (26 == m.Msg && m.WParam.ToInt32() == 47))
				{
					// The editing forms and split models are rebuilt, hidden, for the new screen
					// set before LoadRegions fills those models again.
					SetupRegions(true);
					LoadRegions();
					return;
				}
				if ((long)WindowMessages.WindowFocusChanged == m.Msg)
				{
					FormOverlayManager overlayManager = FormOverlayManager.GetInstance();
					// Keeps the focus overlay just behind whichever window now has the foreground.
					overlayManager.MoveBehind(Win32.GetForegroundWindow());
					return;
				}
				if ((long)WindowMessages.WindowMoving == m.Msg)
				{
					// While a window is dragged with the modifier or alternate key held, the
					// highlight form shows the region under the mouse.
					RegionHighlightForm highlightForm = RegionHighlightForm.GetInstance();
					bool alternativePressed = KeyboardInfo.GetKeyState(Settings.AlternativeProfileKey).IsPressed;
					bool modifierPressed = KeyboardInfo.GetKeyState(Settings.VirtualKeyModifier).IsPressed;
					if (modifierPressed || alternativePressed)
					{
						Rectangle region = FindRectangle(Control.MousePosition, GetActiveRegions());
						highlightForm.Position = region;
						highlightForm.EmulateWindow = window;
						highlightForm.Show();
						return;
					}
					// A drag without the keys makes the window no longer region-placed, so the
					// marker is dropped here. A later snap then remembers its new size.
					Win32.RemoveProp(m.WParam, "MAXTOMIZED");
					highlightForm.Hide();
					return;
				}
				if ((long)WindowMessages.WindowMoved == m.Msg)
				{
					// On drop the highlight is hidden. With a key held, the window is snapped to
					// the region under the mouse.
					RegionHighlightForm highlightForm = RegionHighlightForm.GetInstance();
					highlightForm.Hide();
					Rectangle region = FindRectangle(Control.MousePosition, GetActiveRegions());
					bool alternativePressed = KeyboardInfo.GetKeyState(Settings.AlternativeProfileKey).IsPressed;
					bool modifierPressed = KeyboardInfo.GetKeyState(Settings.VirtualKeyModifier).IsPressed;
					if (modifierPressed || alternativePressed)
					{
						// The rectangle is remembered only if the window is not already marked
						// MAXTOMIZED, so moving between regions keeps the size from before the
						// first snap.
						if (Win32.GetProp(m.WParam, "MAXTOMIZED") != 1)
						{
							RememberSize(m.WParam, Win32.GetWindowRectangle(m.WParam));
						}
						MaxToRegion(m.WParam, region, true);
					}
				}
			}
		}

		/// <summary>
		/// Returns the first region in list order that contains p. Otherwise it returns the first
		/// region whose centre lies on p's screen, or Rectangle.Empty when there is none.
		/// Rectangle.Contains excludes the right and bottom edges, so with regions (0,0,960,1080)
		/// and (960,0,960,1080) the point (960,0) falls in the second.
		/// </summary>
		private static Rectangle FindRectangle(Point p, List<Rectangle> Regions)
		{
			if (Regions == null) return Rectangle.Empty;

			foreach (Rectangle r in Regions)
			{
				if (r.Contains(p))
				{
					return r;
				}
			}

			// No region contained this point - fall back to a region on the same screen
			Rectangle CurrentScreen = Screen.FromPoint(p).WorkingArea;

			foreach (Rectangle r in Regions)
			{
				Point test = new Point(r.Left + (r.Width / 2), r.Top + (r.Height / 2));
				if (CurrentScreen.Contains(test))
				{
					return r;
				}
			}

			return Rectangle.Empty;
		}		

		/// <summary>
		/// Closing by the user only hides the editor windows and never closes this form. If Done
		/// was pressed, the edited layout is collected, stored in memory and saved to settings.
		/// </summary>
		private void MainForm_FormClosing(object sender, FormClosingEventArgs e)
		{
			if (e.CloseReason == CloseReason.UserClosing)
			{
				e.Cancel = true;

				var rgScreen = new List<Screen>();
				// Screens left unsplit are gathered here. They become the hook's disabled areas
				// when the main set is saved.
				if (!splitContainerButtons.IsSplit) rgScreen.Add(Screen.PrimaryScreen);

				this.Hide();
				foreach (ChangeRegionForm crf in MonitorForms)
				{
					if (!crf.splitContainerButtons.IsSplit) rgScreen.Add(crf.splitContainerButtons.Screen);
					crf.Hide();
				}

				if (UseSettings)
				{
					// The primary screen's rectangles come first, then each monitor form's, the
					// same order that LoadRegions builds.
					var regions = splitContainerButtons.Rectangles;

					foreach (ChangeRegionForm crf in MonitorForms)
					{
						regions.AddRange(crf.Rectangles);
					}

					if (ChangingMainSetup)
					{
						Regions = regions;

						// Save the region setup
						Settings.RegionConfiguration = SplitterSerializer.Save(splitContainerButtons, SplitContainers);
						// Disabled areas are updated only when the main set is saved. Saving the
						// alternate set leaves them as they were.
						SetDisabledAreas(rgScreen);
					}
					else
					{
						AlternativeRegions = regions;

						Settings.AlternativeRegionConfiguration = SplitterSerializer.Save(splitContainerButtons, SplitContainers);
					}

					try
					{
						Settings.Save();
					}
					catch (ConfigurationException)
					{
						MessageBox.Show("Could not save settings. This is usually because of too little disk space or a misconfiguration of your machine.", "Settings not saved", MessageBoxButtons.OK, MessageBoxIcon.Error);
					}

					// Cleared so that a later close without Done saves nothing.
					UseSettings = false;
				}
			}
		}

		/// <summary>
		/// Set by the Done and Cancel buttons just before they call Close. FormClosing reads it to
		/// decide whether to save.
		/// </summary>
		bool UseSettings = false;

		/// <summary>
		/// Highlights regions visually
		/// </summary>
		/// <param name="fMain">True to highlight the main regions, or false for the alternative regions</param>
		private void HighlightRegions(bool fMain)
		{
			// Opens a new topmost PreviewForm over every region in the chosen set.
			List<Rectangle> RectanglesToUse = fMain ? Regions : AlternativeRegions;

			if (RectanglesToUse == null) return;

			foreach (Rectangle r in RectanglesToUse)
			{
				Rectangle AdjustedRectangle = r;
				AdjustedRectangle.Inflate(-2, -2);	// Make the rectangle slightly smaller
				// For example, region (0,0,100,100) becomes (2,2,96,96) after Inflate and
				// (3,3,96,96) after this shift.
				AdjustedRectangle.X += 1;
				AdjustedRectangle.Y += 1;

				PreviewForm p = new PreviewForm();
				p.Bounds = AdjustedRectangle;
				p.TopMost = true;
				p.Show();
			}
		}

		/// <summary>
		/// Set when region editing starts. It tells FormClosing whether the edit is saved as the
		/// main or the alternate configuration.
		/// </summary>
		private bool ChangingMainSetup = true;

		private void MainForm_FormClosed(object sender, FormClosedEventArgs e)
		{
			ClearHook();
		}



		private void toolStripMenuItemExit_Click(object sender, EventArgs e)
		{
			if (Settings.AskForExitConfirmation && MessageBox.Show("Really quit?", "Confirm exit", MessageBoxButtons.YesNo) != DialogResult.Yes)
			{
				return;
			}

			ClearHook();
			Application.Exit();
		}

		private void btnDone_Click(object sender, EventArgs e)
		{
			UseSettings = true;
			Close();
		}

		private void btnCancel_Click(object sender, EventArgs e)
		{
			UseSettings = false;
			Close();
		}

		/// <summary>
		/// Sends the working areas of unsplit screens to the 32-bit hook as one array. The helper
		/// first gets ClearDisabledAreas, then four messages per area, each carrying the area index
		/// and one edge.
		/// </summary>
		private void SetDisabledAreas(List<Screen> rgScreen)
		{
			Win32.RECT[] CellRectangles = new Win32.RECT[rgScreen.Count];

			int i = 0;
			foreach (Screen CurrentScreen in rgScreen)
			{
				CellRectangles[i] = Win32.RECT.FromRectangle(CurrentScreen.WorkingArea);
				i++;
			}

			HookImport32.SetDisabledAreas(CellRectangles, (uint)rgScreen.Count);

			if (WOW64Detector.Is64Bit() && SubProcess64 != null)
			{
				Win32.PostMessage(SubProcess64.MainWindowHandle, WindowMessages.ClearDisabledAreas, 0, 0);

				i = 0;
				foreach (Win32.RECT r in CellRectangles)
				{
					Win32.PostMessage(SubProcess64.MainWindowHandle, WindowMessages.SetDisabledAreaLeft, (uint)i, (uint)CellRectangles[i].Left);
					Win32.PostMessage(SubProcess64.MainWindowHandle, WindowMessages.SetDisabledAreaRight, (uint)i, (uint)CellRectangles[i].Right);
					Win32.PostMessage(SubProcess64.MainWindowHandle, WindowMessages.SetDisabledAreaTop, (uint)i, (uint)CellRectangles[i].Top);
					Win32.PostMessage(SubProcess64.MainWindowHandle, WindowMessages.SetDisabledAreaBottom, (uint)i, (uint)CellRectangles[i].Bottom);
					i++;
				}
			}
		}

		/// <summary>
		/// Turns the hook off around a real maximize in KeyboardMoveWindow. EnableHook turns it
		/// back on with the current keys.
		/// </summary>
		private void DisableHook()
		{
			HookImport32.ClearHook(this.Handle);
			if (WOW64Detector.Is64Bit() && SubProcess64 != null && !SubProcess64.HasExited)
			{
				Win32.PostMessage(SubProcess64WindowHandle, WindowMessages.Disable, 0, 0);
			}
		}

		private void EnableHook()
		{
			HookImport32.SetHook(this.Handle, (int)Settings.VirtualKeyModifier, (int)Settings.AlternativeProfileKey);
			if (WOW64Detector.Is64Bit() && SubProcess64 != null && !SubProcess64.HasExited)
			{
				Win32.PostMessage(SubProcess64WindowHandle, WindowMessages.Enable, 0, 0);
			}
		}

		/// <summary>
		/// Installs the 32-bit hook. On 64-bit systems it then starts the helper and waits for
		/// input idle so that MainWindowHandle exists. It posts the keys, this window's handle,
		/// Enable and the passive mode in that order. If the helper fails to start, or the hook is
		/// refused, an error is shown and the application exits.
		/// </summary>
		private void SetHook()
		{
			if (HookImport32.SetHook(this.Handle, (int)Settings.VirtualKeyModifier, (int)Settings.AlternativeProfileKey))
			{
				if (WOW64Detector.Is64Bit())
				{
					try
					{
						SubProcess64 = new Process();
						SubProcess64.StartInfo.WorkingDirectory = Path.GetDirectoryName(Application.ExecutablePath);
						SubProcess64.StartInfo.FileName = Path.Combine(SubProcess64.StartInfo.WorkingDirectory, "MaxTo64.exe");
						SubProcess64.StartInfo.Arguments = "maxto_a_do_run_run";
						SubProcess64.Start();

						SubProcess64.WaitForInputIdle();

						Win32.PostMessage(SubProcess64.MainWindowHandle, WindowMessages.ModifierKey, (uint)Settings.VirtualKeyModifier, (uint)Settings.AlternativeProfileKey);
						Win32.PostMessage(SubProcess64.MainWindowHandle, WindowMessages.MaxTo64WindowHandle, (uint)this.Handle.ToInt32(), 0);
						Win32.PostMessage(SubProcess64.MainWindowHandle, WindowMessages.Enable, 0, 0);

						Win32.PostMessage(SubProcess64.MainWindowHandle, WindowMessages.SetPassiveMode, Settings.PassiveMode ? (uint)1 : (uint)0, 0);
					}
					catch (Exception)
					{
						var NeedsErrorx64form = new ErrorNeedsx64();
						NeedsErrorx64form.ShowDialog();

						Application.Exit();
					}
				}
			}
			else
			{
				MessageBox.Show("MaxTo was not allowed to access other windows, and will not work. This can be due to a permission issue, or a temporary system error. Please restart your computer. MaxTo will now exit.", "MaxTo Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
				Application.Exit();
			}
			
		}

		/// <summary>
		/// Removes the 32-bit hook and asks the helper to exit, killing it if it is still running
		/// after 1000 ms. Any exception along the way leads to a Disable message being posted to
		/// the helper instead.
		/// </summary>
		public void ClearHook()
		{
			try
			{
				HookImport32.ClearHook(this.Handle);

				if(WOW64Detector.Is64Bit() && SubProcess64 != null && !SubProcess64.HasExited)
				{
					Win32.PostMessage(SubProcess64WindowHandle, WindowMessages.Exit, 0, 0);
					if (!SubProcess64.WaitForExit(1000))
					{
						SubProcess64.Kill();
					}
				}
			}
			catch (Exception)
			{
				Win32.PostMessage(SubProcess64WindowHandle, WindowMessages.Disable, 0, 0);
			}
		}

		/// <summary>
		/// Loads the alternate configuration into the shared split models first and collects its
		/// rectangles. It then loads the main configuration into the same models, so the models end
		/// up holding the main layout. The disabled areas therefore come from the main layout's
		/// unsplit screens.
		/// </summary>
		private void LoadRegions()
		{
			SplitterSerializer.Load(Settings.AlternativeRegionConfiguration, PrimaryScreenRectangle, SplitRectangles);

			this.AlternativeRegions = PrimaryScreenRectangle.Rectangles;
			foreach (SplitRectangle spr in SplitRectangles)
			{
				AlternativeRegions.AddRange(spr.Rectangles);
			}

			SplitterSerializer.Load(Settings.RegionConfiguration, PrimaryScreenRectangle, SplitRectangles);

			var rgScreen = new List<Screen>();
			if (!PrimaryScreenRectangle.IsSplit) rgScreen.Add(PrimaryScreenRectangle.Screen);

			this.Regions = PrimaryScreenRectangle.Rectangles;
			foreach (SplitRectangle spr in SplitRectangles)
			{
				this.Regions.AddRange(spr.Rectangles);
				if (!spr.IsSplit) rgScreen.Add(spr.Screen);
			}

			SetDisabledAreas(rgScreen);
		}

		private void MainForm_Load(object sender, EventArgs e)
		{
			// Regions are loaded before the hook is set, so that the first hook messages find
			// them.
			LoadRegions();

			UpdateChecker.CheckForUpdate(this);

			// The hook is installed only when the 64-bit redistributable check passes. Otherwise
			// an error dialog is shown and the application exits.
			if (WOW64Detector.Has64BitRedistributable())
			{
				SetHook();
			}
			else
			{
				var NeedsSL2variables = new ErrorNeedsx64();
				NeedsSL2variables.ShowDialog();

				Application.Exit();
			}

			toolStripMenuItemRegister.Visible = !Settings.IsRegistered;

			toolStripMenuItemPassiveMode.Checked = Settings.PassiveMode;

			RegionHighlightForm rhf = RegionHighlightForm.GetInstance();

		}

		private void toolStripMenuItemHighlight_Click(object sender, EventArgs e)
		{
			// Only the alternate item highlights the alternate set. Every other sender highlights
			// the main set.
			HighlightRegions(!(sender == toolStripMenuItemHighlightAlternate));
		}

		/// <summary>
		/// Unsplits the primary screen's editor. allScreens also resets each monitor form; the
		/// Reset button passes false and resets only the primary screen.
		/// </summary>
		public void Reset(bool allScreens)
		{
			if(splitContainerButtons.IsSplit)
			{
				splitContainerButtons.IsSplit = false;
			}

			if (allScreens) foreach (ChangeRegionForm crf in MonitorForms) crf.Reset();
		}

		private void btnReset_Click(object sender, EventArgs e)
		{
			Reset(false);
		}

		/// <summary>
		/// Starts region editing: every editor is cleared, the chosen configuration is loaded into
		/// them, and they are shown. Any sender other than the alternate item, such as the tray
		/// icon's double-click, edits the main set.
		/// </summary>
		private void toolStripMenuItemChangeRectangles_Click(object sender, EventArgs e)
		{
			Reset(true);

			if (sender == toolStripMenuItemChangeAlternativeRectangles)
			{
				ChangingMainSetup = false;
				SplitterSerializer.Load(Settings.AlternativeRegionConfiguration, splitContainerButtons, SplitContainers);
			}
			else
			{
				ChangingMainSetup = true;
				SplitterSerializer.Load(Settings.RegionConfiguration, splitContainerButtons, SplitContainers);
			}

			foreach (ChangeRegionForm crf in MonitorForms)
			{
				if (!crf.IsDisposed) crf.Show();
			}
			this.Show();
		}

		/// <summary>
		/// The options dialog writes the settings, so they are reloaded afterwards. The hook is
		/// reinstalled only if the modifier or alternate key changed, and the hotkeys are always
		/// re-registered.
		/// </summary>
		private void toolStripMenuItemOptions_Click(object sender, EventArgs e)
		{
			Keys prevModifierKey = Settings.VirtualKeyModifier;
			Keys prevAltProfileKey = Settings.AlternativeProfileKey;

			OptionsForm of = new OptionsForm();
			of.ShowDialog();

			Settings.Reload();

			if (prevModifierKey != Settings.VirtualKeyModifier || prevAltProfileKey != Settings.AlternativeProfileKey)
			{
				ClearHook();
				SetHook();
			}

			this.HotkeyManager.ReregisterHotkeys();

			// Setting Checked can raise CheckedChanged and so push the saved passive mode to the
			// hook.
			toolStripMenuItemPassiveMode.Checked = Settings.PassiveMode;
		}

		private void toolStripMenuItemPassiveMode_CheckedChanged(object sender, EventArgs e)
		{
			bool enablePassiveMode = toolStripMenuItemPassiveMode.Checked;
			SetPassiveMode(enablePassiveMode);

			// A balloon tip appears only when the toggled mode differs from the saved default.
			// Toggling back to the default shows nothing.
			if (enablePassiveMode && !Settings.PassiveMode)
			{
				string title = "Temporarily passive";
				string text = "You have temporarily put MaxTo into passive mode. MaxTo will only intercept maximizations while you are holding the modifier key.\n\nIf you want passive mode to be the default, you have to set it in the options.";

				notifyIcon.ShowBalloonTip(10000, title, text, ToolTipIcon.Info);
				return;
			}

			if (!enablePassiveMode && Settings.PassiveMode)
			{
				string title = "Temporarily active";
				string text = "You have temporarily put MaxTo into active mode. MaxTo will now intercept all window maximizations.\n\nIf you want active mode to be the default, you have to set it in the options.";

				notifyIcon.ShowBalloonTip(10000, title, text, ToolTipIcon.Info);
				return;
			}

		}

		private void toolStripMenuItemAbout_Click(object sender, EventArgs e)
		{
			AboutForm af = new AboutForm();
			af.ShowDialog();
		}

		private void MainForm_Shown(object sender, EventArgs e)
		{
			// The track bar shows transparency in percent: the designer's 0.95 opacity gives (1 -
			// 0.95) * 100 = 5.
			trackBarOpacity.Value = (int)((1.0 - Opacity) * 100.0);

			if (FirstLoad && Program.StartHidden)
			{
				this.Hide();
			}

			FirstLoad = false;
		}

		/// <summary>
		/// If the profile dialog returns Yes with a profile, the primary editor is unsplit and
		/// rebuilt from the profile XML's first Region element. The editor is hidden and its layout
		/// suspended during the rebuild.
		/// </summary>
		private void btnProfiles_Click(object sender, EventArgs e)
		{
			ProfileForm pf = new ProfileForm(this.splitContainerButtons, false);
			pf.ShowDialog();

			if(pf.DialogResult == DialogResult.Yes)
			{
				ScreenProfile sp = pf.SelectedProfile;
				if(sp != null)
				{
					splitContainerButtons.Hide();
					splitContainerButtons.SuspendLayout();

					splitContainerButtons.Unsplit();
					XmlElement xe = (XmlElement)sp.Save().DocumentElement.GetElementsByTagName("Region")[0];
					SplitterSerializer.TraverseLoad(xe, splitContainerButtons);					

					splitContainerButtons.ResumeLayout();

					splitContainerButtons.Show();
				}
			}
		}

		private void toolStripMenuItemHelp_Click(object sender, EventArgs e)
		{
			try
			{
				Process.Start("http://www.regiontiler.example/using");
			}
			catch (Exception)
			{
				MessageBox.Show("Could not launch browser. Please go to http://regiontiler.example/using for a quick introduction to MaxTo.", "Could not launch browser", MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
		}

		private void toolStripMenuItemRegister_Click(object sender, EventArgs e)
		{
			LicenseForm lf = new LicenseForm();
			lf.ShowDialog();

			if (lf.DialogResult == DialogResult.OK)
			{
				toolStripMenuItemRegister.Visible = false;
			}
		}

		private void timerRemindRegistration_Tick(object sender, EventArgs e)
		{
			// The reminder balloon repeats on every tick while the copy is unregistered. The timer
			// stops itself on the first tick after registration.
			if (!Settings.IsRegistered)
			{
				notifyIcon.ShowBalloonTip(10000, "MaxTo is still not registered", "You should really think about registering MaxTo. Only $9.99 for a full year of upgrades.", ToolTipIcon.Info);
			}
			else
			{
				timerRemindRegistration.Enabled = false;
			}
		}

		/// <summary>
		/// Enumeration callback that snaps each captioned, maximizable window into the main region
		/// found from its centre. It remembers the old rectangle if the window was not already
		/// exactly that region, and it always returns true so that every window is visited.
		/// </summary>
		private bool FitAllWindowsEnumWindowsProc(IntPtr hWnd, IntPtr lParam)
		{
			var windowRect = Win32.GetWindowRectangle(hWnd);

			var windowMiddlePoint = new Point(windowRect.Left + (windowRect.Width / 2), windowRect.Top + (windowRect.Height / 2));
			var rectangle = FindRectangle(windowMiddlePoint, Regions);
			var ws = Win32.GetWindowLong(hWnd, Win32.GWL_STYLE);
			// WS_CAPTION
            if ((ws & 0x00C00000) != 0 && WindowManager.IsMaximizable(hWnd))
			{
                MaxToRegion(hWnd, rectangle, true);
                if (!windowRect.Equals(FindRectangle(windowMiddlePoint, Regions)))
                {
                    RememberSize(hWnd, windowRect);
                }
			}

			return true;
		}

		public void FitAllWindowsIntoClosestRegion()
		{
			Win32.EnumDesktopWindows(IntPtr.Zero, FitAllWindowsEnumWindowsProc, 0);
		}

		private void toolStripMenuItemFitAll_Click(object sender, EventArgs e)
		{
			FitAllWindowsIntoClosestRegion();
		}

		private void btnSaveProfile_Click(object sender, EventArgs e)
		{
			// Show dialog to specify the profile name
			ProfileForm pf = new ProfileForm(this.splitContainerButtons, true);
			pf.ShowDialog();

			// A profile is added only when the dialog returns OK with a non-empty name.
			if (pf.DialogResult == DialogResult.OK && pf.ProfileName != string.Empty)
			{
				ProfileManager.AddUserProfile(pf.ProfileName, this.splitContainerButtons);
			}
		}

		private void trackBarOpacity_Scroll(object sender, EventArgs e)
		{
            // This is the inverse of the mapping in MainForm_Shown. A value of 20 gives opacity
            // 0.80, and the designer maximum of 50 gives 0.50. Each monitor form gets the same
            // opacity.
            Opacity = (1.0 - trackBarOpacity.Value / 100.0);

            foreach (var crf in MonitorForms)
            {
                crf.Opacity = Opacity;
            }
		}
	}
}
