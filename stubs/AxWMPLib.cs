// Stand-in for the Windows Media Player ActiveX control (AxWMPLib.AxWindowsMediaPlayer): a device
// that can't be had here. A hidden control that reports the URL it is given on standard output.
using System.ComponentModel;
using System.Windows.Forms;

namespace AxWMPLib
{
    public class AxWindowsMediaPlayer : Control, ISupportInitialize
    {
        private string url;

        public AxHost.State OcxState { get; set; }

        public string URL
        {
            get { return url; }
            set
            {
                url = value;
                System.Console.WriteLine("AxWindowsMediaPlayer.URL: " + value);
            }
        }

        public void BeginInit()
        {
        }

        public void EndInit()
        {
        }
    }
}
