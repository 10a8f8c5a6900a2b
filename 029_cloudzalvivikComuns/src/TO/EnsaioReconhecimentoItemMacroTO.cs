/*
 * Aggregates test results for one class: the photo count, correct counts by kind, summed and mean
 * hit percentages, and elapsed time. The class only stores these figures and computes or checks
 * none of them. Keeping AcertosPorcento consistent with the counts and QuantidadeFotos is the
 * caller's job, and any division by a zero photo count happens outside this class.
 */
namespace cloud.zalvivik.comuns.TO
{
    public class EnsaioReconhecimentoItemMacroTO
    {
        private string _classe;
        private string _pathImagem;
        /// <summary>
        /// Elapsed time in milliseconds as a double, starting at zero.
        /// </summary>
        private double _elipsedMS = 0;
        private bool _acertou = false;
        /// <summary>
        /// The counters shown start at zero; the exact and correlated counts have no initializer
        /// but are zero by default, so every counter begins at zero.
        /// </summary>
        private int _quantidadeAcertosMaiorClasse = 0;
        private int _quantidadeFotos = 0;
        private double _somatoriaPorcentagemAcertos = 0;
        /// <summary>
        /// The only double with no initializer; like the others, it is zero by default.
        /// </summary>
        private double _acertoMedioMaiorClasseCorreta;
        private double _acertosPorcento = 0;
        private int _quantidadeAcertosExatos;
        private int _quantidadeAcertosCorrelatos;
        /// <summary>
        /// Percentages are held as doubles with no fixed scale here, so whether they run from 0 to
        /// 100 or from 0 to 1 depends on the caller.
        /// </summary>
        private double _acertosPorcentoCorrelatos = 0;
        private double _acertosPorcentoExatos = 0;

        public string Classe
        {
            get { return _classe; }
            set { _classe = value; }
        }
        public string PathImagem
        {
            get { return _pathImagem; }
            set { _pathImagem = value; }
        }
        public double ElipsedMS
        {
            get { return _elipsedMS; }
            set { _elipsedMS = value; }
        }
        public bool Acertou
        {
            get { return _acertou; }
            set { _acertou = value; }
        }
        public int QuantidadeAcertosMaiorClasse
        {
            get { return _quantidadeAcertosMaiorClasse; }
            set { _quantidadeAcertosMaiorClasse = value; }
        }
        public int QuantidadeFotos
        {
            get { return _quantidadeFotos; }
            set { _quantidadeFotos = value; }
        }
        public double SomatoriaPorcentagemAcertos
        {
            get { return _somatoriaPorcentagemAcertos; }
            set { _somatoriaPorcentagemAcertos = value; }
        }
        public double AcertoMedioMaiorClasseCorreta
        {
            get { return _acertoMedioMaiorClasseCorreta; }
            set { _acertoMedioMaiorClasseCorreta = value; }
        }
        public double AcertosPorcento
        {
            get { return _acertosPorcento; }
            set { _acertosPorcento = value; }
        }
        public int QuantidadeAcertosExatos
        {
            get { return _quantidadeAcertosExatos; }
            set { _quantidadeAcertosExatos = value; }
        }
        public int QuantidadeAcertosCorrelatos
        {
            get { return _quantidadeAcertosCorrelatos; }
            set { _quantidadeAcertosCorrelatos = value; }
        }
        public double AcertosPorcentoCorrelatos
        {
            get { return _acertosPorcentoCorrelatos; }
            set { _acertosPorcentoCorrelatos = value; }
        }
        public double AcertosPorcentoExatos
        {
            get { return _acertosPorcentoExatos; }
            set { _acertosPorcentoExatos = value; }
        }
    }
}
