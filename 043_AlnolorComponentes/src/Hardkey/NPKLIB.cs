using System.Runtime.InteropServices;

namespace Hardkey
{
    /// <summary>
    /// Funções da biblioteca nativa da chave USB (32 bits). KlcInitDrv devolve diferente de zero com
    /// o driver instalado; KlcOpen devolve o handle da chave (negativo se não há chave).
    /// </summary>
    public static class NPKLIB
    {
        private const string Biblioteca = "NPKLIB.dll";

        [DllImport(Biblioteca)]
        public static extern int KlcInitDrv();

        [DllImport(Biblioteca)]
        public static extern int KlcOpen(int modo, uint uID, out int erro);

        [DllImport(Biblioteca)]
        public static extern int KlcClose(int handle);

        [DllImport(Biblioteca)]
        public static extern int KlcRead(int handle, byte[] buffer, int tamanho);

        [DllImport(Biblioteca)]
        public static extern int KlcWrite(int handle, byte[] buffer, int tamanho);
    }

    /// <summary>
    /// As mesmas funções da biblioteca nativa da chave USB, para processos de 64 bits.
    /// </summary>
    public static class NPKLIB64
    {
        private const string Biblioteca = "NPKLIB64.dll";

        [DllImport(Biblioteca)]
        public static extern int KlcInitDrv();

        [DllImport(Biblioteca)]
        public static extern int KlcOpen(int modo, uint uID, out int erro);

        [DllImport(Biblioteca)]
        public static extern int KlcClose(int handle);

        [DllImport(Biblioteca)]
        public static extern int KlcRead(int handle, byte[] buffer, int tamanho);

        [DllImport(Biblioteca)]
        public static extern int KlcWrite(int handle, byte[] buffer, int tamanho);
    }
}
