/*
 * Wraps the order web service proxy for the client: the constructor copies the back-office
 * credentials and service address from the config into one proxy that every later call shares.
 * Order queries choose a service method by day range or date window and by download status, and
 * pass the DataSet back through a ref parameter. Failures are logged and turned into false, null
 * or NotNeedUpdate instead of being thrown. CheckConnect reuses the update-file-name call as a
 * reachability probe, which GetWithinDownloadTimeOrder relies on to decide whether to retry.
 */
using System;
using System.Linq;
using Renlaren.JaltaRen.JaltaRenClient.Common;
using Renlaren.JaltaRen.JaltaRenClient.Model;
using System.Data;

namespace Renlaren.JaltaRen.JaltaRenClient
{
    class WebOrderDownload
    {
        /// <summary>
        /// Created once in the constructor, where its Url and credential are set. Nothing else in
        /// this class writes them, so a config change made later does not reach the proxy.
        /// </summary>
        private readonly OnlineOrders.DownloadOrders _downloadOrders;

        private WebOrderConfigInfo _webOrderConfigData;
        /// <summary>
        /// GetWithinDownloadTimeOrder changes UseHttps on this same object.
        /// </summary>
        public WebOrderConfigInfo WebOrderConfigData
        {
            get
            {
                return _webOrderConfigData;
            }
            set
            {
                _webOrderConfigData = value;
            }
        }

        public WebOrderDownload(WebOrderConfigInfo webOrderConfigData)
        {
            // The proxy is created outside the try, so it exists even when reading the config
            // fails. With a null config the BackOfficeUserName access throws and is only logged,
            // and the Url and credential are left unset.
            _downloadOrders = new OnlineOrders.DownloadOrders();
            try
            {
                WebOrderConfigData = webOrderConfigData;
                OnlineOrders.WSCredential cre = new OnlineOrders.WSCredential();
                cre.UserName = WebOrderConfigData.BackOfficeUserName;
                cre.Password = WebOrderConfigData.BackOfficePassword;
                _downloadOrders.Url = WebOrderConfigData.WebServiceUrl;
                _downloadOrders.WSCredentialValue = cre;
                _downloadOrders.Proxy = null;
            }
            catch (Exception ex)
            {
                AppTools.WriteLog(ex, string.Empty);
            }
        }

        private void CatchException(Exception ex)
        {
            if (_webOrderConfigData != null)
            {
                ex.Message.Contains(StringResource.Value("SystemErrorsMsgCode865ShortMessageTitle"));
            }
        }

        /// <summary>
        /// The ds argument is overwritten with whatever the service returns, even null. The result
        /// is true only when that set has at least one table, and any other outcome, including an
        /// exception, can show the no-orders message.
        /// </summary>
        public bool SelectOrdersInfoByOrderIDList(DataTable dt, bool showMsg, ref DataSet ds)
        {
            bool result = false;
            try
            {
                ds = _downloadOrders.SelectOrdersInfoByOrderIDList(dt);
                if (ds != null && ds.Tables.Count > 0)
                {
                    result = true;
                }
                else
                {
                    result = false;
                }
            }
            catch (Exception ex)
            {
                AppTools.WriteLog(ex, string.Empty);
                CatchException(ex);
                result = false;
            }

            if (result == false)
            {
                if (showMsg)
                {
                    AppTools.MsgInfo(StringResource.Value("NoOrdersNum"), string.Empty, 5);
                }
            }

            return result;
        }

        /// <summary>
        /// Wraps one order in a single-row OrderIDList table so it can go through the table-based
        /// overload.
        /// </summary>
        public bool SetOrderDownloadStatus(int orderID, string orderGUID, bool isDownloaded)
        {
            DataTable dt = new DataTable("OrderIDList");
            dt.Columns.Add("OrderID", typeof(int));
            dt.Columns.Add("OrderGUID", typeof(string));
            DataRow dr;
            dr = dt.NewRow();
            dr["OrderID"] = orderID;
            dr["OrderGUID"] = orderGUID;
            dt.Rows.Add(dr);

            return this.SetOrderDownloadStatus(dt, isDownloaded);
        }

