using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using ArcClientEngine.ArcCaches;
using ArcClientEngine.ArcCfg;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace ArcClient.Tests
{
    // The stand-in node, started as a user starts it, on a free loopback port.
    internal sealed class Node : IDisposable
    {
        private readonly Process process;

        public Node()
        {
            string exe = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "ClusterNode.exe");
            // Port 0 asks for a free port. ReadLine blocks until the node's first output line,
            // whose text after the last colon is that port.
            process = Process.Start(new ProcessStartInfo("mono", exe + " 0") { UseShellExecute = false, RedirectStandardOutput = true });
            Port = process.StandardOutput.ReadLine().Split(':').Last();
        }

        public string Port { get; }

        public void Dispose()
        {
            // Waiting for exit frees the port before the next test starts a node.
            process.Kill();
            process.WaitForExit();
        }
    }

    internal static class Support
    {
        // Each test starts from a program folder with no saved settings, node list or grid state.
        public static void FreshProgramFolder()
        {
            // File.Delete does not throw for a file that is already absent.
            foreach (string file in new[] { ClientCfg.FilePath, ArcConnects.FilePath, Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "DxGridState.txt") })
                File.Delete(file);
        }

        // Pumps the message loop until the condition holds or the time passes.
        public static bool WaitFor(Func<bool> condition, int milliseconds = 5000)
        {
            var watch = Stopwatch.StartNew();
            while (!condition() && watch.ElapsedMilliseconds < milliseconds)
            {
                Application.DoEvents();
                System.Threading.Thread.Sleep(20);
            }
            // Checks once more after the time runs out, so a success at the last moment still
            // counts.
            return condition();
        }

        // Runs the action on the first shown form of type T (that matches) once a modal dialog is up, then closes that form.
        public static void WhenShown<T>(Action<T> action, Func<T, bool> match = null) where T : Form
        {
            // A Windows Forms timer ticks only while a message loop runs on this thread, which
            // here is the modal dialog's loop.
            var timer = new Timer { Interval = 50 };
            timer.Tick += (sender, e) =>
            {
                T form = Application.OpenForms.OfType<T>().FirstOrDefault(f => f.Visible && (match == null || match(f)));
                if (form == null)
                    return;
                // Disposed before the action so it cannot fire again while the action pumps
                // messages.
                timer.Dispose();
                try
                {
                    action(form);
                }
                finally
                {
                    form.Close();
                }
            };
            timer.Start();
        }

        // Catches the next message box and hands on its text.
        public static void WhenMessage(Action<string> action)
        {
            // Reads the private field holding the box's text. That field name belongs to the
            // Windows Forms implementation in use.
            WhenShown<Form>(box => action((string)box.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(box)),
                box => box.GetType().Name == "MessageBoxForm");
        }

        public static T Find<T>(Control parent, string name) where T : Control
        {
            // Searches nested controls too. It throws unless exactly one control has the name.
            return (T)parent.Controls.Find(name, true).Single();
        }
    }
}
