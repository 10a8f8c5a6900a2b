/*
 * Pairs two integer codes, a scale type and a language, as auto-properties, while DescricaoTO
 * reads a private string field that has no setter.
 */
using System;

namespace Alnolor.MGV7.Comuns.TOs
{
    public class TipoIdiomaBalancaTO:AbstractTO
    {
        #region Construtor

        public TipoIdiomaBalancaTO()
        {
        }

        #endregion
        #region Atributos

        string _DescricaoTO;

        #endregion

        #region Propriedades

        public Int32 CodigoDoTipoDaBalanca { get; set; }

		public Int32 CodigoDoIdioma{ get; set; }

        public override string DescricaoTO
        {
            get { return this._DescricaoTO; }
        }

        #endregion

    }
}
