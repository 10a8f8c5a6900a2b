/*
 * Exposes two native file routines from toltx.dll, each taking a key, a source file path and a
 * destination folder, and reports their result as a bool.
 */
using System.Runtime.InteropServices;

namespace TALNEVAN.MGV.Integracao.Arquivos.Criptografia
{
    public class CriptografiaWrapper
    {
        [DllImport(@"toltx.dll", EntryPoint = "CriptografaArquivo")]
        private static extern int EXT_CriptografaArquivo(string chave, string arquivo, string pastaDestino);

        [DllImport(@"toltx.dll", EntryPoint = "DescriptografaArquivo")]
        private static extern int EXT_DescriptografaArquivo(string chave, string arquivo, string pastaDestino);

        public static bool CriptografaArquivo(string chave, string arquivo, string pastaDestino)
        {
            int retorno = CriptografiaWrapper.EXT_CriptografaArquivo(chave, arquivo, pastaDestino);

            // Only a native return of exactly 1 counts as success; any other code gives false.
            return retorno == 1;
        }

        public static bool DescriptografaArquivo(string chave, string arquivo, string pastaDestino)
        {
            int retorno = CriptografiaWrapper.EXT_DescriptografaArquivo(chave, arquivo, pastaDestino);

            return retorno == 1;
        }
    }

    /// <summary>
    /// Fields are laid out in declaration order for native code: two bytes, then text copied inline
    /// into a fixed 256-character buffer.
    /// </summary>
    [StructLayout(LayoutKind.Sequential)]
    internal struct RC4_STATE
    {
        public byte x;
        public byte y;

        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 256)]
        public string text;
    }
}
