using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Microsoft.Win32;
using OrderServiceStub;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Tests
{
    /// <summary>
    /// What the tests share: the registry key that Windows always has (the host's set-up), a free
    /// local port, a scratch folder, and the order-service stand-in on this machine.
    /// </summary>
    static class TestHost
    {
        static TestHost()
        {
            Registry.CurrentUser.CreateSubKey(@"SOFTWARE\Microsoft\Windows NT\CurrentVersion\Windows").Close();
        }

        public static void Init()
        {
        }

        public static int FreePort()
        {
            TcpListener listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            int port = ((IPEndPoint)listener.LocalEndpoint).Port;
            listener.Stop();
            return port;
        }

        public static string NewFolder()
        {
            string folder = Path.Combine(Path.GetTempPath(), "jaltaren-tests", Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(folder);
            return folder;
        }

        /// <summary>
        /// Starts the stand-in on a free port with the shipped data file; returns its base URL.
        /// </summary>
        public static string StartOrderService(out OrderService service, string updateDir = null)
        {
            int port = FreePort();
            service = new OrderService(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "orders.json"), updateDir);
            service.Start(port);
            return "http://127.0.0.1:" + port;
        }

        public static bool WaitFor(Func<bool> condition, int seconds = 20)
        {
            DateTime end = DateTime.Now.AddSeconds(seconds);
            while (!condition())
            {
                if (DateTime.Now > end) return false;
                Application.DoEvents();
                Thread.Sleep(50);
            }
            return true;
        }
    }

    /// <summary>
    /// Stands in for the user at modal dialogs: every modal form that the code under test opens on
    /// this thread is answered with Answer and closed; its text is recorded.
    /// </summary>
    sealed class DialogCloser : IDisposable
    {
        public readonly List<string> Texts = new List<string>();
        public DialogResult Answer = DialogResult.OK;
        private readonly System.Windows.Forms.Timer _timer = new System.Windows.Forms.Timer { Interval = 100 };

        public DialogCloser()
        {
            _timer.Tick += delegate
            {
                foreach (Form form in Application.OpenForms.Cast<Form>().Where(f => f.Modal && f.Visible && !f.IsDisposed).ToList())
                {
                    Texts.Add(TextOf(form));
                    form.DialogResult = Answer;
                    form.Close();
                }
            };
            _timer.Start();
        }

        private static string TextOf(Form form)
        {
            FieldInfo message = form.GetType().GetField("msgbox_text", BindingFlags.Instance | BindingFlags.NonPublic);
            if (message != null) return (string)message.GetValue(form);
            return string.Join(" ", form.Controls.OfType<Label>().Select(l => l.Text));
        }

        public void Dispose()
        {
            _timer.Dispose();
        }
    }
}
