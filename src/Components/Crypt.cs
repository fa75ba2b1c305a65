using System;
using System.Security.Cryptography;
using System.Text;

namespace Sybenex.Components
{
	/// <summary>
	/// Шифрование пароля для хранения в реестре (DPAPI текущего пользователя, текст в Base64).
	/// </summary>
	static class Crypt
	{
		public static string Encrypt(string text)
		{
			return Convert.ToBase64String(ProtectedData.Protect(Encoding.UTF8.GetBytes(text), null, DataProtectionScope.CurrentUser));
		}

		public static string Decrypt(string text)
		{
			return Encoding.UTF8.GetString(ProtectedData.Unprotect(Convert.FromBase64String(text), null, DataProtectionScope.CurrentUser));
		}
	}
}
