// Stand-in for the Windows Media Player ActiveX control (AxWMPLib): a plain control that plays nothing.
using System.ComponentModel;
using System.Windows.Forms;

namespace AxWMPLib
{
    public class AxWindowsMediaPlayer : Control, ISupportInitialize
    {
        public AxHost.State OcxState { get; set; }

        /// <summary>Mídia aberta pelo player.</summary>
        public string URL { get; set; }

        public WMPControls Ctlcontrols { get; } = new WMPControls();

        public WMPSettings settings { get; } = new WMPSettings();

        public void BeginInit()
        {
        }

        public void EndInit()
        {
        }
    }

    public class WMPControls
    {
        public void play()
        {
        }

        public void pause()
        {
        }

        public void stop()
        {
        }
    }

    public class WMPSettings
    {
        public bool autoStart { get; set; }
    }
}
