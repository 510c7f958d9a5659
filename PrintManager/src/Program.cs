/*
 * The program's static entry point and the owner of its shared state: the order table, the error
 * text for each order, the set of stopped orders and the loaded configuration. Start reads the
 * configuration, builds MainForm, subscribes to its events, loads products and orders, arms the
 * refresh timer and opens the remoting channel; Main then runs that form. Each queued order prints
 * on its own background thread in PrintOrder, which calls the repository and GenericPrinter and
 * reports progress through mainForm. StopPrintingOrder marks an order in stoppedOrders, and the
 * print thread checks that mark between items. Every service request body comes from Param, which
 * always includes the current appID.
 */
using LorleMex;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using Print.Manager.Data;
using Print.Manager.Services;
using Print.Manager.UI;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Configuration;
using System.Linq;
using System.Runtime.Remoting;
using System.Runtime.Remoting.Channels;
using System.Runtime.Remoting.Channels.Tcp;
using System.Threading;
using System.Windows.Forms;
using static LorleMex.Logger;

namespace Print.Manager
{
    /// <summary>
    /// Starts the program: reads config.xml, opens the main window and joins its events to the
    /// print-system service, the generic printers and the manager service.
    /// </summary>
    public static class Program
    {
        /// <summary>
        /// Every order known to the program, by order ID.
        /// </summary>
        public static Dictionary<string, Order> orders = new Dictionary<string, Order>();

        /// <summary>
        /// Sheets the Keychain window composed and that wait to be printed.
        /// </summary>
        public static List<KeyChainProduct> keyChainProductList = new List<KeyChainProduct>();

        /// <summary>
        /// Read throughout. SaveFormConfiguration writes to it and ShowGenericPrinters reloads it.
        /// </summary>
        private static Configuration config;
        private static MainForm mainForm;
        private static readonly Repository repository = new Repository();
        private static System.Windows.Forms.Timer refreshTimer;
        /// <summary>
        /// These are copies of config values used by every repository call and by Param.
        /// SaveFormConfiguration refreshes them after the options change.
        /// </summary>
        private static string apiPath;
        private static string appID;
        /// <summary>
        /// Holds the error text for each order ID, which OnViewErrorLog shows. QueueOrder clears an
        /// entry, and a print run that ends with errors sets it.
        /// </summary>
        private static readonly Dictionary<string, string> errorLogs = new Dictionary<string, string>();
        /// <summary>
        /// Always read and written under its own lock, because print threads read it while the UI
        /// thread adds and removes IDs.
        /// </summary>
        private static readonly HashSet<string> stoppedOrders = new HashSet<string>();
        /// <summary>
        /// Null until StartManagerService registers the channel; that null check is what keeps it
        /// from being registered twice.
        /// </summary>
        private static TcpChannel channel;

        /// <summary>
        /// Held by the order whose Keychain window is open, so that the next waits until it closes.
        /// </summary>
        private static readonly object keychainWindow = new object();

        // Held around each print: Mono keeps the spool file of the print in progress in one static field.
        public static readonly object printing = new object();

        [STAThread]
        public static void Main()
        {
            // log4net is set up from the application's configuration before anything logs.
            log4net.Config.XmlConfigurator.Configure();
            Application.EnableVisualStyles();
            Application.Run(Start());
        }

