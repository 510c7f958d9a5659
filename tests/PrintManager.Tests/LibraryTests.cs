/*
 * Integration tests for the print manager's library code, each run against real surroundings: CUPS
 * queues made with lpadmin, photos printed through GenericPrinter, a config.xml written and read
 * back, the order service at Api, and a running form called over TCP by the PrinterAgent program.
 * Because they belong to the "Program" collection, xUnit runs them one at a time with the rest of
 * that collection. xUnit calls Dispose after every test, so each test ends with CloseAll.
 */
using LorleMex;
using MelmeVik;
using Print.Manager.Data;
using Print.Manager.Services;
using Print.Services;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Runtime.Remoting.Channels;
using System.Runtime.Remoting.Channels.Tcp;
using System.Windows.Forms;
using Xunit;
using static Print.Manager.Tests.Env;

namespace Print.Manager.Tests
{
    [Collection("Program")]
    public class LibraryTests : IDisposable
    {
        public void Dispose()
        {
            CloseAll();
        }

        [Fact]
        public void GetPrinterStatus_IdleQueueOnline_DisabledOrUnknownOffline()
        {
            // In this lpadmin call, -p names the new queue, -E enables it and lets it accept jobs,
            // -v gives its cups-pdf device and -P gives its PPD. The lookup below uses the name in
            // lower case, so GetPrinterStatus is expected to match queue names without regard to
            // case.
            Run("lpadmin", "-p StatusTest -E -v cups-pdf:/ -P /usr/share/ppd/cups-pdf/CUPS-PDF_opt.ppd");
            Assert.Equal(GenericPrinter.PrinterState.Online, GenericPrinter.GetPrinterStatus("statustest"));
            // cupsdisable stops the queue. After lpadmin -x deletes it, a name that no longer
            // exists must also read as Offline.
            Run("cupsdisable", "StatusTest");
            Assert.Equal(GenericPrinter.PrinterState.Offline, GenericPrinter.GetPrinterStatus("StatusTest"));
            Run("lpadmin", "-x StatusTest");
            Assert.Equal(GenericPrinter.PrinterState.Offline, GenericPrinter.GetPrinterStatus("StatusTest"));
        }

        [Fact]
        public void GenericPrinter_PrintsLocalFileWithCopies_SkipsEmptyFile()
        {
            string photo = Path.Combine(Top, "stubs/PrintSystemApi/photos/port1.jpg");
            string empty = Path.GetTempFileName();
            int printed = Printed("Photo6R");
            GenericPrinter.Print(empty, "Photo6R", GenericPrinter.EOrientation.Portrait, "A4", "", 1);
            GenericPrinter.Print(photo, "Photo6R", GenericPrinter.EOrientation.Portrait, "A4", "", 2);
            // Printed's count must rise by exactly one, and the second WaitFor must stay false. So
            // the empty temp file adds nothing, and the photo's two copies count once.
            Assert.True(WaitFor(() => Printed("Photo6R") == printed + 1));
            Assert.False(WaitFor(() => Printed("Photo6R") > printed + 1, 2));
            File.Delete(empty);
        }

        [Fact]
        public void Scaling_FillCoversTarget_FitLiesInside()
        {
            var original = new Rectangle(0, 0, 400, 200);
            var target = new Rectangle(0, 0, 100, 100);
            // The expected rectangles follow from scaling 400 by 200 into 100 by 100. FILL takes
            // the larger ratio, 100/200 = 0.5, giving 200 by 100 centred at x = (100 - 200) / 2 =
            // -50. FIT takes the smaller ratio, 100/400 = 0.25, giving 100 by 50 at y = 25. The
            // upright 200 by 400 under FILL gives 100 by 200 at y = -50.
            Assert.Equal(new Rectangle(-50, 0, 200, 100), Scaling.GetScaleRect(original, target, Scaling.ScaleAspect.FILL));
            Assert.Equal(new Rectangle(0, 25, 100, 50), Scaling.GetScaleRect(original, target, Scaling.ScaleAspect.FIT));
            Assert.Equal(new Rectangle(0, -50, 100, 200), Scaling.GetScaleRect(new Rectangle(0, 0, 200, 400), target, Scaling.ScaleAspect.FILL));
        }

