// Stand-in for OBRETIX-SetSentinelServer.exe, the product's program that sets the licence server,
// which is not part of this source: it writes the server name it is given (a host, or
// "nosentinelserver" for the local dongle) as LicenseServer into HKEY_LOCAL_MACHINE\Software\Datos
// (under Mono, the file registry that MONO_REGISTRY_PATH names).
// Usage: mono OBRETIX-SetSentinelServer.exe <server>
using System;
using Microsoft.Win32;

namespace SetSentinelServer
{
	static class Program
	{
		static int Main(string[] args)
		{
			if (args.Length != 1)
			{
				Console.Error.WriteLine("Usage: OBRETIX-SetSentinelServer.exe <server>");
				return 2;
			}
			Registry.SetValue(@"HKEY_LOCAL_MACHINE\Software\Datos", "LicenseServer", args[0]);
			return 0;
		}
	}
}