        /// <summary>
        /// Builds the main window from config.xml and joins it up, as Main does before running it.
        /// </summary>
        public static MainForm Start()
        {
            config = new Configuration("config.xml");
            apiPath = config.ApiPath;
            appID = config.AppID;
            mainForm = new MainForm(new MainForm.FormConfiguration
            {
                IsAutoMode = config.IsAutoMode,
                IsRotateSequence = config.IsPrinterRotateSequence,
                FontSize = config.FontSize,
                ShowCollectedOrders = config.ShowCollectedOrders,
                OrdersMapPath = config.OrdersMapPath,
                UseGenericPrinter = config.UseGenericPrinter,
                DefaultTab = config.DefaultTab,
                IsGetOrderAutoMode = config.GetOrderStatusSwitch,
                GetOrderAutoIntervals = config.GetOrderAutoIntervalsTime,
                IsPrintTicket = config.IsPrintTicket,
                TicketPrinterName = config.TicketPrinterName,
                ApiIPPath = config.ApiPath,
                AppID = config.AppID,
                DealPlatformName = config.DealPlatformName,
                OutletId = config.OutletId,
                IsFromShare = config.IsFromShare,
                FromShareFilePath = config.FromShareFilePath,
                ProductName = config.ProductName,
                DownloadDirectroy = config.DownloadDirectory,
            });
            mainForm.SetFontSize(config.FontSize);

            mainForm.OnOrderPrintSatus += SetOrderPrintStatus;
            mainForm.OnRefreshGetOrder += RefreshOrders;
            mainForm.OnDeleteOrder += DeleteOrder;
            mainForm.OnResetOrder += ResetOrder;
            // This resets completed quantities on the service and locally but leaves the order's
            // state as it is, unlike ResetOrder. An ID that is not in orders throws
            // KeyNotFoundException.
            mainForm.DialogYes += orderID => ResetCompletedQuantities(orders[orderID]);
            mainForm.OnQueueOrder += QueueOrder;
            mainForm.OnRetryFailedPrintJobs += QueueOrder;
            mainForm.OnStopPrintingOrder += StopPrintingOrder;
            // An order with no recorded errors shows an empty log.
            mainForm.OnViewErrorLog += orderID => mainForm.ShowErrorLog(errorLogs.ContainsKey(orderID) ? errorLogs[orderID] : "");
            mainForm.OnFormConfigChanged += SaveFormConfiguration;
            mainForm.OnManagedGenericPrinter += ShowGenericPrinters;

            // Only enabled printers are added to the panel.
            ShowGenericPrinters(config.GenericPrinterList);
            try
            {
                // If loading products fails, the failure is logged and the window still opens,
                // with no product types set.
                mainForm.ProductType = repository.GetProduct(apiPath, Param("mark", "GetProducts"));
            }
            catch (Exception ex)
            {
                Log.Error("Products could not be loaded", ex);
            }
            // The window's handle is made before auto mode queues orders, so that their print
            // threads reach the window (PrintKeychains opens the Keychain window through it).
            _ = mainForm.Handle;
            LoadOrders();

            refreshTimer = new System.Windows.Forms.Timer();
            // A Windows Forms timer ticks on the UI thread, so RefreshOrders can touch orders and
            // mainForm directly.
            refreshTimer.Tick += (sender, e) => RefreshOrders();
            // The timer stays off unless ApplyRefreshTimer finds a valid interval.
            ApplyRefreshTimer();
            StartManagerService();
            return mainForm;
        }

        /// <summary>
        /// A request body for the service: the app ID and the given names and values.
        /// </summary>
        private static string Param(params object[] namesAndValues)
        {
            // For example, Param("mark", "GetOrders", "dealPlatform", "X") gives compact JSON
            // holding appID, mark "GetOrders" and dealPlatform "X". Arguments come in name–value
            // pairs. An odd count throws IndexOutOfRangeException at i + 1, and a later duplicate
            // name overwrites the earlier one.
            JObject param = new JObject { ["appID"] = appID };
            for (int i = 0; i < namesAndValues.Length; i += 2)
            {
                // JToken.FromObject keeps the value's JSON type, so an integer such as
                // orderPrintStatus 2 is sent as the number 2, not as the string "2".
                param[(string)namesAndValues[i]] = JToken.FromObject(namesAndValues[i + 1]);
            }
            return param.ToString(Formatting.None);
        }

        private static void ApplyRefreshTimer()
        {
            int interval;
            // The timer is turned off first, so switching the option off or changing the interval
            // takes effect. It is re-enabled only when the switch is on and the interval parses as
            // a positive integer of milliseconds: "30000" ticks every 30 seconds, while "0" or
            // "abc" leave the timer off.
            refreshTimer.Enabled = false;
            if (config.GetOrderStatusSwitch && int.TryParse(config.GetOrderAutoIntervalsTime, out interval) && interval > 0)
            {
                refreshTimer.Interval = interval;
                refreshTimer.Enabled = true;
            }
        }

