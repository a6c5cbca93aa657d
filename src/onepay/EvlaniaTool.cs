using System;
using System.Text;
using System.Net;
using System.IO;

namespace onepay
{
    class EvlaniaTool
    {
        private string text_top = "付一下 桌面版 V1.0.3";
        public string TitleText
        {
            get { return text_top; }
        }
        /// <summary>
        /// Builds a form body with a fixed reqhead JSON and the caller's reqbody, then posts it to
        /// the ApiUrl app setting. ReqTime is local time as 14 digits running from year to second.
        /// reqbody must hold only the inner JSON members, because braces are added around it here.
        /// A null thusertoken becomes empty text between the quotes.
        /// </summary>
        public string Post(string function, string reqbody, string thusertoken = null)
        {
            string ReqTime = DateTime.Now.ToString("yyyyMMddHHmmss");
            return HttpPost(System.Configuration.ConfigurationManager.AppSettings["ApiUrl"], "reqhead={\"Version\":\"2.0\",\"Function\":\"" + function + "\",\"ReqTime\":\"" + ReqTime + "\",\"ReqMsgId\":\"2881551a-6193-2bd3-a597-887b466d6826\",\"thusertoken\":\"" + thusertoken + "\"}&reqbody={" + reqbody + "}");
        }

        public  string HttpPost(string url, string strPostdata, string strEncoding = "utf-8")
        {
            // The request body is always encoded as UTF-8, and strEncoding is used only to decode
            // the response.
            Encoding encoding = Encoding.UTF8;
            byte[] postData = encoding.GetBytes(strPostdata);
            HttpWebRequest request = (HttpWebRequest)WebRequest.Create(url);
            request.Method = "post";
            request.Accept = "text/html, application/xhtml+xml, */*";
            request.ContentType = "application/x-www-form-urlencoded";
            // ContentLength is set before GetRequestStream, and the using block closes the stream
            // so that GetResponse can send the completed body.
            request.ContentLength = postData.Length;
            using (Stream outstream = request.GetRequestStream())
            {
                outstream.Write(postData, 0, postData.Length);
            }
            HttpWebResponse response = (HttpWebResponse)request.GetResponse();
            using (StreamReader sr = new StreamReader(response.GetResponseStream(), Encoding.GetEncoding(strEncoding)))
            {
                return sr.ReadToEnd();
            }
        }
    }
}
