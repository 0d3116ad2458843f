using System;

namespace MaxTo.Update
{
	// SKELETON
	public static class UpdateChecker
	{
		public static void CheckForUpdate(MainForm mainForm) { throw new NotImplementedException(); }
	}
}
