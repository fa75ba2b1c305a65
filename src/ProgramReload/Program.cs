using System.Diagnostics;
using System.Linq;

namespace Sybenex.ProgramReload
{
	/// <summary>
	/// Помощник перезапуска: получает "&lt;путь к программе&gt;" Show NoClose Settings Pos=X:Y;;
	/// и запускает программу с остальными аргументами.
	/// </summary>
	static class Program
	{
		private static void Main(string[] args)
		{
			Process.Start(new ProcessStartInfo(args[0], string.Join(" ", args.Skip(1))) { UseShellExecute = false });
		}
	}
}
