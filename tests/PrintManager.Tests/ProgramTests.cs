/*
 * Drives the print manager's main form end to end through xUnit tests that check order listing,
 * printing, tickets, keychain sheets, downloads, options and the smaller dialogs. Each test writes
 * a configuration with Config, starts the form with Start, seeds orders at the order service with
 * InsertOrder and Post, then calls form handlers by name. It then asserts on list rows, on the
 * order as the service holds it and on job counts per printer queue. Handlers given to OnDialog
 * answer the modal windows that a click opens, and return true once they have handled what the
 * test expects. Every test reads and writes shared static state, such as Program.orders and
 * config.xml.
 */
using Print.Manager.UI;
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;
using static Print.Manager.Tests.Env;

namespace Print.Manager.Tests
{
    /// <summary>
    /// xUnit never runs two tests of one collection at the same time. That matters here because all
    /// tests share Program's static fields, config.xml and the printer queues, and parallel runs
    /// would disturb each other's counts and rows.
    /// </summary>
    [Collection("Program")]
    public class ProgramTests : IDisposable
    {
        /// <summary>
        /// xUnit builds a new instance for each test and disposes it afterwards, so CloseAll runs
        /// after every test, including a failed one. This keeps forms left open by one test out of
        /// the next.
        /// </summary>
        public void Dispose()
        {
            CloseAll();
        }

        [Fact]
        public void Start_OpensOrdersTabWithPrintersPanelAndListFont()
        {
            // The font size set here is the one the list font is later compared with, so the two
            // numbers must change together.
            Config(c => c.FontSize = 14);
            using (MainForm form = Start())
            {
                // Start must leave the orders tab selected; the comparison is by reference to the
                // page object itself.
                Assert.Same(Field<TabPage>(form, "OrdersTabPage"), Field<TabControl>(form, "rightTabControl").SelectedTab);
                Assert.Equal(14f, Field<ListView>(form, "newOrderListView").Font.Size);
                // Every control in the printers panel is cast to ucPrinterDetail, so the cast
                // throws if any other control is added there.
                var panels = Field<FlowLayoutPanel>(form, "flpPrinters").Controls.Cast<ucPrinterDetail>().ToList();
                // The panels follow the order of the configured printer list, and their names are
                // the queue names that Printed counts elsewhere.
                Assert.Equal(new[] { "Photo4R", "Photo6R", "KeychainPrinter" }, panels.Select(p => p.PrinterName));
                Assert.All(panels, p => Assert.Equal("Online", p.Status));
            }
        }

        [Fact]
        public void Start_LoadsNewAndTodaysDoneOrdersOfThePlatform()
        {
            Config();
            using (MainForm form = Start())
            {
                // Row finds a row by order code in the named list and yields null when there is
                // none, which the Null asserts below depend on.
                ListViewItem partly = Row(form, "newOrderListView", "O1004");
                // The third column shows completed over total copies; for O1004, "1/3" means one
                // of its three copies is done.
                Assert.Equal(new[] { "4", "", "1/3" }, partly.SubItems.Cast<ListViewItem.ListViewSubItem>().Take(3).Select(s => s.Text));
                Assert.Equal("4R Photo", partly.SubItems[4].Text);
                Assert.NotNull(Row(form, "doneOrderListView", "O1003"));
                // The new list must not hold O2001 after start.
                Assert.Null(Row(form, "newOrderListView", "O2001"));
                // The product types loaded at start must include Keychain with print size A4.
                Assert.Contains(form.ProductType, p => p.Name == "Keychain" && p.PrintSize == "A4");
            }
        }

        [Fact]
        public void Refresh_AddsNewServiceOrderAndMovesOrderFinishedAtServiceToDone_KeepsTimes()
        {
            Config();
            using (MainForm form = Start())
            {
                // Both time columns are read afresh on each call, so a row that a refresh rebuilt
                // is seen rather than the first row object.
                Func<string[]> times = () => new[] { Row(form, "newOrderListView", "O1004").SubItems[3].Text, Row(form, "newOrderListView", "O1004").SubItems[6].Text };
                string[] atStart = times();
                string code = InsertOrder(new object[] { "4R Photo", "land1.jpg", 2 });
                Click(form, "RefreshOrderToolStripButton_Click");
                // A freshly inserted order with two copies and none done shows "0/2".
                Assert.Equal("0/2", Row(form, "newOrderListView", code).SubItems[2].Text);
                // A refresh must keep the time columns of a row that already existed.
                Assert.Equal(atStart, times());
                string next = InsertOrder(new object[] { "4R Photo", "land2.jpg", 1 });
                // This order's first item gets more copies done than it ordered, 2 against 1, but
                // its second item stays at 0. So it must stay in the new list.
                string over = InsertOrder(new object[] { "4R Photo", "land1.jpg", 1 }, new object[] { "6R Photo", "port1.jpg", 1 });
                Click(form, "RefreshOrderToolStripButton_Click");
                // Item codes are the order code, a dash and the item's index, so "-0" targets the
                // first item.
                Post("implementUpdate", new { mark = "SetCompletedQuantity", itemCode = code + "-0", completedQuantity = 2 });
                Post("implementUpdate", new { mark = "SetCompletedQuantity", itemCode = next + "-0", completedQuantity = 1 });
                Post("implementUpdate", new { mark = "SetCompletedQuantity", itemCode = over + "-0", completedQuantity = 2 });
                Click(form, "RefreshOrderToolStripButton_Click");
                // After completion at the service, the refresh takes the row out of the new list
                // and shows it in the done list.
                Assert.Null(Row(form, "newOrderListView", code));
                Assert.NotNull(Row(form, "doneOrderListView", code));
                // The refresh also sets the order's print status at the service, and 3 is the
                // value asserted for every finished order in these tests.
                Assert.Equal(3, (int)ServiceOrder(code)["orderPrintStatus"]);
                Assert.NotNull(Row(form, "doneOrderListView", next));
                Assert.NotNull(Row(form, "newOrderListView", over));
                // A done order that prints again gets a printing row that the refresh reads.
                Program.orders[code].State = OrderState.Printing;
                // UpdateOrder shows the order in the list that matches its State, so setting
                // Printing first makes it appear under printing.
                form.UpdateOrder(Program.orders[code]);
                Assert.NotNull(Row(form, "printingOrderListView", code));
                // The refresh reads the printing row, and since the service has every copy done,
                // it moves the order back to done.
                Click(form, "RefreshOrderToolStripButton_Click");
                Assert.NotNull(Row(form, "doneOrderListView", code));
            }
        }

