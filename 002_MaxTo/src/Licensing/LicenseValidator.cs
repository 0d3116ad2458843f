using System;

namespace MaxTo.Licensing
{
	// SKELETON
	public class LicenseValidator
	{
		public class LicenseResult
		{
			public int returnCode;
		}

		public static void Create(int version, string key1, string key2) { throw new NotImplementedException(); }
		public static LicenseValidator Get() { throw new NotImplementedException(); }
		public bool CheckSerialIntegrity(string serial, string email) { throw new NotImplementedException(); }
		public LicenseResult Validate(string serial, string email, string version) { throw new NotImplementedException(); }
	}
}
