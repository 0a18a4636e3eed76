using System;
using System.Diagnostics;
using System.Drawing.Printing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Renlaren.JaltaRen.JaltaRenClient;
using Renlaren.JaltaRen.JaltaRenClient.CommonControl;
using Renlaren.JaltaRen.JaltaRenClient.Model;
using Xunit;
using OrderService = OrderServiceStub.OrderService;

namespace Tests
{
    /// <summary>
    /// Printing, the automatic download and the alert, on the stand-ins: the CUPS queue "Receipt"
    /// (cups-pdf, one PDF a job in the user's ~/PDF) and the winmm.dll stand-in, which writes each
    /// command it gets to the file named by WINMM_LOG.
    /// </summary>
    public class PrintTests : IDisposable
    {
        /// <summary>
        /// xUnit builds a new instance for each test, so every test gets its own service, log file
        /// and host form.
        /// </summary>
        private readonly OrderService _service;
        private readonly string _winmmLog;
        private Form _host;

        public PrintTests()
        {
            // Each test's service listens on its own free port, and Dispose stops it.
            TestHost.UseOrderService(TestHost.StartOrderService(out _service));
            _winmmLog = Path.Combine(TestHost.NewFolder(), "winmm.log");
            // The log is new for each test, so Plays counts only this test's alert commands.
            Environment.SetEnvironmentVariable("WINMM_LOG", _winmmLog);
            // As the program names it, beside the exe; here the exe is the test host.
            GVariable.SoundFileFullPath = AppDomain.CurrentDomain.BaseDirectory.TrimEnd('/') + @"\Sounds\CaoDao.wav";
        }

        public void Dispose()
        {
            _service.Stop();
            if (_host != null) _host.Dispose();
        }

        /// <summary>
        /// cups-pdf writes into the home folder that the system names for the user.
        /// </summary>
        private static int PdfCount()
        {
            // Standard output is read to the end before WaitForExit, so a full pipe cannot block
            // the child.
            Process getent = Process.Start(new ProcessStartInfo("sh", "-c 'getent passwd $(id -un) | cut -d: -f6'") { RedirectStandardOutput = true, UseShellExecute = false });
            string folder = Path.Combine(getent.StandardOutput.ReadToEnd().Trim(), "PDF");
            getent.WaitForExit();
            // A missing folder counts as no PDFs.
            return Directory.Exists(folder) ? Directory.GetFiles(folder, "*.pdf").Length : 0;
        }

        private static bool WaitForPdfs(int count)
        {
            // The check is at least, not equal, and callers pass a count relative to a baseline,
            // because PDFs from earlier tests stay in the folder.
            return TestHost.WaitFor(() => PdfCount() >= count, 60);
        }

        private int Plays()
        {
            // Only lines starting "play " count, so any other commands in the log are ignored.
            return File.Exists(_winmmLog) ? File.ReadAllLines(_winmmLog).Count(l => l.StartsWith("play ")) : 0;
        }

        [Fact]
        public void TheAutomaticDownloadPrintsEachNewOrderMarksItAndPlaysTheAlert()
        {
            WebOrderConfigInfo store = TestHost.AddStore("Receipt");
            store.Print1Copies = 2;
            store.WebOrderDownloadFinishedPlayMusicTimes = 2;
            // The baseline is taken before the page is shown, because the page may start printing
            // as soon as it is filled.
            int pdfs = PdfCount();
            OrderCtrl orders = TestHost.ShowOrders(store, out _host);
            orders.BeginDownloadOrder();
            Assert.True(TestHost.WaitFor(() => new[] { 1003, 1004, 1005 }.All(_service.IsDownloaded), 90));
            // Three orders at two copies each: 6 PDFs over the baseline.
            Assert.True(WaitForPdfs(pdfs + 6));
            Assert.True(TestHost.WaitFor(() => TestHost.Find<Button>(orders, "btnTodayOrders").Text.EndsWith("(5/5)"), 30));
            // WebOrderDownloadFinishedPlayMusicTimes = 2 gives two play lines.
            Assert.Equal(2, Plays());

            // The timer's fallback pass, due while the worker sleeps between its passes, runs at once.
            typeof(OrderCtrl).GetField("_orderJobLastQueryTime", BindingFlags.Instance | BindingFlags.NonPublic).SetValue(orders, DateTime.MinValue);
            Stopwatch fallback = Stopwatch.StartNew();
            TestHost.Call(orders, "timerMain_Tick", null, EventArgs.Empty);
            // A tick that waited out the worker's sleep would take longer than this.
            Assert.True(fallback.Elapsed < TimeSpan.FromSeconds(20));
        }