        [Fact]
        public void RefreshTimer_WhenSwitchedOn_AddsNewServiceOrdersEveryInterval()
        {
            // The automatic refresh is switched on with an interval of "300", so no click is
            // needed for the new order to appear.
            Config(c => { c.GetOrderStatusSwitch = true; c.GetOrderAutoIntervalsTime = "300"; });
            using (MainForm form = Start())
            {
                string code = InsertOrder(new object[] { "4R Photo", "land1.jpg", 1 });
                // The second argument gives this wait more time than the default, because the row
                // only shows after a timer tick.
                Assert.True(WaitFor(() => Row(form, "newOrderListView", code) != null, 10));
            }
        }

        [Fact]
        public void PrintOrder_PrintsEachItemOnItsProductsPrinterThenDone()
        {
            Config();
            using (MainForm form = Start())
            {
                // The order has two items for different products, 2 copies of 4R and 1 of 6R, so
                // each should land on its own product's printer.
                string code = InsertOrder(new object[] { "4R Photo", "shop_land.jpg", 2 }, new object[] { "6R Photo", "shop_port.jpg", 1 });
                Click(form, "RefreshOrderToolStripButton_Click");
                // Queue counts are taken before printing and compared by difference, since earlier
                // tests leave jobs in the same queues.
                int photo4R = Printed("Photo4R"), photo6R = Printed("Photo6R");
                Select(form, "newOrderListView", code);
                Click(form, "printOrderToolStripButton_Click");
                // The printing row exists right after the click, before the print thread has
                // finished.
                Assert.NotNull(Row(form, "printingOrderListView", code));
                Assert.True(WaitFor(() => Row(form, "doneOrderListView", code) != null));
                var order = ServiceOrder(code);
                Assert.Equal(3, (int)order["orderPrintStatus"]);
                // Each item's completed quantity ends equal to its ordered quantity, 2 and 1 here.
                Assert.Equal(new[] { 2, 1 }, order["orderItems"].Select(i => (int)i["completedQuantity"]));
                // Each item makes one job on its queue, and the copies become pages of that job:
                // the 2 copies of 4R give a 2-page job.
                Assert.True(WaitFor(() => Printed("Photo4R") == photo4R + 1 && Printed("Photo6R") == photo6R + 1));
                Assert.Equal(2, PdfPages("Photo4R"));
                Assert.Equal(1, PdfPages("Photo6R"));
            }
        }

        [Fact]
        public void PrintOrder_SeveralOrdersAtOnce_EveryPhotoAndTicketReachesItsPrinterWithContent()
        {
            // With ticket printing on, items that carry "ticket" as a fourth value also produce a
            // ticket.
            Config(c => c.IsPrintTicket = true);
            using (MainForm form = Start())
            {
                string[] codes =
                {
                    InsertOrder(new object[] { "4R Photo", "land1.jpg", 2, "ticket" }, new object[] { "6R Photo", "port1.jpg", 2, "ticket" }),
                    InsertOrder(new object[] { "4R Photo", "land2.jpg", 1, "ticket" }), InsertOrder(new object[] { "6R Photo", "port2.jpg", 1, "ticket" }),
                };
                Click(form, "RefreshOrderToolStripButton_Click");
                string[] queues = { "Photo4R", "Photo6R", "Ticket" };
                // Photo4R expects 2 jobs (the first order's 4R item and the second order), Photo6R
                // 2 (the first order's 6R item and the third order), and Ticket 3, one per order.
                int[] expected = { 2, 2, 3 };
                // The last job on each queue is noted so that only jobs made by this test are
                // checked for content.
                int[] printed = queues.Select(Printed).ToArray(), last = queues.Select(LastJob).ToArray();
                Select(form, "newOrderListView", codes[0]);
                // Three orders are printed by one click, which tests printing orders side by side.
                Row(form, "newOrderListView", codes[1]).Selected = Row(form, "newOrderListView", codes[2]).Selected = true;
                Click(form, "printOrderToolStripButton_Click");
                Assert.True(WaitFor(() => codes.All(c => Row(form, "doneOrderListView", c) != null)));
                // Waits until every queue has grown by exactly its expected count; a different
                // count keeps the wait false.
                Assert.True(WaitFor(() => queues.Select((q, i) => Printed(q) - printed[i]).SequenceEqual(expected)));
                // A job whose spool file another print deleted is cancelled at CUPS without content.
                Assert.Empty(queues.SelectMany((q, i) => JobsWithoutPdf(q, last[i])));
            }
        }

