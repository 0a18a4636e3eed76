using System;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using Renlaren.JaltaRen.JaltaRenClient.Common;

namespace Renlaren.JaltaRen.JaltaRenClient.SocketCommand
{
    /// <summary>
    /// 接收其他工作站的通知（UDP，UTF-8 文本）：
    /// "FINISH 站号" 表示该工作站已下载完订单；"SUMMARY 查询是否成功(true/false) 下载订单数" 为下载结果。
    /// 其他内容忽略。
    /// </summary>
    public static class NoticeListener
    {
        public static event Action<IPEndPoint, int> FinishDownloadWebOrder;

        public static event Action<DownloadOrderSummary> DownloadOrderSummaryReceived;

        public static void Start(int port)
        {
            try
            {
                UdpClient udpClient = new UdpClient(port);
                new Thread(() => Receive(udpClient)) { IsBackground = true }.Start();
            }
            catch (SocketException ex)
            {
                AppTools.WriteLog(ex, "NoticeListener.Start");
            }
        }

        private static void Receive(UdpClient udpClient)
        {
            while (true)
            {
                IPEndPoint sender = null;
                string[] parts = Encoding.UTF8.GetString(udpClient.Receive(ref sender)).Trim().Split(' ');
                int number;
                bool success;
                if (parts.Length == 2 && parts[0] == "FINISH" && int.TryParse(parts[1], out number))
                {
                    FinishDownloadWebOrder?.Invoke(sender, number);
                }
                else if (parts.Length == 3 && parts[0] == "SUMMARY" && bool.TryParse(parts[1], out success) && int.TryParse(parts[2], out number))
                {
                    DownloadOrderSummaryReceived?.Invoke(new DownloadOrderSummary { GetOrderInfoSuccess = success, DownloadOrderCount = number });
                }
            }
        }
    }
}
