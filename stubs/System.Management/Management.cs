// Stand-in for WMI's System.Management, compiled into Sybenex.exe off Windows in place of the
// framework's (Mono's throws NotImplementedException). Only Win32_NetworkAdapterConfiguration is
// known: its instances are this machine's network interfaces; renewing a lease touches nothing
// and returns 0.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Net.NetworkInformation;

namespace System.Management
{
	/// <summary>
	/// Copies each interface's description, IPv4 support and DHCP flag into a property table that
	/// WMIHelper reads through the indexer.
	/// </summary>
	public class ManagementClass
	{
		private readonly string path;

		public ManagementClass(string path)
		{
			this.path = path;
		}

		public ManagementObjectCollection GetInstances()
		{
			var instances = new List<ManagementObject>();
			if (path == "Win32_NetworkAdapterConfiguration")
				foreach (var n in NetworkInterface.GetAllNetworkInterfaces())
					instances.Add(new ManagementObject(n));
			return new ManagementObjectCollection(instances);
		}
	}

	public class ManagementObjectCollection : IEnumerable
	{
		private readonly List<ManagementObject> instances;

		internal ManagementObjectCollection(List<ManagementObject> instances)
		{
			this.instances = instances;
		}

		public IEnumerator GetEnumerator()
		{
			return instances.GetEnumerator();
		}
	}

	public class ManagementObject
	{
		private readonly Dictionary<string, object> properties = new Dictionary<string, object>();

		internal ManagementObject(NetworkInterface n)
		{
			bool dhcp;
			// Where the IPv4 properties cannot be read, this stub reports DHCP as off.
			try { dhcp = n.GetIPProperties().GetIPv4Properties().IsDhcpEnabled; }
			catch (Exception) { dhcp = false; }
			properties["Description"] = n.Description;
			properties["IPEnabled"] = n.Supports(NetworkInterfaceComponent.IPv4);
			properties["DHCPEnabled"] = dhcp;
		}

		public object this[string propertyName]
		{
			get { return properties[propertyName]; }
		}

		public object InvokeMethod(string methodName, object[] args)
		{
			if (methodName != "RenewDHCPLease")
				throw new NotSupportedException(methodName);
			return 0u;
		}
	}
}
