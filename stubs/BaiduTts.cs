// Stand-in for the Baidu speech synthesis client (Baidu.Aip.Speech.Tts, TtsResponse): the served
// package can't reach its cloud here (its addresses are fixed in it and its sign-in is HTTPS).
// The audio data it gives is the text's UTF-8 bytes.
using System.Collections.Generic;
using System.Text;

namespace Baidu.Aip.Speech
{
    public class TtsResponse
    {
        public bool Success { get; set; }

        public byte[] Data { get; set; }
    }

    public class Tts
    {
        public Tts(string apiKey, string secretKey)
        {
        }

        public TtsResponse Synthesis(string text, Dictionary<string, object> options = null)
        {
            return new TtsResponse { Success = true, Data = Encoding.UTF8.GetBytes(text) };
        }
    }
}
