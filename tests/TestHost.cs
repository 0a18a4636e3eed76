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

        public static T Find<T>(Control root, string name) where T : Control
        {
            return (T)root.Controls.Find(name, true)[0];
        }

        /// <summary>
        /// Removes every store from the (test) registry and from the client's cached list.
        /// </summary>
        public static void ClearStores()
        {
            using (RegistryKey list = Registry.CurrentUser.CreateSubKey(@"SOFTWARE\Microsoft\Windows NT\CurrentVersion\Windows\JaltaRenWebOrderConfig\BusinessList"))
            {
                foreach (string name in list.GetSubKeyNames()) list.DeleteSubKeyTree(name);
            }
            Renlaren.JaltaRen.JaltaRenClient.Model.GVariable.ListWebOrderConfigData = null;
        }

        /// <summary>
        /// Points the client at the order-service stand-in (the client's WebsiteUrl setting).
        /// </summary>
        public static void UseOrderService(string url)
        {
            Renlaren.JaltaRen.JaltaRenClient.Properties.Settings.Default["WebsiteUrl"] = url;
        }

        /// <summary>
        /// Stores one store for the stand-in's data file (store 101, user demo) and returns it.
        /// </summary>
        public static Renlaren.JaltaRen.JaltaRenClient.Model.WebOrderConfigInfo AddStore(string printer1Name = "")
        {
            ClearStores();
            Renlaren.JaltaRen.JaltaRenClient.WebOrderConfig.WebOrderConfigFactory.GetWebOrderConfig().SaveWebOrderConfigInfo(new Renlaren.JaltaRen.JaltaRenClient.Model.WebOrderConfigInfo
            {
                BusinessFolderName = "0", BusinessName = "Golden Wok", BusinessEntityID = 101,
                BackOfficeUserName = "demo", BackOfficePassword = "demo123", Printer1Name = printer1Name, Print1Copies = 1,
                PlaySoundEverySecondsAfterDownload = 0, WebOrderDownloadFinishedPlayMusicTimes = 1
            });
            // Mono writes a changed key to disk a moment later; a delete before that would be undone.
            string values = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.Personal), ".mono/registry/CurrentUser/software/microsoft/windows nt/currentversion/windows/jaltarenweborderconfig/businesslist/0/values.xml");
            WaitFor(() => File.Exists(values));
            return Renlaren.JaltaRen.JaltaRenClient.Model.GVariable.ListWebOrderConfigData.Single();
        }

        /// <summary>
        /// A store's page, as the main window holds it, shown and filled.
        /// </summary>
        public static Renlaren.JaltaRen.JaltaRenClient.CommonControl.OrderCtrl ShowOrders(Renlaren.JaltaRen.JaltaRenClient.Model.WebOrderConfigInfo store, out Form host)
        {
            host = new Form { ClientSize = new System.Drawing.Size(1016, 734) };
            Renlaren.JaltaRen.JaltaRenClient.CommonControl.OrderCtrl orders = new Renlaren.JaltaRen.JaltaRenClient.CommonControl.OrderCtrl(store) { Dock = DockStyle.Fill };
            host.Controls.Add(orders);
            host.Show();
            orders.ShowData();
            return orders;
        }

        public static List<int> OrderIDs(Control orders)
        {
            return Find<DataGridView>(orders, "dgvMain").Rows.Cast<DataGridViewRow>().Select(r => (int)r.Cells["OrderID"].Value).ToList();
        }

        public static void SelectOrder(Control orders, int orderID)
        {
            Renlaren.JaltaRen.JaltaRenClient.Common.AppTools.SelectDgvRow(Find<DataGridView>(orders, "dgvMain"), OrderIDs(orders).IndexOf(orderID));
        }

        /// <summary>
        /// Calls one of the page's event handlers, as its (hidden) control would.
        /// </summary>
        public static void Call(object target, string method, params object[] args)
        {
            target.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(target, args);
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

        /// <summary>
        /// Called for each modal form first; true when it dealt with the form itself.
        /// </summary>
        public Func<Form, bool> Handle = form => false;

        public DialogCloser()
        {
            _timer.Tick += delegate
            {
                foreach (Form form in Application.OpenForms.Cast<Form>().Where(f => f.Modal && f.Visible && !f.IsDisposed && !f.InvokeRequired).ToList())
                {
                    if (Handle(form)) continue;
                    Texts.Add(TextOf(form));
                    form.DialogResult = Answer;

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