        [Fact]
        public void PrintOrder_ItemWithoutPrinter_GoesToErrorOrders()
        {
            Config();
            using (MainForm form = Start())
            {
                // No configured printer takes Poster, so this item has no printer to go to.
                string code = InsertOrder(new object[] { "Poster", "port1.jpg", 1 });
                Click(form, "RefreshOrderToolStripButton_Click");
                form.newOrderListViewItems[code].Selected = true;
                // The double-click handler prints the selected row, just as the print button does.
                Call(form, "newOrderListView_MouseDoubleClick", null, new MouseEventArgs(MouseButtons.Left, 2, 0, 0, 0));
                Assert.True(WaitFor(() => Row(form, "errorOrderListView", code) != null));
                // The service status for an order in the error list is 4.
                Assert.Equal(4, (int)ServiceOrder(code)["orderPrintStatus"]);
            }
        }

        [Fact]
        public void PrintOrder_ServiceSaysPrinting_AnsweredNoMovesRowToPrintingWhereRefreshAndStopTakeIt()
        {
            Config();
            using (MainForm form = Start())
            {
                string one = InsertOrder(new object[] { "4R Photo", "land1.jpg", 1 });
                string[] two = { InsertOrder(new object[] { "4R Photo", "land2.jpg", 1 }), InsertOrder(new object[] { "6R Photo", "port1.jpg", 1 }) };
                foreach (string code in two.Concat(new[] { one }))
                {
                    // All three orders get service status 2 before the refresh, so each print
                    // start finds them marked as printing.
                    Post("implementUpdate", new { mark = "SetOrderPrintStatus", orderCode = code, orderPrintStatus = 2 });
                }
                Click(form, "RefreshOrderToolStripButton_Click");
                var asked = new System.Collections.Generic.List<string>();
                // The handler records each prompt's text and answers No, and it is done after the
                // third prompt.
                OnDialog(d => { asked.Add(d.Text); d.DialogResult = DialogResult.No; return asked.Count == 3; });
                Select(form, "newOrderListView", one);
                // One order printed alone, then two printed together, must give three prompts in
                // all, one per order.
                Click(form, "printOrderToolStripButton_Click");
                Select(form, "newOrderListView", two[0]);
                Row(form, "newOrderListView", two[1]).Selected = true;
                Click(form, "printOrderToolStripButton_Click");
                Assert.Equal(new[] { "prompt", "prompt", "prompt" }, asked);
                // Answering No leaves the order's State at New.
                Assert.Equal(OrderState.New, Program.orders[one].State);
                // Once the service has the copy done, a refresh moves the order to done and sets
                // its status there.
                Post("implementUpdate", new { mark = "SetCompletedQuantity", itemCode = one + "-0", completedQuantity = 1 });
                Click(form, "RefreshOrderToolStripButton_Click");
                Assert.NotNull(Row(form, "doneOrderListView", one));
                Assert.Equal(3, (int)ServiceOrder(one)["orderPrintStatus"]);
                // After the No answer, two[1] has a row in the printing list, which stop printing
                // acts on.
                Select(form, "printingOrderListView", two[1]);
                // Stopping returns only the selected order to the new list and service status 1;
                // two[0] stays in printing.
                Click(form, "stopPrintingToolStripButton_Click");
                Assert.NotNull(Row(form, "newOrderListView", two[1]));
                Assert.Equal(1, (int)ServiceOrder(two[1])["orderPrintStatus"]);
                Assert.NotNull(Row(form, "printingOrderListView", two[0]));
            }
        }

        [Fact]
        public void Reprint_DoneOrderAnsweredYes_ResetsQuantitiesThenPrintsAgain()
        {
            Config();
            using (MainForm form = Start())
            {
                string code = InsertOrder(new object[] { "4R Photo", "land1.jpg", 2 });
                // The order is set up as half done, with 1 of 2 copies, and marked with service
                // status 3.
                Post("implementUpdate", new { mark = "SetCompletedQuantity", itemCode = code + "-0", completedQuantity = 1 });
                Post("implementUpdate", new { mark = "SetOrderPrintStatus", orderCode = code, orderPrintStatus = 3 });
                Click(form, "RefreshOrderToolStripButton_Click");
                int printed = Printed("Photo4R");
                Select(form, "newOrderListView", code);
                // Yes answers the reprint prompt, which resets the completed quantities before
                // printing again.
                OnDialog(d => { d.DialogResult = DialogResult.Yes; return true; });
                Click(form, "printOrderToolStripButton_Click");
                // The print thread waits for this thread to show its printer's state, so nothing is printed yet.
                Assert.Equal(0, (int)ServiceOrder(code)["orderItems"][0]["completedQuantity"]);
                // When the order reaches done, its one item shows both copies completed.
                Assert.True(WaitFor(() => Row(form, "doneOrderListView", code) != null));
                Assert.Equal(2, (int)ServiceOrder(code)["orderItems"][0]["completedQuantity"]);
                Assert.True(WaitFor(() => Printed("Photo4R") == printed + 1));
                // The reprint sends one job of 2 pages, not just the copy that was missing.
                Assert.Equal(2, PdfPages("Photo4R"));
            }
        }

