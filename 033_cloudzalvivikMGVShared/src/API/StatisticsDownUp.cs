using System.Diagnostics;
using System.Threading;

namespace cloud.zalvivik.MGV.Shared.API
{
    /// <summary>
    /// Running totals of the integration uploads: count, bytes sent, upload time and API time.
    /// </summary>
    public static class StatisticsDownUp
    {
        private static long _quantidadeUploads;
        private static long _bytesEnviados;
        private static long _milissegundosUpload;
        private static long _milissegundosProcessamentoAPI;

        public static long QuantidadeUploads => Interlocked.Read(ref _quantidadeUploads);
        public static long BytesEnviados => Interlocked.Read(ref _bytesEnviados);
        public static long MilissegundosUpload => Interlocked.Read(ref _milissegundosUpload);
        public static long MilissegundosProcessamentoAPI => Interlocked.Read(ref _milissegundosProcessamentoAPI);

        /// <summary>
        /// Adds one upload: the time since inicioUpload started, less what the API spent
        /// processing, is the transfer time.
        /// </summary>
        public static void AtualizaEstatisticasUpload(long milissegundosProcessamentoAPI, Stopwatch inicioUpload, long bytes)
        {
            long total = inicioUpload.ElapsedMilliseconds;
            Interlocked.Increment(ref _quantidadeUploads);
            Interlocked.Add(ref _bytesEnviados, bytes);
            Interlocked.Add(ref _milissegundosUpload, System.Math.Max(0, total - milissegundosProcessamentoAPI));
            Interlocked.Add(ref _milissegundosProcessamentoAPI, milissegundosProcessamentoAPI);
        }
    }
}
