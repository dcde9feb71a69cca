/*
 * Host wraps one HostSession that prints into a private writer. It runs text commands and returns
 * what each batch printed, failing the test on any "error:" text. Its helpers parse the actions
 * listing and read unload output back from a temporary file. Dialogs lets a test answer modal
 * windows: a WinForms timer ticks inside the modal loop that the show action starts, and hands
 * each new window to the test's handlers. Test parallelization is off for the assembly because
 * Drive scans Application.OpenForms, which would also list windows opened by another test running
 * at the same time.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Dralavex.Pos.Host;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Dralavex.Pos.PlugIns.InstrumentPrograms.Tests
{
    /// <summary>Starts a plug-in through the host stand-in and runs host commands on it.</summary>
    internal sealed class Host
    {
        /// <summary>
        /// The session prints into this writer. Run clears it before each batch, so every result
        /// holds only that batch's text.
        /// </summary>
        private readonly StringWriter output = new StringWriter();

        public Host(string plugInClassName, byte[] configuration = null)
        {
            Session = new HostSession(plugInClassName, configuration, output);
            // This has to be read here, because the first Run clears the writer.
            LoadOutput = output.ToString();
        }

        /// <summary>What the plug-in's Load printed.</summary>
        public string LoadOutput { get; private set; }

        public HostSession Session { get; private set; }

        /// <summary>Runs the commands and returns what they printed.</summary>
        public string Run(params string[] commands)
        {
            output.GetStringBuilder().Clear();
            foreach (string command in commands)
            {
                Session.Execute(command);
            }

            string printed = output.ToString();
            // Any command whose output contains "error:" fails the test at this point, so callers
            // never receive error text.
            Assert.DoesNotContain("error:", printed);
            return printed;
        }

        /// <summary>The listed actions by id, each "name" or "name (struck out)".</summary>
        public Dictionary<int, string> Actions()
        {
            // Each line has the form "id rest". Splitting only on '\n' leaves a '\r' that TrimEnd
            // removes, so "11 Name (struck out)\r" gives key 11 with text ending in "(struck
            // out)". A line without a leading number makes int.Parse throw, and a repeated id
            // makes ToDictionary throw.
            return Run("actions").Split(new[] { '\n' }, StringSplitOptions.RemoveEmptyEntries)
                .ToDictionary(line => int.Parse(line.Split(' ')[0]), line => line.Substring(line.IndexOf(' ') + 1).TrimEnd('\r'));
        }

        public bool StruckOut(int actionId)
        {
            // An id missing from the listing throws KeyNotFoundException instead of returning
            // false.
            return Actions()[actionId].EndsWith("(struck out)");
        }

        public byte[] Unload()
        {
            // GetTempFileName creates an empty file, so the unload command gets an existing path.
            // The test reads back whatever that command left in the file, then deletes it.
            string file = Path.GetTempFileName();
            Run("unload " + file);
            byte[] configuration = File.ReadAllBytes(file);
            File.Delete(file);
            return configuration;
        }
    }

    /// <summary>Drives modal windows from the test: each window that opens while show runs is
    /// handed to the first handler that takes it; a window still open at the deadline is
    /// closed and fails the test.</summary>
    internal static class Dialogs
    {
        /// <summary>
        /// Timer here is the WinForms timer, so Tick runs only while a message loop pumps, as it
        /// does inside a modal dialog or message box that show opens. If show opens no window, no
        /// tick fires and the list comes back empty. The returned list holds every window handed
        /// out, in order.
        /// </summary>
        public static List<Form> Drive(Action show, params Func<Form, bool>[] handlers)
        {
            List<Form> seen = new List<Form>();
            bool timedOut = false;
            DateTime deadline = DateTime.Now.AddSeconds(30);
            Timer timer = new Timer { Interval = 200 };
            timer.Tick += (sender, e) =>
            {
                if (DateTime.Now > deadline)
                {
                    // After 30 seconds every open form is closed. This ends the modal loop so that
                    // show returns and the assertion below can fail the test.
                    timedOut = true;
                    foreach (Form form in Application.OpenForms.Cast<Form>().ToList())
                        form.Close();
                    return;
                }

                // LastOrDefault picks the most recently opened visible window not yet handled, so
                // a message box over a dialog is answered first. Each window is handed out at most
                // once, and at most one window per 200 ms tick.
                Form next = Application.OpenForms.Cast<Form>().LastOrDefault(f => f.Visible && !seen.Contains(f));
                if (next != null)
                {
                    seen.Add(next);
                    // Any stops at the first handler that returns true. A window that no handler
                    // takes is closed. A window a handler takes but leaves open stays until the
                    // deadline.
                    if (!handlers.Any(handler => handler(next)))
                        next.Close();
                }
            };
            timer.Start();
            try
            {
                show();
            }
            finally
            {
                // The timer is stopped in finally, so a show action that throws leaves no timer
                // ticking into later tests.
                timer.Stop();
                timer.Dispose();
            }

            Assert.False(timedOut, "a window was left open");
            return seen;
        }

        public static bool IsMessageBox(Form form)
        {
            // The match is on the runtime type name alone.
            return form.GetType().Name == "MessageBoxForm";
        }

        /// <summary>Closes message boxes.</summary>
        public static bool CloseMessageBox(Form form)
        {
            if (!IsMessageBox(form))
                return false;
            form.Close();
            return true;
        }

        public static T Find<T>(Control parent, string name) where T : Control
        {
            // The search covers all descendants. Single throws when the name matches no control or
            // more than one, and the cast throws if the control is of another type.
            return (T)parent.Controls.Find(name, true).Single();
        }

        public static IEnumerable<T> All<T>(Control parent) where T : Control
        {
            // Controls come out depth-first, each before its own children, so a nested control
            // follows its container.
            foreach (Control child in parent.Controls)
            {
                if (child is T)
                    yield return (T)child;
                foreach (T inner in All<T>(child))
                    yield return inner;
            }
        }

        public static void Click(Control parent, string buttonName)
        {
            // Button.PerformClick raises Click only when the button can be selected, so a hidden
            // or disabled button gives neither a click nor an error.
            Find<Button>(parent, buttonName).PerformClick();
        }
    }
}
