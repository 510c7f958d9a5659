/*
 * Runs the main print-management window. Orders sit in four lists (new, printing, error, done),
 * each backed by a dictionary from order ID to row, and rows move between the lists when state
 * updates arrive through UpdateOrder or UpdateOrders. The public methods can be called from worker
 * threads; each one re-enters itself on the UI thread with Invoke before it touches a control.
 * Toolbar and menu actions mostly raise events such as OnQueueOrder or OnDeleteOrder for the
 * form's owner, sometimes after asking the order service through Repository. The form also shows
 * printer panels, sorts lists on header clicks, prints order tickets, and drags and resizes its
 * borderless window.
 */
using static LorleMex.Logger;
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Imaging;
using System.Drawing.Text;
using System.Media;
using System.Windows.Forms;
using System.Linq;
using System.IO;
using System.Reflection;
using System.Diagnostics;
using Print.Manager;
using Print.Manager.Data;
using System.Drawing.Printing;
using System.Net;

namespace Print.Manager.UI
{
    /// <summary>
    /// Each dictionary holds every order of its kind, while the matching ListView holds only the
    /// rows that pass that list's filters. Code that must reach all orders therefore walks the
    /// dictionaries, and RefreshOrder, which polls only what is on screen, walks the list views.
    /// </summary>
    public class MainForm : Form
    {
        #region Enum

        /// <summary>
        /// Inside MainForm this name hides System.Windows.Forms.SortOrder.
        /// </summary>
        private enum SortOrder
        {
            Ascending,
            Descending
        }

        #endregion

        #region Class

        /// <summary>
        /// Holds comparer types rather than instances, because a new comparer is built for every
        /// column change. Both types need a public constructor that takes the column index as a
        /// single int, because it is found through reflection.
        /// </summary>
        private class ListViewSortInfo
        {
            public ListView ListView { get; set; }
            /// <summary>
            /// Index into ListView.Columns. It is also the column handed to the comparer's
            /// constructor, so the header arrow and the sort key always refer to the same column.
            /// </summary>
            public int SortColumn { get; set; }
            /// <summary>
            /// Current direction. UpdateListViewSort flips it when the same column is clicked again
            /// and resets it to Ascending when a different column is clicked.
            /// </summary>
            public MainForm.SortOrder SortOrder { get; set; }
            public Type AscendingComparerType { get; set; }
            public Type DescendingComparerType { get; set; }
        }

        /// <summary>
        /// Handles columns 0 to 3 of the order lists; any other column compares as equal. Column 1
        /// is parsed with float.Parse and column 3 with DateTime.Parse, both in the current
        /// culture. Text they cannot parse throws during the sort.
        /// </summary>
        private class OrderAscendComparer : IComparer
        {
            /// <summary>
            /// Fixed at construction. A comparer never changes column; UpdateListViewSort builds a
            /// new one instead.
            /// </summary>
            private int column;

            public OrderAscendComparer(int column)
            {
                this.column = column;
            }

            /// <summary>
            /// Both arguments are cast to ListViewItem, so this comparer only works as a
            /// ListViewItemSorter. Any other object throws InvalidCastException.
            /// </summary>
            public int Compare(object x, object y)
            {
                ListViewItem lvi1 = (ListViewItem)x;
                ListViewItem lvi2 = (ListViewItem)y;
                if (column == 0) //Order ID
                {
                    // The new list holds flow numbers here: those compare as numbers.
                    int n1, n2;
                    if (int.TryParse(lvi1.SubItems[column].Text, out n1) && int.TryParse(lvi2.SubItems[column].Text, out n2))
                    {
                        return n1.CompareTo(n2);
                    }
                    // When either side is not a whole number, both sides are compared as text. A
                    // mixed pair such as "12" and "A7" therefore falls back to a culture-aware,
                    // case-insensitive text compare.
                    return String.Compare(lvi1.SubItems[column].Text, lvi2.SubItems[column].Text, StringComparison.CurrentCultureIgnoreCase);
                }
                else if (column == 1) // Quantity
                {
                    // Subitem 1 is parsed as a float, so "9" sorts before "10" as a number. An
                    // empty or non-numeric text throws FormatException in the middle of the sort.
                    float f1 = float.Parse(lvi1.SubItems[column].Text);
                    float f2 = float.Parse(lvi2.SubItems[column].Text);
                    return f1.CompareTo(f2);
                }
                else if (column == 2) // Progress
                {
                    // Progress text "done/total" is compared by the part before the slash, so
                    // "3/10" sorts before "12/10".
                    string[] arystr1 = lvi1.SubItems[column].Text.Split(new string[] { "/" }, StringSplitOptions.None);
                    string[] arystr2 = lvi2.SubItems[column].Text.Split(new string[] { "/" }, StringSplitOptions.None);
                    // Only the part before the slash is parsed, so "3/10" and "3/12" compare as
                    // equal. Text without a slash is parsed whole, and an empty text throws.
                    return int.Parse(arystr1[0]).CompareTo(int.Parse(arystr2[0]));
                }
                else if (column == 3) //DatetTime
                {
                    // In the new-order layout subitem 3 holds only a long time string.
                    // DateTime.Parse reads that as today's date at that time, so new rows still
                    // order by time of day. In the printing layout the subitem holds a full date
                    // and time.
                    DateTime date1 = DateTime.Parse(lvi1.SubItems[column].Text);
                    DateTime date2 = DateTime.Parse(lvi2.SubItems[column].Text);
                    return date1.CompareTo(date2);
                }
                // Columns 4 and above get 0 for every pair, so sorting on them gives no ordering
                // of their own.
                return 0;
            }
        }

        /// <summary>
        /// Sorts in reverse by passing the arguments to the ascending comparer in swapped order.
        /// </summary>
        private class OrderDescendComparer : IComparer
        {
            /// <summary>
            /// Wraps the ascending comparer rather than repeating its column rules, so those rules
            /// live in one class.
            /// </summary>
            private OrderAscendComparer ascendComparer;

            public OrderDescendComparer(int column)
            {
                // The wrapped comparer is built for the same column, and only the argument order
                // differs.
                this.ascendComparer = new OrderAscendComparer(column);
            }

            public int Compare(object x, object y)
            {
                return ascendComparer.Compare(y, x);
            }
        }

        /// <summary>
        /// Done-list layout: 0 is the check box, 1 the order ID, 2 the reference, 3 the full date,
        /// and 4 the order ID again. Column 2 is parsed as a float, and columns 4 and above always
        /// compare as equal.
        /// </summary>
        private class DoneOrderAscendComparer : IComparer
        {
            private int column;

            public DoneOrderAscendComparer(int column)
            {
                this.column = column;
            }

            public int Compare(object x, object y)
            {
                ListViewItem lvi1 = (ListViewItem)x;
                ListViewItem lvi2 = (ListViewItem)y;
                // In ascending order, unchecked rows sort before checked ones.
                if (column == 0) // Collected
                {
                    if (lvi1.Checked == lvi2.Checked)
                        return 0;
                    else if (lvi1.Checked == false && lvi2.Checked == true)
                        return -1;
                    else if (lvi1.Checked == true && lvi2.Checked == false)
                        return 1;
                    // The three branches above cover every pair of check states, so this return
                    // exists only to satisfy the compiler.
                    return 0;
                }
                else if (column == 1) //Order ID
                {
                    // This is a plain text compare, because the done layout keeps the order ID
                    // here rather than a flow number. "A10" therefore sorts before "A9".
                    return String.Compare(lvi1.SubItems[column].Text, lvi2.SubItems[column].Text, StringComparison.CurrentCultureIgnoreCase);
                }
                else if (column == 2) // Quantity
                {
                    float f1 = float.Parse(lvi1.SubItems[column].Text);
                    float f2 = float.Parse(lvi2.SubItems[column].Text);
                    return f1.CompareTo(f2);
                }
                else if (column == 3) //DatetTime
                {
                    // Subitem 3 was written with OrderDateTime.ToString(), so it parses back
                    // correctly only while the culture is the same one used to build the row.
                    DateTime date1 = DateTime.Parse(lvi1.SubItems[column].Text);
                    DateTime date2 = DateTime.Parse(lvi2.SubItems[column].Text);
                    return date1.CompareTo(date2);
                }
                return 0;
            }
        }

        private class DoneOrderDescendComparer : IComparer
        {
            private DoneOrderAscendComparer ascendComparer;

            public DoneOrderDescendComparer(int column)
            {
                // Built for the same column; only the argument order is swapped.
                this.ascendComparer = new DoneOrderAscendComparer(column);
            }

            public int Compare(object x, object y)
            {
                return ascendComparer.Compare(y, x);
            }
        }

        private class PrinterAscendComparer : IComparer
        {
            private int column;

            public PrinterAscendComparer(int column)
            {
                this.column = column;
            }

            public int Compare(object x, object y)
            {
                ListViewItem lvi1 = (ListViewItem)x;
                ListViewItem lvi2 = (ListViewItem)y;
                if (column == 3) // Serial
                {
                    // Drops the first four characters and compares the rest as an int. So "XXXX9"
                    // comes before "XXXX10", where a text compare would reverse them. A serial
                    // shorter than four characters, or with a non-numeric rest, throws.
                    string serial1 = lvi1.SubItems[column].Text.Substring(4);
                    string serial2 = lvi2.SubItems[column].Text.Substring(4);
                    return int.Parse(serial1).CompareTo(int.Parse(serial2));
                }
                else if (column == 5) // Total Prits
                {
                    return int.Parse(lvi1.SubItems[column].Text).CompareTo(int.Parse(lvi2.SubItems[column].Text));
                }
                return String.Compare(lvi1.SubItems[column].Text, lvi2.SubItems[column].Text, StringComparison.CurrentCultureIgnoreCase);
            }
        }

        private class PrinterDescendComparer : IComparer
        {
            private PrinterAscendComparer ascendComparer;

            public PrinterDescendComparer(int column)
            {
                this.ascendComparer = new PrinterAscendComparer(column);
            }

            public int Compare(object x, object y)
            {
                return ascendComparer.Compare(y, x);
            }
        }

        private class PrintJobAscendComparer : IComparer
        {
            private int column;

            public PrintJobAscendComparer(int column)
            {
                this.column = column;
            }

            public int Compare(object x, object y)
            {
                ListViewItem lvi1 = (ListViewItem)x;
                ListViewItem lvi2 = (ListViewItem)y;
                if (column == 3) // Quantity
                {
                    // Quantity is compared as an int; all other columns compare as text, ignoring
                    // case.
                    return int.Parse(lvi1.SubItems[column].Text).CompareTo(int.Parse(lvi2.SubItems[column].Text));
                }
                return String.Compare(lvi1.SubItems[column].Text, lvi2.SubItems[column].Text, StringComparison.CurrentCultureIgnoreCase);
            }
        }

        private class PrintJobDescendComparer : IComparer
        {
            private PrintJobAscendComparer ascendComparer;

            public PrintJobDescendComparer(int column)
            {
                this.ascendComparer = new PrintJobAscendComparer(column);
            }

            public int Compare(object x, object y)
            {
                return ascendComparer.Compare(y, x);
            }
        }

        #endregion

        #region Delegates

        /// <summary>
        /// The private delegates type the Invoke calls through which a public method re-enters
        /// itself on the UI thread. Each one matches the signature of the method it wraps.
        /// </summary>
        private delegate void AddOrderDelegate(Order order);
        private delegate void AddPrintJobDelegate(PrintJob printJob);
        private delegate void AddPrinterDelegate(Printer printer);
        private delegate void RemoveOrderDelegate(Order order);
        private delegate void RemovePrintJobDelegate(PrintJob printJob);
        private delegate void RemovePrinterDelegate(Printer printer);
        private delegate void UpdateOrderDelegate(Order order);
        private delegate void UpdateOrdersDelegate(Order order);
        private delegate void UpdatePrintJobDelegate(PrintJob printJob);
        private delegate void UpdatePrinterDelegate(Printer printer);
        private delegate void ShowErrorLogDelegate(string errorLog);
        private delegate void SetFontSizeDelegate(float fontSize);
        private delegate void ShowMessageBoxDelegate(string message, string caption, MessageBoxButtons buttons, MessageBoxIcon icon);
        private delegate void AddDriverPrinterDelegate(CGenericPrinter printer);
        private delegate void RemoveDriverPrinterDelegate(CGenericPrinter printer);
        private delegate void UpdateDriverPrinterDelegate(CGenericPrinter printer);
        private delegate void UpdateGenericPrinterPanelDelegate(ucPrinterDetail ptr, CGenericPrinter printer);
        /// <summary>
        /// The public delegates type the events raised to the form's owner, which does the real
        /// work behind each user action.
        /// </summary>
        public delegate void PickOrderDelegate(string orderID, bool isPicked);
        public delegate void QueueOrderDelegate(string orderID);
        public delegate void ReloadOrderDelegate(string orderID);
        public delegate void DeleteOrderDelegate(string orderID);
        public delegate void RefreshDelegate(string orderID);
        public delegate void OrderCollectedChangedDelegate(string orderID, bool isCollected);
        public delegate void StopPrintingOrderDelegate(string orderID);
        public delegate void RetryErrorPrintJobsDelegate(string orderID);
        public delegate void ViewErrorLogDelegate(string orderID);
        public delegate void GetStatisticOrdersDelegate(DateTime fromDate, DateTime toDate);
        public delegate void ResetOrderDelegate(string orderID);
        public delegate void LoadPrinterLabelsDelegate();
        public delegate void AddUpdatePrinterLabelDelegate(string serial, string label);
        public delegate void DeletePrinterLabelDelegate(string serial);
        public delegate void FormConfigChangedDelegate(MainForm.FormConfiguration formConfig);
        private delegate void RefreshOrderDelegate();
        private delegate void ClearGenericPrinterPanelDelegate();

        /// <summary>
        /// Carries the whole edited printer list, not only the entries that changed.
        /// </summary>
        public delegate void ManagedGenericPrinterDelegate(List<CGenericPrinter> gpList);
        private delegate void SetPrinterLabelsDelegate(Dictionary<string, string> labels);
        private delegate void SetStatisticOrdersDelegate(Dictionary<string, Order> orders);
        public delegate void StartLocalPADelegate();
        public delegate void CloseLocalPADelegate();
        public delegate void RestartLocalPADelegate();
        public delegate void DownloadOrderItems(string orderID,string Directory);

        public delegate void OrderPrintSatusDelegate(string orderID, int orderPrintStatus);

        public delegate void DialogYesDelegate(string orderID);

        public delegate void RefreshGetOrderDelegate();

        #endregion

        #region Events

        /// <summary>
        /// Raised on the UI thread from button clicks and double-clicks, with the order ID as text.
        /// Handlers run before the click handler returns.
        /// </summary>
        public event QueueOrderDelegate OnQueueOrder;
        public event ReloadOrderDelegate OnReloadOrder;
        public event DeleteOrderDelegate OnDeleteOrder;
        public event StopPrintingOrderDelegate OnStopPrintingOrder;
        public event RetryErrorPrintJobsDelegate OnRetryFailedPrintJobs;
        public event ViewErrorLogDelegate OnViewErrorLog;
        public event ResetOrderDelegate OnResetOrder;
        public event AddUpdatePrinterLabelDelegate OnAddUpdatePrinterLabel;
        public event MainForm.DeletePrinterLabelDelegate OnDeletePrinterLabel;
        public event MainForm.FormConfigChangedDelegate OnFormConfigChanged;

        public event MainForm.ManagedGenericPrinterDelegate OnManagedGenericPrinter;

        /// <summary>
        /// Receives the order ID and the target folder, which ends in a backslash.
        /// </summary>
        public event MainForm.DownloadOrderItems OnDownloadOrderItems;
        /// <summary>
        /// Every list move reports a code here. The codes match the labels at each raise: 1 New, 2
        /// Printing, 3 Done and 4 Error.
        /// </summary>
        public event MainForm.OrderPrintSatusDelegate OnOrderPrintSatus;

        /// <summary>
        /// Raised only when the user chooses to reprint an order the service reports as done.
        /// </summary>
        public event DialogYesDelegate DialogYes;

        /// <summary>
        /// Raised by the Refresh button with no arguments. Any reloading is left to the subscriber.
        /// </summary>
        public event RefreshGetOrderDelegate OnRefreshGetOrder;

        #endregion
        /// <summary>
        /// True from any mouse press on the form until its release. MainForm_MouseMove uses it to
        /// decide between setting the edge cursor and resizing.
        /// </summary>
        private bool resizing;
        /// <summary>
        /// Mouse position at the last press or move, in form coordinates. Each resize step adds
        /// only the difference from this point.
        /// </summary>
        private System.Drawing.Point last = new System.Drawing.Point(0, 0);

        /// <summary>
        /// Passed as the first argument to every Repository call in this form.
        /// </summary>
        private string ApiPath;//API路径
        /// <summary>
        /// Embedded as "appID" in the JSON body of every order request.
        /// </summary>
        private string AppID;//Order App编码

        #region Fields
        /// <summary>
        /// One instance serves every service query. Its calls are made from UI event handlers and
        /// from RefreshOrder, so they run on the UI thread.
        /// </summary>
        private Repository repository = new Repository();
        /// <summary>
        /// Replaced as a whole by optionForm_OnFormConfigChanged. Settings such as
        /// ShowCollectedOrders and DownloadDirectroy are read from it each time they are used.
        /// </summary>
        private MainForm.FormConfiguration formConfig;
        /// <summary>
        /// Keyed by order ID, with values in the new-order layout. Because the field is public,
        /// code outside this class can change it without going through AddOrder.
        /// </summary>
        public Dictionary<string, ListViewItem> newOrderListViewItems;
        private Dictionary<string, ListViewItem> printingOrderListViewItems;
        /// <summary>
        /// Error rows may be in either the seven-column layout, when moved from the new or printing
        /// list, or the four-column layout, when built by CreateOrderListViewItem.
        /// </summary>
        private Dictionary<string, ListViewItem> errorOrderListViewItems;
        private Dictionary<string, ListViewItem> doneOrderListViewItems;
        private Dictionary<string, ListViewItem> printerListViewItems;
        /// <summary>
        /// Handed to ManageGenericPrinters when it opens. Nothing in this class assigns it.
        /// </summary>
        public List<Product> ProductType;
        /// <summary>
        /// Created once in the constructor. The OnFormConfigChanged subscription made there applies
        /// every time it is shown.
        /// </summary>
        private OptionForm optionForm;
        public ImageScale keychainForm;
        /// <summary>
        /// One sort state per list. Each remembers its column and direction between header clicks.
        /// </summary>
        private ListViewSortInfo newOrderSortInfo;
        private ListViewSortInfo printingOrderSortInfo;
        private ListViewSortInfo errorOrderSortInfo;
        private ListViewSortInfo doneOrderSortInfo;

        /// <summary>
        /// These fields carry one ticket from checkTickets through the per-page PrintPage calls.
        /// All print runs share them, so only one ticket can be in progress at a time.
        /// </summary>
        private  Dictionary<string, int> ticketSummary = new Dictionary<string, int>();
        /// <summary>
        /// True means the next PrintPage call starts a ticket with its header. It is set back to
        /// true after the last page and when a print fails.
        /// </summary>
        private  bool ticketFirstPage = true;
        /// <summary>
        /// The order whose ticket PrintPage draws. Only checkTickets assigns it.
        /// </summary>
        private  Order ticketOrder;
        /// <summary>
        /// Vertical drawing position on the current page. It starts at 0 on each page and grows by
        /// fixed steps after each line or image.
        /// </summary>
        private  int ticketY;
        /// <summary>
        /// Index of the next order item for PrintPage to examine. It survives between pages of one
        /// ticket.
        /// </summary>
        private  int ticketItemIndex;

        /// <summary>
        /// Constructed from config.xml. This class calls Reload on it only before the printer
        /// manager dialog opens.
        /// </summary>
        private Configuration config = new Configuration("config.xml");

        /// <summary>
        /// Stays empty until the first completed-order download sets it.
        /// </summary>
        string RemoveRootPath = "";
        #endregion

        #region Constructors

