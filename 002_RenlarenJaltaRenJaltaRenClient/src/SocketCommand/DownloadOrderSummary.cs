namespace Renlaren.JaltaRen.JaltaRenClient.SocketCommand
{
    /// <summary>
    /// 下载工作站发来的下载结果：订单查询是否成功，下载了几张订单
    /// </summary>
    public class DownloadOrderSummary
    {
        public bool GetOrderInfoSuccess { get; set; }
        public int DownloadOrderCount { get; set; }
    }
}
