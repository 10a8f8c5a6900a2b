/*
 * P/Invoke wrapper over the file encryption and decryption entry points of toltx.dll. Each public
 * method forwards the key, source file and destination folder as ANSI strings. A native return of
 * exactly 1 maps to true and anything else to false, while the native library does all the file
 * work.
 */
using System.Runtime.InteropServices;

namespace Alnolor.MGV6.Comuns.Criptografia
{
   
    public class CriptografiaWrapper
    {
        #region DLLIMPORT
        [DllImport("toltx.dll", EntryPoint = "CriptografaArquivo")]
        private static extern int EXT_CriptografaArquivo
        (
            [MarshalAs(UnmanagedType.LPStr)]
            string chave,
            [MarshalAs(UnmanagedType.LPStr)]
            string arquivo,
            [MarshalAs(UnmanagedType.LPStr)]
            string pastaDestino
        );

        [DllImport("toltx.dll", EntryPoint = "DescriptografaArquivo")]
        private static extern int EXT_DescriptografaArquivo
        (
            [MarshalAs(UnmanagedType.LPStr)]
            string chave,
            [MarshalAs(UnmanagedType.LPStr)]
            string arquivo,
            [MarshalAs(UnmanagedType.LPStr)]
            string pastaDestino
        );
        #endregion

        public static bool CriptografaArquivo(string chave, string arquivo, string pastaDestino)
        {
            int retorno = EXT_CriptografaArquivo(chave, arquivo, pastaDestino);
            return retorno == 1;
        }

        public static bool DescriptografaArquivo(string chave, string arquivo, string pastaDestino)
        {
            // Unlike the tolcom.dll wrapper, this decryption returns no handle, so nothing needs
            // releasing afterwards.
            int retorno = EXT_DescriptografaArquivo(chave, arquivo, pastaDestino);
            return retorno == 1;
        }
    }
}