        /// <summary>
        /// Adds the platform's orders that the program does not know yet; in auto mode each new
        /// one is queued at once.
        /// </summary>
        private static void LoadOrders()
        {
            Dictionary<string, Order> loaded;
            try
            {
                loaded = repository.GetAllOrders(apiPath, Param("mark", "GetOrders", "dealPlatform", config.DealPlatformName));
            }
            catch (Exception ex)
            {
                Log.Error("Orders could not be loaded", ex);
                return;
            }
            // Orders already in the table are skipped, so a reload never overwrites the state or
            // progress they gained in this session. A failed load above leaves the table as it
            // was.
            foreach (Order order in loaded.Values.Where(o => !orders.ContainsKey(o.OrderID)))
            {
                orders.Add(order.OrderID, order);
                mainForm.AddOrder(order);
                // Only orders that are still New are queued, and only while auto mode is on.
                // config is read here each time, so a changed option applies at the next load.
                if (order.State == OrderState.New && config.IsAutoMode)
                {
                    QueueOrder(order.OrderID);
                }
            }
        }

        private static void RefreshOrders()
        {
            LoadOrders();
            try
            {
                // LoadOrders logs its own failures; this catch covers only the window's refresh.
                mainForm.RefreshOrder();
            }
            catch (Exception ex)
            {
                Log.Error("Orders could not be refreshed", ex);
            }
        }

        private static void SetOrderPrintStatus(string orderID, int orderPrintStatus)
        {
            // An ID missing from the table is still sent to the service. A repository failure here
            // is not caught and goes to the caller.
            if (orders.ContainsKey(orderID))
            {
                orders[orderID].OrderPrintStatus = orderPrintStatus;
            }
            repository.SetOrderPrintStatus(apiPath, Param("mark", "SetOrderPrintStatus", "orderCode", orderID, "orderPrintStatus", orderPrintStatus));
        }

        /// <summary>
        /// An order that the service did not delete stays listed.
        /// </summary>
        private static void DeleteOrder(string orderID)
        {
            try
            {
                repository.DeleteOrder(apiPath, Param("mark", "DeleteOrder", "orderCode", orderID));
            }
            catch (Exception ex)
            {
                Log.Error("Order " + orderID + " could not be deleted", ex);
                return;
            }
            // An ID missing from the table is still removed from the window, using a new Order
            // that carries only that ID.
            mainForm.RemoveOrder(orders.ContainsKey(orderID) ? orders[orderID] : new Order { OrderID = orderID });
            orders.Remove(orderID);
        }

        private static void ResetCompletedQuantities(Order order)
        {
            foreach (OrderItem item in order.OrderItems)
            {
                // Each item is zeroed on the service first, then locally. If a call throws
                // partway, earlier items are zero in both places and the rest are unchanged.
                repository.SetCompletedQuantity(apiPath, Param("mark", "SetCompletedQuantity", "itemCode", item.ID, "completedQuantity", 0));
                item.CompletedQuantity = 0;
            }
        }

        /// <summary>
        /// An order whose quantities the service did not reset stays done.
        /// </summary>
        private static void ResetOrder(string orderID)
        {
            // The ID must already be in orders, or this throws KeyNotFoundException.
            Order order = orders[orderID];
            try
            {
                ResetCompletedQuantities(order);
            }
            catch (Exception ex)
            {
                Log.Error("Order " + orderID + " could not be reset", ex);
                return;
            }
            // Setting the order back to New lets it be queued again, by hand or by auto mode.
            order.State = OrderState.New;
            mainForm.UpdateOrder(order);
        }

        /// <summary>
        /// Moves the order to Printing (which reports status 2 and prints its ticket), then prints
        /// its items off the UI thread.
        /// </summary>
        private static void QueueOrder(string orderID)
        {
            Order order = orders[orderID];
            lock (stoppedOrders)
            {
                // The stop mark is cleared before the thread starts; otherwise a restarted order
                // would return at its first check.
                stoppedOrders.Remove(orderID);
            }
            // Error text from an earlier run is dropped, so the log shows only this run.
            errorLogs.Remove(orderID);
            order.State = OrderState.Printing;
            mainForm.UpdateOrder(order);
            // As a background thread, it does not keep the process alive after the main window
            // closes.
            new Thread(() => PrintOrder(order)) { IsBackground = true }.Start();
        }

