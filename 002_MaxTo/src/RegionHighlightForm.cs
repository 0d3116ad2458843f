using System;
using System.Drawing;
using System.Text;
using System.Windows.Forms;

using MaxTo.Common;
using MaxTo.Focus;

namespace MaxTo
{
	public partial class RegionHighlightForm : Form
	{
		Rectangle rectangle;
		
		static RegionHighlightForm instance = null;
		
		// Sometimes we move another window, and a form overlays that window. In that case, we want it to take the icon and title
		// of the window it's moving. Use this variable to do that.
		IntPtr hwndEmulate = IntPtr.Zero;
		
		private RegionHighlightForm()
		{
			InitializeComponent();
		}
		
		public static RegionHighlightForm GetInstance()
		{
			if (instance == null)
			{
				instance = new RegionHighlightForm();
				instance.Visible = false;
			}
			
			return instance;
		}
		
		// Position (and size)
		public Rectangle Position
		{
			get
			{
				return rectangle;
			}
			set
			{
				// Setting the same rectangle again does nothing, and the foreground window is not
				// reset.
				if (rectangle != value)
				{
					// Hide the window while we setup our stuff, to prevent weird repainting
					bool wasVisible = this.Visible;
					this.Visible = false;
					
					rectangle = value;
					
					// Set rectangle
					this.Left = rectangle.X;
					this.Top = rectangle.Y;
					this.Width = rectangle.Width;
					this.Height = rectangle.Height;
					
					ExtendBorders();
					
					// Show if it was visible
					this.Visible = wasVisible;
					
					// Reset foreground, as showing a window changes it
					// This prevents the user from interacting directly with this window
					IntPtr foregroundWindow = Win32.GetForegroundWindow();
					const uint SWP_NOSIZE = 0x0001;
					const uint SWP_NOMOVE = 0x0002;
					const uint SWP_NOACTIVATE = 0x0010;
					const uint SWP_NOOWNERZORDER = 0x0200;
					
					// Passing the foreground window as the insert-after handle puts this overlay
					// directly below it in z-order. The flags keep the current size and position
					// and do not activate the overlay.
					Win32.SetWindowPos(this.Handle, foregroundWindow, 0, 0, 0, 0, SWP_NOSIZE | SWP_NOMOVE | SWP_NOACTIVATE | SWP_NOOWNERZORDER);

					// Win7/Vista: It appears that this isn't quite perfect, and our window still ends up on top
					// This, then, is where I call SetForegroundWindow, just in case. (sigh)
					// I call it last, after showing myself, because SetForegroundWindow apparently doesn't like windows that aren't visible
					Win32.SetForegroundWindow(foregroundWindow);					
				}
			}
		}
		
		public IntPtr EmulateWindow
		{
			get {return hwndEmulate;}
			set
			{
				if (value != hwndEmulate)
				{
					hwndEmulate = value;
					
					if (hwndEmulate == IntPtr.Zero)
					{
						// Clearing the handle resets only the title. The last icon stays.
						this.Text = "";
						return;
					}
					
					// Title
					StringBuilder win32Buffer = new StringBuilder(Win32.GetWindowTextLength(hwndEmulate) + 1);
					Win32.GetWindowText(hwndEmulate, win32Buffer, win32Buffer.Capacity);
					this.Text = win32Buffer.ToString();
					
					// Icon
					const int GCL_HICONSM = -34;
					const int GCL_HICON = -14;
					
					// Looks for an icon in this order: the window's small icon (wParam 0), its big
					// icon (wParam 1), then the class small icon and the class large icon. The
					// first non-zero handle wins.
					IntPtr icon = Win32.SendMessage(hwndEmulate, Win32.WindowMessage.WM_GETICON, (uint) 0, (uint) 0);
					
					if (icon == IntPtr.Zero)
					{
						icon = Win32.SendMessage(hwndEmulate, Win32.WindowMessage.WM_GETICON, (uint) 1, (uint) 0);
					}
					
					if (icon == IntPtr.Zero)
					{
						icon = Win32.GetClassLongPtr(hwndEmulate, GCL_HICONSM);
					}
					
					if (icon == IntPtr.Zero)
					{
						icon = Win32.GetClassLongPtr(hwndEmulate, GCL_HICON);
					}
					
					if (icon != IntPtr.Zero)
					{
						// Icon.FromHandle does not take ownership of the handle, so the emulated
						// window keeps owning it.
						Icon = Icon.FromHandle(icon);
					}
				}
			}
		}

		private void ExtendBorders()
		{
			DWM.DWM_BLURBEHIND bb = new DWM.DWM_BLURBEHIND();
			bb.fEnable = true;
			bb.dwFlags = DWM.DWM_BB.Enable;

			DWM.DwmEnableBlurBehindWindow(this.Handle, ref bb);
		}

		// Keep the region window from being activated.
        protected override CreateParams CreateParams
        {
            get
            {
                CreateParams baseParams = base.CreateParams;
                
                const int WS_EX_NOACTIVATE = 0x08000000;
                baseParams.ExStyle |= WS_EX_NOACTIVATE;
                
                return baseParams;
            }
        }
	}
}
