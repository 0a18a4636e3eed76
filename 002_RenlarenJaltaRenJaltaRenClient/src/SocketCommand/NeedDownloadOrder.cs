using System.Linq;
using System.Net;
using Renlaren.JaltaRen.JaltaRenClient.Model;

namespace Renlaren.JaltaRen.JaltaRenClient.SocketCommand
{
    /// <summary>
    /// 判断本机是否为负责下载订单的主工作站
    /// </summary>
    public class NeedDownloadOrder
    {
        private readonly int _businessEntityID;

        public NeedDownloadOrder(int businessEntityID)
        {
            _businessEntityID = businessEntityID;
        }

        /// <summary>
        /// 配置的 IP 是本机的地址之一时为 true
        /// </summary>
        public bool CheckNeedDownloadOrder(WebOrderConfigInfo webOrderConfigData)
        {
            IPAddress ip = webOrderConfigData.IP;
            return IPAddress.IsLoopback(ip) || Dns.GetHostAddresses(Dns.GetHostName()).Contains(ip);
        }
    }
}