        [Fact]
        public void AutoMode_QueuesNewOrderOnRefresh()
        {
            Config();
            using (MainForm form = Start())
            {
                // Auto mode is switched on through the options form and its OK button, as a user
                // would do.
                Click(form, "btnOptions_OnClick");
                OptionForm options = Field<OptionForm>(form, "optionForm");
                Field<CheckBox>(options, "chkAuto").Checked = true;
                Click(options, "btnOK_OnClick");
                string code = InsertOrder(new object[] { "6R Photo", "port2.jpg", 1 });
                // With auto mode on, the refresh alone queues the new order for printing; no print
                // click follows.
                Click(form, "RefreshOrderToolStripButton_Click");
                Assert.True(WaitFor(() => Row(form, "doneOrderListView", code) != null));
                Assert.Equal(3, (int)ServiceOrder(code)["orderPrintStatus"]);
            }
        }

        [Fact]
        public void Ticket_PrintsOnTicketPrinterWhenOrderStartsPrinting()
        {
            Config(c => c.IsPrintTicket = true);
            using (MainForm form = Start())
            {
                string code = InsertOrder(new object[] { "4R Photo", "land2.jpg", 1, "ticket" });
                Click(form, "RefreshOrderToolStripButton_Click");
                // The ticket count is read after the refresh and before printing, so only this
                // order's ticket counts.
                int tickets = Printed("Ticket");
                form.newOrderListViewItems[code].Selected = true;
                Call(form, "newOrderListView_MouseDoubleClick", null, new MouseEventArgs(MouseButtons.Left, 2, 0, 0, 0));
                Assert.True(WaitFor(() => Printed("Ticket") == tickets + 1));
                Assert.True(WaitFor(() => Row(form, "doneOrderListView", code) != null));
                // A ticket whose photo can't be had fails; the next ticket still starts with its header.
                string failed = InsertOrder(new object[] { "4R Photo", "missing.jpg", 1, "ticket" });
                string next = InsertOrder(new object[] { "4R Photo", "land1.jpg", 1, "ticket" });
                Click(form, "RefreshOrderToolStripButton_Click");
                // The failing order is printed first, so its failure happens before the next
                // ticket starts.
                form.newOrderListViewItems[failed].Selected = true;
                Call(form, "newOrderListView_MouseDoubleClick", null, new MouseEventArgs(MouseButtons.Left, 2, 0, 0, 0));
                form.newOrderListViewItems[next].Selected = true;
                Call(form, "newOrderListView_MouseDoubleClick", null, new MouseEventArgs(MouseButtons.Left, 2, 0, 0, 0));
                // Only one more ticket job arrives: the one whose photo is missing adds none, and
                // the next one still prints.
                Assert.True(WaitFor(() => Printed("Ticket") == tickets + 2));
                // The text of the last ticket must hold its "Summary:" header.
                Assert.Contains("Summary:", PdfText("Ticket"));
            }
        }

        /// <summary>Places photo i (of as many as the order has, in turn) in each frame of the open Keychain window.</summary>
        private static void PlaceFourPhotos(ImageScale keychain)
        {
            // listView1 holds the order's photos, one per item.
            ListView photos = Field<ListView>(keychain, "listView1");
            string[] frames = { "pictureBoxLeftUp_Click", "pictureBoxRightUp_Click", "pictureBoxLeftDown_Click", "pictureBoxRightDown_Click" };
            for (int i = 0; i < frames.Length; i++)
            {
                // Clicking a frame selects it as the target; the list click then places the
                // focused photo in that frame.
                Call(keychain, frames[i], null, EventArgs.Empty);
                // The modulo repeats photos when there are fewer than four: with one photo, index
                // i % 1 is 0, so it fills all four frames.
                photos.FocusedItem = photos.Items[i % photos.Items.Count];
                // The list is passed as sender because the handler may read the clicked list from
                // it.
                Call(keychain, "ListView1_Click", photos, EventArgs.Empty);
            }
        }

