/*
 * Shows web orders for a chosen day in a grid with a summary of counts and amounts, and lets staff
 * print, reprint, confirm or open an order. SetDgvData asks BMApiClient for the list, trying each
 * website URL twice before moving to the next, then fills a DataTable and binds a view sorted by
 * request time; ShowData wraps this with column visibility and a printer check. BeginDownloadOrder
 * starts a BackgroundWorker that restarts itself when done, so DoOrderJob loops: it prints pending
 * orders, marks them downloaded, then sleeps for the query frequency. A one-minute timer on the UI
 * thread runs the same job when the loop has not finished a pass for that frequency plus 50
 * seconds. The two share _lock and _orderJobLastQueryTime, and NoticeListener events reach the UI
 * thread through BeginInvoke.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Windows.Forms;
using System.Printing;
using Renlaren.JaltaRen.JaltaRenClient.Model;
using Renlaren.JaltaRen.JaltaRenClient.Common;
using Renlaren.JaltaRen.JaltaRenClient.SocketCommand;
using static Renlaren.JaltaRen.JaltaRenClient.WebOrderDownload;

namespace Renlaren.JaltaRen.JaltaRenClient.CommonControl
{
    /// <summary>
    /// Holds the grid state, the filter state and the background order job for one store
    /// configuration.
    /// </summary>
    public class OrderCtrl : UserControl
    {
        #region Ctor Part

        /// <summary>
        /// Guards DoOrderJobNoLock so that the worker loop and timerMain_Tick never run an order
        /// pass at the same time.
        /// </summary>
        object _lock;

        /// <summary>
        /// Text stored in the Download column for orders not yet downloaded. Downloaded rows hold
        /// an empty string there instead, and SetBtnStatus, the cell handlers and the binding
        /// handlers test for one or the other.
        /// </summary>
        readonly string _downLoadValue;

        /// <summary>
        /// Chooses the query SetDgvData runs. The constructor does not set it, so it holds the
        /// enum's zero value until a day button is clicked.
        /// </summary>
        OrderDayTypes _orderDayType;

        /// <summary>
        /// Download-status filter passed to every list query. It starts as All and only
        /// btnAllOrders_Click changes it.
        /// </summary>
        OrderDownloadStatusTypes _orderDownloadStatusType;

        /// <summary>
        /// Day queried in ByDateTime mode, from 00:00:00 to 23:59:59. The Specific Day button also
        /// shows this date.
        /// </summary>
        DateTime _selectedDateTime;

        /// <summary>
        /// Set to the Temp folder under the application's startup path.
        /// </summary>
        string _tempFolder;

        /// <summary>
        /// Time the last order pass finished. timerMain_Tick and lblRecordCount_DoubleClick measure
        /// from it, and a pass that throws leaves it unchanged.
        /// </summary>
        DateTime _orderJobLastQueryTime;

        /// <summary>
        /// Time the printer 1 warning was last shown. It is set a day back while the printer is
        /// fine, so the first failure after that warns at once.
        /// </summary>
        DateTime _printerLastErrorTime;

        /// <summary>
        /// Same rule as _printerLastErrorTime, applied to printer 2.
        /// </summary>
        DateTime _printer2LastErrorTime;

        /// <summary>
        /// Same rule as _printerLastErrorTime, applied to printer 3.
        /// </summary>
        DateTime _printer3LastErrorTime;

        /// <summary>
        /// Store configuration used by every API client, print job and setup dialog. Outside design
        /// mode the constructor replaces the placeholder instance with the caller's configuration.
        /// </summary>
        WebOrderConfigInfo _webOrderConfigData;

        public WebOrderConfigInfo WebOrderConfigData
        {
            get { return _webOrderConfigData; }
            set { _webOrderConfigData = value; }
        }

        /// <summary>
        /// Sound played while the new-order message is shown, from both RefreshOrder and the
        /// background pass.
        /// </summary>
        WebOrderPlaySound _webOrderPlaySound;
        public WebOrderPlaySound WebOrderPlaySound
        {
            get { return _webOrderPlaySound; }
            set { _webOrderPlaySound = value; }
        }

        /// <summary>
        /// Fields get their values before InitializeComponent. In design mode the constructor stops
        /// there, so no listeners, columns or setup dialog are added.
        /// </summary>
        public OrderCtrl(WebOrderConfigInfo webOrderConfigData)
        {
            _lock = new object();

            _downLoadValue = "Download";
            _orderDownloadStatusType = OrderDownloadStatusTypes.All;
            _selectedDateTime = DateTime.Now;
            _tempFolder = string.Empty;

            _orderJobLastQueryTime = DateTime.Now;
            // A day in the past makes the first printer failure warn immediately instead of
            // waiting two hours.
            _printerLastErrorTime = DateTime.Now.AddDays(-1);
            _printer2LastErrorTime = DateTime.Now.AddDays(-1);
            _printer3LastErrorTime = DateTime.Now.AddDays(-1);

            _webOrderConfigData = new WebOrderConfigInfo();
            InitializeComponent();
            if (this.DesignMode) { return; }

            _webOrderConfigData = webOrderConfigData;
            this.WebOrderPlaySound = new WebOrderPlaySound(webOrderConfigData);
            // These handlers marshal onto the UI thread with BeginInvoke. A notice that arrives
            // before the control's handle exists is dropped.
            NoticeListener.FinishDownloadWebOrder += (ipEndPoint, stationID) => { if (IsHandleCreated) BeginInvoke(new MethodInvoker(() => ReceiveFinishDownloadWebOrder(ipEndPoint, stationID))); };
            NoticeListener.DownloadOrderSummaryReceived += summary => { if (IsHandleCreated) BeginInvoke(new MethodInvoker(() => RefreshOrder(summary))); };

            _tempFolder = Application.StartupPath + "\\Temp";

            // A config ID of -1 means no store is set up. The setup dialog opens modally before
            // the grid columns are added.
            if (WebOrderConfigData.WebOrderConfigID == -1)
            {
                FormStoreSetup formStoreSetup = new FormStoreSetup(WebOrderConfigData);
                formStoreSetup.ShowDialog();
            }

            // Today's Orders is highlighted as the starting choice.
            AppTools.SetBtnAppearance(btnTodayOrders, true);
            
            // The Download image-button column goes in at index 0 and is bound to the table's
            // Download text. The cell handlers look it up by the name "Download".
            DataGridViewImageButtonDownloadColumn dgvimbDownload = new DataGridViewImageButtonDownloadColumn();
            dgvimbDownload.Name = "Download";
            dgvimbDownload.SortMode = DataGridViewColumnSortMode.Automatic;
            dgvimbDownload.DataPropertyName = "Download";
            dgvimbDownload.CellTemplate.Style.SelectionBackColor = Color.White;
            dgvimbDownload.Width = 80;
            dgvMain.Columns.Insert(0, dgvimbDownload);

            // The Confirm column is appended last. Its cells are enabled and styled together with
            // the Download cell of the same row.
            DataGridViewImageButtonConfirmColumn dgvimbConfirm = new DataGridViewImageButtonConfirmColumn();
            dgvimbConfirm.Name = "Confirm";
            dgvimbConfirm.HeaderText = "";
            dgvimbConfirm.SortMode = DataGridViewColumnSortMode.Automatic;
            dgvimbConfirm.DataPropertyName = "Confirm";
            dgvimbConfirm.CellTemplate.Style.SelectionBackColor = Color.White;
            dgvimbConfirm.Width = 80;
            dgvMain.Columns.Add(dgvimbConfirm);

            // On 800-pixel screens the visible address column shrinks from 380 to 156 pixels.
            if (GVariable.ScreenResolutionType == GVariable.ScreenResolutionTypes.Pix800)
            {
                CustomerAddress.Width -= 224;
            }
        }
        #endregion

        #region Main Part
        /// <summary>
        /// ShowData calls this before each rebind. It fixes header and row heights at 50 and makes
        /// the grid read-only with single full-row selection, so Selected values change only
        /// through code in dgvMain_CellClick.
        /// </summary>
        private void SetDgvAppearance(DataGridView dgv)
        {
            //Header Appearance
            dgv.ColumnHeadersVisible = true;
            dgv.AllowUserToAddRows = false;
            dgv.AllowUserToDeleteRows = false;
            dgv.AllowUserToOrderColumns = false;
            dgv.AllowUserToResizeColumns = false;
            dgv.AllowUserToResizeRows = false;
            dgv.RowHeadersVisible = true;
            dgv.ReadOnly = true;
            dgv.MultiSelect = false;
            dgv.AutoGenerateColumns = false;
            dgv.ColumnHeadersHeight = 50;
            dgv.RowTemplate.Height = 50;
            dgv.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.None;
            dgv.BorderStyle = BorderStyle.None;
            dgv.GridColor = Color.White;
            dgv.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            dgv.BackgroundColor = Color.White;
            dgv.DefaultCellStyle.WrapMode = DataGridViewTriState.True;
            dgv.DefaultCellStyle.SelectionBackColor = SystemColors.Highlight;
            dgv.DefaultCellStyle.SelectionForeColor = Color.White;
            dgv.DefaultCellStyle.BackColor = Color.White;
            dgv.DefaultCellStyle.Alignment = DataGridViewContentAlignment.TopLeft;
            dgv.CellBorderStyle = DataGridViewCellBorderStyle.None;

            //Header Appearance end
        }

        /// <summary>
        /// Keeps the navigation and action buttons in line with the selected row. Example: with 3
        /// rows and index 2 selected, Up is enabled and Down is disabled. With no selection, all
        /// four buttons are disabled.
        /// </summary>
        private void SetBtnStatus()
        {
            if (dgvMain.SelectedRows.Count <= 0)
            {
                btnUp.Enabled = false;
                btnDown.Enabled = false;
                btnReprint.Enabled = false;
                btnDetails.Enabled = false;
            }
            else
            {
                btnDetails.Enabled = true;

                if (dgvMain.SelectedRows[0].Index == 0)
                {
                    btnUp.Enabled = false;
                }
                else
                {
                    btnUp.Enabled = true;
                }
                if (dgvMain.SelectedRows[0].Index == dgvMain.Rows.Count - 1)
                {
                    btnDown.Enabled = false;
                }
                else
                {
                    btnDown.Enabled = true;
                }

                // A row still showing _downLoadValue has never been downloaded, so Reprint is
                // offered only for rows whose Download cell is empty.
                if (dgvMain.SelectedRows[0].Cells["Download"].Value.ToString() == _downLoadValue)
                {
                    btnReprint.Enabled = false;
                }
                else
                {
                    btnReprint.Enabled = true;
                }
            }
        }

        /// <summary>
        /// Fetches orders for the current day type and filter, binds them and updates the labels.
        /// It returns true on success. On failure it leaves the grid unbound and shows btnRefresh.
        /// </summary>
        private bool SetDgvData()
        {
            List<OrderApiResponseInfo> listOrders = new List<OrderApiResponseInfo>();
            // An empty list hides the summary box. Refresh and the short sleep let the control
            // repaint before the splash appears.
            LoadSummary(listOrders);
            Refresh();
            System.Threading.Thread.Sleep(10);
            FormLoading.ShowSplash("Searching orders...");
            // Unbinding clears the old rows while the search runs.
            this.dgvMain.DataSource = null;

            bool success = false;
            int count = 2;
            // Each URL gets count tries. With 3 URLs there are up to 6 attempts, and
            // TryNextWebsiteUrl is called after attempts 2, 4 and 6, including after the last one.
            for (int i = 0; i < WebOrderConfigInfo.WebsiteUrlList.Length * count; i++)
            {
                BMApiClient bmApiClient = new BMApiClient(WebOrderConfigData);
                switch (_orderDayType)
                {
                    case OrderDayTypes.ByDateTime:
                        // Covers the whole selected day: midnight through 23:59:59.
                        success = bmApiClient.SearchGetOrderList(_selectedDateTime.Date, _selectedDateTime.Date.AddDays(1).AddSeconds(-1), _orderDownloadStatusType, out listOrders);
                        break;
                    case OrderDayTypes.Today:
                        success = bmApiClient.GetTodayOrderList(-1, _orderDownloadStatusType, out listOrders);
                        break;
                    case OrderDayTypes.AfterToday:                        
                        // Covers tomorrow's midnight through midnight 14 days from today.
                        success = bmApiClient.SearchGetOrderList(DateTime.Now.Date.AddDays(1), DateTime.Now.Date.AddDays(14), _orderDownloadStatusType, out listOrders);
                        break;
                }

                if (success) break;

                if (i % count == count - 1)
                {
                    WebOrderConfigInfo.TryNextWebsiteUrl();
                }
            }

            // The large Refresh button is hidden here and shown again only when every attempt has
            // failed.
            btnRefresh.Visible = false;
            LoadSummary(listOrders);

            if (success)
            {
                // Column names match the grid columns' DataPropertyName values, including Download
                // for the image column added in the constructor.
                DataTable tableMain = new DataTable();
                tableMain.Columns.Add("Selected", System.Type.GetType("System.Boolean"));
                tableMain.Columns.Add("Download", System.Type.GetType("System.String"));
                tableMain.Columns.Add("OrderID", System.Type.GetType("System.Int32"));
                tableMain.Columns.Add("OrderGUID", System.Type.GetType("System.String"));
                tableMain.Columns.Add("OrderInfo", System.Type.GetType("System.String"));
                tableMain.Columns.Add("OrderTypeName", System.Type.GetType("System.String"));
                tableMain.Columns.Add("OrderRequestTime", System.Type.GetType("System.DateTime"));
                tableMain.Columns.Add("FirstName", System.Type.GetType("System.String"));
                tableMain.Columns.Add("PhoneInfo", System.Type.GetType("System.String"));
                tableMain.Columns.Add("CustomerAddress", System.Type.GetType("System.String"));
                tableMain.Columns.Add("Address", System.Type.GetType("System.String"));
                tableMain.Columns.Add("StoreName", System.Type.GetType("System.String"));
                tableMain.Columns.Add("IsDownloaded", System.Type.GetType("System.Boolean"));


                foreach (OrderApiResponseInfo order in listOrders)
                {
                    DataRow dr = tableMain.NewRow();
                    dr["OrderID"] = order.OrderID;
                    dr["OrderGUID"] = order.OrderGUID;
                    // Shows the order ID, " $", the amount due in its default string form, and a
                    // trailing space.
                    dr["OrderInfo"] = order.OrderID.ToString() + " $" + order.AmountDue.ToString() + " ";
                    dr["OrderTypeName"] = order.OrderTypeName;
                    dr["OrderRequestTime"] = order.OrderRequestTime;
                    dr["FirstName"] = (order.FirstName + " " + order.LastName).Trim();
                    if (string.IsNullOrEmpty(order.AreaCode))
                    {
                        dr["PhoneInfo"] = string.Empty;
                    }
                    else
                    {
                        // Example: area 555, switch 123, phone 4567 gives "(555)123-4567". Orders
                        // without an area code get an empty phone.
                        dr["PhoneInfo"] = "(" + order.AreaCode + ")" + order.SwitchCode + "-" + order.PhoneCode;
                    }
                    if (string.IsNullOrEmpty(order.Address))
                    {
                        dr["CustomerAddress"] = string.Empty;
                    }
                    else
                    {
                        // The visible address stays empty when there is no street address. The
                        // hidden Address column is always formatted for See Map, for example "12
                        // Main St Springfield,IL 62701".
                        dr["CustomerAddress"] = string.Format("{0} {1},{2} {3}", order.Address, order.City, order.State, order.Zipcode);
                    }
                    dr["Address"] = string.Format("{0} {1},{2} {3}", order.Address, order.City, order.State, order.Zipcode);
                    dr["IsDownloaded"] = order.IsDownloaded;
                    // Downloaded orders get DBNull in Selected and an empty Download cell. Pending
                    // orders get false and _downLoadValue. Every handler that checks for empty
                    // values relies on this pair of markers.
                    if (order.IsDownloaded)
                    {
                        dr["Selected"] = DBNull.Value;
                        dr["Download"] = string.Empty;
                    }
                    else
                    {
                        dr["Selected"] = false;
                        dr["Download"] = _downLoadValue;
                    }
                    tableMain.Rows.Add(dr);
                }

                DataView dv = tableMain.DefaultView;
                // Rows are shown in ascending request-time order.
                dv.Sort = "OrderRequestTime";
                dgvMain.DataSource = dv;

                chkSelectAll.Checked = false;
                GetOrderRecordCountInfo();
                // The IsDownloaded=1 filter counts downloaded rows. Example: 3 of 8 downloaded
                // gives "(3/8)".
                UpdateButtonText(_orderDayType, tableMain.Select("IsDownloaded=1").Length, dv.Count);
                // UpdateButtonText changes text only for Today and ByDateTime. Only the AfterToday
                // branch here alters a button, giving Today's Orders this list's counts.
                switch (_orderDayType)
                {
                    case OrderDayTypes.Today:
                        UpdateButtonText(OrderDayTypes.AfterToday, listOrders.Count(x => x.IsDownloaded), listOrders.Count());
                        break;
                    case OrderDayTypes.AfterToday:
                        UpdateButtonText(OrderDayTypes.Today, listOrders.Count(x => x.IsDownloaded), listOrders.Count());
                        break;
                    default:
                        break;
                }
                // Button states are set after binding so they match the row that is now selected.
                SetBtnStatus();
                FormLoading.Fadeout();
                return true;
            }
            else
            {                
                FormLoading.Fadeout();
                btnRefresh.Visible = true;
                return false;
            }
            
        }

        /// <summary>
        /// Fills the summary box from the fetched list, or hides it when the list is null or empty.
        /// Takeout counts PickUp orders, and Cash counts every order not paid by card online.
        /// Amounts use the current culture's currency format: two delivery orders with fees 3 and 4
        /// show "Delivery Fee:$7.00" in a US culture.
        /// </summary>
        private void LoadSummary(List<OrderApiResponseInfo> listOrders)
        {
            if (null == listOrders || listOrders.Count < 1)
            {
                gbSummary.Visible = false;
                return;
            }

            gbSummary.Visible = true;
            lblTotal.Text = "Total:" + listOrders.Count.ToString();
            lblTakeout.Text = "Takeout:" + listOrders.Where(x => x.OrderType == OrderData.OrderTypes.PickUp).Count().ToString();
            lblDelivery.Text = "Delivery:" + listOrders.Where(x => x.OrderType == OrderData.OrderTypes.Delivery).Count().ToString();
            lblPrepaidCC.Text = "Prepaid CC:" + listOrders.Where(x => x.PayCreditCardOnline).Count().ToString();
            lblCash.Text = "Cash:" + listOrders.Where(x => !x.PayCreditCardOnline).Count().ToString();

            lblTotalAmountDue.Text = "Total Amount Due:" + listOrders.Sum(x => x.AmountDue).ToString("C");
            lblDeliveryFee.Text = "Delivery Fee:" + listOrders.Where(x => x.OrderType == OrderData.OrderTypes.Delivery).Sum(x => x.DeliveryFee).ToString("C");
            lblPrepaidTips.Text = "Prepaid Tips:" + listOrders.Where(x => x.PayCreditCardOnline).Sum(x => x.TipAmountUsed).ToString("C");
        }

        /// <summary>
        /// An empty printer name or a printer that exists counts as fine and resets that printer's
        /// error time. Otherwise a warning is shown at most once every two hours per printer: a
        /// failure first seen at 10:00 warns then, stays silent at 11:00 and warns again at 12:01.
        /// Only the printer 1 branch removes the dot from btnSystemSetup.
        /// </summary>
        private void VerifyPrinterSetup()
        {
            if (string.IsNullOrEmpty(WebOrderConfigData.Printer1Name) || PrintReceipt.CheckPrinterExist(WebOrderConfigData.Printer1Name))
            {
                btnSystemSetup.Text = "System Setup";                
                _printerLastErrorTime = DateTime.Now.AddDays(-1);
            }
            else
            {
                if (DateTime.Now - _printerLastErrorTime > TimeSpan.FromHours(2))
                {
                    btnSystemSetup.Text = "System Setup●";
                    AppTools.MsgError("Printer 1 may be not turned on or shared.\r\nIf printer has been shared, please restart the system.", string.Empty, 30);
                    _printerLastErrorTime = DateTime.Now;
                }
            }

            if (string.IsNullOrEmpty(WebOrderConfigData.Printer2Name) || PrintReceipt.CheckPrinterExist(WebOrderConfigData.Printer2Name))
            {
                _printer2LastErrorTime = DateTime.Now.AddDays(-1);
            }
            else
            {
                if (DateTime.Now - _printer2LastErrorTime > TimeSpan.FromHours(2))
                {
                    btnSystemSetup.Text = "System Setup●";
                    AppTools.MsgError("Printer 2 may be not turned on or shared.\r\nIf printer has been shared, please restart the system.", string.Empty, 30);
                    _printer2LastErrorTime = DateTime.Now;
                }
            }

            if (string.IsNullOrEmpty(WebOrderConfigData.Printer3Name) || PrintReceipt.CheckPrinterExist(WebOrderConfigData.Printer3Name))
            {
                _printer3LastErrorTime = DateTime.Now.AddDays(-1);
            }
            else
            {
                if (DateTime.Now - _printer3LastErrorTime > TimeSpan.FromHours(2))
                {
                    btnSystemSetup.Text = "System Setup●";
                    AppTools.MsgError("Printer 3 may be not turned on or shared.\r\nIf printer has been shared, please restart the system.", string.Empty, 30);
                    _printer3LastErrorTime = DateTime.Now;
                }
            }
        }

        /// <summary>
        /// Writes the downloaded/total counts under the day button. Today with 3 of 8 becomes
        /// "Today's Orders", a line break, and "(3/8)". ByDateTime also adds the selected date as
        /// yyyy-MM-dd. Any other day type leaves both buttons unchanged.
        /// </summary>
        private void UpdateButtonText(OrderDayTypes orderDayType, int downloadCount, int totalCount)
        {
            string records = "(" + downloadCount.ToString() + "/" + totalCount.ToString() + ")";
            switch (orderDayType)
            {
                case OrderDayTypes.Today:
                    btnTodayOrders.Text = "Today's Orders" + Environment.NewLine + records;
                    break;
                case OrderDayTypes.ByDateTime:
                    btnOneDay.Text = "Specific Day" + Environment.NewLine + "(" + _selectedDateTime.ToString("yyyy-MM-dd") + ")" + records;
                    break;
            }
        }

        /// <summary>
        /// Shows checked rows over all grid rows, for example "2/8". Downloaded rows hold DBNull in
        /// Selected, so they never count as checked.
        /// </summary>
        private void GetOrderRecordCountInfo()
        {
            DataView dv = dgvMain.DataSource as DataView;
            if (dv != null)
            {
                lblRecordCount.Text = dv.Table.Select("Selected=True").Length.ToString() + "/" + dgvMain.Rows.Count.ToString();
            }
            else
            {
                lblRecordCount.Text = string.Empty;
            }
        }

        /// <summary>
        /// The column map by data property name is captured before rebinding and passed back
        /// afterward. A failed fetch returns false before columns, appearance or printers are
        /// touched.
        /// </summary>
        public bool ShowData()
        {
            Hashtable htColumnsVisible = new Hashtable();
            AppTools.GetDgvAllDataPropertyName(dgvMain, htColumnsVisible);

            #region Appearance
            SetDgvAppearance(dgvMain);
            #endregion

            if (!SetDgvData())
            {
                return false;
            }


            if (dgvMain.DataSource != null)
            {
                AppTools.SetDgvColumnsVisibleByDataPropertyName(dgvMain, htColumnsVisible, true);
            }
            AppTools.SetDataGridViewAppearance(dgvMain);

            VerifyPrinterSetup();
            return true;
        }

        /// <summary>
        /// Runs on the UI thread through BeginInvoke and does nothing while the control is hidden.
        /// It plays the sound, shows the count, stops the sound and reloads, but only when at least
        /// one order was downloaded.
        /// </summary>
        private void RefreshOrder(DownloadOrderSummary summary)
        {
            if (this.Visible)
            {
                if (summary.GetOrderInfoSuccess)
                {
                    if (summary.DownloadOrderCount > 0)
                    {
                        this.WebOrderPlaySound.BeginPlay();
                        AppTools.MsgInfo(summary.DownloadOrderCount.ToString() + " new Order(s) received!", string.Empty, 5);
                        this.WebOrderPlaySound.Stop();
                        this.ShowData();
                    }
                }
                else
                {
                    AppTools.MsgError("Failed to connect to remote server. Please try again manually by pressing F5.", string.Empty, 5);
                }
            }
        }

        /// <summary>
        /// Reloads only when the sender's address differs from the first address DNS lists for this
        /// host. A notice from that address is ignored.
        /// </summary>
        private void ReceiveFinishDownloadWebOrder(IPEndPoint ipEndPoint, int stationID)
        {
            if (ipEndPoint.Address.ToString() != Dns.GetHostEntry(Dns.GetHostName()).AddressList[0].ToString())
            {
                this.ShowData();
            }
        }

        /// <summary>
        /// Collects the OrderID of every row whose Selected value parses as true. Downloaded rows
        /// show an empty string there and are skipped before the parse.
        /// </summary>
        private DataTable GetSelectedOrderID()
        {
            DataTable dt = new DataTable("OrderID");
            dt.Columns.Add("OrderID");
            foreach (DataGridViewRow dr in dgvMain.Rows)
            {
                if (dr.Cells["Selected"].Value.ToString() != string.Empty)
                {
                    if (bool.Parse(dr.Cells["Selected"].Value.ToString()))
                    {
                        DataRow drID = dt.NewRow();
                        drID["OrderID"] = dr.Cells["OrderID"].Value.ToString();
                        dt.Rows.Add(drID);
                    }
                }
            }

            return dt;
        }

        /// <summary>
        /// Works on the selected row. Printer 1 gets one copy, and only when that print succeeds is
        /// the order marked downloaded and the grid reloaded. If printer 2 or 3 is named, the user
        /// is then asked whether to print one copy on each, whether or not printer 1 succeeded.
        /// </summary>
        private void DownloadSelectedOrder()
        {
            if (dgvMain.SelectedRows.Count <= 0) return;

            FormLoading.ShowSplash("Downloading order...");

            int orderID = int.Parse(dgvMain.SelectedRows[0].Cells["OrderID"].Value.ToString());
            string orderShortGUID = dgvMain.SelectedRows[0].Cells["OrderGUID"].Value.ToString();

            PreviewOrderInfo orderInfo = new PreviewOrderInfo(WebOrderConfigData, orderID, orderShortGUID);
            if (orderInfo.GetAllInfo())
            {
                if (orderInfo.Print(1))
                {
                    BMApiClient bmApiClient = new BMApiClient(WebOrderConfigData);
                    bmApiClient.SetOrderDownloadStatus(orderID);
                    this.ShowData();
                }
                if (!string.IsNullOrEmpty(WebOrderConfigData.Printer2Name) || !string.IsNullOrEmpty(WebOrderConfigData.Printer3Name))
                {
                    if (new FormChoice("Do you want to print a receipt copy through POS Printer " + WebOrderConfigData.Printer2Name + " and POS Printer " + WebOrderConfigData.Printer3Name + "？", "Reprint Confirmation").ShowDialog() == DialogResult.Yes)
                    {
                        orderInfo.Print2(1);
                        orderInfo.Print3(1);
                    }
                }
            }

            FormLoading.Fadeout();
        }

        /// <summary>
        /// RunWorkerAsync throws if the worker is already running, so this must be called only
        /// once. RunWorkerCompleted keeps the loop going after that.
        /// </summary>
        public void BeginDownloadOrder()
        {
            bwWebOrder.RunWorkerAsync();
        }

        /// <summary>
        /// With sleep true the worker waits for the lock and then sleeps for the query frequency in
        /// seconds (60 gives 60000 ms). With sleep false the timer skips the pass whenever the lock
        /// is held.
        /// </summary>
        private void DoOrderJob(bool sleep)
        {
            // The timer's pass on the UI thread does not wait for the worker's, whose Invoke needs
            // that thread; the worker sleeps after it lets the lock go.
            if (System.Threading.Monitor.TryEnter(_lock, sleep ? System.Threading.Timeout.Infinite : 0))
            {
                try
                {
                    DoOrderJobNoLock();
                }
                finally
                {
                    System.Threading.Monitor.Exit(_lock);
                }
            }

            if (sleep)
            {
                System.Threading.Thread.Sleep(WebOrderConfigData.GetWebOrderQueryFrequency() * 1000);
            }
        }

        /// <summary>
        /// Runs one pass when a store is configured. When an IP is set, NeedDownloadOrder decides
        /// whether this station downloads. The request is tried twice per URL as in SetDgvData. Any
        /// exception is logged and leaves _orderJobLastQueryTime unchanged.
        /// </summary>
        private void DoOrderJobNoLock()
        {
            try
            {
                if (WebOrderConfigData.WebOrderConfigID != -1)
                {
                    bool thisIsMainWorkStation = true;
                    if (WebOrderConfigData.IP != null)
                    {
                        NeedDownloadOrder needDownloadOrder = new NeedDownloadOrder(WebOrderConfigData.BusinessEntityID);
                        thisIsMainWorkStation = needDownloadOrder.CheckNeedDownloadOrder(WebOrderConfigData);
                    }

                    if (thisIsMainWorkStation)
                    {
                        int count = 2;
                        for (int i = 0; i < WebOrderConfigInfo.WebsiteUrlList.Length * count; i++)
                        {
                            List<OrderApiResponseInfo> listOrders;
                            BMApiClient bmApiClient = new BMApiClient(WebOrderConfigData);
                            // Only pending orders are requested. A failed request falls through to
                            // the URL switch and the next attempt.
                            if (bmApiClient.GetTodayOrderList(-1, OrderDownloadStatusTypes.NeedDownload, out listOrders))
                            {
                                foreach (OrderApiResponseInfo order in listOrders)
                                {
                                    int orderGUID = order.OrderID;
                                    string orderShortUUID = order.OrderGUID;
                                    PreviewOrderInfo orderInfo = new PreviewOrderInfo(WebOrderConfigData, orderGUID, orderShortUUID);
                                    if (orderInfo.GetAllInfo())
                                    {
                                        // Marks an order downloaded only when its printer 1 print
                                        // succeeds, and only then prints on printers 2 and 3, so
                                        // an order whose first print fails is fetched again on the
                                        // next pass without copies piling up there.
                                        if (orderInfo.Print(WebOrderConfigData.Print1Copies))
                                        {
                                            bmApiClient.SetOrderDownloadStatus(orderGUID);
                                            orderInfo.Print2(WebOrderConfigData.Print2Copies);
                                            orderInfo.Print3(WebOrderConfigData.Print3Copies);
                                        }
                                    }
                                }

                                // An empty list ends the pass quietly. Otherwise the message
                                // reports every fetched order, including ones whose print failed.
                                if (listOrders.Count <= 0)
                                {
                                    break;
                                }
                                try
                                {
                                    // Sound and grid reload go through Invoke because this usually
                                    // runs on the worker thread. From the timer it is already on
                                    // the UI thread, where Invoke runs the delegate directly.
                                    base.Invoke(new EventHandler((delegate
                                    {
                                        this.WebOrderPlaySound.BeginPlay();
                                    })));

                                    AppTools.MsgInfo(listOrders.Count.ToString() + " order(s) downloaded.", string.Empty, 5);

                                    base.Invoke(new EventHandler((delegate
                                    {
                                        this.WebOrderPlaySound.Stop();
                                    })));

                                    base.Invoke(new EventHandler((delegate
                                    {
                                        this.ShowData();
                                    })));
                                    break;
                                }
                                catch
                                {
                                    break;
                                }

                            }
                            if (i % count == count - 1)
                            {
                                WebOrderConfigInfo.TryNextWebsiteUrl();
                            }

                            // The message appears only after the last attempt, which is reached
                            // only when every request has failed.
                            if(i == WebOrderConfigInfo.WebsiteUrlList.Length * count - 1)
                            {
                                AppTools.MsgInfo("Failed to connect to remote server. Please try again manually by pressing F5.", string.Empty, 5);
                            }
                        }
                    }
                }

                // Also updated when nothing was configured or this is not the main station, which
                // postpones the timer's fallback.
                _orderJobLastQueryTime = DateTime.Now;
            }
            catch (Exception ex)
            {
                AppTools.WriteLog(ex, "RestartOrderJob");
            }
        }

        #endregion

        #region Envent Part

        private void OrderCtrl_Load(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// After binding, the first row is current, so Up is disabled and Down depends on there
        /// being more than one row. Both image cells in a row are enabled only while its Download
        /// text is not empty.
        /// </summary>
        private void dgvMain_DataBindingComplete(object sender, DataGridViewBindingCompleteEventArgs e)
        {
            btnUp.Enabled = false;
            if (dgvMain.Rows.Count > 1)
            {
                btnDown.Enabled = true;
            }
            else
            {
                btnDown.Enabled = false;
            }

            if (dgvMain.DataSource != null)
            {
                for (int i = 0; i < dgvMain.Rows.Count; i++)
                {
                    DataGridViewImageButtonCell cellDownload = dgvMain.Rows[i].Cells["Download"] as DataGridViewImageButtonCell;
                    DataGridViewImageButtonCell cellReceipt = dgvMain.Rows[i].Cells["Confirm"] as DataGridViewImageButtonCell;
                    cellDownload.Enabled = dgvMain.Rows[i].Cells["Download"].Value.ToString() != string.Empty;
                    cellReceipt.Enabled = cellDownload.Enabled;
                }
            }
        }

        private void dgvMain_SelectionChanged(object sender, EventArgs e)
        {
            SetBtnStatus();
        }

        /// <summary>
        /// Uses the hidden Address column, which keeps the formatted address even when the visible
        /// one is empty.
        /// </summary>
        private void btnSeeMap_Click(object sender, EventArgs e)
        {
            if (dgvMain.SelectedRows.Count > 0)
            {
                string address = dgvMain.SelectedRows[0].Cells["Address"].Value.ToString();
                FormShowGoogleMap formShowGoogleMap = new FormShowGoogleMap(WebOrderConfigData, address);
                formShowGoogleMap.ShowDialog();
            }
        }

        /// <summary>
        /// Moves the selection up one row. Down has no bounds check and depends on SetBtnStatus
        /// disabling it on the last row.
        /// </summary>
        private void btnUp_Click(object sender, EventArgs e)
        {
            if (dgvMain.SelectedRows.Count > 0)
            {
                if (dgvMain.SelectedRows[0].Index > 0)
                {
                    AppTools.SelectDgvRow(dgvMain, dgvMain.SelectedRows[0].Index - 1);
                }
            }
        }

        private void btnDown_Click(object sender, EventArgs e)
        {
            if (dgvMain.SelectedRows.Count > 0)
            {
                AppTools.SelectDgvRow(dgvMain, dgvMain.SelectedRows[0].Index + 1);
            }
        }

        /// <summary>
        /// Inside FormMain this exits the application. In any other host it closes only the
        /// containing form.
        /// </summary>
        private void btnClose_Click(object sender, EventArgs e)
        {
            Form fm = this.FindForm();
            if (fm is FormMain)
            {
                (fm as FormMain).ExitApp();
            }
            else
            {
                fm.Close();
            }
        }

        /// <summary>
        /// Header clicks have RowIndex -1 and are ignored. A Selected cell flips between True and
        /// False unless it is empty. A Download cell with text downloads the selected row. A
        /// Confirm cell marks a pending order downloaded without printing, then reloads.
        /// </summary>
        private void dgvMain_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex > -1)
            {
                if (e.ColumnIndex == this.Selected.Index)
                {
                    string cellValue = dgvMain.Rows[e.RowIndex].Cells[e.ColumnIndex].Value.ToString();
                    if (cellValue != string.Empty)
                    {
                        dgvMain.Rows[e.RowIndex].Cells[e.ColumnIndex].Value = Convert.ToBoolean(!Convert.ToBoolean(cellValue));
                    }
                }
                else if (e.ColumnIndex == dgvMain.Columns["Download"].Index)
                {
                    if (dgvMain.Rows[e.RowIndex].Cells[e.ColumnIndex].Value.ToString() != string.Empty)
                    {
                        DownloadSelectedOrder();
                    }
                }
                else if (e.ColumnIndex == dgvMain.Columns["Confirm"].Index)
                {
                    if (!bool.Parse(dgvMain.SelectedRows[0].Cells["IsDownloaded"].Value.ToString()))
                    {
                        FormLoading.ShowSplash();
                        int orderGUID = int.Parse(dgvMain.SelectedRows[0].Cells["OrderID"].Value.ToString());
                        BMApiClient bmApiClient = new BMApiClient(WebOrderConfigData);
                        string message = string.Empty;
                        if (bmApiClient.SetOrderDownloadStatus(orderGUID))
                        {
                            message = "Done.";
                        }
                        else
                        {
                            message = "Error.";
                        }
                        AppTools.MsgInfo(message, string.Empty, 3);
                        ShowData();
                        FormLoading.Fadeout();
                    }
                }
            }
        }

        /// <summary>
        /// Both image columns are cast as DataGridViewButtonCell. Rows whose Selected value shows
        /// as empty (downloaded rows) draw both cells flat, and pending rows draw them in standard
        /// style.
        /// </summary>
        private void dgvMain_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            if (e.ColumnIndex == dgvMain.Columns["Download"].Index || e.ColumnIndex == dgvMain.Columns["Confirm"].Index)
            {
                DataGridViewCell cellSelected = dgvMain.Rows[e.RowIndex].Cells["Selected"];
                DataGridViewButtonCell cellDownload = dgvMain.Rows[e.RowIndex].Cells["Download"] as DataGridViewButtonCell;
                DataGridViewButtonCell cellReceipt = dgvMain.Rows[e.RowIndex].Cells["Confirm"] as DataGridViewButtonCell;
                cellDownload.Style.BackColor = Color.White;
                if (cellSelected.Value != null && cellSelected.Value.ToString() == string.Empty)
                {
                    cellDownload.FlatStyle = FlatStyle.Flat;
                }
                else
                {
                    cellDownload.FlatStyle = FlatStyle.Standard;
                }

                cellReceipt.FlatStyle = cellDownload.FlatStyle;
            }
        }

        /// <summary>
        /// Shared by Today's Orders and Specific Day. Cancelling the date dialog returns before any
        /// state or highlighting changes.
        /// </summary>
        private void btnTodayOrders_Click(object sender, EventArgs e)
        {
            Button btnSender = sender as Button;
            if (btnSender.Equals(btnOneDay)) //选择日期
            {
                FormSelectReportDate fsrd = new FormSelectReportDate(_selectedDateTime.Date.ToString("yyyy-MM-dd"));
                if (fsrd.ShowDialog() == DialogResult.OK)
                {
                    // The dialog hands back the date as a string, which is parsed here.
                    _selectedDateTime = DateTime.Parse(fsrd.SelectedDateTime);
                }
                else
                {
                    return;
                }
            }

            AppTools.SetBtnAppearance(btnTodayOrders, false);
            AppTools.SetBtnAppearance(btnOneDay, false);
            if (btnSender.Equals(btnTodayOrders))
            {
                _orderDayType = OrderDayTypes.Today;
            }
            else if (btnSender.Equals(btnOneDay))
            {
                _orderDayType = OrderDayTypes.ByDateTime;
            }

            AppTools.SetBtnAppearance(btnSender, true);
            // While hidden, only the mode changes, and it takes effect on the next ShowData.
            if (this.Visible)
            {
                ShowData();
            }
        }

        /// <summary>
        /// Shared by the three status-filter buttons. It un-highlights all three, records the new
        /// filter, then highlights the one clicked.
        /// </summary>
        private void btnAllOrders_Click(object sender, EventArgs e)
        {
            AppTools.SetBtnAppearance(btnAllOrders, false);
            AppTools.SetBtnAppearance(btnNeedDownload, false);
            AppTools.SetBtnAppearance(btnDownloaded, false);
            Button btnSender = sender as Button;
            if (btnSender.Equals(btnAllOrders))
            {
                _orderDownloadStatusType = OrderDownloadStatusTypes.All;
            }
            else if (btnSender.Equals(btnNeedDownload))
            {
                _orderDownloadStatusType = OrderDownloadStatusTypes.NeedDownload;
            }
            else if (btnSender.Equals(btnDownloaded))
            {
                _orderDownloadStatusType = OrderDownloadStatusTypes.Downloaded;
            }
            
            AppTools.SetBtnAppearance(btnSender, true);
            if (this.Visible)
            {
                ShowData();
            }
        }

        /// <summary>
        /// Copies the check state to every pending row. Downloaded rows, whose Selected value is
        /// empty, are left alone.
        /// </summary>
        private void chkSelectAll_CheckedChanged(object sender, EventArgs e)
        {
            {
                foreach (DataGridViewRow dr in dgvMain.Rows)
                {
                    DataGridViewCell cell = dr.Cells["Selected"];
                    if (cell.Value.ToString().Trim() != string.Empty)
                    {
                        cell.Value = chkSelectAll.Checked;
                    }
                }
            }
        }

        /// <summary>
        /// Keeps lblRecordCount current whenever a Selected value changes.
        /// </summary>
        private void dgvMain_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            if (dgvMain.Columns[e.ColumnIndex].Name == this.Selected.Name)
            {
                GetOrderRecordCountInfo();
            }
        }

        

        private void btnGoToWebSite_Click(object sender, EventArgs e)
        {
            FormWebSite startMenu = new FormWebSite(WebOrderConfigData);
            startMenu.ShowDialog();

        }

        /// <summary>
        /// Double-clicking a data cell acts like Details, but only while that button is enabled.
        /// </summary>
        private void dgvMain_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex > -1 && e.ColumnIndex > -1 && btnDetails.Enabled)
            {
                btnDetails.PerformClick();
            }
        }

        private void btnUpdate_Click(object sender, EventArgs e)
        {
            ShowData();
        }

        private void tsmiStoreSetup_Click(object sender, EventArgs e)
        {
            FormStoreSetup fmStoreSetup = new FormStoreSetup(WebOrderConfigData);
            fmStoreSetup.ShowDialog();
        }

        /// <summary>
        /// Reprint uses the same path as a first download: it prints again and calls
        /// SetOrderDownloadStatus again if printer 1 succeeds.
        /// </summary>
        private void btnRedownload_Click(object sender, EventArgs e)
        {
            DownloadSelectedOrder();
        }

        /// <summary>
        /// The splash is faded before the modal details dialog opens and again after it closes. The
        /// grid reloads only when the dialog sets NeedReloadOrder, and the form is disposed either
        /// way.
        /// </summary>
        private void btnDetails_Click(object sender, EventArgs e)
        {
            if (dgvMain.SelectedRows.Count > 0)
            {
                int orderGUID = int.Parse(dgvMain.SelectedRows[0].Cells["OrderID"].Value.ToString());
                string orderID = dgvMain.SelectedRows[0].Cells["OrderGUID"].Value.ToString();
                bool isDownloaded = bool.Parse(dgvMain.SelectedRows[0].Cells["IsDownloaded"].Value.ToString());

                FormLoading.ShowSplash("Loading details...");
                FormOrderDetails formOrderDetails = new FormOrderDetails(WebOrderConfigData, orderGUID, orderID, isDownloaded);
                if (formOrderDetails.GetAllInfo())
                {
                    formOrderDetails.Owner = this.FindForm();
                    FormLoading.Fadeout();
                    formOrderDetails.ShowDialog();
                    if (formOrderDetails.NeedReloadOrder)
                    {
                        ShowData();
                    }
                }
                formOrderDetails.Dispose();
                FormLoading.Fadeout();
            }
        }

        /// <summary>
        /// Each run does one pass and then sleeps, all on the worker thread.
        /// </summary>
        private void bwWebOrder_DoWork(object sender, DoWorkEventArgs e)
        {
            DoOrderJob(true);
        }

        /// <summary>
        /// Restarting here turns the worker into an endless poll: pass, sleep, then repeat.
        /// </summary>
        private void bwWebOrder_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            bwWebOrder.RunWorkerAsync();
        }

        /// <summary>
        /// After a successful edit the printers are checked again. After a delete the parent
        /// control is disposed.
        /// </summary>
        private void btnSystemSetup_Click(object sender, EventArgs e)
        {
            FormStoreSetup formStoreSetup = new FormStoreSetup(WebOrderConfigData);
            formStoreSetup.ShowDialog();
            switch (formStoreSetup.Result)
            {
                case FormStoreSetup.Results.EditSuccess:
                    VerifyPrinterSetup();
                    break;
                case FormStoreSetup.Results.DeleteSuccess:
                    this.Parent.Dispose();
                    break;
            }
        }

        /// <summary>
        /// Ticks every 60 s. It runs a pass only when none has finished for more than frequency
        /// plus 50 seconds; with a 60 s frequency that is 110 s. It never waits on the worker.
        /// </summary>
        private void timerMain_Tick(object sender, EventArgs e)
        {
            TimeSpan difference = DateTime.Now.Subtract(_orderJobLastQueryTime);
            if (difference.TotalSeconds > WebOrderConfigData.GetWebOrderQueryFrequency() + 50)
            {
                DoOrderJob(false);
            }
        }

        /// <summary>
        /// Example: a frequency of 60 with 45 s elapsed gives 15. An overdue pass shows a negative
        /// number.
        /// </summary>
        private void lblRecordCount_DoubleClick(object sender, EventArgs e)
        {
            TimeSpan difference = DateTime.Now.Subtract(_orderJobLastQueryTime);
            int countdown = WebOrderConfigData.GetWebOrderQueryFrequency() - (int)difference.TotalSeconds;

            AppTools.MsgInfo(string.Format("System will check new order {0} seconds later.", countdown), "Debugging Data", 1);
        }

        private void btnRefresh_Click(object sender, EventArgs e)
        {
            ShowData();
        }

        #endregion

        #region Designer Part

        /// <summary>
        /// Holds timerMain, which Dispose releases with the container.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Disposes the component container, then the base control.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the layout and wires every event. Selected is a three-state column whose values
        /// are the strings "True", "False" and "", which the string checks in the handlers rely on.
        /// timerMain starts enabled with a 60000 ms interval.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle6 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle7 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle8 = new System.Windows.Forms.DataGridViewCellStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(OrderCtrl));
            this.pnlFrame = new System.Windows.Forms.Panel();
            this.pnlOrders = new System.Windows.Forms.Panel();
            this.btnRefresh = new System.Windows.Forms.Button();
            this.dgvMain = new System.Windows.Forms.DataGridView();
            this.Selected = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.OrderGUID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.City = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.OrderID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.OrderInfo = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.OrderTypeName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.OrderRequestTime = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.FirstName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.PhoneInfo = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.CustomerAddress = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Address = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.StoreName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.IsDownloaded = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.pnlFrameCtrl = new System.Windows.Forms.Panel();
            this.gbSummary = new System.Windows.Forms.GroupBox();
            this.lblCash = new System.Windows.Forms.Label();
            this.lblPrepaidCC = new System.Windows.Forms.Label();
            this.lblTotal = new System.Windows.Forms.Label();
            this.btnDetails = new System.Windows.Forms.Button();
            this.chkSelectAll = new System.Windows.Forms.CheckBox();
            this.btnReprint = new System.Windows.Forms.Button();
            this.btnSeeMap = new System.Windows.Forms.Button();
            this.btnClose = new System.Windows.Forms.Button();
            this.lblRecordCount = new System.Windows.Forms.Label();
            this.btnDown = new System.Windows.Forms.Button();
            this.btnUp = new System.Windows.Forms.Button();
            this.btnDownload = new System.Windows.Forms.Button();
            this.pnlTopCtrl = new System.Windows.Forms.Panel();
            this.btnSystemSetup = new System.Windows.Forms.Button();
            this.btnUpdate = new System.Windows.Forms.Button();
            this.btnGoToWebSite = new System.Windows.Forms.Button();
            this.btnDownloaded = new System.Windows.Forms.Button();
            this.btnAllOrders = new System.Windows.Forms.Button();
            this.btnNeedDownload = new System.Windows.Forms.Button();
            this.btnOneDay = new System.Windows.Forms.Button();
            this.btnTodayOrders = new System.Windows.Forms.Button();
            this.bwWebOrder = new System.ComponentModel.BackgroundWorker();
            this.timerMain = new System.Windows.Forms.Timer(this.components);
            this.lblDeliveryFee = new System.Windows.Forms.Label();
            this.lblTotalAmountDue = new System.Windows.Forms.Label();
            this.lblPrepaidTips = new System.Windows.Forms.Label();
            this.lblTakeout = new System.Windows.Forms.Label();
            this.lblDelivery = new System.Windows.Forms.Label();
            this.pnlFrame.SuspendLayout();
            this.pnlOrders.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvMain)).BeginInit();
            this.pnlFrameCtrl.SuspendLayout();
            this.gbSummary.SuspendLayout();
            this.pnlTopCtrl.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlFrame
            // 
            this.pnlFrame.Controls.Add(this.pnlOrders);
            this.pnlFrame.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlFrame.Location = new System.Drawing.Point(0, 0);
            this.pnlFrame.Name = "pnlFrame";
            this.pnlFrame.Size = new System.Drawing.Size(1018, 736);
            this.pnlFrame.TabIndex = 3;
            // 
            // pnlOrders
            // 
            this.pnlOrders.Controls.Add(this.btnRefresh);
            this.pnlOrders.Controls.Add(this.dgvMain);
            this.pnlOrders.Controls.Add(this.pnlFrameCtrl);
            this.pnlOrders.Controls.Add(this.pnlTopCtrl);
            this.pnlOrders.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlOrders.Location = new System.Drawing.Point(0, 0);
            this.pnlOrders.Name = "pnlOrders";
            this.pnlOrders.Size = new System.Drawing.Size(1018, 736);
            this.pnlOrders.TabIndex = 0;
            // 
            // btnRefresh
            // 
            this.btnRefresh.BackColor = System.Drawing.Color.White;
            this.btnRefresh.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnRefresh.Font = new System.Drawing.Font("Microsoft Sans Serif", 16.2F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnRefresh.Location = new System.Drawing.Point(74, 176);
            this.btnRefresh.Name = "btnRefresh";
            this.btnRefresh.Size = new System.Drawing.Size(551, 207);
            this.btnRefresh.TabIndex = 8;
            this.btnRefresh.Text = "Refresh";
            this.btnRefresh.UseVisualStyleBackColor = false;
            this.btnRefresh.Visible = false;
            this.btnRefresh.Click += new System.EventHandler(this.btnRefresh_Click);
            // 
            // dgvMain
            // 
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvMain.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.dgvMain.ColumnHeadersHeight = 29;
            this.dgvMain.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.dgvMain.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Selected,
            this.OrderGUID,
            this.City,
            this.OrderID,
            this.OrderInfo,
            this.OrderTypeName,
            this.OrderRequestTime,
            this.FirstName,
            this.PhoneInfo,
            this.CustomerAddress,
            this.Address,
            this.StoreName,
            this.IsDownloaded});
            this.dgvMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvMain.Location = new System.Drawing.Point(0, 69);
            this.dgvMain.Name = "dgvMain";
            this.dgvMain.RowHeadersWidth = 40;
            this.dgvMain.RowTemplate.Height = 50;
            this.dgvMain.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.dgvMain.Size = new System.Drawing.Size(1018, 587);
            this.dgvMain.TabIndex = 6;
            this.dgvMain.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvMain_CellClick);
            this.dgvMain.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvMain_CellDoubleClick);
            this.dgvMain.CellFormatting += new System.Windows.Forms.DataGridViewCellFormattingEventHandler(this.dgvMain_CellFormatting);
            this.dgvMain.CellValueChanged += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvMain_CellValueChanged);
            this.dgvMain.DataBindingComplete += new System.Windows.Forms.DataGridViewBindingCompleteEventHandler(this.dgvMain_DataBindingComplete);
            this.dgvMain.SelectionChanged += new System.EventHandler(this.dgvMain_SelectionChanged);
            // 
            // Selected
            // 
            this.Selected.DataPropertyName = "Selected";
            this.Selected.FalseValue = "False";
            this.Selected.HeaderText = "Download";
            this.Selected.IndeterminateValue = "";
            this.Selected.MinimumWidth = 6;
            this.Selected.Name = "Selected";
            this.Selected.ThreeState = true;
            this.Selected.TrueValue = "True";
            this.Selected.Visible = false;
            this.Selected.Width = 80;
            // 
            // OrderGUID
            // 
            this.OrderGUID.DataPropertyName = "OrderGUID";
            this.OrderGUID.HeaderText = "OrderGUID";
            this.OrderGUID.MinimumWidth = 6;
            this.OrderGUID.Name = "OrderGUID";
            this.OrderGUID.Visible = false;
            this.OrderGUID.Width = 125;
            // 
            // City
            // 
            this.City.DataPropertyName = "City";
            this.City.HeaderText = "City";
            this.City.MinimumWidth = 6;
            this.City.Name = "City";
            this.City.Visible = false;
            this.City.Width = 125;
            // 
            // OrderID
            // 
            this.OrderID.DataPropertyName = "OrderID";
            this.OrderID.HeaderText = "OrderID";
            this.OrderID.MinimumWidth = 6;
            this.OrderID.Name = "OrderID";
            this.OrderID.Visible = false;
            this.OrderID.Width = 125;
            // 
            // OrderInfo
            // 
            this.OrderInfo.DataPropertyName = "OrderInfo";
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.OrderInfo.DefaultCellStyle = dataGridViewCellStyle2;
            this.OrderInfo.HeaderText = "Order";
            this.OrderInfo.MinimumWidth = 6;
            this.OrderInfo.Name = "OrderInfo";
            this.OrderInfo.Width = 75;
            // 
            // OrderTypeName
            // 
            this.OrderTypeName.DataPropertyName = "OrderTypeName";
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            this.OrderTypeName.DefaultCellStyle = dataGridViewCellStyle3;
            this.OrderTypeName.HeaderText = "Type";
            this.OrderTypeName.MinimumWidth = 6;
            this.OrderTypeName.Name = "OrderTypeName";
            this.OrderTypeName.Width = 60;
            // 
            // OrderRequestTime
            // 
            this.OrderRequestTime.DataPropertyName = "OrderRequestTime";
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle4.Format = "MM/dd HH:mm";
            dataGridViewCellStyle4.NullValue = null;
            this.OrderRequestTime.DefaultCellStyle = dataGridViewCellStyle4;
            this.OrderRequestTime.HeaderText = "Time";
            this.OrderRequestTime.MinimumWidth = 6;
            this.OrderRequestTime.Name = "OrderRequestTime";
            this.OrderRequestTime.ReadOnly = true;
            this.OrderRequestTime.Width = 125;
            // 
            // FirstName
            // 
            this.FirstName.DataPropertyName = "FirstName";
            dataGridViewCellStyle5.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            this.FirstName.DefaultCellStyle = dataGridViewCellStyle5;
            this.FirstName.HeaderText = "Name";
            this.FirstName.MinimumWidth = 6;
            this.FirstName.Name = "FirstName";
            this.FirstName.ReadOnly = true;
            this.FirstName.Width = 80;
            // 
            // PhoneInfo
            // 
            this.PhoneInfo.DataPropertyName = "PhoneInfo";
            dataGridViewCellStyle6.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            this.PhoneInfo.DefaultCellStyle = dataGridViewCellStyle6;
            this.PhoneInfo.HeaderText = "Phone";
            this.PhoneInfo.MinimumWidth = 6;
            this.PhoneInfo.Name = "PhoneInfo";
            this.PhoneInfo.Width = 95;
            // 
            // CustomerAddress
            // 
            this.CustomerAddress.DataPropertyName = "CustomerAddress";
            dataGridViewCellStyle7.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            this.CustomerAddress.DefaultCellStyle = dataGridViewCellStyle7;
            this.CustomerAddress.HeaderText = "Address";
            this.CustomerAddress.MinimumWidth = 6;
            this.CustomerAddress.Name = "CustomerAddress";
            this.CustomerAddress.ReadOnly = true;
            this.CustomerAddress.Width = 380;
            // 
            // Address
            // 
            this.Address.DataPropertyName = "Address";
            this.Address.HeaderText = "Address";
            this.Address.MinimumWidth = 6;
            this.Address.Name = "Address";
            this.Address.Visible = false;
            this.Address.Width = 125;
            // 
            // StoreName
            // 
            this.StoreName.DataPropertyName = "StoreName";
            dataGridViewCellStyle8.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            this.StoreName.DefaultCellStyle = dataGridViewCellStyle8;
            this.StoreName.HeaderText = "Store";
            this.StoreName.MinimumWidth = 6;
            this.StoreName.Name = "StoreName";
            this.StoreName.Visible = false;
            this.StoreName.Width = 70;
            // 
            // IsDownloaded
            // 
            this.IsDownloaded.DataPropertyName = "IsDownloaded";
            this.IsDownloaded.HeaderText = "IsDownloaded";
            this.IsDownloaded.MinimumWidth = 6;
            this.IsDownloaded.Name = "IsDownloaded";
            this.IsDownloaded.Visible = false;
            this.IsDownloaded.Width = 125;
            // 
            // pnlFrameCtrl
            // 
            this.pnlFrameCtrl.Controls.Add(this.btnDetails);
            this.pnlFrameCtrl.Controls.Add(this.btnReprint);
            this.pnlFrameCtrl.Controls.Add(this.btnSeeMap);
            this.pnlFrameCtrl.Controls.Add(this.btnClose);
            this.pnlFrameCtrl.Controls.Add(this.btnDown);
            this.pnlFrameCtrl.Controls.Add(this.btnUp);
            this.pnlFrameCtrl.Controls.Add(this.btnDownload);
            this.pnlFrameCtrl.Controls.Add(this.gbSummary);
            this.pnlFrameCtrl.Controls.Add(this.chkSelectAll);
            this.pnlFrameCtrl.Controls.Add(this.lblRecordCount);
            this.pnlFrameCtrl.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnlFrameCtrl.Location = new System.Drawing.Point(0, 656);
            this.pnlFrameCtrl.Name = "pnlFrameCtrl";
            this.pnlFrameCtrl.Size = new System.Drawing.Size(1018, 80);
            this.pnlFrameCtrl.TabIndex = 1;
            // 
            // gbSummary
            // 
            this.gbSummary.Controls.Add(this.lblDelivery);
            this.gbSummary.Controls.Add(this.lblTakeout);
            this.gbSummary.Controls.Add(this.lblPrepaidTips);
            this.gbSummary.Controls.Add(this.lblDeliveryFee);
            this.gbSummary.Controls.Add(this.lblTotalAmountDue);
            this.gbSummary.Controls.Add(this.lblCash);
            this.gbSummary.Controls.Add(this.lblPrepaidCC);
            this.gbSummary.Controls.Add(this.lblTotal);
            this.gbSummary.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            this.gbSummary.Location = new System.Drawing.Point(202, 6);
            this.gbSummary.Name = "gbSummary";
            this.gbSummary.Size = new System.Drawing.Size(354, 62);
            this.gbSummary.TabIndex = 17;
            this.gbSummary.TabStop = false;
            // 
            // lblCash
            // 
            this.lblCash.AutoSize = true;
            this.lblCash.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblCash.Location = new System.Drawing.Point(91, 27);
            this.lblCash.Name = "lblCash";
            this.lblCash.Size = new System.Drawing.Size(104, 15);
            this.lblCash.TabIndex = 2;
            this.lblCash.Text = "Cash:";
            // 
            // lblPrepaidCC
            // 
            this.lblPrepaidCC.AutoSize = true;
            this.lblPrepaidCC.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblPrepaidCC.Location = new System.Drawing.Point(97, 13);
            this.lblPrepaidCC.Name = "lblPrepaidCC";
            this.lblPrepaidCC.Size = new System.Drawing.Size(98, 15);
            this.lblPrepaidCC.TabIndex = 1;
            this.lblPrepaidCC.Text = "Prepaid CC:";
            // 
            // lblTotal
            // 
            this.lblTotal.AutoSize = true;
            this.lblTotal.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTotal.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblTotal.Location = new System.Drawing.Point(6, 12);
            this.lblTotal.Name = "lblTotal";
            this.lblTotal.Size = new System.Drawing.Size(61, 15);
            this.lblTotal.TabIndex = 0;
            this.lblTotal.Text = "Total:";
            // 
            // btnDetails
            // 
            this.btnDetails.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnDetails.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnDetails.Image = ((System.Drawing.Image)(resources.GetObject("btnDetails.Image")));
            this.btnDetails.Location = new System.Drawing.Point(746, 12);
            this.btnDetails.Name = "btnDetails";
            this.btnDetails.Size = new System.Drawing.Size(90, 56);
            this.btnDetails.TabIndex = 16;
            this.btnDetails.Text = "Details";
            this.btnDetails.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.btnDetails.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.btnDetails.UseVisualStyleBackColor = true;
            this.btnDetails.Click += new System.EventHandler(this.btnDetails_Click);
            // 
            // chkSelectAll
            // 
            this.chkSelectAll.AutoSize = true;
            this.chkSelectAll.Font = new System.Drawing.Font("Microsoft Sans Serif", 15F, System.Drawing.FontStyle.Bold);
            this.chkSelectAll.Location = new System.Drawing.Point(215, 6);
            this.chkSelectAll.Name = "chkSelectAll";
            this.chkSelectAll.Size = new System.Drawing.Size(87, 28);
            this.chkSelectAll.TabIndex = 14;
            this.chkSelectAll.Text = "Select All";
            this.chkSelectAll.UseVisualStyleBackColor = true;
            this.chkSelectAll.Visible = false;
            this.chkSelectAll.CheckedChanged += new System.EventHandler(this.chkSelectAll_CheckedChanged);
            // 
            // btnReprint
            // 
            this.btnReprint.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnReprint.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnReprint.Image = ((System.Drawing.Image)(resources.GetObject("btnReprint.Image")));
            this.btnReprint.Location = new System.Drawing.Point(654, 12);
            this.btnReprint.Name = "btnReprint";
            this.btnReprint.Size = new System.Drawing.Size(90, 56);
            this.btnReprint.TabIndex = 12;
            this.btnReprint.Text = "Reprint";
            this.btnReprint.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.btnReprint.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.btnReprint.UseVisualStyleBackColor = true;
            this.btnReprint.Click += new System.EventHandler(this.btnRedownload_Click);
            // 
            // btnSeeMap
            // 
            this.btnSeeMap.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnSeeMap.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnSeeMap.Image = ((System.Drawing.Image)(resources.GetObject("btnSeeMap.Image")));
            this.btnSeeMap.Location = new System.Drawing.Point(562, 12);
            this.btnSeeMap.Name = "btnSeeMap";
            this.btnSeeMap.Size = new System.Drawing.Size(90, 56);
            this.btnSeeMap.TabIndex = 2;
            this.btnSeeMap.Text = "See Map";
            this.btnSeeMap.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.btnSeeMap.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.btnSeeMap.UseVisualStyleBackColor = true;
            this.btnSeeMap.Click += new System.EventHandler(this.btnSeeMap_Click);
            // 
            // btnClose
            // 
            this.btnClose.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnClose.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnClose.Image = ((System.Drawing.Image)(resources.GetObject("btnClose.Image")));
            this.btnClose.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnClose.Location = new System.Drawing.Point(838, 12);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(171, 56);
            this.btnClose.TabIndex = 3;
            this.btnClose.Text = "Close";
            this.btnClose.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnClose.UseVisualStyleBackColor = true;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // lblRecordCount
            // 
            this.lblRecordCount.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblRecordCount.Font = new System.Drawing.Font("Microsoft Sans Serif", 15F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblRecordCount.Location = new System.Drawing.Point(202, 29);
            this.lblRecordCount.Name = "lblRecordCount";
            this.lblRecordCount.Size = new System.Drawing.Size(90, 23);
            this.lblRecordCount.TabIndex = 11;
            this.lblRecordCount.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblRecordCount.DoubleClick += new System.EventHandler(this.lblRecordCount_DoubleClick);
            // 
            // btnDown
            // 
            this.btnDown.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnDown.Image = Properties.Resources.down_48;
            this.btnDown.Location = new System.Drawing.Point(106, 12);
            this.btnDown.Name = "btnDown";
            this.btnDown.Size = new System.Drawing.Size(90, 56);
            this.btnDown.TabIndex = 1;
            this.btnDown.UseVisualStyleBackColor = true;
            this.btnDown.Click += new System.EventHandler(this.btnDown_Click);
            // 
            // btnUp
            // 
            this.btnUp.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnUp.Image = Properties.Resources.up_48;
            this.btnUp.Location = new System.Drawing.Point(10, 12);
            this.btnUp.Name = "btnUp";
            this.btnUp.Size = new System.Drawing.Size(90, 56);
            this.btnUp.TabIndex = 0;
            this.btnUp.UseVisualStyleBackColor = true;
            this.btnUp.Click += new System.EventHandler(this.btnUp_Click);
            // 
            // btnDownload
            // 
            this.btnDownload.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnDownload.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnDownload.Location = new System.Drawing.Point(562, 12);
            this.btnDownload.Name = "btnDownload";
            this.btnDownload.Size = new System.Drawing.Size(90, 56);
            this.btnDownload.TabIndex = 2;
            this.btnDownload.Text = "Download";
            this.btnDownload.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.btnDownload.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.btnDownload.UseVisualStyleBackColor = true;
            this.btnDownload.Visible = false;
            // 
            // pnlTopCtrl
            // 
            this.pnlTopCtrl.Controls.Add(this.btnSystemSetup);
            this.pnlTopCtrl.Controls.Add(this.btnGoToWebSite);
            this.pnlTopCtrl.Controls.Add(this.btnDownloaded);
            this.pnlTopCtrl.Controls.Add(this.btnAllOrders);
            this.pnlTopCtrl.Controls.Add(this.btnNeedDownload);
            this.pnlTopCtrl.Controls.Add(this.btnOneDay);
            this.pnlTopCtrl.Controls.Add(this.btnTodayOrders);
            this.pnlTopCtrl.Controls.Add(this.btnUpdate);
            this.pnlTopCtrl.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlTopCtrl.Location = new System.Drawing.Point(0, 0);
            this.pnlTopCtrl.Name = "pnlTopCtrl";
            this.pnlTopCtrl.Size = new System.Drawing.Size(1018, 69);
            this.pnlTopCtrl.TabIndex = 7;
            // 
            // btnSystemSetup
            // 
            this.btnSystemSetup.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnSystemSetup.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnSystemSetup.Image = ((System.Drawing.Image)(resources.GetObject("btnSystemSetup.Image")));
            this.btnSystemSetup.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnSystemSetup.Location = new System.Drawing.Point(699, 10);
            this.btnSystemSetup.Name = "btnSystemSetup";
            this.btnSystemSetup.Size = new System.Drawing.Size(137, 49);
            this.btnSystemSetup.TabIndex = 20;
            this.btnSystemSetup.Text = "System Setup";
            this.btnSystemSetup.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnSystemSetup.UseVisualStyleBackColor = true;
            this.btnSystemSetup.Click += new System.EventHandler(this.btnSystemSetup_Click);
            // 
            // btnUpdate
            // 
            this.btnUpdate.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnUpdate.Image = ((System.Drawing.Image)(resources.GetObject("btnUpdate.Image")));
            this.btnUpdate.Location = new System.Drawing.Point(298, 10);
            this.btnUpdate.Name = "btnUpdate";
            this.btnUpdate.Size = new System.Drawing.Size(121, 49);
            this.btnUpdate.TabIndex = 15;
            this.btnUpdate.Text = "Refresh";
            this.btnUpdate.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnUpdate.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnUpdate.UseVisualStyleBackColor = true;
            this.btnUpdate.Click += new System.EventHandler(this.btnUpdate_Click);
            // 
            // btnGoToWebSite
            // 
            this.btnGoToWebSite.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnGoToWebSite.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnGoToWebSite.Image = ((System.Drawing.Image)(resources.GetObject("btnGoToWebSite.Image")));
            this.btnGoToWebSite.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnGoToWebSite.Location = new System.Drawing.Point(838, 10);
            this.btnGoToWebSite.Name = "btnGoToWebSite";
            this.btnGoToWebSite.Size = new System.Drawing.Size(165, 49);
            this.btnGoToWebSite.TabIndex = 19;
            this.btnGoToWebSite.Text = "Go To Website";
            this.btnGoToWebSite.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnGoToWebSite.UseVisualStyleBackColor = true;
            this.btnGoToWebSite.Click += new System.EventHandler(this.btnGoToWebSite_Click);
            // 
            // btnDownloaded
            // 
            this.btnDownloaded.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnDownloaded.Location = new System.Drawing.Point(560, 10);
            this.btnDownloaded.Name = "btnDownloaded";
            this.btnDownloaded.Size = new System.Drawing.Size(137, 49);
            this.btnDownloaded.TabIndex = 18;
            this.btnDownloaded.Text = "Downloaded";
            this.btnDownloaded.UseVisualStyleBackColor = true;
            this.btnDownloaded.Visible = false;
            this.btnDownloaded.Click += new System.EventHandler(this.btnAllOrders_Click);
            // 
            // btnAllOrders
            // 
            this.btnAllOrders.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnAllOrders.Location = new System.Drawing.Point(554, 10);
            this.btnAllOrders.Name = "btnAllOrders";
            this.btnAllOrders.Size = new System.Drawing.Size(137, 49);
            this.btnAllOrders.TabIndex = 16;
            this.btnAllOrders.Text = "All Orders";
            this.btnAllOrders.UseVisualStyleBackColor = true;
            this.btnAllOrders.Visible = false;
            this.btnAllOrders.Click += new System.EventHandler(this.btnAllOrders_Click);
            // 
            // btnNeedDownload
            // 
            this.btnNeedDownload.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnNeedDownload.Location = new System.Drawing.Point(552, 10);
            this.btnNeedDownload.Name = "btnNeedDownload";
            this.btnNeedDownload.Size = new System.Drawing.Size(137, 49);
            this.btnNeedDownload.TabIndex = 17;
            this.btnNeedDownload.Text = "Need Download";
            this.btnNeedDownload.UseVisualStyleBackColor = true;
            this.btnNeedDownload.Visible = false;
            this.btnNeedDownload.Click += new System.EventHandler(this.btnAllOrders_Click);
            // 
            // btnOneDay
            // 
            this.btnOneDay.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnOneDay.Location = new System.Drawing.Point(155, 10);
            this.btnOneDay.Name = "btnOneDay";
            this.btnOneDay.Size = new System.Drawing.Size(137, 49);
            this.btnOneDay.TabIndex = 5;
            this.btnOneDay.Text = "Specific Day";
            this.btnOneDay.UseVisualStyleBackColor = true;
            this.btnOneDay.Click += new System.EventHandler(this.btnTodayOrders_Click);
            // 
            // btnTodayOrders
            // 
            this.btnTodayOrders.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnTodayOrders.Location = new System.Drawing.Point(16, 10);
            this.btnTodayOrders.Name = "btnTodayOrders";
            this.btnTodayOrders.Size = new System.Drawing.Size(137, 49);
            this.btnTodayOrders.TabIndex = 3;
            this.btnTodayOrders.Text = "Today's Orders";
            this.btnTodayOrders.UseVisualStyleBackColor = true;
            this.btnTodayOrders.Click += new System.EventHandler(this.btnTodayOrders_Click);
            // 
            // bwWebOrder
            // 
            this.bwWebOrder.DoWork += new System.ComponentModel.DoWorkEventHandler(this.bwWebOrder_DoWork);
            this.bwWebOrder.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.bwWebOrder_RunWorkerCompleted);
            // 
            // timerMain
            // 
            this.timerMain.Enabled = true;
            this.timerMain.Interval = 60000;
            this.timerMain.Tick += new System.EventHandler(this.timerMain_Tick);
            // 
            // lblDeliveryFee
            // 
            this.lblDeliveryFee.AutoSize = true;
            this.lblDeliveryFee.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblDeliveryFee.Location = new System.Drawing.Point(206, 27);
            this.lblDeliveryFee.Name = "lblDeliveryFee";
            this.lblDeliveryFee.Size = new System.Drawing.Size(142, 15);
            this.lblDeliveryFee.TabIndex = 5;
            this.lblDeliveryFee.Text = "Delivery Fee:";
            // 
            // lblTotalAmountDue
            // 
            this.lblTotalAmountDue.AutoSize = true;
            this.lblTotalAmountDue.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblTotalAmountDue.Location = new System.Drawing.Point(203, 12);
            this.lblTotalAmountDue.Name = "lblTotalAmountDue";
            this.lblTotalAmountDue.Size = new System.Drawing.Size(145, 15);
            this.lblTotalAmountDue.TabIndex = 4;
            this.lblTotalAmountDue.Text = "Total Amount Due:";
            // 
            // lblPrepaidTips
            // 
            this.lblPrepaidTips.AutoSize = true;
            this.lblPrepaidTips.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblPrepaidTips.Location = new System.Drawing.Point(203, 42);
            this.lblPrepaidTips.Name = "lblPrepaidTips";
            this.lblPrepaidTips.Size = new System.Drawing.Size(145, 15);
            this.lblPrepaidTips.TabIndex = 6;
            this.lblPrepaidTips.Text = "Prepaid Tips:";
            // 
            // lblTakeout
            // 
            this.lblTakeout.AutoSize = true;
            this.lblTakeout.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblTakeout.Location = new System.Drawing.Point(6, 27);
            this.lblTakeout.Name = "lblTakeout";
            this.lblTakeout.Size = new System.Drawing.Size(77, 15);
            this.lblTakeout.TabIndex = 7;
            this.lblTakeout.Text = "Takeout:";
            // 
            // lblDelivery
            // 
            this.lblDelivery.AutoSize = true;
            this.lblDelivery.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblDelivery.Location = new System.Drawing.Point(6, 42);
            this.lblDelivery.Name = "lblDelivery";
            this.lblDelivery.Size = new System.Drawing.Size(77, 15);
            this.lblDelivery.TabIndex = 8;
            this.lblDelivery.Text = "Delivery:";
            // 
            // OrderCtrl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.pnlFrame);
            this.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Name = "OrderCtrl";
            this.Size = new System.Drawing.Size(1018, 736);
            this.Load += new System.EventHandler(this.OrderCtrl_Load);
            this.pnlFrame.ResumeLayout(false);
            this.pnlOrders.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgvMain)).EndInit();
            this.pnlFrameCtrl.ResumeLayout(false);
            this.pnlFrameCtrl.PerformLayout();
            this.gbSummary.ResumeLayout(false);
            this.gbSummary.PerformLayout();
            this.pnlTopCtrl.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.Panel pnlFrame;
        private System.Windows.Forms.Panel pnlOrders;
        /// <summary>
        /// Grid bound to the DataView that SetDgvData builds.
        /// </summary>
        private System.Windows.Forms.DataGridView dgvMain;
        private System.Windows.Forms.Panel pnlFrameCtrl;
        private System.Windows.Forms.Button btnDetails;
        private System.Windows.Forms.Button btnUpdate;
        private System.Windows.Forms.CheckBox chkSelectAll;
        /// <summary>
        /// Its Click runs btnRedownload_Click.
        /// </summary>
        private System.Windows.Forms.Button btnReprint;
        private System.Windows.Forms.Button btnSeeMap;
        private System.Windows.Forms.Button btnClose;
        private System.Windows.Forms.Label lblRecordCount;
        private System.Windows.Forms.Button btnDown;
        private System.Windows.Forms.Button btnUp;
        /// <summary>
        /// Hidden, and has no Click handler.
        /// </summary>
        private System.Windows.Forms.Button btnDownload;
        private System.Windows.Forms.Panel pnlTopCtrl;
        private System.Windows.Forms.Button btnGoToWebSite;
        private System.Windows.Forms.Button btnDownloaded;
        private System.Windows.Forms.Button btnAllOrders;
        private System.Windows.Forms.Button btnNeedDownload;
        private System.Windows.Forms.Button btnOneDay;
        private System.Windows.Forms.Button btnTodayOrders;
        /// <summary>
        /// Runs DoOrderJob(true) in a self-restarting loop started by BeginDownloadOrder.
        /// </summary>
        private System.ComponentModel.BackgroundWorker bwWebOrder;
        private System.Windows.Forms.Button btnSystemSetup;
        /// <summary>
        /// Hidden three-state column holding true or false for pending rows and DBNull for
        /// downloaded ones.
        /// </summary>
        private System.Windows.Forms.DataGridViewCheckBoxColumn Selected;
        private System.Windows.Forms.DataGridViewTextBoxColumn OrderGUID;
        private System.Windows.Forms.DataGridViewTextBoxColumn City;
        private System.Windows.Forms.DataGridViewTextBoxColumn OrderID;
        private System.Windows.Forms.DataGridViewTextBoxColumn OrderInfo;
        private System.Windows.Forms.DataGridViewTextBoxColumn OrderTypeName;
        private System.Windows.Forms.DataGridViewTextBoxColumn OrderRequestTime;
        private System.Windows.Forms.DataGridViewTextBoxColumn FirstName;
        private System.Windows.Forms.DataGridViewTextBoxColumn PhoneInfo;
        private System.Windows.Forms.DataGridViewTextBoxColumn CustomerAddress;
        private System.Windows.Forms.DataGridViewTextBoxColumn Address;
        private System.Windows.Forms.DataGridViewTextBoxColumn StoreName;
        private System.Windows.Forms.DataGridViewTextBoxColumn IsDownloaded;
        /// <summary>
        /// Fallback poll that runs an order pass when the worker has been quiet too long.
        /// </summary>
        private System.Windows.Forms.Timer timerMain;
        /// <summary>
        /// Large button shown over the grid only after a failed fetch.
        /// </summary>
        private System.Windows.Forms.Button btnRefresh;
        /// <summary>
        /// Summary box that LoadSummary fills and hides when the list is empty.
        /// </summary>
        private System.Windows.Forms.GroupBox gbSummary;
        private System.Windows.Forms.Label lblCash;
        private System.Windows.Forms.Label lblPrepaidCC;
        private System.Windows.Forms.Label lblTotal;
        private System.Windows.Forms.Label lblDelivery;
        private System.Windows.Forms.Label lblTakeout;
        private System.Windows.Forms.Label lblPrepaidTips;
        private System.Windows.Forms.Label lblDeliveryFee;
        private System.Windows.Forms.Label lblTotalAmountDue;

        #endregion
    }
}
