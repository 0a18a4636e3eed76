/*
 * Gathers shared constants and process-wide settings for web order handling. OrderData and
 * WebDatabaseData name order types, statuses, table names and the column names of the Orders,
 * OrderItems and OrderModifiers tables, and each string constant's text matches its identifier.
 * GVariable keeps static state read across the program: a lazily loaded list of web order
 * configurations, a cached product version, a sound path, an isolation level and screen and
 * startup flags.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using System.Data;
using Renlaren.JaltaRen.JaltaRenClient.WebOrderConfig;
using System.Diagnostics;

namespace Renlaren.JaltaRen.JaltaRenClient.Model
{
    /// <summary>
    /// Groups the enum and constants for order type and status values; it holds no instance state.
    /// </summary>
    public class OrderData
    {
        /// <summary>
        /// PickUp and Delivery share the values 1 and 2 with OrderTypeInfo.WebPickUp and
        /// WebDelivery below.
        /// </summary>
        public enum OrderTypes//订单来源类型
        {
            PickUp = 1,
            Delivery = 2,
            DineIn = 3,
            Reservation = 4
        }

        /// <summary>
        /// A struct used only to group the OrderStatusID values; it has no instance fields.
        /// </summary>
        public struct OrderStatus
        {
            public const int Active = 1;
            public const int Inactive = 2;
        }
    }

    public class WebDatabaseData
    {
        /// <summary>
        /// Column names used with the Orders table named in DataBaseTableInfo; each value repeats
        /// the identifier's own spelling, Extention included.
        /// </summary>
        public struct OrdersFieldInfo
        {
            // ***************
            // 基本信息
            public const string OrderID = "OrderID";
            public const string OrderGUID = "OrderGUID";
            public const string OrderTypeID = "OrderTypeID"; //订单来源类型
            public const string OrderStatusID = "OrderStatusID"; //订单状态

            public const string IsDownloaded = "IsDownloaded";
            public const string DownloadTime = "DownloadTime";

            public const string EmployeeID = "EmployeeID";


            // ***************
            // 客户
            public const string CustomerID = "CustomerID";
            public const string FirstName = "FirstName";
            public const string LastName = "LastName";
            public const string Email = "Email";

            /// <summary>
            /// A phone number is split over four columns: AreaCode, SwitchCode, PhoneCode and
            /// Extention.
            /// </summary>
            public const string AreaCode = "AreaCode";
            public const string SwitchCode = "SwitchCode";
            public const string PhoneCode = "PhoneCode";
            public const string Extention = "Extention";

            public const string CompanyName = "CompanyName";
            public const string Address = "Address";
            public const string City = "City";
            public const string Country = "Country";
            public const string State = "State";
            public const string ZipCode = "ZipCode";
            public const string CrossStreet = "CrossStreet";

            public const string DeliveryNote = "DeliveryNote";

            // ***************
            // 时间
            public const string OrderDateTime = "OrderDateTime";
            public const string OrderRequestTime = "OrderRequestTime";

            // ***************
            //金额
            public const string Subtotal = "Subtotal";

            /// <summary>
            /// Each charge group below (menu items, discount, tip, delivery, coupon) pairs its
            /// amount with its own tax rate and tax amount column.
            /// </summary>
            public const string TaxExempt = "TaxExempt";
            public const string MenuItemTaxRate = "MenuItemTaxRate";
            public const string TotalTaxAmountOfMenuItems = "TotalTaxAmountOfMenuItems";
            public const string TotalDiscountAmountOfMenuItems = "TotalDiscountAmountOfMenuItems";
            public const string TotalDiscountTaxAmountOfMenuItems = "TotalDiscountTaxAmountOfMenuItems";

            public const string DiscountID = "DiscountID";
            public const string DiscountName = "DiscountName";
            public const string DiscountTypeID = "DiscountTypeID";
            public const string DiscountAmount = "DiscountAmount";
            public const string DiscountAmountUsed = "DiscountAmountUsed";
            public const string DiscountTaxRate = "DiscountTaxRate";
            public const string DiscountTaxAmount = "DiscountTaxAmount";


            public const string TipTypeID = "TipTypeID";
            public const string TipAmount = "TipAmount";
            public const string TipAmountUsed = "TipAmountUsed";
            public const string TipTaxRate = "TipTaxRate";
            public const string TipTaxAmount = "TipTaxAmount";

            public const string DeliveryCharge = "DeliveryCharge";
            public const string DeliveryComp = "DeliveryComp";
            public const string DeliveryTaxRate = "DeliveryTaxRate";
            public const string DeliveryTaxAmount = "DeliveryTaxAmount";
            public const string DeliveryRoundTotaltoNextQuarter = "DeliveryRoundTotaltoNextQuarter";

            public const string CouponAmount = "CouponAmount";
            public const string CouponTaxRate = "CouponTaxRate";
            public const string CouponTaxAmount = "CouponTaxAmount";

            public const string AmountDue = "AmountDue";

            public const string ApplyDiscountsAfterTaxes = "ApplyDiscountsAfterTaxes";
            public const string TaxRoundToNextNickel = "TaxRoundToNextNickel";

            public const string TaxAll = "TaxAll"; //总税 = 套餐税 + 整单折扣税 + 配送税
            public const string DiscountAll = "DiscountAll"; //总优惠 = TotalDiscountAmountOfMenuItems + Discount + DeliveryComp
            public const string DeliveryFee = "DeliveryFee";

            // ***************
            //打印
            public const string Printed = "Printed";

            // ***************
            //配送
            public const string DriverEmployeeID = "DriverEmployeeID";
            public const string DriverDepartureTime = "DriverDepartureTime";


            public const string IsArrival = "IsArrival";
            public const string DriverArrivalTime = "DriverArrivalTime";           


            // ***************
            //信用卡相关字段
            public const string CreditCardNumber = "CreditCardNumber";
            public const string ExpireYear = "ExpireYear";
            public const string ExpireMonth = "ExpireMonth";
            public const string CardCVV = "CardCVV";
            public const string CardHolder = "CardHolder";

        }

        /// <summary>
        /// Column names used with the OrderItems table; OrderID has the same text as
        /// OrdersFieldInfo.OrderID, and the discount columns repeat the order-level names, so the
        /// same string matches either table.
        /// </summary>
        public struct OrderItemFieldInfo
        {
            public const string OrderItemID = "OrderItemID";
            public const string OrderID = "OrderID";

            public const string MenuItemID = "MenuItemID";
            public const string MenuItemName = "MenuItemName";

            public const string MenuItemSizeID = "MenuItemSizeID";
            public const string MenuItemSizeDesc = "MenuItemSizeDesc";

            public const string PrinterID = "PrinterID";
            public const string PrinterName = "PrinterName";

            public const string DefaultUnitPrice = "DefaultUnitPrice";
            public const string UnitPriceUsed = "UnitPriceUsed";

            public const string Quantity = "Quantity";

            public const string MenuTypeID = "MenuTypeID";

            public const string ExtendedPrice = "ExtendedPrice";


            public const string DiscountID = "DiscountID";
            public const string DiscountName = "DiscountName";
            public const string DiscountTypeID = "DiscountTypeID";
            public const string DiscountAmount = "DiscountAmount";
            public const string DiscountAmountUsed = "DiscountAmountUsed";
            public const string DiscountTaxRate = "DiscountTaxRate";
            public const string DiscountTaxAmount = "DiscountTaxAmount";


            public const string HasPartsNum = "HasPartsNum";

            public const string OrderItemNote = "OrderItemNote";

            // 礼品
            public const string IsFree = "IsFree";
        }

        /// <summary>
        /// Column names used with the OrderModifiers table; OrderItemID has the same text as in
        /// OrderItemFieldInfo, and HasPartsNum and Quantity repeat the item-level names.
        /// </summary>
        public struct OrderModifierFieldInfo
        {
            public const string OrderModifierID = "OrderModifierID";
            public const string OrderItemID = "OrderItemID";

            public const string ModifierBuilderTypeID = "ModifierBuilderTypeID";
            public const string ModifierBuilderTypeName = "ModifierBuilderTypeName";
            public const string ModifierBuilderTypeDisplayIndex = "ModifierBuilderTypeDisplayIndex";
            public const string ModifierBuilderDetailID = "ModifierBuilderDetailID";

            public const string MenuModifierID = "MenuModifierID";
            public const string MenuModifierName = "MenuModifierName";

            public const string UnitPrice = "UnitPrice";
            public const string ModifierBuilderSectionTypeID = "ModifierBuilderSectionTypeID";

            public const string Quantity = "Quantity";

            public const string Price = "Price";

            public const string HasPartsNum = "HasPartsNum";

            public const string PartSequenceNum = "PartSequenceNum";
        }

        /// <summary>
        /// The values 1 and 2 equal OrderData.OrderTypes.PickUp and Delivery; there is no dine-in
        /// or reservation entry here.
        /// </summary>
        public struct OrderTypeInfo
        {
            public const int WebPickUp = 1;
            public const int WebDelivery = 2;
        }

        /// <summary>
        /// Table names that the field-info structs above describe.
        /// </summary>
        public struct DataBaseTableInfo
        {
            public const string OrdersTableName = "Orders";
            public const string OrderItemsTableName = "OrderItems";
            public const string OrderModifiersTableName = "OrderModifiers";
        }
    }


    public class GVariable
    {
        /// <summary>
        /// WebOrderConfigInfo.BusinessEntityData compares its cached entity ID against this
        /// sentinel to decide whether to fetch.
        /// </summary>
        public const int INVALID_ID = -1;

        /// <summary>
        /// Floor in seconds for the web order polling interval;
        /// WebOrderConfigInfo.GetWebOrderQueryFrequency never returns less.
        /// </summary>
        public const int WebOrderQueryFrequencyMinSecond = 70;
        private static List<WebOrderConfigInfo> _listWebOrderConfigData = null;
        /// <summary>
        /// Loads on the first get through WebOrderConfigFactory and keeps the list until it is
        /// replaced; assigning null makes the next get load it again.
        /// </summary>
        public static List<WebOrderConfigInfo> ListWebOrderConfigData
        {
            get
            {
                if (_listWebOrderConfigData == null)
                {
                    new WebOrderConfigInfo();
                    // Assigns through the setter, which stores into _listWebOrderConfigData before
                    // the return below reads it.
                    ListWebOrderConfigData = WebOrderConfigFactory.GetWebOrderConfig().SelectWebOrderConfigInfo();
                }
                return _listWebOrderConfigData;
            }
            set
            {
                _listWebOrderConfigData = value;
            }
        }


        /// <summary>
        /// The path is built once, before GVariable is first used, from the executable's startup
        /// folder plus the Sounds subfolder.
        /// </summary>
        public static string SoundFileFullPath = Application.StartupPath + @"\Sounds\CaoDao.wav";


        /// <summary>
        /// ReadUncommitted lets a transaction read rows that other transactions have not yet
        /// committed.
        /// </summary>
        public static readonly System.Data.IsolationLevel IsolationLevel = System.Data.IsolationLevel.ReadUncommitted;

        /// <summary>
        /// Starts as false; nothing in this class writes it, so only outside code can set it, and
        /// the same holds for IsLocal.
        /// </summary>
        public static bool ProgramStarted = false;


        /// <summary>
        /// 最多可以打开的弹出框数量
        /// </summary>
        public const int MaxMsgFormCount = 2;

        public static bool IsLocal = false;

        public const string GoogleMapUrl = "http://maps.google.com/";



        /// <summary>
        /// Cache for ProductVersion, where string.Empty marks that it has not been read yet.
        /// </summary>
        static string _productVersion = string.Empty;
        /// <summary>
        /// 获取 程序集版本
        /// </summary>
        public static string ProductVersion
        {
            get
            {
                // Reads the running executable's version resource once; if that value is empty,
                // the file is read again on the next get.
                if (_productVersion == string.Empty)
                {
                    FileVersionInfo oInfo = FileVersionInfo.GetVersionInfo((Application.ExecutablePath));
                    _productVersion = oInfo.ProductVersion;
                }
                return _productVersion;
            }
        }


        /// <summary>
        /// 打印缩放参数
        /// </summary>
        public const int ReceiptScaleFactor = 2;


        /// <summary>
        /// 分辨率类型
        /// </summary>
        public enum ScreenResolutionTypes
        {
            Pix1024,
            Pix800
        }
        /// <summary>
        /// Defaults to the 1024-pixel layout; Pix800 must be assigned to switch.
        /// </summary>
        public static ScreenResolutionTypes ScreenResolutionType = ScreenResolutionTypes.Pix1024;
    }
}
