using Print.Manager.UI;
using System.Linq;
using System.Windows.Forms;
using Xunit;
using static Print.Manager.Tests.Env;

namespace Print.Manager.Tests
{
    public class ProgramTests
    {
        [Fact]
        public void Start_OpensOrdersTabWithPrintersPanelAndListFont()
        {
            Config(c => c.FontSize = 14);
            using (MainForm form = Start())
            {
                Assert.Same(Field<TabPage>(form, "OrdersTabPage"), Field<TabControl>(form, "rightTabControl").SelectedTab);
                Assert.Equal(14f, Field<ListView>(form, "newOrderListView").Font.Size);
                var panels = Field<FlowLayoutPanel>(form, "flpPrinters").Controls.Cast<ucPrinterDetail>().ToList();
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
                ListViewItem partly = Row(form, "newOrderListView", "O1004");
                Assert.Equal(new[] { "4", "", "1/3" }, partly.SubItems.Cast<ListViewItem.ListViewSubItem>().Take(3).Select(s => s.Text));
                Assert.Equal("4R Photo", partly.SubItems[4].Text);
                Assert.NotNull(Row(form, "doneOrderListView", "O1003"));
                Assert.Null(Row(form, "newOrderListView", "O2001"));
                Assert.Contains(form.ProductType, p => p.Name == "Keychain" && p.PrintSize == "A4");
            }
        }

        [Fact]
        public void Refresh_AddsNewServiceOrderAndMovesOrderFinishedAtServiceToDone()
        {
            Config();
            using (MainForm form = Start())
            {
                string code = InsertOrder(new object[] { "4R Photo", "land1.jpg", 2 });
                Click(form, "RefreshOrderToolStripButton_Click");
                Assert.Equal("0/2", Row(form, "newOrderListView", code).SubItems[2].Text);
                Post("implementUpdate", new { mark = "SetCompletedQuantity", itemCode = code + "-0", completedQuantity = 2 });
                Click(form, "RefreshOrderToolStripButton_Click");
                Assert.Null(Row(form, "newOrderListView", code));
                Assert.NotNull(Row(form, "doneOrderListView", code));
                Assert.Equal(3, (int)ServiceOrder(code)["orderPrintStatus"]);
            }
        }

        [Fact]
        public void PrintOrder_PrintsEachItemOnItsProductsPrinterThenDone()
        {
            Config();
            using (MainForm form = Start())
            {
                string code = InsertOrder(new object[] { "4R Photo", "land1.jpg", 2 }, new object[] { "6R Photo", "port1.jpg", 1 });
                Click(form, "RefreshOrderToolStripButton_Click");
                int photo4R = Printed("Photo4R"), photo6R = Printed("Photo6R");
                Select(form, "newOrderListView", code);
                Click(form, "printOrderToolStripButton_Click");
                Assert.NotNull(Row(form, "printingOrderListView", code));
                Assert.True(WaitFor(() => Row(form, "doneOrderListView", code) != null));
                var order = ServiceOrder(code);
                Assert.Equal(3, (int)order["orderPrintStatus"]);
                Assert.Equal(new[] { 2, 1 }, order["orderItems"].Select(i => (int)i["completedQuantity"]));
                Assert.True(WaitFor(() => Printed("Photo4R") == photo4R + 1 && Printed("Photo6R") == photo6R + 1));
            }
        }
    }
}
