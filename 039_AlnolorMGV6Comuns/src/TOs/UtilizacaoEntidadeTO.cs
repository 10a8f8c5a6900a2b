/*
 * Serializable transfer object recording whether a configuration, identified by its code, uses a
 * given TipoDadoEnum kind of data.
 */
using Alnolor.MGV6.Comuns.Enums;
using System;

namespace Alnolor.MGV6.Comuns.TOs
{
    [Serializable]
    public class UtilizacaoEntidadeTO : AbstractTO
    {
        #region Membros

        /// <summary>
        /// Until set, the object means no data type and not used.
        /// </summary>
        private TipoDadoEnum FCodTipoInformacao = TipoDadoEnum.Nenhum;
        private Boolean FUtiliza = false;
        private Int32 FCodigoConfiguracao = 0;

        #endregion

        #region Propriedades

        public TipoDadoEnum CodTipoInformacao
        {
            get { return FCodTipoInformacao; }
            set { FCodTipoInformacao = value; }
        }

        public Boolean Utiliza
        {
            get { return FUtiliza; }
            set { FUtiliza = value; }
        }

        public Int32 CodigoConfiguracao
        {
            get { return FCodigoConfiguracao; }
            set { FCodigoConfiguracao = value; }
        }

        /// <summary>
        /// The description is the inherited Codigo, not any field declared here.
        /// </summary>
        public override string DescricaoTO
        {
            get { return this.Codigo; }
        }
        #endregion
    }
}
