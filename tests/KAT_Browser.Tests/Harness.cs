using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace KAT_Browser.Tests
{
    /// <summary>
    /// Starts the sites' stand-in once, points the program's downloads at it, and drives forms as a user would.
    /// </summary>
    static class Harness
    {
        static Harness()
        {
            TcpListener free = new TcpListener(IPAddress.Loopback, 0);
            free.Start();
            int port = ((IPEndPoint)free.LocalEndpoint).Port;
            free.Stop();
            Sites.SiteServer.Start(port);
            WebRequest.DefaultWebProxy = new HoldingProxy("http://127.0.0.1:" + port);
        }

        private static string _held;
        private static readonly ManualResetEvent _released = new ManualResetEvent(true);

        /// <summary>
        /// Until disposed, a request for the path waits on the worker that made it.
        /// </summary>
        public static IDisposable Hold(string path)
        {
            _held = path;
            _released.Reset();
            Component hold = new Component();
            hold.Disposed += (sender, e) => { _held = null; _released.Set(); };
            return hold;
        }

        /// <summary>
        /// Sends every request to the sites' stand-in, keeping one for the held path waiting first.
        /// </summary>
        private class HoldingProxy : WebProxy, IWebProxy
        {
            public HoldingProxy(string address) : base(address) { }

            public new Uri GetProxy(Uri destination)
            {
                if (destination.AbsolutePath == _held)
                    _released.WaitOne();
                return base.GetProxy(destination);
            }
        }

        public static string Download(string address)
        {
            using (WebClient client = new WebClient())
                return client.DownloadString(address);
        }

        public static MainForm ShowMainForm()
        {
            MainForm form = new MainForm();
            form.Show();
            return form;
        }

        public static T Find<T>(Control parent, string name) where T : Control
        {
            return (T)parent.Controls.Find(name, true).Single();
        }

        public static void Click(Control control)
        {
            using (CloseMessageBoxes())
                typeof(Control).GetMethod("OnClick", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(control, new object[] { EventArgs.Empty });
        }

        /// <summary>
        /// Answers the next dialog that the program shows, from inside its modal loop.
        /// </summary>
        public static void Answer(Action<Form> answer)
        {
            System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer { Interval = 50 };
            timer.Tick += (sender, e) =>
            {
                Form dialog = Application.OpenForms.Cast<Form>().FirstOrDefault(form => form.Modal);
                if (dialog == null)
                    return;
                timer.Dispose();
                answer(dialog);
            };
            timer.Start();
        }

        /// <summary>
        /// Message boxes that Click and WaitFor closed, with their text.
        /// </summary>
        public static readonly List<string> Messages = new List<string>();

        /// <summary>
        /// Until disposed, a message box that the program shows is closed and its text kept in Messages.
        /// </summary>
        private static IDisposable CloseMessageBoxes()
        {
            System.Windows.Forms.Timer closer = new System.Windows.Forms.Timer { Interval = 50, Enabled = true };
            closer.Tick += (sender, e) =>
            {
                foreach (Form box in Application.OpenForms.Cast<Form>().Where(form => form.GetType().Name == "MessageBoxForm").ToArray())
                {
                    Messages.Add((string)box.GetType().GetField("msgbox_text", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(box));
                    box.Close();
                }
            };
            return closer;
        }

        public static void WaitFor(Func<bool> done)
        {
            using (CloseMessageBoxes())
            {
                Stopwatch watch = Stopwatch.StartNew();
                while (!done())
                {
                    Assert.True(watch.Elapsed < TimeSpan.FromSeconds(20), "timed out");
                    Application.DoEvents();
                    Thread.Sleep(10);
                }
            }
        }

        /// <summary>
        /// Types the term, presses Search and waits for the list; returns its rows from the top down.
        /// </summary>
        public static TorrentDisplay[] Search(MainForm form, string term)
        {
            Find<TextBox>(form, "txtSearchTerm").Text = term;
            Click(Find<Control>(form, "btnSearch"));
            Assert.True(Find<Control>(form, "activityIndicator").Visible);
            WaitFor(() => !Find<Control>(form, "activityIndicator").Visible);
            return Rows(form);
        }

        public static TorrentDisplay[] Rows(MainForm form)
        {
            return Find<Panel>(form, "pnlTorrentLister").Controls.Cast<TorrentDisplay>().OrderBy(row => row.Top).ToArray();
        }
    }
}
