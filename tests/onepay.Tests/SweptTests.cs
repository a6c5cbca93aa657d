/*
 * Tests the cashier window Swept: its on-screen keypad and typed-key filter, collecting an amount
 * through a Scan dialog, the notice played for a payment, relogin, exit with its confirmation, and
 * hiding to the tray. Press clicks keypad buttons through their handlers and returns the input box
 * text, which is what each keypad assertion compares. Dialogs and message boxes are answered by
 * Ui.Run, and the list it returns gives their order.
 */
using System;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using Xunit;

namespace onepay.Tests
{
    public class SweptTests
    {
        /// <summary>
        /// Each key name is the prefix of a handler, so "key5" calls key5_Click directly without
        /// needing focus or a visible form.
        /// </summary>
        private static string Press(Swept swept, params string[] keys)
        {
            foreach (string key in keys)
            {
                Ui.Call(swept, key + "_Click", null, null);
            }
            return Ui.Get<TextBox>(swept, "inputTextBox").Text;
        }

        [Fact]
        public void Keypad_drops_a_leading_zero_takes_one_point_deletes_and_filters_typed_keys()
        {
            Ui.Run(() =>
            {
                Swept swept = new Swept("", "67");
                // A point pressed on an empty box is expected to give "0.".
                Assert.Equal("0.", Press(swept, "keyp"));
                Assert.Equal("0.5", Press(swept, "key5"));
                // Two deletes take "0.5" to "0." and then to "0", so a lone zero is left rather
                // than an empty box.
                Assert.Equal("0", Press(swept, "keydel", "keydel"));
                // Typing 7 on a lone 0 replaces it, giving "7" and not "07".
                Assert.Equal("7", Press(swept, "key7"));
                // The second point is ignored because the box already holds one.
                Assert.Equal("79.", Press(swept, "key9", "keyp", "keyp"));
                // Three deletes empty "79.", and the fourth finds nothing to remove.
                Assert.Equal("", Press(swept, "keydel", "keydel", "keydel", "keydel"));

                TextBox box = Ui.Get<TextBox>(swept, "inputTextBox");
                Func<char, bool> typed = c =>
                {
                    KeyPressEventArgs e = new KeyPressEventArgs(c);
                    // OnKeyPress is protected, so it is invoked through reflection to run the
                    // box's KeyPress handlers; a key counts as accepted when no handler marks it
                    // handled.
                    typeof(Control).GetMethod("OnKeyPress", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).Invoke(box, new object[] { e });
                    return !e.Handled;
                };
                // Digit, point and backspace must pass, while a letter and a minus sign are
                // blocked.
                Assert.Equal(new[] { true, true, true, false, false }, "3.\ba-".Select(typed));
                swept.Dispose();
            });
        }

        [Fact]
        public void Collect_refuses_an_empty_amount_and_opens_Scan_for_the_amount()
        {
            var shown = Ui.Run(() =>
            {
                Swept swept = new Swept("token", "67");
                // Collect on an empty box must give the empty-amount message and open no dialog.
                Ui.Call(swept, "keyenter_Click", null, null);
                Press(swept, "key1", "key2", "keyp", "key5");
                // Enter on the window acts as collect. Ui.Run records the modal Scan as "Scan",
                // and the amount is read from the static Scan.totalamount.
                Ui.Call(swept, "Swept_KeyPress", null, new KeyPressEventArgs('\r'));
                swept.Dispose();
            });
            Assert.Equal(new[] { "收款金额不能为空", "Scan" }, shown);
            Assert.Equal("12.5", Scan.totalamount);
        }

