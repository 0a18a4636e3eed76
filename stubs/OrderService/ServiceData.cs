// Stand-in for the ordering web service that the client calls; these are the records it serves and
// the loader of its JSON data file (stores, orders placed relative to today, update offer).
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using Newtonsoft.Json.Linq;

namespace OrderServiceStub
{
    public class OrderApiResponseInfo
    {
        public int OrderID { get; set; }
        public string OrderGUID { get; set; }
        public int OrderStatusID { get; set; }
        public int CustomerNumber { get; set; }
        public string FirstName { get; set; }
        public string LastName { get; set; }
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
    }

    public class GetRestaurantInfoResponse
    {
        public string BusinessName { get; set; }
        public string Address { get; set; }
        public string AptUnitSuite { get; set; }
        public string City { get; set; }
        public string State { get; set; }
        public string Zipcode { get; set; }
        public int CountryID { get; set; }
        public string Phone1AreaCode { get; set; }
        public string Phone1SwitchCode { get; set; }
        public string Phone1PhoneCode { get; set; }
        public string Fax1AreaCode { get; set; }
        public string Fax1SwitchCode { get; set; }
        public string Fax1PhoneCode { get; set; }
        public decimal MenuItemTaxRate { get; set; }
        public decimal DeliveryTaxRate { get; set; }
        public bool ApplyDiscountsAfterTaxes { get; set; }
        public decimal Latitude { get; set; }
        public decimal Longitude { get; set; }
    }

    public class StoreInfo
    {
        public int BusinessEntityID { get; set; }
        public string UserName { get; set; }
        public string Password { get; set; }
        public GetRestaurantInfoResponse RestaurantInfo { get; set; }
    }

    // An order together with the store it belongs to.
    public class StoreOrder
    {
        public int BusinessEntityID { get; set; }
        public OrderApiResponseInfo Info { get; set; }
    }

    public class ServiceData
    {
        public string UpdateVersion { get; set; }
        public List<string> UpdateFiles { get; set; } = new List<string>();
        public List<StoreInfo> Stores { get; set; } = new List<StoreInfo>();
        public List<StoreOrder> Orders { get; set; } = new List<StoreOrder>();

        // Reads the data file. Each order's DayOffset (days from today) and Time (request time of
        // day) give OrderRequestTime; OrderDateTime is half an hour before it.
        public static ServiceData Load(string path)
        {
            JObject root = JObject.Parse(File.ReadAllText(path));
            var data = new ServiceData
            {
                UpdateVersion = (string)root["UpdateVersion"],
                UpdateFiles = root["UpdateFiles"]?.ToObject<List<string>>() ?? new List<string>(),
                Stores = root["Stores"]?.ToObject<List<StoreInfo>>() ?? new List<StoreInfo>()
            };

            DateTime today = DateTime.SpecifyKind(DateTime.Today, DateTimeKind.Unspecified);
            foreach (JObject item in (JArray)root["Orders"] ?? new JArray())
            {
                int dayOffset = (int?)item["DayOffset"] ?? 0;
                TimeSpan time = TimeSpan.ParseExact((string)item["Time"], @"h\:mm", CultureInfo.InvariantCulture);
                var info = item.ToObject<OrderApiResponseInfo>();
                info.OrderRequestTime = today.AddDays(dayOffset).Add(time);
                info.OrderDateTime = info.OrderRequestTime.AddMinutes(-30);
                data.Orders.Add(new StoreOrder { BusinessEntityID = (int)item["BusinessEntityID"], Info = info });
            }
            return data;
        }
    }
}
