/*
 * Request to set an order's confirm status code by its 64-bit order ID, with an optional estimate
 * time.
 */
#region

using System;

#endregion

namespace Renlaren.JaltaRen.JaltaRenClient.Model
{
    public class SetConfirmStatusTypeRequest : ApiBaseRequest
    {
        public long OrderID { get; set; }
        public int ConfirmStatusTypeID { get; set; }

        /// <summary>
        /// Nullable, so a request can leave out the estimate.
        /// </summary>
        public DateTime? EstimateDateTime { get; set; }
    }
}
