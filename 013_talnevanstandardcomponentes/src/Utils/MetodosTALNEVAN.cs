using System;

namespace talnevan.standard.componentes.Utils
{
    public class MetodosTALNEVAN
    {
        #region Métodos
        /// <summary>
        /// Converte um array de bytes em uma string
        /// </summary>
        /// <param name="lista">Lista de Bytes</param>
        /// <returns>Um string com o resultado</returns>
        public static String ConvertByteListToString(Byte[] lista)
        {
            String retorno = String.Empty;

            if (null != lista)
            {
                char[] chrLista = new char[lista.Length];

                for (int i = 0; i < lista.Length; i++)
                {
                    chrLista[i] = ((char)lista[i]);
                }

                retorno = new String(chrLista);
            }

            return retorno;
        }

        /// <summary>
        /// Converte uma string em um array de Bytes
        /// </summary>
        /// <param name="dado">String a converter</param>
        /// <returns>Array de bytes com o resultado</returns>
        public static Byte[] ConvertStringToByteList(String dado)
        {
            Byte[] Lista = new Byte[] { };

            if (!String.IsNullOrEmpty(dado))
            {
                char[] chr = dado.ToCharArray();
                Lista = new Byte[chr.Length];
                for (int i = 0; i < chr.Length; i++)
                {
                    Lista[i] = (byte)chr[i];
                }
            }

            return Lista;
        }
        #endregion
    }
}
