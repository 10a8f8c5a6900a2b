/*
 * Title settings for a digital table: on/off flag, text, alignment, background colors and gradient
 * switch.
 */
using System;
using Alnolor.MIT.Comuns.Enumerates;

namespace Alnolor.MIT.Comuns.TO.TabelaDigital
{
    public class DadosTitulo
    {
        public Boolean AtivaTitulo { get; set; }
        /// <summary>
        /// Texto do Titulo da Tabela
        /// </summary>
        public String Descricao { get; set; }
        public EnumAlinhamentoTabela AlinhamentoTitulo { get; set; }
        /// <summary>
        /// System.Drawing.Color defaults to Color.Empty until set.
        /// </summary>
        public System.Drawing.Color CorFundoTitulo { get; set; }
        public System.Drawing.Color CorFundoTexto { get; set; }
        public bool AtivaDegradeTitulo { get; set; }
    }
}
