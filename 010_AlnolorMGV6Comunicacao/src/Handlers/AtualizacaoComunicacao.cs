/*
 * Carries the progress of one scale's communication: scale code, configuration text, state,
 * percentage, attempt number, and byte and millisecond counts. All are plain read-write properties
 * with no validation.
 */
using Alnolor.MGV6.Comuns.Enums;

namespace Alnolor.MGV6.Comunicacao.Handlers
{
    public class AtualizacaoComunicacao
    {
        #region Props
        private int _balanca;
        private string _configuracaoBalanca;
        private EstadoComunicacaoBalancaEnum _estado;
        private int _percentual;
        private int _tentativa;
        private long _quantidadeBytes;
        private long _quantidadeMilissegundos;
        #endregion Props
        #region Atributos
        public int Balanca
        {
            get { return _balanca; }
            set { _balanca = value; }
        }
        public string ConfiguracaoBalanca
        {
            get { return _configuracaoBalanca; }
            set { _configuracaoBalanca = value; }
        }
        public EstadoComunicacaoBalancaEnum Estado
        {
            get { return _estado; }
            set { _estado = value; }
        }
        /// <summary>
        /// Reads and writes _percentual, with no range enforced, so values outside 0 to 100 are
        /// kept as given.
        /// </summary>
        public int Porcentagem
        {
            get { return _percentual; }
            set { _percentual = value; }
        }
        public int Tentativa
        {
            get { return _tentativa; }
            set { _tentativa = value; }
        }
        public long QuantidadeBytes
        {
            get { return _quantidadeBytes; }
            set { _quantidadeBytes = value; }
        }
        public long QuantidadeMilissegundos
        {
            get { return _quantidadeMilissegundos; }
            set { _quantidadeMilissegundos = value; }
        }
        #endregion Atributos
    }
}
