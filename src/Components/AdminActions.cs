using System;
using System.Diagnostics;
using System.IO;
using System.IO.Pipes;

namespace Sybenex.Components
{
	/// <summary>
	/// Связь со службой, переключающей сетевые адаптеры: именованный канал, одна строка
	/// запроса и одна строка ответа.
	/// </summary>
	static class AdminActions
	{
		private const string PipeName = "SybenexService";
		private static readonly string ExePath = typeof(AdminActions).Assembly.Location;

		/// <summary>
		/// Runs the service program that ships beside Sybenex.exe with "install" and waits for it.
		/// </summary>
		public static void InstallService()
		{
			var psi = new ProcessStartInfo(Path.Combine(Path.GetDirectoryName(ExePath), "SybenexService.exe"), "install")
			          {
			          	UseShellExecute = false
			          };
			Process.Start(psi).WaitForExit();
		}

		/// <summary>
		/// Asks the service for its version; with no answer, or one below
		/// Program.MinServiceVersion, starts this program with "InstallService" (elevated where
		/// the user is no administrator) and waits for it.
		/// </summary>
		public static void CheckInstallService()
		{
			Program.AddToLog("Проверка версии службы...", "");
			int version;
			if (int.TryParse(Send("Version", 1000), out version) && version >= Program.MinServiceVersion)
			{
				Program.AddToLog(string.Format("Версия службы: {0}", version), "");
				return;
			}
			Program.AddToLog("Служба не найдена или устарела. Установка службы...", "Attention: ");
			var psi = new ProcessStartInfo(ExePath, "InstallService")
			          {
			          	UseShellExecute = !Utils.HaveAdminRules(),
			          	Verb = "runas"
			          };
			Process.Start(psi).WaitForExit();
		}

		public static void SendMessageToService(string message)
		{
			var answer = Send(message, 3000);
			if (answer != null)
				Program.AddToLog(string.Format("Ответ службы на \"{0}\": {1}", message, answer), "");
		}

		private static string Send(string message, int timeout)
		{
			try
			{
				using (var pipe = new NamedPipeClientStream(".", PipeName, PipeDirection.InOut))
				{
					pipe.Connect(timeout);
					var writer = new StreamWriter(pipe) { AutoFlush = true };
					writer.WriteLine(message);
					return new StreamReader(pipe).ReadLine();
				}
			}
			catch (Exception e)
			{
				Program.AddToLog(string.Format("Служба не ответила на \"{0}\": {1}", message, e.Message), "Attention: ");
				return null;
			}
		}
	}
}
