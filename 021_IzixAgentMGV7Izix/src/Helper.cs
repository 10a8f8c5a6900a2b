using System;
using Alnolor.MGV7.Comuns.Enums;
using Alnolor.MGV7.Comuns.Utils;
using cloud.zalvivik.comuns.Enums;

namespace IzixAgentMGV7.Izix
{
    /// <summary>
    /// Dados da instalação enviados ao portal da Izix.
    /// </summary>
    internal static class Helper
    {
        public static string GetMacAddress()
        {
            return talnevan.lmp.comuns.HelperLMP.GetMacAddress();
        }

        /// <summary>
        /// Idioma padrão do MGV convertido para o idioma da cloud (pelo nome: os dois enums têm Portugues, Ingles e Espanhol).
        /// </summary>
        public static EnumTipoIdioma ConvertertIdiomaMGV_IdiomaCloud()
        {
            EnumTipoIdioma idiomaCloud;
            if (Enum.TryParse(((EnumIdioma)TraducaoAlnolor.ObtemInstancia().IdiomaPadrao).ToString(), out idiomaCloud))
                return idiomaCloud;

            return EnumTipoIdioma.Portugues;
        }
    }
}
