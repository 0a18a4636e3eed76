/*
 * Serializable request for one order's receipt, found by a 64-bit order ID, with width and scale
 * settings for the receipt.
 */
#region

using System;

#endregion

namespace Renlaren.JaltaRen.JaltaRenClient.Model
{
    [Serializable]
    public class GetOrderReceiptApiRequest : ApiBaseRequest
    {
        public long OrderID { get; set; }
        public int ReceiptWidth { get; set; }
        public int ReceiptScaleFactor { get; set; }
    }
}
