using System;
using System.Collections;
using System.Management;

namespace Sybenex.Components
{
	/// <summary>
	/// Сетевые адаптеры через WMI (Win32_NetworkAdapterConfiguration).
	/// </summary>
	static class WMIHelper
	{
		private static ManagementObjectCollection GetAdapters()
		{
			return new ManagementClass("Win32_NetworkAdapterConfiguration").GetInstances();
		}

		/// <summary>
		/// Descriptions of the IP-enabled adapters; they equal NetworkInterface.Description.
		/// </summary>
		public static ArrayList GetNICNames()
		{
			var list = new ArrayList();
			foreach (ManagementObject mo in GetAdapters())
				if ((bool)mo["IPEnabled"])
					list.Add(mo["Description"].ToString());
			return list;
		}

		public static bool GetDHCP(string name)
		{
			foreach (ManagementObject mo in GetAdapters())
				if (name == mo["Description"].ToString())
					return (bool)mo["DHCPEnabled"];
			return false;
		}

		/// <summary>
		/// Renews the DHCP lease of every IP-enabled DHCP adapter. Returns 0 on success, otherwise
		/// the last non-zero WMI return value.
		/// </summary>
		public static int RenewNetworkAdapters()
		{
			var result = 0;
			foreach (ManagementObject mo in GetAdapters())
			{
				if (!(bool)mo["IPEnabled"] || !(bool)mo["DHCPEnabled"]) continue;
				var code = Convert.ToInt32(mo.InvokeMethod("RenewDHCPLease", null));
				if (code != 0) result = code;
			}
			return result;
		}
	}
}
