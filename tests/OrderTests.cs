using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using OrderService = OrderServiceStub.OrderService;
using Renlaren.JaltaRen.JaltaRenClient;
using Renlaren.JaltaRen.JaltaRenClient.CommonControl;
using Renlaren.JaltaRen.JaltaRenClient.Model;
using Xunit;
using static Renlaren.JaltaRen.JaltaRenClient.WebOrderDownload;

namespace Tests
{
    /// <summary>
    /// The order screens against the order-service stand-in and its shipped data file: today has
    /// orders 1001 to 1005 (1001 and 1002 downloaded), yesterday 995 and 996.
    /// </summary>
    public class OrderTests : IDisposable
    {
        private readonly OrderService _service;
        private readonly string _url;
        private readonly WebOrderConfigInfo _store;
        private Form _host;

        public OrderTests()
        {
            // Every test starts its own service and store, so marks made by one test do not carry
            // into another.
            _url = TestHost.StartOrderService(out _service);
            TestHost.UseOrderService(_url);
            _store = TestHost.AddStore();
        }

        public void Dispose()
        {
            _service.Stop();
            // The host stays null in tests that never show the orders screen.
            if (_host != null) _host.Dispose();
        }

        [Fact]
        public void TheApiClientReadsFiltersAndMarksOrdersAndFailsOnBadCredentialsOrNoService()
        {
            Assert.Equal(new[] { _url }, WebOrderConfigInfo.WebsiteUrlList);
            BMApiClient api = new BMApiClient(_store);
            List<OrderApiResponseInfo> list;
            // The first argument keeps only orders with that ID or higher; -1 lets all through,
            // and with 1004 only 1004 and 1005 remain.
            Assert.True(api.GetTodayOrderList(-1, OrderDownloadStatusTypes.NeedDownload, out list));
            Assert.Equal(new[] { 1003, 1004, 1005 }, list.Select(o => o.OrderID).OrderBy(id => id));
            Assert.True(api.GetTodayOrderList(1004, OrderDownloadStatusTypes.All, out list));
            Assert.Equal(new[] { 1004, 1005 }, list.Select(o => o.OrderID).OrderBy(id => id));
            // The range ends one second before today's midnight, so none of today's orders fall in
            // it.
            Assert.True(api.SearchGetOrderList(DateTime.Today.AddDays(-1), DateTime.Today.AddSeconds(-1), OrderDownloadStatusTypes.All, out list));
            Assert.Equal(new[] { 995, 996 }, list.Select(o => o.OrderID).OrderBy(id => id));

            Assert.True(api.SetOrderDownloadStatus(1003));
            // Checked on the service itself, not only through the client's own answer.
            Assert.True(_service.IsDownloaded(1003));
            Assert.True(api.GetTodayOrderList(-1, OrderDownloadStatusTypes.Downloaded, out list));
            Assert.Equal(new[] { 1001, 1002, 1003 }, list.Select(o => o.OrderID).OrderBy(id => id));
            RestaurantInfoApiResponse restaurant;
            Assert.True(api.GetRestaurantFullInfo(out restaurant));
            Assert.Equal("1450 Wabash Ave", restaurant.RestaurantInfo.Address);

            WebOrderConfigInfo wrong = TestHost.AddStore();
            wrong.BackOfficePassword = "wrong";
            Assert.False(new BMApiClient(wrong).GetTodayOrderList(-1, OrderDownloadStatusTypes.All, out list));
            // On failure the list is empty, not null.
            Assert.Empty(list);
            Assert.False(new BMApiClient(wrong).SetOrderDownloadStatus(1004));
            // A call rejected for bad credentials must not change the order on the service.
            Assert.False(_service.IsDownloaded(1004));
            // Stopped last because every call above needs the service; after this, the client must
            // report failure instead of throwing.
            _service.Stop();
            Assert.False(api.GetTodayOrderList(-1, OrderDownloadStatusTypes.All, out list));
        }

