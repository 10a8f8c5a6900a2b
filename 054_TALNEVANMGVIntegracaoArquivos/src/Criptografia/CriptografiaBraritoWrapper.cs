using System;
using System.Runtime.InteropServices;
using Microsoft.Win32.SafeHandles;


namespace TALNEVAN.MGV.Integracao.Arquivos.Criptografia
{
    public class CriptografiaBraritoWrapper
    {
        /* Funcao para criptografar
            * chave - chave de criptografia
            * arquivo - path no disco do arquivo a ser criptografado
            * pasta da saida - path no disco para armazenar o arquivo criptografado
            * */
        [DllImport("tolcom.dll", EntryPoint = "EncodeFile", CharSet = CharSet.Ansi)]
        private static extern int EXT_CriptografaArquivo(String chave, String arquivo, String pastaDestino);

        /* Funcao para descriptografar
           * chave - chave de criptografia
           * arquivo - path no disco do arquivo a ser descriptografado
           * pasta da saida - path no disco para armazenar o arquivo criptografado
           * handle - retorna o identificador do arquivo descriptografado
           * */
        [DllImport("tolcom.dll", EntryPoint = "DecodeFile", CharSet = CharSet.Ansi)]
        private static extern int EXT_DescriptografaArquivo(string chave, string arquivo, string pastaDestino, ref uint handle);

        public static bool CriptografaArquivo(string chave, string arquivo, string pastaDestino)
        {
            int resultado = EXT_CriptografaArquivo(chave, arquivo, pastaDestino);

            return (resultado == 1);
        }

        public static bool DescriptografaArquivo(string chave, string arquivo, string pastaDestino)
        {
            uint handle = 0;
            IntPtr IntHandle;
            int resultado = EXT_DescriptografaArquivo(chave, arquivo, pastaDestino, ref handle);
            SafeFileHandle tempHandle;

            if (resultado == 1)
            {
                IntHandle = new IntPtr(handle);
                // desfaz comunicacao e fecha arquivo aberto
                tempHandle = new SafeFileHandle(IntHandle, true);
                tempHandle.Close();
            }

            return (resultado == 1);
        }
    }
}
