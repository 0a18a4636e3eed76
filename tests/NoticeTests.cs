using System;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Windows.Forms;
using Renlaren.JaltaRen.JaltaRenClient;
using Renlaren.JaltaRen.JaltaRenClient.CommonControl;
using Renlaren.JaltaRen.JaltaRenClient.Model;
using Renlaren.JaltaRen.JaltaRenClient.SocketCommand;
using Xunit;
using OrderService = OrderServiceStub.OrderService;

namespace Tests
{
    /// <summary>
    /// Notices from another workstation, sent as the README writes them down, through the listener
    /// that the main window starts. A UdpClient stands in for the sending workstation.
    /// </summary>
    public class NoticeTests : IDisposable
    {
        private readonly OrderService _service;
        /// <summary>
        /// Each test gets its own listener port, so notices from one test cannot reach another.
        /// </summary>
        private readonly int _port = TestHost.FreePort();
        private readonly Form _host;
        private readonly OrderCtrl _orders;
        private readonly WebOrderConfigInfo _store;

        public NoticeTests()
        {
            TestHost.UseOrderService(TestHost.StartOrderService(out _service));
            _store = TestHost.AddStore();
            // The listener must run before the orders screen is shown, so notices reach that
            // screen.
            NoticeListener.Start(_port);
            _orders = TestHost.ShowOrders(_store, out _host);
        }

        public void Dispose()
        {
            _service.Stop();
            _host.Dispose();
        }

        private void Send(string notice, IPAddress from)
        {
            // Binding to a chosen local address sets the sender address the listener sees; port 0
            // lets the system pick the port.
            using (UdpClient sender = new UdpClient(new IPEndPoint(from, 0)))
            {
                byte[] data = Encoding.UTF8.GetBytes(notice);
                sender.Send(data, data.Length, new IPEndPoint(IPAddress.Loopback, _port));
            }
        }

        private string Caption()
        {
            return TestHost.Find<Button>(_orders, "btnTodayOrders").Text;
        }

        [Fact]
        public void ASummaryWithOrdersShowsTheAlertAndReloadsTheList()
        {
            // Marking 1003 on the service first means the caption moves from (2/5) to (3/5) only
            // if the list is fetched again.
            Assert.True(new BMApiClient(_store).SetOrderDownloadStatus(1003));
            using (DialogCloser closer = new DialogCloser())
            {
                // A malformed notice goes first; the summary after it must still be acted on.
                Send("NOT A NOTICE", IPAddress.Loopback);
                Send("SUMMARY true 1", IPAddress.Loopback);
                Assert.True(TestHost.WaitFor(() => Caption().EndsWith("(3/5)")));
                // The count in the alert comes from the number in the notice.
                Assert.Equal("1 new Order(s) received!", closer.Texts[0]);
            }
        }

        [Fact]
        public void AFinishNoticeReloadsOnlyWhenItComesFromAnotherMachine()
        {
            Assert.True(new BMApiClient(_store).SetOrderDownloadStatus(1004));
            // A notice from this machine's own address must be ignored.
            IPAddress own = Dns.GetHostEntry(Dns.GetHostName()).AddressList[0];
            Send("FINISH 2", own);
            // The condition never holds, so this only waits, giving the listener time to act if it
            // wrongly would.
            TestHost.WaitFor(() => false, 2);
            Assert.EndsWith("(2/5)", Caption());
            // Picks a sender address that differs from the one just used, so this notice counts as
            // coming from another machine.
            Send("FINISH 2", own.Equals(IPAddress.Parse("127.0.0.2")) ? IPAddress.Loopback : IPAddress.Parse("127.0.0.2"));
            Assert.True(TestHost.WaitFor(() => Caption().EndsWith("(3/5)")));
        }
    }
}