        [Fact]
        public void Extension_SizeNamesQuantitiesProductsAndPaths()
        {
            Assert.Equal("3.5\"X5\"", PrintSize.S3_5X5.Name());
            Assert.Equal("A4", PrintSize.A4.Name());
            Assert.Equal("4R S2R 6\"X3.5\"", new Printer { Sizes = new[] { PrintSize.S4X6, PrintSize.S2X6, PrintSize.S6X3_5 } }.SupportedSizes());
            var order = new Order
            {
                OrderItems = new List<OrderItem>
                {
                    new OrderItem { ProductName = "4R Photo", TotalQuantity = 10, CompletedQuantity = 4, AssignedQuantity = 3 },
                    new OrderItem { ProductName = "Poster", TotalQuantity = 2, CompletedQuantity = 1 },
                    new OrderItem { ProductName = "4R Photo", TotalQuantity = 1 },
                }
            };
            // Progress sums completed against total over all items: 4 + 1 + 0 = 5 of 10 + 2 + 1 =
            // 13. ProductType lists each name once, in first-seen order, joined by a comma.
            Assert.Equal("5/13", order.Progress());
            Assert.Equal("4R Photo,Poster", order.ProductType());
            // QuantityLeft is total less completed less assigned: 10 - 4 - 3 = 3.
            Assert.Equal(3, order.OrderItems[0].QuantityLeft());
            var job = new PrintJob
            {
                JobUnits = new[] { new PrintJobUnit { NormalFileName = "a.jpg", NormalFilePath = "o/a.jpg" }, new PrintJobUnit { NormalFileName = "b.jpg", NormalFilePath = "b.jpg" } },
                AssignedPrinter = new Printer { Serial = "S1", Sizes = new[] { PrintSize.A4 } },
            };
            Assert.Equal("a.jpg+b.jpg", job.FileNames());
            // FilePaths puts the drive before each path, turns / into \ and joins the results with
            // +, just as FileNames joins the names.
            Assert.Equal("Z:\\o\\a.jpg+Z:\\b.jpg", job.FilePaths("Z:"));
            PrintJob clone = job.Clone();
            // Clone gives AssignedPrinter a new object but shares its Sizes array.
            Assert.NotSame(job.AssignedPrinter, clone.AssignedPrinter);
            Assert.Same(job.AssignedPrinter.Sizes, clone.AssignedPrinter.Sizes);
            Assert.Equal("S1", clone.AssignedPrinter.Serial);
        }

        [Fact]
        public void Configuration_GenericPrinterList_SavesNewChangedAndRemovedEntries()
        {
            Configuration config = Config();
            List<CGenericPrinter> printers = config.GenericPrinterList;
            printers[0].Enabled = false;
            printers[0].Orientation = CGenericPrinter.EOrientation.Portrait;
            // Removing the second entry leaves IDs 1 and 3. The disabled, Portrait first entry and
            // the new ID 9 cover a changed entry and an added one.
            printers.RemoveAt(1);
            printers.Add(new CGenericPrinter { ID = "9", DeviceName = "Ticket", ProductType = "Poster", Orientation = CGenericPrinter.EOrientation.Landscape, Enabled = true });
            // Assigning the property is what saves the list; a new Configuration then reads
            // config.xml again.
            config.GenericPrinterList = printers;
            List<CGenericPrinter> read = new Configuration("config.xml").GenericPrinterList;
            Assert.Equal(new[] { "1", "3", "9" }, read.Select(p => p.ID));
            Assert.False(read[0].Enabled);
            Assert.Equal(CGenericPrinter.EOrientation.Portrait, read[0].Orientation);
            Assert.Equal(new[] { "Ticket", "Poster" }, new[] { read[2].DeviceName, read[2].ProductType });
            Assert.True(read[2].Enabled);
        }