        [Fact]
        public void AMissingPrinterMarksNothingAndWarnsWithADotAtMostOnceInTwoHours()
        {
            WebOrderConfigInfo store = TestHost.AddStore("NoSuchPrinter");
            store.Printer2Name = "Receipt";
            store.Print2Copies = 1;
            int pdfs = PdfCount();
            // The warning dialog opens while the page is being shown, so the closer must already
            // be running.
            using (DialogCloser closer = new DialogCloser())
            {
                OrderCtrl orders = TestHost.ShowOrders(store, out _host);
                // The dot at the end of the caption is the warning.
                Assert.Equal("System Setup●", TestHost.Find<Button>(orders, "btnSystemSetup").Text);
                Assert.StartsWith("Printer 1 may be not turned on", closer.Texts.Single());
                orders.BeginDownloadOrder();
                // The pass ends with the alert, whether or not anything printed.
                Assert.True(TestHost.WaitFor(() => Plays() > 0, 60));
                // With printer 1 missing, none of the three orders is marked downloaded.
                Assert.DoesNotContain(new[] { 1003, 1004, 1005 }, _service.IsDownloaded);
                // Nor is anything printed on printer 2, which each pass would print again.
                Assert.False(TestHost.WaitFor(() => PdfCount() > pdfs, 10));
                orders.ShowData();
                // The second ShowData is inside the two hours and adds no dialog, so only the
                // first warning is recorded.
                Assert.Single(closer.Texts);
            }
        }

        [Fact]
        public void ManualDownloadReprintAndDetailsPrintEachPrintAndOfferTheOtherPrinters()
        {
            WebOrderConfigInfo store = TestHost.AddStore("Receipt");
            store.Printer2Name = "Receipt";
            int pdfs = PdfCount();
            OrderCtrl orders = TestHost.ShowOrders(store, out _host);
            DataGridView grid = TestHost.Find<DataGridView>(orders, "dgvMain");
            using (DialogCloser closer = new DialogCloser { Answer = DialogResult.Yes })
            {
                TestHost.SelectOrder(orders, 1003);
                // The handler is called directly, with the Download column and the selected row,
                // as a click on that cell would.
                TestHost.Call(orders, "dgvMain_CellClick", grid, new DataGridViewCellEventArgs(grid.Columns["Download"].Index, grid.SelectedRows[0].Index));
                Assert.True(_service.IsDownloaded(1003));
                // Printer 1 and printer 2 are both Receipt, so each print adds two PDFs: 2, then
                // 4, then 6 over the baseline.
                Assert.True(WaitForPdfs(pdfs + 2));

                TestHost.SelectOrder(orders, 1003);
                TestHost.Find<Button>(orders, "btnReprint").PerformClick();
                Assert.True(WaitForPdfs(pdfs + 4));

                closer.Handle = form =>
                {
                    // The Tag marks the details form so Print is clicked only once, although the
                    // timer offers the form again every 100 ms.
                    if (!(form is FormOrderDetails) || form.Tag != null) return false;
                    form.Tag = "printed";
                    // BeginInvoke defers the click until the tick returns and the form's modal
                    // loop is running.
                    form.BeginInvoke(new MethodInvoker(TestHost.Find<Button>(form, "btnPrint").PerformClick));
                    return true;
                };
                TestHost.Find<Button>(orders, "btnDetails").PerformClick();
                Assert.True(WaitForPdfs(pdfs + 6));
                // Each of the three prints raises one dialog naming Receipt, and each is answered
                // Yes.
                Assert.Equal(3, closer.Texts.Count(t => t.Contains("Receipt")));
            }
        }

        [Fact]
        public void TheAlertRepeatsAsOftenAsTheStoreSaysAndNotAtAllForZero()
        {
            WebOrderConfigInfo store = TestHost.AddStore();
            store.WebOrderDownloadFinishedPlayMusicTimes = 3;
            WebOrderPlaySound sound = new WebOrderPlaySound(store);
            sound.BeginPlay();
            Assert.True(TestHost.WaitFor(() => Plays() == 3));
            sound.Stop();
            store.WebOrderDownloadFinishedPlayMusicTimes = 0;
            sound.BeginPlay();
            // The condition is never true, so this only pumps messages for two seconds and gives a
            // play the chance to happen.
            TestHost.WaitFor(() => false, 2);
            Assert.Equal(3, Plays());
        }

        [Fact]
        public void ReceiptsTakeTheirPrinterWidthMarginAndCopiesOrTheDefaults()
        {
            WebOrderConfigInfo store = new WebOrderConfigInfo { Printer1Name = "Receipt", Receipt1MarginLeft = 12, Receipt2Width = 300, Print1Copies = 9 };
            PrintDocument pd = new PrintDocument();
            // 500 is the paper height, so 162 expects it back.
            PrintReceipt.SetPrint1Appearance(pd, store, 500);
            // Printer 1 has no width set, so the default width is used.
            Assert.Equal(WebOrderConfigInfo.DefaultReceiptWidth, pd.DefaultPageSettings.PaperSize.Width);
            Assert.Equal(500, pd.DefaultPageSettings.PaperSize.Height);
            Assert.Equal(12, pd.DefaultPageSettings.Margins.Left);
            PrintReceipt.SetPrint2Appearance(pd, store, 500);
            Assert.Equal(300, store.FinalReceipt2Width);
            // The 9 copies are not kept; the store reads 1 after the two calls.
            Assert.Equal(1, store.Print1Copies);
            Assert.Equal(ReceiptTemplateInfo.PrintTemplates.Compact, ReceiptTemplateInfo.GetPrintTemplate(7));
            Assert.True(PrintReceipt.CheckPrinterExist("Receipt"));
            // Print2 returns false here; the store names no printer 2.
            Assert.False(new PreviewOrderInfo(store, 1003, "x").Print2(1));
        }
    }
}
