/*
 * Starts the desktop monitor. An "InstallService" argument installs the service and exits;
 * otherwise the program stops if another instance is running, unless "NoClose" is passed. It then
 * prepares the per-user data folder, routes unhandled exceptions to the log, checks desktop
 * composition and runs the main form. When WriteToLogOperationsTime is set, AddToLog leaves each
 * entry open so the next call can append the time since LastDateTime. After an
 * AccessViolationException it relaunches itself with "NoClose", which lets the new process pass
 * the instance check.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Diagnostics;
using System.IO;

using Sybenex.Components;

namespace Sybenex
{
	static class Program
	{
		/// <summary>
		/// Per-user folder under roaming AppData. Main creates it before its first AddToLog call.
		/// </summary>
		public static readonly string MyDir = System.IO.Path.Combine(System.IO.Path.Combine(System.Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "Sybenex"), "Monitor");
        public static readonly string logPath = System.IO.Path.Combine(MyDir, "sybenex.log");
        public static readonly string oldLogPath = System.IO.Path.Combine(MyDir, "sybenex_old.log");
        public static readonly string pingLogPath = System.IO.Path.Combine(MyDir, "pingLog.log");

        private static readonly string[] componentsOfApplication = { };

		public const int MinServiceVersion = 40;
		public const int CryticalServiceVersion = 37;

		public static Form1 MainForm;

		public static long zone;
		public static int aid;
		
		public static bool AeroEnabled;
        public static bool WriteToLogOperationsTime;
        public static bool ProgramLoaded;
        public static bool TestMode;
        public static bool LowAnimation;
        
		[STAThread]
        private static void Main(string[] args)
        {            
            // The arguments are joined and searched for a substring, so any argument containing
            // the word, such as "/InstallService", triggers the install.
            if (string.Join(" ", args).Contains("InstallService"))
            {
                AdminActions.InstallService();
                return;
            }

            // "NoClose" must match a whole argument.
            if (Utils.IsInstanceExist() && !new List<string>(args).Contains("NoClose")) return;

            foreach (var component in componentsOfApplication)
            {
                if (File.Exists(System.IO.Path.Combine(Application.StartupPath, component))) continue;
                MessageBox.Show(string.Format("Компонент приложения '{0}' не найден! Повторная установка приложения может решить проблему.", component), "Sybenex", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            AdminActions.CheckInstallService();

			if (!Directory.Exists(MyDir)) Directory.CreateDirectory(MyDir);
			
            Utils.GetInfo();
			 
			Application.ThreadException += (sender, e) => Error(e.Exception);
			AppDomain.CurrentDomain.UnhandledException += (sender, e) => Error(e.ExceptionObject as Exception);

			AddToLog("Logging started...");
			if (args.Length > 0)
			{
				AddToLog("Аргументы коммандной строки: ");
				foreach (string arg in args) AddToLog(arg, " * ");
			}

			Application.EnableVisualStyles();
			Application.SetCompatibleTextRenderingDefault(false);
			
			// From here each entry stays on its line until the next call closes it with a
			// duration.
			WriteToLogOperationsTime = true;
			LastDateTime = DateTime.Now;

			Settings.CheckRegistry();

			AddToLog("Проверка наличия Aero...");
			int Enabled = 0;
			
			// If the check throws, Enabled stays 0 and Aero is treated as inactive.
			try { Utils.DwmIsCompositionEnabled(ref Enabled); } catch { AddToLog("Сбой при проверке наличия Aero", "Attention: "); }
			
			AeroEnabled = Enabled > 0;
			
			AddToLog(string.Format("Aero {0}", AeroEnabled ? "активно" : "неактивно"));
			
			try
			{
                MainForm = new Form1(new List<string>(args));
				Application.Run(MainForm);
			}
			catch (AccessViolationException)
			{
				// The main form is shut down first, then a fresh process is started, which
				// bypasses the single-instance check.
				if (MainForm != null) MainForm.ExitToolStripMenuItem_Click(null, null);
				AddToLog("AccessViolationException was throwed! Monitor will be restarted", "Attention: ");
				System.Diagnostics.Process.Start(Application.ExecutablePath, "NoClose");
			}
		}
		
		public static void AddToLog(string str, string Type = "")
		{
			// Any failure while writing, such as a locked file, is swallowed, so logging never
			// throws to callers or handlers.
			try
			{
				using (StreamWriter sw = new StreamWriter(logPath, true))
				{
					if (WriteToLogOperationsTime)
					{
						// The gap is measured since the previous entry, so it times the work that
						// followed that entry. For example, a 12.5 ms gap ends the previous line
						// with " (12.5 ms)"; gaps of 4 ms or less just end the line.
						if (DateTime.Now.Subtract(LastDateTime).TotalMilliseconds > 4) sw.WriteLine(" ({0} ms)", DateTime.Now.Subtract(LastDateTime).TotalMilliseconds);
						else sw.WriteLine();
					}
					LastDateTime = DateTime.Now;
					// Milliseconds are padded to three digits. In timed mode the entry ends with a
					// space instead of a newline.
					sw.Write("{0}{1}.{2:D3}: {3}{4}", Type, DateTime.Now, DateTime.Now.Millisecond, str, WriteToLogOperationsTime ? " " : Environment.NewLine);
				}
			}
			catch {}
		}
		
		private static void Error(Exception e)
		{
			try
			{
				AddToLog(string.Format("\r\nMessage:\r\n{0}\r\nSource:\r\n{1}\r\nStack:\r\n{2}\r\nEnd\r\n\r\n", e.Message, e.Source, e.StackTrace), "Error: ");

                // The exact type comparison means derived exception types do not show the popup.
                if (e.GetType() == typeof(OutOfMemoryException)) 
                    Utils.ShowMessage("В системе недостаточно памяти! Пожалуйста, закройте ненужные приложения!", "Sybenex", PopupType.Exclamation);
			}
			catch (UnauthorizedAccessException) {}
		}
		
		/// <summary>
		/// Set again in Main just before timed logging begins.
		/// </summary>
		private static DateTime LastDateTime = DateTime.Now;
	}
}
