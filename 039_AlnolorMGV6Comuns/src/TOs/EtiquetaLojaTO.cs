/*
 * Pairs a store label's numeric code with its description, and that description serves as the
 * display text through DescricaoTO.
 */
using System;
using Alnolor.MGV6.Comuns.Enums;
using Alnolor.Componentes;
using Alnolor.MGV6.Comuns.Utils;

namespace Alnolor.MGV6.Comuns.TOs
{
    public class EtiquetaLojaTO : AbstractTO
    {
        #region "Campos | Propriedades"

        private int FCodigoEtiqueta = 0;
        public int CodigoEtiqueta
        {
            get { return FCodigoEtiqueta; }
            set { FCodigoEtiqueta = value; }
        }

        private String FDescricaoEtiqueta = String.Empty;
        public String DescricaoEtiqueta
        {
            get { return FDescricaoEtiqueta; }
            set { FDescricaoEtiqueta = value; }
        }

        #endregion

        #region "Métodos públicos"

        public override string DescricaoTO
        {
            // Returns the stored description, which starts as an empty string rather than null.
            get { return DescricaoEtiqueta; }
        }

        #endregion

    }
}