        /// <summary>
        /// InitializeComponent must run first, because the sort setup and selection checks use its
        /// controls. The ColumnClick handlers for three lists are attached here, not in the
        /// designer code. ApiPath and AppID are copied once from config.xml, so later changes to
        /// the file are not picked up.
        /// </summary>
        public MainForm(MainForm.FormConfiguration formConfig)
        {
            this.InitializeComponent();

            //API列表接口
            this.ApiPath= this.config.ApiPath;
            this.AppID = this.config.AppID;

            // Kept by reference, so later changes made by the caller to the same object are seen
            // here.
            this.formConfig = formConfig;
            this.printerListViewItems = new Dictionary<string, ListViewItem>();
            this.newOrderListViewItems = new Dictionary<string, ListViewItem>();
            this.printingOrderListViewItems = new Dictionary<string, ListViewItem>();
            this.errorOrderListViewItems = new Dictionary<string, ListViewItem>();
            this.doneOrderListViewItems = new Dictionary<string, ListViewItem>();
            // Created here so its OnFormConfigChanged subscription below can be attached once.
            this.optionForm = new OptionForm();
            keychainForm = new ImageScale();
            // A static switch for the whole process. With it off, WinForms no longer raises
            // InvalidOperationException when a control is used from a thread other than the one
            // that created it.
            Control.CheckForIllegalCrossThreadCalls = false;
            // The sort, selection, check and search handlers for the lists are attached here; the
            // designer attaches the rest.
            this.newOrderListView.ColumnClick += new ColumnClickEventHandler(this.newOrderListView_ColumnClick);
            this.printingOrderListView.SelectedIndexChanged += new EventHandler(printingOrderListView_SelectedIndexChanged);
            this.printingOrderListView.ColumnClick += new ColumnClickEventHandler(printingOrderListView_ColumnClick);
            this.errorOrderListView.SelectedIndexChanged += new EventHandler(errorOrderListView_SelectedIndexChanged);
            this.errorOrderListView.ColumnClick += new ColumnClickEventHandler(errorOrderListView_ColumnClick);
            this.doneOrderListView.SelectedIndexChanged += new EventHandler(doneOrderListView_SelectedIndexChanged);
            this.doneOrderListView.ItemChecked += new ItemCheckedEventHandler(doneOrderListView_ItemChecked);
            this.doneOrderListView.ColumnClick += new ColumnClickEventHandler(doneOrderListView_ColumnClick);
            this.newSearchToolStripTextBox.TextChanged += new EventHandler(newSearchToolStripTextBox_TextChanged);
            this.doneSearchToolStripTextBox.TextChanged += new EventHandler(doneSearchToolStripTextBox_TextChanged);
            // Option changes reach this form only through this subscription.
            this.optionForm.OnFormConfigChanged += new MainForm.FormConfigChangedDelegate(optionForm_OnFormConfigChanged);
            // The buttons start disabled because nothing is selected yet.
            this.CheckNewOrderSelection();
            this.CheckPrintingOrderSelection();
            this.CheckErrorOrderSelection();
            this.CheckDoneOrderSelection();
            // Sets each list's ListViewItemSorter and puts the arrow on its starting column, which
            // requires the headers created by InitializeComponent.
            this.SetupListViewSorts();
            this.CheckShowCollectedOrders();
            this.SelectDefaultTab(formConfig.DefaultTab);        
        }

        private void printingOrderListView_ColumnClick(object sender, ColumnClickEventArgs e)
        {
            // Each list has its own sort state, so a header click here re-sorts only the printing
            // list.
            UpdateListViewSort(this.printingOrderSortInfo, e.Column);
        }

        private void errorOrderListView_ColumnClick(object sender, ColumnClickEventArgs e)
        {
            UpdateListViewSort(this.errorOrderSortInfo, e.Column);
        }

        /// <summary>
        /// An unknown or null tab name falls back to the Orders tab.
        /// </summary>
        private void SelectDefaultTab(string defaultTab)
        {
            // The match is exact and case-sensitive, so "error orders" falls through to the
            // default branch.
            switch (defaultTab)
            {
                case "Error Orders":
                    this.rightTabControl.SelectedTab = this.errorOrderTabPage;
                    break;
                case "Orders":
                    this.rightTabControl.SelectedTab = this.OrdersTabPage;
                    break;
                default: // Orders
                    this.rightTabControl.SelectedTab = this.OrdersTabPage;
                    break;
            }
        }

        #endregion

        #region Methods

        #region Interface Methods

        /// <summary>
        /// Removes every panel whose Tag text equals the printer's device path.
        /// </summary>
        public void RemovePrinter(Printer printer)
        {
            // Invoke runs this same method on the UI thread and waits for it to finish. A caller
            // on a worker thread therefore blocks until the change is made.
            if (this.InvokeRequired)
            {
                this.Invoke(new RemovePrinterDelegate(this.RemovePrinter), new object[] { printer });
            }
            else
            {
                try
                {
                    foreach (ucPrinterDetail ptr in flpPrinters.Controls)
                    {
                        // A panel with no Tag never matches. The Tag is compared through ToString,
                        // so any object whose text is the device path will match.
                        if (ptr.Tag != null && ptr.Tag.ToString() == printer.DevicePath)
                        {
                            flpPrinters.Controls.Remove(ptr);
                        }
                    }
                }
                catch (Exception ex)
                {
                    // Failures are logged with an empty message and not rethrown, so the caller
                    // cannot tell whether anything was removed.
                    Log.Error("", ex);
                }
            }
        }

