/*
 * Exposed to page script as a host object; FecharAvaliacao raises a static event shared by all
 * instances, with the calling instance as sender.
 */
using System;
using System.Runtime.InteropServices;

namespace PRIRALIX.Izix.WindowsForms.UserControls
{
    [ComVisible(true)]
    public class JsInteropFonteDocumento
    {
        public static event EventHandler OnFecharAvaliacao;

        public void FecharAvaliacao()
        {
            OnFecharAvaliacao?.Invoke(this, new EventArgs());
        }
    }
}