        [Fact]
        public void Keychain_ComposesFourPhotosIntoSheetThatPrintsOnItsProductsPrinter()
        {
            Config();
            using (MainForm form = Start())
            {
                // Four keychain items make one sheet of four photos.
                string code = InsertOrder(new object[] { "Keychain", "land1.jpg", 1 }, new object[] { "Keychain", "port1.jpg", 1 }, new object[] { "Keychain", "land2.jpg", 1 }, new object[] { "Keychain", "port2.jpg", 1 });
                Click(form, "RefreshOrderToolStripButton_Click");
                int printed = Printed("KeychainPrinter");
                string sheetFolder = "/tmp/PrintManager/Keychain/";
                // Sheets already in the folder from earlier runs are counted, so the check after
                // printing is by difference.
                int sheets = Directory.Exists(sheetFolder) ? Directory.GetFiles(sheetFolder, code + "_*.jpg").Length : 0;
                OnDialog(d =>
                {
                    ImageScale keychain = (ImageScale)d;
                    Assert.Equal(4, Field<ListView>(keychain, "listView1").Items.Count);
                    // Printing before any photo is placed must add nothing to keyChainProductList.
                    Click(keychain, "PrintButton_Click");
                    Assert.Empty(Program.keyChainProductList);
                    PlaceFourPhotos(keychain);
                    // The lower right frame's scale is read before enlarging so the growth can be
                    // checked.
                    float scale = Field<float>(keychain, "mRightDown_nScale");
                    Click(keychain, "EnlargeButton_Click");
                    Assert.True(Field<float>(keychain, "mRightDown_nScale") > scale);
                    // The bitmap object is kept, so after turning, the same object must have its
                    // width and height swapped.
                    System.Drawing.Bitmap photo = Field<System.Drawing.Bitmap>(keychain, "mRightDown_bmp");
                    var size = photo.Size;
                    // The frame has drawn the photo before it is turned.
                    Field<PictureBox>(keychain, "pictureBoxRightDown").Refresh();
                    Click(keychain, "turnRightButton_Click");
                    Assert.Equal(new System.Drawing.Size(size.Height, size.Width), photo.Size);
                    var offset = Field<System.Drawing.Point>(keychain, "mRightDown_ptCanvas");
                    Click(keychain, "RightButton_Click");
                    // The right button moves the lower right photo's canvas offset by 1 pixel on
                    // x.
                    Assert.Equal(offset + new System.Drawing.Size(1, 0), Field<System.Drawing.Point>(keychain, "mRightDown_ptCanvas"));
                    int frameHeight = Field<PictureBox>(keychain, "pictureBoxLeftUp").Height;
                    // Choosing 4R must make the frames shorter, and the photos are placed again in
                    // the resized frames.
                    Field<ComboBox>(keychain, "sizeComboBox").Text = "4R";
                    Assert.True(Field<PictureBox>(keychain, "pictureBoxLeftUp").Height < frameHeight);
                    PlaceFourPhotos(keychain);
                    // With 2 copies, the one sheet printed becomes a single keyChainProductList
                    // entry whose Copies is 2.
                    Field<NumericUpDown>(keychain, "PrintCopy").Value = 2;
                    Field<CheckBox>(keychain, "addTemplateCheckBox").Checked = true;
                    Field<CheckBox>(keychain, "previewCheckBox").Checked = true;
                    Click(keychain, "PrintButton_Click");
                    Assert.Equal(2, Program.keyChainProductList.Single().Copies);
                    keychain.Close();
                    return true;
                });
                form.newOrderListViewItems[code].Selected = true;
                Call(form, "newOrderListView_MouseDoubleClick", null, new MouseEventArgs(MouseButtons.Left, 2, 0, 0, 0));
                Assert.True(WaitFor(() => Row(form, "doneOrderListView", code) != null));
                // Exactly one new sheet file named with the order code and an underscore must
                // appear.
                Assert.Equal(sheets + 1, Directory.GetFiles(sheetFolder, code + "_*.jpg").Length);
                // Each of the four items ends with 1 completed copy.
                Assert.Equal(new[] { 1, 1, 1, 1 }, ServiceOrder(code)["orderItems"].Select(i => (int)i["completedQuantity"]));
                Assert.True(WaitFor(() => Printed("KeychainPrinter") == printed + 1));
            }
        }

        /// <summary>Prints one sheet of each keychain order whose window opens, once, and closes the window; true when all the orders had theirs.</summary>
        private static Func<Form, bool> PrintSheetOf(params string[] orderIDs)
        {
            // The list is captured by the returned handler and kept across its calls, so it
            // remembers which orders already printed.
            var printed = new System.Collections.Generic.List<string>();
            return d =>
            {
                ImageScale keychain = (ImageScale)d;
                // The window's orderID field tells which order opened it.
                string orderID = Field<string>(keychain, "orderID");
                // A window of an order that already printed a sheet is left alone.
                if (!printed.Contains(orderID))
                {
                    printed.Add(orderID);
                    PlaceFourPhotos(keychain);
                    Click(keychain, "PrintButton_Click");
                    keychain.Close();
                }
                // The handler only reports done once every given order has printed a sheet, so the
                // test keeps answering windows until both are through.
                return orderIDs.All(printed.Contains);
            };
        }

        [Fact]
        public void Keychain_AutoModeAtStart_OpensTheWindowForTheWaitingOrder()
        {
            // A deal platform of its own, so that auto mode queues this order alone at start.
            string platform = "P" + Guid.NewGuid().ToString("N").Substring(0, 8);
            // Auto mode on at start queues waiting orders of the configured deal platform without
            // a click.
            Config(c => { c.IsAutoMode = true; c.DealPlatformName = platform; });
            // The order is inserted before Start so that the startup load finds it.
            string code = InsertOrderOn(platform, new object[] { "Keychain", "land1.jpg", 1 });
            // The handler is set before Start because the keychain window opens during startup.
            OnDialog(PrintSheetOf(code));
            using (MainForm form = Start())
            {
                Assert.True(WaitFor(() => Row(form, "doneOrderListView", code) != null));
                Assert.Equal(3, (int)ServiceOrder(code)["orderPrintStatus"]);
            }
        }

