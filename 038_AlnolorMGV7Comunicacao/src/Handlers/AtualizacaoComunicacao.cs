using Alnolor.MGV7.Comuns.Enums;

namespace Alnolor.MGV7.Comunicacao.Handlers
{
    /// <summary>
    /// Parametro passado pela balanca no processo da compactacao
    /// </summary>
    public class AtualizacaoComunicacao
    {

        /// <summary>
        /// Construtor da Classe
        /// </summary>
        public AtualizacaoComunicacao()
        {

        }

        /// <summary>
        /// Event payload for progress during compaction and transfer; it has no validation, so
        /// Porcentagem is not held to 0–100.
        /// </summary>
        int _balanca;
        /// <summary>
        /// Codigo da Balanca
        /// </summary>
        public int Balanca
        {
            get
            {
                return _balanca;
            }
            set
            {
                _balanca = value;
            }
        }

        string _configuracaoBalanca;
        /// <summary>
        /// Configuracao da Balanca
        /// </summary>
        public string ConfiguracaoBalanca
        {
            get
            {
                return _configuracaoBalanca;
            }
            set
            {
                _configuracaoBalanca = value;
            }
        }


        EstadoComunicacaoBalancaEnum _estado;
        /// <summary>
        /// Estado da comunicação com a balança
        /// </summary>
        public EstadoComunicacaoBalancaEnum Estado
        {
            get
            {
                return _estado;
            }
            set
            {
                _estado = value;
            }
        }

        int _porcentagem;
        /// <summary>
        /// Porcentagem do Processo
        /// </summary>
        public int Porcentagem
        {
            get
            {
                return _porcentagem;
            }
            set
            {
                _porcentagem = value;
            }
        }

        int _tentativa;
        /// <summary>
        /// Tentativa Atual
        /// </summary>
        public int Tentativa
        {
            get
            {
                return _tentativa;
            }
            set
            {
                _tentativa = value;
            }
        }

        /// <summary>
        /// Byte count and elapsed milliseconds are separate values; a throughput figure is
        /// QuantidadeBytes divided by QuantidadeMilissegundos.
        /// </summary>
        long _quantidadeBytes;
        /// <summary>
        /// Quantidade de BytesEnviados
        /// </summary>
        public long QuantidadeBytes
        {
            get
            {
                return _quantidadeBytes;
            }
            set
            {
                _quantidadeBytes = value;
            }
        }

        long _quantidadeMilissegundos;
        /// <summary>
        /// Quantidade de Milissegundos
        /// </summary>
        public long QuantidadeMilissegundos
        {
            get
            {
                return _quantidadeMilissegundos;
            }
            set
            {
                _quantidadeMilissegundos = value;
            }
        }





    }
}
