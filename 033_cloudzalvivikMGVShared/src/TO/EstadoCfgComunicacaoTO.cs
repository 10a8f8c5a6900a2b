using System.Collections.Generic;

namespace cloud.zalvivik.MGV.Shared.TO
{
    /// <summary>
    /// Communication configuration state for one scale, plus a short summary per scale. It holds
    /// data only.
    /// </summary>
    public class EstadoCfgComunicacaoTO : AbstractTO
    {
        private IdentificadorTO _identificador;
        private int _idConfiguracao;
        /// <summary>
        /// The state is a raw int with no enum, so any value is accepted.
        /// </summary>
        private int _estadoCfgComunicacao;
        /// <summary>
        /// The list is null until assigned, because the constructor does not create it. Check for
        /// null before iterating.
        /// </summary>
        private List<EstadoComunicacaoResumidoTO> _estadosComunicacaoDasBalancasResumido;

        /// <summary>
        /// Leaves every field at its default, including a null list and a null Identificador.
        /// </summary>
        public EstadoCfgComunicacaoTO()
        {
        }

        /// <summary>
        /// Retorna ou Define o Identificador da balança
        /// </summary>
        public IdentificadorTO Identificador
        {
            get
            {
                return _identificador;
            }
            set
            {
                _identificador = value;
            }
        }

        /// <summary>
        /// Retorna ou Define o Id da configuração
        /// </summary>
        public int IdConfiguracao
        {
            get
            {
                return _idConfiguracao;
            }
            set
            {
                _idConfiguracao = value;
            }
        }

        /// <summary>
        /// Retorna ou Define o estado da configuração de comunicação da balança
        /// </summary>
        public int EstadoCfgComunicacao
        {
            get
            {
                return _estadoCfgComunicacao;
            }
            set
            {
                _estadoCfgComunicacao = value;
            }
        }

        /// <summary>
        /// Retorna ou Define lista de Estados da comunicação da balança
        /// </summary>
        public List<EstadoComunicacaoResumidoTO> EstadosComunicacaoDasBalancasResumido
        {
            get
            {
                return _estadosComunicacaoDasBalancasResumido;
            }
            set
            {
                _estadosComunicacaoDasBalancasResumido = value;
            }
        }
    }
}
