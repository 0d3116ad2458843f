using System;

namespace MaxTo.Focus
{
	// SKELETON
	public class FormOverlayManager
	{
		public static FormOverlayManager GetInstance() { throw new NotImplementedException(); }
		public void Toggle() { throw new NotImplementedException(); }
		public void MoveBehind(IntPtr hwnd) { throw new NotImplementedException(); }
	}
}
