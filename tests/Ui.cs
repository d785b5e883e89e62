/*
 * Test helpers that work the program's forms from the UI thread: find controls by name, click
 * top-level menu items, and answer modal dialogs or message boxes from 50 ms timers that tick
 * inside the modal loop. Other helpers raise mouse events, render controls, and pick a loopback
 * port. Server starts the stub server process on that port and waits until it accepts connections;
 * the "server" collection shares one instance across its tests. Parallel runs are disabled because
 * all tests share forms, timers and the config file.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace MSIS.Tests
{
    /// <summary>
    /// Drives the program's forms as a user would. ShowDialog and MessageBox.Show block until closed,
    /// so what they show is answered from a timer of the same thread.
    /// </summary>
    static class Ui
    {
        /// <summary>
        /// Searches all descendants and takes the first match; a missing name throws from the [0]
        /// index.
        /// </summary>
        public static T Find<T>(Control parent, string name) where T : Control => (T)parent.Controls.Find(name, true)[0];

        /// <summary>
        /// Only top-level menu items are searched, by exact text; First throws when none matches.
        /// </summary>
        public static void Click(Form form, string menuItem) => form.Menu.MenuItems.Cast<MenuItem>().First(m => m.Text == menuItem).PerformClick();

        public static System.Windows.Forms.Timer Answer<T>(Action<T> act) where T : Form
        {
            var timer = new System.Windows.Forms.Timer { Interval = 50 };
            // Disposing before act means the action runs once, even if act itself blocks in
            // another modal loop.
            timer.Tick += delegate
            {
                // Only a visible form counts, so a closed or hidden instance of T left in
                // OpenForms is skipped.
                T form = Application.OpenForms.OfType<T>().FirstOrDefault(f => f.Visible);
                if (form != null)
                {
                    timer.Dispose();
                    act(form);
                }
            };
            timer.Start();
            return timer;
        }

        /// <summary>Runs act, closing each message box that it shows; gives them as "caption: text".</summary>
        public static List<string> Messages(Action act)
        {
            var messages = new List<string>();
            var timer = new System.Windows.Forms.Timer { Interval = 50 };
            timer.Tick += delegate
            {
                // Message boxes are recognised by runtime type name and their text read from a
                // private field, so this depends on that implementation. ToArray takes a snapshot
                // because Close changes OpenForms during the loop.
                foreach (Form box in Application.OpenForms.Cast<Form>().Where(f => f.Visible && f.GetType().Name == "MessageBoxForm").ToArray())
                {
                    messages.Add(box.Text + ": " + box.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(box));
                    box.Close();
                }
            };
            timer.Start();
            try
            {
                act();
            }
            finally
            {
                // The timer is disposed even when act throws, so it cannot close boxes shown by
                // later tests.
                timer.Dispose();
            }
            return messages;
        }

        /// <summary>
        /// Calls the protected handler named by action, such as "Down" for OnMouseDown, with a
        /// single left-button click at x, y.
        /// </summary>
        public static void Mouse(Control control, string action, int x, int y) =>
            typeof(Control).GetMethod("OnMouse" + action, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(control, new object[] { new MouseEventArgs(MouseButtons.Left, 1, x, y, 0) });

        public static Bitmap Render(Control control)
        {
            var bitmap = new Bitmap(control.Width, control.Height);
            control.DrawToBitmap(bitmap, new Rectangle(0, 0, control.Width, control.Height));
            return bitmap;
        }

        public static int FreePort()
        {
            // Port 0 lets the OS pick a free port, which is read back and released for the server
            // to bind.
            var listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            int port = ((IPEndPoint)listener.LocalEndpoint).Port;
            listener.Stop();
            return port;
        }
    }

    /// <summary>The server stand-in (stubs/server), built beside the tests and run on 127.0.0.1.</summary>
    public sealed class Server : IDisposable
    {
        public readonly string Url;
        public readonly string Folder;
        private readonly Process process;

        public Server()
        {
            string bin = AppDomain.CurrentDomain.BaseDirectory;
            // Goes up four levels from the test output folder to stubs/server/bin, then uses the
            // same configuration folder name as the tests, for example Debug.
            Folder = Path.GetFullPath(Path.Combine(bin, "../../../../stubs/server/bin", new DirectoryInfo(bin).Parent.Name, "net10.0"));
            int port = Ui.FreePort();
            process = Process.Start(new ProcessStartInfo("dotnet", "server.dll " + port) { WorkingDirectory = Folder, UseShellExecute = false });
            Url = "http://127.0.0.1:" + port + "/";
            // Polls up to 300 times at 100 ms, about 30 seconds, and returns on the first accepted
            // connection; if none succeeds the constructor still returns.
            for (int i = 0; i < 300; i++)
            {
                try
                {
                    new TcpClient("127.0.0.1", port).Close();
                    return;
                }
                catch (SocketException)
                {
                    Thread.Sleep(100);
                }
            }
        }

        public void Dispose() => process.Kill();
    }

    /// <summary>
    /// Test classes marked with collection "server" get one Server, started before their first test
    /// and disposed after their last.
    /// </summary>
    [CollectionDefinition("server")]
    public class ServerCollection : ICollectionFixture<Server> { }
}
