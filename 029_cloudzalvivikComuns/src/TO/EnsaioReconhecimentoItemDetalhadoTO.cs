/*
 * Records the outcome of one prediction on one image: its path and name, the expected class, the
 * elapsed time, the score for each class, and flags for how the prediction matched.
 */
using System.Collections.Generic;

namespace cloud.zalvivik.comuns.TO
{
    /// <summary>
    /// OBJETO QUE IRÁ REPRESENTAR O RESULTADO DE CADA PREDIÇÃO
    /// </summary>
    public class EnsaioReconhecimentoItemDetalhadoTO
    {
        private string _pathImagem;
        private string _classeVerdadeira;
        private bool _maiorClasseCorreta = false;
        private double _elapsedTimeMS = 0;
        /// <summary>
        /// Starts empty rather than null and maps each class name to its float score; calling Add
        /// with a class name that is already present throws, because Dictionary rejects repeated
        /// keys.
        /// </summary>
        private Dictionary<string, float> _predicao = new Dictionary<string, float>(); //predição & probabilidade
        /// <summary>
        /// The match flags and MaiorClasseCorreta all start false, and the class sets none of them
        /// itself, so they stay false unless the caller sets them.
        /// </summary>
        private bool _acertouPeloCorrelato = false;
        private bool _acertouExatamente = false;
        private string _nomeImagem;

        public string PathImagem
        {
            get { return _pathImagem; }
            set { _pathImagem = value; }
        }
        public string ClasseVerdadeira
        {
            get { return _classeVerdadeira; }
            set { _classeVerdadeira = value; }
        }
        public double ElapsedTimeMS
        {
            get { return _elapsedTimeMS; }
            set { _elapsedTimeMS = value; }
        }
        public bool MaiorClasseCorreta
        {
            get { return _maiorClasseCorreta; }
            set { _maiorClasseCorreta = value; }
        }
        public Dictionary<string, float> Predicao
        {
            get { return _predicao; }
            set { _predicao = value; }
        }
        public bool AcertouPeloCorrelato
        {
            get { return _acertouPeloCorrelato; }
            set { _acertouPeloCorrelato = value; }
        }
        public bool AcertouExatamente
        {
            get { return _acertouExatamente; }
            set { _acertouExatamente = value; }
        }
        public string NomeImagem
        {
            get { return _nomeImagem; }
            set { _nomeImagem = value; }
        }
    }
}
