// Stand-in for the privileged service that switches network adapters (a separate program of
// the product, not in this repository). Put beside Sybenex.exe by the build off Windows.
// "install" starts it in the background under the system's mono; it then serves the named pipe
// "SybenexService", one line in and one out: "Version" answers its version, Enable||name and
// Disable||name answer OK.
// Every line it gets, and every install, is recorded in SybenexService.log beside it; no adapter
// is touched.
using System;
using System.Diagnostics;
using System.IO;
using System.IO.Pipes;

namespace SybenexService
{
	static class Program
	{
		const int Version = 40;

		static void Main(string[] args)
		{
			var exe = typeof(Program).Assembly.Location;
			var log = Path.Combine(Path.GetDirectoryName(exe), "SybenexService.log");
			if (args.Length > 0 && args[0] == "install")
			{
				File.AppendAllText(log, DateTime.Now + " install\n");
				// Its standard streams are its own, so that nothing waits on the installer's; the
				// installer returns once the service says that it listens. It runs under the
				// system's mono, not under the runtime copy named Sybenex that may have started the
				// installer, so that the program's single-instance check never takes it for a copy.
				Process.Start(new ProcessStartInfo("mono", "\"" + exe + "\" run")
				{
					UseShellExecute = false,
					RedirectStandardInput = true,
					RedirectStandardOutput = true,
					RedirectStandardError = true
				}).StandardOutput.ReadLine();
				return;
			}
			// The next instance is made before the current one answers, so that a client that
			// comes right after another finds the pipe.
			var pipe = new NamedPipeServerStream("SybenexService", PipeDirection.InOut, NamedPipeServerStream.MaxAllowedServerInstances);
			Console.WriteLine("listening");
			while (true)
			{
				pipe.WaitForConnection();
				var next = new NamedPipeServerStream("SybenexService", PipeDirection.InOut, NamedPipeServerStream.MaxAllowedServerInstances);
				try
				{
					var line = new StreamReader(pipe).ReadLine();
					File.AppendAllText(log, DateTime.Now + " " + line + "\n");
					new StreamWriter(pipe) { AutoFlush = true }.WriteLine(line == "Version" ? Version.ToString() : "OK");
				}
				catch (IOException)
				{
				}
				pipe.Dispose();
				pipe = next;
			}
		}
	}
}
