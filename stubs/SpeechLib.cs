// Stand-in for the SAPI voice (SpeechLib.SpVoice, SpObjectToken): a device that can't be had here.
// Speak writes the text to standard output; GetVoices gives one voice.
using System.Collections;

namespace SpeechLib
{
    public class SpObjectToken
    {
    }

    public class SpVoice : ISpeechVoice
    {
        public SpObjectToken Voice { get; set; }

        public int Speak(string Text, SpeechVoiceSpeakFlags Flags = SpeechVoiceSpeakFlags.SVSFDefault)
        {
            System.Console.WriteLine("SpVoice.Speak: " + Text);
            return 0;
        }

        public ISpeechObjectTokens GetVoices(string RequiredAttributes = "", string OptionalAttributes = "")
        {
            return new Voices();
        }

        private class Voices : ISpeechObjectTokens
        {
            private readonly SpObjectToken[] tokens = { new SpObjectToken() };

            public SpObjectToken Item(int Index)
            {
                return tokens[Index];
            }

            public IEnumerator GetEnumerator()
            {
                return tokens.GetEnumerator();
            }
        }
    }
}
