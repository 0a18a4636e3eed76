using System.Data;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Microsoft.Win32;
using OrderServiceStub;
using Renlaren.JaltaRen.JaltaRenClient;
using Renlaren.JaltaRen.JaltaRenClient.Common;
using Renlaren.JaltaRen.JaltaRenClient.Model;
using Renlaren.JaltaRen.JaltaRenClient.WebOrderConfig;
using Xunit;

namespace Tests
{
    public class StoreSetupTests
    {
        /// <summary>
        /// This is the same key that TestHost.ClearStores empties.
        /// </summary>
        private const string BusinessListKey = @"SOFTWARE\Microsoft\Windows NT\CurrentVersion\Windows\JaltaRenWebOrderConfig\BusinessList";

        public StoreSetupTests()
        {
            // xUnit runs the constructor before each test, so every test starts with no stores and
            // no cached list.
            TestHost.ClearStores();
        }

        private static FormStoreSetup FillNewStore(string storeID, string userName)
        {
            FormStoreSetup form = new FormStoreSetup();
            form.Show();
            TestHost.Find<TextBox>(form, "txtBusinessEntityID").Text = storeID;
            TestHost.Find<TextBox>(form, "txtBusinessName").Text = "Store " + storeID;
            TestHost.Find<TextBox>(form, "txtBackOfficeUserName").Text = userName;
            TestHost.Find<TextBox>(form, "txtBackOfficePassword").Text = "secret";
            return form;
        }

        [Fact]
        public void AddingAStoreKeepsItInTheRegistryWithEncodedCredentialsAndSetsAutoStart()
        {
            FormStoreSetup form = FillNewStore("101", "demo");
            // Index 2 is the third entry, so 226 expects 3 copies.
            TestHost.Find<ComboBox>(form, "cmbPrint2Copies").SelectedIndex = 2;
            TestHost.Find<CheckBox>(form, "chkAutoStartTorveTixClientAfterReboot").Checked = true;
            using (DialogCloser closer = new DialogCloser())
            {
                TestHost.Find<Button>(form, "btnSave").PerformClick();
                Assert.Single(closer.Texts);
            }
            Assert.Equal(FormStoreSetup.Results.AddNewSuccess, form.Result);
            // The form keeps the password as typed; only the registry holds the encoded form.
            Assert.Equal("secret", form.WebOrderConfigData.BackOfficePassword);

            WebOrderConfigInfo store = GVariable.ListWebOrderConfigData.Single();
            Assert.Equal(101, store.BusinessEntityID);
            Assert.Equal("demo", store.BackOfficeUserName);
            Assert.Equal("secret", store.BackOfficePassword);
            Assert.Equal(3, store.Print2Copies);
            using (RegistryKey key = Registry.CurrentUser.OpenSubKey(BusinessListKey + "\\" + store.BusinessFolderName))
            {
                // The test only checks that the stored values differ from the typed ones; it does
                // not decode them.
                Assert.NotEqual("demo", key.GetValue("BackOfficeUserName"));
                Assert.NotEqual("secret", key.GetValue("BackOfficePassword"));
            }
            Assert.True(AppTools.GetApplicationIsStartupRun());
            // Autostart is turned off again so the setting does not outlast the test.
            AppTools.SetApplicationStartupRun(false);
            Assert.False(AppTools.GetApplicationIsStartupRun());
        }

        [Fact]
        public void EditingAStoreSavesItsNewValuesUnderTheSameFolder()
        {
            WebOrderConfigInfo store = TestHost.AddStore();
            FormStoreSetup form = new FormStoreSetup(store);
            form.Show();
            // The form shows the saved password as the plain text that AddStore gave.
            Assert.Equal("demo123", TestHost.Find<TextBox>(form, "txtBackOfficePassword").Text);
            TestHost.Find<TextBox>(form, "txtBusinessName").Text = "Golden Wok East";
            TestHost.Find<TextBox>(form, "txtPrint1Width").Text = "300";
            TestHost.Find<CheckBox>(form, "chkUseHttps").Checked = true;
            using (DialogCloser closer = new DialogCloser())
            {
                TestHost.Find<Button>(form, "btnSave").PerformClick();
            }
            Assert.Equal(FormStoreSetup.Results.EditSuccess, form.Result);
            WebOrderConfigInfo saved = WebOrderConfigFactory.GetWebOrderConfig().SelectWebOrderConfigInfo().Single();
            // An edit keeps the store's folder "0" and does not take a new one.
            Assert.Equal("0", saved.BusinessFolderName);
            Assert.Equal("Golden Wok East", saved.BusinessName);
            Assert.Equal(300, saved.Receipt1Width);
            Assert.True(saved.UseHttps);
            // The object passed to the form still holds the old password.
            Assert.Equal("demo123", store.BackOfficePassword);
        }