        [Fact]
        public void A_payment_notice_is_spoken_into_music_played_and_marked()
        {
            Ui.Run(() =>
            {
                // Notices of orders paid in an earlier second stay out of this window's poll.
                System.Threading.Thread.Sleep(1100);
                string token = Ui.CashierToken();
                Swept swept = new Swept(token, "67");
                Ui.Call(swept, "Swept_Load", null, null);
                // The payment uses this window's cashier id so that its notice can be found by
                // this window.
                ScanTests.Pay(new Scan(token, "8.8", swept.cashierid), Ui.NewCode());

                AxWMPLib.AxWindowsMediaPlayer player = Ui.Get<AxWMPLib.AxWindowsMediaPlayer>(swept, "axWindowsMediaPlayer1");
                // getcast is called by hand twice. The first call must play a file holding the
                // notice text, and the second must leave the player unchanged.
                Ui.Call(swept, "getcast");
                string played = player.URL;
                // The file must be under the music folder beside the program, which Ui creates
                // before the platform starts.
                Assert.StartsWith(AppDomain.CurrentDomain.SetupInformation.ApplicationBase + "music\\", played);
                // The played file, read back as UTF-8 through the relative music path, must hold
                // the notice text for 8.8.
                Assert.Equal("收款8.8元", File.ReadAllText("music/" + played.Substring(played.LastIndexOf('\\') + 1), Encoding.UTF8));
                Ui.Call(swept, "getcast");
                // The very same string must remain in URL, so a second call that set the path
                // again would fail this check.
                Assert.Same(played, player.URL);
                swept.Dispose();
            });
        }

        [Fact]
        public void Relogin_shows_the_login_window_and_closes_the_cashier_window()
        {
            Login login = null;
            Swept swept = null;
            var shown = Ui.Run(() =>
            {
                swept = new Swept(Ui.CashierToken(), "67");
                swept.Show();
                // Relogin asks for confirmation first, and Ui.Run answers that box with OK.
                Ui.Call(swept, "relogin_Item_Click", null, null);
                login = Application.OpenForms.OfType<Login>().Single();
                Assert.True(login.Visible);
                login.Dispose();
            });
            Assert.Equal(new[] { "是否确认退出程序？" }, shown);
            // This is checked after the thread has ended: confirming must have disposed the
            // cashier window.
            Assert.True(swept.IsDisposed);
        }

        [Fact]
        public void Exit_asks_first_cancel_keeps_the_window_and_ok_ends_the_program()
        {
            Swept swept = null;
            var shown = Ui.Run(() =>
            {
                // Logging in through a shown Login gives a real Swept window to exit from.
                Login login = new Login();
                login.Show();
                Ui.Get<TextBox>(login, "txt_username").Text = "merchant";
                Ui.Get<TextBox>(login, "txt_password").Text = "123456";
                Ui.Call(login, "Btn_login_Click", null, null);
                swept = Application.OpenForms.OfType<Swept>().Single();
                // out_Item gets the first answer, Cancel, so the window must survive.
                Ui.Call(swept, "out_Item_Click", null, null);
                Assert.False(swept.IsDisposed);
                // Close_Item gets the second answer, OK, and the window must be disposed.
                Ui.Call(swept, "Close_Item_Click", null, null);
                Assert.True(swept.IsDisposed);
                // Lets pending messages run so that the exit can close the remaining forms before
                // OpenForms is checked.
                Application.DoEvents();
            }, DialogResult.Cancel, DialogResult.OK);
            Assert.Equal(new[] { "是否确认退出程序？", "是否确认退出程序？" }, shown);
            // No form may remain open, including the Login shown at the start.
            Assert.Empty(Application.OpenForms.Cast<Form>());
        }

        [Fact]
        public void Minimising_hides_to_the_tray_and_a_double_click_restores()
        {
            Ui.Run(() =>
            {
                Swept swept = new Swept("", "67");
                NotifyIcon icon = Ui.Get<NotifyIcon>(swept, "notifyIcon1");
                // Changing WindowState alone runs no handler here, so the size handler is called
                // by hand.
                swept.WindowState = FormWindowState.Minimized;
                Ui.Call(swept, "Swept_SizeChanged", null, null);
                Assert.False(swept.ShowInTaskbar);
                Assert.True(icon.Visible);
                // The double-click must restore the normal state, put the window back in the
                // taskbar and hide the tray icon.
                Ui.Call(swept, "notifyIcon1_MouseDoubleClick", null, null);
                Assert.Equal(FormWindowState.Normal, swept.WindowState);
                Assert.True(swept.ShowInTaskbar);
                Assert.False(icon.Visible);
                swept.Dispose();
            });
        }
    }
}
