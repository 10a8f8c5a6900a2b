using System;
using Alnolor.MGV7.Comuns.Enums;

namespace Alnolor.MGV7.Comuns.TOs
{
    /// <summary>
    /// Classe que representa associações de balanças e outras entidades do MGV7
    /// </summary>
    public class AssociacaoBalancaEntidadeTO : AbstractTO
    {
        #region "Variáveis de uso interno"
        /// <summary>Armazena o código da balança em questão</summary>
        private Int32 FCodBalanca;

        /// <summary>Armazena se foi informado se a balança é de EntradaSaida</summary>
        private Boolean FBalancaEntradaSaida;

        /// <summary>Armazena o código de entidade em questão</summary>
        private Int32? FCodEntidade = 0;

        /// <summary>Armazena o código do tipo das tags</summary>
        private TipoDadoEnum FCodTipoDado;

        /// <summary>Armazena o tipo da balança</summary>
        private Int32 FTipoBalanca;

        /// <summary>Indica se a balança foi configurada para não aceitar carga automática da tag</summary>
        private Boolean FManual;

        #endregion

        #region "Propriedades do TO"

        /// <summary>
        /// Recupera o código da balança em questão
        /// </summary>
        public Int32 CodBalanca
        {
            get { return this.FCodBalanca; }
            set { this.FCodBalanca = value; }
        }

        /// <summary>
        /// Armazena se foi informado se a balança é de EntradaSaida
        /// </summary>
        public Boolean BalancaEntradaSaida
        {
            get { return this.FBalancaEntradaSaida; }
            set { this.FBalancaEntradaSaida = value; }
        }

        /// <summary>
        /// Recupera o código de entidade em questão
        /// </summary>
        public Int32? CodEntidade
        {
            // The field starts at 0, not null, so null only appears if a caller assigns it
            // explicitly.
            get { return this.FCodEntidade; }
            set { this.FCodEntidade = value; }
        }

        /// <summary>
        /// Recupera o tipo das tags
        /// </summary>
        public TipoDadoEnum TipoDado
        {
            get { return this.FCodTipoDado; }
            set { this.FCodTipoDado = value; }
        }

        /// <summary>
        /// Recupera tipo balanca
        /// </summary>
        public Int32 TipoBalanca
        {
            get { return this.FTipoBalanca; }
            set { this.FTipoBalanca = value; }
        }

        /// <summary>
        /// Recupera o indicador de balanca manual
        /// </summary>
        public Boolean Manual
        {
            // Here true means the balance does not take the automatic load for this data type.
            get { return this.FManual; }
            set { this.FManual = value; }
        }
        #endregion

        /// <summary>
        /// Monta o texto para o campo DescricaoTO.
        /// </summary>
        public override string DescricaoTO
        {
            // The three values are joined with no separator, so a balance of 1 with entity 23 and
            // a balance of 12 with entity 3 can give the same text when the data type matches. A
            // null CodEntidade adds nothing to the text.
            get { return this.CodBalanca.ToString() + this.TipoDado.ToString() + this.CodEntidade.ToString(); }
        }
    }
}
