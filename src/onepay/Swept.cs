/*
 * Runs a cashier window that collects an amount on an on-screen keypad and polls a server for
 * notices to read aloud. Digits typed or clicked build the text in inputTextBox. Return or the
 * collect button opens Scan with the token, the amount and cashierid, and Scan can write text back
 * through GetMessage. On load, getindex fetches cashierid for role "67", then getcast starts
 * timer1, which polls again every second tick and plays each returned notice as speech. Relogin
 * and exit post an offline call only when the confirmed close has disposed the form, and
 * minimizing moves the window to the tray icon.
 */
using Baidu.Aip.Demo;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using onepay.Properties;
using System;
using System.Diagnostics;
using System.Windows.Forms;

namespace onepay
{
	public class Swept : Form
	{
		/// <summary>
		/// Static, so every Swept instance shares one tick counter; timer1_Tick resets it to 0 once
		/// it reaches 2.
		/// </summary>
		public static int count;

		public string thusertoken;

		public string rid;

		/// <summary>
		/// Set only by getindex when rid is "67"; for any other role it stays null.
		/// </summary>
		public string cashierid;

		/// <summary>
		/// Filled in Swept_Load in the form yyyy-MM-dd HH:mm:ss and sent with every broadcast poll.
		/// </summary>
		public string logintime;

		private EvlaniaTool evlaniaTool = new EvlaniaTool();

		private TextBox inputTextBox;

		private Panel panel1;

		private Button keyenter;

		private Button keydel;

		private Button keyp;

		private Button key0;

		private Button key9;

		private Button key8;

		private Button key7;

		private Button key6;

		private Button key5;

		private Button key4;

		private Button key3;

		private Button key2;

		private Button key1;

		private Panel panel2;

		private Panel panel3;

		private Panel panel4;

		private MenuStrip menuStrip1;

		private ToolStripMenuItem query_Item;

		private ToolStripMenuItem relogin_Item;

		private ToolStripMenuItem out_Item;

		private ToolStripMenuItem toolStripMenuItem1;

		private ToolStripMenuItem Help_Item;

		private Timer timer1;

		private NotifyIcon notifyIcon1;

		private ContextMenuStrip contextMenuStrip1;

		private ToolStripMenuItem Show_Item;

		private ToolStripMenuItem Close_Item;

		private AxWMPLib.AxWindowsMediaPlayer axWindowsMediaPlayer1;

		private System.ComponentModel.IContainer components;

		public Swept(string token, string roleid)
		{
			InitializeComponent();
			thusertoken = token;
			rid = roleid;
		}

		/// <summary>
		/// The order matters: getcast sends logintime and cashierid in its query, so both must be
		/// set before it runs. A failure in this first poll is not caught.
		/// </summary>
		private void Swept_Load(object sender, EventArgs e)
		{
			this.Text = evlaniaTool.TitleText;
			logintime = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
			getindex();
			getcast();
		}

		private void key0_Click(object sender, EventArgs e)
		{
			addNum(0);
			setInputTextBoxFocus();
		}

		private void key1_Click(object sender, EventArgs e)
		{
			addNum(1);
			setInputTextBoxFocus();
		}

		private void key2_Click(object sender, EventArgs e)
		{
			addNum(2);
			setInputTextBoxFocus();
		}

		private void key3_Click(object sender, EventArgs e)
		{
			addNum(3);
			setInputTextBoxFocus();
		}

		private void key4_Click(object sender, EventArgs e)
		{
			addNum(4);
			setInputTextBoxFocus();
		}

		private void key5_Click(object sender, EventArgs e)
		{
			addNum(5);
			setInputTextBoxFocus();
		}

		private void key6_Click(object sender, EventArgs e)
		{
			addNum(6);
			setInputTextBoxFocus();
		}

		private void key7_Click(object sender, EventArgs e)
		{
			addNum(7);
			setInputTextBoxFocus();
		}

		private void key8_Click(object sender, EventArgs e)
		{
			addNum(8);
			setInputTextBoxFocus();
		}

