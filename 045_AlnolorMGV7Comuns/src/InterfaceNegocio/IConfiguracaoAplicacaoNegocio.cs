/*
 * Declares the application-configuration business contract. It holds the current configuration and
 * offers loading, defaults and updates from a TO or a DataTable. It also adds partial loaders that
 * each fill one area of a given TO, plus import from a stream, JSON export, integration conversion
 * and Base64 validation.
 */
using System.IO;
using Alnolor.MGV7.Comuns.TOs;
using System.Data;
using Alnolor.MGV7.Comuns.Enums;
using System.Collections.Generic;
using Alnolor.MGV7.Comuns.EntidadesImportacao;

namespace Alnolor.MGV7.Comuns.InterfaceNegocio
{
    public interface IConfiguracaoAplicacaoNegocio : IAbstractNegocio, INegocio, ICadastro, IAcessoBanco, System.IDisposable
    {
        ConfiguracaoAplicacaoTO FConfiguracaoAplicacaoTO { get; set; }

        void AtualizaDados(ConfiguracaoAplicacaoTO configuracaoTO);

        void AtualizaDados(DataTable dados);

        /// <summary>
        /// Returns nothing, unlike the ValorPadrao members of other contracts that return a TO.
        /// </summary>
        void ValorPadrao();

        void CarregaConfiguracaoAtual();

        /// <summary>
        /// This and the following Carrega calls take a ConfiguracaoAplicacaoTO and return one, so
        /// they can be chained to fill several areas of the same configuration.
        /// </summary>
        ConfiguracaoAplicacaoTO CarregaDadosValidade(ConfiguracaoAplicacaoTO configuracaoTO);

        /// <summary>
        /// Carregar os dados de AutoManager em um ConfiguracaoAplicacaoTO
        /// </summary>
        ConfiguracaoAplicacaoTO CarregaDadosAutoManager(ConfiguracaoAplicacaoTO configuracaoTO);

        ConfiguracaoAplicacaoTO CarregaDadosLogAlnolor(ConfiguracaoAplicacaoTO configuracaoTO);

        ConfiguracaoAplicacaoTO CarregaDadosEncoding(ConfiguracaoAplicacaoTO configuracaoTO);

        ConfiguracaoAplicacaoTO CarregaDadosIntegracaoMIT(ConfiguracaoAplicacaoTO configuracaoTO);

        void AtualizaPastaImportacao(string novaPasta);

        /// <summary>
        /// Reads qtdeLinhas lines from the stream and reports progress through the supplied
        /// import-state object for the given entity.
        /// </summary>
        void ImportaConfiguracaoAplicacao(StreamReader stream, int qtdeLinhas, IEstadoImportacaoNegocio estadoImportacaoNegocio, EntidadeImportacaoEnum entidade);

        void ExportaConfiguracaoJSON(ExportaArquivoTO exportaArquivoTO);

        /// <summary>
        /// Retorna um dataset com os dados que serão exportados.
        /// </summary>
        DataSet ObtemDadosExportacao();

        /// <summary>
        /// Retorna o TO de integração
        /// </summary>
        ConfiguracaoAplicacaoIntegracaoTO ObtemTODeIntegracao();

        /// <summary>
        /// Writes into configuracaoDestino and returns the mass and currency units through two out
        /// strings.
        /// </summary>
        void ConverteTOIntegracao(ConfiguracaoAplicacaoIntegracaoTO configuracao, ConfiguracaoAplicacaoTO configuracaoDestino, out string unidadeMassa, out string unidadeMonetaria);

        /// <summary>
        /// The bool gives the overall result, and the out sequence carries the individual import
        /// return codes for the store.
        /// </summary>
        bool ValidaBase64(int lojaId, string base64String, out IEnumerable<ERetornoImp> retornoImportacao);

        bool VerificaTrePrecosAtivo();
    }
}
