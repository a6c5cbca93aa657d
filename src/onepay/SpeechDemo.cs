/*
 * Turns text into an audio file through the Baidu TTS client, whose ApiKey and SecretKey come from
 * the application settings. The options set speed 5, volume 7 and voice 4.
 */
using Baidu.Aip.Speech;
using System.Collections.Generic;
using System.Configuration;
using System.IO;

namespace Baidu.Aip.Demo
{
    /// <summary>
    /// 语音合成：把文字合成为音频文件
    /// </summary>
    public class SpeechDemo
    {
        private readonly Tts _ttsClient;

        public SpeechDemo()
        {
            _ttsClient = new Tts(ConfigurationManager.AppSettings["ApiKey"], ConfigurationManager.AppSettings["SecretKey"]);
        }

        public void Tts(string text, string file)
        {
            var option = new Dictionary<string, object>()
            {
                {"spd", 5}, // 语速
                {"vol", 7}, // 音量
                {"per", 4}  // 发音人
            };
            var result = _ttsClient.Synthesis(text, option);

            // If synthesis fails, no file is written and the caller gets no error.
            if (result.Success)
            {
                File.WriteAllBytes(file, result.Data);
            }
        }
    }
}