		private void key9_Click(object sender, EventArgs e)
		{
			addNum(9);
			setInputTextBoxFocus();
		}

		/// <summary>
		/// An empty box becomes "0.". A point is appended only if the text has none, so "12"
		/// becomes "12." and "12.5" is left unchanged.
		/// </summary>
		private void keyp_Click(object sender, EventArgs e)
		{
			if (inputTextBox.Text == "")
			{
				inputTextBox.Text += "0.";
			}
			else if (inputTextBox.Text.IndexOf(".") < 0)
			{
				inputTextBox.Text += ".";
			}
			setInputTextBoxFocus();
		}

		/// <summary>
		/// Removes the last character, so "12.5" becomes "12."; an empty box stays empty.
		/// </summary>
		private void keydel_Click(object sender, EventArgs e)
		{
			string text = inputTextBox.Text;
			if (inputTextBox.Text.Length > 0)
			{
				text = inputTextBox.Text.Substring(0, inputTextBox.Text.Length - 1);
			}
			inputTextBox.Text = text;
			setInputTextBoxFocus();
		}

		/// <summary>
		/// Appends the digit, then drops a leading zero unless a point follows it. For example, "0"
		/// plus 5 gives "05" and then "5", while "0." plus 5 stays "0.5". Pressing 0 on "0" gives
		/// "00" and then "0".
		/// </summary>
		private void addNum(int num)
		{
			inputTextBox.Text = inputTextBox.Text + num;
			if (inputTextBox.Text.Length >= 2 && inputTextBox.Text.Substring(0, 1) == "0" && inputTextBox.Text.Substring(1, 1) != ".")
			{
				inputTextBox.Text = inputTextBox.Text.Substring(1);
			}
		}

		/// <summary>
		/// An empty amount is refused with a message; any other text goes to Scan exactly as typed.
		/// GetMessage is subscribed before the modal ShowDialog, so Scan can replace the amount
		/// while it is open.
		/// </summary>
		private void keyenter_Click(object sender, EventArgs e)
		{
			string text = inputTextBox.Text;
			if (text == "")
			{
				MessageBox.Show("收款金额不能为空");
				return;
			}
			Scan scan = new Scan(thusertoken, text, cashierid);
			scan.SendEvent += GetMessage;
			scan.ShowDialog();
			scan.Dispose();
		}

		/// <summary>
		/// Replaces the whole amount text with the string Scan sends back.
		/// </summary>
		public void GetMessage(string str)
		{
			inputTextBox.Text = str;
		}

		/// <summary>
		/// Puts the caret at the end so that typed keys append after the keypad input.
		/// </summary>
		private void setInputTextBoxFocus()
		{
			inputTextBox.SelectionStart = inputTextBox.Text.Length;
			inputTextBox.Focus();
		}

		private void button1_Click(object sender, EventArgs e)
		{
		}

		/// <summary>
		/// Lets only digits, backspace and '.' through. Typed keys bypass addNum and keyp_Click, so
		/// their leading-zero and single-point rules do not apply here.
		/// </summary>
		private void inputTextBox_KeyPress(object sender, KeyPressEventArgs e)
		{
			setInputTextBoxFocus();
			if ((e.KeyChar < '0' || e.KeyChar > '9') && e.KeyChar != '\b' && e.KeyChar != '.')
			{
				e.Handled = true;
			}
		}

		private void panel2_Paint(object sender, PaintEventArgs e)
		{
		}

		private void Changepanle2(bool s)
		{
			panel2.Enabled = s;
		}

		/// <summary>
		/// KeyPreview is set, so the form sees Return before the focused control. The handler
		/// ignores its arguments, which is why nulls are passed.
		/// </summary>
		private void Swept_KeyPress(object sender, KeyPressEventArgs e)
		{
			if (e.KeyChar == '\r')
			{
				keyenter_Click(null, null);
			}
		}

		private void bnt_inquiries_Click(object sender, EventArgs e)
		{
		}

