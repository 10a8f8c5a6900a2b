/*
 * Reads the library version through the native WLeVersao call into a six-byte buffer and converts
 * it to text on each VERSAO_ATUAL access, so every read calls native code again.
 */
using System;
using Alnolor.Componentes;
using System.Runtime.InteropServices;

namespace PRIRALIX.PCLINK7
{
    class InfoVersao
    {
        [DllImport("PCLink7.dll", SetLastError = true, ExactSpelling = false)]
        public static extern int WLeVersao(Byte[] versao);

        public static string VERSAO_ATUAL
        {
            get
            {
                Byte[] retorno = new Byte[6];
                WLeVersao(retorno);

                return Metodos.ConvertByteListToString(retorno);
            }
        }
    }
}
