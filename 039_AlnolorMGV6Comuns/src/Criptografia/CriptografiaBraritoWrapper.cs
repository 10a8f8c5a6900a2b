/*
 * Thin P/Invoke wrapper over the file encoder and decoder exported by tolcom.dll. Each public
 * method passes the key, source path and destination folder as ANSI strings. Success is reported
 * only when the native call returns exactly 1. A missing DLL or entry point surfaces as a runtime
 * exception instead.
 */
using Microsoft.Win32.SafeHandles;
using System;
using System.Runtime.InteropServices;

namespace Alnolor.MGV6.Comuns.Criptografia
{
   
    public class CriptografiaBraritoWrapper
    {
        #region DLLIMPORT
        [DllImport("tolcom.dll", EntryPoint = "EncodeFile")]
        private static extern int EXT_CriptografaArquivo
        (
            [MarshalAs(UnmanagedType.LPStr)]
            string chave,
            [MarshalAs(UnmanagedType.LPStr)]
            string arquivo,
            [MarshalAs(UnmanagedType.LPStr)]
            string pastaDestino
        );

        [DllImport("tolcom.dll", EntryPoint = "DecodeFile")]
        private static extern int EXT_DescriptografaArquivo
        (
            [MarshalAs(UnmanagedType.LPStr)]
            string chave,
            [MarshalAs(UnmanagedType.LPStr)]
            string arquivo,
            [MarshalAs(UnmanagedType.LPStr)]
            string pastaDestino,
            ref UInt32 handle
        );
        #endregion

        public static bool CriptografaArquivo(string chave, string arquivo, string pastaDestino)
        {
            int retorno = EXT_CriptografaArquivo(chave, arquivo, pastaDestino);
            return retorno == 1;
        }

        public static bool DescriptografaArquivo(string chave, string arquivo, string pastaDestino)
        {
            IntPtr Handle;
            SafeFileHandle Ptr;
            UInt32 handleOutRef = 0;

            int retorno = EXT_DescriptografaArquivo(chave, arquivo, pastaDestino, ref handleOutRef);

            // On success the decoder returns a handle through the ref argument; wrapping it in an
            // owning SafeFileHandle and closing it releases that handle. On failure the handle is
            // left untouched.
            if (retorno == 1)
            {
                Handle = new IntPtr(handleOutRef);
                Ptr = new SafeFileHandle(Handle, true);
                Ptr.Close();
            }

            return retorno == 1;
        }
    }
}