		private void Swept_Resize(object sender, EventArgs e)
		{
		}

		private void panel3_Paint(object sender, PaintEventArgs e)
		{
		}

		private void query_Item_Click(object sender, EventArgs e)
		{
			new Inquiries(thusertoken, cashierid).ShowDialog();
		}

		/// <summary>
		/// Close raises Swept_FormClosing, and IsDisposed afterwards shows whether the user
		/// confirmed.
		/// </summary>
		private void relogin_Item_Click(object sender, EventArgs e)
		{
			// The login form is shown before this form closes. Cancelling in the exit question
			// keeps this form and the cashier logged in.
			Login login = new Login();
			login.Show();
			Close();
			if (!IsDisposed)
			{
				login.Close();
				return;
			}
			if (cashierid != "")
			{
				outlogin();
			}
		}

		private void out_Item_Click(object sender, EventArgs e)
		{
			new Login().Close();
			Close();
			// Cancelling in the exit question keeps the cashier logged in.
			if (IsDisposed && cashierid != "")
			{
				outlogin();
			}
		}

		/// <summary>
		/// Sends the offline call with the cashier id in a quoted fragment; the reply is not read.
		/// </summary>
		private void outlogin()
		{
			string path = "fuyixia.checkstand.cashier.offline";
			string mc_param = "\"id\":\"" + cashierid + "\"";
			evlaniaTool.Post(path, mc_param, thusertoken);
		}

		/// <summary>
		/// Only Win32Exception triggers the xdg-open retry; any other exception is passed on.
		/// </summary>
		private void Help_Item_Click(object sender, EventArgs e)
		{
			try
			{
				Process.Start("http://www.cashdesk.example/?_path=help");
			}
			catch (System.ComponentModel.Win32Exception)
			{
				// Mono does not hand an address to the desktop opener by itself.
				Process.Start("xdg-open", "http://www.cashdesk.example/?_path=help");
			}
		}

		/// <summary>
		/// Role "67" sends savetype cashier, "66" sends getnetbus, and any other role sends an
		/// empty parameter. Only "67" reads data.cashierid from the reply, which throws if that
		/// path is missing.
		/// </summary>
		private void getindex()
		{
			string path = "appindex.action";
			string param = "";
			if (rid == "67")
			{
				param = "\"_savetype\":\"cashier\"";
			}
			else if (rid == "66")
			{
				param = "\"_savetype\":\"getnetbus\"";
			}
			string result = evlaniaTool.Post(path, param, thusertoken);
			JObject jObject = (JObject)JsonConvert.DeserializeObject(result);
			if (rid == "67")
			{
				cashierid = jObject["data"]["cashierid"].ToString();
			}
		}

		/// <summary>
		/// With an Interval of 1000 ms, ticks at 1 s and 2 s bring count to 2, so a poll runs about
		/// every two seconds.
		/// </summary>
		private void timer1_Tick(object sender, EventArgs e)
		{
			count++;
			if (count == 2)
			{
				try
				{
					getcast();
				}
				catch
				{
					// A failed poll is left for the next one; the notice stays unmarked.
				}
				count = 0;
			}
		}

		/// <summary>
		/// Calling Start on a running timer changes nothing, so calling it on every poll is
		/// harmless. The file name joins the local-epoch milliseconds with the orderid, for example
		/// 1700000000000 plus "88", so each poll writes a new file. markPlayed runs only after
		/// speech generation and playback setup succeed.
		/// </summary>
		private void getcast()
		{
			timer1.Start();
			string path = "fuyixia.pcbroadcast.query";
			string mc_param = "\"_savetype\":\"getlist\",\"logintime\":\"" + logintime + "\",\"cashierid\":\"" + cashierid + "\"";
			string result = evlaniaTool.Post(path, mc_param, thusertoken);
			JObject jObject = (JObject)JsonConvert.DeserializeObject(result);
			if (Convert.ToBoolean(jObject["rs"]))
			{
				string content = jObject["data"]["content"].ToString();
				string rowid = jObject["data"]["id"].ToString();
				long milliseconds = (long)(DateTime.Now - TimeZone.CurrentTimeZone.ToLocalTime(new DateTime(1970, 1, 1))).TotalMilliseconds;
				string name = milliseconds + jObject["data"]["orderid"].ToString();
				string file = "music\\" + name + ".mp3";
				new SpeechDemo().Tts(content, file);
				axWindowsMediaPlayer1.URL = (AppDomain.CurrentDomain.SetupInformation.ApplicationBase ?? "") + file;
				markPlayed(rowid);
			}
		}

