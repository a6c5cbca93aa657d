/*
 * Takes a payment code typed or scanned into a text box, posts it to a payment action with the
 * amount and cashier id, then polls the order's state until it succeeds or fails, or the cashier
 * cancels. Getcode_KeyPress sends the payment request and stores the returned order keys in
 * queryParaList. Query reads those keys by index. While the state is pending, Query starts Timer1,
 * and Timer1_Tick calls Query again on every fifth tick. On success, Query fills the receipt
 * labels in the hidden Panel_note, speaks the amount, prints the panel on a matching printer,
 * raises SendEvent and closes the form.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using SpeechLib;
using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Printing;
using System.Net;
using System.Windows.Forms;

namespace onepay
{
    public class Scan : Form
    {
        /// <summary>
        /// Static, so every Scan shares one copy of each field and a new form overwrites the last
        /// one's values. The constructor sets token, totalamount and cashid, which the requests and
        /// the receipt read.
        /// </summary>
        public static string token = null;
        public static string totalamount = null;
        /// <summary>
        /// Counts timer ticks since polling last restarted. Query sets it to 0, and Timer1_Tick
        /// queries when it reaches 5.
        /// </summary>
        public static int count;
        public static string cashid;
        /// <summary>
        /// Set by Query from the order's channeltype and passed to Speech. It is empty for channels
        /// other than WX and ALI.
        /// </summary>
        public static string printtype;
        private PictureBox pictureBox1;
        private TextBox Getcode;
        private System.Windows.Forms.Timer Timer1;
        private Label label2;
        private PrintDocument PrintDocument1;
        private Panel Panel_note;
        private Label print_three;
        private Label print_pytime;
        private Label print_djq;
        private Label print_total;
        private Label print_unitname;
        private Label label5;
        private Label label3;
        private Label label7;
        private Label label6;
        private Label label4;
        private Label print_busr;
        private Label label13;
        private Label label12;
        private Label label11;
        private Label label10;
        private Label label9;
        private Label label8;
        private Label print_currency;
        private Label print_type;
        private PictureBox pictureQc;
        private Label label14;
        private Button Btn_cancel;
        private Label label1;
        /// <summary>
        /// Every server call goes through its Post method with an action name, a JSON fragment and
        /// token. It also supplies the window title.
        /// </summary>
        private EvlaniaTool evlaniaTool=new EvlaniaTool();
        /// <summary>
        /// Holds merchantid, outtradeno, threeouttradeno and unitname at indexes 0 to 3.
        /// Getcode_KeyPress fills it and each timer query reuses it.
        /// </summary>
        ArrayList queryParaList = new ArrayList();
        public delegate void SendMessage(string str);
        public event SendMessage SendEvent;
        /// <summary>
        /// Stores the session token, the amount string and the cashier id in the static fields
        /// before the form is shown.
        /// </summary>
        public Scan(string thusertoken, string total, string cashierid)
        {
            InitializeComponent();
            token = thusertoken;
            totalamount = total;
            cashid = cashierid;
        }

        /// <summary>
        /// Moving the receipt panel to x = -900 keeps it out of view, while
        /// PrintDocument1_PrintPage can still draw it to a bitmap.
        /// </summary>
        private void Scan_Load(object sender, EventArgs e)
        {
            this.pictureBox1.Visible = false;
            this.Panel_note.Left = -900;
            this.Text = evlaniaTool.TitleText;
        }

        private void Scan_KeyPress(object sender, KeyPressEventArgs e)
        {
        }

        private void Getcode_TextChanged(object sender, EventArgs e)
        {

        }
        /// <summary>
        /// 回车事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Getcode_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Lets only digits and backspace through to the text box. Enter is also suppressed,
            // but it is still handled below.
            if (!Char.IsDigit(e.KeyChar) && e.KeyChar != '\b')
            {
                e.Handled = true;
            }
            if (e.KeyChar == '\r')
            {
                string code = Getcode.Text;

                if (code == "")
                {
                    MessageBox.Show("请扫码二维码或者输入付款码");
                    Getcode.Focus();
                }
                else
                {
                    // Disabling the box blocks a second submit while the request and its polling
                    // run. Only the failure paths re-enable it.
                    Getcode.Enabled = false;
                    this.label2.Text = "扫码成功，等待用户支付";
                    string paction = "payment.scavepayment.action";
                    // Builds key-value pairs without the outer braces, in the same form Query
                    // uses. For example, code 123 with total 10.00 gives
                    // "paymentCode":"123","totalamount":"10.00","cashierid":"…".
                    string pJson = "\"paymentCode\":\"" + code + "\"," + "\"totalamount\":\"" + totalamount + "\"," + "\"cashierid\":\"" + cashid + "\"";
                    try
                    {
                        string result = evlaniaTool.Post(paction, pJson, token);
                        JObject jo = (JObject)JsonConvert.DeserializeObject(result);
                        Console.WriteLine(result);
                        // A body of JSON null deserializes to null and is caught by the first
                        // test. A body that is not a JSON object fails the JObject cast and goes
                        // to the catch.
                        if (jo == null || jo.ToString() == "null" || jo.ToString() == "")
                        {
                            MessageBox.Show("请扫码正确二维码或者输入正确付款码");
                            Getcode.Enabled = true;
                            Getcode.Text = "";
                            Getcode.Focus();
                        }
                        else
                        {
                            // A missing rs key yields null, which Convert.ToBoolean turns into
                            // false, so the msg branch runs.
                            bool success = Convert.ToBoolean(jo["rs"]);
                            Console.WriteLine(jo);
                            if (success)
                            {
                                // If any of these keys is missing, ToString throws, and the catch
                                // reports it as a network problem.
                                string merchantid = jo["data"]["merchantid"].ToString();
                                string outtradeno = jo["data"]["outtradeno"].ToString();
                                string threeouttradeno = jo["data"]["threeouttradeno"].ToString();
                                string unitname = jo["data"]["unitname"].ToString();
                                // Query reads these by index, so the order must stay merchantid,
                                // outtradeno, threeouttradeno, unitname.
                                // Cleared first so values from an earlier sale are not left at
                                // indexes 0 to 3.
                                queryParaList.Clear();
                                queryParaList.AddRange(new[] { merchantid, outtradeno, threeouttradeno, unitname });
                                //查询
                                Query(queryParaList);
                            }
                            else
                            {
                                MessageBox.Show(jo["msg"].ToString());
                                Getcode.Enabled = true;
                                Getcode.Text = "";
                                Getcode.Focus();
                            }
                        }
                    }
                    catch
                    {
                        // Any exception in the try block is reported as a network problem,
                        // including JSON errors and errors from the first Query call, and the box
                        // takes a new code. Timer1_Tick handles those of later Query calls.
                        MessageBox.Show("请检查网络状态");
                        label2.Text = "请检查网络状态";
                        Getcode.Enabled = true;
                        Getcode.Text = "";
                        Getcode.Focus();
                    }
                }
            }
        }
        /// <summary>
        /// 订单查询
        /// </summary>
        /// <param name="queryParaList"></param>
        private void Query(ArrayList queryParaList)
        {
            // Uses the same action as the payment request, with ctype queryOrder telling them
            // apart. Exceptions are not caught here, so they reach the caller's catch block.
            string paction = "payment.scavepayment.action";
            string merchantid = queryParaList[0].ToString();
            string outtradeno = queryParaList[1].ToString();
            string threeouttradeno = queryParaList[2].ToString();
            string unitname = queryParaList[3].ToString();
            string qJson = "\"ctype\":\"queryOrder\"," + "\"merchantid\":\"" + merchantid + "\"," + "\"outtradeno\":\"" + outtradeno + "\"," + "\"threeouttradeno\":\"" + threeouttradeno + "\"";
            Console.WriteLine(qJson);
            Console.WriteLine(token);
            string result = evlaniaTool.Post(paction, qJson, token);
            JObject jo = (JObject)JsonConvert.DeserializeObject(result);
            bool success = Convert.ToBoolean(jo["rs"]);
            // state is read before rs is checked, so a reply without data throws even when rs is
            // false.
            string state = jo["data"]["state"].ToString();
            // When rs is false, or the state is not 0, 1 or 2, nothing changes: the timer stays
            // stopped and Getcode stays disabled.
            if (success)
            {
                // State 2 is pending. count restarts at 0 and the timer fires every 1000 ms, so
                // the next query runs about five seconds later.
                if (state == "2")
                {
                    //代表状态为发起支付
                    count = 0;
                    this.Timer1.Enabled = true;
                    this.Timer1.Start();
                    this.label2.Text = "扫码成功，等待用户支付";
                }
                else if (state == "0")
                {

                    // Timer1 is already stopped here, either by the tick that called Query or
                    // because it never started, so failure just returns the box to input.
                    this.pictureBox1.Visible = false;
                    Getcode.Enabled = true;
                    Getcode.Text = "";
                    Getcode.Focus();
                    MessageBox.Show("付款失败或已取消付款,请重新扫码");

                }
                else if (state == "1")
                {
                    Timer1.Stop();
                    this.pictureBox1.Visible = false;
                    label2.Text = "收款成功";
                    //收款成功
                    //查询
                    string orderid = jo["data"]["orderid"].ToString();
                    // Fetches the order's detail by orderid to get the channel, voucher, payment
                    // time and merchant remark for the receipt.
                    string act = "appdetail.querydetail";
                    string detailJson = "\"_savetype\":\"collectionquery_detail\"," + "\"id\":\"" + orderid + "\"";
                    string detailResult = evlaniaTool.Post(act, detailJson, token);
                    JObject detail = (JObject)JsonConvert.DeserializeObject(detailResult);
                    if (detail["data"]["channeltype"].ToString() == "WX")
                    {
                        // Appends to the label's design-time prefix. The form closes afterwards,
                        // so this runs once per form.
                        print_type.Text = print_type.Text + "微信支付";
                        printtype = "微信";
                    }
                    else if (detail["data"]["channeltype"].ToString() == "ALI")
                    {
                        print_type.Text = print_type.Text + "支付宝";
                        printtype = "支付宝";
                    }
                    else
                    {
                        print_type.Text = print_type.Text + "其他方式";
                        printtype = "";
                    }
                    // A djq_id of "0" means no voucher, shown as 0元. Otherwise djq_money is
                    // appended.
                    if (detail["data"]["djq_id"].ToString() == "0")
                    {
                        print_djq.Text = print_djq.Text + "0元";
                    }
                    else
                    {
                        print_djq.Text = print_djq.Text + detail["data"]["djq_money"] + "元";
                    }

                    // Speech is skipped when the major version is below 6.
                    if (Environment.OSVersion.Version.Major >= 6)  //大于Windows XP
                    {
                        Speech(printtype);//进行语音播报
                    }
                    this.print_unitname.Text = unitname;
                    this.print_total.Text = print_total.Text + totalamount + "元";
                    this.print_pytime.Text = detail["data"]["gmtpayment"].ToString();
                    this.print_busr.Text = detail["data"]["busremarks"].ToString();
                    this.print_three.Text = threeouttradeno;
                    // Fetches the QR image synchronously from the QrcodeUrl app setting with
                    // orderid appended. A failure throws out of Query before printing or closing.
                    this.pictureQc.Image = Image.FromStream(WebRequest.Create(System.Configuration.ConfigurationManager.AppSettings["QrcodeUrl"] + orderid).GetResponse().GetResponseStream());
                    PrintDocument pd = new PrintDocument();
                    string defaultPrinter = pd.PrinterSettings.PrinterName;
                    string[] printname = defaultPrinter.Split('-');
                    // Only the part before the first hyphen is compared. For example, a default
                    // printer named GP-58 splits to GP and prints, while a name without a hyphen
                    // is compared whole.
                    if (printname[0] == "GP" || printname[0] == "gp")
                    {
                        Printer_note();
                    }
                    // Invoked without a null check, so the owner must subscribe before a payment
                    // can complete.
                    SendEvent("");
                    this.Close();
                }
            }

        }
        /// <summary>
        /// 每秒计时一次，满5次查询一次订单状态
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Timer1_Tick(object sender, EventArgs e)
        {
            count++;
            this.pictureBox1.Visible = true;
            // Timer1 is stopped before each query, so only a pending state restarts polling,
            // through Query or the catch below.
            if (count == 5)
            {
                Timer1.Stop();
                try
                {
                    Query(queryParaList);
                }
                catch
                {
                    // A failed query leaves the order pending: polling goes on.
                    label2.Text = "请检查网络状态";
                    count = 0;
                    Timer1.Start();
                }
            }
        }
        /// <summary>
        /// 小票打印
        /// </summary>
        private void Printer_note()
        {
            try
            {
                PrintDocument1.PrintController = new StandardPrintController();
                PrintDocument1.Print();
            }
            catch
            {
                MessageBox.Show("打印失败，请检查是否有默认打印机");
            }
        }
        /// <summary>
        /// 绘制小票图像
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void PrintDocument1_PrintPage(object sender, PrintPageEventArgs e)
        {
            Graphics g = e.Graphics;
            // The panel is captured at its design size, 164 by 520, and drawn at the page origin.
            // HasMorePages is left false, so one page prints.
            g.Clear(Color.Transparent);

            using (Bitmap bit = new Bitmap(this.Panel_note.Width, this.Panel_note.Height))//绘制区域 
            {
                this.Panel_note.DrawToBitmap(bit, new Rectangle(0, 0, bit.Width, bit.Height));

                g.DrawImage(bit, 0, 0);
            }
        }
        /// <summary>
        /// 语音播报
        /// </summary>
        /// <param name="printtype"></param>
        public void Speech(string printtype)
        {
            SpVoice voice = new SpVoice();
            SpeechVoiceSpeakFlags flags = SpeechVoiceSpeakFlags.SVSFlagsAsync;
            // For example, printtype 支付宝 and total 10.00 end the sentence with 支付宝收款10.00元. An
            // empty printtype leaves the channel out.
            string text = "付一下提醒您" + printtype + "收款" + totalamount + "元";

            // Picks the first installed voice. The asynchronous flag lets Speak return at once, so
            // Query goes on to print and close.
            voice.Voice = voice.GetVoices(string.Empty, string.Empty).Item(0);
            voice.Speak(text, flags);

        }

        private void Panel_note_Paint(object sender, PaintEventArgs e)
        {
        }

        private void label1_Click(object sender, EventArgs e)
        {

        }
        /// <summary>
        /// components owns Timer1, since the timer was created with that container, so the timer is
        /// disposed with it.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        private IContainer components = null;

        private void Btn_cancel_Click(object sender, EventArgs e)
        {
            // Stops polling, hides the window and ends the dialog. The owner disposes the form.
            Timer1.Stop();
            this.Visible = false;//重新扫码
            this.DialogResult = DialogResult.Cancel;
        }

        /// <summary>
        /// Timer1 ticks every 1000 ms. Panel_note holds the receipt labels, whose design-time texts
        /// are prefixes that Query appends values to.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Scan));
            this.Getcode = new System.Windows.Forms.TextBox();
            this.Timer1 = new System.Windows.Forms.Timer(this.components);
            this.label2 = new System.Windows.Forms.Label();
            this.PrintDocument1 = new System.Drawing.Printing.PrintDocument();
            this.Panel_note = new System.Windows.Forms.Panel();
            this.pictureQc = new System.Windows.Forms.PictureBox();
            this.print_currency = new System.Windows.Forms.Label();
            this.print_type = new System.Windows.Forms.Label();
            this.label13 = new System.Windows.Forms.Label();
            this.label12 = new System.Windows.Forms.Label();
            this.label11 = new System.Windows.Forms.Label();
            this.label10 = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.print_three = new System.Windows.Forms.Label();
            this.print_busr = new System.Windows.Forms.Label();
            this.print_pytime = new System.Windows.Forms.Label();
            this.print_djq = new System.Windows.Forms.Label();
            this.print_total = new System.Windows.Forms.Label();
            this.print_unitname = new System.Windows.Forms.Label();
            this.label14 = new System.Windows.Forms.Label();
            this.Btn_cancel = new System.Windows.Forms.Button();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.label1 = new System.Windows.Forms.Label();
            this.Panel_note.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureQc)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.SuspendLayout();
            // 
            // Getcode
            // 
            this.Getcode.Font = new System.Drawing.Font("宋体", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.Getcode.Location = new System.Drawing.Point(174, 107);
            this.Getcode.Name = "Getcode";
            this.Getcode.Size = new System.Drawing.Size(322, 27);
            this.Getcode.TabIndex = 3;
            this.Getcode.TextChanged += new System.EventHandler(this.Getcode_TextChanged);
            this.Getcode.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.Getcode_KeyPress);
            // 
            // Timer1
            // 
            this.Timer1.Interval = 1000;
            this.Timer1.Tick += new System.EventHandler(this.Timer1_Tick);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(261, 241);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(0, 12);
            this.label2.TabIndex = 4;
            // 
            // PrintDocument1
            // 
            this.PrintDocument1.PrintPage += new System.Drawing.Printing.PrintPageEventHandler(this.PrintDocument1_PrintPage);
            // 
            // Panel_note
            // 
            this.Panel_note.Controls.Add(this.pictureQc);
            this.Panel_note.Controls.Add(this.print_currency);
            this.Panel_note.Controls.Add(this.print_type);
            this.Panel_note.Controls.Add(this.label13);
            this.Panel_note.Controls.Add(this.label12);
            this.Panel_note.Controls.Add(this.label11);
            this.Panel_note.Controls.Add(this.label10);
            this.Panel_note.Controls.Add(this.label9);
            this.Panel_note.Controls.Add(this.label8);
            this.Panel_note.Controls.Add(this.label7);
            this.Panel_note.Controls.Add(this.label6);
            this.Panel_note.Controls.Add(this.label4);
            this.Panel_note.Controls.Add(this.label3);
            this.Panel_note.Controls.Add(this.label5);
            this.Panel_note.Controls.Add(this.print_three);
            this.Panel_note.Controls.Add(this.print_busr);
            this.Panel_note.Controls.Add(this.print_pytime);
            this.Panel_note.Controls.Add(this.print_djq);
            this.Panel_note.Controls.Add(this.print_total);
            this.Panel_note.Controls.Add(this.print_unitname);
            this.Panel_note.Location = new System.Drawing.Point(521, 63);
            this.Panel_note.Name = "Panel_note";
            this.Panel_note.Size = new System.Drawing.Size(164, 520);
            this.Panel_note.TabIndex = 5;
            this.Panel_note.Paint += new System.Windows.Forms.PaintEventHandler(this.Panel_note_Paint);
            // 
            // pictureQc
            // 
            this.pictureQc.Location = new System.Drawing.Point(26, 193);
            this.pictureQc.Name = "pictureQc";
            this.pictureQc.Size = new System.Drawing.Size(130, 130);
            this.pictureQc.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pictureQc.TabIndex = 24;
            this.pictureQc.TabStop = false;
            // 
            // print_currency
            // 
            this.print_currency.AutoSize = true;
            this.print_currency.Location = new System.Drawing.Point(-2, 93);
            this.print_currency.Name = "print_currency";
            this.print_currency.Size = new System.Drawing.Size(77, 12);
            this.print_currency.TabIndex = 23;
            this.print_currency.Text = "币种：人民币";
            // 
            // print_type
            // 
            this.print_type.AutoSize = true;
            this.print_type.Location = new System.Drawing.Point(-2, 69);
            this.print_type.Name = "print_type";
            this.print_type.Size = new System.Drawing.Size(65, 12);
            this.print_type.TabIndex = 22;
            this.print_type.Text = "支付方式：";
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Font = new System.Drawing.Font("宋体", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label13.Location = new System.Drawing.Point(59, 476);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(105, 14);
            this.label13.TabIndex = 20;
            this.label13.Text = "www.payservice.example";
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Location = new System.Drawing.Point(-2, 493);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(65, 12);
            this.label12.TabIndex = 19;
            this.label12.Text = "客服电话：";
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Font = new System.Drawing.Font("宋体", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label11.Location = new System.Drawing.Point(60, 493);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(91, 14);
            this.label11.TabIndex = 18;
            this.label11.Text = "400-555-0100";
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label10.Location = new System.Drawing.Point(-2, 476);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(65, 12);
            this.label10.TabIndex = 17;
            this.label10.Text = "官方网址：";
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(-1, 461);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(65, 12);
            this.label9.TabIndex = 16;
            this.label9.Text = "付一下软件";
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(-2, 444);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(149, 12);
            this.label8.TabIndex = 15;
            this.label8.Text = "示例网络服务公司";
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(-2, 138);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(65, 12);
            this.label7.TabIndex = 14;
            this.label7.Text = "付款时间：";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(-2, 325);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(65, 12);
            this.label6.TabIndex = 13;
            this.label6.Text = "商户备注：";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(-2, 373);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(53, 12);
            this.label4.TabIndex = 12;
            this.label4.Text = "流水号：";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(-1, 178);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(77, 12);
            this.label3.TabIndex = 11;
            this.label3.Text = "订单二维码：";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(-11, 422);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(185, 12);
            this.label5.TabIndex = 10;
            this.label5.Text = "***********技术支持***********";
            this.label5.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // print_three
            // 
            this.print_three.Location = new System.Drawing.Point(-1, 388);
            this.print_three.Name = "print_three";
            this.print_three.Size = new System.Drawing.Size(163, 29);
            this.print_three.TabIndex = 9;
            this.print_three.Text = "流水号";
            // 
            // print_busr
            // 
            this.print_busr.AutoEllipsis = true;
            this.print_busr.AutoSize = true;
            this.print_busr.Location = new System.Drawing.Point(-2, 343);
            this.print_busr.Name = "print_busr";
            this.print_busr.Size = new System.Drawing.Size(53, 12);
            this.print_busr.TabIndex = 8;
            this.print_busr.Text = "商户备注";
            // 
            // print_pytime
            // 
            this.print_pytime.AutoSize = true;
            this.print_pytime.Location = new System.Drawing.Point(-2, 156);
            this.print_pytime.Name = "print_pytime";
            this.print_pytime.Size = new System.Drawing.Size(53, 12);
            this.print_pytime.TabIndex = 6;
            this.print_pytime.Text = "付款时间";
            // 
            // print_djq
            // 
            this.print_djq.AutoSize = true;
            this.print_djq.Location = new System.Drawing.Point(-2, 117);
            this.print_djq.Name = "print_djq";
            this.print_djq.Size = new System.Drawing.Size(77, 12);
            this.print_djq.TabIndex = 4;
            this.print_djq.Text = "代金券抵扣：";
            // 
            // print_total
            // 
            this.print_total.AutoSize = true;
            this.print_total.Location = new System.Drawing.Point(-2, 47);
            this.print_total.Name = "print_total";
            this.print_total.Size = new System.Drawing.Size(41, 12);
            this.print_total.TabIndex = 1;
            this.print_total.Text = "收款：";
            // 
            // print_unitname
            // 
            this.print_unitname.AutoSize = true;
            this.print_unitname.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.print_unitname.Location = new System.Drawing.Point(26, 13);
            this.print_unitname.Name = "print_unitname";
            this.print_unitname.Size = new System.Drawing.Size(31, 12);
            this.print_unitname.TabIndex = 0;
            this.print_unitname.Text = "店名";
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.Font = new System.Drawing.Font("宋体", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label14.Location = new System.Drawing.Point(35, 110);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(134, 18);
            this.label14.TabIndex = 6;
            this.label14.Text = "请输入付款码：";
            // 
            // Btn_cancel
            // 
            this.Btn_cancel.BackgroundImage = global::onepay.Properties.Resources.未标题_2;
            this.Btn_cancel.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.Btn_cancel.FlatAppearance.BorderSize = 0;
            this.Btn_cancel.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.Btn_cancel.Font = new System.Drawing.Font("宋体", 15F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.Btn_cancel.ForeColor = System.Drawing.Color.White;
            this.Btn_cancel.Location = new System.Drawing.Point(174, 292);
            this.Btn_cancel.Name = "Btn_cancel";
            this.Btn_cancel.Size = new System.Drawing.Size(277, 42);
            this.Btn_cancel.TabIndex = 8;
            this.Btn_cancel.TabStop = false;
            this.Btn_cancel.Text = "重新扫码";
            this.Btn_cancel.UseVisualStyleBackColor = true;
            this.Btn_cancel.Click += new System.EventHandler(this.Btn_cancel_Click);
            // 
            // pictureBox1
            // 
            this.pictureBox1.Image = global::onepay.Properties.Resources._1448239589_341079;
            this.pictureBox1.Location = new System.Drawing.Point(248, 154);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(84, 74);
            this.pictureBox1.TabIndex = 0;
            this.pictureBox1.TabStop = false;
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
            this.label1.Size = new System.Drawing.Size(576, 48);
            this.label1.TabIndex = 9;
            this.label1.Text = "请使用扫码工具扫描二维码";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.label1.Click += new System.EventHandler(this.label1_Click);
            // 
            // Scan
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(576, 361);
            this.ControlBox = false;
            this.Controls.Add(this.label1);
            this.Controls.Add(this.Btn_cancel);
            this.Controls.Add(this.label14);
            this.Controls.Add(this.Panel_note);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.Getcode);
            this.Controls.Add(this.pictureBox1);
            this.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.SizableToolWindow;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "Scan";
            this.ShowInTaskbar = false;
            this.Load += new System.EventHandler(this.Scan_Load);
            this.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.Scan_KeyPress);
            this.Panel_note.ResumeLayout(false);
            this.Panel_note.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureQc)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