        public void ClearGenericPrinterPanel()
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new ClearGenericPrinterPanelDelegate(ClearGenericPrinterPanel));
            }
            else
            {
                // Removes every printer panel at once. The ControlRemoved handler then invalidates
                // the panel, so the placeholder text can be drawn.
                flpPrinters.Controls.Clear();
            }
        }

        public void AddGenericPrinter(CGenericPrinter printer)
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new AddDriverPrinterDelegate(this.AddGenericPrinter), new object[] { printer });
            }
            else
            {
                // Each call adds a new panel without checking for one with the same device name. A
                // printer added twice shows twice, and UpdateGenericPrinterPanel then updates only
                // the first of them.
                ucPrinterDetail panel = CreateNewGenericPrinterPanel(printer);
                flpPrinters.Controls.Add(panel);
            }
        }

        /// <summary>
        /// Only New and Done orders can be added, and an ID already present in any of the four
        /// dictionaries is rejected. Failures are logged rather than thrown, so callers cannot tell
        /// whether the order was added.
        /// </summary>
        public void AddOrder(Order order)
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new AddOrderDelegate(this.AddOrder), new object[] { order });
            }
            else
            {
                try
                {
                    // The duplicate check covers all four dictionaries, so an ID that an update
                    // has already moved to the printing or error list cannot be added again as
                    // new.
                    if (!this.newOrderListViewItems.ContainsKey(order.OrderID) && !this.printingOrderListViewItems.ContainsKey(order.OrderID) && !this.errorOrderListViewItems.ContainsKey(order.OrderID) && !this.doneOrderListViewItems.ContainsKey(order.OrderID))
                    {
                        if (order.State == OrderState.New)
                        {
                            ListViewItem item = CreateNewOrderListViewItem(order);
                            this.newOrderListViewItems.Add(order.OrderID, item);
                            // The dictionary always receives the row; the list view receives it
                            // only if it passes the current search filter.
                            this.AddNewOrderListViewItem(item);
                        }
                        else if (order.State == OrderState.Done)
                        {
                            ListViewItem item = CreateDoneOrderListViewItem(order);
                            this.doneOrderListViewItems.Add(order.OrderID, item);
                            // The done row is stored even when the filters keep it out of view, so
                            // a later search or toggle can show it.
                            this.AddDoneOrderListViewItem(item);
                        }
                        else
                        {
                            // Printing and Error orders reach those lists only through state
                            // updates or the Print Order button.
                            throw new Exception("Order to be added must be in ready or done state.");
                        }
                    }
                    else
                    {
                        throw new Exception("Order to be added already exists in the main form.");
                    }
                }
                catch (Exception ex)
                {
                    Log.Error("", ex);
                }
            }
        }

        /// <summary>
        /// Removes the order from whichever list holds it. An ID found in none of them is logged
        /// and ignored.
        /// </summary>
        public void RemoveOrder(Order order)
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new RemoveOrderDelegate(this.RemoveOrder), new object[] { order });
            }
            else
            {
                try
                {
                    // The lists are tried in the order new, printing, error, done. Because an ID
                    // is kept in only one dictionary, at most one branch matches.
                    if (this.newOrderListViewItems.ContainsKey(order.OrderID))
                    {
                        ListViewItem item = this.newOrderListViewItems[order.OrderID];
                        // A row hidden by the search filter is not in the list view. Removing it
                        // from Items changes nothing there, and the dictionary entry is still
                        // removed.
                        this.newOrderListView.Items.Remove(item);
                        this.newOrderListViewItems.Remove(order.OrderID);
                    }
                    else if (this.printingOrderListViewItems.ContainsKey(order.OrderID))
                    {
                        ListViewItem item = this.printingOrderListViewItems[order.OrderID];
                        this.printingOrderListView.Items.Remove(item);
                        this.printingOrderListViewItems.Remove(order.OrderID);
                    }
                    else if (this.errorOrderListViewItems.ContainsKey(order.OrderID))
                    {
                        ListViewItem item = this.errorOrderListViewItems[order.OrderID];
                        this.errorOrderListView.Items.Remove(item);
                        this.errorOrderListViewItems.Remove(order.OrderID);
                    }
                    else if (this.doneOrderListViewItems.ContainsKey(order.OrderID))
                    {
                        ListViewItem item = this.doneOrderListViewItems[order.OrderID];
                        this.doneOrderListView.Items.Remove(item);
                        this.doneOrderListViewItems.Remove(order.OrderID);
                    }
                    else
                    {
                        throw new Exception("Order to be removed does not exist in the main form.");
                    }
                }
                catch (Exception ex)
                {
                    Log.Error("", ex);
                }
            }
        }

        /// <summary>
        /// Looks up which of the four dictionaries holds the order and lets that list's handler
        /// decide whether to update the row or move it.
        /// </summary>
        public void UpdateOrder(Order order)
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new UpdateOrderDelegate(this.UpdateOrder), new object[] { order });
            }
            else
            {
                try
                {
                    // Only the list that currently holds the ID is looked up. The order's State,
                    // not that list, decides where the row goes next.
                    if (this.newOrderListViewItems.ContainsKey(order.OrderID))
                    {
                        this.CheckNewOrderListViewItem(order);
                    }
                    else if (this.printingOrderListViewItems.ContainsKey(order.OrderID))
                    {
                        this.CheckPrintingOrderListViewItem(order);
                    }
                    else if (this.errorOrderListViewItems.ContainsKey(order.OrderID))
                    {
                        this.CheckErrorOrderListViewItem(order);
                    }
                    else if (this.doneOrderListViewItems.ContainsKey(order.OrderID))
                    {
                        this.CheckDoneOrderListViewItem(order);
                    }
                    else
                    {
                        throw new Exception("Order to be updated does not exist in the main form.");
                    }
                }
                catch (Exception ex)
                {
                    Log.Error("", ex);
                }
            }
        }

        /// <summary>
        /// Like UpdateOrder, but a new order that starts printing stays in the new list instead of
        /// moving.
        /// </summary>
        public void UpdateOrders(Order order)
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new UpdateOrdersDelegate(this.UpdateOrders), new object[] { order });
            }
            else
            {
                try
                {
                    if (this.newOrderListViewItems.ContainsKey(order.OrderID))
                    {
                        // This call is the only difference from UpdateOrder.
                        this.CheckNewOrderListViewItems(order);
                    }
                    else if (this.printingOrderListViewItems.ContainsKey(order.OrderID))
                    {
                        this.CheckPrintingOrderListViewItem(order);
                    }
                    else if (this.errorOrderListViewItems.ContainsKey(order.OrderID))
                    {
                        this.CheckErrorOrderListViewItem(order);
                    }
                    else if (this.doneOrderListViewItems.ContainsKey(order.OrderID))
                    {
                        this.CheckDoneOrderListViewItem(order);
                    }
                    else
                    {
                        throw new Exception("Order to be updated does not exist in the main form.");
                    }
                }
                catch (Exception ex)
                {
                    Log.Error("", ex);
                }
            }
        }

        public void ShowErrorLog(string errorLog)
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new ShowErrorLogDelegate(this.ShowErrorLog), new object[] { errorLog });
            }
            else
            {
                try
                {
                    // Shown modeless and not kept in a field, so several logs can be open at once.
                    ErrorLogForm form = new ErrorLogForm(errorLog);
                    form.Show();
                }
                catch (Exception ex)
                {
                    Log.Error("", ex);
                }
            }
        }

        /// <summary>
        /// new Font with only a family and size resets the style to regular in all four lists.
        /// </summary>
        public void SetFontSize(float fontSize)
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new SetFontSizeDelegate(this.SetFontSize), new object[] { fontSize });
            }
            else
            {
                try
                {
                    // fontSize must be positive. Zero or less makes new Font throw
                    // ArgumentException, which is logged, and any lists already changed keep the
                    // new size.
                    this.newOrderListView.Font = new Font(this.newOrderListView.Font.FontFamily, fontSize);
                    this.printingOrderListView.Font = new Font(this.printingOrderListView.Font.FontFamily, fontSize);
                    this.errorOrderListView.Font = new Font(this.errorOrderListView.Font.FontFamily, fontSize);
                    this.doneOrderListView.Font = new Font(this.doneOrderListView.Font.FontFamily, fontSize);
                }
                catch (Exception ex)
                {
                    Log.Error("", ex);
                }
            }
        }

        public void ShowMessageBox(string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon)
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new ShowMessageBoxDelegate(this.ShowMessageBox), new object[] { text, caption, buttons, icon });
            }
            else
            {
                try
                {
                    // The calling worker thread, waiting inside Invoke, stays blocked until the
                    // user closes the box.
                    MessageBox.Show(text, caption, buttons, icon);
                }
                catch (Exception ex)
                {
                    Log.Error("", ex);
                }
            }
        }

        #endregion

        #region View Methods

        private void SetupListViewSorts()
        {
            // All four lists start ascending.
            SortOrder sortOrder = SortOrder.Ascending;
            this.newOrderSortInfo = new ListViewSortInfo()
            {
                ListView = this.newOrderListView,
                SortColumn = 0,
                SortOrder = sortOrder,
                AscendingComparerType = typeof(OrderAscendComparer),
                DescendingComparerType = typeof(OrderDescendComparer)
            };
            this.printingOrderSortInfo = new ListViewSortInfo()
            {
                ListView = this.printingOrderListView,
                SortColumn = 0,
                SortOrder = sortOrder,
                AscendingComparerType = typeof(OrderAscendComparer),
                DescendingComparerType = typeof(OrderDescendComparer)
            };
            this.errorOrderSortInfo = new ListViewSortInfo()
            {
                ListView = this.errorOrderListView,
                SortColumn = 0,
                SortOrder = sortOrder,
                AscendingComparerType = typeof(OrderAscendComparer),
                DescendingComparerType = typeof(OrderDescendComparer)
            };
            // The done list starts sorted on column 1, the order ID, because column 0 only holds
            // the check box.
            this.doneOrderSortInfo = new ListViewSortInfo()
            {
                ListView = this.doneOrderListView,
                SortColumn = 1,
                SortOrder = sortOrder,
                AscendingComparerType = typeof(DoneOrderAscendComparer),
                DescendingComparerType = typeof(DoneOrderDescendComparer)
            };
            // The order of these four calls does not matter, because each one touches only its own
            // list and header.
            SetupListViewSort(this.newOrderSortInfo);
            SetupListViewSort(this.errorOrderSortInfo);
            SetupListViewSort(this.printingOrderSortInfo);
            SetupListViewSort(this.doneOrderSortInfo);
        }

        /// <summary>
        /// Moves an order out of the new list according to its new state. Printing gets a new
        /// printing-layout row; Error moves the same row; Done needs a new row because the done
        /// layout differs. Every branch keeps the rule that an order ID is in exactly one of the
        /// four dictionaries.
        /// </summary>
        private void CheckNewOrderListViewItem(Order order)
        {
            switch (order.State)
            {
                case OrderState.New:
                    // A New update rewrites columns 1 to 6 and leaves the flow number in column 0
                    // alone.
                    UpdateOrderListViewItem(this.newOrderListViewItems[order.OrderID], order);
                    break;
                case OrderState.Printing:
                    ListViewItem item1 = this.newOrderListViewItems[order.OrderID];
                    UpdateOrderListViewItem(item1, order);
                    this.newOrderListViewItems.Remove(order.OrderID);
                    this.newOrderListView.Items.Remove(item1);
                    // The new row has the order ID in column 0, which the stop-printing button and
                    // the printing list's column-0 sort read.
                    ListViewItem item2 = CreatePrintingOrderListViewItem(order);
                    this.printingOrderListViewItems.Add(order.OrderID, item2);
                    // Added directly, because the printing list has no search filter.
                    this.printingOrderListView.Items.Add(item2);
                    // OnOrderPrintSatus is raised without a null check, so a handler must be
                    // attached before any order changes state.
                    this.OnOrderPrintSatus(order.OrderID, 2);//Printing
                    // The ticket switch is read from config.xml, not from formConfig, so changing
                    // it in the options form does not affect this check.
                    if (config.IsPrintTicket) {
                        // PrintDocument.Print runs synchronously here, so the ticket is printed
                        // before this method returns. A worker waiting in Invoke on UpdateOrder
                        // waits for the ticket too.
                        startPrintTickets(order);
                    }
                    break;
                case OrderState.Error:
                    ListViewItem item3 = this.newOrderListViewItems[order.OrderID];
                    UpdateOrderListViewItem(item3, order);
                    this.newOrderListViewItems.Remove(order.OrderID);
                    this.newOrderListView.Items.Remove(item3);
                    // The same row object moves and keeps its column-0 value. It must leave the
                    // new list view first, because a ListViewItem can belong to only one ListView,
                    // and adding it to a second one throws ArgumentException.
                    this.errorOrderListViewItems.Add(order.OrderID, item3);
                    this.errorOrderListView.Items.Add(item3);
                    this.OnOrderPrintSatus(order.OrderID, 4);//Error
                    break;
                case OrderState.Done:
                    ListViewItem item4 = this.newOrderListViewItems[order.OrderID];
                    this.newOrderListViewItems.Remove(order.OrderID);
                    this.newOrderListView.Items.Remove(item4);
                    // Goes through AddDoneOrderListViewItem rather than Items.Add, so the
                    // collected, search and today filters all apply.
                    ListViewItem item5 = CreateDoneOrderListViewItem(order);
                    this.doneOrderListViewItems.Add(order.OrderID, item5);
                    this.AddDoneOrderListViewItem(item5);
                    this.OnOrderPrintSatus(order.OrderID, 3);//Done
                    break;
                default:
                    // Thrown out to UpdateOrder, whose catch logs it. No list or dictionary has
                    // changed yet at this point.
                    throw new Exception("Order to be updated has unknown state.");
            }
        }

        /// <summary>
        /// Same as CheckNewOrderListViewItem, except that a Printing order stays in the new list.
        /// Only its row and status change, and no ticket is printed.
        /// </summary>
        private void CheckNewOrderListViewItems(Order order)
        {
            switch (order.State)
            {
                case OrderState.New:
                    UpdateOrderListViewItem(this.newOrderListViewItems[order.OrderID], order);
                    break;
                case OrderState.Printing:
                    // The row stays in the new list with its flow number in column 0. A later
                    // Error or Done update still moves it from there.
                    UpdateOrderListViewItem(this.newOrderListViewItems[order.OrderID], order);
                    this.OnOrderPrintSatus(order.OrderID, 2);//Printing
                    break;
                case OrderState.Error:
                    ListViewItem item1 = this.newOrderListViewItems[order.OrderID];
                    UpdateOrderListViewItem(item1, order);
                    this.newOrderListViewItems.Remove(order.OrderID);
                    this.newOrderListView.Items.Remove(item1);
                    this.errorOrderListViewItems.Add(order.OrderID, item1);
                    this.errorOrderListView.Items.Add(item1);
                    this.OnOrderPrintSatus(order.OrderID, 4);//Error
                    break;
                case OrderState.Done:
                    ListViewItem item2 = this.newOrderListViewItems[order.OrderID];
                    this.newOrderListViewItems.Remove(order.OrderID);
                    this.newOrderListView.Items.Remove(item2);
                    ListViewItem item3 = CreateDoneOrderListViewItem(order);
                    this.doneOrderListViewItems.Add(order.OrderID, item3);
                    this.AddDoneOrderListViewItem(item3);
                    this.OnOrderPrintSatus(order.OrderID, 3);//Done
                    break;
                default:
                    throw new Exception("Order to be updated has unknown state.");
            }
        }

        /// <summary>
        /// Handles state changes for an order in the printing list. A Printing update refreshes the
        /// row in place; other states move it to the matching list.
        /// </summary>
        private void CheckPrintingOrderListViewItem(Order order)
        {
            switch (order.State)
            {
                case OrderState.New:
                    ListViewItem item1 = this.printingOrderListViewItems[order.OrderID];
                    // A row built for the printing list has the order ID in both column 0 and
                    // column 5. When it moves back to the new list, column 0 is set to the flow
                    // number again to match the new-order layout.
                    if (item1.SubItems[0].Text == item1.SubItems[5].Text) {
                        // Example: a printing row with "A100" in both columns 0 and 5 and a FlowNo
                        // of 7 gets "7" back in column 0. A row whose column 0 already differs
                        // from column 5 is left as it is.
                        item1.SubItems[0].Text = order.FlowNo+"";
                    }
                    UpdateOrderListViewItem(item1, order);
                    this.printingOrderListViewItems.Remove(order.OrderID);
                    this.printingOrderListView.Items.Remove(item1);
                    this.newOrderListViewItems.Add(order.OrderID, item1);
                    // Goes through the search filter, so the returning order is always stored but
                    // shown only if column 0 contains the search text.
                    this.AddNewOrderListViewItem(item1);
                    this.OnOrderPrintSatus(order.OrderID, 1);//New
                    break;
                case OrderState.Printing:
                    UpdateOrderListViewItem(this.printingOrderListViewItems[order.OrderID], order);
                    break;
                case OrderState.Error:
                    ListViewItem item2 = this.printingOrderListViewItems[order.OrderID];
                    UpdateOrderListViewItem(item2, order);
                    this.printingOrderListViewItems.Remove(order.OrderID);
                    this.printingOrderListView.Items.Remove(item2);
                    this.errorOrderListViewItems.Add(order.OrderID, item2);
                    // The error list view has only four column headers, so the extra subitems of a
                    // seven-column row are kept but not shown.
                    this.errorOrderListView.Items.Add(item2);
                    this.OnOrderPrintSatus(order.OrderID, 4);//Error
                    break;
                case OrderState.Done:
                    ListViewItem item3 = this.printingOrderListViewItems[order.OrderID];
                    this.printingOrderListViewItems.Remove(order.OrderID);
                    this.printingOrderListView.Items.Remove(item3);
                    // A fresh done-layout row replaces the printing row, because the two layouts
                    // order their columns differently.
                    ListViewItem item4 = CreateDoneOrderListViewItem(order);
                    this.doneOrderListViewItems.Add(order.OrderID, item4);
                    this.AddDoneOrderListViewItem(item4);
                    this.OnOrderPrintSatus(order.OrderID, 3);//Done
                    break;
                default:
                    throw new Exception("Order to be updated has unknown state.");
            }
        }

        /// <summary>
        /// Handles state changes for an order in the error list. Moves to New and Printing reuse
        /// the same row; Done builds a new done-layout row.
        /// </summary>
        private void CheckErrorOrderListViewItem(Order order)
        {
            switch (order.State)
            {
                case OrderState.New:
                    ListViewItem item1 = this.errorOrderListViewItems[order.OrderID];
                    UpdateOrderListViewItem(item1, order);
                    this.errorOrderListViewItems.Remove(order.OrderID);
                    this.errorOrderListView.Items.Remove(item1);
                    this.newOrderListViewItems.Add(order.OrderID, item1);
                    // Shown only if column 0 contains the current search text; the dictionary
                    // entry is added either way.
                    this.AddNewOrderListViewItem(item1);
                    this.OnOrderPrintSatus(order.OrderID, 1);//New
                    break;
                case OrderState.Printing:
                    ListViewItem item2 = this.errorOrderListViewItems[order.OrderID];
                    UpdateOrderListViewItem(item2, order);
                    this.errorOrderListViewItems.Remove(order.OrderID);
                    this.errorOrderListView.Items.Remove(item2);
                    this.printingOrderListViewItems.Add(order.OrderID, item2);
                    this.printingOrderListView.Items.Add(item2);
                    this.OnOrderPrintSatus(order.OrderID, 2);//Printing
                    // A ticket is printed whenever an order enters the printing list from another
                    // list. An order that stays in printing is not printed again.
                    if (config.IsPrintTicket)
                    {
                        startPrintTickets(order);
                    }
                    break;
                case OrderState.Error:
                    UpdateOrderListViewItem(this.errorOrderListViewItems[order.OrderID], order);
                    break;
                case OrderState.Done:
                    ListViewItem item4 = this.errorOrderListViewItems[order.OrderID];
                    this.errorOrderListViewItems.Remove(order.OrderID);
                    this.errorOrderListView.Items.Remove(item4);
                    ListViewItem item5 = CreateDoneOrderListViewItem(order);
                    this.doneOrderListViewItems.Add(order.OrderID, item5);
                    this.AddDoneOrderListViewItem(item5);
                    this.OnOrderPrintSatus(order.OrderID, 3);//Done
                    break;
                default:
                    throw new Exception("Order to be updated has unknown state.");
            }
        }

        /// <summary>
        /// Leaving the done list always builds a new row, because done rows use a different column
        /// layout. A Done update only refreshes the check box, order ID, reference and date.
        /// </summary>
        private void CheckDoneOrderListViewItem(Order order)
        {
            switch (order.State)
            {
                case OrderState.New:
                    ListViewItem item1 = this.doneOrderListViewItems[order.OrderID];
                    this.doneOrderListViewItems.Remove(order.OrderID);
                    this.doneOrderListView.Items.Remove(item1);
                    // A fresh new-order row puts the flow number back in column 0.
                    ListViewItem item2 = CreateNewOrderListViewItem(order);
                    this.newOrderListViewItems.Add(order.OrderID, item2);
                    this.AddNewOrderListViewItem(item2);
                    this.OnOrderPrintSatus(order.OrderID, 1);//New
                    break;
                case OrderState.Printing:
                    ListViewItem item3 = this.doneOrderListViewItems[order.OrderID];
                    this.doneOrderListViewItems.Remove(order.OrderID);
                    this.doneOrderListView.Items.Remove(item3);
                    ListViewItem item4 = CreatePrintingOrderListViewItem(order);
                    this.printingOrderListViewItems.Add(order.OrderID, item4);
                    this.printingOrderListView.Items.Add(item4);
                    this.OnOrderPrintSatus(order.OrderID, 2);//Printing
                    if (config.IsPrintTicket)
                    {
                        startPrintTickets(order);
                    }
                    break;
                case OrderState.Error:
                    ListViewItem item5 = this.doneOrderListViewItems[order.OrderID];
                    this.doneOrderListViewItems.Remove(order.OrderID);
                    this.doneOrderListView.Items.Remove(item5);
                    // A row built here uses the four-column layout, while rows moved to the error
                    // list from the new or printing lists keep seven columns.
                    ListViewItem item6 = CreateOrderListViewItem(order);
                    this.errorOrderListViewItems.Add(order.OrderID, item6);
                    this.errorOrderListView.Items.Add(item6);
                    this.OnOrderPrintSatus(order.OrderID, 4);//Error
                    break;
                case OrderState.Done:
                    UpdateDoneOrderListViewItem(this.doneOrderListViewItems[order.OrderID], order);
                    break;
                default:
                    throw new Exception("Order to be updated has unknown state.");
            }
        }

        /// <summary>
        /// The panel reads "Online" only when the status maps to Ready.
        /// </summary>
        private ucPrinterDetail CreateNewGenericPrinterPanel(CGenericPrinter printer)
        {
            // LabelName starts empty. The status is queried once here, so a new panel shows the
            // printer's state at the moment it was added.
            ucPrinterDetail detail = new ucPrinterDetail()
            {
                PrinterClass = printer,
                PrinterName = string.Format("{0}", printer.DeviceName),
                LabelName = string.Empty,
                CurrentState = GetGenericPrinterStatus(printer)
            };
            detail.Status = detail.CurrentState == ucPrinterDetail.PrintState.Ready ? "Online" : "Offline";
            return detail;
        }

        /// <summary>
        /// Online is taken from each panel's Status text. It reflects the last status check, not a
        /// fresh query.
        /// </summary>
        public List<CGenericPrinter> GetGenericPrinterList()
        {
            List<CGenericPrinter> gpList = new List<CGenericPrinter>();
            foreach (ucPrinterDetail ptr in flpPrinters.Controls)
            {
                // The list holds the panels' own printer objects, so setting Online here also
                // changes the object each panel keeps.
                CGenericPrinter printer = ptr.PrinterClass;
                printer.Online = ptr.Status == "Online";
                gpList.Add(printer);
            }
            return gpList;
        }

        /// <summary>
        /// Panels are matched by device name, and only the first match is updated. This method does
        /// not switch threads itself; the private overload invokes onto the UI thread.
        /// </summary>
        public void UpdateGenericPrinterPanel(CGenericPrinter printer)
        {
            foreach (ucPrinterDetail ptr in flpPrinters.Controls)
            {
                // Matching is done on the name the panel displays. A printer that no panel shows
                // is ignored.
                if (ptr.PrinterName == printer.DeviceName)
                {
                    UpdateGenericPrinterPanel(ptr, printer);
                    // Read after the private overload has returned. Because Invoke waits for the
                    // UI thread, the panel's state is already updated.
                    printer.Online = ptr.CurrentState == ucPrinterDetail.PrintState.Ready;
                    break;
                }
            }
        }

        /// <summary>
        /// panelId is an index into flpPrinters.Controls; an index out of range throws
        /// ArgumentOutOfRangeException.
        /// </summary>
        public bool GenericPrinterIsOnline(int panelId)
        {
            ucPrinterDetail ptr = (ucPrinterDetail)flpPrinters.Controls[panelId];
            if (ptr.CurrentState == ucPrinterDetail.PrintState.Ready)
                return true;
            return false;
        }

        private void UpdateGenericPrinterPanel(ucPrinterDetail ptr, CGenericPrinter printer)
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new UpdateGenericPrinterPanelDelegate(this.UpdateGenericPrinterPanel), new object[] { ptr, printer });
            }
            else
            {
                ptr.PrinterName = string.Format("{0}", printer.DeviceName);
                // The printer is queried again on every update, not only when the panel is
                // created.
                ptr.CurrentState = GetGenericPrinterStatus(printer);
                ptr.Status = ptr.CurrentState == ucPrinterDetail.PrintState.Ready ? "Online" : "Offline";
            }
        }

        /// <summary>
        /// Only Online maps to Ready. Offline and every other state map to Error, so the panel
        /// shows Offline.
        /// </summary>
        private ucPrinterDetail.PrintState GetGenericPrinterStatus(CGenericPrinter printer)
        {
            // Each call asks the printer helper for the current state by device name.
            switch (LorleMex.GenericPrinter.GetPrinterStatus(printer.DeviceName))
            {
                case LorleMex.GenericPrinter.PrinterState.Online:
                    return ucPrinterDetail.PrintState.Ready;
                case LorleMex.GenericPrinter.PrinterState.Offline:
                    return ucPrinterDetail.PrintState.Error;
                default:
                    return ucPrinterDetail.PrintState.Error;
            }
        }

        /// <summary>
        /// Seven-column new-order layout: flow number, reference (a zero-width column), progress,
        /// time of day, product, order ID and short date. Every handler that looks up a new order
        /// reads the ID from subitem 5.
        /// </summary>
        private static ListViewItem CreateNewOrderListViewItem(Order order)
        {
            // order.FlowNo + "" puts the flow number into column 0 as text. The new list's search
            // and its number-first sort both work on this column.
            return new ListViewItem(order.FlowNo + "")
            {
                SubItems = 
                {
                    order.Reference+"",
                    order.Progress(),
                    order.OrderDateTime.ToLongTimeString() + "",
                    order.ProductType(),
                    order.OrderID,
                    order.OrderDateTime.ToShortDateString(),
            
                }
            };
        }

        /// <summary>
        /// Four-column layout: order ID, reference, progress, and full date and time.
        /// </summary>
        private static ListViewItem CreateOrderListViewItem(Order order)
        {
            // Column 3 holds the full date and time, so the order comparer's column-3 parse reads
            // a complete date.
            return new ListViewItem(order.OrderID)
            {
                SubItems =
                {
                    order.Reference+"",
                    order.Progress(),
                    order.OrderDateTime.ToString()
                }
            };
        }

        /// <summary>
        /// Writes subitems 1 to 6, so the item must have the seven-column layout built by
        /// CreateNewOrderListViewItem or CreatePrintingOrderListViewItem. Column 0 is left alone
        /// because those two layouts put different values there.
        /// </summary>
        private static void UpdateOrderListViewItem(ListViewItem orderListViewItem, Order order)
        {
            // Concatenating with "" turns a null reference into an empty string instead of
            // throwing.
            orderListViewItem.SubItems[1].Text = order.Reference+"";
            orderListViewItem.SubItems[2].Text = order.Progress();
            // Time of day only; the date goes into column 6.
            orderListViewItem.SubItems[3].Text = order.OrderDateTime.ToLongTimeString() + "";
            orderListViewItem.SubItems[4].Text = order.ProductType();
            orderListViewItem.SubItems[5].Text = order.OrderID;
            orderListViewItem.SubItems[6].Text = order.OrderDateTime.ToShortDateString();
        }

        /// <summary>
        /// Same seven columns as the new-order layout, except that column 0 holds the order ID
        /// instead of the flow number.
        /// </summary>
        private static ListViewItem CreatePrintingOrderListViewItem(Order order)
        {
            // Column 3 starts with the full date and time, but a later UpdateOrderListViewItem
            // call rewrites it with the time of day only.
            return new ListViewItem(order.OrderID)
            {
                SubItems =
                {
                    order.Reference+"",
                    order.Progress(),
                    order.OrderDateTime.ToString(),
                    order.ProductType(),
                    order.OrderID, 
                    order.OrderDateTime.ToShortDateString(),
                }
            };
        }

        /// <summary>
        /// Column 0 is blank and only carries the check box, which mirrors Collected. The order ID
        /// sits at subitem 1 for display and search, and again at subitem 4, which the reset and
        /// delete handlers read.
        /// </summary>
        private static ListViewItem CreateDoneOrderListViewItem(Order order)
        {
            // Checked is set before the row joins any list view, so building the row raises no
            // ItemChecked event.
            return new ListViewItem("")
            {
                Checked = order.Collected,
                SubItems =
                {
                    order.OrderID,
                    order.Reference+"",
                    order.OrderDateTime.ToString(),
                    order.OrderID
                }
            };
        }

        /// <summary>
        /// Touches only subitems 1 to 3 and the check box, which matches the done layout built
        /// above.
        /// </summary>
        private static void UpdateDoneOrderListViewItem(ListViewItem orderListViewItem, Order order)
        {
            // When the value changes on a row shown in the done list, this raises ItemChecked,
            // whose handler may remove the row from view.
            orderListViewItem.Checked = order.Collected;
            orderListViewItem.SubItems[1].Text = order.OrderID;
            orderListViewItem.SubItems[2].Text = order.Reference+"";
            orderListViewItem.SubItems[3].Text = order.OrderDateTime.ToString();
        }

        /// <summary>
        /// Writes subitems 1 to 8, so the row must have at least nine subitems.
        /// </summary>
        private static void UpdatePrintJobListViewItem(ListViewItem printJobListViewItem, PrintJob printJob)
        {
            printJobListViewItem.SubItems[1].Text = printJob.OrderID;
            printJobListViewItem.SubItems[2].Text = printJob.FileNames();
            printJobListViewItem.SubItems[3].Text = printJob.Quantity.ToString();
            printJobListViewItem.SubItems[4].Text = printJob.PrintSize.Name();
            printJobListViewItem.SubItems[5].Text = printJob.State.ToString();
            printJobListViewItem.SubItems[6].Text = printJob.AssignedPrinter.Serial;
            printJobListViewItem.SubItems[7].Text = printJob.SourceIPAddress;
            printJobListViewItem.SubItems[8].Text = printJob.IsManual ? "Manual" : "Auto";
            printJobListViewItem.BackColor = GetPrintJobListViewItemColor(printJob);
        }

        /// <summary>
        /// Any state other than the four listed throws ArgumentException.
        /// </summary>
        private static Color GetPrintJobListViewItemColor(PrintJob printJob)
        {
            switch (printJob.State)
            {
                case PrintJobState.New:
                    return Color.White;
                case PrintJobState.Printing:
                    return Color.LightBlue;
                case PrintJobState.Done:
                    return Color.LightGreen;
                case PrintJobState.Error:
                    return Color.Red;
                default:
                    throw new ArgumentException("Unknown print job state", "printJob");
            }
        }

        private void CheckNewOrderSelection()
        {
            // Called from the constructor and on every SelectedIndexChanged, so the Print and
            // Delete buttons reflect whether anything is selected.
            bool enabled = this.newOrderListView.SelectedItems.Count > 0;
            this.printOrderToolStripButton.Enabled = enabled;
            this.deleteOrderToolStripButton.Enabled = enabled;
        }

        private void CheckPrintingOrderSelection()
        {
            // Stop Printing is the only action on the printing list.
            bool enabled = this.printingOrderListView.SelectedItems.Count > 0;
            this.stopPrintingToolStripButton.Enabled = enabled;
        }

        private void CheckErrorOrderSelection()
        {
            // All three error-list buttons share one enabled state. The error list is
            // single-select, so they always act on one row.
            bool enabled = this.errorOrderListView.SelectedItems.Count > 0;
            this.stopErrorPrintingToolStripButton.Enabled = enabled;
            this.retryToolStripButton.Enabled = enabled;
            this.errorLogToolStripButton.Enabled = enabled;
        }

        private void CheckDoneOrderSelection()
        {
            // Reset and Delete are enabled together for any selection in the done list.
            bool enabled = this.doneOrderListView.SelectedItems.Count > 0;
            this.resetOrderToolStripButton.Enabled = enabled;
            this.deleteCompletedOrderToolStripButton.Enabled = enabled;
        }

        /// <summary>
        /// Call this only when the setting actually flips. Adding a row that is already in a
        /// ListView throws ArgumentException. At construction the dictionaries are empty, so only
        /// the button image changes.
        /// </summary>
        private void CheckShowCollectedOrders()
        {
            if (this.formConfig.ShowCollectedOrders)
            {
                // Layout is suspended around the image swap so the tool strip lays itself out only
                // once.
                this.doneOrderToolStrip.SuspendLayout();
                this.showCollectedToolStripButton.Image = Print.Manager.Properties.Resources.ShowCollectedOrders;
                this.doneOrderToolStrip.ResumeLayout();
                // ToList takes a snapshot of the checked rows before the list view is changed.
                foreach (ListViewItem item in this.doneOrderListViewItems.Values.Where(item => item.Checked).ToList())
                {
                    // Goes through AddDoneOrderListViewItem, so collected rows reappear only if
                    // they match the search text and are dated today.
                    AddDoneOrderListViewItem(item);
                }
            }
            else
            {
                this.doneOrderToolStrip.SuspendLayout();
                this.showCollectedToolStripButton.Image = Print.Manager.Properties.Resources.HideCollectedOrders;
                this.doneOrderToolStrip.ResumeLayout();
                foreach (ListViewItem item in this.doneOrderListViewItems.Values.Where(item => item.Checked).ToList())
                {
                    // Rows already hidden by a filter are not in the list view, and removing them
                    // changes nothing there.
                    this.doneOrderListView.Items.Remove(item);
                }
            }
        }

        /// <summary>
        /// Filters on column 0, the flow number, ignoring case. An empty search box matches every
        /// row, because IndexOf with an empty string returns 0.
        /// </summary>
        private void AddNewOrderListViewItem(ListViewItem item)
        {
            // This is a "contains" test, not a prefix test. With "12" typed, flow numbers 12, 112
            // and 120 all match.
            if (item.SubItems[0].Text.IndexOf(this.newSearchToolStripTextBox.Text, StringComparison.CurrentCultureIgnoreCase) >= 0)
            {
                this.newOrderListView.Items.Add(item);
            }
        }
        

        /// <summary>
        /// A done row is shown only if all of these hold: it is uncollected or collected rows are
        /// enabled; its order ID in subitem 1 contains the search text; and it is dated today.
        /// </summary>
        private void AddDoneOrderListViewItem(ListViewItem item)
        {
            // A checked row is kept in the dictionary but not shown while collected rows are
            // hidden.
            if (!item.Checked || this.formConfig.ShowCollectedOrders)
            {
                // Unlike the new list, the done list searches the order ID, so typing part of an
                // ID narrows it.
                if (item.SubItems[1].Text.IndexOf(this.doneSearchToolStripTextBox.Text, StringComparison.CurrentCultureIgnoreCase) >= 0)
                {
                    // The "today" test looks for the current short date inside the full date-time
                    // text in subitem 3. Both strings must therefore come from the same culture
                    // settings.
                    string dateTime = DateTime.Now.ToShortDateString();
                    if (item.SubItems[3].Text.Contains(dateTime)) {//只显示当天的订单
                        this.doneOrderListView.Items.Add(item);
                    }
                }
            }
        }

        /// <summary>
        /// Appends " ˄" or " ˅" to the header text, or swaps one for the other. For example, "Qty"
        /// becomes "Qty ˄" and then "Qty ˅". RemoveColumnSortOrder strips both markers, so header
        /// text must not otherwise contain them.
        /// </summary>
        private static void UpdateColumnSortOrder(ColumnHeader columnHeader, MainForm.SortOrder sortOrder)
        {
            string originalText = columnHeader.Text;
            string newText = "";
            switch (sortOrder)
            {
                case MainForm.SortOrder.Ascending:
                    if (originalText.EndsWith(" ˄", StringComparison.Ordinal))
                    {
                        newText = originalText;
                    }
                    else if (originalText.EndsWith(" ˅", StringComparison.Ordinal))
                    {
                        // Replace swaps every " ˅" in the text, not only the trailing one.
                        newText = originalText.Replace(" ˅", " ˄");
                    }
                    else
                    {
                        newText = originalText + " ˄";
                    }
                    break;
                case MainForm.SortOrder.Descending:
                    if (originalText.EndsWith(" ˅", StringComparison.Ordinal))
                    {
                        newText = originalText;
                    }
                    else if (originalText.EndsWith(" ˄", StringComparison.Ordinal))
                    {
                        newText = originalText.Replace(" ˄", " ˅");
                    }
                    else
                    {
                        newText = originalText + " ˅";
                    }
                    break;
                default:
                    // Only a value cast from an int outside the enum can reach here.
                    throw new ArgumentException("Unknown sort order.", "sortOrder");
            }
            columnHeader.Text = newText;
        }

        private static void RemoveColumnSortOrder(ColumnHeader columnHeader)
        {
            // Both markers are removed wherever they occur, so "Qty ˄" and "Qty ˅" both become
            // "Qty".
            columnHeader.Text = columnHeader.Text.Replace(" ˄", "").Replace(" ˅", "");
        }

        private static void SetupListViewSort(ListViewSortInfo sortInfo)
        {
            switch (sortInfo.SortOrder)
            {
                case SortOrder.Ascending:
                    // GetConstructor sees only public constructors. If none takes a single int, it
                    // returns null and Invoke throws NullReferenceException.
                    ConstructorInfo ascendCtor = sortInfo.AscendingComparerType.GetConstructor(new Type[] { typeof(int) });
                    // Setting ListViewItemSorter sorts the list straight away.
                    sortInfo.ListView.ListViewItemSorter = (IComparer)ascendCtor.Invoke(new object[] { sortInfo.SortColumn });
                    break;
                case SortOrder.Descending:
                    ConstructorInfo descendCtor = sortInfo.DescendingComparerType.GetConstructor(new Type[] { typeof(int) });
                    sortInfo.ListView.ListViewItemSorter = (IComparer)descendCtor.Invoke(new object[] { sortInfo.SortColumn });
                    break;
                default:
                    throw new ArgumentException("Unknown sort order.", "sortInfo");
            }
            // Indexes the list's Columns, so this must run after InitializeComponent has created
            // the column headers.
            UpdateColumnSortOrder(sortInfo.ListView.Columns[sortInfo.SortColumn], sortInfo.SortOrder);
        }

        /// <summary>
        /// Clicking the column already sorted on flips its order. Clicking another column starts it
        /// ascending and moves the arrow off the old header.
        /// </summary>
        private static void UpdateListViewSort(ListViewSortInfo sortInfo, int newSortColumn)
        {
            ConstructorInfo ascendCtor, descendCtor;
            // Example: the list is sorted ascending on column 2. Clicking column 2 gives
            // descending and "Qty ˅". Clicking column 3 then clears column 2's arrow and sorts
            // column 3 ascending.
            if (sortInfo.SortColumn == newSortColumn)
            {
                switch (sortInfo.SortOrder)
                {
                    case SortOrder.Ascending:
                        sortInfo.SortOrder = SortOrder.Descending;
                        descendCtor = sortInfo.DescendingComparerType.GetConstructor(new Type[] { typeof(int) });
                        sortInfo.ListView.ListViewItemSorter = (IComparer)descendCtor.Invoke(new object[] { sortInfo.SortColumn });
                        UpdateColumnSortOrder(sortInfo.ListView.Columns[sortInfo.SortColumn], sortInfo.SortOrder);
                        break;
                    case SortOrder.Descending:
                        sortInfo.SortOrder = SortOrder.Ascending;
                        ascendCtor = sortInfo.AscendingComparerType.GetConstructor(new Type[] { typeof(int) });
                        sortInfo.ListView.ListViewItemSorter = (IComparer)ascendCtor.Invoke(new object[] { sortInfo.SortColumn });
                        UpdateColumnSortOrder(sortInfo.ListView.Columns[sortInfo.SortColumn], sortInfo.SortOrder);
                        break;
                    default:
                        throw new ArgumentException("Unknown sort order.", "sortInfo");
                }
            }
            else
            {
                // The old header has to be cleaned before SortColumn is overwritten, because it is
                // found through SortColumn.
                RemoveColumnSortOrder(sortInfo.ListView.Columns[sortInfo.SortColumn]);
                sortInfo.SortOrder = SortOrder.Ascending;
                sortInfo.SortColumn = newSortColumn;
                ascendCtor = sortInfo.AscendingComparerType.GetConstructor(new Type[] { typeof(int) });
                sortInfo.ListView.ListViewItemSorter = (IComparer)ascendCtor.Invoke(new object[] { sortInfo.SortColumn });
                UpdateColumnSortOrder(sortInfo.ListView.Columns[sortInfo.SortColumn], sortInfo.SortOrder);
            }
        }

        #endregion

        #region Event Handlers

        private void newOrderListView_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Keeps the Print and Delete buttons in step with the selection.
            this.CheckNewOrderSelection();
        }

        private void newOrderListView_ColumnClick(object sender, ColumnClickEventArgs e)
        {
            UpdateListViewSort(this.newOrderSortInfo, e.Column);
        }

        private void printingOrderListView_SelectedIndexChanged(object sender, EventArgs e)
        {
            this.CheckPrintingOrderSelection();
        }

        private void errorOrderListView_SelectedIndexChanged(object sender, EventArgs e)
        {
            this.CheckErrorOrderSelection();
        }

        private void doneOrderListView_SelectedIndexChanged(object sender, EventArgs e)
        {
            this.CheckDoneOrderSelection();
        }

        /// <summary>
        /// Checking a row hides it at once unless collected rows are shown. Changing a check does
        /// not re-sort the list, so it is sorted again here when the sort is on the collected
        /// column.
        /// </summary>
        private void doneOrderListView_ItemChecked(object sender, ItemCheckedEventArgs e)
        {
            if (e.Item.Checked == true && !this.formConfig.ShowCollectedOrders)
            {
                this.doneOrderListView.Items.Remove(e.Item);
            }
            // Only column 0 sorts by check state. For any other column a check change does not
            // alter the order, so no re-sort is needed.
            if (doneOrderSortInfo.SortColumn == 0)
            {
                // Sort reuses the current ListViewItemSorter, so the user's chosen direction is
                // kept.
                doneOrderListView.Sort();
            }
        }

        private void doneOrderListView_ColumnClick(object sender, ColumnClickEventArgs e)
        {
            UpdateListViewSort(this.doneOrderSortInfo, e.Column);
        }

        #endregion

        #region Form Event Handers
        /// <summary>
        /// Polls the service for every order shown in the printing and new lists and moves finished
        /// ones to the done list. It runs on the UI thread and waits for one reply per order, so
        /// the form does not respond until all replies are in.
        /// </summary>
        public void RefreshOrder()
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new RefreshOrderDelegate(this.RefreshOrder));
            }
            else 
            {
                // Set again for each order below. Because completions are capped at each item's
                // total, the completed sum never exceeds the total, so one of the two branches
                // always runs.
                Boolean orderIsFinished = false;

                // Only rows currently in the list view are polled. Orders hidden by the search
                // filter keep their old data until they are shown again.
                if (this.printingOrderListView.Items.Count != 0)
                {
                    for (int i = 0; i < this.printingOrderListView.Items.Count; i++)
                    {
                        // The order ID is read from subitem 5, where both the new-order and
                        // printing layouts keep it.
                        String orderID = this.printingOrderListView.Items[i].SubItems[5].Text;
                        string strdata = "{\"appID\":\"" + AppID + "\",\"mark\":\"GetOrder\",\"orderCode\":\"" + orderID + "\"}";

                        // A service call for each shown row, made on the UI thread. Its result
                        // rewrites the row's columns 1 to 6 below.
                        Order newData = repository.GetOrderbyOrderCode(ApiPath, strdata);

                        int isFinishedCount = 0;
                        int count = 0;
                        // isFinishedCount adds each item's capped completions; count adds each
                        // item's TotalQuantity.
                        for (int orderindex = 0; orderindex < newData.OrderItems.Count; orderindex++)
                        {
                            // Here the completed quantity is capped at the item's total, so
                            // over-printing one item cannot make up for another. Items (5 done of
                            // 3) and (0 of 2) give 3 of 5, so the order is not finished.
                            if (newData.OrderItems[orderindex].CompletedQuantity < newData.OrderItems[orderindex].TotalQuantity)
                            {
                                isFinishedCount += newData.OrderItems[orderindex].CompletedQuantity;
                            }
                            else
                            {
                                isFinishedCount += newData.OrderItems[orderindex].TotalQuantity;
                            }

                            count += newData.OrderItems[orderindex].TotalQuantity;
                        }
                        // An order with no items gives 0 of 0, which counts as finished and moves
                        // the row to the done list.
                        if (isFinishedCount < count)
                        {
                            orderIsFinished = false;
                        }
                        else if(isFinishedCount == count)
                        {
                            orderIsFinished = true;
                        }

                        // Looked up by the ID read from column 5. If the dictionary has no such
                        // key this throws KeyNotFoundException, and nothing here catches it.
                        ListViewItem currentOrderItem = printingOrderListViewItems[orderID];

                        // newData rewrites the row even when the order is about to leave the list.
                        UpdateOrderListViewItem(currentOrderItem, newData);
                        
                        if (orderIsFinished)
                        {
                            printingOrderListViewItems.Remove(orderID);
                            this.printingOrderListView.Items.Remove(currentOrderItem);

                            // A finished order gets a new done-layout row, added straight to the
                            // list view without the search or date filter. Status 3 is then
                            // reported.
                            ListViewItem item2 = CreateDoneOrderListViewItem(newData);
                            this.doneOrderListViewItems.Add(newData.OrderID, item2);
                            this.doneOrderListView.Items.Add(item2);
                            this.OnOrderPrintSatus(newData.OrderID, 3);//Done
                            // The next row has moved up into this index.
                            i--;
                        }
                    }
                }
                if (this.newOrderListView.Items.Count != 0)
                {
                    // The same polling applied to the new list. Here the row is rewritten before
                    // the finish test rather than after it.
                    for (int i = 0; i < this.newOrderListView.Items.Count; i++)
                    {
                        String orderID = this.newOrderListView.Items[i].SubItems[5].Text;
                        string strdata = "{\"appID\":\"" + AppID + "\",\"mark\":\"GetOrder\",\"orderCode\":\"" + orderID + "\"}";

                        Order newData = repository.GetOrderbyOrderCode(ApiPath, strdata);

                        ListViewItem currentOrderItem = newOrderListViewItems[orderID];

                        UpdateOrderListViewItem(currentOrderItem, newData);
                        
                        int isFinishedCount = 0;
                        int count = 0;
                        for (int orderindex = 0; orderindex < newData.OrderItems.Count; orderindex++)
                        {
                            // Capped at the item's total as in the printing loop, so items (5 of
                            // 3) and (0 of 2) give 3 of 5 and the order is not finished.
                            isFinishedCount += Math.Min(newData.OrderItems[orderindex].CompletedQuantity, newData.OrderItems[orderindex].TotalQuantity);

                            count += newData.OrderItems[orderindex].TotalQuantity;
                        }
                        if (isFinishedCount < count)
                        {
                            orderIsFinished = false;
                        }
                        else if (isFinishedCount == count)
                        {
                            orderIsFinished = true;
                        }

                        if (orderIsFinished)
                        {
                            newOrderListViewItems.Remove(orderID);
                            this.newOrderListView.Items.Remove(currentOrderItem);

                            ListViewItem item2 = CreateDoneOrderListViewItem(newData);
                            this.doneOrderListViewItems.Add(newData.OrderID, item2);
                            this.doneOrderListView.Items.Add(item2);
                            this.OnOrderPrintSatus(newData.OrderID, 3);//Done
                            // The next row has moved up into this index.
                            i--;
                        }

                    }
                }

            }
                
            
        }


        #endregion

        #region Controls Event Handers

        /// <summary>
        /// Asks the service for the order's current status before queuing. Status 1 queues at once.
        /// For 2, 3 and 4 the user is asked whether to reprint, and "No" moves the row to the list
        /// for that status, rebuilt from fresh service data. Any other status does nothing.
        /// </summary>
        private void printOrderToolStripButton_Click(object sender, EventArgs e)
        {
            if (this.newOrderListView.SelectedItems.Count == 0)
            {
                MessageBox.Show("No order is selected to print.", "Error Message", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
            else if (this.newOrderListView.SelectedItems.Count == 1)
            {
                // Subitem 5 holds the order ID in the new-order layout, because column 0 shows the
                // flow number.
                string orderId = this.newOrderListView.SelectedItems[0].SubItems[5].Text;
                // Unlike the order fetches below, this body carries no "GetOrder" mark.
                // GetOrderStatus returns the service's status code for the ID.
                string strdata = "{\"appID\":\"" + AppID + "\",\"orderCode\":\"" + orderId + "\" }";

                int orderStatus  = repository.GetOrderStatus(ApiPath, strdata);
                
                // A New order is queued without asking. The row stays in the new list until a
                // later state update moves it.
                if (orderStatus == 1)//New
                {
                    if (this.OnQueueOrder != null)
                    {
                        this.OnQueueOrder(orderId);
                    }
                }
                else if (orderStatus == 2)//Printing
                {
                    // Button2 makes "No" the default, so pressing Enter does not reprint.
                    if (System.Windows.Forms.MessageBox.Show("This order is printing, do you need to re print?", "prompt", System.Windows.Forms.MessageBoxButtons.YesNo, 
                        System.Windows.Forms.MessageBoxIcon.Exclamation, System.Windows.Forms.MessageBoxDefaultButton.Button2) == DialogResult.Yes)
                    {
                        if (this.OnQueueOrder != null)
                        {
                            this.OnQueueOrder(orderId);
                        }
                    }
                    else
                    {
                        // Choosing No brings the lists in line with the service: the row leaves
                        // the new list and a fresh row is built from the order data the service
                        // returns.
                        ListViewItem item2 = this.newOrderListViewItems[orderId];
                        this.newOrderListViewItems.Remove(orderId);
                        this.newOrderListView.Items.Remove(item2);

                        string orderParam = "{\"appID\":\"" + AppID + "\",\"mark\":\"GetOrder\",\"orderCode\":\"" + orderId + "\"}";
                        Order serviceOrder = repository.GetOrderbyOrderCode(ApiPath, orderParam);
                        ListViewItem item3 = CreatePrintingOrderListViewItem(serviceOrder);
                        this.printingOrderListViewItems.Add(orderId, item3);
                        // Moved without raising OnOrderPrintSatus and without printing a ticket,
                        // unlike a move driven by a state update.
                        this.printingOrderListView.Items.Add(item3);
                    }
                    
                    
                }
                else if (orderStatus == 3)//Done
                {
                    if (System.Windows.Forms.MessageBox.Show("This order is printing complete, do you need to re print?", "prompt", System.Windows.Forms.MessageBoxButtons.YesNo, 
                        System.Windows.Forms.MessageBoxIcon.Exclamation, System.Windows.Forms.MessageBoxDefaultButton.Button2) == DialogResult.Yes)
                    {
                        // For a done order, DialogYes is raised before OnQueueOrder, so its
                        // subscribers act before the order is queued again.
                        if (this.DialogYes != null)
                        {
                            this.DialogYes(orderId);
                        }
                        if (this.OnQueueOrder != null)
                        {
                            this.OnQueueOrder(orderId);
                        }
                    }
                    else {

                        ListViewItem item2 = this.newOrderListViewItems[orderId];
                        this.newOrderListViewItems.Remove(orderId);
                        this.newOrderListView.Items.Remove(item2);

                        string orderParam = "{\"appID\":\"" + AppID + "\",\"mark\":\"GetOrder\",\"orderCode\":\"" + orderId + "\"}";
                        Order serviceOrder = repository.GetOrderbyOrderCode(ApiPath, orderParam);
                        ListViewItem item3 = CreateDoneOrderListViewItem(serviceOrder);
                        this.doneOrderListViewItems.Add(serviceOrder.OrderID, item3);
                        // Added straight to the list view, so the search, collected and today
                        // filters are not applied.
                        this.doneOrderListView.Items.Add(item3);
                    }
                }
                else if (orderStatus == 4)//Error
                {
                    if (System.Windows.Forms.MessageBox.Show("This order is printing complete, do you need to re print?", "prompt", System.Windows.Forms.MessageBoxButtons.YesNo, 
                        System.Windows.Forms.MessageBoxIcon.Exclamation, System.Windows.Forms.MessageBoxDefaultButton.Button2) == DialogResult.Yes)
                    {
                        if (this.OnQueueOrder != null)
                        {
                            this.OnQueueOrder(orderId);
                        }
                    }
                    else
                    {
                        ListViewItem item2 = this.newOrderListViewItems[orderId];
                        this.newOrderListViewItems.Remove(orderId);
                        this.newOrderListView.Items.Remove(item2);

                        string orderParam = "{\"appID\":\"" + AppID + "\",\"mark\":\"GetOrder\",\"orderCode\":\"" + orderId + "\"}";
                        Order serviceOrder = repository.GetOrderbyOrderCode(ApiPath, orderParam);
                        // Error rows built here use the four-column layout.
                        ListViewItem item3 = CreateOrderListViewItem(serviceOrder);
                        this.errorOrderListViewItems.Add(serviceOrder.OrderID, item3);
                        this.errorOrderListView.Items.Add(item3);
                    }
                }
            }
            else if (this.newOrderListView.SelectedItems.Count > 1)
            {
                //多选的情况
                foreach (ListViewItem items in this.newOrderListView.SelectedItems)
                {
                    if (items.Selected)
                    {
                        // Each selected order is handled on its own, with its own status query
                        // and, for statuses 2 to 4, its own question to the user.
                        string strdata = "{\"appID\":\"" + AppID + "\",\"orderCode\":\"" + items.SubItems[5].Text + "\" }";

                        int orderStatus = repository.GetOrderStatus(ApiPath, strdata);

                        if (orderStatus == 1)//New
                        {
                            if (this.OnQueueOrder != null)
                            {
                                this.OnQueueOrder(items.SubItems[5].Text);
                            }
                        }
                        else if (orderStatus == 2)//Printing
                        {
                            if (System.Windows.Forms.MessageBox.Show("This order is printing, do you need to re print?", "prompt", System.Windows.Forms.MessageBoxButtons.YesNo,
                                System.Windows.Forms.MessageBoxIcon.Exclamation, System.Windows.Forms.MessageBoxDefaultButton.Button2) == DialogResult.Yes)
                            {
                                if (this.OnQueueOrder != null)
                                {
                                    this.OnQueueOrder(items.SubItems[5].Text);
                                }
                            }
                            else
                            {
                                ListViewItem item2 = this.newOrderListViewItems[items.SubItems[5].Text];
                                this.newOrderListViewItems.Remove(items.SubItems[5].Text);
                                this.newOrderListView.Items.Remove(item2);

                                string orderParam = "{\"appID\":\"" + AppID + "\",\"mark\":\"GetOrder\",\"orderCode\":\"" + items.SubItems[5].Text + "\"}";
                                Order serviceOrder = repository.GetOrderbyOrderCode(ApiPath, orderParam);
                                ListViewItem item3 = CreatePrintingOrderListViewItem(serviceOrder);
                                this.printingOrderListViewItems.Add(items.SubItems[5].Text, item3);
                                this.printingOrderListView.Items.Add(item3);
                            }


                        }
                        else if (orderStatus == 3)//Done
                        {
                            if (System.Windows.Forms.MessageBox.Show("This order is printing complete, do you need to re print?", "prompt", System.Windows.Forms.MessageBoxButtons.YesNo,
                                System.Windows.Forms.MessageBoxIcon.Exclamation, System.Windows.Forms.MessageBoxDefaultButton.Button2) == DialogResult.Yes)
                            {
                                if (this.DialogYes != null)
                                {
                                    this.DialogYes(items.SubItems[5].Text);
                                }
                                if (this.OnQueueOrder != null)
                                {
                                    this.OnQueueOrder(items.SubItems[5].Text);
                                }
                            }
                            else
                            {

                                ListViewItem item2 = this.newOrderListViewItems[items.SubItems[5].Text];
                                this.newOrderListViewItems.Remove(items.SubItems[5].Text);
                                this.newOrderListView.Items.Remove(item2);

                                string orderParam = "{\"appID\":\"" + AppID + "\",\"mark\":\"GetOrder\",\"orderCode\":\"" + items.SubItems[5].Text + "\"}";
                                Order serviceOrder = repository.GetOrderbyOrderCode(ApiPath, orderParam);
                                ListViewItem item3 = CreateDoneOrderListViewItem(serviceOrder);
                                this.doneOrderListViewItems.Add(serviceOrder.OrderID, item3);
                                this.doneOrderListView.Items.Add(item3);
                            }
                        }
                        else if (orderStatus == 4)//Error
                        {
                            if (System.Windows.Forms.MessageBox.Show("This order is printing complete, do you need to re print?", "prompt", System.Windows.Forms.MessageBoxButtons.YesNo,
                                System.Windows.Forms.MessageBoxIcon.Exclamation, System.Windows.Forms.MessageBoxDefaultButton.Button2) == DialogResult.Yes)
                            {
                                if (this.OnQueueOrder != null)
                                {
                                    this.OnQueueOrder(items.SubItems[5].Text);
                                }
                            }
                            else
                            {
                                ListViewItem item2 = this.newOrderListViewItems[items.SubItems[5].Text];
                                this.newOrderListViewItems.Remove(items.SubItems[5].Text);
                                this.newOrderListView.Items.Remove(item2);

                                string orderParam = "{\"appID\":\"" + AppID + "\",\"mark\":\"GetOrder\",\"orderCode\":\"" + items.SubItems[5].Text + "\"}";
                                Order serviceOrder = repository.GetOrderbyOrderCode(ApiPath, orderParam);
                                ListViewItem item3 = CreateOrderListViewItem(serviceOrder);
                                this.errorOrderListViewItems.Add(serviceOrder.OrderID, item3);
                                this.errorOrderListView.Items.Add(item3);
                            }
                        }
                    }
                }
            }

        }

        private void reloadOrderToolStripButton_Click(object sender, EventArgs e)
        {
            if (this.newOrderListView.SelectedItems.Count == 0)
            {
                MessageBox.Show("No order is selected to be reloaded.", "Error Message", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
            else
            {
                if (this.OnReloadOrder != null)
                {
                    this.OnReloadOrder(this.newOrderListView.SelectedItems[0].Text);
                }
            }
        }

        private void deleteOrderToolStripButton_Click(object sender, EventArgs e)
        {
            if (this.newOrderListView.SelectedItems.Count == 0)
            {
                MessageBox.Show("No order is selected to be deleted.", "Error Message", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
            else if (this.newOrderListView.SelectedItems.Count >= 1)
            {
                // One confirmation covers the whole selection.
                if (System.Windows.Forms.MessageBox.Show("Are you sure you want to delete selected orders?", "Delete Order", System.Windows.Forms.MessageBoxButtons.YesNo, System.Windows.Forms.MessageBoxIcon.Question) == DialogResult.Yes)
                {
                    foreach (ListViewItem items in this.newOrderListView.SelectedItems)
                    {
                        if (items.Selected)
                        {
                            if (OnDeleteOrder != null)
                            {
                                // Each order ID is taken from column 5 and reported. No row is
                                // removed here; removal waits for the owner to call RemoveOrder.
                                this.OnDeleteOrder(items.SubItems[5].Text);
                            }
                        }

                    }

                }
            }
        }

        /// <summary>
        /// Reads column 0, which holds the order ID in the printing layout.
        /// </summary>
        private void stopPrintingToolStripButton_Click(object sender, EventArgs e)
        {
            if (this.printingOrderListView.SelectedItems.Count == 0)
            {
                MessageBox.Show("No order is selected to be stopped printing.", "Error Message", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
            else
            {
                foreach (ListViewItem items in this.printingOrderListView.SelectedItems)
                {
                    // Raised once for each selected row.
                    if (this.OnStopPrintingOrder != null)
                    {
                        this.OnStopPrintingOrder(items.SubItems[0].Text);
                    }
                }
            }
        }

        /// <summary>
        /// Rebuilds the visible rows from the dictionary, which always holds the full set, so
        /// clearing the search brings every row back.
        /// </summary>
        private void newSearchToolStripTextBox_TextChanged(object sender, EventArgs e)
        {
            this.newOrderListView.Items.Clear();
            foreach (ListViewItem item in this.newOrderListViewItems.Values)
            {
                AddNewOrderListViewItem(item);
            }
        }

        private void dateTimePicker1_ValueChanged(object sender, EventArgs e)
        {
            this.newOrderListView.Items.Clear();
            foreach (ListViewItem item in this.newOrderListViewItems.Values)
            {
                AddNewOrderListViewItem(item);
            }
        }

        private void stopErrorPrintingToolStripButton_Click(object sender, EventArgs e)
        {
            if (this.errorOrderListView.SelectedItems.Count == 0)
            {
                MessageBox.Show("No order is selected to be stopped printing.", "Error Message", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
            else
            {
                if (this.OnStopPrintingOrder != null)
                {
                    // Only the first selected row is used. Its column-0 text is the order ID in
                    // rows built by CreateOrderListViewItem or CreatePrintingOrderListViewItem.
                    this.OnStopPrintingOrder(this.errorOrderListView.SelectedItems[0].Text);
                }
            }
        }

        private void retryToolStripButton_Click(object sender, EventArgs e)
        {
            if (this.errorOrderListView.SelectedItems.Count == 0)
            {
                MessageBox.Show("No order is selected to be retried.", "Error Message", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
            else
            {
                if (this.OnRetryFailedPrintJobs != null)
                {
                    // Sends the column-0 text of the single selected row.
                    this.OnRetryFailedPrintJobs(this.errorOrderListView.SelectedItems[0].Text);
                }
            }
        }

        private void errorLogToolStripButton_Click(object sender, EventArgs e)
        {
            if (this.errorOrderListView.SelectedItems.Count == 0)
            {
                MessageBox.Show("No order is selected to be viewed.", "Error Message", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
            else
            {
                if (this.OnViewErrorLog != null)
                {
                    // The owner looks up the log and can show it through ShowErrorLog.
                    this.OnViewErrorLog(this.errorOrderListView.SelectedItems[0].Text);
                }
            }
        }

        private void resetOrderToolStripButton_Click(object sender, EventArgs e)
        {
            if (this.doneOrderListView.SelectedItems.Count == 0)
            {
                MessageBox.Show("No order is selected to be reset.", "Error Message", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
            else
            {
                if (this.OnResetOrder != null)
                {
                    // Subitem 4 of a done row is the second copy of the order ID.
                    this.OnResetOrder(this.doneOrderListView.SelectedItems[0].SubItems[4].Text);
                }
            }
        }

        private void deleteCompletedOrderToolStripButton_Click(object sender, EventArgs e)
        {
            if (this.doneOrderListView.SelectedItems.Count == 0)
            {
                MessageBox.Show("No order is selected to be deleted.", "Error Message", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
            else if (this.doneOrderListView.SelectedItems.Count >= 1)
            {
                if (System.Windows.Forms.MessageBox.Show("Are you sure you want to delete selected orders?", "Delete Order", System.Windows.Forms.MessageBoxButtons.YesNo, System.Windows.Forms.MessageBoxIcon.Question) == DialogResult.Yes)
                {
                    foreach (ListViewItem items in this.doneOrderListView.SelectedItems)
                    {
                        if (items.Selected)
                        {
                            // Raised once for each selected done row after a single confirmation.
                            if (OnDeleteOrder != null)
                            {
                                // Subitem 4 of a done row is the second copy of the order ID.
                                this.OnDeleteOrder(items.SubItems[4].Text);
                            }
                            //批量删除
                        }

                    }

                }
            }

        }

        /// <summary>
        /// Rebuilds the done list from its dictionary through the same filters: collected, search
        /// text and today's date.
        /// </summary>
        private void doneSearchToolStripTextBox_TextChanged(object sender, EventArgs e)
        {
            this.doneOrderListView.Items.Clear();
            foreach (ListViewItem item in this.doneOrderListViewItems.Values)
            {
                AddDoneOrderListViewItem(item);
            }
        }

        /// <summary>
        /// Forwards the edited list only when there is a subscriber.
        /// </summary>
        private void manageGenericPrinter_OnChanges(List<CGenericPrinter> gpList)
        {
            if (this.OnManagedGenericPrinter != null)
            {
                this.OnManagedGenericPrinter(gpList);
            }
        }

        private void printerLabelForm_OnAddUpdateLabel(string serial, string label)
        {
            if (this.OnAddUpdatePrinterLabel != null)
            {
                this.OnAddUpdatePrinterLabel(serial, label);
            }
        }

        private void printerLabelForm_OnDeleteLabel(string serial)
        {
            if (this.OnDeletePrinterLabel != null)
            {
                this.OnDeletePrinterLabel(serial);
            }
        }

        /// <summary>
        /// The toggle is detected before formConfig is replaced. CheckShowCollectedOrders must only
        /// run on a real change.
        /// </summary>
        private void optionForm_OnFormConfigChanged(MainForm.FormConfiguration formConfig)
        {
            bool showCollectedOrderToggled = false;
            if (this.formConfig.ShowCollectedOrders != formConfig.ShowCollectedOrders)
            {
                showCollectedOrderToggled = true;
            }
            // The new object replaces the old one as a whole, so later reads see exactly what the
            // options form sent.
            this.formConfig = formConfig;
            if (showCollectedOrderToggled)
            {
                this.CheckShowCollectedOrders();
            }
            if (this.OnFormConfigChanged != null)
            {
                // The owner is told only after this form has applied the change.
                this.OnFormConfigChanged(formConfig);
            }

        }
        #endregion

        #region tbarTitleBar Event

        private void btnOptions_OnClick(object sender, EventArgs e)
        {
            // The options form gets a copy, so its edits take effect only through
            // OnFormConfigChanged. GetOrderAutoIntervals is read from config.xml, not from
            // formConfig. The string settings passed through ToString must not be null, or this
            // throws NullReferenceException.
            this.optionForm.Show(new FormConfiguration
            {
                IsAutoMode = this.formConfig.IsAutoMode,
                IsRotateSequence = this.formConfig.IsRotateSequence,
                FontSize = this.formConfig.FontSize,
                ShowCollectedOrders = this.formConfig.ShowCollectedOrders,
                OrdersMapPath = this.formConfig.OrdersMapPath,
                UseGenericPrinter = this.formConfig.UseGenericPrinter,
                DefaultTab = this.formConfig.DefaultTab,

                IsGetOrderAutoMode = this.formConfig.IsGetOrderAutoMode,
                GetOrderAutoIntervals = this.config.GetOrderAutoIntervalsTime,
                IsPrintTicket = this.formConfig.IsPrintTicket,

                TicketPrinterName = this.formConfig.TicketPrinterName.ToString(),
                ApiIPPath = this.formConfig.ApiIPPath.ToString(),
                
                ProductName = this.formConfig.ProductName.ToString(),
                AppID = this.formConfig.AppID.ToString(),
                DealPlatformName = this.formConfig.DealPlatformName.ToString(),
                OutletId = this.formConfig.OutletId.ToString(),

                IsFromShare = this.formConfig.IsFromShare,
                FromShareFilePath = this.formConfig.FromShareFilePath.ToString(),
                DownloadDirectroy = this.formConfig.DownloadDirectroy,
            });
        }

        /// <summary>
        /// Cancel leaves config.GenericPrinterList unchanged. OK stores the edited list and raises
        /// OnManagedGenericPrinter.
        /// </summary>
        private void btnSetPrinterLabel_OnClick(object sender, EventArgs e)
        {
            // Program saves the options to the same file, so it is read again before it is saved.
            this.config.Reload();

            ManageGenericPrinters gform = new ManageGenericPrinters(config.GenericPrinterList);
            gform.productType = ProductType; //左側列表要加入類別名稱，這裡是給名稱
            if (gform.ShowDialog() == DialogResult.OK)
            {
                config.GenericPrinterList = gform.gpList;
                // The owner receives the same list object that config now holds.
                manageGenericPrinter_OnChanges(gform.gpList);

            }
        }

        private void tbarTitleBar_OnMaximize(object sender, EventArgs e)
        {
            // Toggles between maximized and normal. From Minimized it goes to Normal.
            this.WindowState = (this.WindowState == FormWindowState.Normal) ? FormWindowState.Maximized : FormWindowState.Normal;
        }

        private void tbarTitleBar_OnMinimize(object sender, EventArgs e)
        {
            this.WindowState = FormWindowState.Minimized;
        }

        #endregion

        #region flp Event

        /// <summary>
        /// Draws the placeholder text only when there are no printer panels. ControlAdded,
        /// ControlRemoved and SizeChanged invalidate the panel, so the text appears, disappears or
        /// re-centers.
        /// </summary>
        private void flpPrinters_Paint(object sender, PaintEventArgs e)
        {
            if (flpPrinters.Controls.Count == 0)
            {
                using (StringFormat sf = new StringFormat())
                using (Font font = new Font(this.Font.FontFamily, 12, FontStyle.Regular, GraphicsUnit.Pixel))
                {
                    sf.Alignment = StringAlignment.Center;
                    sf.LineAlignment = StringAlignment.Center;
                    e.Graphics.DrawString("There are no active printers", font, Brushes.White, new PointF(flpPrinters.Width / 2, flpPrinters.Height / 2), sf);
                }
            }
        }

        private void flpPrinters_ControlAdded(object sender, ControlEventArgs e)
        {
            flpPrinters.Invalidate();
        }

        private void flpPrinters_ControlRemoved(object sender, ControlEventArgs e)
        {
            flpPrinters.Invalidate();
        }

        #endregion

        
        /// <summary>
        /// The form is moved by the drag distance, because it has no system title bar.
        /// </summary>
        private void tbarTitleBar_OnDrag(object sender, System.Drawing.Point distance)
        {
            this.Location = new System.Drawing.Point(this.Location.X + distance.X, this.Location.Y + distance.Y);
        }

        private void MainForm_SizeChanged(object sender, EventArgs e)
        {
            flpPrinters.Invalidate();
        }

        /// <summary>
        /// Shows log.txt from the startup folder. The file changes only if the dialog is confirmed
        /// with the box emptied, which truncates it; any other edit is discarded.
        /// </summary>
        private void btnViewLog_OnClick(object sender, EventArgs e)
        {
            // Built from the startup folder, whereas the ticket font file is looked up in the
            // current working directory.
            string fileName = Application.StartupPath + Path.DirectorySeparatorChar + "log.txt";
            string errorLog;
            if (File.Exists(fileName))
            {
                using (StreamReader sr = new StreamReader(fileName))
                {
                    errorLog = sr.ReadToEnd();
                }
            }
            else
            {
                errorLog = "";
            }
            using (ErrorLogForm form = new ErrorLogForm(errorLog))
            {
                if (form.ShowDialog() == DialogResult.OK)
                {
                    if (form.errorLogTextBox.Text == String.Empty)
                    {
                        try
                        {
                            // StreamWriter creates or overwrites the file, so writing an empty
                            // string leaves a file of zero length.
                            using (StreamWriter sw = new StreamWriter(Application.StartupPath + Path.DirectorySeparatorChar + "log.txt"))
                            {
                                sw.Write("");
                            }
                        }
                        catch (Exception exc)
                        {
                            LorleMex.Logger.Log.Error("", exc);
                        }
                    }
                }
            }
        }

        private void tbarTitleBar_LogoClicked(object sender, EventArgs e)
        {
            // A new about form is created on each click and shown modally.
            frmAbout aboutForm = new frmAbout();
            // The about form gets a clone, not the title bar's own image object.
            aboutForm.picComponent.Image = (Image)this.tbarTitleBar.Component.Clone();
            aboutForm.lblProductVersion.Text = Application.ProductVersion;
            aboutForm.ShowDialog();
        }

        /// <summary>
        /// A double-click queues only the first selected order, then returns.
        /// </summary>
        private void newOrderListView_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            if (this.newOrderListView.SelectedItems.Count > 0)
            {
                foreach (ListViewItem items in this.newOrderListView.SelectedItems)
                {
                    if (items.Selected)
                    {
                        if (this.OnQueueOrder != null)
                        {
                            // Reads the order ID from column 5 of the new-order layout.
                            this.OnQueueOrder(items.SubItems[5].Text);
                        }
                        return;
                    }

                }
            }
        }

        private void MainForm_MouseDown(object sender, MouseEventArgs e)
        {
            // Set on every press. With the default cursor none of the resize branches match, so
            // nothing changes.
            resizing = true;
            last = e.Location;
        }

        private void MainForm_MouseUp(object sender, MouseEventArgs e)
        {
            // Ends resizing. The next move goes back to setting the cursor from the edge test.
            resizing = false;
        }

        /// <summary>
        /// The form has no border, so resizing is done here. Within 2 pixels of the right or bottom
        /// edge the cursor changes; while the button is held, that cursor decides which dimension
        /// follows the mouse. With SizeWE, moving from X 1000 to X 1010 widens the form by 10.
        /// </summary>
        private void MainForm_MouseMove(object sender, MouseEventArgs e)
        {
            if (!resizing)
            {
                // The form has no border, so Width equals the client width. With a Width of 1362,
                // only X 1361 counts as the right edge.
                bool right_side = (e.X > this.Width - 2);
                bool bottom_side = (e.Y > this.Height - 2);
                if (right_side && bottom_side)
                {
                    this.Cursor = Cursors.SizeNWSE;
                }
                else if (right_side)
                {
                    this.Cursor = Cursors.SizeWE;
                }
                else if (bottom_side)
                {
                    this.Cursor = Cursors.SizeNS;
                }
                else
                {
                    this.Cursor = Cursors.Default;
                }
            }
            else
            {
                int width = this.Size.Width;
                int height = this.Size.Height;
                if (this.Cursor.Equals(Cursors.SizeNWSE))
                {
                    // Example: last at (1000, 700) and the mouse at (1004, 703) grows the form by
                    // 4 in width and 3 in height.
                    this.Size = new Size(width + (e.Location.X - last.X), height + (e.Location.Y - last.Y));
                }
                else if (this.Cursor.Equals(Cursors.SizeWE))
                {
                    this.Size = new Size(width + (e.Location.X - last.X), height);
                }
                else if (this.Cursor.Equals(Cursors.SizeNS))
                {
                    this.Size = new Size(width, height + (e.Location.Y - last.Y));
                }
                // last is updated on every move, so each step applies only the new mouse delta.
                last = e.Location;
            }
        }

        private void MainForm_Load(object sender, EventArgs e)
        {
            // Starts maximized, overriding the start position set by the designer.
            this.WindowState = FormWindowState.Maximized;
        }

        /// <summary>
        /// Suggests the drive root used last time; otherwise a ready removable drive, where the
        /// last one found wins. The check that exactly one order is selected comes only after the
        /// folder dialog closes.
        /// </summary>
        private void DownLoadCompletedOrderToolStripButton_Click(object sender, EventArgs e)
        {

            using (FolderBrowserDialog folderBrowserDialog = new FolderBrowserDialog())
            {
                if (Directory.Exists(RemoveRootPath))
                {
                    folderBrowserDialog.SelectedPath = RemoveRootPath;
                }
                else
                {
                    foreach (DriveInfo dInfo in DriveInfo.GetDrives())
                    {
                        if (dInfo.DriveType == DriveType.Removable && dInfo.IsReady == true)
                        {
                            folderBrowserDialog.SelectedPath = dInfo.Name;
                        }
                    }
                }

                
                if (folderBrowserDialog.ShowDialog() == DialogResult.Cancel)
                {
                    return;
                }
                
                if (Directory.Exists(folderBrowserDialog.SelectedPath) == true)
                {
                    if (doneOrderListView.SelectedItems.Count != 1)
                    {
                        MessageBox.Show("Please select only one order.", "Error Message", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                        return;
                    }
                    String OrderID = doneOrderListView.SelectedItems[0].SubItems[1].Text;
                    // Files go into a subfolder named after the order ID in subitem 1. If that
                    // folder already exists, the user must confirm before continuing.
                    string Directory = folderBrowserDialog.SelectedPath + "\\ZennoRel_"+OrderID+"\\";
                    
                    if (!System.IO.Directory.Exists(Directory))
                    {
                        System.IO.Directory.CreateDirectory(Directory);
                    }
                    else
                    {
                        if (System.Windows.Forms.MessageBox.Show("The folder exists, continue to download?", "Download Order", System.Windows.Forms.MessageBoxButtons.YesNo, System.Windows.Forms.MessageBoxIcon.Question) == System.Windows.Forms.DialogResult.No)
                        {
                            return;
                        }
                    }

                    if (this.OnDownloadOrderItems != null)
                    {
                        this.OnDownloadOrderItems(OrderID, Directory);
                    }

                    // Only the drive root is remembered, so choosing "E:\photos" stores "E:\".
                    RemoveRootPath = System.IO.Directory.GetDirectoryRoot(folderBrowserDialog.SelectedPath);
                }
            }
            
        }

        private void RefreshOrderToolStripButton_Click(object sender, EventArgs e)
        {
            //Refresh
            if (this.OnRefreshGetOrder != null)
            {
                this.OnRefreshGetOrder();
            }
        }

        /// <summary>
        /// A ticket is printed only when checkTickets finds an item marked for it. The printer name
        /// is read again from the file-backed config on every call. PrintDocument.Print returns
        /// after all pages have been raised through PrintPage.
        /// </summary>
        private void startPrintTickets(Order order) {
            if (checkTickets(order)) {
                // Assigned before every print, so a changed printer name in config takes effect on
                // the next ticket.
                pdTickets.PrinterSettings.PrinterName = config.TicketPrinterName;
                try
                {
                    // An exception from printing is logged. The catch starts the next ticket at its
                    // header, calls the controller's OnEndPrint directly and returns, so the state
                    // change that asked for the ticket still completes.
                    lock (Program.printing)
                    {
                        // Program.printing is shared with code outside this form. Holding it keeps
                        // this print from overlapping other work that locks the same object.
                        pdTickets.Print();
                    }
                }
                catch (Exception ex)
                {
                    Log.Error("Ticket of order " + order.OrderID + " could not be printed", ex);
                    ticketFirstPage = true;
                    ticketItemIndex = 0;
                    pdTickets.PrintController.OnEndPrint(pdTickets, new PrintEventArgs());//这里强制结束任务，修正无法打印的bug
                    return;
                }
            }

        }

        //自定义小票的打印
        private bool checkTickets(Order order) {
            // Rebuilds ticketSummary by summing TotalQuantity per ProductName. For example, items
            // A x2, B x1 and A x3 give "A x 5" and "B x 1". Returns true only if at least one item
            // has IsPrintInTicket set.
            bool hasTicketItem = false;
            ticketSummary.Clear();
            foreach (OrderItem item in order.OrderItems)
            {
                if (ticketSummary.ContainsKey(item.ProductName))
                {
                    ticketSummary[item.ProductName] += item.TotalQuantity;
                }
                else
                {
                    ticketSummary.Add(item.ProductName,item.TotalQuantity);
                }
                if (item.IsPrintInTicket) {
                    hasTicketItem = true;
                }
            }
            // ticketOrder keeps the previous order when nothing is marked. PrintPage must
            // therefore only run after a call here that returned true.
            if (hasTicketItem) {//存在要打印的才赋值订单
                ticketOrder = order;
            }
            return hasTicketItem;
        }

        //这部分用于打印小票
        private void pdTickets_PrintPage(object sender, PrintPageEventArgs e)
        {
            // The vertical cursor restarts at 0 on every page. Drawing ignores the top margin and
            // uses a fixed left offset of 20.
            ticketY = 0;
            if (ticketFirstPage)
            {
                //打印订单号
                if (ticketOrder.FlowNo != -1)
                {
                    // A flow number of -1 means there is none. Its line and 40-unit gap are then
                    // left out, and the order ID moves to the top.
                    e.Graphics.DrawString(ticketOrder.FlowNo + "", new Font("宋体", 24, FontStyle.Bold, GraphicsUnit.Point, ((byte)(134))), new SolidBrush(Color.Black), 20, ticketY, new StringFormat());
                    // 40 units leave room below the 24-point flow number.
                    ticketY += 40;
                }
                e.Graphics.DrawString(ticketOrder.OrderID, new Font("宋体", 18, FontStyle.Bold, GraphicsUnit.Point, ((byte)(134))), new SolidBrush(Color.Black), 20, ticketY, new StringFormat());
                // With a flow number and two product lines, the header ends at y 175: 40 + 30 + 15
                // + 15 + 15 + 15 + 2 x 15 + 15.
                ticketY += 30;
                //打印下单时间
                e.Graphics.DrawString("                   " + ticketOrder.OrderDateTime, new Font("宋体", 9, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134))), new SolidBrush(Color.Black), 20, ticketY, new StringFormat());
                ticketY += 15;
                //打印打印时间
                e.Graphics.DrawString("                   " + DateTime.Now.ToString(), new Font("宋体", 9, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134))), new SolidBrush(Color.Black), 20, ticketY, new StringFormat());
                ticketY += 15;
                //打印终止符
                e.Graphics.DrawString("-------------------------------------", new Font("宋体", 9, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134))), new SolidBrush(Color.Black), 20, ticketY, new StringFormat());
                ticketY += 15;
                //打印摘要
                e.Graphics.DrawString("Summary:", new Font("宋体", 9, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134))), new SolidBrush(Color.Black), 20, ticketY, new StringFormat());
                ticketY += 15;
                // This prints one line per distinct product name. The totals come from
                // checkTickets, which sums every item of the order, not only those marked for the
                // ticket.
                foreach (KeyValuePair<string, int> pair in ticketSummary)
                {
                    e.Graphics.DrawString(pair.Key + " x " + pair.Value, new Font("宋体", 9, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134))), new SolidBrush(Color.Black), 20, ticketY, new StringFormat());
                    ticketY += 15;
                }
                //绘制一个终止符
                e.Graphics.DrawString("-------------------------------------", new Font("宋体", 9, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134))), new SolidBrush(Color.Black), 20, ticketY, new StringFormat());
                ticketY += 15;
                // Cleared so that continuation pages skip the header. The item index starts again
                // at 0 for the first page.
                ticketFirstPage = false;
                ticketItemIndex = 0;
            }

            // ticketItemIndex is a field, not a local, because PrintPage runs once per page. It
            // carries the index of the next order item into the following call. Each marked item
            // takes 220 units of height: 190 for the 240x180 image, then two 15-unit text lines.
            for (; ticketItemIndex < ticketOrder.OrderItems.Count; ticketItemIndex++)
            {
                // Unmarked items are skipped but still advance the index.
                if (ticketOrder.OrderItems[ticketItemIndex].IsPrintInTicket)
                {
                    // The image is downloaded while the page is drawn. A failed request throws out
                    // of PrintPage and reaches the catch in startPrintTickets.
                    WebRequest webRequest = WebRequest.Create(ticketOrder.OrderItems[ticketItemIndex].NormalHttpFilePath);
                    using (WebResponse webResponse = webRequest.GetResponse())
                    using (Image img = Image.FromStream(webResponse.GetResponseStream()))
                    {
                        // Scaled into a fixed 240 x 180 box, whatever the image's own proportions.
                        e.Graphics.DrawImage(img, new Rectangle(20, ticketY, 240, 180));
                    }
                    ticketY += 190;
                    e.Graphics.DrawString(ticketOrder.OrderItems[ticketItemIndex].ProductName + " x " + ticketOrder.OrderItems[ticketItemIndex].TotalQuantity, new Font("宋体", 9, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134))), new SolidBrush(Color.Black), 20, ticketY, new StringFormat());
                    ticketY += 15;
                    //绘制一个终止符
                    e.Graphics.DrawString("-------------------------------------", new Font("宋体", 9, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134))), new SolidBrush(Color.Black), 20, ticketY, new StringFormat());
                    ticketY += 15;
                    // The page stops once fewer than 200 units would remain below the cursor after
                    // a 20-unit allowance. With MarginBounds.Bottom at 1000 and a 175-unit header,
                    // item blocks end at 395, 615 and 835. Since 1000 - 835 - 20 = 145, the page
                    // breaks after the third item.
                    if (e.MarginBounds.Bottom - ticketY - 20 < 200)
                    {
                        // The for loop's increment does not run on break, so the index is advanced
                        // here. Without it the next page would draw the same item again.
                        ticketItemIndex++;
                        break;
                    }
                }
            }

            // The font file is loaded from the current working directory, not the startup folder,
            // and it is reloaded on every page. If the file is missing, AddFontFile throws and the
            // page is not drawn.
            PrivateFontCollection privateFonts = new PrivateFontCollection();
            privateFonts.AddFontFile(Directory.GetCurrentDirectory() + "\\IDAutomationHC39M.ttf");
            // The order ID is drawn between asterisks in the loaded font. This happens at the
            // bottom of every page, continuation pages included.
            e.Graphics.DrawString("*" + ticketOrder.OrderID + "*", new Font(privateFonts.Families[0], 10, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134))), new SolidBrush(Color.Black), 20, ticketY, new StringFormat());
            ticketY += 20;


            
            // More pages are requested while any item index remains, whether or not those items
            // are marked for the ticket. The last page resets ticketFirstPage and ticketItemIndex so
            // the next ticket starts with a header again.
            if (ticketItemIndex < ticketOrder.OrderItems.Count)
            {
                e.HasMorePages = true;
            }
            else
            {
                e.HasMorePages = false;
                ticketFirstPage = true;
                ticketItemIndex = 0;
            }
        }

        private ToolTip printTip;

        private void Printing_Timer_Tick(object sender, EventArgs e)
        {
            // Ticks every 5000 ms, as set in the designer. While the printing list has any row,
            // the tooltip text is attached to it again.
            if (printingOrderListView.Items.Count > 0)
            {
                // One tooltip serves every tick; the form's components dispose of it.
                if (printTip == null) printTip = new System.Windows.Forms.ToolTip(this.components);
                printTip.AutoPopDelay = 4000;
                printTip.InitialDelay = 500;
                printTip.ReshowDelay = 500;
                printTip.ShowAlways = true;
                printTip.SetToolTip(printingOrderListView, "No printer suitable for photo type!");
            }
        }

        private void tbarTitleBar_OnClose(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Right-click opens the menu at the screen cursor only when a row is selected.
        /// </summary>
        private void newOrderListView_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Right)
            {
                if (newOrderListView.SelectedItems.Count > 0)
                {
                    System.Drawing.Point p = Control.MousePosition;
                    downloadContextMenuStrip.Show(p.X, p.Y);
                }
            }
        }

        /// <summary>
        /// Same steps as the Delete Order toolbar button on the new list.
        /// </summary>
        private void deleteOrderToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (this.newOrderListView.SelectedItems.Count == 0)
            {
                MessageBox.Show("No order is selected to be deleted.", "Error Message", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
            else if (this.newOrderListView.SelectedItems.Count >= 1)
            {
                if (System.Windows.Forms.MessageBox.Show("Are you sure you want to delete selected orders?", "Delete Order", System.Windows.Forms.MessageBoxButtons.YesNo, System.Windows.Forms.MessageBoxIcon.Question) == DialogResult.Yes)
                {
                    foreach (ListViewItem items in this.newOrderListView.SelectedItems)
                    {
                        if (items.Selected)
                        {
                            if (OnDeleteOrder != null)
                            {
                                this.OnDeleteOrder(items.SubItems[5].Text);
                            }
                        }

                    }

                }
            }
        }

        /// <summary>
        /// Only selected orders found in Program.orders are added; the rest are skipped without
        /// notice. A trailing backslash is added to the download folder, so "D:\out" becomes
        /// "D:\out\".
        /// </summary>
        private void downloadImageToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (this.newOrderListView.SelectedItems.Count == 0)
            {
                MessageBox.Show("No order is selected to download image.", "Error Message", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
            else if (this.newOrderListView.SelectedItems.Count >= 1)
            {
                // A new download form is made on each click. It is cleared, filled with the
                // selected orders, given the folder and started, and only then shown modally.
                DownloadForm downloadForm = new DownloadForm();
                downloadForm.ClearDownloadList();

                foreach (ListViewItem items in this.newOrderListView.SelectedItems)
                {
                    if (items.Selected)
                    {
                        string OrderId = items.SubItems[5].Text;
                        if (Program.orders.ContainsKey(OrderId))
                        {
                            downloadForm.AddOrder(Program.orders[OrderId]);
                        }
                    }
                }
                 
                // DownloadDirectroy must not be null, or EndsWith throws NullReferenceException.
                string tmpDownloadStringPath = formConfig.DownloadDirectroy;
                if (!tmpDownloadStringPath.EndsWith("\\"))
                {
                    tmpDownloadStringPath = tmpDownloadStringPath + "\\";
                }
                downloadForm.SetDownloadDirectory(tmpDownloadStringPath);
                downloadForm.SetControns();
                downloadForm.StartDownload();
                downloadForm.ShowDialog();
            }
        }

        /// <summary>
        /// Same steps as the Download Image context-menu item.
        /// </summary>
        private void downlaodButton_Click(object sender, EventArgs e)
        {
            if (this.newOrderListView.SelectedItems.Count == 0)
            {
                MessageBox.Show("No order is selected to download image.", "Error Message", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
            else if (this.newOrderListView.SelectedItems.Count >= 1)
            {
                DownloadForm downloadForm = new DownloadForm();
                downloadForm.ClearDownloadList();

                foreach (ListViewItem items in this.newOrderListView.SelectedItems)
                {
                    if (items.Selected)
                    {
                        string OrderId = items.SubItems[5].Text;
                        if (Program.orders.ContainsKey(OrderId))
                        {
                            downloadForm.AddOrder(Program.orders[OrderId]);
                        }
                    }
                }

                string tmpDownloadStringPath = formConfig.DownloadDirectroy;
                if (!tmpDownloadStringPath.EndsWith("\\"))
                {
                    tmpDownloadStringPath = tmpDownloadStringPath + "\\";
                }
                downloadForm.SetDownloadDirectory(tmpDownloadStringPath);
                downloadForm.SetControns();
                downloadForm.StartDownload();
                downloadForm.ShowDialog();
            }
        }

        private void openDownloadFolderButton_Click(object sender, EventArgs e)
        {
            // Directory.Exists returns false for a null or empty path as well, so those cases also
            // open the drive root.
            if (Directory.Exists(formConfig.DownloadDirectroy))
            {
                // Falls back to the root of drive C when the configured folder does not exist.
                Process.Start("Explorer.exe", formConfig.DownloadDirectroy);
            }
            else
            {
                Process.Start("Explorer.exe", "C:\\");
            }
        }

        #endregion
        #region Windows Form Designer generated code

        /// <summary>
        /// components owns the image lists, the timer, the context menu and the tooltip created
        /// with it, so disposing it releases them too.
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
        /// Builds and lays out every control. The header order set here fixes each list's column
        /// indexes. Zero-width headers hide columns that still hold data. FormBorderStyle is None,
        /// so moving and resizing are handled by the title bar and the mouse handlers.
        /// Printing_Timer starts enabled at 5000 ms, and the error tool strip and the
        /// show-collected button both start hidden.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainForm));
            this.tabImageList = new System.Windows.Forms.ImageList(this.components);
            this.columnHeader12 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader13 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader14 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader15 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader16 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader17 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader18 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader19 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader20 = new System.Windows.Forms.ColumnHeader();
            this.flpPrinters = new System.Windows.Forms.FlowLayoutPanel();
            this.tbarTitleBar = new AirComponent.ucTitleBar();
            this.btnViewLog = new AirComponent.ucUIButton();
            this.btnOptions = new AirComponent.ucUIButton();
            this.btnSetPrinterLabel = new AirComponent.ucUIButton();
            this.errorOrderTabPage = new System.Windows.Forms.TabPage();
            this.errorOrderListView = new System.Windows.Forms.ListView();
            this.columnHeader45 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader46 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader47 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader48 = new System.Windows.Forms.ColumnHeader();
            this.errorOrderToolStrip = new System.Windows.Forms.ToolStrip();
            this.stopErrorPrintingToolStripButton = new System.Windows.Forms.ToolStripButton();
            this.retryToolStripButton = new System.Windows.Forms.ToolStripButton();
            this.errorLogToolStripButton = new System.Windows.Forms.ToolStripButton();
            this.rightTabControl = new System.Windows.Forms.TabControl();
            this.OrdersTabPage = new System.Windows.Forms.TabPage();
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.newOrderToolStrip = new System.Windows.Forms.ToolStrip();
            this.printOrderToolStripButton = new System.Windows.Forms.ToolStripButton();
            this.deleteOrderToolStripButton = new System.Windows.Forms.ToolStripButton();
            this.newOrderToolStripSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.newSearchToolStripLabel = new System.Windows.Forms.ToolStripLabel();
            this.newSearchToolStripTextBox = new System.Windows.Forms.ToolStripTextBox();
            this.panel1 = new System.Windows.Forms.Panel();
            this.newOrderListView = new System.Windows.Forms.ListView();
            this.columnHeader21 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader36 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader37 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader24 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader27 = new System.Windows.Forms.ColumnHeader();
            this.Date = new System.Windows.Forms.ColumnHeader();
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            this.statusStrip = new System.Windows.Forms.StatusStrip();
            this.statusLabel = new System.Windows.Forms.ToolStripStatusLabel();
            this.panel4 = new System.Windows.Forms.Panel();
            this.openDownloadFolderButton = new System.Windows.Forms.Button();
            this.downlaodButton = new System.Windows.Forms.Button();
            this.RefreshOrderToolStripButton = new System.Windows.Forms.Button();
            this.lblPO = new System.Windows.Forms.Label();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.splitContainer2 = new System.Windows.Forms.SplitContainer();
            this.panel3 = new System.Windows.Forms.Panel();
            this.printingOrderToolStrip = new System.Windows.Forms.ToolStrip();
            this.stopPrintingToolStripButton = new System.Windows.Forms.ToolStripButton();
            this.panel6 = new System.Windows.Forms.Panel();
            this.label2 = new System.Windows.Forms.Label();
            this.pictureBox3 = new System.Windows.Forms.PictureBox();
            this.printingOrderListView = new System.Windows.Forms.ListView();
            this.columnHeader23 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader22 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader25 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader26 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader28 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader29 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader31 = new System.Windows.Forms.ColumnHeader();
            this.panel2 = new System.Windows.Forms.Panel();
            this.doneOrderListView = new System.Windows.Forms.ListView();
            this.columnHeader51 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader49 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader2 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader52 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader30 = new System.Windows.Forms.ColumnHeader();
            this.doneOrderToolStrip = new System.Windows.Forms.ToolStrip();
            this.resetOrderToolStripButton = new System.Windows.Forms.ToolStripButton();
            this.deleteCompletedOrderToolStripButton = new System.Windows.Forms.ToolStripButton();
            this.doneOrderToolStripSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.searchToolStripLabel = new System.Windows.Forms.ToolStripLabel();
            this.doneSearchToolStripTextBox = new System.Windows.Forms.ToolStripTextBox();
            this.showCollectedToolStripButton = new System.Windows.Forms.ToolStripButton();
            this.panel5 = new System.Windows.Forms.Panel();
            this.pictureBox2 = new System.Windows.Forms.PictureBox();
            this.label1 = new System.Windows.Forms.Label();
            this.pdTickets = new System.Drawing.Printing.PrintDocument();
            this.Printing_Timer = new System.Windows.Forms.Timer(this.components);
            this.downloadContextMenuStrip = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.downloadImageToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.deleteOrderToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.tbarTitleBar.SuspendLayout();
            this.errorOrderTabPage.SuspendLayout();
            this.errorOrderToolStrip.SuspendLayout();
            this.rightTabControl.SuspendLayout();
            this.OrdersTabPage.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).BeginInit();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            this.newOrderToolStrip.SuspendLayout();
            this.panel1.SuspendLayout();
            this.statusStrip.SuspendLayout();
            this.panel4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer2)).BeginInit();
            this.splitContainer2.Panel1.SuspendLayout();
            this.splitContainer2.Panel2.SuspendLayout();
            this.splitContainer2.SuspendLayout();
            this.panel3.SuspendLayout();
            this.printingOrderToolStrip.SuspendLayout();
            this.panel6.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox3)).BeginInit();
            this.panel2.SuspendLayout();
            this.doneOrderToolStrip.SuspendLayout();
            this.panel5.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).BeginInit();
            this.downloadContextMenuStrip.SuspendLayout();
            this.SuspendLayout();
            // 
            // tabImageList
            // 
            this.tabImageList.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("tabImageList.ImageStream")));
            this.tabImageList.TransparentColor = System.Drawing.Color.Transparent;
            this.tabImageList.Images.SetKeyName(0, "New Order.png");
            this.tabImageList.Images.SetKeyName(1, "Printing Order.png");
            this.tabImageList.Images.SetKeyName(2, "Error Order.png");
            this.tabImageList.Images.SetKeyName(3, "Print Job.png");
            this.tabImageList.Images.SetKeyName(4, "Done Order.png");
            // 
            // columnHeader12
            // 
            this.columnHeader12.Text = "orderItem ID";
            // 
            // columnHeader13
            // 
            this.columnHeader13.Text = "Order ID";
            this.columnHeader13.Width = 101;
            // 
            // columnHeader14
            // 
            this.columnHeader14.Text = "File Name";
            this.columnHeader14.Width = 80;
            // 
            // columnHeader15
            // 
            this.columnHeader15.Text = "PaperSize";
            // 
            // columnHeader16
            // 
            this.columnHeader16.Text = "Mode";
            // 
            // columnHeader17
            // 
            this.columnHeader17.Text = "Quantity";
            // 
            // columnHeader18
            // 
            this.columnHeader18.Text = "Status";
            // 
            // columnHeader19
            // 
            this.columnHeader19.Text = "Printer";
            this.columnHeader19.Width = 80;
            // 
            // columnHeader20
            // 
            this.columnHeader20.Text = "Source IP Address";
            this.columnHeader20.Width = 125;
            // 
            // flpPrinters
            // 
            this.flpPrinters.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("flpPrinters.BackgroundImage")));
            this.flpPrinters.Dock = System.Windows.Forms.DockStyle.Top;
            this.flpPrinters.Location = new System.Drawing.Point(0, 57);
            this.flpPrinters.Name = "flpPrinters";
            this.flpPrinters.Size = new System.Drawing.Size(1362, 180);
            this.flpPrinters.TabIndex = 9;
            this.flpPrinters.ControlAdded += new System.Windows.Forms.ControlEventHandler(this.flpPrinters_ControlAdded);
            this.flpPrinters.ControlRemoved += new System.Windows.Forms.ControlEventHandler(this.flpPrinters_ControlRemoved);
            this.flpPrinters.Paint += new System.Windows.Forms.PaintEventHandler(this.flpPrinters_Paint);
            // 
            // tbarTitleBar
            // 
            this.tbarTitleBar.AllowDrop = true;
            this.tbarTitleBar.BackColor = System.Drawing.Color.Transparent;
            this.tbarTitleBar.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("tbarTitleBar.BackgroundImage")));
            this.tbarTitleBar.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.tbarTitleBar.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.tbarTitleBar.Component = ((System.Drawing.Image)(resources.GetObject("tbarTitleBar.Component")));
            this.tbarTitleBar.Controls.Add(this.btnViewLog);
            this.tbarTitleBar.Controls.Add(this.btnOptions);
            this.tbarTitleBar.Controls.Add(this.btnSetPrinterLabel);
            this.tbarTitleBar.DisplayClose = true;
            this.tbarTitleBar.DisplayLogo = true;
            this.tbarTitleBar.DisplayMaximize = true;
            this.tbarTitleBar.DisplayMinimize = true;
            this.tbarTitleBar.Dock = System.Windows.Forms.DockStyle.Top;
            this.tbarTitleBar.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tbarTitleBar.Location = new System.Drawing.Point(0, 0);
            this.tbarTitleBar.MouseDownLocation = new System.Drawing.Point(0, 0);
            this.tbarTitleBar.Name = "tbarTitleBar";
            this.tbarTitleBar.Size = new System.Drawing.Size(1362, 57);
            this.tbarTitleBar.TabIndex = 7;
            this.tbarTitleBar.Title = "";
            this.tbarTitleBar.OnClose += new System.EventHandler(this.tbarTitleBar_OnClose);
            this.tbarTitleBar.OnMinimize += new System.EventHandler(this.tbarTitleBar_OnMinimize);
            this.tbarTitleBar.OnMaximize += new System.EventHandler(this.tbarTitleBar_OnMaximize);
            this.tbarTitleBar.LogoClicked += new System.EventHandler(this.tbarTitleBar_LogoClicked);
            this.tbarTitleBar.OnDrag += new AirComponent.ucTitleBar.MovedLocationHandler(this.tbarTitleBar_OnDrag);
            // 
            // btnViewLog
            // 
            this.btnViewLog.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.btnViewLog.BackColor = System.Drawing.Color.Transparent;
            this.btnViewLog.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.btnViewLog.Caption = "Label Printer";
            this.btnViewLog.DisplayText = false;
            this.btnViewLog.FontLift = System.Drawing.Color.Silver;
            this.btnViewLog.FontPress = System.Drawing.Color.Gray;
            this.btnViewLog.Image = ((System.Drawing.Image)(resources.GetObject("btnViewLog.Image")));
            this.btnViewLog.Location = new System.Drawing.Point(1220, 3);
            this.btnViewLog.Margin = new System.Windows.Forms.Padding(7, 0, 7, 0);
            this.btnViewLog.Name = "btnViewLog";
            this.btnViewLog.OnHover = null;
            this.btnViewLog.OnHoverLeave = null;
            this.btnViewLog.OnLift = ((System.Drawing.Image)(resources.GetObject("btnViewLog.OnLift")));
            this.btnViewLog.OnPress = null;
            this.btnViewLog.Size = new System.Drawing.Size(42, 62);
            this.btnViewLog.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.btnViewLog.TabIndex = 10;
            this.btnViewLog.OnClick += new System.EventHandler(this.btnViewLog_OnClick);
            // 
            // btnOptions
            // 
            this.btnOptions.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.btnOptions.BackColor = System.Drawing.Color.Transparent;
            this.btnOptions.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.btnOptions.Caption = "Preferences";
            this.btnOptions.DisplayText = false;
            this.btnOptions.FontLift = System.Drawing.Color.Silver;
            this.btnOptions.FontPress = System.Drawing.Color.Gray;
            this.btnOptions.Image = ((System.Drawing.Image)(resources.GetObject("btnOptions.Image")));
            this.btnOptions.Location = new System.Drawing.Point(1084, 2);
            this.btnOptions.Margin = new System.Windows.Forms.Padding(7, 0, 7, 0);
            this.btnOptions.Name = "btnOptions";
            this.btnOptions.OnHover = null;
            this.btnOptions.OnHoverLeave = null;
            this.btnOptions.OnLift = ((System.Drawing.Image)(resources.GetObject("btnOptions.OnLift")));
            this.btnOptions.OnPress = null;
            this.btnOptions.Size = new System.Drawing.Size(39, 63);
            this.btnOptions.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.btnOptions.TabIndex = 4;
            this.btnOptions.OnClick += new System.EventHandler(this.btnOptions_OnClick);
            // 
            // btnSetPrinterLabel
            // 
            this.btnSetPrinterLabel.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.btnSetPrinterLabel.BackColor = System.Drawing.Color.Transparent;
            this.btnSetPrinterLabel.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.btnSetPrinterLabel.Caption = "Label Printer";
            this.btnSetPrinterLabel.DisplayText = false;
            this.btnSetPrinterLabel.FontLift = System.Drawing.Color.Silver;
            this.btnSetPrinterLabel.FontPress = System.Drawing.Color.Gray;
            this.btnSetPrinterLabel.Image = ((System.Drawing.Image)(resources.GetObject("btnSetPrinterLabel.Image")));
            this.btnSetPrinterLabel.Location = new System.Drawing.Point(1151, 2);
            this.btnSetPrinterLabel.Margin = new System.Windows.Forms.Padding(7, 0, 7, 0);
            this.btnSetPrinterLabel.Name = "btnSetPrinterLabel";
            this.btnSetPrinterLabel.OnHover = null;
            this.btnSetPrinterLabel.OnHoverLeave = null;
            this.btnSetPrinterLabel.OnLift = ((System.Drawing.Image)(resources.GetObject("btnSetPrinterLabel.OnLift")));
            this.btnSetPrinterLabel.OnPress = null;
            this.btnSetPrinterLabel.Size = new System.Drawing.Size(40, 63);
            this.btnSetPrinterLabel.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.btnSetPrinterLabel.TabIndex = 7;
            this.btnSetPrinterLabel.OnClick += new System.EventHandler(this.btnSetPrinterLabel_OnClick);
            // 
            // errorOrderTabPage
            // 
            this.errorOrderTabPage.Controls.Add(this.errorOrderListView);
            this.errorOrderTabPage.Controls.Add(this.errorOrderToolStrip);
            this.errorOrderTabPage.ImageKey = "Error Order.png";
            this.errorOrderTabPage.Location = new System.Drawing.Point(4, 53);
            this.errorOrderTabPage.Name = "errorOrderTabPage";
            this.errorOrderTabPage.Padding = new System.Windows.Forms.Padding(3);
            this.errorOrderTabPage.Size = new System.Drawing.Size(1354, 448);
            this.errorOrderTabPage.TabIndex = 6;
            this.errorOrderTabPage.Text = "Error Orders";
            this.errorOrderTabPage.UseVisualStyleBackColor = true;
            // 
            // errorOrderListView
            // 
            this.errorOrderListView.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.errorOrderListView.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader45,
            this.columnHeader46,
            this.columnHeader47,
            this.columnHeader48});
            this.errorOrderListView.FullRowSelect = true;
            this.errorOrderListView.GridLines = true;
            this.errorOrderListView.HideSelection = false;
            this.errorOrderListView.Location = new System.Drawing.Point(0, 0);
            this.errorOrderListView.MultiSelect = false;
            this.errorOrderListView.Name = "errorOrderListView";
            this.errorOrderListView.Size = new System.Drawing.Size(1354, 448);
            this.errorOrderListView.TabIndex = 6;
            this.errorOrderListView.UseCompatibleStateImageBehavior = false;
            this.errorOrderListView.View = System.Windows.Forms.View.Details;
            // 
            // columnHeader45
            // 
            this.columnHeader45.Text = "Order ID";
            this.columnHeader45.Width = 414;
            // 
            // columnHeader46
            // 
            this.columnHeader46.Width = 291;
            // 
            // columnHeader47
            // 
            this.columnHeader47.Text = "Total Prints";
            this.columnHeader47.Width = 339;
            // 
            // columnHeader48
            // 
            this.columnHeader48.Text = "Date/Time";
            this.columnHeader48.Width = 444;
            // 
            // errorOrderToolStrip
            // 
            this.errorOrderToolStrip.Font = new System.Drawing.Font("Arial", 8.25F);
            this.errorOrderToolStrip.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.errorOrderToolStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.stopErrorPrintingToolStripButton,
            this.retryToolStripButton,
            this.errorLogToolStripButton});
            this.errorOrderToolStrip.Location = new System.Drawing.Point(3, 3);
            this.errorOrderToolStrip.Name = "errorOrderToolStrip";
            this.errorOrderToolStrip.Size = new System.Drawing.Size(1348, 25);
            this.errorOrderToolStrip.TabIndex = 8;
            this.errorOrderToolStrip.Visible = false;
            // 
            // stopErrorPrintingToolStripButton
            // 
            this.stopErrorPrintingToolStripButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.stopErrorPrintingToolStripButton.Name = "stopErrorPrintingToolStripButton";
            this.stopErrorPrintingToolStripButton.Size = new System.Drawing.Size(71, 22);
            this.stopErrorPrintingToolStripButton.Text = "Stop Printing";
            this.stopErrorPrintingToolStripButton.ToolTipText = "Stop assigning new print jobs for the selected order (created print jobs will still be printed)";
            this.stopErrorPrintingToolStripButton.Click += new System.EventHandler(this.stopErrorPrintingToolStripButton_Click);
            // 
            // retryToolStripButton
            // 
            this.retryToolStripButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.retryToolStripButton.Name = "retryToolStripButton";
            this.retryToolStripButton.Size = new System.Drawing.Size(118, 22);
            this.retryToolStripButton.Text = "Retry Failed Print Jobs";
            this.retryToolStripButton.ToolTipText = "Retry failed print jobs for the selected order";
            this.retryToolStripButton.Click += new System.EventHandler(this.retryToolStripButton_Click);
            // 
            // errorLogToolStripButton
            // 
            this.errorLogToolStripButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.errorLogToolStripButton.Name = "errorLogToolStripButton";
            this.errorLogToolStripButton.Size = new System.Drawing.Size(85, 22);
            this.errorLogToolStripButton.Text = "View Error Log";
            this.errorLogToolStripButton.ToolTipText = "View error log of the selected order";
            this.errorLogToolStripButton.Click += new System.EventHandler(this.errorLogToolStripButton_Click);
            // 
            // rightTabControl
            // 
            this.rightTabControl.Controls.Add(this.OrdersTabPage);
            this.rightTabControl.Controls.Add(this.errorOrderTabPage);
            this.rightTabControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.rightTabControl.Font = new System.Drawing.Font("Arial", 20F);
            this.rightTabControl.ImageList = this.tabImageList;
            this.rightTabControl.ItemSize = new System.Drawing.Size(134, 49);
            this.rightTabControl.Location = new System.Drawing.Point(0, 237);
            this.rightTabControl.Name = "rightTabControl";
            this.rightTabControl.Padding = new System.Drawing.Point(16, 3);
            this.rightTabControl.SelectedIndex = 0;
            this.rightTabControl.Size = new System.Drawing.Size(1362, 505);
            this.rightTabControl.TabIndex = 4;
            // 
            // OrdersTabPage
            // 
            this.OrdersTabPage.Controls.Add(this.splitContainer1);
            this.OrdersTabPage.Font = new System.Drawing.Font("Arial", 20F);
            this.OrdersTabPage.ImageKey = "New Order.png";
            this.OrdersTabPage.Location = new System.Drawing.Point(4, 53);
            this.OrdersTabPage.Name = "OrdersTabPage";
            this.OrdersTabPage.Padding = new System.Windows.Forms.Padding(3);
            this.OrdersTabPage.Size = new System.Drawing.Size(1354, 448);
            this.OrdersTabPage.TabIndex = 8;
            this.OrdersTabPage.Text = "   Orders     ";
            this.OrdersTabPage.UseVisualStyleBackColor = true;
            // 
            // splitContainer1
            // 
            this.splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer1.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.splitContainer1.Location = new System.Drawing.Point(3, 3);
            this.splitContainer1.Margin = new System.Windows.Forms.Padding(0);
            this.splitContainer1.Name = "splitContainer1";
            // 
            // splitContainer1.Panel1
            // 
            this.splitContainer1.Panel1.Controls.Add(this.newOrderToolStrip);
            this.splitContainer1.Panel1.Controls.Add(this.panel1);
            // 
            // splitContainer1.Panel2
            // 
            this.splitContainer1.Panel2.Controls.Add(this.splitContainer2);
            this.splitContainer1.Size = new System.Drawing.Size(1348, 442);
            this.splitContainer1.SplitterDistance = 621;
            this.splitContainer1.SplitterWidth = 5;
            this.splitContainer1.TabIndex = 3;
            // 
            // newOrderToolStrip
            // 
            this.newOrderToolStrip.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.newOrderToolStrip.AutoSize = false;
            this.newOrderToolStrip.BackColor = System.Drawing.Color.WhiteSmoke;
            this.newOrderToolStrip.CanOverflow = false;
            this.newOrderToolStrip.Dock = System.Windows.Forms.DockStyle.None;
            this.newOrderToolStrip.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.newOrderToolStrip.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.newOrderToolStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.printOrderToolStripButton,
            this.deleteOrderToolStripButton,
            this.newOrderToolStripSeparator,
            this.newSearchToolStripLabel,
            this.newSearchToolStripTextBox});
            this.newOrderToolStrip.Location = new System.Drawing.Point(3, 42);
            this.newOrderToolStrip.Name = "newOrderToolStrip";
            this.newOrderToolStrip.Size = new System.Drawing.Size(617, 47);
            this.newOrderToolStrip.TabIndex = 12;
            // 
            // printOrderToolStripButton
            // 
            this.printOrderToolStripButton.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.printOrderToolStripButton.Image = ((System.Drawing.Image)(resources.GetObject("printOrderToolStripButton.Image")));
            this.printOrderToolStripButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.printOrderToolStripButton.Name = "printOrderToolStripButton";
            this.printOrderToolStripButton.Size = new System.Drawing.Size(104, 44);
            this.printOrderToolStripButton.Text = "Print Order";
            this.printOrderToolStripButton.ToolTipText = "Print the selected order";
            this.printOrderToolStripButton.Click += new System.EventHandler(this.printOrderToolStripButton_Click);
            // 
            // deleteOrderToolStripButton
            // 
            this.deleteOrderToolStripButton.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.deleteOrderToolStripButton.Image = ((System.Drawing.Image)(resources.GetObject("deleteOrderToolStripButton.Image")));
            this.deleteOrderToolStripButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.deleteOrderToolStripButton.Name = "deleteOrderToolStripButton";
            this.deleteOrderToolStripButton.Size = new System.Drawing.Size(118, 44);
            this.deleteOrderToolStripButton.Text = "Delete Order";
            this.deleteOrderToolStripButton.ToolTipText = "Delete the selected order from PQM and database";
            this.deleteOrderToolStripButton.Click += new System.EventHandler(this.deleteOrderToolStripButton_Click);
            // 
            // newOrderToolStripSeparator
            // 
            this.newOrderToolStripSeparator.Name = "newOrderToolStripSeparator";
            this.newOrderToolStripSeparator.Size = new System.Drawing.Size(6, 47);
            // 
            // newSearchToolStripLabel
            // 
            this.newSearchToolStripLabel.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.newSearchToolStripLabel.Name = "newSearchToolStripLabel";
            this.newSearchToolStripLabel.Size = new System.Drawing.Size(62, 44);
            this.newSearchToolStripLabel.Text = "Search:";
            // 
            // newSearchToolStripTextBox
            // 
            this.newSearchToolStripTextBox.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.newSearchToolStripTextBox.Name = "newSearchToolStripTextBox";
            this.newSearchToolStripTextBox.Size = new System.Drawing.Size(260, 47);
            this.newSearchToolStripTextBox.ToolTipText = "Enter text to search new orders";
            // 
            // panel1
            // 
            this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel1.Controls.Add(this.newOrderListView);
            this.panel1.Controls.Add(this.statusStrip);
            this.panel1.Controls.Add(this.panel4);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(621, 442);
            this.panel1.TabIndex = 11;
            // 
            // newOrderListView
            // 
            this.newOrderListView.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.newOrderListView.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader21,
            this.columnHeader1,
            this.columnHeader36,
            this.columnHeader37,
            this.columnHeader24,
            this.columnHeader27,
            this.Date});
            this.newOrderListView.Font = new System.Drawing.Font("Arial", 16F);
            this.newOrderListView.FullRowSelect = true;
            this.newOrderListView.GridLines = true;
            this.newOrderListView.HideSelection = false;
            this.newOrderListView.Location = new System.Drawing.Point(1, 89);
            this.newOrderListView.Name = "newOrderListView";
            this.newOrderListView.Size = new System.Drawing.Size(631, 352);
            this.newOrderListView.StateImageList = this.imageList1;
            this.newOrderListView.TabIndex = 9;
            this.newOrderListView.UseCompatibleStateImageBehavior = false;
            this.newOrderListView.View = System.Windows.Forms.View.Details;
            this.newOrderListView.SelectedIndexChanged += new System.EventHandler(this.newOrderListView_SelectedIndexChanged);
            this.newOrderListView.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.newOrderListView_MouseDoubleClick);
            this.newOrderListView.MouseDown += new System.Windows.Forms.MouseEventHandler(this.newOrderListView_MouseDown);
            // 
            // columnHeader21
            // 
            this.columnHeader21.Text = "No";
            this.columnHeader21.Width = 50;
            // 
            // columnHeader1
            // 
            this.columnHeader1.Text = "";
            this.columnHeader1.Width = 0;
            // 
            // columnHeader36
            // 
            this.columnHeader36.Text = "Qty";
            this.columnHeader36.Width = 58;
            // 
            // columnHeader37
            // 
            this.columnHeader37.Text = "Time";
            this.columnHeader37.Width = 97;
            // 
            // columnHeader24
            // 
            this.columnHeader24.Text = "Product";
            this.columnHeader24.Width = 186;
            // 
            // columnHeader27
            // 
            this.columnHeader27.Text = "Order ID";
            this.columnHeader27.Width = 145;
            // 
            // Date
            // 
            this.Date.Text = "Date";
            this.Date.Width = 100;
            // 
            // imageList1
            // 
            this.imageList1.ColorDepth = System.Windows.Forms.ColorDepth.Depth8Bit;
            this.imageList1.ImageSize = new System.Drawing.Size(16, 16);
            this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
            // 
            // statusStrip
            // 
            this.statusStrip.AutoSize = false;
            this.statusStrip.BackColor = System.Drawing.Color.WhiteSmoke;
            this.statusStrip.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.statusStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.statusLabel});
            this.statusStrip.Location = new System.Drawing.Point(0, 415);
            this.statusStrip.Name = "statusStrip";
            this.statusStrip.Size = new System.Drawing.Size(619, 25);
            this.statusStrip.SizingGrip = false;
            this.statusStrip.TabIndex = 11;
            this.statusStrip.Text = "statusStrip1";
            // 
            // statusLabel
            // 
            this.statusLabel.Name = "statusLabel";
            this.statusLabel.Size = new System.Drawing.Size(0, 20);
            // 
            // panel4
            // 
            this.panel4.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panel4.BackColor = System.Drawing.Color.DeepSkyBlue;
            this.panel4.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.panel4.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel4.Controls.Add(this.openDownloadFolderButton);
            this.panel4.Controls.Add(this.downlaodButton);
            this.panel4.Controls.Add(this.RefreshOrderToolStripButton);
            this.panel4.Controls.Add(this.lblPO);
            this.panel4.Controls.Add(this.pictureBox1);
            this.panel4.Location = new System.Drawing.Point(-1, -4);
            this.panel4.Name = "panel4";
            this.panel4.Size = new System.Drawing.Size(621, 44);
            this.panel4.TabIndex = 0;
            // 
            // openDownloadFolderButton
            // 
            this.openDownloadFolderButton.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.openDownloadFolderButton.Location = new System.Drawing.Point(287, 10);
            this.openDownloadFolderButton.Name = "openDownloadFolderButton";
            this.openDownloadFolderButton.Size = new System.Drawing.Size(143, 27);
            this.openDownloadFolderButton.TabIndex = 5;
            this.openDownloadFolderButton.Text = "Open Download Folder";
            this.openDownloadFolderButton.UseVisualStyleBackColor = true;
            this.openDownloadFolderButton.Click += new System.EventHandler(this.openDownloadFolderButton_Click);
            // 
            // downlaodButton
            // 
            this.downlaodButton.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.downlaodButton.Location = new System.Drawing.Point(451, 10);
            this.downlaodButton.Name = "downlaodButton";
            this.downlaodButton.Size = new System.Drawing.Size(75, 27);
            this.downlaodButton.TabIndex = 4;
            this.downlaodButton.Text = "Download";
            this.downlaodButton.UseVisualStyleBackColor = true;
            this.downlaodButton.Click += new System.EventHandler(this.downlaodButton_Click);
            // 
            // RefreshOrderToolStripButton
            // 
            this.RefreshOrderToolStripButton.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.RefreshOrderToolStripButton.Location = new System.Drawing.Point(541, 10);
            this.RefreshOrderToolStripButton.Name = "RefreshOrderToolStripButton";
            this.RefreshOrderToolStripButton.Size = new System.Drawing.Size(72, 27);
            this.RefreshOrderToolStripButton.TabIndex = 3;
            this.RefreshOrderToolStripButton.Text = "Refresh";
            this.RefreshOrderToolStripButton.UseVisualStyleBackColor = true;
            this.RefreshOrderToolStripButton.Click += new System.EventHandler(this.RefreshOrderToolStripButton_Click);
            // 
            // lblPO
            // 
            this.lblPO.ForeColor = System.Drawing.SystemColors.WindowFrame;
            this.lblPO.Location = new System.Drawing.Point(28, 8);
            this.lblPO.Name = "lblPO";
            this.lblPO.Size = new System.Drawing.Size(253, 32);
            this.lblPO.TabIndex = 1;
            this.lblPO.Text = "New Orders";
            // 
            // pictureBox1
            // 
            this.pictureBox1.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox1.Image")));
            this.pictureBox1.Location = new System.Drawing.Point(7, 13);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(23, 24);
            this.pictureBox1.TabIndex = 0;
            this.pictureBox1.TabStop = false;
            // 
            // splitContainer2
            // 
            this.splitContainer2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer2.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.splitContainer2.Location = new System.Drawing.Point(0, 0);
            this.splitContainer2.Margin = new System.Windows.Forms.Padding(0);
            this.splitContainer2.Name = "splitContainer2";
            // 
            // splitContainer2.Panel1
            // 
            this.splitContainer2.Panel1.Controls.Add(this.panel3);
            this.splitContainer2.Panel1.RightToLeft = System.Windows.Forms.RightToLeft.No;
            // 
            // splitContainer2.Panel2
            // 
            this.splitContainer2.Panel2.Controls.Add(this.panel2);
            this.splitContainer2.Panel2.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.splitContainer2.Size = new System.Drawing.Size(722, 442);
            this.splitContainer2.SplitterDistance = 483;
            this.splitContainer2.SplitterWidth = 5;
            this.splitContainer2.TabIndex = 0;
            // 
            // panel3
            // 
            this.panel3.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panel3.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel3.Controls.Add(this.printingOrderToolStrip);
            this.panel3.Controls.Add(this.panel6);
            this.panel3.Controls.Add(this.printingOrderListView);
            this.panel3.ForeColor = System.Drawing.SystemColors.AppWorkspace;
            this.panel3.Location = new System.Drawing.Point(1, 1);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(491, 441);
            this.panel3.TabIndex = 3;
            // 
            // printingOrderToolStrip
            // 
            this.printingOrderToolStrip.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.printingOrderToolStrip.AutoSize = false;
            this.printingOrderToolStrip.BackColor = System.Drawing.Color.WhiteSmoke;
            this.printingOrderToolStrip.CanOverflow = false;
            this.printingOrderToolStrip.Dock = System.Windows.Forms.DockStyle.None;
            this.printingOrderToolStrip.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.printingOrderToolStrip.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.printingOrderToolStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.stopPrintingToolStripButton});
            this.printingOrderToolStrip.Location = new System.Drawing.Point(-1, 40);
            this.printingOrderToolStrip.Name = "printingOrderToolStrip";
            this.printingOrderToolStrip.Size = new System.Drawing.Size(490, 47);
            this.printingOrderToolStrip.TabIndex = 10;
            // 
            // stopPrintingToolStripButton
            // 
            this.stopPrintingToolStripButton.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.stopPrintingToolStripButton.Image = ((System.Drawing.Image)(resources.GetObject("stopPrintingToolStripButton.Image")));
            this.stopPrintingToolStripButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.stopPrintingToolStripButton.Name = "stopPrintingToolStripButton";
            this.stopPrintingToolStripButton.Size = new System.Drawing.Size(118, 44);
            this.stopPrintingToolStripButton.Text = "Stop Printing";
            this.stopPrintingToolStripButton.ToolTipText = "Stop assigning new print jobs for the selected order (created print jobs will still be printed)";
            this.stopPrintingToolStripButton.Click += new System.EventHandler(this.stopPrintingToolStripButton_Click);
            // 
            // panel6
            // 
            this.panel6.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panel6.BackColor = System.Drawing.Color.DeepSkyBlue;
            this.panel6.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.panel6.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel6.Controls.Add(this.label2);
            this.panel6.Controls.Add(this.pictureBox3);
            this.panel6.Location = new System.Drawing.Point(-1, -1);
            this.panel6.Name = "panel6";
            this.panel6.Size = new System.Drawing.Size(490, 41);
            this.panel6.TabIndex = 1;
            // 
            // label2
            // 
            this.label2.ForeColor = System.Drawing.SystemColors.WindowFrame;
            this.label2.Location = new System.Drawing.Point(26, 4);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(253, 34);
            this.label2.TabIndex = 1;
            this.label2.Text = "Printing Orders";
            // 
            // pictureBox3
            // 
            this.pictureBox3.ErrorImage = null;
            this.pictureBox3.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox3.Image")));
            this.pictureBox3.InitialImage = ((System.Drawing.Image)(resources.GetObject("pictureBox3.InitialImage")));
            this.pictureBox3.Location = new System.Drawing.Point(5, 9);
            this.pictureBox3.Name = "pictureBox3";
            this.pictureBox3.Size = new System.Drawing.Size(23, 25);
            this.pictureBox3.TabIndex = 0;
            this.pictureBox3.TabStop = false;
            // 
            // printingOrderListView
            // 
            this.printingOrderListView.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.printingOrderListView.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader23,
            this.columnHeader22,
            this.columnHeader25,
            this.columnHeader26,
            this.columnHeader28,
            this.columnHeader29,
            this.columnHeader31});
            this.printingOrderListView.Font = new System.Drawing.Font("Arial", 16F);
            this.printingOrderListView.FullRowSelect = true;
            this.printingOrderListView.GridLines = true;
            this.printingOrderListView.HideSelection = false;
            this.printingOrderListView.Location = new System.Drawing.Point(3, 90);
            this.printingOrderListView.Name = "printingOrderListView";
            this.printingOrderListView.Size = new System.Drawing.Size(478, 349);
            this.printingOrderListView.StateImageList = this.imageList1;
            this.printingOrderListView.TabIndex = 9;
            this.printingOrderListView.UseCompatibleStateImageBehavior = false;
            this.printingOrderListView.View = System.Windows.Forms.View.Details;
            this.printingOrderListView.SelectedIndexChanged += new System.EventHandler(this.printingOrderListView_SelectedIndexChanged);
            // 
            // columnHeader23
            // 
            this.columnHeader23.Text = "Order ID";
            this.columnHeader23.Width = 220;
            // 
            // columnHeader22
            // 
            this.columnHeader22.Text = " ";
            this.columnHeader22.Width = 0;
            // 
            // columnHeader25
            // 
            this.columnHeader25.Text = "Qty";
            this.columnHeader25.Width = 100;
            // 
            // columnHeader26
            // 
            this.columnHeader26.Text = "Date";
            this.columnHeader26.Width = 294;
            // 
            // columnHeader28
            // 
            this.columnHeader28.Width = 0;
            // 
            // columnHeader29
            // 
            this.columnHeader29.Width = 0;
            // 
            // columnHeader31
            // 
            this.columnHeader31.Width = 0;
            // 
            // panel2
            // 
            this.panel2.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panel2.BackColor = System.Drawing.Color.WhiteSmoke;
            this.panel2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel2.Controls.Add(this.doneOrderListView);
            this.panel2.Controls.Add(this.doneOrderToolStrip);
            this.panel2.Controls.Add(this.panel5);
            this.panel2.Location = new System.Drawing.Point(1, 0);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(429, 445);
            this.panel2.TabIndex = 4;
            // 
            // doneOrderListView
            // 
            this.doneOrderListView.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.doneOrderListView.CheckBoxes = true;
            this.doneOrderListView.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader51,
            this.columnHeader49,
            this.columnHeader2,
            this.columnHeader52,
            this.columnHeader30});
            this.doneOrderListView.Font = new System.Drawing.Font("Arial", 16F);
            this.doneOrderListView.FullRowSelect = true;
            this.doneOrderListView.GridLines = true;
            this.doneOrderListView.HideSelection = false;
            this.doneOrderListView.Location = new System.Drawing.Point(-1, 88);
            this.doneOrderListView.Name = "doneOrderListView";
            this.doneOrderListView.Size = new System.Drawing.Size(220, 353);
            this.doneOrderListView.StateImageList = this.imageList1;
            this.doneOrderListView.TabIndex = 9;
            this.doneOrderListView.UseCompatibleStateImageBehavior = false;
            this.doneOrderListView.View = System.Windows.Forms.View.Details;
            this.doneOrderListView.SelectedIndexChanged += new System.EventHandler(this.doneOrderListView_SelectedIndexChanged);
            // 
            // columnHeader51
            // 
            this.columnHeader51.Text = "Collected";
            this.columnHeader51.Width = 0;
            // 
            // columnHeader49
            // 
            this.columnHeader49.Text = "Order ID";
            this.columnHeader49.Width = 220;
            // 
            // columnHeader2
            // 
            this.columnHeader2.Text = "   ";
            this.columnHeader2.Width = 0;
            // 
            // columnHeader52
            // 
            this.columnHeader52.Text = "Date";
            this.columnHeader52.Width = 366;
            // 
            // columnHeader30
            // 
            this.columnHeader30.Width = 0;
            // 
            // doneOrderToolStrip
            // 
            this.doneOrderToolStrip.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.doneOrderToolStrip.AutoSize = false;
            this.doneOrderToolStrip.Dock = System.Windows.Forms.DockStyle.None;
            this.doneOrderToolStrip.Font = new System.Drawing.Font("Arial", 8.25F);
            this.doneOrderToolStrip.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.doneOrderToolStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.resetOrderToolStripButton,
            this.deleteCompletedOrderToolStripButton,
            this.doneOrderToolStripSeparator,
            this.searchToolStripLabel,
            this.doneSearchToolStripTextBox,
            this.showCollectedToolStripButton});
            this.doneOrderToolStrip.LayoutStyle = System.Windows.Forms.ToolStripLayoutStyle.HorizontalStackWithOverflow;
            this.doneOrderToolStrip.Location = new System.Drawing.Point(-1, 40);
            this.doneOrderToolStrip.Name = "doneOrderToolStrip";
            this.doneOrderToolStrip.Size = new System.Drawing.Size(708, 47);
            this.doneOrderToolStrip.TabIndex = 10;
            // 
            // resetOrderToolStripButton
            // 
            this.resetOrderToolStripButton.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.resetOrderToolStripButton.Image = ((System.Drawing.Image)(resources.GetObject("resetOrderToolStripButton.Image")));
            this.resetOrderToolStripButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.resetOrderToolStripButton.Name = "resetOrderToolStripButton";
            this.resetOrderToolStripButton.Size = new System.Drawing.Size(113, 44);
            this.resetOrderToolStripButton.Text = "Reset Order";
            this.resetOrderToolStripButton.ToolTipText = "Reset the selected order to be new order and the printed quantity is set to 0";
            this.resetOrderToolStripButton.Click += new System.EventHandler(this.resetOrderToolStripButton_Click);
            // 
            // deleteCompletedOrderToolStripButton
            // 
            this.deleteCompletedOrderToolStripButton.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.deleteCompletedOrderToolStripButton.Image = ((System.Drawing.Image)(resources.GetObject("deleteCompletedOrderToolStripButton.Image")));
            this.deleteCompletedOrderToolStripButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.deleteCompletedOrderToolStripButton.Name = "deleteCompletedOrderToolStripButton";
            this.deleteCompletedOrderToolStripButton.Size = new System.Drawing.Size(118, 44);
            this.deleteCompletedOrderToolStripButton.Text = "Delete Order";
            this.deleteCompletedOrderToolStripButton.ToolTipText = "Delete the selected order from PQM and database";
            this.deleteCompletedOrderToolStripButton.Click += new System.EventHandler(this.deleteCompletedOrderToolStripButton_Click);
            // 
            // doneOrderToolStripSeparator
            // 
            this.doneOrderToolStripSeparator.Name = "doneOrderToolStripSeparator";
            this.doneOrderToolStripSeparator.Size = new System.Drawing.Size(6, 47);
            // 
            // searchToolStripLabel
            // 
            this.searchToolStripLabel.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.searchToolStripLabel.Name = "searchToolStripLabel";
            this.searchToolStripLabel.Size = new System.Drawing.Size(62, 44);
            this.searchToolStripLabel.Text = "Search:";
            // 
            // doneSearchToolStripTextBox
            // 
            this.doneSearchToolStripTextBox.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.doneSearchToolStripTextBox.Name = "doneSearchToolStripTextBox";
            this.doneSearchToolStripTextBox.Size = new System.Drawing.Size(100, 47);
            this.doneSearchToolStripTextBox.ToolTipText = "Enter text to search done orders";
            // 
            // showCollectedToolStripButton
            // 
            this.showCollectedToolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.showCollectedToolStripButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.showCollectedToolStripButton.Name = "showCollectedToolStripButton";
            this.showCollectedToolStripButton.Size = new System.Drawing.Size(23, 44);
            this.showCollectedToolStripButton.Text = "toolStripButton1";
            this.showCollectedToolStripButton.Visible = false;
            // 
            // panel5
            // 
            this.panel5.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panel5.BackColor = System.Drawing.Color.DeepSkyBlue;
            this.panel5.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.panel5.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel5.Controls.Add(this.pictureBox2);
            this.panel5.Controls.Add(this.label1);
            this.panel5.Location = new System.Drawing.Point(-1, -1);
            this.panel5.Name = "panel5";
            this.panel5.Size = new System.Drawing.Size(758, 41);
            this.panel5.TabIndex = 1;
            // 
            // pictureBox2
            // 
            this.pictureBox2.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox2.Image")));
            this.pictureBox2.Location = new System.Drawing.Point(8, 11);
            this.pictureBox2.Name = "pictureBox2";
            this.pictureBox2.Size = new System.Drawing.Size(18, 24);
            this.pictureBox2.TabIndex = 0;
            this.pictureBox2.TabStop = false;
            // 
            // label1
            // 
            this.label1.BackColor = System.Drawing.Color.Transparent;
            this.label1.ForeColor = System.Drawing.SystemColors.WindowFrame;
            this.label1.Location = new System.Drawing.Point(23, 4);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(253, 35);
            this.label1.TabIndex = 1;
            this.label1.Text = "Completed Orders";
            // 
            // pdTickets
            // 
            this.pdTickets.PrintPage += new System.Drawing.Printing.PrintPageEventHandler(this.pdTickets_PrintPage);
            // 
            // Printing_Timer
            // 
            this.Printing_Timer.Enabled = true;
            this.Printing_Timer.Interval = 5000;
            this.Printing_Timer.Tick += new System.EventHandler(this.Printing_Timer_Tick);
            // 
            // downloadContextMenuStrip
            // 
            this.downloadContextMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.downloadImageToolStripMenuItem,
            this.deleteOrderToolStripMenuItem});
            this.downloadContextMenuStrip.Name = "downloadContextMenuStrip";
            this.downloadContextMenuStrip.Size = new System.Drawing.Size(177, 48);
            // 
            // downloadImageToolStripMenuItem
            // 
            this.downloadImageToolStripMenuItem.Name = "downloadImageToolStripMenuItem";
            this.downloadImageToolStripMenuItem.Size = new System.Drawing.Size(176, 22);
            this.downloadImageToolStripMenuItem.Text = "Download Image";
            this.downloadImageToolStripMenuItem.Click += new System.EventHandler(this.downloadImageToolStripMenuItem_Click);
            // 
            // deleteOrderToolStripMenuItem
            // 
            this.deleteOrderToolStripMenuItem.Name = "deleteOrderToolStripMenuItem";
            this.deleteOrderToolStripMenuItem.Size = new System.Drawing.Size(176, 22);
            this.deleteOrderToolStripMenuItem.Text = "Delete Order";
            this.deleteOrderToolStripMenuItem.Click += new System.EventHandler(this.deleteOrderToolStripMenuItem_Click);
            // 
            // MainForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.WhiteSmoke;
            this.ClientSize = new System.Drawing.Size(1362, 742);
            this.Controls.Add(this.rightTabControl);
            this.Controls.Add(this.flpPrinters);
            this.Controls.Add(this.tbarTitleBar);
            this.DoubleBuffered = true;
            this.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "MainForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.WindowsDefaultBounds;
            this.Text = "Print Manager";
            this.Load += new System.EventHandler(this.MainForm_Load);
            this.SizeChanged += new System.EventHandler(this.MainForm_SizeChanged);
            this.MouseDown += new System.Windows.Forms.MouseEventHandler(this.MainForm_MouseDown);
            this.MouseMove += new System.Windows.Forms.MouseEventHandler(this.MainForm_MouseMove);
            this.MouseUp += new System.Windows.Forms.MouseEventHandler(this.MainForm_MouseUp);
            this.tbarTitleBar.ResumeLayout(false);
            this.tbarTitleBar.PerformLayout();
            this.errorOrderTabPage.ResumeLayout(false);
            this.errorOrderTabPage.PerformLayout();
            this.errorOrderToolStrip.ResumeLayout(false);
            this.errorOrderToolStrip.PerformLayout();
            this.rightTabControl.ResumeLayout(false);
            this.OrdersTabPage.ResumeLayout(false);
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).EndInit();
            this.splitContainer1.ResumeLayout(false);
            this.newOrderToolStrip.ResumeLayout(false);
            this.newOrderToolStrip.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.statusStrip.ResumeLayout(false);
            this.statusStrip.PerformLayout();
            this.panel4.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.splitContainer2.Panel1.ResumeLayout(false);
            this.splitContainer2.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer2)).EndInit();
            this.splitContainer2.ResumeLayout(false);
            this.panel3.ResumeLayout(false);
            this.printingOrderToolStrip.ResumeLayout(false);
            this.printingOrderToolStrip.PerformLayout();
            this.panel6.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox3)).EndInit();
            this.panel2.ResumeLayout(false);
            this.doneOrderToolStrip.ResumeLayout(false);
            this.doneOrderToolStrip.PerformLayout();
            this.panel5.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).EndInit();
            this.downloadContextMenuStrip.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private IContainer components;
        private Button RefreshOrderToolStripButton;
        private ColumnHeader columnHeader1;
        private ColumnHeader columnHeader12;
        private ColumnHeader columnHeader13;
        private ColumnHeader columnHeader14;
        private ColumnHeader columnHeader15;
        private ColumnHeader columnHeader16;
        private ColumnHeader columnHeader17;
        private ColumnHeader columnHeader18;
        private ColumnHeader columnHeader19;
        private ColumnHeader columnHeader20;

        private System.Windows.Forms.ImageList tabImageList;
        private AirComponent.ucTitleBar tbarTitleBar;
        private AirComponent.ucUIButton btnOptions;
        /// <summary>
        /// Holds one ucPrinterDetail per printer. Several methods cast every control in it to
        /// ucPrinterDetail, so nothing else may be added.
        /// </summary>
        private FlowLayoutPanel flpPrinters;
        private AirComponent.ucUIButton btnSetPrinterLabel;
        private AirComponent.ucUIButton btnViewLog;
        private TabPage errorOrderTabPage;
        /// <summary>
        /// MultiSelect is off, so each error-list button acts on a single row.
        /// </summary>
        private ListView errorOrderListView;
        private ColumnHeader columnHeader45;
        private ColumnHeader columnHeader46;
        private ColumnHeader columnHeader47;
        private ColumnHeader columnHeader48;
        private ToolStrip errorOrderToolStrip;
        private ToolStripButton stopErrorPrintingToolStripButton;
        private ToolStripButton retryToolStripButton;
        private ToolStripButton errorLogToolStripButton;
        private TabControl rightTabControl;
        private TabPage OrdersTabPage;
        private ImageList imageList1;
        private SplitContainer splitContainer1;
        private ToolStrip newOrderToolStrip;
        private ToolStripButton printOrderToolStripButton;
        private ToolStripButton deleteOrderToolStripButton;
        private ToolStripSeparator newOrderToolStripSeparator;
        private ToolStripLabel newSearchToolStripLabel;
        /// <summary>
        /// Its TextChanged handler is attached in the constructor and rebuilds the new list.
        /// </summary>
        private ToolStripTextBox newSearchToolStripTextBox;
        private Panel panel1;
        private StatusStrip statusStrip;
        private ToolStripStatusLabel statusLabel;
        /// <summary>
        /// Seven columns: column 1 has zero width, so the reference is stored but not shown.
        /// </summary>
        private ListView newOrderListView;
        private ColumnHeader columnHeader21;
        private ColumnHeader columnHeader36;
        private ColumnHeader columnHeader37;
        private Panel panel4;
        private Label lblPO;
        private PictureBox pictureBox1;
        private SplitContainer splitContainer2;
        private Panel panel3;
        private ToolStrip printingOrderToolStrip;
        private ToolStripButton stopPrintingToolStripButton;
        /// <summary>
        /// Columns 1, 4, 5 and 6 have zero width, so only the order ID, progress and date are
        /// shown.
        /// </summary>
        private ListView printingOrderListView;
        private ColumnHeader columnHeader23;
        private ColumnHeader columnHeader22;
        private ColumnHeader columnHeader25;
        private ColumnHeader columnHeader26;
        private Panel panel6;
        private Label label2;
        private PictureBox pictureBox3;
        private Panel panel2;
        private ToolStrip doneOrderToolStrip;
        private ToolStripButton resetOrderToolStripButton;
        private ToolStripButton deleteCompletedOrderToolStripButton;
        private ToolStripSeparator doneOrderToolStripSeparator;
        private ToolStripLabel searchToolStripLabel;
        private ToolStripTextBox doneSearchToolStripTextBox;
        private ToolStripButton showCollectedToolStripButton;
        /// <summary>
        /// CheckBoxes is on, and each row's check state mirrors the order's Collected flag.
        /// </summary>
        private ListView doneOrderListView;
        private ColumnHeader columnHeader51;
        private ColumnHeader columnHeader49;
        private ColumnHeader columnHeader2;
        private ColumnHeader columnHeader52;
        private Panel panel5;
        private PictureBox pictureBox2;
        private Label label1;
        /// <summary>
        /// One PrintDocument serves every ticket. Its pages come from pdTickets_PrintPage.
        /// </summary>
        private System.Drawing.Printing.PrintDocument pdTickets;
        private Timer Printing_Timer;
        private ColumnHeader columnHeader24;
        private ColumnHeader columnHeader27;
        private ColumnHeader columnHeader28;
        private ColumnHeader columnHeader29;
        private ColumnHeader columnHeader30;
        private ColumnHeader Date;
        private ColumnHeader columnHeader31;
        /// <summary>
        /// Opened by newOrderListView_MouseDown on a right-click with a row selected.
        /// </summary>
        private ContextMenuStrip downloadContextMenuStrip;
        private ToolStripMenuItem downloadImageToolStripMenuItem;
        private ToolStripMenuItem deleteOrderToolStripMenuItem;
        private Button openDownloadFolderButton;
        private Button downlaodButton;

        #endregion



        #region Nested type: FormConfiguration

        /// <summary>
        /// Plain settings bag. Every property must also be copied in btnOptions_OnClick, or the
        /// options form shows its default value instead of the current one.
        /// </summary>
        public class FormConfiguration
        {
            #region Public Properties

            public bool IsAutoMode { get; set; }
            public bool IsRotateSequence { get; set; }
            public float FontSize { get; set; }
            /// <summary>
            /// Read by AddDoneOrderListViewItem and the ItemChecked handler. A change to it
            /// triggers CheckShowCollectedOrders.
            /// </summary>
            public bool ShowCollectedOrders { get; set; }
            public string OrdersMapPath { get; set; }
            public bool UseGenericPrinter { get; set; }
            /// <summary>
            /// Compared with "Error Orders" and "Orders" by SelectDefaultTab.
            /// </summary>
            public string DefaultTab { get; set; }
            public bool IsGetOrderAutoMode { get; set; }
            /// <summary>
            /// When the options form opens, this is filled from config.xml rather than from this
            /// object.
            /// </summary>
            public string GetOrderAutoIntervals { get; set; }
            public bool IsPrintTicket { get; set; }
            public string TicketPrinterName { get; set; }
            public string ApiIPPath { get; set; }
            public string AppID { get; set; }
            public string DealPlatformName { get; set; }
            public string OutletId { get; set; }
            public bool IsFromShare { get; set; }
            public string FromShareFilePath { get; set; }

            public string ProductName { get; set; }
            /// <summary>
            /// Used by both download paths and by the open-folder button. The download paths add a
            /// trailing backslash when it is missing.
            /// </summary>
            public string DownloadDirectroy { get; set; }

            #endregion
        }

        #endregion
    }
}
