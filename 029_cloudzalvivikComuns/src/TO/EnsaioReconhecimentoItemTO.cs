/*
 * Groups one recognition test session: who ran it, when, the model version, the machine, the
 * inference engine, the dataset id and a float setting. It also holds the detailed per-image
 * results and the per-class summaries.
 */
using System;
using System.Collections.Generic;

namespace cloud.zalvivik.comuns.TO
{
    public class EnsaioReconhecimentoItemTO
    {
        private string _usuario;
        /// <summary>
        /// Not initialized, so Data holds default(DateTime) until it is set.
        /// </summary>
        private DateTime _data;
        private string _versaoModelo;
        private string _maquinTeste;
        private string _engineInferencia;
        private int _idDatasetUtilizado;
        private float _configuracaoMGV;
        /// <summary>
        /// Both result lists start empty, so callers can add to them without a null check; the
        /// setters still allow replacing them with null or with a list shared elsewhere.
        /// </summary>
        private List<EnsaioReconhecimentoItemDetalhadoTO> _ensaiosDetalhados = new List<EnsaioReconhecimentoItemDetalhadoTO>();
        private List<EnsaioReconhecimentoItemMacroTO> _ensaiosMacro = new List<EnsaioReconhecimentoItemMacroTO>();

        public string Usuario
        {
            get { return _usuario; }
            set { _usuario = value; }
        }
        public DateTime Data
        {
            get { return _data; }
            set { _data = value; }
        }
        public string VersaoModelo
        {
            get { return _versaoModelo; }
            set { _versaoModelo = value; }
        }
        /// <summary>
        /// MaquinaTeste reads and writes the _maquinTeste field; the names differ but map one to
        /// one.
        /// </summary>
        public string MaquinaTeste
        {
            get { return _maquinTeste; }
            set { _maquinTeste = value; }
        }
        public string EngineInferencia
        {
            get { return _engineInferencia; }
            set { _engineInferencia = value; }
        }
        public int IdDatasetUtilizado
        {
            get { return _idDatasetUtilizado; }
            set { _idDatasetUtilizado = value; }
        }
        public float ConfiguracaoMGV
        {
            get { return _configuracaoMGV; }
            set { _configuracaoMGV = value; }
        }
        public List<EnsaioReconhecimentoItemDetalhadoTO> EnsaiosDetalhados
        {
            get { return _ensaiosDetalhados; }
            set { _ensaiosDetalhados = value; }
        }
        public List<EnsaioReconhecimentoItemMacroTO> EnsaiosMacro
        {
            get { return _ensaiosMacro; }
            set { _ensaiosMacro = value; }
        }
    }
}