        [Fact]
        public void Keychain_TwoOrdersQueuedTogether_OpenTheWindowInTurnAndBothPrint()
        {
            Config();
            using (MainForm form = Start())
            {
                string[] codes = { InsertOrder(new object[] { "Keychain", "land1.jpg", 1 }), InsertOrder(new object[] { "Keychain", "port1.jpg", 1 }) };
                Click(form, "RefreshOrderToolStripButton_Click");
                // The handler is set after the refresh, since the refresh here opens no keychain
                // window.
                OnDialog(PrintSheetOf(codes));
                Select(form, "newOrderListView", codes[0]);
                Row(form, "newOrderListView", codes[1]).Selected = true;
                Click(form, "printOrderToolStripButton_Click");
                Assert.True(WaitFor(() => codes.All(c => Row(form, "doneOrderListView", c) != null)));
                Assert.Equal(new[] { 3, 3 }, codes.Select(c => (int)ServiceOrder(c)["orderPrintStatus"]));
            }
        }

        [Fact]
        public void StopPrinting_SendsNoFurtherItemsAndReturnsOrderToNew()
        {
            Config();
            using (MainForm form = Start())
            {
                // The keychain item comes first, so its window is open while printing of this
                // order is under way.
                string code = InsertOrder(new object[] { "Keychain", "land1.jpg", 1 }, new object[] { "4R Photo", "land2.jpg", 1 });
                Click(form, "RefreshOrderToolStripButton_Click");
                int printed = Printed("Photo4R");
                // While the keychain window is open, the handler stops the order and then closes
                // the window, so the 4R item should never be sent.
                OnDialog(d =>
                {
                    Select(form, "printingOrderListView", code);
                    Click(form, "stopPrintingToolStripButton_Click");
                    d.Close();
                    return true;
                });
                form.newOrderListViewItems[code].Selected = true;
                Call(form, "newOrderListView_MouseDoubleClick", null, new MouseEventArgs(MouseButtons.Left, 2, 0, 0, 0));
                Assert.True(WaitFor(() => Row(form, "newOrderListView", code) != null));
                // The whole 3-unit wait must pass without a 4R job or any completed copy at the
                // service.
                Assert.False(WaitFor(() => Printed("Photo4R") > printed || ServiceOrder(code)["orderItems"].Any(i => (int)i["completedQuantity"] > 0), 3));
                // Stopped orders go back to service status 1.
                Assert.Equal(1, (int)ServiceOrder(code)["orderPrintStatus"]);
            }
        }

        [Fact]
        public void Delete_AfterConfirmation_DeletesOrderAtServiceAndItsRow()
        {
            Config();
            using (MainForm form = Start())
            {
                string code = InsertOrder(new object[] { "4R Photo", "land1.jpg", 1 });
                string kept = InsertOrder(new object[] { "4R Photo", "land2.jpg", 1 });
                Click(form, "RefreshOrderToolStripButton_Click");
                Select(form, "newOrderListView", code);
                // Yes confirms the delete prompt.
                OnDialog(d => { d.DialogResult = DialogResult.Yes; return true; });
                Click(form, "deleteOrderToolStripButton_Click");
                // A confirmed delete removes the order at the service, its row and its entry in
                // Program.orders.
                Assert.Null(ServiceOrder(code));
                Assert.Null(Row(form, "newOrderListView", code));
                Assert.False(Program.orders.ContainsKey(code));
                // An order that the service does not delete stays listed.
                var apiPath = typeof(Program).GetField("apiPath", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Static);
                // Nothing listens on port 1, so the delete request to the service fails.
                apiPath.SetValue(null, "http://127.0.0.1:1");
                Select(form, "newOrderListView", kept);
                OnDialog(d => { d.DialogResult = DialogResult.Yes; return true; });
                Click(form, "deleteOrderToolStripButton_Click");
                // The service address is restored before the assert so that later calls in this
                // test and others reach the service.
                apiPath.SetValue(null, Api);
                Assert.NotNull(Row(form, "newOrderListView", kept));
            }
        }

        [Fact]
        public void Reset_DoneOrderGoesBackToNewWithQuantitiesZero()
        {
            Config();
            using (MainForm form = Start())
            {
                string code = InsertOrder(new object[] { "4R Photo", "land1.jpg", 2 });
                // Both copies are done, so the refresh puts the order in the done list, where
                // reset can act on it.
                Post("implementUpdate", new { mark = "SetCompletedQuantity", itemCode = code + "-0", completedQuantity = 2 });
                Click(form, "RefreshOrderToolStripButton_Click");
                Select(form, "doneOrderListView", code);
                Click(form, "resetOrderToolStripButton_Click");
                // Reset puts the order back in the new list with its count back to "0/2".
                Assert.Equal("0/2", Row(form, "newOrderListView", code).SubItems[2].Text);
                Assert.Equal(0, (int)ServiceOrder(code)["orderItems"][0]["completedQuantity"]);
                Assert.Equal(1, (int)ServiceOrder(code)["orderPrintStatus"]);
            }
        }

