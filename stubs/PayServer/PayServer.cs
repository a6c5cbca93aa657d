// Stand-in for the payment platform that onepay talks to: it can't be had here. A small working
// replacement on HttpListener (127.0.0.1, port 8030 unless the first argument names another), with
// its state in memory: two accounts of one shop (cashier / 123456, role 67; merchant / 123456,
// role 66), orders that are paid on their second query, payment notices and order QR codes.
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using QRCoder;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;

namespace PayServer
{
    public class Server
    {
        private const string MerchantId = "M0001";
        private const string UnitName = "示例便利店";
        private const string BusRemarks = "欢迎光临";

        private class Account
        {
            public string Password, RoleId, CashierId, Name;
            public bool Online;
        }

        private class Bill
        {
            public string id, guid, bctype, channeltype, totalamount, paysuccess, djq_id, djq_money,
                busremarks, remarks, gmtpayment, cgname, cashier_name;
            [JsonIgnore] public string PaymentCode, CashierId, OutTradeNo, ThreeOutTradeNo;
            [JsonIgnore] public bool CodeReused;
            [JsonIgnore] public int Queries;
        }

        private class Notice
        {
            public string id, content, orderid;
            [JsonIgnore] public DateTime PaidAt;
            [JsonIgnore] public string CashierId;
            [JsonIgnore] public bool Played;
        }

        private readonly Dictionary<string, Account> accounts = new Dictionary<string, Account>
        {
            { "cashier", new Account { Password = "123456", RoleId = "67", CashierId = "1001", Name = "收银员一" } },
            { "merchant", new Account { Password = "123456", RoleId = "66", Name = "店主" } },
        };
        private readonly Dictionary<string, Account> tokens = new Dictionary<string, Account>();
        private readonly List<Bill> bills = new List<Bill>();
        private readonly List<Notice> notices = new List<Notice>();
        private readonly HttpListener listener = new HttpListener();

        public static void Main(string[] args)
        {
            int port = args.Length > 0 ? int.Parse(args[0]) : 8030;
            new Server().Start(port);
            Console.WriteLine("PayServer stand-in listening on http://127.0.0.1:" + port + "/");
            Thread.Sleep(Timeout.Infinite);
        }

        public void Start(int port)
        {
            listener.Prefixes.Add("http://127.0.0.1:" + port + "/");
            listener.Start();
            new Thread(Serve) { IsBackground = true }.Start();
        }

        public void Stop()
        {
            listener.Close();
        }

        private void Serve()
        {
            while (listener.IsListening)
            {
                HttpListenerContext context;
                try
                {
                    context = listener.GetContext();
                }
                catch (Exception)
                {
                    return;
                }
                try
                {
                    byte[] answer;
                    if (context.Request.QueryString["_path"] == "fdz/orderqrcode/qrcode")
                    {
                        answer = QrCode(context.Request.QueryString["orderid"]);
                        context.Response.ContentType = "image/png";
                    }
                    else
                    {
                        string form = new StreamReader(context.Request.InputStream, Encoding.UTF8).ReadToEnd();
                        lock (bills)
                        {
                            answer = Encoding.UTF8.GetBytes(Answer(form));
                        }
                        context.Response.ContentType = "application/json; charset=utf-8";
                    }
                    context.Response.OutputStream.Write(answer, 0, answer.Length);
                }
                catch (Exception ex)
                {
                    Console.WriteLine(ex);
                    context.Response.StatusCode = 500;
                }
                context.Response.Close();
            }
        }

        private static byte[] QrCode(string orderid)
        {
            using (QRCodeGenerator generator = new QRCodeGenerator())
            using (QRCodeData data = generator.CreateQrCode(orderid ?? "", QRCodeGenerator.ECCLevel.M))
            {
                return new PngByteQRCode(data).GetGraphic(5);
            }
        }

