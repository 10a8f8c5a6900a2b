using System.Collections.Generic;
using Alnolor.MGV6.Formularios.Controles.Enums;

namespace Alnolor.MGV6.Formularios.Controles.VOs
{
    /// <summary>
    /// Value Object que armazena os atributos dos tipos de campos da pesquisa avançada.
    /// </summary>
    public class TipoCampoVO
    {
        private TipoDeCampoEnum FTipoDeCampo;

        private IList<ValorTipoCampoVO> FListaValorTipoCampo = new List<ValorTipoCampoVO>();

        /// <summary>
        /// Tipo de campo da pesquisa avançada.
        /// </summary>
        public TipoDeCampoEnum TipoDeCampo
        {
            get { return FTipoDeCampo; }
            set { FTipoDeCampo = value; }
        }

        /// <summary>
        /// lista de valores do tipo de campo da pesquisa avançada.
        /// </summary>
        public IList<ValorTipoCampoVO> ListaValorTipoCampo
        {
            get { return FListaValorTipoCampo; }
            set { FListaValorTipoCampo = value; }
        }
    }
}