        [Fact]
        public void SearchAndSort_FilterAndOrderTheLists()
        {
            Config();
            using (MainForm form = Start())
            {
                string code = InsertOrder(new object[] { "4R Photo", "land1.jpg", 1 });
                Click(form, "RefreshOrderToolStripButton_Click");
                ListView newList = Field<ListView>(form, "newOrderListView");
                // Searching by the order's flow number must keep its row and filter out the
                // others, such as O1004.
                Field<ToolStripTextBox>(form, "newSearchToolStripTextBox").Text = (string)ServiceOrder(code)["flowNo"];
                Assert.NotNull(Row(form, "newOrderListView", code));
                Assert.Null(Row(form, "newOrderListView", "O1004"));
                Field<ToolStripTextBox>(form, "newSearchToolStripTextBox").Text = "";
                // One click on the first column sorts rows by number, highest first, and marks the
                // header with "˅".
                Call(form, "newOrderListView_ColumnClick", newList, new ColumnClickEventArgs(0));
                var flows = newList.Items.Cast<ListViewItem>().Select(i => i.Text).ToList();
                // The flow numbers must already be in descending numeric order, so sorting them
                // again changes nothing.
                Assert.Equal(flows.OrderByDescending(int.Parse), flows);
                Assert.Equal("No ˅", newList.Columns[0].Text);
                ListView doneList = Field<ListView>(form, "doneOrderListView");
                // The done search matches on order code, so only O1003 stays.
                Field<ToolStripTextBox>(form, "doneSearchToolStripTextBox").Text = "O1003";
                Assert.Equal(new[] { "O1003" }, doneList.Items.Cast<ListViewItem>().Select(i => i.SubItems[1].Text));
            }
        }

        [Fact]
        public void Download_FetchesEachPhotoIntoOrderAndProductFolders_AndCountsFailures()
        {
            string folder = "/tmp/PrintManager/TestDownload";
            // The folder is emptied first so that file existence checks and file counts see only
            // this test's files.
            if (Directory.Exists(folder)) Directory.Delete(folder, true);
            Config(c => c.DownloadDirectory = folder);
            using (MainForm form = Start())
            {
                string first = InsertOrder(new object[] { "4R Photo", "land1.jpg", 1 }, new object[] { "6R Photo", "port1.jpg", 1 });
                string second = InsertOrder(new object[] { "4R Photo", "missing.jpg", 1 });
                Click(form, "RefreshOrderToolStripButton_Click");
                form.newOrderListViewItems[first].Selected = true;
                form.newOrderListViewItems[second].Selected = true;
                string errors = null;
                OnDialog(d =>
                {
                    // The handler returns false until progress reads "100%", so it keeps being
                    // asked until the download ends.
                    if (Field<Label>(d, "progressNumberLabel").Text != "100%") return false;
                    errors = Field<Label>(d, "downloadErrorCountLabel").Text;
                    d.Close();
                    return true;
                });
                Click(form, "downlaodButton_Click");
                // Only the missing photo fails, so the error count is "1".
                Assert.Equal("1", errors);
                // Each photo goes to a folder for its order, then a folder for its product, under
                // the name code-index.jpg.
                Assert.True(File.Exists(folder + "/Caltalix_" + first + "/4R Photo/" + first + "-0.jpg"));
                Assert.True(File.Exists(folder + "/Caltalix_" + first + "/6R Photo/" + first + "-1.jpg"));
                Assert.False(File.Exists(folder + "/Caltalix_" + second + "/4R Photo/" + second + "-0.jpg"));

                // Close during a download stops it before the next photo.
                string large = InsertOrder(Enumerable.Range(0, 30).Select(i => new object[] { "4R Photo", "shop_land.jpg", 1 }).ToArray());
                Click(form, "RefreshOrderToolStripButton_Click");
                Select(form, "newOrderListView", large);
                System.ComponentModel.BackgroundWorker worker = null;
                OnDialog(d =>
                {
                    worker = Field<System.ComponentModel.BackgroundWorker>(d, "downloadImageBackgroundWorker");
                    // Closing the dialog must stop the worker before the next photo.
                    Click(d, "btnClose_OnClick");
                    return true;
                });
                Click(form, "downlaodButton_Click");
                Assert.True(WaitFor(() => !worker.IsBusy));
                // Fewer than 30 files show that the download stopped early.
                Assert.True(Directory.GetFiles(folder + "/Caltalix_" + large + "/4R Photo").Length < 30);

                // The stubs folder is put first on PATH, so the command that opens the folder runs
                // the stub, which writes explorer.log.
                Environment.SetEnvironmentVariable("PATH", Path.Combine(Top, "stubs") + ":" + Environment.GetEnvironmentVariable("PATH"));
                string explorerLog = "/tmp/PrintManager/explorer.log";
                // The old log is deleted so only this click's output is read.
                File.Delete(explorerLog);
                Click(form, "openDownloadFolderButton_Click");
                // The stub must log exactly the download folder followed by a newline.
                Assert.True(WaitFor(() => File.Exists(explorerLog) && File.ReadAllText(explorerLog) == folder + "\n", 10));
            }
        }

