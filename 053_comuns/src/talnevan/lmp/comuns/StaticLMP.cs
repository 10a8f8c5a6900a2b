/*
 * Holds two process-wide update flags in static fields, both false at startup; any code in the
 * process reads and sets them directly, with no locking.
 */
namespace talnevan.lmp.comuns
{
    public static class StaticLMP
    {
        private static bool _prontoParaUpdate = false;
        private static bool _prontoParaAplicarUpdate = false;

        public static bool ProntoParaUpdate
        {
            get { return _prontoParaUpdate; }
            set { _prontoParaUpdate = value; }
        }

        public static bool ProntoParaAplicarUpdate
        {
            get { return _prontoParaAplicarUpdate; }
            set { _prontoParaAplicarUpdate = value; }
        }
    }
}
