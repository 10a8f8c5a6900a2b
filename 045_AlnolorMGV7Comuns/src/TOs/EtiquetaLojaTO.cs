namespace Alnolor.MGV7.Comuns.TOs {
    /// <summary>
    /// Store label with a code and a description used as its display text.
    /// </summary>
    public class EtiquetaLojaTO : AbstractTO {
        #region Atributos
        /// <summary>
        /// The code starts at 0 and is not checked for uniqueness here.
        /// </summary>
        private int FCodigoEtiqueta;

        #endregion

        #region Propriedades

        /// <summary>
        /// Propriedade referente a FCodigoEtiqueta0 (Código Física da Etiqueta)
        /// </summary>
        /// <summary>
        /// Propriedade referente a FCodigoEtiqueta0 (Código Física da Etiqueta)
        /// </summary>
        public int CodigoEtiqueta {
            get {
                return this.FCodigoEtiqueta;
            }

            set {
                this.FCodigoEtiqueta = value;
            }
        }

        /// <summary>
        /// Propriedade referente a FDescricaoEtiqueta0 (Descrição)
        /// </summary>
        /// <summary>
        /// Propriedade referente a FDescricaoEtiqueta0 (Descrição)
        /// </summary>
        public string DescricaoEtiqueta {
            get {
                return this.FDescricaoEtiqueta;
            }

            set {
                this.FDescricaoEtiqueta = value;
            }
        }
        #endregion

        #region IMGTO Members

        /// <summary>
        /// Shows an empty string, not null, until a description is set.
        /// </summary>
        public override string DescricaoTO { get { return this.DescricaoEtiqueta; } }

        #endregion

        #region Atributos
        private string FDescricaoEtiqueta = string.Empty;



        #endregion


    }
}
