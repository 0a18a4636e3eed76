using System.Data;
using System.Diagnostics;
using System.IO;
using Renlaren.JaltaRen.JaltaRenClient;
using Renlaren.JaltaRen.JaltaRenClient.Model;
using Xunit;
using static Renlaren.JaltaRen.JaltaRenClient.WebOrderDownload;
using OrderService = OrderServiceStub.OrderService;

namespace Tests
{
    public class UpdateTests
    {
        [Fact]
        public void TheUpdateCheckComparesTheClientsVersionWithTheServicesAndAFailedCheckNeedsNone()
        {
            Assert.Equal("1.0.0.0", FileVersionInfo.GetVersionInfo(typeof(FormMain).Assembly.Location).ProductVersion);
            string data = Path.Combine(TestHost.NewFolder(), "orders.json");
            // The replaced text must match the shipped file exactly, or the copy still offers
            // 1.0.0.0.
            File.WriteAllText(data, File.ReadAllText(Path.Combine(System.AppDomain.CurrentDomain.BaseDirectory, "orders.json")).Replace("\"UpdateVersion\": \"1.0.0.0\"", "\"UpdateVersion\": \"1.2.3.4\""));
            // This service is started by hand because it has to read the edited copy.
            OrderService service = new OrderService(data);
            int port = TestHost.FreePort();
            service.Start(port);
            TestHost.UseOrderService("http://127.0.0.1:" + port);
            WebOrderConfigInfo store = TestHost.AddStore();
            WebOrderDownload download = new WebOrderDownload(store);

            Assert.Equal(CheckNeedUpdateResults.NotNeedUpdate, download.CheckNeedUpdate("1.2.3.4", false));
            Assert.Equal(CheckNeedUpdateResults.NeedUpdateOptional, download.CheckNeedUpdate("1.2.3.3", false));
            Assert.Equal(CheckNeedUpdateResults.NeedUpdateForce, download.CheckNeedUpdate("1.0.0.0", false));
            DataTable files = download.ThinClient_GetUpdateFileNames(false);
            Assert.Equal("http://127.0.0.1:" + port + "/update/JaltaRenClient.exe", files.Rows[0][0]);

            store.BackOfficePassword = "wrong";
            // A failed check, whether from a wrong password or a stopped service, gives
            // NotNeedUpdate.
            Assert.Equal(CheckNeedUpdateResults.NotNeedUpdate, new WebOrderDownload(store).CheckNeedUpdate("1.0.0.0", false));
            service.Stop();
            Assert.Equal(CheckNeedUpdateResults.NotNeedUpdate, download.CheckNeedUpdate("1.0.0.0", false));
            // When the service cannot be reached, the file list is null.
            Assert.Null(download.ThinClient_GetUpdateFileNames(false));
        }
    }
}
