/*
 * Response wrapping a restaurant's profile: name, address, country ID, phone and fax numbers each
 * split into area, switch and line parts, tax rates, the discounts-after-taxes flag and map
 * coordinates.
 */
namespace Renlaren.JaltaRen.JaltaRenClient.Model
{
    public class RestaurantInfoApiResponse : ApiBaseResponse
    {
        /// <summary>
        /// Has no initializer, so it stays null until assigned.
        /// </summary>
        public GetRestaurantInfoResponse RestaurantInfo { get; set; }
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
        /// <summary>
        /// These tax rates and the flag below share their names with fields on
        /// OrderApiResponseInfo.
        /// </summary>
        public decimal MenuItemTaxRate { get; set; }
        public decimal DeliveryTaxRate { get; set; }
        public bool ApplyDiscountsAfterTaxes { get; set; }
        /// <summary>
        /// Coordinates use decimal rather than double, so values pass through without binary
        /// floating-point rounding.
        /// </summary>
        public decimal Latitude { get; set; }
        public decimal Longitude { get; set; }
    }
}
