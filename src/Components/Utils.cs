/*
 * Helpers for a WinForms tray program: detecting another running copy, admin checks, shell
 * commands, IPv4 conversion, blocking downloads, opening links, popup notifications, DPI and test
 * mode. Most helpers report progress or failure through Program.AddToLog or the popups that
 * ShowMessage creates. The popup overloads share the pws list and the PopupShown counter, which
 * must stay in step as windows open and close. RenewNetworkAdapters and DownloadFileSync push the
 * slow work onto a BackgroundWorker so that the UI keeps handling messages.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Runtime.InteropServices;
using System.Security.Principal;
using System.ComponentModel;
using System.Windows.Forms;

namespace Sybenex.Components
{
	static class Utils
	{
	    [DllImport("dwmapi.dll")]
		public static extern int DwmIsCompositionEnabled(ref int en);
	    
		public static bool IsInstanceExist()
		{
			// The module name is cut at ".exe" so that GetProcessesByName can match it, since that
			// call takes a name without the extension.
			string prname = Process.GetCurrentProcess().MainModule.ModuleName;
			prname = prname.Substring(0, prname.IndexOf(".exe"));
			var existingCount = 0;
			var curProcess = Process.GetCurrentProcess();
			Process[] processes = Process.GetProcessesByName(prname);
			Process process;
			for (int i = 0 ; i < processes.Length ; i++)
			{
				process = processes[i];
				if (process.Id == curProcess.Id) continue;
				// A process counts only if it runs from the same executable path, so a copy of the
				// program in another folder is ignored.
				if (process.MainModule.FileName != curProcess.MainModule.FileName) continue;
                
				existingCount++;

				// On the first match the "~.tmp" file in Program.MyDir is deleted and recreated
				// empty before the loop stops, so at most one other instance is counted.
				if (File.Exists(Path.Combine(Program.MyDir, "~.tmp"))) File.Delete(Path.Combine(Program.MyDir, "~.tmp"));
				File.Create(Path.Combine(Program.MyDir, "~.tmp")).Close();
				break;
			}
			return (existingCount > 0);
		}
		
		public static bool HaveAdminRules()
		{
			// Any exception from the identity query is logged and treated as "not an
			// administrator".
			try
			{
				var identity = WindowsIdentity.GetCurrent();
				if (identity != null)
					return new WindowsPrincipal(identity).IsInRole(WindowsBuiltInRole.Administrator);

				return false;
			}
			catch
			{
				Program.AddToLog("Произошла ошибка при получении информации о правах пользователя", "Attention: ");
				return false;
			}
		}
		
		public static void RenewNetworkAdapters()
		{
			var hiForm = new Sybenex.Forms.HiForm();
			hiForm.Show();
			var bw = new BackgroundWorker();
			// WMIHelper runs on a worker thread while HiForm is shown; the completed handler
			// closes the form and shows a popup only for a nonzero result code.
			bw.DoWork += (o, args) => args.Result = WMIHelper.RenewNetworkAdapters();
			bw.RunWorkerCompleted += (o, args) =>
			{
				var result = (int) args.Result;
				hiForm.Close();
				hiForm.Dispose();
				if (result != 0)
					ShowMessage("При выполнении операции произошла ошибка. Код ошибки " + result,
					            "Sybenex - монитор соединения", PopupType.Exclamation);
			};
			bw.RunWorkerAsync();
		}
		
		public static void GetInfo()
		{
			try
			{
				var time = DateTime.Now;
				string info = string.Format("Имя машины: {0}"+
				                            "\r\nВерсия ОС: {1}"+
				                            "\r\nВерсия CLR: {2}"+
				                            "\r\nРазрешение монитора: {3}x{4}"+
				                            "\r\nАдминистратор: {5}\r\n",
				                            Environment.MachineName,
				                            Environment.OSVersion,
				                            Environment.Version,
				                            SystemInformation.VirtualScreen.Width,
				                            SystemInformation.VirtualScreen.Height,
				                            HaveAdminRules());
				info += "Времени затрачено: "+(int)DateTime.Now.Subtract(time).TotalMilliseconds+" мс\r\n\r\n";
				// WriteAllText replaces the log file, so this info block becomes its new start;
				// any failure is silently ignored.
				File.WriteAllText(Program.logPath, info);
			}
			catch {}
		}

		public static void SendCommand(string command)
		{
			var psi = new ProcessStartInfo("cmd", string.Format("/C {0}", command))
			          {
			          	UseShellExecute = false,
			          	CreateNoWindow = true,
			          	RedirectStandardInput = true,
			          	RedirectStandardOutput = true,
			          	RedirectStandardError = true,
			          	StandardOutputEncoding = System.Text.Encoding.GetEncoding("cp866")
			          };
			// The output is drained, so that the command never blocks on a full pipe, and the
			// process is released once it has exited and its output has ended.
			var pr = new Process { StartInfo = psi, EnableRaisingEvents = true };
			pr.Exited += (sender, e) => { pr.WaitForExit(); pr.Dispose(); };
			pr.Start();
			pr.BeginOutputReadLine();
			pr.BeginErrorReadLine();
		}
		
		public static int GetIPInt(string str)
		{
			return BitConverter.ToInt32(IPAddress.Parse(str).GetAddressBytes(), 0);
		}
		
		public static string GetIPString(int i)
		{
			byte[] bytes = BitConverter.GetBytes(i);
			return string.Format("{0}.{1}.{2}.{3}", bytes[0], bytes[1], bytes[2], bytes[3]);
		}
		
		public static byte[] DownloadFileSync(string url)
		{
			// A url that names an existing local file is read directly, with no download.
			if (File.Exists(url)) return File.ReadAllBytes(url);
			
			var bw = new BackgroundWorker();
			byte[] bytes = null;
			bool downloaded = false;

			bw.DoWork += (sender, e) => { bytes = DetailsPanel.DownloadFile(url);
			                       downloaded = true; };
			bw.RunWorkerAsync();
			// The calling thread waits here until the worker sets downloaded, pumping messages
			// every 10 ms so that the UI still repaints.
			while (!downloaded)
			{
				Application.DoEvents();
				System.Threading.Thread.Sleep(10);
			} 
			return bytes;
		}
		
		public static void OpenLink(string url)
		{
			Program.AddToLog("Отправка сообщения внешнему веб-браузеру на открытие веб-страницы...", "");
			Program.AddToLog(string.Format("Адрес: {0}", url), "");
			// Starting a process with the url as FileName leaves it to the shell to open the url;
			// an exception is logged, not thrown.
			try { new Process { StartInfo = { FileName = url, WindowStyle = ProcessWindowStyle.Normal } }.Start(); }
			catch(Exception ex) { Program.AddToLog(ex.Message, "Attention: "); }
			Program.AddToLog("Отправка сообщения внешнему веб-браузеру завершена", "");
		}
		
		/// <summary>
		/// Holds the popup windows that are open, so a closing one can tell the others to move.
		/// </summary>
		static readonly System.Collections.Generic.List<PopupWindow> pws = new System.Collections.Generic.List<PopupWindow>();
		public static int PopupShown = 0;
		
		public static void ShowMessage(string Text, string Caption, PopupType type)
		{
			var rect = new User32.RECT();
			var topform = User32.GetForegroundWindow();
			User32.GetWindowRect(topform, ref rect);
			// No popup appears when the foreground window's size equals the primary monitor's size
			// and its handle value passes this numeric check.
			if (SystemInformation.PrimaryMonitorSize.Width == rect.right - rect.left
			    && SystemInformation.PrimaryMonitorSize.Height == rect.bottom - rect.top
			    && topform.ToInt32() - 65000 >= 1000)
				return;

			// PopupWindowShowTime is stored in seconds, so 5 becomes a 5000 ms timer interval.
			if (Convert.ToBoolean(Settings.GetSetting("ShowPopupWindow")))
				ShowMessage(Text, Caption, type, (int)Settings.GetSetting("PopupWindowShowTime") * 1000, "");
		}
		
		public static void ShowMessage(string Text, string Caption, PopupType type, int interval, string link)
		{
			if (Program.MainForm.NoShow) return;
			
			// The counter after incrementing becomes the new window's index, so with two popups
			// open the third gets index 3.
			PopupShown++;
			var pw = new PopupWindow
			{
				index = PopupShown,
				m = PopupShown,
				Type = type,
				Link = link
			};
			pw.timer1.Interval = interval;
			pw.Text = Caption;
			pw.label1.Text = Text;
			pw.FormClosing += (sender, e) =>
			{
				// On closing, the counter is decremented and every remaining popup receives the
				// closed window's index through Down.
				PopupShown--;
				pws.Remove(pw);
				int index = pw.index;
    			foreach(PopupWindow p in pws)
    				p.Down(index);
			};
			pw.timer1.Start();
			pw.TopMost = true;
			pw.Show();
			// A window leaves this list as it closes, so only open ones receive Down calls.
			pws.Add(pw);
		}
		
		public static System.Drawing.PointF GetDPI()
		{
		    // A throwaway control supplies a Graphics to read the screen DPI; both are disposed
		    // before the value is returned.
		    using( UserControl uc = new UserControl() )
		    {
		        using( System.Drawing.Graphics g = uc.CreateGraphics() )
		        {
		            return new System.Drawing.PointF(g.DpiX, g.DpiY);
		        }
		    }
		}
		
		public static void SetTestMode(bool testMode)
		{
			Program.MainForm.TestModeLabel.Visible = testMode;
			Program.TestMode = testMode;
			// The mode is stored as a DWord, 1 for on and 0 for off, alongside the label and the
			// Program flag.
			Settings.SetSetting("TestMode", testMode ? 1 : 0, Microsoft.Win32.RegistryValueKind.DWord);
		}
	}
}
