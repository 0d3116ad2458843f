using System;
using System.Configuration;
using System.Net;
using System.Security.Cryptography;
using System.Text;
using System.Text.RegularExpressions;

namespace MaxTo.Licensing
{
	/// <summary>
	/// Checks serial codes offline against the keys given to Create, and online against the
	/// vendor's licence server. A serial is four groups of five base32 characters; the last two
	/// groups are a check part derived from the e-mail, the first two groups and the keys.
	/// </summary>
	public class LicenseValidator
	{
		public class LicenseResult
		{
			public int returnCode;
		}

		const string Alphabet = "ABCDEFGHIJKLMNOPQRSTUVWXYZ234567";

		static LicenseValidator instance;

		readonly int version;
		readonly byte[] key;

		LicenseValidator(int version, string key1, string key2)
		{
			this.version = version;
			key = Encoding.UTF8.GetBytes(key1 + "\n" + key2);
		}

		public static void Create(int version, string key1, string key2)
		{
			instance = new LicenseValidator(version, key1, key2);
		}

		/// <summary>
		/// The validator made by the last Create, or null before any.
		/// </summary>
		public static LicenseValidator Get()
		{
			return instance;
		}

		public bool CheckSerialIntegrity(string serial, string email)
		{
			Match m = Regex.Match((serial ?? "").Trim().ToUpperInvariant(), "^([A-Z2-7]{5}-[A-Z2-7]{5})-([A-Z2-7]{5})-([A-Z2-7]{5})$");
			if (!m.Success || string.IsNullOrWhiteSpace(email)) return false;

			byte[] hash;
			using (var hmac = new HMACSHA256(key))
			{
				hash = hmac.ComputeHash(Encoding.UTF8.GetBytes(version + "\n" + email.Trim().ToLowerInvariant() + "\n" + m.Groups[1].Value));
			}

			var check = new StringBuilder();
			for (int i = 0; i < 10; i++) check.Append(Alphabet[hash[i] % 32]);
			return m.Groups[2].Value + m.Groups[3].Value == check.ToString();
		}

		/// <summary>
		/// Asks the licence server at the ServerAddress setting. returnCode is the HTTP status, or 0
		/// when no address is set or the server can't be reached.
		/// </summary>
		public LicenseResult Validate(string serial, string email, string version)
		{
			var result = new LicenseResult();
			string server = ConfigurationManager.AppSettings["ServerAddress"];
			if (string.IsNullOrEmpty(server)) return result;

			var request = WebRequest.Create(server + "license?serial=" + Uri.EscapeDataString(serial) + "&email=" + Uri.EscapeDataString(email) + "&version=" + Uri.EscapeDataString(version));
			request.Timeout = 5000;
			try
			{
				using (var response = (HttpWebResponse)request.GetResponse())
				{
					result.returnCode = (int)response.StatusCode;
				}
			}
			catch (WebException e)
			{
				var response = e.Response as HttpWebResponse;
				if (response != null) result.returnCode = (int)response.StatusCode;
			}
			return result;
		}
	}
}