        [Fact]
        public void SaveRefusesAnEmptyUserNameAStoreIDNotAboveZeroAndADuplicateStore()
        {
            using (DialogCloser closer = new DialogCloser())
            {
                FormStoreSetup form = FillNewStore("101", "");
                TestHost.Find<Button>(form, "btnSave").PerformClick();
                // errorProvider1 is private, so it is read by reflection.
                ErrorProvider errors = (ErrorProvider)typeof(FormStoreSetup).GetField("errorProvider1", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).GetValue(form);
                // A non-empty error text on the field is how a refused save shows.
                Assert.NotEqual("", errors.GetError(TestHost.Find<TextBox>(form, "txtBackOfficeUserName")));

                TestHost.Find<TextBox>(form, "txtBackOfficeUserName").Text = "demo";
                TestHost.Find<TextBox>(form, "txtBusinessEntityID").Text = "0";
                TestHost.Find<Button>(form, "btnSave").PerformClick();
                Assert.NotEqual("", errors.GetError(TestHost.Find<TextBox>(form, "txtBusinessEntityID")));
                // After both refusals nothing has been saved.
                Assert.Empty(GVariable.ListWebOrderConfigData);

                TestHost.Find<TextBox>(form, "txtBusinessEntityID").Text = "101";
                // This save succeeds, so the second form below repeats store 101.
                TestHost.Find<Button>(form, "btnSave").PerformClick();
                form = FillNewStore("101", "other");
                TestHost.Find<Button>(form, "btnSave").PerformClick();
                // The duplicate leaves the form with the Cancel result, and its message is the
                // last dialog recorded.
                Assert.Equal(FormStoreSetup.Results.Cancel, form.Result);
                Assert.Equal("添加的餐厅重复", closer.Texts.Last());
            }
            Assert.Single(GVariable.ListWebOrderConfigData);
        }

        [Fact]
        public void TheRegistryStoreNamesNewStoresAfterTheHighestNumberAndDeletesThem()
        {
            AWebOrderConfig stores = WebOrderConfigFactory.GetWebOrderConfig();
            // With no stores the first folder name is "0".
            Assert.Equal("0", stores.GetNewBusinessName());
            foreach (string folder in new[] { "0", "2", "abc" })
            {
                Assert.Equal(RValue.OK, stores.SaveWebOrderConfigInfo(new WebOrderConfigInfo { BusinessFolderName = folder, BusinessEntityID = 7, BackOfficeUserName = "u" }));
            }
            // "abc" is not a number, so the highest is 2 and the next name is "3".
            Assert.Equal("3", stores.GetNewBusinessName());
            Assert.True(stores.DeleteBusiness("2"));
            // Deleting a folder that is already gone returns false.
            Assert.False(stores.DeleteBusiness("2"));
            Assert.Equal(new[] { "0", "abc" }, stores.SelectWebOrderConfigInfo().Select(s => s.BusinessFolderName).OrderBy(n => n));
        }

        [Fact]
        public void CredentialsStoredInPlainTextAreReadAsTheyAre()
        {
            // The values are written straight into the registry, without going through the
            // client's encoding.
            using (RegistryKey key = Registry.CurrentUser.CreateSubKey(BusinessListKey + "\\0"))
            {
                key.SetValue("BusinessEntityID", 5);
                key.SetValue("BackOfficeUserName", "plain");
                // The text carries the ENC: prefix but its body is not base64; 312 expects it back
                // unchanged.
                key.SetValue("BackOfficePassword", "ENC:not base64!");
            }
            WebOrderConfigInfo store = GVariable.ListWebOrderConfigData.Single();
            Assert.Equal("plain", store.BackOfficeUserName);
            Assert.Equal("ENC:not base64!", store.BackOfficePassword);
            // The first store read gets WebOrderConfigID 1.
            Assert.Equal(1, store.WebOrderConfigID);
        }

