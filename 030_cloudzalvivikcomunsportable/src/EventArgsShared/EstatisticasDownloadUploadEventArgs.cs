/*
 * Pairs a Stopwatch with a DadosRetornoAPI so an event can report timing alongside a transfer's
 * result. The handler gets the same Stopwatch instance, which may still be running. Unlike the
 * other argument types here, this one does not derive from EventArgs.
 */
using System.Diagnostics;
using cloud.zalvivik.comuns.portable.Implementation;

namespace cloud.zalvivik.comuns.portable.EventArgsShared
{
    public class EstatisticasDownloadUploadEventArgs
    {
        private Stopwatch cronometro;
        private DadosRetornoAPI dadosRetornoAPI;

        public EstatisticasDownloadUploadEventArgs(Stopwatch cronometro, DadosRetornoAPI dadosRetornoAPI)
        {
            Cronometro = cronometro;
            DadosRetornoAPI = dadosRetornoAPI;
        }

        public Stopwatch Cronometro { get => cronometro; set => cronometro = value; }
        public DadosRetornoAPI DadosRetornoAPI { get => dadosRetornoAPI; set => dadosRetornoAPI = value; }
    }
}