        private static bool IsStopped(Order order)
        {
            lock (stoppedOrders)
            {
                return stoppedOrders.Contains(order.OrderID);
            }
        }

        private static void StopPrintingOrder(string orderID)
        {
            lock (stoppedOrders)
            {
                // The print thread checks this mark only between items, so a job already sent
                // still finishes. The window shows New right away.
                stoppedOrders.Add(orderID);
            }
            Order order = orders[orderID];
            order.State = OrderState.New;
            mainForm.UpdateOrder(order);
        }

        /// <summary>
        /// The enabled generic printer of the product that reads online, or null.
        /// </summary>
        private static CGenericPrinter FindPrinter(string productType)
        {
            // Printers are tried in list order. Each one examined is refreshed in the panel, and
            // the search stops at the first online printer. For example, with two enabled printers
            // for one product where the first is offline, both panels update and the second
            // printer is returned.
            foreach (CGenericPrinter printer in config.GenericPrinterList.Where(p => p.Enabled && p.ProductType == productType))
            {
                mainForm.UpdateGenericPrinterPanel(printer);
                if (printer.Online)
                {
                    return printer;
                }
            }
            return null;
        }

        /// <summary>
        /// The error log's line for a photo that no printer takes.
        /// </summary>
        private static string NoPrinter(string photo, string productType)
        {
            // Each line ends in CRLF, so lines for several photos stack up in the one error text.
            return string.Format("{0}: no enabled, online printer for product \"{1}\".\r\n", photo, productType);
        }

        private static GenericPrinter.EOrientation Orientation(CGenericPrinter printer)
        {
            // Any orientation other than Portrait is printed as Landscape.
            return printer.Orientation == CGenericPrinter.EOrientation.Portrait ? GenericPrinter.EOrientation.Portrait : GenericPrinter.EOrientation.Landscape;
        }

        private static void Completed(Order order, OrderItem item, int quantity)
        {
            // The local count goes up first, then the service is told by how much, then the window
            // shows the new progress. A service failure here reaches the caller's catch after the
            // local count has already changed.
            item.CompletedQuantity += quantity;
            repository.IncrementCompletedQuantity(apiPath, Param("mark", "IncrementCompletedQuantity", "itemCode", item.ID, "quantity", quantity));
            mainForm.UpdateOrder(order);
        }

        private static void PrintOrder(Order order)
        {
            try
            {
                string errors = "";
                string keychainProduct = config.ProductName;
                // Keychain items that still have copies left all go through the Keychain window in
                // one pass before any other item prints.
                List<OrderItem> keychainItems = order.OrderItems.Where(i => i.ProductName == keychainProduct && i.QuantityLeft() > 0).ToList();
                if (keychainItems.Count > 0)
                {
                    errors += PrintKeychains(order, keychainItems);
                }
                foreach (OrderItem item in order.OrderItems.Where(i => i.ProductName != keychainProduct))
                {
                    // A stopped order returns at once without touching its state or error log;
                    // StopPrintingOrder has already set it back to New.
                    if (IsStopped(order))
                    {
                        return;
                    }
                    // The whole remaining quantity goes out as one job, with the copy count cast
                    // to short.
                    int copies = item.QuantityLeft();
                    if (copies <= 0)
                    {
                        continue;
                    }
                    CGenericPrinter printer = FindPrinter(item.ProductName);
                    if (printer == null)
                    {
                        errors += NoPrinter(item.NormalFileName, item.ProductName);
                        continue;
                    }
                    // The paper size is asked of the service for each item, outside the print
                    // lock, so only the print call itself is serialised.
                    string paperSize = repository.queryPrinterSize(apiPath, Param("productName", item.ProductName));
                    lock (printing)
                    {
                        // With the shared folder, the item's relative path is appended to
                        // FromShareFilePath; otherwise the file is printed from its HTTP path.
                        if (config.IsFromShare)
                        {
                            GenericPrinter.Print(config.FromShareFilePath + item.NormalFilePath, printer.DeviceName, Orientation(printer), paperSize, "", (short)copies);
                        }
                        else
                        {
                            GenericPrinter.Prints(item.NormalHttpFilePath, printer.DeviceName, Orientation(printer), paperSize, "", (short)copies);
                        }
                    }
                    // An item counts as printed only once the print call has returned without
                    // throwing.
                    Completed(order, item, copies);
                }
                if (IsStopped(order))
                {
                    return;
                }
                // A missing printer does not stop the other items; its line only turns the final
                // state into Error instead of Done.
                if (errors != "")
                {
                    errorLogs[order.OrderID] = errors;
                    order.State = OrderState.Error;
                }
                else
                {
                    order.State = OrderState.Done;
                }
                mainForm.UpdateOrder(order);
            }
            catch (Exception ex)
            {
                // Any exception ends the whole run. Items printed before it stay counted, and the
                // error log then holds only the exception message, without the lines collected so
                // far.
                Log.Error("Order " + order.OrderID + " could not be printed", ex);
                errorLogs[order.OrderID] = ex.Message;
                order.State = OrderState.Error;
                mainForm.UpdateOrder(order);
            }
        }

