/*
 * Declares the business contract that links a communication configuration to individual scales.
 * Its properties carry one link's state: configuration code, scale code, state, attempts,
 * progress, last update, load number and DMP data. Queries and deletes are keyed by configuration
 * code or scale code, and a DataSet feeds both updates and the schedule export.
 */
using System.Collections.Generic;
using System.Data;
using Alnolor.MGV7.Comuns.Enums;
using Alnolor.MGV7.Comuns.TOs;

namespace Alnolor.MGV7.Comuns.InterfaceNegocio
{
    public interface IConfComunicacaoBalancaNegocio : IAbstractNegocio, INegocio, ICadastro, IAcessoBanco, System.IDisposable
    {
        int CodConfComunicacao { get; set; }

        int CodigoBalanca { get; set; }

        EstadoComunicacaoBalancaEnum CodigoEstadoBalanca { get; set; }

        int NumeroTentativas { get; set; }

        int PercentualProgresso { get; set; }

        /// <summary>
        /// Held as a byte array instead of a DateTime.
        /// </summary>
        byte[] UltimaAtualizacao { get; set; }

        int NumeroCargaBalanca { get; set; }

        string DadosDMP { get; set; }

        void AtualizaDados(DataSet dados);

        void LimpaCampos();

        /// <summary>
        /// dsDadosCfg defaults to null, so callers that have no configuration DataSet can leave it
        /// out.
        /// </summary>
        List<int> ConsultaCodBalancasConfComunicacaoBalanca(int codigoConfComunicacao, DataSet dsDadosCfg = null);

        IDictionary<string, ConfComBalancaTO> ConsultaStatusBalancas(int codConfiguracaoComunicacao);

        void ExcluirPorCodigoConfComunicacao(ConfiguracaoComunicacaoTO configuracaoComunicacaoTO);

        /// <summary>
        /// Keyed by scale code and returns one link record instead of a list.
        /// </summary>
        ConfComunicacaoBalancaTO selecionaConfComunicacaoBalPorCodigoBalanca(int codigoBalanca);

        /// <summary>
        /// Exporta para o arquivo de configuração de comunicação de acordo com as entidades presentes
        /// no dataset recebido por parâmetro.
        /// </summary>
        /// <param name="ds">Dataset de configuração de comunicação</param>
        void ExportaCfgAgendamento(DataSet ds);
        /// <summary>
        /// Takes no filter and returns the link records as a typed list.
        /// </summary>
        List<ConfComunicacaoBalancaTO> SelecionaConfComunicacaoBalancaTO();
    }
}
