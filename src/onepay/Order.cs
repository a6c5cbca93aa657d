/*
 * Holds one order record read from or written to JSON with Newtonsoft.Json, each property bound to
 * a fixed key by its JsonProperty attribute.
 */
using Newtonsoft.Json;

namespace onepay
{
    class Order
    {
        /// <summary>
        /// Each attribute key equals its property name, so renaming a property leaves its JSON key
        /// unchanged.
        /// </summary>
        [JsonProperty("id")]
        public string id { get; set; }
        
        [JsonProperty("guid")]
        public string guid { get; set; }

        [JsonProperty("bctype")]
        public string bctype { get; set; }

        [JsonProperty("channeltype")]
        public string channeltype { get; set; }

        /// <summary>
        /// Amounts stay strings, so JSON numbers arrive unparsed; callers convert before
        /// arithmetic.
        /// </summary>
        [JsonProperty("totalamount")]
        public string totalamount { get; set; }

        [JsonProperty("paysuccess")]
        public string paysuccess { get; set; }

        [JsonProperty("djq_id")]
        public string djq_id { get; set; }

        [JsonProperty("djq_money")]
        public string djq_money { get; set; }

        [JsonProperty("busremarks")]
        public string busremarks { get; set; }

        [JsonProperty("remarks")]
        public string remarks { get; set; }

        [JsonProperty("gmtpayment")]
        public string gmtpayment { get; set; }

        [JsonProperty("cgname")]
        public string cgname { get; set; }

        [JsonProperty("cashier_name")]
        public string cashier_name { get; set; }
    }
}