		private void markPlayed(string rowid)
		{
			string path = "fuyixia.pcbroadcast.query";
			string mc_param = "\"_savetype\":\"upstate\",\"rowid\":\"" + rowid + "\"";
			evlaniaTool.Post(path, mc_param, thusertoken);
		}

		private void notifyIcon1_MouseDoubleClick(object sender, MouseEventArgs e)
		{
			if (WindowState == FormWindowState.Minimized)
			{
				WindowState = FormWindowState.Normal;
				Activate();
				ShowInTaskbar = true;
				notifyIcon1.Visible = false;
			}
		}

		/// <summary>
		/// Minimizing hides the taskbar entry and shows the tray icon; notifyIcon1_MouseDoubleClick
		/// reverses both.
		/// </summary>
		private void Swept_SizeChanged(object sender, EventArgs e)
		{
			if (WindowState == FormWindowState.Minimized)
			{
				ShowInTaskbar = false;
				notifyIcon1.Visible = true;
			}
		}

		/// <summary>
		/// Both the menu paths and closing the window pass through this question; Cancel keeps the
		/// form open and not disposed.
		/// </summary>
		private void Swept_FormClosing(object sender, FormClosingEventArgs e)
		{
			if (MessageBox.Show("是否确认退出程序？", "退出", MessageBoxButtons.OKCancel, MessageBoxIcon.Question) == DialogResult.OK)
			{
				// The close goes on, and the form is disposed after it.
			}
			else
			{
				e.Cancel = true;
			}
		}

		/// <summary>
		/// Unlike relogin and exit from the menu, this path never posts the offline call.
		/// </summary>
		private void Close_Item_Click(object sender, EventArgs e)
		{
			if (MessageBox.Show("是否确认退出程序？", "退出", MessageBoxButtons.OKCancel, MessageBoxIcon.Question) == DialogResult.OK)
			{
				Dispose();
				Close();
			}
		}

		/// <summary>
		/// Only restores the window state; the taskbar entry and tray icon stay as minimizing left
		/// them.
		/// </summary>
		private void Show_Item_Click(object sender, EventArgs e)
		{
			WindowState = FormWindowState.Normal;
		}

