using System.Collections.Generic;
using System.Data;
using System.IO;
using Alnolor.MGV7.Comuns.Enums;
using Alnolor.MGV7.Comuns.TOs;

namespace Alnolor.MGV7.Comuns.InterfaceNegocio
{
    /// <summary>
    /// Communication requests: load and reception orders, queue checks and history.
    /// </summary>
    public interface IConfiguracaoComunicacaoNegocio : IAbstractNegocio, INegocio, ICadastro, IAcessoBanco, System.IDisposable
    {
        TipoConfiguracaoComunicacaoEnum Tipo { get; set; }

        TipoEnvioEnum TipoEnvio { get; set; }

        string Programa { get; set; }

        System.DateTime Data { get; set; }

        bool Simultaneidade { get; set; }

        int NumeroTentativas { get; set; }

        bool Agendamento { get; set; }

        string ListaDepartamentos { get; set; }

        /// <summary>
        /// Each array pairs a code with a data type.
        /// </summary>
        List<string[]> ListaParCodigoTipoDado { get; set; }

        /// <summary>
        /// Holds open file handles; the owner must release them.
        /// </summary>
        FileStream FileStream { get; set; }

        StreamWriter StreamWriter { get; set; }

        IBalancaNegocio Balanca { get; set; }

        IOpcoesComunicacaoNegocio OpcoesComunicacao { get; set; }

        string Solicitante { get; set; }

        /// <summary>
        /// Serial port of the network manager.
        /// </summary>
        int PortaSerialGerencRede { get; set; }

        string VersaoGerencRede { get; set; }

        void AtualizaDados(ConfiguracaoComunicacaoTO configuracaoComunicacaoTO);

        void CarregaValoresDatarow(DataRow drAtual);

        List<int> ConsultaCodigosDepartamentos(int codigoConfComunicacao);

        ConfiguracaoComunicacaoTO CarregaConfComunicacaoAtual();

        /// <summary>
        /// Loads the current setting for one send type; the overload without a type takes no such
        /// filter.
        /// </summary>
        ConfiguracaoComunicacaoTO CarregaConfComunicacaoAtual(TipoEnvioEnum tipo);

        /// <summary>
        /// When a DataSet is given, the lookup can use it instead of the database.
        /// </summary>
        ConfiguracaoComunicacaoTO SelecionaPorCodigo(int codConfComunicacao, DataSet dsDadosCfg = null);

        /// <summary>
        /// Returns whether the load request was placed.
        /// </summary>
        bool SolicitarCargaBalancas(ConfiguracaoComunicacaoTO configuracaoComunicacao);

        /// <summary>
        /// Método que realiza todos os passos de inclusão de um pedido de comunicação: incluir na fila, alterar estados
        /// e disparar a execução do servidor local.
        /// </summary>
        bool SolicitarComunicacao(ConfiguracaoComunicacaoTO configuracaoComunicacao, bool incluiFila, int? codigoAgendamento, int numeroCargaBalancaParaCargaAutomatica);

        /// <summary>
        /// Método para verificar se existem grupos de departamento associados a cada balança
        /// e se existem dados associados a grupos de departamento
        /// </summary>
        /// <returns>TO contendo um booleando de cada validação</returns>
        ResultadoVerificacaoTO VerificaDadosAssociados();

        /// <summary>
        /// Guarda o status de comunicação das balanças associadas a uma determinada configuração de comunicação.
        /// </summary>
        /// <returns>Um dicionário dos status.</returns>
        IDictionary<string, ConfComBalancaTO> ConsultaStatusBalancas(int codConfiguracaoComunicacao);

        /// <summary>
        /// Salva o pedido de carga de todas balanças do cadastro.
        /// </summary>
        /// <returns>Código do pedido.</returns>
        int SalvaPedidoCarga(string programa, bool apenasCargaConfiguracao = false);

        /// <summary>
        /// Salva o pedido de carga de uma balança específica.
        /// </summary>
        /// <param name="codigoBalanca">Código da balança.</param>
        /// <returns>Código do pedido.</returns>
        int SalvaPedidoCargaAutomatica(int codigoBalanca, int balancaNumeroCarga, bool forcarCargaCompleta);

        /// <summary>
        /// List overload; returns one request code for all the given scales.
        /// </summary>
        int SalvaPedidoCargaAutomatica(List<int> listaDeBalancas, int balancaNumeroCarga, bool forcarCargaCompleta);
        /// <summary>
        /// Returns the code of a pending automatic load.
        /// </summary>
        int RetornaCargaAutomaticaPendente();

        /// <summary>
        /// Adds a scale to the pending automatic load named by its code.
        /// </summary>
        void InsereBalancaNaCargaAutomaticaPendente(int ccoCodigo, int codBalanca);

        /// <summary>
        /// Verifica se uma determinada balança está esperando carga na fila.
        /// </summary>
        /// <param name="codigoBalanca">Código da balança que se deseja pesquisar.</param>
        /// <param name="tiposComunicacao">Tipo da carga que se deseja verificar.</param>
        bool VerificaSeBalancaJaEstaNaFila(int codigoBalanca, params TipoConfiguracaoComunicacaoEnum[] tiposComunicacao);

        /// <summary>
        /// Verifica se a última carga da balança que está pedindo recepção de acumulados também foi automática.
        /// Se sim, então as cargas também foram automáticas para assim não se preocupar que houve carga completa do dia.
        /// </summary>
        /// <param name="codigoBalanca">Código da balança que está pedindo recepção de acumulado.</param>
        /// <param name="numeroCarga">Número da carga da balança que está pedindo recepção de acumulado.</param>
        bool VerificaSeUltimaCargaDaBalancaFoiAutomatica(int codigoBalanca, int numeroCarga);


        /// <summary>
        /// Salva o pedido de recepção de todas balanças do cadastro.
        /// </summary>
        /// <returns>Código do pedido.</returns>
        int SalvaPedidoRecepcao(string programa = "MGV7");

        /// <summary>
        /// Handles the request as SolicitarComunicacao does, but returns the processed TO, not a
        /// bool.
        /// </summary>
        ConfiguracaoComunicacaoTO ProcessaPedidoComunicacao(ConfiguracaoComunicacaoTO configuracaoComunicacaoTO, bool incluiFila, int? codigoAgendamento, int numeroCargaBalancaParaCargaAutomatica);

        /// <summary>
        /// Both date limits are optional and null by default; the scale code is nullable as well.
        /// </summary>
        bool ExcluiPorBalanca(int? codBalanca, System.DateTime? dt_ini = null, System.DateTime? dt_fim = null);

        void LimpaRegistros();

        /// <summary>
        /// The flag tells whether accumulated requests were imported before the load.
        /// </summary>
        void EfetuaCarga(bool importouReqAcumulados, ConfiguracaoAplicacaoTO CfgAtual);

        /// <summary>
        /// Exporta para o arquivo de configuração de comunicação de acordo com as entidades presentes
        /// no dataset recebido por parâmetro.
        /// </summary>
        /// <param name="ds">Dataset de configuração de comunicação</param>
        void ExportaCfgAgendamento(DataSet ds);

        /// <summary>
        /// Communication history of one scale.
        /// </summary>
        IEnumerable<ConfiguracaoComunicacaoTO> ObtemHistoricoDaComunicacao(int codigoDaBalanca);
    }
}
