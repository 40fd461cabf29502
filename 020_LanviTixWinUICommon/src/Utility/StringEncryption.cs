/*
 * Encrypts and decrypts strings with Windows DPAPI scoped to the current user, using the
 * Base64-decoded cryptoKey as entropy and Base64 text for the ciphertext. Protect encodes the
 * string as UTF-8, protects the bytes and Base64-encodes the result; Unprotect reverses those
 * steps. Decryption therefore needs the same Windows user and the same key.
 */
using System.Diagnostics;
using System.Security.Cryptography;
using System.Text;

namespace LanviTix.WinUI.Common.Utility;

public static class StringEncryption
{
	public static string Protect(string unprotectedString,string cryptoKey)
	{
		// Null, empty and whitespace input returns an empty string, and Unprotect maps such input
		// back to empty, so whitespace-only values come back as empty rather than unchanged.
		if (string.IsNullOrWhiteSpace(unprotectedString))
		{
			return "";
		}

		try
		{
			var dataBytes = Encoding.UTF8.GetBytes(unprotectedString);
			var protectedBytes = ProtectedData.Protect(dataBytes, Convert.FromBase64String(cryptoKey), DataProtectionScope.CurrentUser);
			var protectedData = Convert.ToBase64String(protectedBytes);
			return protectedData;
		}
		catch (Exception)
		{
			// Failures, such as a cryptoKey that is not valid Base64, break into an attached
			// debugger and are then rethrown unchanged.
			if (Debugger.IsAttached)
			{
				Debugger.Break();
			}

			throw;
		}
	}

	public static string Unprotect(string protectedData, string cryptoKey)
	{
		try
		{
			if (string.IsNullOrWhiteSpace(protectedData))
			{
				return "";
			}
         
			// Invalid Base64 in either argument makes decoding throw; a different user or a
			// mismatched key makes ProtectedData.Unprotect throw a CryptographicException.
			var unprotectedBytes = Convert.FromBase64String(protectedData);
			var unprotectedDataBytes = ProtectedData.Unprotect(unprotectedBytes, Convert.FromBase64String(cryptoKey),
				DataProtectionScope.CurrentUser);
			var decodedString = Encoding.UTF8.GetString(unprotectedDataBytes);
			return decodedString;
		}
		catch (Exception)
		{
			if (Debugger.IsAttached)
			{
				Debugger.Break();
			}

			throw;
		}
	}
}