        [Fact]
        public void Options_OkSavesChangedSettingsToConfig_CancelDropsThem()
        {
            // The deal platform name starts empty, so the saved "onSite" below can only come from
            // the radio button.
            Config(c => c.DealPlatformName = "");
            using (MainForm form = Start())
            {
                Click(form, "btnOptions_OnClick");
                OptionForm options = Field<OptionForm>(form, "optionForm");
                Field<CheckBox>(options, "chkAuto").Checked = true;
                // Cancel must drop the auto mode change.
                Click(options, "btnCancel_OnClick");
                // The same optionForm instance is reused, so its fields are read on each
                // reopening.
                Click(form, "btnOptions_OnClick");
                Field<TextBox>(options, "TicketPrinterNameTextBox").Text = "Photo4R";
                Field<TextBox>(options, "downloadImagePathTextBox").Text = "/tmp/PrintManager/Elsewhere";
                Field<RadioButton>(options, "onSiteRadioButton").Checked = true;
                Click(options, "btnOK_OnClick");
                // config.xml is read again from disk to see what OK actually wrote.
                var saved = new Configuration("config.xml");
                Assert.Equal("Photo4R", saved.TicketPrinterName);
                Assert.Equal("/tmp/PrintManager/Elsewhere", saved.DownloadDirectory);
                // Auto mode stays false, because its change was cancelled before OK.
                Assert.False(saved.IsAutoMode);
                // The on-site radio button saves the platform name "onSite".
                Assert.Equal("onSite", saved.DealPlatformName);
                Click(form, "btnOptions_OnClick");
                Field<TextBox>(options, "TicketPrinterNameTextBox").Text = "Ticket";
                Click(options, "btnCancel_OnClick");
                // Cancel after changing the ticket printer leaves the saved value at "Photo4R".
                Assert.Equal("Photo4R", new Configuration("config.xml").TicketPrinterName);
            }
        }

        [Fact]
        public void ManageGenericPrinters_OkSavesListAndRebuildsPanel()
        {
            Config();
            using (MainForm form = Start())
            {
                OnDialog(d =>
                {
                    // The Ticket device is added as a Poster printer in portrait orientation.
                    Field<ComboBox>(d, "deviceComboBox").SelectedItem = "Ticket";
                    Field<ComboBox>(d, "productTypeComboBox").SelectedItem = "Poster";
                    Field<ComboBox>(d, "orientationComboBox").SelectedItem = CGenericPrinter.EOrientation.Portrait;
                    Call(d, "AddPrinter");
                    // After the add the list reads Photo4R, Photo6R, KeychainPrinter, Ticket, so
                    // index 2 removes KeychainPrinter and Ticket becomes third.
                    Field<ListView>(d, "printerListView").Items[2].Selected = true;
                    Call(d, "RemovePrinter");
                    // OK is found by its text, since the dialog's OK button has no field of its
                    // own here.
                    d.Controls.OfType<Button>().Single(b => b.Text == "OK").PerformClick();
                    return true;
                });
                Click(form, "btnSetPrinterLabel_OnClick");
                var printers = new Configuration("config.xml").GenericPrinterList;
                // The saved list and the rebuilt printer panel both read Photo4R, Photo6R, Ticket.
                Assert.Equal(new[] { "Photo4R", "Photo6R", "Ticket" }, printers.Select(p => p.DeviceName));
                Assert.Equal(CGenericPrinter.EOrientation.Portrait, printers[2].Orientation);
                Assert.Equal("Poster", printers[2].ProductType);
                Assert.Equal(new[] { "Photo4R", "Photo6R", "Ticket" }, Field<FlowLayoutPanel>(form, "flpPrinters").Controls.Cast<ucPrinterDetail>().Select(p => p.PrinterName));
            }
        }

        [Fact]
        public void ViewLog_ShowsLogAndEmptyingItWithOkClearsTheFile()
        {
            Config();
            using (MainForm form = Start())
            {
                string file = Path.Combine(Application.StartupPath, "log.txt");
                // The log file gets known text before the log dialog opens and reads it.
                File.WriteAllText(file, "an earlier error\n");
                string shown = null;
                OnDialog(d =>
                {
                    ErrorLogForm log = (ErrorLogForm)d;
                    shown = log.errorLogTextBox.Text;
                    // The text is emptied and OK is set as the result; the form then writes the
                    // empty text to the file.
                    log.errorLogTextBox.Text = "";
                    log.DialogResult = DialogResult.OK;
                    return true;
                });
                Click(form, "btnViewLog_OnClick");
                Assert.Equal("an earlier error\n", shown);
                // The log file is left empty after OK.
                Assert.Equal("", File.ReadAllText(file));
            }
        }

        [Fact]
        public void About_ShowsVersionAndTitleBarLogo()
        {
            Config();
            using (MainForm form = Start())
            {
                frmAbout about = null;
                // The handler keeps the About form so its labels can be checked after it closes.
                OnDialog(d => { about = (frmAbout)d; Click(d, "btnClose_OnClick"); return true; });
                Click(form, "tbarTitleBar_LogoClicked");
                Assert.Equal("1.0.0", about.lblProductVersion.Text);
                // The About picture has the size of the title bar's component image.
                Assert.Equal(Field<AirComponent.ucTitleBar>(form, "tbarTitleBar").Component.Size, about.picComponent.Image.Size);
            }
        }
    }
}
