/*
 * Signs a cashier in. It pre-fills the user name and password saved by an earlier login, posts
 * them to the server, and on success saves them and opens Swept with the returned token and role
 * id. The Password value in config.xml is Base64 text holding DPAPI-protected bytes, so only the
 * same Windows user can read it back. Login_FormClosed handles both this form's FormClosed and
 * Swept's Disposed.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System;
using System.Data;
using System.IO;
using System.Linq;
using System.Security.Cryptography;
using System.Text;
using System.Windows.Forms;

namespace onepay
{
    public class Login : Form
    {
        private Label label1;
        private Label label2;
        private Label label3;
        private TextBox txt_username;
        private TextBox txt_password;
        private Button Btn_login;
        private EvlaniaTool evlaniaTool = new EvlaniaTool();

        public Login()
        {
            InitializeComponent();
        }

        private void Login_Load(object sender, EventArgs e)
        {
            this.Text = evlaniaTool.TitleText;
            // 读取上次登录保存的用户名和密码
            if (File.Exists("config.xml"))
            {
                DataSet dataSet = new DataSet();
                dataSet.ReadXml("config.xml");
                // Only the first row of the first table is read; the file's elements become the
                // UserName and Password columns.
                txt_username.Text = dataSet.Tables[0].Rows[0]["UserName"].ToString();
                try
                {
                    // Decoding runs in three steps: Base64 is decoded, DPAPI unprotects the bytes
                    // under the current user with no extra entropy, and the result is read as
                    // UTF-8. A value that fails any step leaves the field empty.
                    txt_password.Text = Encoding.UTF8.GetString(ProtectedData.Unprotect(Convert.FromBase64String(dataSet.Tables[0].Rows[0]["Password"].ToString()), null, DataProtectionScope.CurrentUser));
                }
                catch (Exception ex) when (ex is FormatException || ex is CryptographicException)
                {
                    // 旧版以明文保存的密码不再读取，需重新输入
                }
            }
        }
        /// <summary>
        /// 登录
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Btn_login_Click(object sender, EventArgs e)
        {
            string username = txt_username.Text;
            string password = txt_password.Text;
            // Only fully empty fields are rejected; text made of spaces is accepted.
            if (username == "" || password == "")
            {
                MessageBox.Show("用户名或密码不能为空");
                return;
            }
            try
            {
                // The values go in as typed; e.g. ab and cd give "username":"ab","password":"cd".
                string lJson = "\"username\":\"" + username + "\"," + "\"password\":\"" + password + "\"";
                string result = evlaniaTool.Post("applogin.action", lJson);
                JObject jo = (JObject)JsonConvert.DeserializeObject(result);
                if (Convert.ToBoolean(jo["rs"]))
                {
                    // This runs only after a successful login, so a rejected password never
                    // replaces the stored one.
                    new User().SaveConfigInfo(username, password);
                    Swept swept = new Swept(jo["data"]["thusertoken"].ToString(), jo["data"]["roleid"].ToString());
                    swept.Disposed += Login_FormClosed;
                    swept.Show();
                    // This form is hidden, not closed, and stays in Application.OpenForms.
                    this.Hide();
                }
                else
                {
                    MessageBox.Show(jo["msg"].ToString());
                }
            }
            catch
            {
                MessageBox.Show("请检查网络状态");
            }
        }
        /// <summary>
        /// 收银窗口或登录窗口关闭后，没有可见的窗口时退出程序
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Login_FormClosed(object sender, EventArgs e)
        {
            // Exit happens when every open form is the sender or hidden. For example, if Swept is
            // disposed while Login is hidden, both checks pass and the program exits. If Login is
            // closed while Swept is visible, Swept fails the check and the program keeps running.
            if (Application.OpenForms.Cast<Form>().All(f => f == sender || !f.Visible))
            {
                Application.Exit();
            }
        }

        private void InitializeComponent()
        {
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.txt_username = new System.Windows.Forms.TextBox();
            this.txt_password = new System.Windows.Forms.TextBox();
            this.Btn_login = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.Dock = System.Windows.Forms.DockStyle.Top;
            this.label1.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.label1.Font = new System.Drawing.Font("宋体", 17F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label1.ForeColor = System.Drawing.Color.White;
            this.label1.Image = global::onepay.Properties.Resources.未标题_2;
            this.label1.Location = new System.Drawing.Point(0, 0);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(400, 48);
            this.label1.TabIndex = 0;
            this.label1.Text = "收银员登录";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("宋体", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label2.Location = new System.Drawing.Point(40, 83);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(80, 18);
            this.label2.TabIndex = 1;
            this.label2.Text = "用户名：";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Font = new System.Drawing.Font("宋体", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label3.Location = new System.Drawing.Point(40, 133);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(80, 18);
            this.label3.TabIndex = 3;
            this.label3.Text = "密  码：";
            // 
            // txt_username
            // 
            this.txt_username.Font = new System.Drawing.Font("宋体", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.txt_username.Location = new System.Drawing.Point(130, 80);
            this.txt_username.Name = "txt_username";
            this.txt_username.Size = new System.Drawing.Size(220, 27);
            this.txt_username.TabIndex = 2;
            // 
            // txt_password
            // 
            this.txt_password.Font = new System.Drawing.Font("宋体", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.txt_password.Location = new System.Drawing.Point(130, 130);
            this.txt_password.Name = "txt_password";
            this.txt_password.PasswordChar = '*';
            this.txt_password.Size = new System.Drawing.Size(220, 27);
            this.txt_password.TabIndex = 4;
            // 
            // Btn_login
            // 
            this.Btn_login.BackgroundImage = global::onepay.Properties.Resources.未标题_2;
            this.Btn_login.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.Btn_login.FlatAppearance.BorderSize = 0;
            this.Btn_login.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.Btn_login.Font = new System.Drawing.Font("宋体", 15F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.Btn_login.ForeColor = System.Drawing.Color.White;
            this.Btn_login.Location = new System.Drawing.Point(60, 185);
            this.Btn_login.Name = "Btn_login";
            this.Btn_login.Size = new System.Drawing.Size(277, 42);
            this.Btn_login.TabIndex = 5;
            this.Btn_login.Text = "登录";
            this.Btn_login.UseVisualStyleBackColor = true;
            this.Btn_login.Click += new System.EventHandler(this.Btn_login_Click);
            // 
            // Login
            // 
            this.AcceptButton = this.Btn_login;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(400, 260);
            this.Controls.Add(this.Btn_login);
            this.Controls.Add(this.txt_password);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.txt_username);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.Name = "Login";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.Login_FormClosed);
            this.Load += new System.EventHandler(this.Login_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