        /// <summary>
        /// The form is reqhead={...}&amp;reqbody={...}, not URL-encoded.
        /// </summary>
        private string Answer(string form)
        {
            int split = form.IndexOf("&reqbody=", StringComparison.Ordinal);
            JObject head = JObject.Parse(form.Substring("reqhead=".Length, split - "reqhead=".Length));
            JObject body = JObject.Parse(form.Substring(split + "&reqbody=".Length));
            string function = (string)head["Function"];
            if (function == "applogin.action")
            {
                Account account;
                if (!accounts.TryGetValue((string)body["username"] ?? "", out account) || account.Password != (string)body["password"])
                {
                    return Fail("用户名或密码错误");
                }
                string token = Guid.NewGuid().ToString("N");
                tokens[token] = account;
                account.Online = true;
                return Ok(new { thusertoken = token, roleid = account.RoleId });
            }
            Account user;
            if (!tokens.TryGetValue((string)head["thusertoken"] ?? "", out user))
            {
                return Fail("请重新登录");
            }
            string savetype = (string)body["_savetype"];
            switch (function)
            {
                case "appindex.action":
                    if (savetype == "cashier")
                    {
                        return Ok(new { cashierid = user.CashierId });
                    }
                    return savetype == "getnetbus" ? Ok(new { unitname = UnitName }) : Ok(new { });
                case "payment.scavepayment.action":
                    return (string)body["ctype"] == "queryOrder" ? QueryOrder(body) : Pay(body, user);
                case "appdetail.querydetail":
                    if (savetype == "collectionquery_detail")
                    {
                        Bill bill = bills.FirstOrDefault(b => b.id == (string)body["id"]);
                        return bill == null ? Fail("订单不存在") : Ok(bill);
                    }
                    if (savetype == "collectionquery")
                    {
                        string cashierid = (string)body["cashierid"] ?? "";
                        return Ok(bills.Where(b => cashierid == "" || b.CashierId == cashierid).Reverse());
                    }
                    break;
                case "fuyixia.pcbroadcast.query":
                    if (savetype == "getlist")
                    {
                        DateTime logintime = DateTime.ParseExact((string)body["logintime"], "yyyy-MM-dd HH:mm:ss", CultureInfo.InvariantCulture);
                        string cashierid = (string)body["cashierid"] ?? "";
                        Notice notice = notices.FirstOrDefault(n => !n.Played && n.PaidAt >= logintime && (cashierid == "" || n.CashierId == cashierid));
                        return notice == null ? JsonConvert.SerializeObject(new { rs = false }) : Ok(notice);
                    }
                    if (savetype == "upstate")
                    {
                        notices.Where(n => n.id == (string)body["rowid"]).ToList().ForEach(n => n.Played = true);
                        return Ok(new { });
                    }
                    break;
                case "fuyixia.checkstand.cashier.offline":
                    accounts.Values.Where(a => a.CashierId != null && a.CashierId == (string)body["id"]).ToList().ForEach(a => a.Online = false);
                    return Ok(new { });
            }
            return Fail("未知的请求");
        }

        /// <summary>
        /// A new order in state "2". A code that is not 16 to 24 digits, or an amount that is not
        /// a positive number, answers null.
        /// </summary>
        private string Pay(JObject body, Account user)
        {
            string code = (string)body["paymentCode"] ?? "";
            decimal amount;
            if (!Regex.IsMatch(code, "^[0-9]{16,24}$") || !decimal.TryParse((string)body["totalamount"], NumberStyles.Number, CultureInfo.InvariantCulture, out amount) || amount <= 0)
            {
                return "null";
            }
            int number = bills.Count + 1;
            int channel = int.Parse(code.Substring(0, 2));
            Bill bill = new Bill
            {
                id = number.ToString(),
                guid = Guid.NewGuid().ToString(),
                bctype = "1",
                channeltype = channel >= 10 && channel <= 15 ? "WX" : channel >= 25 && channel <= 30 ? "ALI" : "UNION",
                totalamount = (string)body["totalamount"],
                paysuccess = "0",
                djq_id = "0",
                djq_money = "0",
                busremarks = BusRemarks,
                remarks = "扫码收款",
                gmtpayment = "",
                cgname = UnitName,
                cashier_name = user.Name,
                PaymentCode = code,
                CashierId = (string)body["cashierid"] ?? "",
                OutTradeNo = DateTime.Now.ToString("yyyyMMddHHmmss") + number.ToString("D6"),
                ThreeOutTradeNo = "4200" + DateTime.Now.ToString("yyyyMMdd") + number.ToString("D10"),
                CodeReused = bills.Any(b => b.PaymentCode == code),
            };
            bills.Add(bill);
            return Ok(new { merchantid = MerchantId, outtradeno = bill.OutTradeNo, threeouttradeno = bill.ThreeOutTradeNo, unitname = UnitName });
        }

        /// <summary>
        /// "2" on the first query, then "1" (paid, with a notice queued); "0" for a reused code.
        /// </summary>
        private string QueryOrder(JObject body)
        {
            Bill bill = bills.FirstOrDefault(b => (string)body["merchantid"] == MerchantId && b.OutTradeNo == (string)body["outtradeno"] && b.ThreeOutTradeNo == (string)body["threeouttradeno"]);
            if (bill == null)
            {
                return Fail("订单不存在");
            }
            string state = "0";
            if (!bill.CodeReused)
            {
                state = bill.Queries++ == 0 ? "2" : "1";
            }
            if (state == "1" && bill.paysuccess != "1")
            {
                DateTime now = DateTime.Now;
                bill.paysuccess = "1";
                bill.gmtpayment = now.ToString("yyyy-MM-dd HH:mm:ss");
                notices.Add(new Notice { id = (notices.Count + 1).ToString(), content = "收款" + bill.totalamount + "元", orderid = bill.id, PaidAt = now, CashierId = bill.CashierId });
            }
            return Ok(new { state, orderid = bill.id });
        }

        private static string Ok(object data)
        {
            return JsonConvert.SerializeObject(new { rs = true, data });
        }

        private static string Fail(string msg)
        {
            return JsonConvert.SerializeObject(new { rs = false, msg, data = new { } });
        }
    }
}
