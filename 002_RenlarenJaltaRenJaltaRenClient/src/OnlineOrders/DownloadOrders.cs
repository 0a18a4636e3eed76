using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Security.Policy;
using System.Web.Services;
using System.Web.Services.Protocols;
using System.Data;

namespace Renlaren.JaltaRen.JaltaRenClient.OnlineOrders
{
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "2.0.50727.3053")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Web.Services.WebServiceBindingAttribute(Name="DownloadOrdersSoap", Namespace="http://www.orders-service.example/")]
    public class DownloadOrders : System.Web.Services.Protocols.SoapHttpClientProtocol {

        public static int Invalid = -1;

        private WSCredential wSCredentialValueField;
        
        private System.Threading.SendOrPostCallback ThinClient_NeedUpdateOperationCompleted;

        private System.Threading.SendOrPostCallback ThinClient_CheckNeedUpdateOperationCompleted;

        private System.Threading.SendOrPostCallback ThinClient_GetUpdateFileNamesOperationCompleted;

        private System.Threading.SendOrPostCallback GetBusinessEntityInfoOperationCompleted;

        private System.Threading.SendOrPostCallback GetAllOrderByDateTimeOperationCompleted;

        private System.Threading.SendOrPostCallback GetNeedDownLoadOrderByDateTimeOperationCompleted;

        private System.Threading.SendOrPostCallback GetDownloadedOrderByDateTimeOperationCompleted;

        private System.Threading.SendOrPostCallback GetAllWithinDownloadTimeOrdersOperationCompleted;

        private System.Threading.SendOrPostCallback GetNeedDownLoadWithinDownloadTimeOrdersOperationCompleted;

        private System.Threading.SendOrPostCallback GetDownLoadedWithinDownloadTimeOrdersOperationCompleted;

        private System.Threading.SendOrPostCallback GetTodayAllOrdersOperationCompleted;

        private System.Threading.SendOrPostCallback GetTodayNeedDownloadOrdersOperationCompleted;

        private System.Threading.SendOrPostCallback GetTodayDownloadedOrdersOperationCompleted;

        private System.Threading.SendOrPostCallback GetAfterTodayAllOrdersOperationCompleted;

        private System.Threading.SendOrPostCallback GetAfterTodayNeedDownloadOrdersOperationCompleted;

        private System.Threading.SendOrPostCallback GetAfterTodayDownloadedOrdersOperationCompleted;

        private System.Threading.SendOrPostCallback SelectOrdersInfoByOrderIDListOperationCompleted;

        private System.Threading.SendOrPostCallback SelectOneAllOrderInfoOperationCompleted;

        private System.Threading.SendOrPostCallback SetOrderDownloadStatusOperationCompleted;

        private bool useDefaultCredentialsSetExplicitly;

        public DownloadOrders() {
            this.Url = global::Renlaren.JaltaRen.JaltaRenClient.Properties.Settings.Default.Renlaren_JaltaRen_JaltaRenClient_OnlineOrders_DownloadOrders;
            if ((this.IsLocalFileSystemWebService(this.Url) == true)) {
                this.UseDefaultCredentials = true;
                this.useDefaultCredentialsSetExplicitly = false;
            }
            else {
                this.useDefaultCredentialsSetExplicitly = true;
            }
        }
        
        public WSCredential WSCredentialValue {
            get {
                return this.wSCredentialValueField;
            }
            set {
                this.wSCredentialValueField = value;
            }
        }
        
        public new string Url {
            get {
                return base.Url;
            }
            set {
                if ((((this.IsLocalFileSystemWebService(base.Url) == true) 
                            && (this.useDefaultCredentialsSetExplicitly == false)) 
                            && (this.IsLocalFileSystemWebService(value) == false))) {
                    base.UseDefaultCredentials = false;
                }
                base.Url = value;
            }
        }
        
        public new bool UseDefaultCredentials {
            get {
                return base.UseDefaultCredentials;
            }
            set {
                base.UseDefaultCredentials = value;
                this.useDefaultCredentialsSetExplicitly = true;
            }
        }

        protected override System.Net.WebRequest GetWebRequest(Uri uri) {
            System.Net.HttpWebRequest webRequest = ((System.Net.HttpWebRequest)(base.GetWebRequest(uri)));
            webRequest.KeepAlive = false;
            webRequest.ProtocolVersion = System.Net.HttpVersion.Version10;
            return webRequest;
        }
        
        public event ThinClient_NeedUpdateCompletedEventHandler ThinClient_NeedUpdateCompleted;

        public event ThinClient_CheckNeedUpdateCompletedEventHandler ThinClient_CheckNeedUpdateCompleted;

        public event ThinClient_GetUpdateFileNamesCompletedEventHandler ThinClient_GetUpdateFileNamesCompleted;

        public event GetBusinessEntityInfoCompletedEventHandler GetBusinessEntityInfoCompleted;

        public event GetAllOrderByDateTimeCompletedEventHandler GetAllOrderByDateTimeCompleted;

        public event GetNeedDownLoadOrderByDateTimeCompletedEventHandler GetNeedDownLoadOrderByDateTimeCompleted;

        public event GetDownloadedOrderByDateTimeCompletedEventHandler GetDownloadedOrderByDateTimeCompleted;

        public event GetAllWithinDownloadTimeOrdersCompletedEventHandler GetAllWithinDownloadTimeOrdersCompleted;

        public event GetNeedDownLoadWithinDownloadTimeOrdersCompletedEventHandler GetNeedDownLoadWithinDownloadTimeOrdersCompleted;

        public event GetDownLoadedWithinDownloadTimeOrdersCompletedEventHandler GetDownLoadedWithinDownloadTimeOrdersCompleted;

        public event GetTodayAllOrdersCompletedEventHandler GetTodayAllOrdersCompleted;

        public event GetTodayNeedDownloadOrdersCompletedEventHandler GetTodayNeedDownloadOrdersCompleted;

        public event GetTodayDownloadedOrdersCompletedEventHandler GetTodayDownloadedOrdersCompleted;

        public event GetAfterTodayAllOrdersCompletedEventHandler GetAfterTodayAllOrdersCompleted;

        public event GetAfterTodayNeedDownloadOrdersCompletedEventHandler GetAfterTodayNeedDownloadOrdersCompleted;

        public event GetAfterTodayDownloadedOrdersCompletedEventHandler GetAfterTodayDownloadedOrdersCompleted;

        public event SelectOrdersInfoByOrderIDListCompletedEventHandler SelectOrdersInfoByOrderIDListCompleted;

        public event SelectOneAllOrderInfoCompletedEventHandler SelectOneAllOrderInfoCompleted;

        public event SetOrderDownloadStatusCompletedEventHandler SetOrderDownloadStatusCompleted;

        [System.Web.Services.Protocols.SoapHeaderAttribute("WSCredentialValue")]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.orders-service.example/ThinClient_NeedUpdate", RequestNamespace="http://www.orders-service.example/", ResponseNamespace="http://www.orders-service.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool ThinClient_NeedUpdate(string fileInfo) {
            object[] results = this.Invoke("ThinClient_NeedUpdate", new object[] {
                        fileInfo});
            return ((bool)(results[0]));
        }
        
        public void ThinClient_NeedUpdateAsync(string fileInfo) {
            this.ThinClient_NeedUpdateAsync(fileInfo, null);
        }
        
        public void ThinClient_NeedUpdateAsync(string fileInfo, object userState) {
            if ((this.ThinClient_NeedUpdateOperationCompleted == null)) {
                this.ThinClient_NeedUpdateOperationCompleted = new System.Threading.SendOrPostCallback(this.OnThinClient_NeedUpdateOperationCompleted);
            }
            this.InvokeAsync("ThinClient_NeedUpdate", new object[] {
                        fileInfo}, this.ThinClient_NeedUpdateOperationCompleted, userState);
        }
        
        private void OnThinClient_NeedUpdateOperationCompleted(object arg) {
            if ((this.ThinClient_NeedUpdateCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.ThinClient_NeedUpdateCompleted(this, new ThinClient_NeedUpdateCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapHeaderAttribute("WSCredentialValue")]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.orders-service.example/ThinClient_CheckNeedUpdate", RequestNamespace="http://www.orders-service.example/", ResponseNamespace="http://www.orders-service.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int ThinClient_CheckNeedUpdate(string fileInfo) {
            object[] results = this.Invoke("ThinClient_CheckNeedUpdate", new object[] {
                        fileInfo});
            return ((int)(results[0]));
        }
        
        public void ThinClient_CheckNeedUpdateAsync(string fileInfo) {
            this.ThinClient_CheckNeedUpdateAsync(fileInfo, null);
        }
        
        public void ThinClient_CheckNeedUpdateAsync(string fileInfo, object userState) {
            if ((this.ThinClient_CheckNeedUpdateOperationCompleted == null)) {
                this.ThinClient_CheckNeedUpdateOperationCompleted = new System.Threading.SendOrPostCallback(this.OnThinClient_CheckNeedUpdateOperationCompleted);
            }
            this.InvokeAsync("ThinClient_CheckNeedUpdate", new object[] {
                        fileInfo}, this.ThinClient_CheckNeedUpdateOperationCompleted, userState);
        }
        
        private void OnThinClient_CheckNeedUpdateOperationCompleted(object arg) {
            if ((this.ThinClient_CheckNeedUpdateCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.ThinClient_CheckNeedUpdateCompleted(this, new ThinClient_CheckNeedUpdateCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapHeaderAttribute("WSCredentialValue")]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.orders-service.example/ThinClient_GetUpdateFileNames", RequestNamespace="http://www.orders-service.example/", ResponseNamespace="http://www.orders-service.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataTable ThinClient_GetUpdateFileNames() {
            object[] results = this.Invoke("ThinClient_GetUpdateFileNames", new object[0]);
            return ((System.Data.DataTable)(results[0]));
        }
        
        public void ThinClient_GetUpdateFileNamesAsync() {
            this.ThinClient_GetUpdateFileNamesAsync(null);
        }
        
        public void ThinClient_GetUpdateFileNamesAsync(object userState) {
            if ((this.ThinClient_GetUpdateFileNamesOperationCompleted == null)) {
                this.ThinClient_GetUpdateFileNamesOperationCompleted = new System.Threading.SendOrPostCallback(this.OnThinClient_GetUpdateFileNamesOperationCompleted);
            }
            this.InvokeAsync("ThinClient_GetUpdateFileNames", new object[0], this.ThinClient_GetUpdateFileNamesOperationCompleted, userState);
        }
        
        private void OnThinClient_GetUpdateFileNamesOperationCompleted(object arg) {
            if ((this.ThinClient_GetUpdateFileNamesCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.ThinClient_GetUpdateFileNamesCompleted(this, new ThinClient_GetUpdateFileNamesCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        [System.Web.Services.Protocols.SoapHeaderAttribute("WSCredentialValue")]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.orders-service.example/GetBusinessEntityInfo", RequestNamespace="http://www.orders-service.example/", ResponseNamespace="http://www.orders-service.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet GetBusinessEntityInfo() {
            object[] results = this.Invoke("GetBusinessEntityInfo", new object[0]);
            return ((System.Data.DataSet)(results[0]));
        }
        
        public void GetBusinessEntityInfoAsync() {
            this.GetBusinessEntityInfoAsync(null);
        }
        
        public void GetBusinessEntityInfoAsync(object userState) {
            if ((this.GetBusinessEntityInfoOperationCompleted == null)) {
                this.GetBusinessEntityInfoOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetBusinessEntityInfoOperationCompleted);
            }
            this.InvokeAsync("GetBusinessEntityInfo", new object[0], this.GetBusinessEntityInfoOperationCompleted, userState);
        }
        
        private void OnGetBusinessEntityInfoOperationCompleted(object arg) {
            if ((this.GetBusinessEntityInfoCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetBusinessEntityInfoCompleted(this, new GetBusinessEntityInfoCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapHeaderAttribute("WSCredentialValue")]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.orders-service.example/GetAllOrderByDateTime", RequestNamespace="http://www.orders-service.example/", ResponseNamespace="http://www.orders-service.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet GetAllOrderByDateTime(System.DateTime beginDateTime, System.DateTime endDateTime) {
            object[] results = this.Invoke("GetAllOrderByDateTime", new object[] {
                        beginDateTime,
                        endDateTime});
            return ((System.Data.DataSet)(results[0]));
        }
        
        public void GetAllOrderByDateTimeAsync(System.DateTime beginDateTime, System.DateTime endDateTime) {
            this.GetAllOrderByDateTimeAsync(beginDateTime, endDateTime, null);
        }
        
        public void GetAllOrderByDateTimeAsync(System.DateTime beginDateTime, System.DateTime endDateTime, object userState) {
            if ((this.GetAllOrderByDateTimeOperationCompleted == null)) {
                this.GetAllOrderByDateTimeOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetAllOrderByDateTimeOperationCompleted);
            }
            this.InvokeAsync("GetAllOrderByDateTime", new object[] {
                        beginDateTime,
                        endDateTime}, this.GetAllOrderByDateTimeOperationCompleted, userState);
        }
        
        private void OnGetAllOrderByDateTimeOperationCompleted(object arg) {
            if ((this.GetAllOrderByDateTimeCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetAllOrderByDateTimeCompleted(this, new GetAllOrderByDateTimeCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapHeaderAttribute("WSCredentialValue")]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.orders-service.example/GetNeedDownLoadOrderByDateTime", RequestNamespace="http://www.orders-service.example/", ResponseNamespace="http://www.orders-service.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet GetNeedDownLoadOrderByDateTime(System.DateTime beginDateTime, System.DateTime endDateTime) {
            object[] results = this.Invoke("GetNeedDownLoadOrderByDateTime", new object[] {
                        beginDateTime,
                        endDateTime});
            return ((System.Data.DataSet)(results[0]));
        }
        
        public void GetNeedDownLoadOrderByDateTimeAsync(System.DateTime beginDateTime, System.DateTime endDateTime) {
            this.GetNeedDownLoadOrderByDateTimeAsync(beginDateTime, endDateTime, null);
        }
        
        public void GetNeedDownLoadOrderByDateTimeAsync(System.DateTime beginDateTime, System.DateTime endDateTime, object userState) {
            if ((this.GetNeedDownLoadOrderByDateTimeOperationCompleted == null)) {
                this.GetNeedDownLoadOrderByDateTimeOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetNeedDownLoadOrderByDateTimeOperationCompleted);
            }
            this.InvokeAsync("GetNeedDownLoadOrderByDateTime", new object[] {
                        beginDateTime,
                        endDateTime}, this.GetNeedDownLoadOrderByDateTimeOperationCompleted, userState);
        }
        
        private void OnGetNeedDownLoadOrderByDateTimeOperationCompleted(object arg) {
            if ((this.GetNeedDownLoadOrderByDateTimeCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetNeedDownLoadOrderByDateTimeCompleted(this, new GetNeedDownLoadOrderByDateTimeCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapHeaderAttribute("WSCredentialValue")]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.orders-service.example/GetDownloadedOrderByDateTime", RequestNamespace="http://www.orders-service.example/", ResponseNamespace="http://www.orders-service.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet GetDownloadedOrderByDateTime(System.DateTime beginDateTime, System.DateTime endDateTime) {
            object[] results = this.Invoke("GetDownloadedOrderByDateTime", new object[] {
                        beginDateTime,
                        endDateTime});
            return ((System.Data.DataSet)(results[0]));
        }
        
        public void GetDownloadedOrderByDateTimeAsync(System.DateTime beginDateTime, System.DateTime endDateTime) {
            this.GetDownloadedOrderByDateTimeAsync(beginDateTime, endDateTime, null);
        }
        
        public void GetDownloadedOrderByDateTimeAsync(System.DateTime beginDateTime, System.DateTime endDateTime, object userState) {
            if ((this.GetDownloadedOrderByDateTimeOperationCompleted == null)) {
                this.GetDownloadedOrderByDateTimeOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetDownloadedOrderByDateTimeOperationCompleted);
            }
            this.InvokeAsync("GetDownloadedOrderByDateTime", new object[] {
                        beginDateTime,
                        endDateTime}, this.GetDownloadedOrderByDateTimeOperationCompleted, userState);
        }
        
        private void OnGetDownloadedOrderByDateTimeOperationCompleted(object arg) {
            if ((this.GetDownloadedOrderByDateTimeCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetDownloadedOrderByDateTimeCompleted(this, new GetDownloadedOrderByDateTimeCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapHeaderAttribute("WSCredentialValue")]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.orders-service.example/GetAllWithinDownloadTimeOrders", RequestNamespace="http://www.orders-service.example/", ResponseNamespace="http://www.orders-service.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet GetAllWithinDownloadTimeOrders(int downloadWebOrdersWithinMinutes) {
            object[] results = this.Invoke("GetAllWithinDownloadTimeOrders", new object[] {
                        downloadWebOrdersWithinMinutes});
            return ((System.Data.DataSet)(results[0]));
        }
        
        public void GetAllWithinDownloadTimeOrdersAsync(int downloadWebOrdersWithinMinutes) {
            this.GetAllWithinDownloadTimeOrdersAsync(downloadWebOrdersWithinMinutes, null);
        }
        
        public void GetAllWithinDownloadTimeOrdersAsync(int downloadWebOrdersWithinMinutes, object userState) {
            if ((this.GetAllWithinDownloadTimeOrdersOperationCompleted == null)) {
                this.GetAllWithinDownloadTimeOrdersOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetAllWithinDownloadTimeOrdersOperationCompleted);
            }
            this.InvokeAsync("GetAllWithinDownloadTimeOrders", new object[] {
                        downloadWebOrdersWithinMinutes}, this.GetAllWithinDownloadTimeOrdersOperationCompleted, userState);
        }
        
        private void OnGetAllWithinDownloadTimeOrdersOperationCompleted(object arg) {
            if ((this.GetAllWithinDownloadTimeOrdersCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetAllWithinDownloadTimeOrdersCompleted(this, new GetAllWithinDownloadTimeOrdersCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapHeaderAttribute("WSCredentialValue")]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.orders-service.example/GetNeedDownLoadWithinDownloadTimeOrders", RequestNamespace="http://www.orders-service.example/", ResponseNamespace="http://www.orders-service.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet GetNeedDownLoadWithinDownloadTimeOrders(int downloadWebOrdersWithinMinutes) {
            object[] results = this.Invoke("GetNeedDownLoadWithinDownloadTimeOrders", new object[] {
                        downloadWebOrdersWithinMinutes});
            return ((System.Data.DataSet)(results[0]));
        }
        
        public void GetNeedDownLoadWithinDownloadTimeOrdersAsync(int downloadWebOrdersWithinMinutes) {
            this.GetNeedDownLoadWithinDownloadTimeOrdersAsync(downloadWebOrdersWithinMinutes, null);
        }
        
        public void GetNeedDownLoadWithinDownloadTimeOrdersAsync(int downloadWebOrdersWithinMinutes, object userState) {
            if ((this.GetNeedDownLoadWithinDownloadTimeOrdersOperationCompleted == null)) {
                this.GetNeedDownLoadWithinDownloadTimeOrdersOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetNeedDownLoadWithinDownloadTimeOrdersOperationCompleted);
            }
            this.InvokeAsync("GetNeedDownLoadWithinDownloadTimeOrders", new object[] {
                        downloadWebOrdersWithinMinutes}, this.GetNeedDownLoadWithinDownloadTimeOrdersOperationCompleted, userState);
        }
        
        private void OnGetNeedDownLoadWithinDownloadTimeOrdersOperationCompleted(object arg) {
            if ((this.GetNeedDownLoadWithinDownloadTimeOrdersCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetNeedDownLoadWithinDownloadTimeOrdersCompleted(this, new GetNeedDownLoadWithinDownloadTimeOrdersCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapHeaderAttribute("WSCredentialValue")]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.orders-service.example/GetDownLoadedWithinDownloadTimeOrders", RequestNamespace="http://www.orders-service.example/", ResponseNamespace="http://www.orders-service.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet GetDownLoadedWithinDownloadTimeOrders(int downloadWebOrdersWithinMinutes) {
            object[] results = this.Invoke("GetDownLoadedWithinDownloadTimeOrders", new object[] {
                        downloadWebOrdersWithinMinutes});
            return ((System.Data.DataSet)(results[0]));
        }
        
        public void GetDownLoadedWithinDownloadTimeOrdersAsync(int downloadWebOrdersWithinMinutes) {
            this.GetDownLoadedWithinDownloadTimeOrdersAsync(downloadWebOrdersWithinMinutes, null);
        }
        
        public void GetDownLoadedWithinDownloadTimeOrdersAsync(int downloadWebOrdersWithinMinutes, object userState) {
            if ((this.GetDownLoadedWithinDownloadTimeOrdersOperationCompleted == null)) {
                this.GetDownLoadedWithinDownloadTimeOrdersOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetDownLoadedWithinDownloadTimeOrdersOperationCompleted);
            }
            this.InvokeAsync("GetDownLoadedWithinDownloadTimeOrders", new object[] {
                        downloadWebOrdersWithinMinutes}, this.GetDownLoadedWithinDownloadTimeOrdersOperationCompleted, userState);
        }
        
        private void OnGetDownLoadedWithinDownloadTimeOrdersOperationCompleted(object arg) {
            if ((this.GetDownLoadedWithinDownloadTimeOrdersCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetDownLoadedWithinDownloadTimeOrdersCompleted(this, new GetDownLoadedWithinDownloadTimeOrdersCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapHeaderAttribute("WSCredentialValue")]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.orders-service.example/GetTodayAllOrders", RequestNamespace="http://www.orders-service.example/", ResponseNamespace="http://www.orders-service.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet GetTodayAllOrders() {
            object[] results = this.Invoke("GetTodayAllOrders", new object[0]);
            return ((System.Data.DataSet)(results[0]));
        }
        
        public void GetTodayAllOrdersAsync() {
            this.GetTodayAllOrdersAsync(null);
        }
        
        public void GetTodayAllOrdersAsync(object userState) {
            if ((this.GetTodayAllOrdersOperationCompleted == null)) {
                this.GetTodayAllOrdersOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetTodayAllOrdersOperationCompleted);
            }
            this.InvokeAsync("GetTodayAllOrders", new object[0], this.GetTodayAllOrdersOperationCompleted, userState);
        }
        
        private void OnGetTodayAllOrdersOperationCompleted(object arg) {
            if ((this.GetTodayAllOrdersCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetTodayAllOrdersCompleted(this, new GetTodayAllOrdersCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapHeaderAttribute("WSCredentialValue")]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.orders-service.example/GetTodayNeedDownloadOrders", RequestNamespace="http://www.orders-service.example/", ResponseNamespace="http://www.orders-service.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet GetTodayNeedDownloadOrders() {
            object[] results = this.Invoke("GetTodayNeedDownloadOrders", new object[0]);
            return ((System.Data.DataSet)(results[0]));
        }
        
        public void GetTodayNeedDownloadOrdersAsync() {
            this.GetTodayNeedDownloadOrdersAsync(null);
        }
        
        public void GetTodayNeedDownloadOrdersAsync(object userState) {
            if ((this.GetTodayNeedDownloadOrdersOperationCompleted == null)) {
                this.GetTodayNeedDownloadOrdersOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetTodayNeedDownloadOrdersOperationCompleted);
            }
            this.InvokeAsync("GetTodayNeedDownloadOrders", new object[0], this.GetTodayNeedDownloadOrdersOperationCompleted, userState);
        }
        
        private void OnGetTodayNeedDownloadOrdersOperationCompleted(object arg) {
            if ((this.GetTodayNeedDownloadOrdersCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetTodayNeedDownloadOrdersCompleted(this, new GetTodayNeedDownloadOrdersCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapHeaderAttribute("WSCredentialValue")]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.orders-service.example/GetTodayDownloadedOrders", RequestNamespace="http://www.orders-service.example/", ResponseNamespace="http://www.orders-service.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet GetTodayDownloadedOrders() {
            object[] results = this.Invoke("GetTodayDownloadedOrders", new object[0]);
            return ((System.Data.DataSet)(results[0]));
        }
        
        public void GetTodayDownloadedOrdersAsync() {
            this.GetTodayDownloadedOrdersAsync(null);
        }
        
        public void GetTodayDownloadedOrdersAsync(object userState) {
            if ((this.GetTodayDownloadedOrdersOperationCompleted == null)) {
                this.GetTodayDownloadedOrdersOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetTodayDownloadedOrdersOperationCompleted);
            }
            this.InvokeAsync("GetTodayDownloadedOrders", new object[0], this.GetTodayDownloadedOrdersOperationCompleted, userState);
        }
        
        private void OnGetTodayDownloadedOrdersOperationCompleted(object arg) {
            if ((this.GetTodayDownloadedOrdersCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetTodayDownloadedOrdersCompleted(this, new GetTodayDownloadedOrdersCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapHeaderAttribute("WSCredentialValue")]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.orders-service.example/GetAfterTodayAllOrders", RequestNamespace="http://www.orders-service.example/", ResponseNamespace="http://www.orders-service.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet GetAfterTodayAllOrders() {
            object[] results = this.Invoke("GetAfterTodayAllOrders", new object[0]);
            return ((System.Data.DataSet)(results[0]));
        }
        
        public void GetAfterTodayAllOrdersAsync() {
            this.GetAfterTodayAllOrdersAsync(null);
        }
        
        public void GetAfterTodayAllOrdersAsync(object userState) {
            if ((this.GetAfterTodayAllOrdersOperationCompleted == null)) {
                this.GetAfterTodayAllOrdersOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetAfterTodayAllOrdersOperationCompleted);
            }
            this.InvokeAsync("GetAfterTodayAllOrders", new object[0], this.GetAfterTodayAllOrdersOperationCompleted, userState);
        }
        
        private void OnGetAfterTodayAllOrdersOperationCompleted(object arg) {
            if ((this.GetAfterTodayAllOrdersCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetAfterTodayAllOrdersCompleted(this, new GetAfterTodayAllOrdersCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapHeaderAttribute("WSCredentialValue")]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.orders-service.example/GetAfterTodayNeedDownloadOrders", RequestNamespace="http://www.orders-service.example/", ResponseNamespace="http://www.orders-service.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet GetAfterTodayNeedDownloadOrders() {
            object[] results = this.Invoke("GetAfterTodayNeedDownloadOrders", new object[0]);
            return ((System.Data.DataSet)(results[0]));
        }
        
        public void GetAfterTodayNeedDownloadOrdersAsync() {
            this.GetAfterTodayNeedDownloadOrdersAsync(null);
        }
        
        public void GetAfterTodayNeedDownloadOrdersAsync(object userState) {
            if ((this.GetAfterTodayNeedDownloadOrdersOperationCompleted == null)) {
                this.GetAfterTodayNeedDownloadOrdersOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetAfterTodayNeedDownloadOrdersOperationCompleted);
            }
            this.InvokeAsync("GetAfterTodayNeedDownloadOrders", new object[0], this.GetAfterTodayNeedDownloadOrdersOperationCompleted, userState);
        }
        
        private void OnGetAfterTodayNeedDownloadOrdersOperationCompleted(object arg) {
            if ((this.GetAfterTodayNeedDownloadOrdersCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetAfterTodayNeedDownloadOrdersCompleted(this, new GetAfterTodayNeedDownloadOrdersCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapHeaderAttribute("WSCredentialValue")]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.orders-service.example/GetAfterTodayDownloadedOrders", RequestNamespace="http://www.orders-service.example/", ResponseNamespace="http://www.orders-service.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet GetAfterTodayDownloadedOrders() {
            object[] results = this.Invoke("GetAfterTodayDownloadedOrders", new object[0]);
            return ((System.Data.DataSet)(results[0]));
        }
        
        public void GetAfterTodayDownloadedOrdersAsync() {
            this.GetAfterTodayDownloadedOrdersAsync(null);
        }
        
        public void GetAfterTodayDownloadedOrdersAsync(object userState) {
            if ((this.GetAfterTodayDownloadedOrdersOperationCompleted == null)) {
                this.GetAfterTodayDownloadedOrdersOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetAfterTodayDownloadedOrdersOperationCompleted);
            }
            this.InvokeAsync("GetAfterTodayDownloadedOrders", new object[0], this.GetAfterTodayDownloadedOrdersOperationCompleted, userState);
        }
        
        private void OnGetAfterTodayDownloadedOrdersOperationCompleted(object arg) {
            if ((this.GetAfterTodayDownloadedOrdersCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetAfterTodayDownloadedOrdersCompleted(this, new GetAfterTodayDownloadedOrdersCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapHeaderAttribute("WSCredentialValue")]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.orders-service.example/SelectOrdersInfoByOrderIDList", RequestNamespace="http://www.orders-service.example/", ResponseNamespace="http://www.orders-service.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet SelectOrdersInfoByOrderIDList(System.Data.DataTable dt) {
            object[] results = this.Invoke("SelectOrdersInfoByOrderIDList", new object[] {
                        dt});
            return ((System.Data.DataSet)(results[0]));
        }
        
        public void SelectOrdersInfoByOrderIDListAsync(System.Data.DataTable dt) {
            this.SelectOrdersInfoByOrderIDListAsync(dt, null);
        }
        
        public void SelectOrdersInfoByOrderIDListAsync(System.Data.DataTable dt, object userState) {
            if ((this.SelectOrdersInfoByOrderIDListOperationCompleted == null)) {
                this.SelectOrdersInfoByOrderIDListOperationCompleted = new System.Threading.SendOrPostCallback(this.OnSelectOrdersInfoByOrderIDListOperationCompleted);
            }
            this.InvokeAsync("SelectOrdersInfoByOrderIDList", new object[] {
                        dt}, this.SelectOrdersInfoByOrderIDListOperationCompleted, userState);
        }
        
        private void OnSelectOrdersInfoByOrderIDListOperationCompleted(object arg) {
            if ((this.SelectOrdersInfoByOrderIDListCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.SelectOrdersInfoByOrderIDListCompleted(this, new SelectOrdersInfoByOrderIDListCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapHeaderAttribute("WSCredentialValue")]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.orders-service.example/SelectOneAllOrderInfo", RequestNamespace="http://www.orders-service.example/", ResponseNamespace="http://www.orders-service.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet SelectOneAllOrderInfo(int orderID) {
            object[] results = this.Invoke("SelectOneAllOrderInfo", new object[] {
                        orderID});
            return ((System.Data.DataSet)(results[0]));
        }
        
        public void SelectOneAllOrderInfoAsync(int orderID) {
            this.SelectOneAllOrderInfoAsync(orderID, null);
        }
        
        public void SelectOneAllOrderInfoAsync(int orderID, object userState) {
            if ((this.SelectOneAllOrderInfoOperationCompleted == null)) {
                this.SelectOneAllOrderInfoOperationCompleted = new System.Threading.SendOrPostCallback(this.OnSelectOneAllOrderInfoOperationCompleted);
            }
            this.InvokeAsync("SelectOneAllOrderInfo", new object[] {
                        orderID}, this.SelectOneAllOrderInfoOperationCompleted, userState);
        }
        
        private void OnSelectOneAllOrderInfoOperationCompleted(object arg) {
            if ((this.SelectOneAllOrderInfoCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.SelectOneAllOrderInfoCompleted(this, new SelectOneAllOrderInfoCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapHeaderAttribute("WSCredentialValue")]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.orders-service.example/SetOrderDownloadStatus", RequestNamespace="http://www.orders-service.example/", ResponseNamespace="http://www.orders-service.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool SetOrderDownloadStatus(System.Data.DataTable dt, bool isDownloaded) {
            object[] results = this.Invoke("SetOrderDownloadStatus", new object[] {
                        dt,
                        isDownloaded});
            return ((bool)(results[0]));
        }
        
        public void SetOrderDownloadStatusAsync(System.Data.DataTable dt, bool isDownloaded) {
            this.SetOrderDownloadStatusAsync(dt, isDownloaded, null);
        }
        
        public void SetOrderDownloadStatusAsync(System.Data.DataTable dt, bool isDownloaded, object userState) {
            if ((this.SetOrderDownloadStatusOperationCompleted == null)) {
                this.SetOrderDownloadStatusOperationCompleted = new System.Threading.SendOrPostCallback(this.OnSetOrderDownloadStatusOperationCompleted);
            }
            this.InvokeAsync("SetOrderDownloadStatus", new object[] {
                        dt,
                        isDownloaded}, this.SetOrderDownloadStatusOperationCompleted, userState);
        }
        
        private void OnSetOrderDownloadStatusOperationCompleted(object arg) {
            if ((this.SetOrderDownloadStatusCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.SetOrderDownloadStatusCompleted(this, new SetOrderDownloadStatusCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        public new void CancelAsync(object userState) {
            base.CancelAsync(userState);
        }
        
        private bool IsLocalFileSystemWebService(string url) {
            if (((url == null) 
                        || (url == string.Empty))) {
                return false;
            }
            System.Uri wsUri = new System.Uri(url);
            if (((wsUri.Port >= 1024) 
                        && (string.Compare(wsUri.Host, "localHost", System.StringComparison.OrdinalIgnoreCase) == 0))) {
                return true;
            }
            return false;
        }
    }
}
