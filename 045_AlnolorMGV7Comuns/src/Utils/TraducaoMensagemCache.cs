using System;
using System.Collections.Generic;
using Alnolor.Componentes;

namespace Alnolor.MGV7.Comuns.Utils
{
    public class TraducaoMensagemCache
    {
        static Dictionary<bool, string> FValoresSimNao = new Dictionary<bool, string>();

        /// <summary>
        /// Traduz um Booleano em um texto Sim ou Não.
        /// </summary>
        /// 
        /// <param name="valor">Booleano a ser traduzido.</param>
        /// <param name="stringConexao">String de conexão.</param>
        /// 
        /// <returns>Retorna um texto traduzido.</returns>
        public static string TraduzBoolean(bool valor, string stringConexao)
        {
            lock (FValoresSimNao)
            {
                if (FValoresSimNao.ContainsKey(valor))
                {
                    return FValoresSimNao[valor];
                }
                else
                {
                    if (valor)
                    {
                        FValoresSimNao.Add(valor, TraducaoAlnolor.ObtemInstancia().TraduzTag("56"));
                    }
                    else
                    {
                        FValoresSimNao.Add(valor, TraducaoAlnolor.ObtemInstancia().TraduzTag("57"));
                    }
                    return FValoresSimNao[valor];
                }
            }
        }

    }
}
