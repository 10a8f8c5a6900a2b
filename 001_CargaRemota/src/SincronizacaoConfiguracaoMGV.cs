/*
 * Copies the MGV application configuration, held as a DataSet, from the origin store to the
 * target. It uses a load-then-import sequence: CarregaDados exports the DataSet from the global
 * service into ds and counts it as one item. Sincroniza then imports that DataSet into the store
 * service, or into the global service when no store service is set. The static _camposPorEspelho
 * map groups ConfiguracaoAplicacaoTO property names under each configuration section of
 * TipoDadoEnum, and ConfiguracaoMGV itself maps to a set holding only the empty string. The names
 * come from nameof, so renaming a property updates its entry and removing one stops the build.
 */
using System.Collections.Generic;
using System.Data;
using System.Linq;
using Alnolor.MGV7.Comuns.EntidadesImportacao;
using Alnolor.MGV7.Comuns.Enums;
using EConfiguracaoMGV = Alnolor.MGV7.Comuns.TOs.ConfiguracaoAplicacaoTO;

namespace CargaRemota
{
    public class SincronizacaoConfiguracaoMGV : SincronizacaoDados
    {
        /// <summary>
        /// Filled only by CarregaDados through its out parameter. Sincroniza reads its first table,
        /// so the DataSet must be loaded before Sincroniza runs.
        /// </summary>
        private DataSet ds;

        /// <summary>
        /// Aqui sempre que alterar um campo da tabela ConfiguracaoMGV, é necessario alterar os campos dessa variável
        /// </summary>
        public static readonly Dictionary<TipoDadoEnum, HashSet<string>> _camposPorEspelho = new Dictionary<TipoDadoEnum, HashSet<string>>()
        {
            {TipoDadoEnum.ConfiguracaoMGV, new HashSet<string>() {string.Empty}},
            {TipoDadoEnum.ConfiguracaoMGV_Geral,new HashSet<string>() {nameof(EConfiguracaoMGV.RegraArredondamentoPrecoTotal), nameof(EConfiguracaoMGV.NomeCliente), nameof(EConfiguracaoMGV.UtilizaLogo),
                                                                                                          nameof(EConfiguracaoMGV.EnviaPrecoPromoMIT), nameof(EConfiguracaoMGV.TrabalharCentavos), nameof(EConfiguracaoMGV.UtilizaDv),
                                                                                                          nameof(EConfiguracaoMGV.CalculaDvNaImportacao), nameof(EConfiguracaoMGV.DiferencadeHoraParaServidorGlobal), nameof(EConfiguracaoMGV.GlaciadosDescricaoEmbalagem),
                                                                                                          nameof(EConfiguracaoMGV.GlaciadosDescricaoTeorAgua)}},

            {TipoDadoEnum.ConfiguracaoMGV_Geral2,new HashSet<string>() {nameof(EConfiguracaoMGV.PermiteItensDuplicados), nameof(EConfiguracaoMGV.SalvarAssociacaoRealizacaManualmente), nameof(EConfiguracaoMGV.DesativaITtem),
                                                                                                          nameof(EConfiguracaoMGV.PadraoDeInformacaoNutricionalDaLoja),nameof(EConfiguracaoMGV.ListaCadArquivoTexto),
                                                                                                          nameof(EConfiguracaoMGV.ListaCadManual), nameof(EConfiguracaoMGV.ListaOpcoesIgnorarArqTexto)}},

            {TipoDadoEnum.ConfiguracaoMGV_Operadores,new HashSet<string>() { nameof(EConfiguracaoMGV.NivelGerenciamentoOperadores), nameof(EConfiguracaoMGV.UtilizaLeitorCodigoBarrasParaOperador)}},

            {TipoDadoEnum.ConfiguracaoMGV_Etiquetas,new HashSet<string>() { nameof(EConfiguracaoMGV.TipoCode128), nameof(EConfiguracaoMGV.DigitoDestaqueCodeBar), nameof(EConfiguracaoMGV.TipoGS1),  nameof(EConfiguracaoMGV.UtilizaFundoReverso),
                                                                            nameof(EConfiguracaoMGV.PrecoPromocional),  nameof(EConfiguracaoMGV.Imprime13DigitosCode128), nameof(EConfiguracaoMGV.PrecoSolicitado), nameof(EConfiguracaoMGV.LegendaPreco1),
                                                                            nameof(EConfiguracaoMGV.LegendaPreco2), nameof(EConfiguracaoMGV.LegendaPreco3), nameof(EConfiguracaoMGV.CamposCode128), nameof(EConfiguracaoMGV.ValorDigito128Personalizavel),
                                                                            nameof(EConfiguracaoMGV.TipoQRCode), nameof(EConfiguracaoMGV.MontaDigitalLinkQRCode),  nameof(EConfiguracaoMGV.UrlDigitalLink),  nameof(EConfiguracaoMGV.CamposQRCodeLegenda),
                                                                            nameof(EConfiguracaoMGV.CamposQRCode), nameof(EConfiguracaoMGV.ImprimeLegendaQRCode), nameof(EConfiguracaoMGV.ConfiguracaoEan13), nameof(EConfiguracaoMGV.DigitosCodigoEan13),
                                                                            nameof(EConfiguracaoMGV.ApresentacaoEan13), nameof(EConfiguracaoMGV.Imprime13DigitosCode128), nameof(EConfiguracaoMGV.UtilizaIndicadorUso), nameof(EConfiguracaoMGV.ImprimeIdentificacaoAIQRCode),
                                                                            nameof(EConfiguracaoMGV.EspacamentoLegenda), nameof(EConfiguracaoMGV.TamanhoLegenda)}},

            {TipoDadoEnum.ConfiguracaoMGV_Avancadas,new HashSet<string>() { nameof(EConfiguracaoMGV.PadraoItem), nameof(EConfiguracaoMGV.PadraoFornecedor), nameof(EConfiguracaoMGV.ImportaArquivosNomeVariavel),
                                                                            nameof(EConfiguracaoMGV.HabilitaLeituraNovPlus), nameof(EConfiguracaoMGV.ListaCentralizacao), nameof(EConfiguracaoMGV.EncodingAlnolor),
                                                                            nameof(EConfiguracaoMGV.InibirLocalizacaoArquivos)}},

            {TipoDadoEnum.ConfiguracaoMGV_CargaAutomatica,new HashSet<string>() {nameof(EConfiguracaoMGV.TipoTxCargaAutomatica), nameof(EConfiguracaoMGV.AgruparBalancasMesmaCargaAutomatica), nameof(EConfiguracaoMGV.TipoTxCargaAutomatica), nameof(EConfiguracaoMGV.TransmissaoSimultaneaCargaAutomatica),
                                                                                                          nameof(EConfiguracaoMGV.ListaCargaAutomaticaManual), nameof(EConfiguracaoMGV.ListaManutencaoArquivo)}},

            {TipoDadoEnum.ConfiguracaoMGV_CargaRemota,new HashSet<string>() {nameof(EConfiguracaoMGV.CargaRemotaInibida), nameof(EConfiguracaoMGV.EndIpCargaRemota), nameof(EConfiguracaoMGV.CargaRemotaReceberDados),
                                                                             nameof(EConfiguracaoMGV.CargaRemotaBalanca), nameof(EConfiguracaoMGV.EnviaCargaSimultanea),nameof(EConfiguracaoMGV.CargaRemotaArqSinalizacao), nameof(EConfiguracaoMGV.ListaHorariosCargaRemota)}},

            {TipoDadoEnum.ConfiguracaoMGV_IndexadorDigital,new HashSet<string>() {nameof(EConfiguracaoMGV.CalculoAutomaticoDeAltoEm), nameof(EConfiguracaoMGV.ValorReferenciaCalculoAltoEmAcucar),
                                                                                  nameof(EConfiguracaoMGV.ValorReferenciaCalculoAltoEmGorduraSaturada), nameof(EConfiguracaoMGV.ValorReferenciaCalculoAltoEmSodio),
                                                                                  nameof(EConfiguracaoMGV.UtilizaDvAtual), nameof(EConfiguracaoMGV.UtilizaCadastroFornecedorLoteAtual)}},

            {TipoDadoEnum.ConfiguracaoMGV_Espelho,new HashSet<string>() {nameof(EConfiguracaoMGV.OrdemCamposEtiqueta), nameof(EConfiguracaoMGV.OpcaoSelecaoEtiqueta), nameof(EConfiguracaoMGV.LegendaEtq1),
                                                                        nameof(EConfiguracaoMGV.LegendaEtq2), nameof(EConfiguracaoMGV.LegendaEtq3),  nameof(EConfiguracaoMGV.UtilizaEspacoEntrePesoEUnidade),
                                                                        nameof(EConfiguracaoMGV.PermiteImprimirEmEtiquetaGrande)}}
        };