        /// <summary>
        /// Opens the Keychain window for the items; each sheet composed there prints on the
        /// printer of its product, and the items then count as printed.
        /// </summary>
        private static string PrintKeychains(Order order, List<OrderItem> items)
        {
            string errors = "";
            List<KeyChainProduct> sheets;
            // A lock of its own, as the window's Print adds to keyChainProductList meanwhile.
            lock (keychainWindow)
            {
                // Invoke runs the dialog on the UI thread and blocks this thread until ShowDialog
                // returns, that is, until the window closes. Holding keychainWindow across that
                // wait makes another order's keychain thread wait its turn.
                mainForm.Invoke((MethodInvoker)(() =>
                {
                    mainForm.keychainForm.Initdata(items, config.IsFromShare, config.FromShareFilePath);
                    mainForm.keychainForm.ShowDialog(mainForm);
                }));
                lock (keyChainProductList)
                {
                    // The list is copied and cleared under its own lock, so the next order's
                    // window starts from an empty list.
                    sheets = keyChainProductList.ToList();
                    keyChainProductList.Clear();
                }
            }
            // If the order was stopped while the window was open, nothing is printed and no error
            // is reported.
            if (IsStopped(order))
            {
                return "";
            }
            if (sheets.Count == 0)
            {
                // Closing the window without composing a sheet counts as an error for the order.
                return "No keychain sheet was printed.\r\n";
            }
            foreach (KeyChainProduct sheet in sheets)
            {
                CGenericPrinter printer = FindPrinter(sheet.ProductName);
                if (printer == null)
                {
                    errors += NoPrinter(sheet.FilePath, sheet.ProductName);
                    continue;
                }
                string paperSize = repository.queryPrinterSize(apiPath, Param("productName", sheet.ProductName));
                lock (printing)
                {
                    // The sheet's path is made absolute against the current directory and printed
                    // as a file, whatever IsFromShare says.
                    GenericPrinter.Print(System.IO.Path.GetFullPath(sheet.FilePath), printer.DeviceName, Orientation(printer), paperSize, "", (short)sheet.Copies);
                }
            }
            // The keychain items count as printed only if every sheet found a printer; each one is
            // then marked complete with all its remaining quantity at once.
            if (errors == "")
            {
                foreach (OrderItem item in items)
                {
                    Completed(order, item, item.QuantityLeft());
                }
            }
            return errors;
        }

        /// <summary>
        /// MainForm saves the printer list through its own Configuration, so the file is read
        /// again before the panel is rebuilt.
        /// </summary>
        private static void ShowGenericPrinters(List<CGenericPrinter> gpList)
        {
            // After the reload, config reflects what MainForm saved; the panel is then rebuilt
            // from the list passed in, showing enabled printers only.
            config.Reload();
            mainForm.ClearGenericPrinterPanel();
            foreach (CGenericPrinter printer in gpList.Where(p => p.Enabled))
            {
                mainForm.AddGenericPrinter(printer);
            }
        }