        [Fact]
        public void Configuration_SettingsReadBackAsSaved_OnlyExactTrueIsOn()
        {
            Configuration config = Config(c =>
            {
                c.FontSize = 9.5f;
                c.GetOrderAutoIntervalsTime = "5000";
                // UseGenericPrinter is read back as GenericPrintMode, and ApiPath is read back as
                // its host name alone, through ApiHost.
                c.UseGenericPrinter = false;
                c.ApiPath = "http://localhost:9999";
            });
            var read = new Configuration("config.xml");
            Assert.Equal(9.5f, read.FontSize);
            Assert.Equal("5000", read.GetOrderAutoIntervalsTime);
            Assert.False(read.GenericPrintMode);
            Assert.Equal("localhost", read.ApiHost);
            // Rewrites the saved AutoPrint value as True with a capital T, which relies on the
            // file holding that element exactly as written. After Reload, IsAutoMode must still be
            // false.
            File.WriteAllText("config.xml", File.ReadAllText("config.xml").Replace("<AutoPrint value=\"false\" />", "<AutoPrint value=\"True\" />"));
            read.Reload();
            Assert.False(read.IsAutoMode);
        }

        [Fact]
        public void Repository_QueriesAndUpdatesTheService()
        {
            var repository = new Repository();
            // The updates below rely on the two items being coded <code>-0 and <code>-1, in the
            // order given here.
            string code = InsertOrder(new object[] { "4R Photo", "land1.jpg", 3 }, new object[] { "Keychain", "port1.jpg", 1 });
            Assert.Contains(repository.GetProduct(Api, "{}"), p => p.Name == "Poster" && p.PrintSize == "A3" && p.Active);
            Assert.Equal("A5", repository.queryPrinterSize(Api, "{\"productName\":\"4R Photo\"}"));
            Assert.Equal(new[] { "6R Photo", "Keychain" }, repository.queryProductNameByPrintSize(Api, "{\"printSize\":\"A4\"}"));
            Assert.Equal(1, repository.GetOrderStatus(Api, "{\"orderCode\":\"" + code + "\"}"));
            repository.SetOrderPrintStatus(Api, "{\"mark\":\"SetOrderPrintStatus\",\"orderCode\":\"" + code + "\",\"orderPrintStatus\":2}");
            repository.IncrementCompletedQuantity(Api, "{\"mark\":\"IncrementCompletedQuantity\",\"itemCode\":\"" + code + "-0\",\"quantity\":2}");
            repository.SetCompletedQuantity(Api, "{\"mark\":\"SetCompletedQuantity\",\"itemCode\":\"" + code + "-1\",\"completedQuantity\":1}");
            repository.SetOrderCollected(Api, "{\"mark\":\"SetOrderCollected\",\"orderCode\":\"" + code + "\",\"collected\":true}");
            repository.SetOrderIsPick(Api, "{\"mark\":\"SetOrderIsPick\",\"orderCode\":\"" + code + "\",\"isPick\":true}");
            Order order = repository.GetOrderbyOrderCode(Api, "{\"mark\":\"GetOrder\",\"orderCode\":\"" + code + "\"}");
            Assert.Equal(2, order.OrderPrintStatus);
            // Item 0 rises from 0 to 2 through the increment of 2, and item 1 is set to 1
            // outright.
            Assert.Equal(new[] { 2, 1 }, order.OrderItems.Select(i => i.CompletedQuantity));
            Assert.True(order.Collected && order.IsPick);
            // GetAllOrders and GetOrdersIn both return dictionaries keyed by order code, and the
            // same order must read alike through them and through GetOrderbyOrderCode.
            Order listed = repository.GetAllOrders(Api, "{\"mark\":\"GetOrders\",\"dealPlatform\":\"onSite\"}")[code];
            Assert.Equal(listed.OrderDateTime, order.OrderDateTime);
            Assert.Equal(listed.CreatedDateTime, repository.GetOrdersIn(Api, "{\"mark\":\"GetOrders\",\"dealPlatform\":\"onSite\"}")[code].CreatedDateTime);
            Assert.Equal(OrderState.New, listed.State);
            Assert.Equal("Keychain", listed.OrderItems[1].ProductName);
            repository.DeleteOrder(Api, "{\"mark\":\"DeleteOrder\",\"orderCode\":\"" + code + "\"}");
            Assert.False(repository.GetAllOrders(Api, "{\"mark\":\"GetOrders\",\"dealPlatform\":\"onSite\"}").ContainsKey(code));
        }