        [Fact]
        public void TodaysOrdersListSortedWithTheirCaptionAndSummaryAndFollowTheFilters()
        {
            OrderCtrl orders = TestHost.ShowOrders(_store, out _host);
            Assert.Equal(new[] { 1001, 1002, 1003, 1004, 1005 }, TestHost.OrderIDs(orders));
            // The caption counts downloaded against all of today's orders: 1001 and 1002 of five.
            Assert.EndsWith("(2/5)", TestHost.Find<Button>(orders, "btnTodayOrders").Text);
            Assert.Equal("Total:5", TestHost.Find<Label>(orders, "lblTotal").Text);
            Assert.Equal("Takeout:2", TestHost.Find<Label>(orders, "lblTakeout").Text);
            Assert.Equal("Delivery:3", TestHost.Find<Label>(orders, "lblDelivery").Text);
            Assert.Equal("Prepaid CC:3", TestHost.Find<Label>(orders, "lblPrepaidCC").Text);
            Assert.Equal("Cash:2", TestHost.Find<Label>(orders, "lblCash").Text);
            // The record count shows checked orders against all orders; nothing is checked yet.
            Assert.Equal("0/5", TestHost.Find<Label>(orders, "lblRecordCount").Text);

            // All three filter buttons share this handler, which tells them apart by the sender,
            // so the button is passed as the sender.
            TestHost.Call(orders, "btnAllOrders_Click", TestHost.Find<Button>(orders, "btnNeedDownload"), EventArgs.Empty);
            Assert.Equal(new[] { 1003, 1004, 1005 }, TestHost.OrderIDs(orders));
            TestHost.Call(orders, "btnAllOrders_Click", TestHost.Find<Button>(orders, "btnDownloaded"), EventArgs.Empty);
            Assert.Equal(new[] { 1001, 1002 }, TestHost.OrderIDs(orders));
            // The filter goes back to all orders so the later steps see all five rows.
            TestHost.Call(orders, "btnAllOrders_Click", TestHost.Find<Button>(orders, "btnAllOrders"), EventArgs.Empty);

            TestHost.SelectOrder(orders, 1001);
            // Down moves the selection to the next row in ID order.
            TestHost.Find<Button>(orders, "btnDown").PerformClick();
            Assert.Equal(1002, (int)TestHost.Find<DataGridView>(orders, "dgvMain").SelectedRows[0].Cells["OrderID"].Value);
            TestHost.Find<CheckBox>(orders, "chkSelectAll").Checked = true;
            // Select all checks only the three orders not yet downloaded, 1003 to 1005, giving 3
            // of 5.
            Assert.Equal("3/5", TestHost.Find<Label>(orders, "lblRecordCount").Text);
        }

        [Fact]
        public void SpecificDayShowsTheDayPickedInTheDateDialog()
        {
            OrderCtrl orders = TestHost.ShowOrders(_store, out _host);
            using (DialogCloser closer = new DialogCloser())
            {
                closer.Handle = form =>
                {
                    // Returning false leaves any other form alone.
                    if (!(form is FormSelectReportDate)) return false;
                    // The handler can be called more than once for the same dialog; the tag keeps
                    // it from clicking a second time.
                    if (form.Tag != null) return true;
                    form.Tag = "picked";
                    // One step back from today picks yesterday, the day of orders 995 and 996.
                    TestHost.Find<Button>(form, "btnDayDecrease").PerformClick();
                    TestHost.Find<Button>(form, "btnSelect").PerformClick();
                    return true;
                };
                TestHost.Find<Button>(orders, "btnOneDay").PerformClick();
            }
            Assert.Equal(new[] { 995, 996 }, TestHost.OrderIDs(orders));
            Assert.Contains(DateTime.Today.AddDays(-1).ToString("yyyy-MM-dd"), TestHost.Find<Button>(orders, "btnOneDay").Text);
        }

        [Fact]
        public void AFailedFetchShowsRefreshWhichFillsTheGridOnceTheServiceIsBack()
        {
            // Stopped before the screen loads, so its first fetch fails.
            _service.Stop();
            OrderCtrl orders = TestHost.ShowOrders(_store, out _host);
            Button refresh = TestHost.Find<Button>(orders, "btnRefresh");
            Assert.True(refresh.Visible);
            Assert.Empty(TestHost.OrderIDs(orders));
            // The client still holds the old address, so the service must come back on the same
            // port.
            _service.Start(new Uri(_url).Port);
            refresh.PerformClick();
            Assert.False(refresh.Visible);
            Assert.Equal(5, TestHost.OrderIDs(orders).Count);
        }

