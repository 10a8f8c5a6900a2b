/*
 * Records one MIT Senha history entry: a sequence number, a service type, a hash, optional
 * department and player codes, delay and give-up flags, a wait time, an optional minimum date, the
 * service date and a repetition count. HistoricoSenhasAssinaturaTO groups these entries per
 * Assinatura and Loja.
 */
using System;

namespace cloud.zalvivik.MGV.Shared.TO
{
    public class HistoricoSenhaMITTO
    {
        private int fSequencial;
        private int fTipoAtendimento;
        private string fSenha;
        private string fHash;
        /// <summary>
        /// Nullable, so a missing department code stays distinct from code zero.
        /// </summary>
        private int? fCodigoDepartamento;
        /// <summary>
        /// Backs the property CodigoMitPlayerLight. The field and property names differ, so search
        /// for both when tracing uses.
        /// </summary>
        private int? fCodigoPlayerLight;
        private bool fAtrasar;
        private bool fDesistir;
        /// <summary>
        /// Plain int with no unit fixed in this class; it defaults to zero.
        /// </summary>
        private int fTempoEspera;
        /// <summary>
        /// Nullable here, while DataAtendimento below is not, so an unset DataAtendimento reads as
        /// DateTime.MinValue rather than null.
        /// </summary>
        private DateTime? fDataAtendimentoMinima;
        private DateTime fDataAtendimento;
        private int fRepeticoes;
        public HistoricoSenhaMITTO() { }
        public int Sequencial
        {
            get => fSequencial;
            set => fSequencial = value;
        }
        public int TipoAtendimento
        {
            get => fTipoAtendimento;
            set => fTipoAtendimento = value;
        }
        public string Senha
        {
            get => fSenha;
            set => fSenha = value;
        }
        public string Hash
        {
            get => fHash;
            set => fHash = value;
        }
        public int? CodigoDepartamento
        {
            get => fCodigoDepartamento;
            set => fCodigoDepartamento = value;
        }
        public int? CodigoMitPlayerLight
        {
            get => fCodigoPlayerLight;
            set => fCodigoPlayerLight = value;
        }
        public bool Atrasar
        {
            get => fAtrasar;
            set => fAtrasar = value;
        }
        public bool Desistir
        {
            get => fDesistir;
            set => fDesistir = value;
        }
        public int TempoEspera
        {
            get => fTempoEspera;
            set => fTempoEspera = value;
        }
        public DateTime? DataAtendimentoMinima
        {
            get => fDataAtendimentoMinima;
            set => fDataAtendimentoMinima = value;
        }
        public DateTime DataAtendimento
        {
            get => fDataAtendimento;
            set => fDataAtendimento = value;
        }
        public int Repeticoes
        {
            get => fRepeticoes;
            set => fRepeticoes = value;
        }
    }
}