		/// <summary>
		/// components holds timer1, notifyIcon1 and contextMenuStrip1, so disposing it stops the
		/// poll and removes the tray icon.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Builds the layout, with the keypad in panel1, the amount box in the top-docked panel3
		/// and a hidden media player. timer1 is created stopped, and getcast starts it.
		/// </summary>
		private void InitializeComponent()
		{
			components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager componentResourceManager = new System.ComponentModel.ComponentResourceManager(typeof(Swept));
			inputTextBox = new System.Windows.Forms.TextBox();
			panel1 = new System.Windows.Forms.Panel();
			keyenter = new System.Windows.Forms.Button();
			keydel = new System.Windows.Forms.Button();
			keyp = new System.Windows.Forms.Button();
			key0 = new System.Windows.Forms.Button();
			key9 = new System.Windows.Forms.Button();
			key8 = new System.Windows.Forms.Button();
			key7 = new System.Windows.Forms.Button();
			key6 = new System.Windows.Forms.Button();
			key5 = new System.Windows.Forms.Button();
			key4 = new System.Windows.Forms.Button();
			key3 = new System.Windows.Forms.Button();
			key2 = new System.Windows.Forms.Button();
			key1 = new System.Windows.Forms.Button();
			panel2 = new System.Windows.Forms.Panel();
			panel3 = new System.Windows.Forms.Panel();
			panel4 = new System.Windows.Forms.Panel();
			menuStrip1 = new System.Windows.Forms.MenuStrip();
			query_Item = new System.Windows.Forms.ToolStripMenuItem();
			relogin_Item = new System.Windows.Forms.ToolStripMenuItem();
			Help_Item = new System.Windows.Forms.ToolStripMenuItem();
			out_Item = new System.Windows.Forms.ToolStripMenuItem();
			toolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
			timer1 = new System.Windows.Forms.Timer(components);
			notifyIcon1 = new System.Windows.Forms.NotifyIcon(components);
			contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(components);
			Show_Item = new System.Windows.Forms.ToolStripMenuItem();
			Close_Item = new System.Windows.Forms.ToolStripMenuItem();
			axWindowsMediaPlayer1 = new AxWMPLib.AxWindowsMediaPlayer();
			panel1.SuspendLayout();
			panel2.SuspendLayout();
			panel3.SuspendLayout();
			menuStrip1.SuspendLayout();
			contextMenuStrip1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)axWindowsMediaPlayer1).BeginInit();
			SuspendLayout();
			inputTextBox.BackColor = System.Drawing.Color.White;
			inputTextBox.Font = new System.Drawing.Font("宋体", 20f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 134);
			inputTextBox.Location = new System.Drawing.Point(178, 106);
			inputTextBox.Name = "inputTextBox";
			inputTextBox.Size = new System.Drawing.Size(367, 38);
			inputTextBox.TabIndex = 0;
			inputTextBox.KeyPress += new System.Windows.Forms.KeyPressEventHandler(inputTextBox_KeyPress);
			panel1.Anchor = (System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right);
			panel1.Controls.Add(keyenter);
			panel1.Controls.Add(keydel);
			panel1.Controls.Add(keyp);
			panel1.Controls.Add(key0);
			panel1.Controls.Add(key9);
			panel1.Controls.Add(key8);
			panel1.Controls.Add(key7);
			panel1.Controls.Add(key6);
			panel1.Controls.Add(key5);
			panel1.Controls.Add(key4);
			panel1.Controls.Add(key3);
			panel1.Controls.Add(key2);
			panel1.Controls.Add(key1);
			panel1.Location = new System.Drawing.Point(163, 166);
			panel1.Name = "panel1";
			panel1.Size = new System.Drawing.Size(392, 257);
			panel1.TabIndex = 2;
			keyenter.BackgroundImage = onepay.Properties.Resources.noh;
			keyenter.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
			keyenter.FlatAppearance.BorderSize = 0;
			keyenter.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			keyenter.Font = new System.Drawing.Font("黑体", 20f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 134);
			keyenter.Location = new System.Drawing.Point(301, 3);
			keyenter.Name = "keyenter";
			keyenter.Size = new System.Drawing.Size(80, 244);
			keyenter.TabIndex = 13;
			keyenter.Text = "收\r\n\r\n\r\n款";
			keyenter.UseVisualStyleBackColor = true;
			keyenter.Click += new System.EventHandler(keyenter_Click);
			keydel.BackgroundImage = onepay.Properties.Resources.no;
			keydel.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
			keydel.FlatAppearance.BorderSize = 0;
			keydel.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			keydel.Font = new System.Drawing.Font("黑体", 20f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 134);
			keydel.Location = new System.Drawing.Point(206, 194);
			keydel.Name = "keydel";
			keydel.Size = new System.Drawing.Size(80, 50);
			keydel.TabIndex = 12;
			keydel.Text = "←";
			keydel.UseVisualStyleBackColor = true;
			keydel.Click += new System.EventHandler(keydel_Click);
			keyp.BackColor = System.Drawing.Color.White;
			keyp.BackgroundImage = onepay.Properties.Resources.no;
			keyp.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
			keyp.FlatAppearance.BorderSize = 0;
			keyp.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			keyp.Font = new System.Drawing.Font("黑体", 20f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 134);
			keyp.Location = new System.Drawing.Point(111, 194);
			keyp.Name = "keyp";
			keyp.Size = new System.Drawing.Size(80, 50);
			keyp.TabIndex = 10;
			keyp.Text = "·";
			keyp.UseVisualStyleBackColor = false;
			keyp.Click += new System.EventHandler(keyp_Click);
			key0.BackColor = System.Drawing.Color.White;
			key0.BackgroundImage = onepay.Properties.Resources.no;
			key0.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
			key0.FlatAppearance.BorderSize = 0;
			key0.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			key0.Font = new System.Drawing.Font("黑体", 20f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 134);
			key0.Location = new System.Drawing.Point(15, 194);
			key0.Name = "key0";
			key0.Size = new System.Drawing.Size(80, 50);
			key0.TabIndex = 9;
			key0.Text = "0";
			key0.UseVisualStyleBackColor = false;
			key0.Click += new System.EventHandler(key0_Click);
			key9.BackgroundImage = onepay.Properties.Resources.no;
			key9.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
			key9.FlatAppearance.BorderSize = 0;
			key9.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			key9.Font = new System.Drawing.Font("黑体", 20f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 134);
			key9.Location = new System.Drawing.Point(206, 130);
			key9.Name = "key9";
			key9.Size = new System.Drawing.Size(80, 50);
			key9.TabIndex = 8;
			key9.Text = "9";
			key9.UseVisualStyleBackColor = true;
			key9.Click += new System.EventHandler(key9_Click);
			key8.BackgroundImage = onepay.Properties.Resources.no;
			key8.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
			key8.FlatAppearance.BorderSize = 0;
			key8.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			key8.Font = new System.Drawing.Font("黑体", 20f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 134);
			key8.Location = new System.Drawing.Point(111, 130);
			key8.Name = "key8";
			key8.Size = new System.Drawing.Size(80, 50);
			key8.TabIndex = 7;
			key8.Text = "8";
			key8.UseVisualStyleBackColor = true;
			key8.Click += new System.EventHandler(key8_Click);
			key7.BackgroundImage = onepay.Properties.Resources.no;
			key7.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
			key7.FlatAppearance.BorderSize = 0;
			key7.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			key7.Font = new System.Drawing.Font("黑体", 20f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 134);
			key7.Location = new System.Drawing.Point(15, 130);
			key7.Name = "key7";
			key7.Size = new System.Drawing.Size(80, 50);
			key7.TabIndex = 6;
			key7.Text = "7";
			key7.UseVisualStyleBackColor = true;
			key7.Click += new System.EventHandler(key7_Click);
			key6.BackgroundImage = onepay.Properties.Resources.no;
			key6.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
			key6.FlatAppearance.BorderSize = 0;
			key6.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			key6.Font = new System.Drawing.Font("黑体", 20f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 134);
			key6.Location = new System.Drawing.Point(206, 64);
			key6.Name = "key6";
			key6.Size = new System.Drawing.Size(80, 50);
			key6.TabIndex = 5;
			key6.Text = "6";
			key6.UseVisualStyleBackColor = true;
			key6.Click += new System.EventHandler(key6_Click);
			key5.BackgroundImage = onepay.Properties.Resources.no;
			key5.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
			key5.FlatAppearance.BorderSize = 0;
			key5.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			key5.Font = new System.Drawing.Font("黑体", 20f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 134);
			key5.Location = new System.Drawing.Point(111, 64);
			key5.Name = "key5";
			key5.Size = new System.Drawing.Size(80, 50);
			key5.TabIndex = 4;
			key5.Text = "5";
			key5.UseVisualStyleBackColor = true;
			key5.Click += new System.EventHandler(key5_Click);
			key4.BackgroundImage = onepay.Properties.Resources.no;
			key4.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
			key4.FlatAppearance.BorderSize = 0;
			key4.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			key4.Font = new System.Drawing.Font("黑体", 20f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 134);
			key4.Location = new System.Drawing.Point(15, 64);
			key4.Name = "key4";
			key4.Size = new System.Drawing.Size(80, 50);
			key4.TabIndex = 3;
			key4.Text = "4";
			key4.UseVisualStyleBackColor = true;
			key4.Click += new System.EventHandler(key4_Click);
			key3.BackgroundImage = onepay.Properties.Resources.no;
			key3.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
			key3.FlatAppearance.BorderSize = 0;
			key3.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			key3.Font = new System.Drawing.Font("黑体", 20f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 134);
			key3.Location = new System.Drawing.Point(206, 3);
			key3.Name = "key3";
			key3.Size = new System.Drawing.Size(80, 50);
			key3.TabIndex = 2;
			key3.Text = "3";
			key3.UseVisualStyleBackColor = true;
			key3.Click += new System.EventHandler(key3_Click);
			key2.BackgroundImage = onepay.Properties.Resources.no;
			key2.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
			key2.FlatAppearance.BorderSize = 0;
			key2.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			key2.Font = new System.Drawing.Font("黑体", 20f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 134);
			key2.Location = new System.Drawing.Point(111, 3);
			key2.Name = "key2";
			key2.Size = new System.Drawing.Size(80, 50);
			key2.TabIndex = 3;
			key2.Text = "2";
			key2.UseVisualStyleBackColor = true;
			key2.Click += new System.EventHandler(key2_Click);
			key1.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			key1.BackgroundImage = onepay.Properties.Resources.no;
			key1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
			key1.FlatAppearance.BorderSize = 0;
			key1.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			key1.Font = new System.Drawing.Font("黑体", 20f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 134);
			key1.Location = new System.Drawing.Point(15, 3);
			key1.Name = "key1";
			key1.Size = new System.Drawing.Size(80, 50);
			key1.TabIndex = 16;
			key1.Text = "1";
			key1.UseVisualStyleBackColor = true;
			key1.Click += new System.EventHandler(key1_Click);
			panel2.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
			panel2.Controls.Add(axWindowsMediaPlayer1);
			panel2.Controls.Add(panel3);
			panel2.Controls.Add(panel1);
			panel2.Location = new System.Drawing.Point(0, 0);
			panel2.MinimumSize = new System.Drawing.Size(1, 1);
			panel2.Name = "panel2";
			panel2.Size = new System.Drawing.Size(724, 450);
			panel2.TabIndex = 17;
			panel2.Paint += new System.Windows.Forms.PaintEventHandler(panel2_Paint);
			panel3.Controls.Add(panel4);
			panel3.Controls.Add(inputTextBox);
			panel3.Controls.Add(menuStrip1);
			panel3.Dock = System.Windows.Forms.DockStyle.Top;
			panel3.Location = new System.Drawing.Point(0, 0);
			panel3.Name = "panel3";
			panel3.Size = new System.Drawing.Size(724, 149);
			panel3.TabIndex = 2;
			panel3.Paint += new System.Windows.Forms.PaintEventHandler(panel3_Paint);
			panel4.BackgroundImage = onepay.Properties.Resources.pay;
			panel4.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
			panel4.Location = new System.Drawing.Point(163, 40);
			panel4.Name = "panel4";
			panel4.Size = new System.Drawing.Size(392, 48);
			panel4.TabIndex = 1;
			menuStrip1.BackColor = System.Drawing.Color.White;
			menuStrip1.Dock = System.Windows.Forms.DockStyle.None;
			menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] { query_Item, relogin_Item, Help_Item, out_Item });
			menuStrip1.Location = new System.Drawing.Point(470, 0);
			menuStrip1.Name = "menuStrip1";
			menuStrip1.Size = new System.Drawing.Size(232, 25);
			menuStrip1.TabIndex = 5;
			menuStrip1.Text = "menuStrip1";
			query_Item.Name = "query_Item";
			query_Item.Size = new System.Drawing.Size(68, 21);
			query_Item.Text = "账单查询";
			query_Item.Click += new System.EventHandler(query_Item_Click);
			relogin_Item.Name = "relogin_Item";
			relogin_Item.Size = new System.Drawing.Size(68, 21);
			relogin_Item.Text = "重新登录";
			relogin_Item.Click += new System.EventHandler(relogin_Item_Click);
			Help_Item.Name = "Help_Item";
			Help_Item.Size = new System.Drawing.Size(44, 21);
			Help_Item.Text = "帮助";
			Help_Item.Click += new System.EventHandler(Help_Item_Click);
			out_Item.Name = "out_Item";
			out_Item.Size = new System.Drawing.Size(44, 21);
			out_Item.Text = "退出";
			out_Item.Click += new System.EventHandler(out_Item_Click);
			toolStripMenuItem1.Name = "toolStripMenuItem1";
			toolStripMenuItem1.Size = new System.Drawing.Size(12, 21);
			timer1.Interval = 1000;
			timer1.Tick += new System.EventHandler(timer1_Tick);
			notifyIcon1.ContextMenuStrip = contextMenuStrip1;
			notifyIcon1.Icon = ((System.Drawing.Icon)(componentResourceManager.GetObject("notifyIcon1.Icon")));
			notifyIcon1.Text = "付一下";
			notifyIcon1.Visible = true;
			notifyIcon1.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(notifyIcon1_MouseDoubleClick);
			contextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] { Show_Item, Close_Item });
			contextMenuStrip1.Name = "contextMenuStrip1";
			contextMenuStrip1.Size = new System.Drawing.Size(101, 48);
			Show_Item.Name = "Show_Item";
			Show_Item.Size = new System.Drawing.Size(100, 22);
			Show_Item.Text = "显示";
			Show_Item.Click += new System.EventHandler(Show_Item_Click);
			Close_Item.Name = "Close_Item";
			Close_Item.Size = new System.Drawing.Size(100, 22);
			Close_Item.Text = "退出";
			Close_Item.Click += new System.EventHandler(Close_Item_Click);
			axWindowsMediaPlayer1.Enabled = true;
			axWindowsMediaPlayer1.Location = new System.Drawing.Point(22, 196);
			axWindowsMediaPlayer1.Name = "axWindowsMediaPlayer1";
			axWindowsMediaPlayer1.OcxState = ((System.Windows.Forms.AxHost.State)(componentResourceManager.GetObject("axWindowsMediaPlayer1.OcxState")));
			axWindowsMediaPlayer1.Size = new System.Drawing.Size(75, 23);
			axWindowsMediaPlayer1.TabIndex = 17;
			axWindowsMediaPlayer1.Visible = false;
			AutoScaleDimensions = new System.Drawing.SizeF(6f, 12f);
			AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			BackColor = System.Drawing.SystemColors.ControlLightLight;
			ClientSize = new System.Drawing.Size(724, 445);
			Controls.Add(panel2);
			Icon = ((System.Drawing.Icon)(componentResourceManager.GetObject("$this.Icon")));
			KeyPreview = true;
			MainMenuStrip = menuStrip1;
			Name = "Swept";
			Text = "付一下 桌面版 V1.0.1";
			FormClosing += new System.Windows.Forms.FormClosingEventHandler(Swept_FormClosing);
			Load += new System.EventHandler(Swept_Load);
			SizeChanged += new System.EventHandler(Swept_SizeChanged);
			KeyPress += new System.Windows.Forms.KeyPressEventHandler(Swept_KeyPress);
			Resize += new System.EventHandler(Swept_Resize);
			panel1.ResumeLayout(false);
			panel2.ResumeLayout(false);
			panel3.ResumeLayout(false);
			panel3.PerformLayout();
			menuStrip1.ResumeLayout(false);
			menuStrip1.PerformLayout();
			contextMenuStrip1.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)axWindowsMediaPlayer1).EndInit();
			ResumeLayout(false);
		}
	}
}