        /// <summary>
        /// Rebuilds the rows into a fresh table with only these two columns, so extra caller
        /// columns are not sent. Values go in as strings and are converted back to the column
        /// types; an OrderID such as abc fails to convert, throws, and ends in the catch with
        /// false.
        /// </summary>
        private bool SetOrderDownloadStatus(DataTable dt, bool isDownloaded)
        {
            try
            {
                DataTable dt2 = new DataTable("OrderIDList");
                dt2.Columns.Add("OrderID", typeof(int));
                dt2.Columns.Add("OrderGUID", typeof(string));
                foreach (DataRow dr in dt.Rows)
                {
                    DataRow dr2 = dt2.NewRow();
                    dr2["OrderID"] = dr["OrderID"].ToString();
                    dr2["OrderGUID"] = dr["OrderGUID"].ToString();
                    dt2.Rows.Add(dr2);
                }

                return _downloadOrders.SetOrderDownloadStatus(dt2, isDownloaded);
            }
            catch (Exception ex)
            {
                AppTools.WriteLog(ex, "服务器SetOrderDownloadStatus");
                CatchException(ex);
                return false;
            }
        }

        /// <summary>
        /// An enum value outside the three cases calls nothing, so ds keeps the caller's value and
        /// the result depends on it. A set with tables but no rows still counts as success.
        /// </summary>
        public bool GetTodayOrder(OrderDownloadStatusTypes orderDownloadStausType, ref DataSet ds)
        {
            try
            {
                switch (orderDownloadStausType)
                {
                    case OrderDownloadStatusTypes.All:
                        ds = _downloadOrders.GetTodayAllOrders();
                        break;
                    case OrderDownloadStatusTypes.NeedDownload:
                        ds = _downloadOrders.GetTodayNeedDownloadOrders();
                        break;
                    case OrderDownloadStatusTypes.Downloaded:
                        ds = _downloadOrders.GetTodayDownloadedOrders();
                        break;
                }

                if (ds != null && ds.Tables.Count > 0)
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
            catch (Exception ex)
            {
                AppTools.WriteLog(ex, string.Empty);
                CatchException(ex);
                return false;
            }
        }

        /// <summary>
        /// Same selection as GetTodayOrder, using the after-today service calls.
        /// </summary>
        public bool GetAfterTodayOrder(OrderDownloadStatusTypes orderDownloadStausType, ref DataSet ds)
        {
            try
            {
                switch (orderDownloadStausType)
                {
                    case OrderDownloadStatusTypes.All:
                        ds = _downloadOrders.GetAfterTodayAllOrders();
                        break;
                    case OrderDownloadStatusTypes.NeedDownload:
                        ds = _downloadOrders.GetAfterTodayNeedDownloadOrders();
                        break;
                    case OrderDownloadStatusTypes.Downloaded:
                        ds = _downloadOrders.GetAfterTodayDownloadedOrders();
                        break;
                }

                if (ds != null && ds.Tables.Count > 0)
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
            catch (Exception ex)
            {
                AppTools.WriteLog(ex, string.Empty);
                CatchException(ex);
                return false;
            }
        }

        /// <summary>
        /// Both bounds go to the service unchanged; nothing here checks that beginDateTime comes
        /// before endDateTime.
        /// </summary>
        public bool GetOrderByDateTime(DateTime beginDateTime, DateTime endDateTime, OrderDownloadStatusTypes orderDownloadStausType, ref DataSet ds)
        {
            try
            {
                switch (orderDownloadStausType)
                {
                    case OrderDownloadStatusTypes.All:
                        ds = _downloadOrders.GetAllOrderByDateTime(beginDateTime, endDateTime);
                        break;
                    case OrderDownloadStatusTypes.NeedDownload:
                        ds = _downloadOrders.GetNeedDownLoadOrderByDateTime(beginDateTime, endDateTime);
                        break;
                    case OrderDownloadStatusTypes.Downloaded:
                        ds = _downloadOrders.GetDownloadedOrderByDateTime(beginDateTime, endDateTime);
                        break;
                }

                if (ds != null && ds.Tables.Count > 0)
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
            catch (Exception ex)
            {
                AppTools.WriteLog(ex, string.Empty);
                CatchException(ex);
                return false;
            }
        }

        /// <summary>
        /// The loop runs at most twice, and only the catch path can lead to a second pass; a call
        /// that does not throw returns on the first pass.
        /// </summary>
        public bool GetWithinDownloadTimeOrder(int downloadWebOrdersWithinMinutes, OrderDownloadStatusTypes orderDownloadStausType, ref DataSet ds)
        {
            for (int i = 0; i < 2; i++)
            {
                try
                {
                    switch (orderDownloadStausType)
                    {
                        case OrderDownloadStatusTypes.All:
                            ds = _downloadOrders.GetAllWithinDownloadTimeOrders(downloadWebOrdersWithinMinutes);
                            break;
                        case OrderDownloadStatusTypes.NeedDownload:
                            ds = _downloadOrders.GetNeedDownLoadWithinDownloadTimeOrders(downloadWebOrdersWithinMinutes);
                            break;
                        case OrderDownloadStatusTypes.Downloaded:
                            ds = _downloadOrders.GetDownLoadedWithinDownloadTimeOrders(downloadWebOrdersWithinMinutes);
                            break;
                    }

                    if (ds != null && ds.Tables.Count > 0)
                    {
                        return true;
                    }
                    else
                    {
                        return false;
                    }
                }
                catch (Exception ex)
                {
                    AppTools.WriteLog(ex, string.Empty);
                    // If the service still answers, the failure is not treated as a connection
                    // problem, and false is returned with UseHttps unchanged.
                    if (CheckConnect() == true)
                    {
                        return false;
                    }
                    // Example: the query throws, the first probe fails, and the probe with
                    // UseHttps off succeeds, so the query runs again. If the probe with UseHttps
                    // off also fails, UseHttps is set to true before returning false.
                    _webOrderConfigData.UseHttps = false;
                    if (CheckConnect() == true)
                    {
                        continue;
                    }
                    _webOrderConfigData.UseHttps = true;
                    return false;
                }
            }
            // Reached only when the second pass also throws and the probe with UseHttps off
            // succeeds again.
            return false;
        }

        /// <summary>
        /// ByDateTime matches no case here, so it returns false and leaves ds untouched. Date
        /// windows go through GetOrderByDateTime.
        /// </summary>
        public bool GetOrders(OrderDayTypes orderDayType, OrderDownloadStatusTypes orderDownloadStausType, ref DataSet ds)
        {
            bool flag = false;
            switch (orderDayType)
            {
                case OrderDayTypes.Today:
                    flag = this.GetTodayOrder(orderDownloadStausType, ref ds);
                    break;
                case OrderDayTypes.AfterToday:
                    flag = this.GetAfterTodayOrder(orderDownloadStausType, ref ds);
                    break;
            }

            return flag;
        }

        /// <summary>
        /// The service's integer answer is cast to the enum without a range check, so a value other
        /// than 1, 2 or 3 becomes an unnamed enum value. An unreachable service yields
        /// NotNeedUpdate.
        /// </summary>
        public CheckNeedUpdateResults CheckNeedUpdate(string clientProductVersion, bool showMsg)
        {
            try
            {
                return (CheckNeedUpdateResults)_downloadOrders.ThinClient_CheckNeedUpdate(clientProductVersion);
            }
            catch (Exception ex)
            {
                AppTools.WriteLog(ex.Message);
                if (showMsg == true)
                {
                    AppTools.MsgInfo(StringResource.Value("WebServicesOfflineInfo"), string.Empty, 5);
                }
                return CheckNeedUpdateResults.NotNeedUpdate;
            }
        }

        /// <summary>
        /// Returns null instead of throwing, so callers must test for null before reading the
        /// table.
        /// </summary>
        public DataTable ThinClient_GetUpdateFileNames(bool showMsg)
        {
            try
            {
                return _downloadOrders.ThinClient_GetUpdateFileNames();
            }
            catch (Exception ex)
            {
                AppTools.WriteLog(ex.Message);
                if (showMsg == true)
                {
                    AppTools.MsgError(StringResource.Value("WebServicesOfflineError"), string.Empty, 5);
                }
                return null;
            }
        }

        /// <summary>
        /// Stricter than the order queries: success needs a first table with at least one row. The
        /// ds argument is assigned only in that case, so on false it keeps the caller's value.
        /// </summary>
        public bool GetBusinessEntityInfo(ref DataSet ds)
        {
            try
            {
                DataSet ds2 = _downloadOrders.GetBusinessEntityInfo();
                if (ds2 != null && ds2.Tables.Count > 0 && ds2.Tables[0].Rows.Count > 0)
                {
                    ds = ds2;
                    return true;
                }
                else
                {
                    return false;
                }
            }
            catch (Exception ex)
            {
                AppTools.WriteLog(ex.Message);
                return false;
            }
        }

        /// <summary>
        /// The update-file-name result is discarded. Any exception counts as unreachable and is
        /// logged without showing a message.
        /// </summary>
        public bool CheckConnect()
        {
            try
            {
                // CheckConnect no msg
                _downloadOrders.ThinClient_GetUpdateFileNames();
                return true;
            }
            catch (Exception ex)
            {
                AppTools.WriteLog(ex.Message);
                return false;
            }
        }

        /// <summary>
        /// Numbered from 1, so the default value 0 is not a named result.
        /// </summary>
        public enum CheckNeedUpdateResults
        {
            NotNeedUpdate = 1,
            NeedUpdateOptional = 2,
            NeedUpdateForce = 3
        }

        public enum OrderDayTypes
        {
            Today,
            AfterToday,
            ByDateTime
        }

        public enum OrderDownloadStatusTypes
        {
            All,
            NeedDownload,
            Downloaded
        }
    }
}
