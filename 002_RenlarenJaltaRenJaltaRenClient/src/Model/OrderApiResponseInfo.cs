/*
 * Response shapes for order APIs: a serializable per-order record of customer, address, timing,
 * fee, tax and payment fields, a list response that wraps those records, and a receipt response
 * that carries the receipt image as a string.
 */
#region

using System;
using System.Collections.Generic;

#endregion

namespace Renlaren.JaltaRen.JaltaRenClient.Model
{
    [Serializable]
    public class OrderApiResponseInfo
    {
        public int OrderID { get; set; }
        public string OrderGUID { get; set; }
        public int OrderStatusID { get; set; }
        public int CustomerNumber { get; set; }
        public string FirstName { get; set; }
        public string LastName { get; set; }

        /// <summary>
        /// A phone number split into area, switch and line parts; the fields suffixed 2 hold a
        /// second number split the same way.
        /// </summary>
        public string AreaCode { get; set; }
        public string SwitchCode { get; set; }
        public string PhoneCode { get; set; }

        public string AreaCode2 { get; set; }
        public string SwitchCode2 { get; set; }
        public string PhoneCode2 { get; set; }

        public string Address { get; set; }
        public string AptUnitSuite { get; set; }
        public string CompanyName { get; set; }
        public string City { get; set; }
        public string Zipcode { get; set; }
        public string CrossStreet { get; set; }
        public string State { get; set; }

        public int OrderTypeID { get; set; }
        public string OrderTypeName { get; set; }

        public DateTime OrderDateTime { get; set; }
        public DateTime OrderRequestTime { get; set; }
        public bool IsASAP { get; set; }
        public bool IsFuture { get; set; }

        /// <summary>
        /// Money and rate fields use decimal, so amounts avoid binary floating-point rounding.
        /// </summary>
        public decimal DeliveryFee { get; set; }
        public decimal DeliveryTaxRate { get; set; }
        public bool ApplyDiscountsAfterTaxes { get; set; }

        public string Note { get; set; }
        public string DiscountName { get; set; }
        public decimal DiscountAmountUsed { get; set; }
        public decimal TipAmountUsed { get; set; }
        public decimal AmountDue { get; set; }
        public bool PayCreditCardOnline { get; set; }

        public bool IsDownloaded { get; set; }
        public decimal MenuItemTaxRate { get; set; }
        public decimal SubtotalAdjustmentAmount { get; set; }
        public string SubtotalAdjustmentNote { get; set; }

        /// <summary>
        /// Casts OrderTypeID straight to the enum with no range check, so an ID with no matching
        /// member yields that raw numeric value rather than throwing.
        /// </summary>
        public OrderData.OrderTypes OrderType
        {
            get { return (OrderData.OrderTypes) OrderTypeID; }
        }

        public OrderApiResponseInfo()
        {
        }
    }

    public class GetOrderListApiResponse : ApiBaseResponse
    {
        public List<OrderApiResponseInfo> OrderInfoList;

        /// <summary>
        /// Starts the list empty rather than null, so callers can iterate or add to a new response
        /// without a null check.
        /// </summary>
        public GetOrderListApiResponse()
        {
            OrderInfoList = new List<OrderApiResponseInfo>();
        }
    }

    public class GetOrderReceiptApiResponse : ApiBaseResponse
    {
        /// <summary>
        /// The receipt image travels as a string, not a byte array.
        /// </summary>
        public string ReceiptImage { get; set; }
    }
}
