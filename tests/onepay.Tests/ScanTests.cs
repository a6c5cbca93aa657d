/*
 * Exercises the Scan payment dialog against the platform. A scanned code that is polled to paid
 * fills the receipt panel, raises SendEvent and closes the dialog. Printing must draw that panel
 * from the page origin, and the cancel button stops polling. Empty, malformed, reused and refused
 * codes must each give their message and leave the code box ready. Pay is the shared driver, and
 * the inquiry and Swept tests also use it to make real payments.
 */
using System;
using System.Collections;
using System.Drawing;
using System.Drawing.Printing;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace onepay.Tests
{
    public class ScanTests
    {
        /// <summary>
        /// Scans the code and presses Enter, then lets the 1 s timer tick while it runs, five times
        /// at the most.
        /// </summary>
        public static Scan Pay(Scan scan, string code)
        {
            // An empty handler is attached so that SendEvent has at least one subscriber, whatever
            // the caller adds.
            scan.SendEvent += s => { };
            Ui.Get<TextBox>(scan, "Getcode").Text = code;
            Ui.Call(scan, "Getcode_KeyPress", null, new KeyPressEventArgs('\r'));
            // Each call acts as one tick. The loop stops as soon as Scan disables Timer1, so a
            // finished or refused payment gets no further ticks, and a payment still polling after
            // five ticks is returned as it is.
            for (int i = 0; i < 5 && Ui.Get<Timer>(scan, "Timer1").Enabled; i++)
            {
                Ui.Call(scan, "Timer1_Tick", null, null);
            }
            return scan;
        }

        private static string Text(Scan scan, string label)
        {
            return Ui.Get<Label>(scan, label).Text;
        }

        [Fact]
        public void A_payment_is_polled_to_paid_fills_the_receipt_raises_SendEvent_and_closes()
        {
            string sent = null;
            Image qrcode = null;
            Ui.Run(() =>
            {
                Scan scan = new Scan(Ui.CashierToken(), "12.5", "1001");
                // Raised before the dialog closes, while the receipt is still whole.
                scan.SendEvent += s =>
                {
                    sent = s;
                    qrcode = Ui.Get<PictureBox>(scan, "pictureQc").Image;
                };
                Pay(scan, Ui.NewCode());
                // A paid order must dispose the dialog, but its label fields can still be read
                // through reflection afterwards.
                Assert.True(scan.IsDisposed);
                Assert.Equal("支付方式：微信支付", Text(scan, "print_type"));
                Assert.Equal("代金券抵扣：0元", Text(scan, "print_djq"));
                Assert.Equal("收款：12.5元", Text(scan, "print_total"));
                Assert.Equal("示例便利店", Text(scan, "print_unitname"));
                Assert.Equal("欢迎光临", Text(scan, "print_busr"));
                // print_three must show the third stored query parameter, whatever value the
                // platform returned.
                Assert.Equal(Ui.Get<ArrayList>(scan, "queryParaList")[2], Text(scan, "print_three"));
                // The pay time is the local time of payment, so it is only checked to fall within
                // the last minute.
                Assert.True(DateTime.Now - DateTime.Parse(Text(scan, "print_pytime")) < TimeSpan.FromMinutes(1));
                Assert.Equal("微信", Scan.printtype);
            });
            // On this path SendEvent is expected to pass an empty string.
            Assert.Equal("", sent);
            Assert.Equal(145, qrcode.Width);
        }

        [Fact]
        public void The_printed_page_is_the_receipt_panel_at_the_origin()
        {
            Ui.Run(() =>
            {
                // An empty token is enough, because printing does not go through the platform.
                Scan scan = new Scan("", "3", "1001");
                Size panel = Ui.Get<Panel>(scan, "Panel_note").Size;
                // The page is ten pixels larger than the panel in each direction so that the test
                // can see where drawing stops.
                using (Bitmap page = new Bitmap(panel.Width + 10, panel.Height + 10))
                using (Graphics g = Graphics.FromImage(page))
                {
                    Rectangle area = new Rectangle(Point.Empty, page.Size);
                    Ui.Call(scan, "PrintDocument1_PrintPage", null, new PrintPageEventArgs(g, area, area, new PageSettings()));
                    // The panel's bottom-right pixel must be opaque white, which shows the panel
                    // is drawn at (0,0) at full size; a pixel five past it stays fully
                    // transparent, so nothing is drawn beyond it.
                    Assert.Equal(Color.White.ToArgb(), page.GetPixel(panel.Width - 1, panel.Height - 1).ToArgb());
                    Assert.Equal(0, page.GetPixel(panel.Width + 5, panel.Height + 5).A);
                }
                scan.Dispose();
            });
        }

        [Fact]
        public void Rescan_stops_the_polling_hides_the_dialog_and_gives_the_cashier_window_back()
        {
            bool polling = true;
            var shown = Ui.Run(() =>
            {
                Swept swept = new Swept(Ui.CashierToken(), "67");
                swept.Show();
                Ui.Get<TextBox>(swept, "inputTextBox").Text = "3";
                // With OnScan set, Ui.Run hands the modal Scan to this code instead of answering
                // it, so the scan, the cancel and the timer check all happen while Swept waits on
                // the dialog.
                Ui.OnScan = scan =>
                {
                    Ui.Get<TextBox>(scan, "Getcode").Text = Ui.NewCode();
                    Ui.Call(scan, "Getcode_KeyPress", null, new KeyPressEventArgs('\r'));
                    Ui.Call(scan, "Btn_cancel_Click", null, null);
                    polling = Ui.Get<Timer>(scan, "Timer1").Enabled;
                };
                // keyenter opens Scan for the amount 3, and this call returns only after the
                // cancel has let the dialog go.
                Ui.Call(swept, "keyenter_Click", null, null);
                // Swept must be enabled again once the dialog is gone.
                Assert.True(swept.Enabled);
                swept.Dispose();
            });
            Assert.Empty(shown);
            Assert.False(polling);
        }

        [Fact]
        public void An_empty_a_wrong_or_a_reused_code_gives_its_message_and_leaves_the_box_ready()
        {
            var shown = Ui.Run(() =>
            {
                string token = Ui.CashierToken();
                string code = Ui.NewCode();
                // This first payment spends the code, so reusing it in the loop below must be
                // refused.
                Pay(new Scan(token, "3", "1001"), code);
                // The three inputs are in order: empty input, a code too short to be a payment
                // code, and the spent code. Each expects its own message, matched by position in
                // the assertion at the end.
                foreach (string scanned in new[] { "", "12345", code })
                {
                    Scan scan = Pay(new Scan(token, "3", "1001"), scanned);
                    TextBox box = Ui.Get<TextBox>(scan, "Getcode");
                    Assert.True(box.Enabled);
                    Assert.Equal("", box.Text);
                    Assert.False(scan.IsDisposed);
                    scan.Dispose();
                }
                // A payment the platform refuses, here for want of a login.
                Scan refused = Pay(new Scan("", "3", "1001"), Ui.NewCode());
                Assert.True(Ui.Get<TextBox>(refused, "Getcode").Enabled);
                refused.Dispose();
            });
            // The last message comes from the platform refusing the payment made without a login.
            Assert.Equal(new[] { "请扫码二维码或者输入付款码", "请扫码正确二维码或者输入正确付款码", "付款失败或已取消付款,请重新扫码", "请重新登录" }, shown);
        }
    }
}
