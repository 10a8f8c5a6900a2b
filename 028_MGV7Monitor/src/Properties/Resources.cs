// Stand-in for the monitor's image resources (no image or .resx file is in the tree): blank images and icons.
using System.Drawing;

namespace MGV7Monitor.Properties
{
    internal static class Resources
    {
        internal static Icon Icon => Branco.NovoIcone(32);

        internal static Icon warn => Branco.NovoIcone(32);

        internal static Bitmap action_log => new Bitmap(16, 16);

        internal static Bitmap stop_16_h => new Bitmap(16, 16);

        internal static Bitmap titulo_monitor => new Bitmap(500, 25);
    }

    internal static class Branco
    {
        internal static Icon NovoIcone(int lado)
        {
            return Icon.FromHandle(new Bitmap(lado, lado).GetHicon());
        }
    }
}
