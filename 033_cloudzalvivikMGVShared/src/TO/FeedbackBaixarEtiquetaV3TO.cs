/*
 * Extends ConteudoFeedbackMGV with an IdEtiqueta, a VersaoMGV string and an
 * OpcoesDownloadEtiqueta.
 */
namespace cloud.zalvivik.MGV.Shared.TO
{
    public class FeedbackBaixarEtiquetaV3TO : ConteudoFeedbackMGV
    {
        private int _idEtiqueta;

        private string _MGVVersion;

        private OpcoesDownloadEtiqueta _Opcoes;

        public FeedbackBaixarEtiquetaV3TO()
        {
        }
        public int IdEtiqueta { get => _idEtiqueta; set => _idEtiqueta = value; }
        /// <summary>
        /// The property is named VersaoMGV, while its backing field is _MGVVersion.
        /// </summary>
        public string VersaoMGV { get => _MGVVersion; set => _MGVVersion = value; }
        /// <summary>
        /// Opcoes is null unless a caller sets it.
        /// </summary>
        public OpcoesDownloadEtiqueta Opcoes { get => _Opcoes; set => _Opcoes = value; }
    }
}