        [Fact]
        public void Repository_SkipsOrderWithBadField_FailsWithoutServer()
        {
            var repository = new Repository();
            string good = InsertOrder(new object[] { "4R Photo", "land1.jpg", 1 });
            // The second order is deleted and then inserted again as ServiceOrderJson's version.
            // Deleting it first is needed because the service refuses an InsetOrder whose
            // orderCode already exists.
            string bad = InsertOrder(new object[] { "4R Photo", "land2.jpg", 1 });
            Post("implementUpdate", new { mark = "DeleteOrder", orderCode = bad });
            var order = ServiceOrderJson(bad);
            Post("implementUpdate", new { mark = "InsetOrder", order });
            Dictionary<string, Order> orders = repository.GetAllOrders(Api, "{\"mark\":\"GetOrders\",\"dealPlatform\":\"onSite\"}");
            Assert.True(orders.ContainsKey(good));
            // The order whose flowNo is "twelve" is left out while the good one is still listed,
            // so one unreadable order does not stop the whole listing.
            Assert.False(orders.ContainsKey(bad));

            // Nothing listens on port 1, so every call fails to connect: PostServers answers an
            // empty string, GetAllOrders throws some exception and SetOrderPrintStatus throws a
            // WebException.
            Assert.Equal("", repository.PostServers("http://127.0.0.1:1/api/printerSystem/queryOrders", "{}"));
            Assert.ThrowsAny<Exception>(() => repository.GetAllOrders("http://127.0.0.1:1", "{}"));
            Assert.Throws<System.Net.WebException>(() => repository.SetOrderPrintStatus("http://127.0.0.1:1", "{}"));
        }

        /// <summary>An order whose flowNo is no number.</summary>
        private static Newtonsoft.Json.Linq.JObject ServiceOrderJson(string code)
        {
            return new Newtonsoft.Json.Linq.JObject
            {
                ["orderCode"] = code, ["collected"] = false, ["dealPlatform"] = "onSite", ["remark"] = "", ["isPick"] = false,
                ["flowNo"] = "twelve", ["orderPrintStatus"] = 1, ["orderItems"] = new Newtonsoft.Json.Linq.JArray(),
            };
        }

        [Fact]
        public void ManagerService_AgentCallsOverTcpRaiseEvents_RemovePrinterReachesForm()
        {
            Config();
            using (var form = Start())
            {
                var seen = new List<string>();
                ManagerService.OnRegisterPrinterAgent += ip => seen.Add("agent " + ip);
                ManagerService.OnRemovePrinterAgent += ip => seen.Add("gone " + ip);
                ManagerService.OnRegisterOrderAgent += ip => seen.Add("orders " + ip);
                ManagerService.OnRegisterPrinter += p => seen.Add("printer " + p.DevicePath);
                ManagerService.OnUpdatePrinter += p => seen.Add("update " + p.DevicePath);
                ManagerService.OnUpdatePrintJob += j => seen.Add("job " + j.ID);
                var agent = Path.Combine(Top, "stubs/PrinterAgent/bin/Release/net48/PrinterAgent.exe");
                // Each call runs PrinterAgent against port 8766 and must print a line ending in
                // "sent". Afterwards, each event must have fired once, in call order.
                foreach (string call in new[] { "RegisterPrinterAgent 127.0.0.2", "RemovePrinterAgent 127.0.0.2", "RegisterOrderAgent 127.0.0.3", "RegisterPrinter Photo9", "UpdatePrinter Photo9", "UpdatePrintJob J1 O1" })
                {
                    Assert.EndsWith("sent\n", Run("mono", agent + " 8766 " + call));
                }
                Assert.Equal(new[] { "agent 127.0.0.2", "gone 127.0.0.2", "orders 127.0.0.3", "printer Photo9", "update Photo9", "job J1" }, seen);
                // RemovePrinter invokes onto this thread, so the agent runs while this thread pumps.
                System.Diagnostics.Process.Start(new System.Diagnostics.ProcessStartInfo("mono", agent + " 8766 RemovePrinter Photo6R") { UseShellExecute = false });
                // The form's private flpPrinters panel, read through Field, must come down to two
                // controls once Photo6R's panel is removed.
                Assert.True(WaitFor(() => Field<FlowLayoutPanel>(form, "flpPrinters").Controls.Count == 2));
            }
        }
    }
}