        /// <summary>
        /// Writes each setting the Options dialog changed to config.xml, then applies those the
        /// program uses.
        /// </summary>
        private static void SaveFormConfiguration(MainForm.FormConfiguration formConfig)
        {
            // A setting is assigned only when it differs from the saved value.
            if (config.IsAutoMode != formConfig.IsAutoMode) config.IsAutoMode = formConfig.IsAutoMode;
            if (config.IsPrinterRotateSequence != formConfig.IsRotateSequence) config.IsPrinterRotateSequence = formConfig.IsRotateSequence;
            if (config.FontSize != formConfig.FontSize) config.FontSize = formConfig.FontSize;
            if (config.ShowCollectedOrders != formConfig.ShowCollectedOrders) config.ShowCollectedOrders = formConfig.ShowCollectedOrders;
            if (config.OrdersMapPath != formConfig.OrdersMapPath) config.OrdersMapPath = formConfig.OrdersMapPath;
            if (config.UseGenericPrinter != formConfig.UseGenericPrinter) config.UseGenericPrinter = formConfig.UseGenericPrinter;
            if (config.DefaultTab != formConfig.DefaultTab) config.DefaultTab = formConfig.DefaultTab;
            if (config.GetOrderStatusSwitch != formConfig.IsGetOrderAutoMode) config.GetOrderStatusSwitch = formConfig.IsGetOrderAutoMode;
            if (config.GetOrderAutoIntervalsTime != formConfig.GetOrderAutoIntervals) config.GetOrderAutoIntervalsTime = formConfig.GetOrderAutoIntervals;
            if (config.IsPrintTicket != formConfig.IsPrintTicket) config.IsPrintTicket = formConfig.IsPrintTicket;
            if (config.TicketPrinterName != formConfig.TicketPrinterName) config.TicketPrinterName = formConfig.TicketPrinterName;
            if (config.ApiPath != formConfig.ApiIPPath) config.ApiPath = formConfig.ApiIPPath;
            if (config.AppID != formConfig.AppID) config.AppID = formConfig.AppID;
            if (config.DealPlatformName != formConfig.DealPlatformName) config.DealPlatformName = formConfig.DealPlatformName;
            if (config.OutletId != formConfig.OutletId) config.OutletId = formConfig.OutletId;
            if (config.IsFromShare != formConfig.IsFromShare) config.IsFromShare = formConfig.IsFromShare;
            if (config.FromShareFilePath != formConfig.FromShareFilePath) config.FromShareFilePath = formConfig.FromShareFilePath;
            if (config.ProductName != formConfig.ProductName) config.ProductName = formConfig.ProductName;
            if (config.DownloadDirectory != formConfig.DownloadDirectroy) config.DownloadDirectory = formConfig.DownloadDirectroy;
            // The cached address and ID are refreshed so the next request goes to the new service
            // with the new appID.
            apiPath = config.ApiPath;
            appID = config.AppID;
            mainForm.SetFontSize(config.FontSize);
            // The timer is re-applied in case the refresh switch or interval changed.
            ApplyRefreshTimer();
        }

        /// <summary>
        /// Lets printer agents reach ManagerService over .NET Remoting on this machine's port from
        /// App.config.
        /// </summary>
        private static void StartManagerService()
        {
            if (channel == null)
            {
                IDictionary properties = new Hashtable { ["port"] = int.Parse(ConfigurationManager.OpenExeConfiguration(typeof(Program).Assembly.Location).AppSettings.Settings["ManagerServicePort"].Value), ["bindTo"] = "127.0.0.1" };
                channel = new TcpChannel(properties, null, null);
                ChannelServices.RegisterChannel(channel, false);
                // SingleCall makes a new ManagerService for each call, so anything it shares with
                // the program must be static, as OnRemovePrinter is.
                RemotingConfiguration.RegisterWellKnownServiceType(typeof(ManagerService), "ManagerService", WellKnownObjectMode.SingleCall);
                ManagerService.OnRemovePrinter += printer => mainForm.RemovePrinter(printer);
            }
        }
    }
}
