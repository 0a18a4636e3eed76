/*
 * Two serializable request shapes for fetching orders: one filters by download status and a
 * minimum order ID, the other by download status and a start-to-end date range.
 */
#region

using System;

#endregion

namespace Renlaren.JaltaRen.JaltaRenClient.Model
{
    [Serializable]
    public class GetTodayOrderListApiRequest : ApiBaseRequest
    {
        public int OrderDownloadStatusTypeID { get; set; }
        public int MinimumOrderID { get; set; }
    }

    /// <summary>
    /// Differs from the request above by taking a date range in place of a minimum order ID.
    /// </summary>
    [Serializable]
    public class GetOrderListApiRequest : ApiBaseRequest
    {
        public int OrderDownloadStatusTypeID { get; set; }
        public DateTime StartDateTime { get; set; }
        public DateTime EndDateTime { get; set; }
    }
}
