/*
 * Starts the program's main window once, the way the tests expect, and keeps it in
 * Program.MainForm for every test to share. It also gives tests a message-pumping wait, the
 * program log, and reflection access to private fields and methods. Parallel runs are disabled
 * because all tests share one main window, one registry key and one log file.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Sybenex.Components;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Sybenex.Tests
{
    /// <summary>
    /// Starts the program's parts as Program.Main does (data folder, registry defaults, the main
    /// window), once for all tests.
    /// </summary>
    static class TestApp
    {
        public static Form1 Start(params string[] args)
        {
            // The data folder is created before the registry defaults and the main window that use
            // it.
            Directory.CreateDirectory(Program.MyDir);
            Settings.CheckRegistry();
            Program.MainForm = new Form1(new List<string>(args));
            return Program.MainForm;
        }

        public static Form1 MainForm
        {
            // Start runs only when no main window exists yet; later reads return the same
            // instance.
            get { return Program.MainForm ?? Start(); }
        }

        /// <summary>
        /// Pumps window messages until the condition holds or the time runs out.
        /// </summary>
        public static bool WaitFor(Func<bool> condition, int milliseconds = 10000)
        {
            // The condition is checked before the deadline, so one that becomes true at the last
            // moment still returns true. With the 10000 ms default and 20 ms sleeps, that gives
            // about 500 checks.
            var end = DateTime.Now.AddMilliseconds(milliseconds);
            while (!condition())
            {
                if (DateTime.Now > end) return false;
                Application.DoEvents();
                Thread.Sleep(20);
            }
            return true;
        }

        public static string Log()
        {
            // An empty string stands for a log that has not been written yet.
            return File.Exists(Program.logPath) ? File.ReadAllText(Program.logPath) : "";
        }

        public static T Field<T>(object target, string name)
        {
            // Both public and private instance fields are found. A name that does not exist makes
            // GetField return null, so the GetValue call throws.
            return (T)target.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).GetValue(target);
        }

        public static void Call(object target, string name, params object[] args)
        {
            // Only non-public instance methods are searched. An exception thrown by the called
            // method arrives wrapped in a TargetInvocationException.
            target.GetType().GetMethod(name, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(target, args);
        }
    }
}
