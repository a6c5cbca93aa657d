/*
 * Checks the bill inquiry form against the platform. A payment made through ScanTests.Pay must
 * show up in the grid and in the tab-separated export, and a query with a refused token must
 * surface the platform's message box. Both tests run their forms through Ui.Run, which answers
 * each modal box and records it.
 */
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace onepay.Tests
{
    public class InquiriesTests
    {
        [Fact]
        public void The_bills_are_listed_newest_first_and_exported_with_a_header_row()
        {
            // The file is created off the UI thread so that it can be read back once Ui.Run has
            // joined that thread.
            string file = Path.GetTempFileName();
            Ui.Run(() =>
            {
                string token = Ui.CashierToken();
                ScanTests.Pay(new Scan(token, "66.6", "1001"), Ui.NewCode());
                Inquiries inquiries = new Inquiries(token, "1001");
                Ui.Call(inquiries, "Inquiries_Load", null, null);
                DataGridView grid = Ui.Get<DataGridView>(inquiries, "dataGridView1");
                // Row 0 must be this payment, because the grid is expected newest first and the
                // bill just paid comes ahead of those from earlier tests.
                Assert.Equal("66.6", grid.Rows[0].Cells["totalamount"].Value);
                Assert.Equal("1", grid.Rows[0].Cells["paysuccess"].Value);
                Ui.Call(inquiries, "ExportExcel", file);
                inquiries.Dispose();
            });
            string[] lines = File.ReadAllLines(file);
            // The header row must be first, followed by one tab-separated row per bill.
            Assert.StartsWith("id\tguid\tbctype\tchanneltype\ttotalamount\tpaysuccess", lines[0]);
            Assert.Contains("\tWX\t66.6\t1\t0\t0\t欢迎光临\t", lines[1]);
            Assert.All(lines.Skip(1), line => Assert.Contains("收银员一", line));
        }

        [Fact]
        public void A_refused_query_gives_the_platform_message()
        {
            var shown = Ui.Run(() =>
            {
                // An unknown token makes the platform refuse the query, and the resulting message
                // box is what Ui.Run records.
                Inquiries inquiries = new Inquiries("expired", "1001");
                Ui.Call(inquiries, "Inquiries_Load", null, null);
                inquiries.Dispose();
            });
            Assert.Equal(new[] { "请重新登录" }, shown);
        }
    }
}
