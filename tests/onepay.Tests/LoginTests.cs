/*
 * Drives the login form. Empty and wrong credentials are refused with message boxes. The right
 * ones open the cashier window Swept, carrying what the login returned, and a new Login refills
 * both fields on load even though config.xml may not hold the password as plain text. The second
 * test takes the platform offline and checks that login, a scan request and the polling timers of
 * Scan and Swept report the network message instead of failing the test.
 */
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace onepay.Tests
{
    public class LoginTests
    {
        [Fact]
        public void Login_opens_the_cashier_window_and_refuses_an_empty_field_or_a_wrong_password()
        {
            Swept swept = null;
            string filled = null;
            var shown = Ui.Run(() =>
            {
                Login login = new Login();
                Ui.Get<TextBox>(login, "txt_username").Text = "cashier";
                // Only the username is set at this point, so this click gives the empty-field
                // message; the 654321 attempt that follows gives the wrong-password one.
                Ui.Call(login, "Btn_login_Click", null, null);
                Ui.Get<TextBox>(login, "txt_password").Text = "654321";
                Ui.Call(login, "Btn_login_Click", null, null);
                // Neither refused attempt may leave a cashier window open.
                Assert.Empty(Application.OpenForms.OfType<Swept>());

                Ui.Get<TextBox>(login, "txt_password").Text = "123456";
                Ui.Call(login, "Btn_login_Click", null, null);
                swept = Application.OpenForms.OfType<Swept>().Single();
                swept.Dispose();
                // The password must not appear as plain text in config.xml, yet Login_Load below
                // must still restore it.
                Assert.DoesNotContain("123456", System.IO.File.ReadAllText("config.xml"));

                Login next = new Login();
                Ui.Call(next, "Login_Load", null, null);
                filled = Ui.Get<TextBox>(next, "txt_username").Text + "/" + Ui.Get<TextBox>(next, "txt_password").Text;
                login.Dispose();
                next.Dispose();
            });
            Assert.Equal(new[] { "用户名或密码不能为空", "用户名或密码错误" }, shown);
            // Swept must carry the rid, a non-empty token and the cashier id from the successful
            // login.
            Assert.Equal("67", swept.rid);
            Assert.NotEmpty(swept.thusertoken);
            Assert.Equal("1001", swept.cashierid);
            Assert.Equal("cashier/123456", filled);
        }

        [Fact]
        public void Without_the_platform_login_and_scan_ask_to_check_the_network()
        {
            var shown = Ui.Offline(() =>
            {
                Login login = new Login();
                Ui.Get<TextBox>(login, "txt_username").Text = "cashier";
                Ui.Get<TextBox>(login, "txt_password").Text = "123456";
                Ui.Call(login, "Btn_login_Click", null, null);
                login.Dispose();
                // An empty token is enough here, because the request never reaches the platform.
                Scan scan = new Scan("", "3", "1001");
                // The code box must stay enabled after the failure so that the cashier can scan
                // again.
                Ui.Get<TextBox>(scan, "Getcode").Text = Ui.NewCode();
                Ui.Call(scan, "Getcode_KeyPress", null, new KeyPressEventArgs('\r'));
                Assert.Equal("请检查网络状态", Ui.Get<Label>(scan, "label2").Text);
                Assert.True(Ui.Get<TextBox>(scan, "Getcode").Enabled);
                // A query that fails while polling keeps the polling going.
                Ui.Get<System.Collections.ArrayList>(scan, "queryParaList").AddRange(new[] { "M0001", "1", "2", "示例便利店" });
                Scan.count = 4;
                Ui.Call(scan, "Timer1_Tick", null, null);
                Assert.True(Ui.Get<Timer>(scan, "Timer1").Enabled);
                scan.Dispose();
                // So does a failed notice poll of the cashier window.
                Swept swept = new Swept("", "67");
                Swept.count = 1;
                Ui.Call(swept, "timer1_Tick", null, null);
                swept.Dispose();
            });
            // Exactly two message boxes are expected across the offline login, the scan and both
            // failed polls.
            Assert.Equal(new[] { "请检查网络状态", "请检查网络状态" }, shown);
        }
    }
}
