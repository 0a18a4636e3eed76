using System;
using System.Collections.Generic;
using System.Net;
using Newtonsoft.Json;
using Renlaren.JaltaRen.JaltaRenClient.Common;
using Renlaren.JaltaRen.JaltaRenClient.Model;
using static Renlaren.JaltaRen.JaltaRenClient.WebOrderDownload;

namespace Renlaren.JaltaRen.JaltaRenClient
{
    /// <summary>
    /// 订餐网站的 API：以 JSON POST 到 {WebsiteUrl}/d/{BusinessEntityID}/api/{Method}，
    /// 请求带门店后台的用户名、密码和客户端版本
    /// </summary>
    class BMApiClient
    {
        private readonly WebOrderConfigInfo _webOrderConfigData;

        public BMApiClient(WebOrderConfigInfo webOrderConfigData)
        {
            _webOrderConfigData = webOrderConfigData;
        }

        public bool GetTodayOrderList(int minimumOrderID, OrderDownloadStatusTypes orderDownloadStatusType, out List<OrderApiResponseInfo> listOrders)
        {
            // The enum is sent as its integer value.
            GetTodayOrderListApiRequest request = new GetTodayOrderListApiRequest { MinimumOrderID = minimumOrderID, OrderDownloadStatusTypeID = (int)orderDownloadStatusType };
            GetOrderListApiResponse response;
            // On failure listOrders is an empty list, never null, so callers can loop without a
            // check.
            bool success = Post("GetTodayOrderList", request, out response);
            listOrders = success ? response.OrderInfoList : new List<OrderApiResponseInfo>();
            return success;
        }

        public bool SearchGetOrderList(DateTime startDateTime, DateTime endDateTime, OrderDownloadStatusTypes orderDownloadStatusType, out List<OrderApiResponseInfo> listOrders)
        {
            GetOrderListApiRequest request = new GetOrderListApiRequest { StartDateTime = startDateTime, EndDateTime = endDateTime, OrderDownloadStatusTypeID = (int)orderDownloadStatusType };
            GetOrderListApiResponse response;
            // This follows the same rule as GetTodayOrderList: an empty list on failure.
            bool success = Post("GetOrderList", request, out response);
            listOrders = success ? response.OrderInfoList : new List<OrderApiResponseInfo>();
            return success;
        }

        public bool SetOrderDownloadStatus(int orderID)
        {
            // One ID is wrapped in a list and widened to long, and IsDownloaded is always true, so
            // this call only ever sets the flag.
            SetOrderDownloadStatusApiRequest request = new SetOrderDownloadStatusApiRequest { OrderIDList = new List<long> { orderID }, IsDownloaded = true };
            ApiBaseResponse response;
            return Post("SetOrderDownloadStatus", request, out response);
        }

        public bool GetRestaurantFullInfo(out RestaurantInfoApiResponse responseModel)
        {
            // When this returns false, responseModel may be null or may carry Success false with
            // the service's Message.
            return Post("GetRestaurantInfo", new ApiBaseRequest(), out responseModel);
        }

        /// <summary>
        /// 调用成功且服务返回 Success 时为 true；任何异常记录日志并返回 false
        /// </summary>
        private bool Post<TResponse>(string method, ApiBaseRequest request, out TResponse response) where TResponse : ApiBaseResponse
        {
            // The out value must be assigned before the catch can return. It stays null if the
            // call throws.
            response = null;
            try
            {
                // Credentials and version are written into the caller's request object on every
                // call, overwriting what it held.
                request.Username = _webOrderConfigData.BackOfficeUserName;
                request.Password = _webOrderConfigData.BackOfficePassword;
                request.Version = GVariable.ProductVersion;
                // WebsiteUrl should have no trailing slash, or the path gets a double slash.
                string url = string.Format("{0}/d/{1}/api/{2}", _webOrderConfigData.WebsiteUrl, _webOrderConfigData.BusinessEntityID, method);
                using (ApiWebClient client = new ApiWebClient())
                {
                    client.Headers[HttpRequestHeader.ContentType] = "application/json";
                    response = JsonConvert.DeserializeObject<TResponse>(client.UploadString(url, JsonConvert.SerializeObject(request)));
                }
                // A false return can still leave response set, carrying the service's Message.
                if (response == null || !response.Success)
                {
                    AppTools.WriteLog("BMApiClient." + method + ": " + (response == null ? "no response" : response.Message));
                    return false;
                }
                return true;
            }
            catch (Exception ex)
            {
                // Network, HTTP and JSON errors all end here, so callers only ever see false.
                AppTools.WriteLog(ex, "BMApiClient." + method);
                return false;
            }
        }
    }
}