        /// <summary>
        /// This constructor is private and passes a null parameter, so it cannot be used from
        /// outside; callers must supply a ParametroDaSincronizacao.
        /// </summary>
        private SincronizacaoConfiguracaoMGV() : base(null)
        {
        }

        public SincronizacaoConfiguracaoMGV(ParametroDaSincronizacao parametro) : base(parametro)
        {
            // Ordem 10 is lower than that of every other step here: scale parameters 30,
            // promotional messages 40, keyboards 210, scales 220, wizard 240 and operators 250.
            Ordem = 10;
        }

        public override bool Sincroniza()
        {
            // Returns true when nothing is imported or the import returns no entries. It returns
            // false, with Mensagem built by ObtemErro, once the import returns any entry.
            bool erro = true;

            // Only the row count of the first table is checked. A DataSet with rows there, with
            // the ConfiguracaoMGV type selected, is passed whole to the import.
            if (ds != null && ds.Tables != null && ds.Tables[0].Rows.Count > 0 && Parametro.VerificaTipo(TipoDadoEnum.ConfiguracaoMGV))
            {
                IEnumerable<ERetornoImp> retorno = null;
                // A null MGVServiceLoja sends the import through the global service. Both services
                // take the DataSet unchanged, unlike the list-based steps, which convert their
                // data to an array for the store service.
                if (Parametro.MGVServiceLoja == null)
                {
                    retorno = Parametro.MGVServiceGlobal.ImportaConfiguracaoMGV(Parametro.NumeroDaImportacao, ds);
                }
                else
                {
                    retorno = Parametro.MGVServiceLoja.ImportaConfiguracaoMGV(Parametro.NumeroDaImportacao, ds);
                }

                if (retorno.Any())
                {
                    erro = false;
                    Mensagem = ObtemErro(retorno);
                }
            }
            return erro;
        }

        public override void CarregaDados()
        {
            if (Parametro.VerificaTipo(TipoDadoEnum.ConfiguracaoMGV))
            {
                // The export always comes from the global service, keyed by the origin keyword and
                // the origin store code.
                Parametro.MGVServiceGlobal.ExportaConfiguracaoMGV(Parametro.PalavraChaveOrigem, Parametro.CodigoDaLojaDeOrigem, out ds);

                // Total is reset only when the type is selected; otherwise it keeps any earlier
                // value.
                Total = 0;
                if (ds != null && ds.Tables != null && ds.Tables[0].Rows.Count > 0)
                {
                    // The whole configuration counts as one item. Total is 1 whenever the first
                    // table has a row, whether it holds one row or fifty.
                    Total = 1;
                }
            }
        }
    }
}
