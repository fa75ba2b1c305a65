/*
 * Checks AdminActions against the service program that sits beside Sybenex.exe and appends each
 * request it gets to SybenexService.log. Installs counts the " install" lines in that log, giving
 * 0 when the log does not exist. Since the log grows across runs, each test compares against a
 * count taken before it acts.
 */
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using Sybenex.Components;
using Xunit;

namespace Sybenex.Tests
{
    /// <summary>
    /// Against the service stand-in beside Sybenex.exe, which records what it gets in its log.
    /// </summary>
    public class ServiceTests
    {
        static readonly string Folder = Path.GetDirectoryName(typeof(Program).Assembly.Location);
        static readonly string ServiceLog = Path.Combine(Folder, "SybenexService.log");

        static int Installs()
        {
            // The match needs the trailing "\n", so an install line is counted only once its line
            // has ended.
            return File.Exists(ServiceLog) ? Regex.Matches(File.ReadAllText(ServiceLog), " install\n").Count : 0;
        }

        [Fact]
        public void CheckInstallServiceInstallsOnlyWhenTheServiceIsAbsent()
        {
            // Ends only the stand-in that runs from this output folder.
            Process.Start("pkill", "-f \"" + Path.Combine(Folder, "SybenexService.exe") + " run\"").WaitForExit();
            // A baseline is taken because earlier runs leave their installs in the log.
            var installs = Installs();
            AdminActions.CheckInstallService();
            Assert.Equal(installs + 1, Installs());

            // The pause lets the newly installed service come up, so the second check finds it,
            // installs nothing and sends only a version request.
            System.Threading.Thread.Sleep(1000);
            AdminActions.CheckInstallService();
            Assert.Equal(installs + 1, Installs());
            Assert.EndsWith(" Version", File.ReadAllLines(ServiceLog).Last());
        }

        [Fact]
        public void MessageReachesTheService()
        {
            // Makes sure the service is present before the message is sent.
            AdminActions.CheckInstallService();
            AdminActions.SendMessageToService("Disable||lo");
            Assert.EndsWith(" Disable||lo", File.ReadAllLines(ServiceLog).Last());
        }
    }
}
