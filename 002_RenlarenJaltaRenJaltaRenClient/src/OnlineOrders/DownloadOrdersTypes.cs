using System.Web.Services.Protocols;

namespace Renlaren.JaltaRen.JaltaRenClient.OnlineOrders
{
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.orders-service.example/")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://www.orders-service.example/", IsNullable=false)]
    public partial class WSCredential : SoapHeader {

        /// <summary>
        /// Sent as a SOAP header. The namespace in the class attributes decides the XML namespace
        /// of the header element.
        /// </summary>
        public string UserName;

        public string Password;
    }

    /// <summary>
    /// Raised when the asynchronous ThinClient_NeedUpdate call finishes, with either its result or
    /// its error.
    /// </summary>
    public delegate void ThinClient_NeedUpdateCompletedEventHandler(object sender, ThinClient_NeedUpdateCompletedEventArgs e);

    public partial class ThinClient_NeedUpdateCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {

        /// <summary>
        /// Holds the call's return values. The single result sits at index 0.
        /// </summary>
        private object[] results;

        /// <summary>
        /// Internal, so only code in this assembly builds these. The error and cancel flag go to
        /// the base class, which Result checks.
        /// </summary>
        internal ThinClient_NeedUpdateCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) :
                base(exception, cancelled, userState) {
            this.results = results;
        }

        public bool Result {
            get {
                // This throws if the call failed or was cancelled. Read Error and Cancelled first
                // to avoid the exception.
                this.RaiseExceptionIfNecessary();
                // Unboxing a value of any other type throws InvalidCastException.
                return ((bool)(this.results[0]));
            }
        }
    }

    /// <summary>
    /// Raised when ThinClient_CheckNeedUpdate completes. The result is an int taken from index 0.
    /// </summary>
    public delegate void ThinClient_CheckNeedUpdateCompletedEventHandler(object sender, ThinClient_CheckNeedUpdateCompletedEventArgs e);

    public partial class ThinClient_CheckNeedUpdateCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {

        private object[] results;

        internal ThinClient_CheckNeedUpdateCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) :
                base(exception, cancelled, userState) {
            this.results = results;
        }

        public int Result {
            get {
                // Throws on failure or cancellation, like every Result in this file.
                this.RaiseExceptionIfNecessary();
                // A null or non-int value in results[0] throws on unboxing.
                return ((int)(this.results[0]));
            }
        }
    }

    /// <summary>
    /// Raised when ThinClient_GetUpdateFileNames completes. The result is a DataTable rather than a
    /// DataSet.
    /// </summary>
    public delegate void ThinClient_GetUpdateFileNamesCompletedEventHandler(object sender, ThinClient_GetUpdateFileNamesCompletedEventArgs e);

    public partial class ThinClient_GetUpdateFileNamesCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {

        private object[] results;

        internal ThinClient_GetUpdateFileNamesCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) :
                base(exception, cancelled, userState) {
            this.results = results;
        }

        public System.Data.DataTable Result {
            get {
                this.RaiseExceptionIfNecessary();
                // A reference cast: a null result comes back as null, and any non-DataTable object
                // throws.
                return ((System.Data.DataTable)(this.results[0]));
            }
        }
    }

    /// <summary>
    /// Raised when GetBusinessEntityInfo completes. Its DataSet may hold several tables.
    /// </summary>
    public delegate void GetBusinessEntityInfoCompletedEventHandler(object sender, GetBusinessEntityInfoCompletedEventArgs e);

    public partial class GetBusinessEntityInfoCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {

        private object[] results;

        internal GetBusinessEntityInfoCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) :
                base(exception, cancelled, userState) {
            this.results = results;
        }

        public System.Data.DataSet Result {
            get {
                // Reading Result after an error or cancellation throws instead of returning null.
                this.RaiseExceptionIfNecessary();
                return ((System.Data.DataSet)(this.results[0]));
            }
        }
    }

    /// <summary>
    /// Raised when GetAllOrderByDateTime completes, with the orders as a DataSet.
    /// </summary>
    public delegate void GetAllOrderByDateTimeCompletedEventHandler(object sender, GetAllOrderByDateTimeCompletedEventArgs e);

    public partial class GetAllOrderByDateTimeCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {

        private object[] results;

        internal GetAllOrderByDateTimeCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) :
                base(exception, cancelled, userState) {
            this.results = results;
        }

        public System.Data.DataSet Result {
            get {
                // Check Error before reading Result, or a failed call throws here.
                this.RaiseExceptionIfNecessary();
                return ((System.Data.DataSet)(this.results[0]));
            }
        }
    }

    /// <summary>
    /// Raised when GetNeedDownLoadOrderByDateTime completes. The result is a DataSet.
    /// </summary>
    public delegate void GetNeedDownLoadOrderByDateTimeCompletedEventHandler(object sender, GetNeedDownLoadOrderByDateTimeCompletedEventArgs e);

    public partial class GetNeedDownLoadOrderByDateTimeCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {

        private object[] results;

        /// <summary>
        /// The cancelled flag passed here makes Result throw when it is true.
        /// </summary>
        internal GetNeedDownLoadOrderByDateTimeCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) :
                base(exception, cancelled, userState) {
            this.results = results;
        }

        public System.Data.DataSet Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((System.Data.DataSet)(this.results[0]));
            }
        }
    }

    /// <summary>
    /// Raised when GetDownloadedOrderByDateTime completes. The result is a DataSet.
    /// </summary>
    public delegate void GetDownloadedOrderByDateTimeCompletedEventHandler(object sender, GetDownloadedOrderByDateTimeCompletedEventArgs e);

    public partial class GetDownloadedOrderByDateTimeCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {

        private object[] results;

        internal GetDownloadedOrderByDateTimeCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) :
                base(exception, cancelled, userState) {
            this.results = results;
        }

        public System.Data.DataSet Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((System.Data.DataSet)(this.results[0]));
            }
        }
    }

    /// <summary>
    /// Raised when GetAllWithinDownloadTimeOrders completes. The result is a DataSet.
    /// </summary>
    public delegate void GetAllWithinDownloadTimeOrdersCompletedEventHandler(object sender, GetAllWithinDownloadTimeOrdersCompletedEventArgs e);

    public partial class GetAllWithinDownloadTimeOrdersCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {

        private object[] results;

        internal GetAllWithinDownloadTimeOrdersCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) :
                base(exception, cancelled, userState) {
            this.results = results;
        }

        public System.Data.DataSet Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((System.Data.DataSet)(this.results[0]));
            }
        }
    }

    /// <summary>
    /// Raised when GetNeedDownLoadWithinDownloadTimeOrders completes. The result is a DataSet.
    /// </summary>
    public delegate void GetNeedDownLoadWithinDownloadTimeOrdersCompletedEventHandler(object sender, GetNeedDownLoadWithinDownloadTimeOrdersCompletedEventArgs e);

    public partial class GetNeedDownLoadWithinDownloadTimeOrdersCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {

        private object[] results;

        internal GetNeedDownLoadWithinDownloadTimeOrdersCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) :
                base(exception, cancelled, userState) {
            this.results = results;
        }

        public System.Data.DataSet Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((System.Data.DataSet)(this.results[0]));
            }
        }
    }

    /// <summary>
    /// Raised when GetDownLoadedWithinDownloadTimeOrders completes. The result is a DataSet.
    /// </summary>
    public delegate void GetDownLoadedWithinDownloadTimeOrdersCompletedEventHandler(object sender, GetDownLoadedWithinDownloadTimeOrdersCompletedEventArgs e);

    public partial class GetDownLoadedWithinDownloadTimeOrdersCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {

        private object[] results;

        internal GetDownLoadedWithinDownloadTimeOrdersCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) :
                base(exception, cancelled, userState) {
            this.results = results;
        }

        public System.Data.DataSet Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((System.Data.DataSet)(this.results[0]));
            }
        }
    }

    /// <summary>
    /// Raised when GetTodayAllOrders completes. The result is a DataSet.
    /// </summary>
    public delegate void GetTodayAllOrdersCompletedEventHandler(object sender, GetTodayAllOrdersCompletedEventArgs e);

    public partial class GetTodayAllOrdersCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {

        private object[] results;

        internal GetTodayAllOrdersCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) :
                base(exception, cancelled, userState) {
            this.results = results;
        }

        public System.Data.DataSet Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((System.Data.DataSet)(this.results[0]));
            }
        }
    }

    /// <summary>
    /// Raised when GetTodayNeedDownloadOrders completes. The result is a DataSet.
    /// </summary>
    public delegate void GetTodayNeedDownloadOrdersCompletedEventHandler(object sender, GetTodayNeedDownloadOrdersCompletedEventArgs e);

    public partial class GetTodayNeedDownloadOrdersCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {

        private object[] results;

        internal GetTodayNeedDownloadOrdersCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) :
                base(exception, cancelled, userState) {
            this.results = results;
        }

        public System.Data.DataSet Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((System.Data.DataSet)(this.results[0]));
            }
        }
    }

    /// <summary>
    /// Raised when GetTodayDownloadedOrders completes. The result is a DataSet.
    /// </summary>
    public delegate void GetTodayDownloadedOrdersCompletedEventHandler(object sender, GetTodayDownloadedOrdersCompletedEventArgs e);

    public partial class GetTodayDownloadedOrdersCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {

        private object[] results;

        internal GetTodayDownloadedOrdersCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) :
                base(exception, cancelled, userState) {
            this.results = results;
        }

        public System.Data.DataSet Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((System.Data.DataSet)(this.results[0]));
            }
        }
    }

    /// <summary>
    /// Raised when GetAfterTodayAllOrders completes. The result is a DataSet.
    /// </summary>
    public delegate void GetAfterTodayAllOrdersCompletedEventHandler(object sender, GetAfterTodayAllOrdersCompletedEventArgs e);

    public partial class GetAfterTodayAllOrdersCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {

        private object[] results;

        internal GetAfterTodayAllOrdersCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) :
                base(exception, cancelled, userState) {
            this.results = results;
        }

        public System.Data.DataSet Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((System.Data.DataSet)(this.results[0]));
            }
        }
    }

    /// <summary>
    /// Raised when GetAfterTodayNeedDownloadOrders completes. The result is a DataSet.
    /// </summary>
    public delegate void GetAfterTodayNeedDownloadOrdersCompletedEventHandler(object sender, GetAfterTodayNeedDownloadOrdersCompletedEventArgs e);

    public partial class GetAfterTodayNeedDownloadOrdersCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {

        private object[] results;

        internal GetAfterTodayNeedDownloadOrdersCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) :
                base(exception, cancelled, userState) {
            this.results = results;
        }

        public System.Data.DataSet Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((System.Data.DataSet)(this.results[0]));
            }
        }
    }

    /// <summary>
    /// Raised when GetAfterTodayDownloadedOrders completes. The result is a DataSet.
    /// </summary>
    public delegate void GetAfterTodayDownloadedOrdersCompletedEventHandler(object sender, GetAfterTodayDownloadedOrdersCompletedEventArgs e);

    public partial class GetAfterTodayDownloadedOrdersCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {

        private object[] results;

        internal GetAfterTodayDownloadedOrdersCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) :
                base(exception, cancelled, userState) {
            this.results = results;
        }

        public System.Data.DataSet Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((System.Data.DataSet)(this.results[0]));
            }
        }
    }

    /// <summary>
    /// Raised when SelectOrdersInfoByOrderIDList completes. The result is a DataSet.
    /// </summary>
    public delegate void SelectOrdersInfoByOrderIDListCompletedEventHandler(object sender, SelectOrdersInfoByOrderIDListCompletedEventArgs e);

    public partial class SelectOrdersInfoByOrderIDListCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {

        private object[] results;

        internal SelectOrdersInfoByOrderIDListCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) :
                base(exception, cancelled, userState) {
            this.results = results;
        }

        public System.Data.DataSet Result {
            get {
                this.RaiseExceptionIfNecessary();
                // A null result comes back as null; only a non-DataSet object makes the cast
                // throw.
                return ((System.Data.DataSet)(this.results[0]));
            }
        }
    }

    /// <summary>
    /// Raised when SelectOneAllOrderInfo completes. The result is a DataSet.
    /// </summary>
    public delegate void SelectOneAllOrderInfoCompletedEventHandler(object sender, SelectOneAllOrderInfoCompletedEventArgs e);

    public partial class SelectOneAllOrderInfoCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {

        private object[] results;

        internal SelectOneAllOrderInfoCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) :
                base(exception, cancelled, userState) {
            this.results = results;
        }

        public System.Data.DataSet Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((System.Data.DataSet)(this.results[0]));
            }
        }
    }

    /// <summary>
    /// Raised when the asynchronous SetOrderDownloadStatus call completes. The result is a bool,
    /// not a DataSet.
    /// </summary>
    public delegate void SetOrderDownloadStatusCompletedEventHandler(object sender, SetOrderDownloadStatusCompletedEventArgs e);

    public partial class SetOrderDownloadStatusCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {

        private object[] results;

        internal SetOrderDownloadStatusCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) :
                base(exception, cancelled, userState) {
            this.results = results;
        }

        public bool Result {
            get {
                // This throws first if the call failed, so a false result always comes from the
                // service itself.
                this.RaiseExceptionIfNecessary();
                // A null in results[0] throws on unboxing instead of reading as false.
                return ((bool)(this.results[0]));
            }
        }
    }
}
