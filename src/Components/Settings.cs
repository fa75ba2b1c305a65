using System.Collections.Generic;
using Microsoft.Win32;

namespace Sybenex.Components
{
	/// <summary>
	/// Пользовательские настройки в реестре: HKEY_CURRENT_USER\Software\Sybenex\Monitor
	/// </summary>
	static class Settings
	{
		private const string KeyPath = @"Software\Sybenex\Monitor";

		/// <summary>
		/// Creates the key and writes each missing value with its default; stored values stay.
		/// </summary>
		public static void CheckRegistry()
		{
			var defaults = new Dictionary<string, object>
			{
				{ "MinimizeOnStart", 0 }, { "ShowPopupWindow", 1 }, { "PopupWindowShowTime", 20 },
				{ "LowAnimation", 0 }, { "NewsNumber", 0 }, { "Router", 1 }, { "ShowAdv", 1 }, { "TestMode", 0 },
				{ "Login", "" }, { "Password", Crypt.Encrypt("") }, { "AdapterName", "" }
			};
			using (var key = Registry.CurrentUser.CreateSubKey(KeyPath))
				foreach (var value in defaults)
					if (key.GetValue(value.Key) == null)
						key.SetValue(value.Key, value.Value, value.Value is int ? RegistryValueKind.DWord : RegistryValueKind.String);
		}

		public static object GetSetting(string name)
		{
			using (var key = Registry.CurrentUser.CreateSubKey(KeyPath))
				return key.GetValue(name);
		}

		public static void SetSetting(string name, object value, RegistryValueKind kind)
		{
			using (var key = Registry.CurrentUser.CreateSubKey(KeyPath))
				key.SetValue(name, value, kind);
		}
	}
}