        [Fact]
        public void DetailsShowTheReceiptAndConfirmMarksTheOrderDownloaded()
        {
            OrderCtrl orders = TestHost.ShowOrders(_store, out _host);
            TestHost.SelectOrder(orders, 1003);
            int receiptWidth = 0;
            using (DialogCloser closer = new DialogCloser())
            {
                closer.Handle = form =>
                {
                    if (!(form is FormOrderDetails)) return false;
                    Button confirm = TestHost.Find<Button>(form, "btnConfirmOrder");
                    // The details form shows twice: with Confirm enabled before confirming, and
                    // with it disabled after.
                    if (confirm.Enabled)
                    {
                        receiptWidth = TestHost.Find<PictureBox>(form, "picBoxOrderInfo").Image.Width;
                        // BeginInvoke lets the click run once the handler has returned and the
                        // form's message loop is running.
                        form.BeginInvoke(new MethodInvoker(confirm.PerformClick));
                    }
                    else
                    {
                        form.BeginInvoke(new MethodInvoker(TestHost.Find<Button>(form, "btnDone").PerformClick));
                    }
                    return true;
                };
                TestHost.Find<Button>(orders, "btnDetails").PerformClick();
                // Exactly one message box, the confirmation, appears during the whole flow.
                Assert.Equal("Order Confirmed!", closer.Texts.Single());
            }
            Assert.Equal(WebOrderConfigInfo.DefaultReceiptWidth, receiptWidth);
            Assert.True(_service.IsDownloaded(1003));
            Assert.EndsWith("(3/5)", TestHost.Find<Button>(orders, "btnTodayOrders").Text);
        }

        [Fact]
        public void TheConfirmCellOfAPendingOrderMarksItDownloadedWithoutPrinting()
        {
            OrderCtrl orders = TestHost.ShowOrders(_store, out _host);
            TestHost.SelectOrder(orders, 1004);
            DataGridView grid = TestHost.Find<DataGridView>(orders, "dgvMain");
            using (DialogCloser closer = new DialogCloser())
            {
                // The cell handler is called directly with the Confirm column of the selected row,
                // as a click on that cell would call it.
                TestHost.Call(orders, "dgvMain_CellClick", grid, new DataGridViewCellEventArgs(grid.Columns["Confirm"].Index, grid.SelectedRows[0].Index));
                // Only the "Done." message shows, no print dialog.
                Assert.Equal("Done.", closer.Texts.Single());
            }
            Assert.True(_service.IsDownloaded(1004));
            Assert.EndsWith("(3/5)", TestHost.Find<Button>(orders, "btnTodayOrders").Text);
        }

        [Fact]
        public void SeeMapRoutesFromTheStoreToTheOrderAndGoToWebsiteOpensTheBackOffice()
        {
            OrderCtrl orders = TestHost.ShowOrders(_store, out _host);
            TestHost.SelectOrder(orders, 1003);
            List<Form> opened = new List<Form>();
            using (DialogCloser closer = new DialogCloser())
            {
                // Records each form in the order it opens, map first and website second, and
                // leaves it to the closer.
                closer.Handle = form => { opened.Add(form); return false; };
                TestHost.Find<Button>(orders, "btnSeeMap").PerformClick();
                TestHost.Find<Button>(orders, "btnGoToWebSite").PerformClick();
            }
            string map = ((FormShowGoogleMap)opened[0]).Url;
            Assert.StartsWith(GVariable.GoogleMapUrl, map);
            // The route must hold both the store's address and the order's delivery address,
            // escaped as in a URL.
            Assert.Contains(Uri.EscapeDataString("1450 Wabash Ave"), map);
            Assert.Contains(Uri.EscapeDataString("925 W Jefferson St"), map);
            Assert.IsType<FormWebSite>(opened[1]);
        }
    }
}