        [Fact]
        public void ImportReadsAStoreFileAndRefusesADamagedOne()
        {
            DataTable table = new DataTable("WebOrderConfig");
            // Every column is a string column, so the import must convert 202 and 300 itself.
            foreach (string column in new[] { "BusinessEntityID", "BusinessName", "BackOfficeUserName", "BackOfficePassword", "Printer1Name", "Receipt1Width" }) table.Columns.Add(column);
            table.Rows.Add("202", "Imported", "imp", "pw", "Receipt", "300");
            StringWriter data = new StringWriter();
            StringWriter schema = new StringWriter();
            table.WriteXml(data);
            table.WriteXml(schema, XmlWriteMode.WriteSchema);

            FormStoreSetup form = new FormStoreSetup();
            WebOrderConfigInfo store = new WebOrderConfigInfo();
            // The data XML and the schema XML are passed as one string, data first.
            Assert.Equal(RValue.OK, new WebOrderConfigXML(form.ConvertBetweenDataTableAndXML_AX(data + schema.ToString())).SelectWebOrderConfigInfo(store));
            Assert.Equal(202, store.BusinessEntityID);
            Assert.Equal("imp", store.BackOfficeUserName);
            Assert.Equal(300, store.Receipt1Width);
            // The file has no such column, so the store keeps 3.
            Assert.Equal(3, store.PlaySoundEverySecondsAfterDownload);
            // Data without its schema is refused with an exception.
            Assert.ThrowsAny<System.Exception>(() => form.ConvertBetweenDataTableAndXML_AX(data.ToString()));
        }

        [Fact]
        public void WithNoStoreTheMainWindowOpensTheSetupFirstAndEndsWhenNoneIsAdded()
        {
            bool setupOpened = false;
            using (DialogCloser closer = new DialogCloser())
            {
                // Returning false lets the closer still answer and close the setup form.
                closer.Handle = form => { setupOpened |= form is FormStoreSetup; return false; };
                Application.Run(new FormMain());
            }
            Assert.True(setupOpened);
        }

        [Fact]
        public void TheMainWindowHasAPagePerStoreAndDeletingTheStoreRemovesIt()
        {
            OrderService service;
            TestHost.UseOrderService(TestHost.StartOrderService(out service));
            TestHost.AddStore();
            FormMain main = new FormMain();
            TabControl tabs = main.Controls.OfType<TabControl>().Single();
            // The button is clicked from Shown so the page exists, and through BeginInvoke so the
            // modal setup form opens after the handler returns.
            main.Shown += delegate
            {
                Assert.Equal("Golden Wok", tabs.TabPages[0].Text);
                main.BeginInvoke(new MethodInvoker(TestHost.Find<Button>(main, "btnSystemSetup").PerformClick));
            };
            bool deleting = false;
            using (DialogCloser closer = new DialogCloser { Answer = DialogResult.Yes })
            {
                closer.Handle = form =>
                {
                    if (!(form is FormStoreSetup)) return false;
                    Button delete = TestHost.Find<Button>(form, "btnDelete");
                    // The timer calls Handle every 100 ms while the form is open, so the flag
                    // makes sure Delete is clicked only once; CanSelect waits until the button can
                    // take the click.
                    form.BeginInvoke(new MethodInvoker(delegate
                    {
                        if (deleting || !delete.CanSelect) return;
                        deleting = true;
                        delete.PerformClick();
                    }));
                    return true;
                };
                // Application.Run returns only when main closes, and this timer closes it once the
                // last page is gone.
                System.Windows.Forms.Timer done = new System.Windows.Forms.Timer { Interval = 200 };
                done.Tick += delegate { if (tabs.TabCount == 0) main.Close(); };
                done.Start();
                Application.Run(main);
                done.Dispose();
                // The last dialog is the one that follows the delete.
                Assert.Equal("删除成功", closer.Texts.Last());
            }
            Assert.Equal(0, tabs.TabCount);
            Assert.Empty(WebOrderConfigFactory.GetWebOrderConfig().SelectWebOrderConfigInfo());
            service.Stop();
        }

        [Fact]
        public void WriteLogLinesLandInTheLogFileThatTheShippedConfigNames()
        {
            // LogHelper reads Config\log.config beside the exe; here that is the test's folder.
            log4net.Config.XmlConfigurator.Configure(new FileInfo(Path.Combine(System.AppDomain.CurrentDomain.BaseDirectory, "Config", "log.config")));
            AppTools.WriteLog("written by the logging test");
            LogHelper.Shutdown();
            string log = File.ReadAllText(Path.Combine(System.AppDomain.CurrentDomain.BaseDirectory, "Log", "JaltaRenClient.log"));
            Assert.Contains("written by the logging test", log);
        }
    }
}
