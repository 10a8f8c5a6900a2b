/*
 * Loads, validates, saves, imports and exports a store's application configuration. The
 * configuration is one main row plus per-data-type child tables: centralization, file upkeep,
 * manual automatic-load choices, registration options, text-file ignore options and remote-load
 * schedules. Reads flow from a query result through MontaTO into the shared
 * FConfiguracaoAplicacaoTO; MontaTO fills one transfer object and fetches each child map.
 * ValorPadrao fills that same object when no row exists. Salva expects ValidaSalvar to have run
 * first, then writes the row and every child table in one facade transaction, comparing the edited
 * object with a freshly loaded snapshot. Conversion helpers map the object to and from an
 * integration transfer object.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Data;
using System.Data.SqlClient;
using System.Text;
using static Alnolor.MGV7.Comuns.BD_SQL.Tabela;
using Alnolor.MGV7.Comuns.Exceptions;
using Alnolor.MGV7.Comuns.InterfaceNegocio;
using Alnolor.MGV7.Negocio.Importacao;
using Alnolor.MGV7.Comuns;
using Alnolor.MGV7.Comuns.TOs;
using Alnolor.MGV7.Comuns.Utils;
using Alnolor.MGV7.Comuns.Enums;
using Alnolor.MGV7.Comuns.EntidadesImportacao;
using System.Drawing;
using Alnolor.Componentes;
using System.Reflection;
using Alnolor.Componentes.Logger;
using Alnolor.MGV7.Negocio.Exportacao;
using System.Linq;
using Newtonsoft.Json;
using cloud.zalvivik.comuns.Enums;
using cloud.zalvivik.comuns.Attributes;
using cloud.zalvivik.MGV.Shared.Enum;
using EnumPadraoInfoNutricional = Alnolor.MGV7.Comuns.Enums.EnumPadraoInfoNutricional;
using EnumMGVTiposQRCode = cloud.zalvivik.comuns.Enums.EnumMGVTiposQRCode;

namespace Alnolor.MGV7.Negocio.Persistencia
{
    /// <summary>
    /// Regras de negócio da configuração da aplicação e de suas opções
    /// (centralização, manutenção de arquivos, carga automática e opções de cadastro).
    /// </summary>
    public class ConfiguracaoAplicacaoNegocio : AbstractNegocio, IConfiguracaoAplicacaoNegocio
    {
        /// <summary>
        /// Default values that ValorPadrao copies into the transfer object for the export-file and
        /// terminal fields of a store with no stored row. When those columns are present in a
        /// loaded row, the export-file helper called at the end of MontaTO replaces them with the
        /// stored values.
        /// </summary>
        public struct CONSTANTES
        {
            public const string ArquivoAutoManager = "c:\\Informativas.txt";
            public const string NomeEmpresaParaAutoManager = "Alnolor do Brasil";
            public const string CodigoEmpresaParaAutoManager = "00000011";
            public const string ModeloTerminal = "00001102";
            public const string CodigoTerminal = "MGVT0001";
            public const string NomeArqLock = "lockFile.txt";
            public const string CodigoTipoHardware = "00000040";
        }

        #region Atributos

        /// <summary>
        /// The single transfer object this instance loads into, edits, validates and saves.
        /// ConstroiClasse creates it with empty child collections,
        /// AtualizaDados(ConfiguracaoAplicacaoTO) swaps in the caller's object, and ValorPadrao
        /// overwrites every field with defaults.
        /// </summary>
        public ConfiguracaoAplicacaoTO FConfiguracaoAplicacaoTO { get; set; }
        /// <summary>
        /// Passed to Validador.ValidaPasta for every folder checked in ValidaSalvar, so all folder
        /// checks run in the same mode the caller selected through ModoWizard.
        /// </summary>
        private Boolean FModoWizard = false;
        /// <summary>
        /// Read by ConsultaSeUtilizaBalancaEntradaSaida as the fallback when its query returns
        /// null, and reset to false by ValorPadrao; no other member shown assigns it.
        /// </summary>
        private Boolean FUtilizaBalancaEntradaSaida = false;

        #endregion

        #region Propriedades

        /// <summary>
        /// Indica se a obtenção de dados é de chamada do Wizard de Configuração Inicial.
        /// </summary>
        public Boolean ModoWizard
        {
            get { return FModoWizard; }
            set { FModoWizard = value; }
        }

        /// <summary>
        /// Indica se a loja utiliza balança de entrada e saída (balança conferencia por historico). Caso a loja utilize, somente a aplicação
        /// Console realiza a transmissão de carga pendente.
        /// </summary>
        public bool UtilizaBalancaEntradaSaida
        {
            // Read-only from outside: within the shown code the value changes only through
            // ValorPadrao.
            get { return FUtilizaBalancaEntradaSaida; }
        }

        #endregion

        /// <summary>
        /// Sets the table name and key that the base class builds its commands from. It then
        /// creates a transfer object whose child collections are all non-null, so the loops in
        /// Salva, LimpaHorariosCargaRemota and ObtemParametrosOpcoesCadastro can run before any
        /// load without a null reference.
        /// </summary>
        private void ConstroiClasse()
        {
            Tabela = "tbConfiguracao";
            Chave = "CFG_CODIGO";

            FConfiguracaoAplicacaoTO = new ConfiguracaoAplicacaoTO();
            FConfiguracaoAplicacaoTO.ListaHorariosCargaRemota = new List<HorariosCargaRemotaTO>();
            FConfiguracaoAplicacaoTO.ListaCentralizacao = new Dictionary<TipoDadoEnum, bool>();
            FConfiguracaoAplicacaoTO.ListaManutencaoArquivo = new Dictionary<TipoDadoEnum, ManutencaoArquivoEnum>();
            FConfiguracaoAplicacaoTO.ListaCargaAutomaticaManual = new Dictionary<TipoDadoEnum, OpcoesComunicacaoEnum>();
            FConfiguracaoAplicacaoTO.ListaCadManual = new Dictionary<TipoDadoEnum, bool>();
            FConfiguracaoAplicacaoTO.ListaCadArquivoTexto = new Dictionary<TipoDadoEnum, bool>();
            FConfiguracaoAplicacaoTO.ListaOpcoesIgnorarArqTexto = new List<OpcoesIgnorarArqTextoTO>();
        }

        #region Construtor(es)

        /// <summary>
        /// Both constructors run the base constructor first and then ConstroiClasse, so Tabela,
        /// Chave and the empty transfer object are in place before any other member is used.
        /// </summary>
        public ConfiguracaoAplicacaoNegocio()
            : base()
        {
            ConstroiClasse();
        }

        public ConfiguracaoAplicacaoNegocio(Int32 unidadeNegocio)
            : base(unidadeNegocio)
        {
            ConstroiClasse();
        }
        #endregion

        /// <summary>
        /// Esta operação não é suportado por esta classe
        /// </summary>
        public override bool Exclui()
        {
            // The configuration row is never deleted through this class: every call throws,
            // whatever the instance's state.
            throw new NegocioException("1504");
        }

        #region Métodos

        #region Centralizacao

        ///<summary>
        /// Recupera a centralização padrão do MGV-7
        /// </summary>
        private Dictionary<TipoDadoEnum, bool> RecuperaCentralizacaoPadrao()
        {
            // Every listed type starts as not centralized. A type missing from this map gets no
            // centralization row from SalvaCentralizacao after ValorPadrao, unless a caller adds
            // it to the in-memory map.
            return new Dictionary<TipoDadoEnum, bool>
                       {
                           {TipoDadoEnum.Preco2, false},
                           {TipoDadoEnum.Preco3, false},
                           {TipoDadoEnum.Preco1Customizado, false},
                           {TipoDadoEnum.Preco2Customizado, false},
                           {TipoDadoEnum.Preco1, false},
                           {TipoDadoEnum.CMC, false},
                           {TipoDadoEnum.CMCMarkup, false},
                           {TipoDadoEnum.Legenda, false},
                           {TipoDadoEnum.Fornecedor, false},
                           {TipoDadoEnum.Venda, false},
                           // the settings screen's centralization boxes and the importers' keys
                           {TipoDadoEnum.CampoExtra1, false},
                           {TipoDadoEnum.CampoExtra2, false},
                           {TipoDadoEnum.CampoExtra3, false},
                           {TipoDadoEnum.CampoExtra4, false},
                           {TipoDadoEnum.Conservacao, false},
                           {TipoDadoEnum.Fracionador, false},
                           {TipoDadoEnum.InformacaoExtra, false},
                           {TipoDadoEnum.ItemDescricao, false},
                           {TipoDadoEnum.TextoGenerico, false}
                       };
        }

        ///<summary>
        /// Obtém os paramêtros utilizados para salvar centralizacao no AcessoBanco
        /// </summary>
        private SqlParameter[] ObtemParametrosCentralizacao(TipoDadoEnum tipoDado, bool valor)
        {
            // Builds the three parameters shared by the centralization insert, update and select:
            // the type as its integer code, the flag, and the current configuration code. Codigo
            // is read at call time, so Salva must already hold the configuration code when the
            // child rows are written.
            SqlParameter[] parameter = new SqlParameter[3];

            parameter[0] = new SqlParameter("@TPD_CODIGO", (int) tipoDado);
            parameter[1] = new SqlParameter("@CFC_VALOR", valor);
            parameter[2] = new SqlParameter("@CFG_CODIGO", Codigo);

            return parameter;
        }

        ///<summary>
        /// Salvar Centralizacao
        /// </summary>
        private void SalvaCentralizacao()
        {                
            // Reads what is stored so each type takes the right path. A type with a stored row is
            // updated, a type only in the in-memory map is inserted, and a type in neither is
            // skipped. Example: Preco1 stored and CampoExtra1 only in memory gives one update and
            // one insert.
            Dictionary<TipoDadoEnum, bool> listaCentralizacao = RecuperaListaCentralizacao();

            foreach (TipoDadoEnum tipoDado in Enum.GetValues(typeof(TipoDadoEnum)))
            {
                if (listaCentralizacao.ContainsKey(tipoDado))
                {
                    // The update reads the in-memory map by key, so every type that already has a
                    // stored row must also be a key of
                    // FConfiguracaoAplicacaoTO.ListaCentralizacao, or the indexer throws
                    // KeyNotFoundException.
                    AtualizaCentralizacao(tipoDado);
                    continue;
                }
                if (FConfiguracaoAplicacaoTO.ListaCentralizacao.ContainsKey(tipoDado))
                {
                    InsereCentralizacao(tipoDado);
                    continue;
                }
            }
        }

        /// <summary>
        /// Salva as opções de agendamento da exportação de acumulados.
        /// </summary>
        public bool SalvaDadosAgendamentoExportacaoAcumulados()
        {
            try
            {
                var parameters = ObtemParametros();
                // Sends the full parameter set from ObtemParametros, so every main-row column goes
                // to the procedure along with the schedule options. The call counts as a success
                // when at least one row is affected.
                return Executa("atualizarOpcaoAgendamentoRelatorioAcumulados", parameters) > 0;
            }
            catch (Exception erro)
            {
                // On failure the message is kept for the caller and logged. The exception is
                // rethrown unless a subscriber handles the error event, in which case false is
                // returned.
                MensagemErroCadastro = erro.Message;
                LoggerApp.GeraLog(CategoriaLogAplicacao.Erro, erro, GetType().ToString(), MethodBase.GetCurrentMethod().Name, InformacoesMGV.CodigoUsuarioCorrente, null);

                if (!ChamaErroEvento())
                    throw erro;

                return false;
            }
        }

        ///<summary>
        /// Atualiza a centralização de um TPD_CODIGO informado
        /// </summary>
        private void AtualizaCentralizacao(TipoDadoEnum tipoDado)
        {
            SqlParameter[] parameters = ObtemParametrosCentralizacao(tipoDado, FConfiguracaoAplicacaoTO.ListaCentralizacao[tipoDado]);
            Executa("atualizarCentralizacao", parameters);
        }

        ///<summary>
        /// Insere a centralização de um TPD_CODIGO informado
        /// </summary>
        private void InsereCentralizacao(TipoDadoEnum tipoDado)
        {
            // Uses the same parameters as the update. SalvaCentralizacao calls it only for types
            // with no stored row, so a single save never inserts the same type twice.
            SqlParameter[] parameters = ObtemParametrosCentralizacao(tipoDado, FConfiguracaoAplicacaoTO.ListaCentralizacao[tipoDado]);
            Executa("inserirCentralizacao", parameters);
        }

        ///<summary>
        /// Recupera a Lista de centralizacao do banco
        /// </summary>
        public Dictionary<TipoDadoEnum, bool> RecuperaListaCentralizacao()
        {
            // Reuses the shared three-parameter builder, so the select receives a type code and a
            // flag along with CFG_CODIGO. Only the first result table is then turned into a map.
            SqlParameter[] parameters = ObtemParametrosCentralizacao(TipoDadoEnum.Balanca, false);
            DataSet ds = Seleciona("selecionarCentralizacaoPorConfiguracao", parameters);
            return RecuperaListaCentralizacao(ds.Tables[0]);
        }

        /// <summary>
        /// Starts empty, so only stored types appear in the result, and an empty table gives an
        /// empty map. If TPD_CODIGO repeats, the last row's value wins because the indexer
        /// overwrites instead of throwing.
        /// </summary>
        public Dictionary<TipoDadoEnum, bool> RecuperaListaCentralizacao(DataTable tabela)
        {
            var retorno = new Dictionary<TipoDadoEnum, bool>();
            if (tabela.Rows.Count > 0)
            {
                foreach (DataRow row in tabela.Rows)
                {
                    TipoDadoEnum tpd = (TipoDadoEnum)Convert.ToInt32(row["TPD_CODIGO"]);
                    retorno[tpd] = Convert.ToBoolean(row["CFC_VALOR"]);
                }
            }
            return retorno;
        }

        public Dictionary<int, string> RecuperaLegendasPrecos()
        {
            // Keys 1, 2 and 3 map to the three price-legend columns of the first row, each read
            // through DBNullAsString. With no row, Rows[0] throws IndexOutOfRangeException.
            Dictionary<int, string> LegendasPrecos = new Dictionary<int, string>();
            var DadosRetorno = Seleciona("selecionarLegendasPrecos").Tables[0];

            LegendasPrecos.Add(1, DadosRetorno.Rows[0]["CFG_LEGENDA_PRECO_1"].DBNullAsString());
            LegendasPrecos.Add(2, DadosRetorno.Rows[0]["CFG_LEGENDA_PRECO_2"].DBNullAsString());
            LegendasPrecos.Add(3, DadosRetorno.Rows[0]["CFG_LEGENDA_PRECO_3"].DBNullAsString());

            return LegendasPrecos;
        }

        #endregion

        #region Manutenção Arquivo

        ///<summary>
        /// Recupera a Manutenção de arquivo padrão
        /// </summary>
        private Dictionary<TipoDadoEnum, ManutencaoArquivoEnum> RecuperaManutencaoArquivoPadrao()
        {
            return new Dictionary<TipoDadoEnum, ManutencaoArquivoEnum>
                       {
                           {TipoDadoEnum.Temporaria, ManutencaoArquivoEnum.TODOS},
                           {TipoDadoEnum.Preco2, ManutencaoArquivoEnum.TODOS},
                           {TipoDadoEnum.Preco3, ManutencaoArquivoEnum.TODOS},
                           {TipoDadoEnum.Preco1Customizado, ManutencaoArquivoEnum.TODOS},
                           {TipoDadoEnum.Preco2Customizado, ManutencaoArquivoEnum.TODOS},
                           {TipoDadoEnum.Preco1, ManutencaoArquivoEnum.TODOS},
                           {TipoDadoEnum.Balanca, ManutencaoArquivoEnum.TODOS},
                           {TipoDadoEnum.CMC, ManutencaoArquivoEnum.TODOS},
                           {TipoDadoEnum.CMCMarkup, ManutencaoArquivoEnum.TODOS},
                           {TipoDadoEnum.Legenda, ManutencaoArquivoEnum.TODOS},
                           {TipoDadoEnum.DsItemComplementar, ManutencaoArquivoEnum.TODOS},
                           {TipoDadoEnum.Item, ManutencaoArquivoEnum.TODOS},
                           {TipoDadoEnum.CalculoPonto, ManutencaoArquivoEnum.TODOS},
                           {TipoDadoEnum.Grupo, ManutencaoArquivoEnum.TODOS},
                           {TipoDadoEnum.RegraCalculo, ManutencaoArquivoEnum.TODOS},
                           {TipoDadoEnum.Venda, ManutencaoArquivoEnum.TODOS},
                           {TipoDadoEnum.BalancaMGVIII, ManutencaoArquivoEnum.TODOS},
                           {TipoDadoEnum.Computador, ManutencaoArquivoEnum.TODOS},
                           {TipoDadoEnum.PLUCliente, ManutencaoArquivoEnum.TODOS},
                           // the settings screen's file upkeep buttons and the importers' keys
                           {TipoDadoEnum.Departamento, ManutencaoArquivoEnum.TODOS},
                           {TipoDadoEnum.InformacaoExtra, ManutencaoArquivoEnum.TODOS},
                           {TipoDadoEnum.InformacaoNutricional, ManutencaoArquivoEnum.TODOS},
                           {TipoDadoEnum.Fornecedor, ManutencaoArquivoEnum.TODOS},
                           {TipoDadoEnum.Tara, ManutencaoArquivoEnum.TODOS},
                           {TipoDadoEnum.Fracionador, ManutencaoArquivoEnum.TODOS},
                           {TipoDadoEnum.Conservacao, ManutencaoArquivoEnum.TODOS},
                           {TipoDadoEnum.CampoExtra1, ManutencaoArquivoEnum.TODOS},
                           {TipoDadoEnum.CampoExtra2, ManutencaoArquivoEnum.TODOS},
                           {TipoDadoEnum.CampoExtra3, ManutencaoArquivoEnum.TODOS},
                           {TipoDadoEnum.CampoExtra4, ManutencaoArquivoEnum.TODOS},
                           {TipoDadoEnum.Teclado, ManutencaoArquivoEnum.TODOS},
                           {TipoDadoEnum.Mensagem, ManutencaoArquivoEnum.TODOS},
                           {TipoDadoEnum.TextoGenerico, ManutencaoArquivoEnum.TODOS},
                           {TipoDadoEnum.Glaciamento, ManutencaoArquivoEnum.TODOS},
                           {TipoDadoEnum.Operadores, ManutencaoArquivoEnum.TODOS},
                           {TipoDadoEnum.Midias, ManutencaoArquivoEnum.TODOS}
                       };
        }

        ///<summary>
        /// Obtém os paramêtros utilizados para salvar a manutenção de arquivo no AcessoBanco
        /// </summary>
        private SqlParameter[] ObtemParametrosManutencaoArquivo(TipoDadoEnum tipoDado, ManutencaoArquivoEnum manutencaoArquivo)
        {
            // Builds the three parameters for the file-upkeep insert, update and select. Codigo is
            // read when called, so it must already hold the configuration code.
            SqlParameter[] parameter = new SqlParameter[3];

            parameter[0] = new SqlParameter("@TPD_CODIGO", (int) tipoDado);
            parameter[1] = new SqlParameter("@CMA_VALOR", manutencaoArquivo);
            parameter[2] = new SqlParameter("@CFG_CODIGO", Codigo);

            return parameter;
        }

        ///<summary>
        /// Salva a manutenção de arquivo
        /// </summary>
        private void SalvaManutencaoArquivo()
        {                  
            // The stored rows are read with PreencheDefaults false. When any row exists, however,
            // the DataTable overload still starts from the defaults, so every default type counts
            // as stored and takes the update path. Inserts therefore happen when nothing was
            // stored for this configuration, or for non-default types present only in memory.
            Dictionary<TipoDadoEnum, ManutencaoArquivoEnum> listaManutencaoArquivo = RecuperaListaManutencaoArquivo(false);                      

            foreach (TipoDadoEnum tipoDado in Enum.GetValues(typeof(TipoDadoEnum)))
            {
                if (listaManutencaoArquivo.ContainsKey(tipoDado))
                {
                    // As with centralization, the update reads ListaManutencaoArquivo by key, so
                    // each type on this path must be a key of the in-memory map.
                    AtualizaManutencaoArquivo(tipoDado);
                    continue;
                }
                if (FConfiguracaoAplicacaoTO.ListaManutencaoArquivo.ContainsKey(tipoDado))
                {
                    InsereManutencaoArquivo(tipoDado);
                    continue;
                }
            }
        }

        ///<summary>
        /// Atualiza a manutenção de arquivo de um TPD_CODIGO informado
        /// </summary>
        private void AtualizaManutencaoArquivo(TipoDadoEnum tipoDado)
        {
            SqlParameter[] parameters = ObtemParametrosManutencaoArquivo(tipoDado, FConfiguracaoAplicacaoTO.ListaManutencaoArquivo[tipoDado]);
            Executa("atualizarManutencaoArquivo", parameters);
        }
        
        ///<summary>
        /// Insere a manutenção de arquivo de um TPD_CODIGO informado
        /// </summary>
        private void InsereManutencaoArquivo(TipoDadoEnum tipoDado)
        {
            SqlParameter[] parameters = ObtemParametrosManutencaoArquivo(tipoDado, FConfiguracaoAplicacaoTO.ListaManutencaoArquivo[tipoDado]);
            Executa("inserirManutencaoArquivo", parameters);
        }

        /// <summary>
        /// With PreencheDefaults true the defaults come back when nothing is stored; MontaTO uses
        /// this form. With false an empty map comes back instead. Any stored row makes both forms
        /// return the defaults merged with the stored values.
        /// </summary>
        private Dictionary<TipoDadoEnum, ManutencaoArquivoEnum> RecuperaListaManutencaoArquivo(bool PreencheDefaults)
        {
            Dictionary<TipoDadoEnum, ManutencaoArquivoEnum> retorno;
            if (PreencheDefaults)
                retorno = RecuperaManutencaoArquivoPadrao();
            else
                retorno = new Dictionary<TipoDadoEnum, ManutencaoArquivoEnum>();

            SqlParameter[] parameters = ObtemParametrosManutencaoArquivo(TipoDadoEnum.Balanca, ManutencaoArquivoEnum.TODOS);
            DataSet ds = Seleciona("selecionarManutencaoArquivoPorConfiguracao", parameters);

            // Guards against both a missing result table and an empty one; either case keeps the
            // map chosen above.
            if (ds.Tables.Count > 0 && ds.Tables[0].Rows.Count > 0)
            {
                retorno = RecuperaListaManutencaoArquivo(ds.Tables[0]);
            }
            return retorno;
        }

        /// <summary>
        /// Starts from the defaults and overwrites them with stored values, so types never saved
        /// still get complete upkeep (TODOS).
        /// </summary>
        public Dictionary<TipoDadoEnum, ManutencaoArquivoEnum> RecuperaListaManutencaoArquivo(DataTable tabela)
        {
            var retorno = RecuperaManutencaoArquivoPadrao();
            if (tabela.Rows.Count > 0)
            {
                foreach (DataRow row in tabela.Rows)
                {
                    TipoDadoEnum tpd = (TipoDadoEnum)Convert.ToInt32(row["TPD_CODIGO"]);
                    retorno[tpd] = (ManutencaoArquivoEnum)Convert.ToInt32(row["CMA_VALOR"]);
                }
            }
            return retorno;
        }
        #endregion

        #region Carga Automatica

        ///<summary>
        /// Recupera a Carga Automatica Manual padrão
        /// </summary>
        public Dictionary<TipoDadoEnum, OpcoesComunicacaoEnum> RecuperaCargaAutomaticaManualPadrao()
        {
            // Every listed type defaults to Manual. SalvaCargaAutomaticaManual walks this list
            // rather than the in-memory map, so this list fixes which types get an update on save.
            return new Dictionary<TipoDadoEnum, OpcoesComunicacaoEnum>
                       {
                           {TipoDadoEnum.Preco2, OpcoesComunicacaoEnum.Manual},
                           {TipoDadoEnum.Preco3, OpcoesComunicacaoEnum.Manual},
                           {TipoDadoEnum.Mensagem, OpcoesComunicacaoEnum.Manual},
                           {TipoDadoEnum.Preco1, OpcoesComunicacaoEnum.Manual},
                           {TipoDadoEnum.CMC, OpcoesComunicacaoEnum.Manual},
                           {TipoDadoEnum.CMCMarkup, OpcoesComunicacaoEnum.Manual},
                           {TipoDadoEnum.Destaque, OpcoesComunicacaoEnum.Manual},
                           {TipoDadoEnum.Legenda, OpcoesComunicacaoEnum.Manual},
                           {TipoDadoEnum.DsItemComplementar, OpcoesComunicacaoEnum.Manual},
                           {TipoDadoEnum.Item, OpcoesComunicacaoEnum.Manual},
                           {TipoDadoEnum.ArquivoDHX, OpcoesComunicacaoEnum.Manual},
                           {TipoDadoEnum.CalculoPonto, OpcoesComunicacaoEnum.Manual},
                           {TipoDadoEnum.Grupo, OpcoesComunicacaoEnum.Manual},
                           {TipoDadoEnum.RegraCalculo, OpcoesComunicacaoEnum.Manual},
                           {TipoDadoEnum.Venda, OpcoesComunicacaoEnum.Manual},
                           {TipoDadoEnum.BalancaMGVIII, OpcoesComunicacaoEnum.Manual},
                           {TipoDadoEnum.Computador, OpcoesComunicacaoEnum.Manual},
                           {TipoDadoEnum.Preco1Customizado, OpcoesComunicacaoEnum.Manual},
                           {TipoDadoEnum.Preco2Customizado, OpcoesComunicacaoEnum.Manual},
                           {TipoDadoEnum.PLUCliente, OpcoesComunicacaoEnum.Manual},
                           // the settings screen's manual load buttons and the MGV5 settings import's keys
                           {TipoDadoEnum.CampoExtra1, OpcoesComunicacaoEnum.Manual},
                           {TipoDadoEnum.CampoExtra2, OpcoesComunicacaoEnum.Manual},
                           {TipoDadoEnum.CampoExtra3, OpcoesComunicacaoEnum.Manual},
                           {TipoDadoEnum.CampoExtra4, OpcoesComunicacaoEnum.Manual},
                           {TipoDadoEnum.Configuracao, OpcoesComunicacaoEnum.Manual},
                           {TipoDadoEnum.Conservacao, OpcoesComunicacaoEnum.Manual},
                           {TipoDadoEnum.Fornecedor, OpcoesComunicacaoEnum.Manual},
                           {TipoDadoEnum.Fracionador, OpcoesComunicacaoEnum.Manual},
                           {TipoDadoEnum.Imagem, OpcoesComunicacaoEnum.Manual},
                           {TipoDadoEnum.InformacaoExtra, OpcoesComunicacaoEnum.Manual},
                           {TipoDadoEnum.InformacaoNutricional, OpcoesComunicacaoEnum.Manual},
                           {TipoDadoEnum.LimparImagem, OpcoesComunicacaoEnum.Manual},
                           {TipoDadoEnum.Tara, OpcoesComunicacaoEnum.Manual},
                           {TipoDadoEnum.Teclado, OpcoesComunicacaoEnum.Manual},
                           {TipoDadoEnum.TextoGenerico, OpcoesComunicacaoEnum.Manual},
                           {TipoDadoEnum.Midia, OpcoesComunicacaoEnum.Manual}
                       };
        }

        ///<summary>
        /// Obtem Paramêtro de Carga Automática Manual no AcessoBanco
        /// </summary>
        private SqlParameter[] ObtemParametrosCargaAutomaticaManual(TipoDadoEnum tipoDado, OpcoesComunicacaoEnum cargaAutomaticaManual)
        {
            // Casts both enums to int for the parameters; Codigo is read at call time, like the
            // other child-table builders.
            SqlParameter[] parameter = new SqlParameter[3];

            parameter[0] = new SqlParameter("@TPD_CODIGO", (int)tipoDado);
            parameter[1] = new SqlParameter("@MCA_OPCAO", (int)cargaAutomaticaManual);
            parameter[2] = new SqlParameter("@CFG_CODIGO", Codigo);

            return parameter;
        }
        
        /// <summary>
        /// Salva os dados de carga automática manual
        /// </summary>
        private void SalvaCargaAutomaticaManual()
        {
            RecuperaListaCargaAutomaticaManual();

            // The loop walks the default list, updating each of its types with the value held in
            // ListaCargaAutomaticaManual. Every default type must therefore be a key of the
            // in-memory map. This path only issues updates: no insert is sent for a type, so it
            // relies on rows already present for this configuration.
            Dictionary<TipoDadoEnum, OpcoesComunicacaoEnum> listaCargaAutomaticaManual = RecuperaCargaAutomaticaManualPadrao();

            foreach (TipoDadoEnum tipoDado in Enum.GetValues(typeof(TipoDadoEnum)))
            {
                if (listaCargaAutomaticaManual.ContainsKey(tipoDado))
                {
                    AtualizaCargaAutomaticaManual(tipoDado);
                    continue;
                }
            }
        }

        ///<summary>
        /// Atualiza a Carga Automática Manual
        /// </summary>
        private void AtualizaCargaAutomaticaManual(TipoDadoEnum tipoDado)
        {
            SqlParameter[] parameters = ObtemParametrosCargaAutomaticaManual(tipoDado, FConfiguracaoAplicacaoTO.ListaCargaAutomaticaManual[tipoDado]);
            Executa("atualizarCargaAutoManual", parameters);
        }

        /// <summary>
        /// Used when the automatic-load mode is not Manual. It deletes every stored manual choice
        /// with no parameters, then replaces a non-empty in-memory map with a new empty one so
        /// memory matches the table.
        /// </summary>
        private void ExcluiTodasCargasAutomaticasManuais()
        {
            Executa("excluirTodasCargaAutoManual", null, false);

            if(FConfiguracaoAplicacaoTO.ListaCargaAutomaticaManual.Count > 0)
            {
                FConfiguracaoAplicacaoTO.ListaCargaAutomaticaManual = new Dictionary<TipoDadoEnum, OpcoesComunicacaoEnum>();
            }
        }

        private Dictionary<TipoDadoEnum, OpcoesComunicacaoEnum> RecuperaListaCargaAutomaticaManual()
        {
            // Sends CMC and Manual through the shared builder along with CFG_CODIGO, then converts
            // the first result table.
            SqlParameter[] parameters = ObtemParametrosCargaAutomaticaManual(TipoDadoEnum.CMC, OpcoesComunicacaoEnum.Manual);
            DataSet ds = Seleciona("selecionarCargaAutoManualPorConfiguracao", parameters);
            
            return RecuperaListaCargaAutomaticaManual(ds.Tables[0]);
        }

        public Dictionary<TipoDadoEnum, OpcoesComunicacaoEnum> RecuperaListaCargaAutomaticaManual(DataTable tabela)
        {
            // Starts from the all-Manual defaults and overwrites them with stored MCA_OPCAO
            // values, so a type with no row reads as Manual. An empty table returns the defaults
            // unchanged.
            Dictionary<TipoDadoEnum, OpcoesComunicacaoEnum> retorno = RecuperaCargaAutomaticaManualPadrao();

            if (tabela.Rows.Count > 0)
            {
                foreach (DataRow row in tabela.Rows)
                {
                    TipoDadoEnum tpd = (TipoDadoEnum)Convert.ToInt32(row["TPD_CODIGO"]);
                    retorno[tpd] = (OpcoesComunicacaoEnum)Convert.ToInt32(row["MCA_OPCAO"]);
                }
            }
            return retorno;
        }


        #endregion

        #region Opcoes de Cadastro

        ///<summary>
        /// Recupera o Status dos cadastros manuais padrão
        /// </summary>
        private Dictionary<TipoDadoEnum, bool> RecuperaCadastroManualPadrao()
        {
            // Every listed type allows registration by default. The same map also serves as the
            // text-file default through RecuperaCadastroArquivoTextoPadrao and as the base of
            // RecuperaListaCadManual(DataTable). Adding a type here therefore enables it in both
            // lists for a store with no stored options.
            return new Dictionary<TipoDadoEnum, bool>
                       {
                           {TipoDadoEnum.Preco2, true},
                           {TipoDadoEnum.Preco3, true},
                           {TipoDadoEnum.Preco1, true},
                           {TipoDadoEnum.Balanca, true},
                           {TipoDadoEnum.CMC, true},
                           {TipoDadoEnum.CMCMarkup, true},
                           {TipoDadoEnum.Destaque, true},
                           {TipoDadoEnum.Legenda, true},
                           {TipoDadoEnum.DsItemComplementar, true},
                           {TipoDadoEnum.Item, true},
                           {TipoDadoEnum.Fornecedor, true},
                           {TipoDadoEnum.Risco, true},
                           {TipoDadoEnum.Associacao18, true},
                           {TipoDadoEnum.Associacao, true},
                           {TipoDadoEnum.RedutorAnvisa, true},
                           {TipoDadoEnum.PrecoPromocional, true},
                           {TipoDadoEnum.Convenio, true},
                           {TipoDadoEnum.ConfigPadrao, true},
                           {TipoDadoEnum.Computador, true},
                           {TipoDadoEnum.BalancaMGVIII, true},
                           {TipoDadoEnum.Grupo, true},
                           {TipoDadoEnum.Preco1Customizado, true},
                           {TipoDadoEnum.Preco2Customizado, true},
                           {TipoDadoEnum.PLUCliente, true},
                           // the registration options of the settings screen, which the item and department screens read by the same keys
                           {TipoDadoEnum.AIC_ITEM, true},
                           {TipoDadoEnum.AIC_ITEM_DESCRICAO, true},
                           {TipoDadoEnum.AIC_ITEM_IMP_DATA, true},
                           {TipoDadoEnum.AIC_ITEM_LOTE, true},
                           {TipoDadoEnum.AIC_ITEM_PRECO, true},
                           {TipoDadoEnum.AIC_ITEM_PROMOCIONAL, true},
                           {TipoDadoEnum.AIC_ITEM_TIPO_VENDA, true},
                           {TipoDadoEnum.AIC_ITEM_VALIDADE, true},
                           {TipoDadoEnum.AIC_CAMPO_EXTRA_1, true},
                           {TipoDadoEnum.AIC_CAMPO_EXTRA_2, true},
                           {TipoDadoEnum.AIC_CAMPO_EXTRA_3, true},
                           {TipoDadoEnum.AIC_CAMPO_EXTRA_4, true},
                           {TipoDadoEnum.AIC_CONSERVACAO, true},
                           {TipoDadoEnum.AIC_DEPARTAMENTO, true},
                           {TipoDadoEnum.AIC_FORNECEDOR, true},
                           {TipoDadoEnum.AIC_FRACIONADOR, true},
                           {TipoDadoEnum.AIC_IMAGEM, true},
                           {TipoDadoEnum.AIC_INFO_EXTRA, true},
                           {TipoDadoEnum.AIC_INFO_NUTRICIONAL, true},
                           {TipoDadoEnum.AIC_SOM, true},
                           {TipoDadoEnum.AIC_OPERADOR, true},
                           {TipoDadoEnum.AIC_GLACIAMENTO, true},
                           {TipoDadoEnum.AIC_TARA, true},
                           {TipoDadoEnum.AIC_MIDIAS, true}
                       };
        }

        private Dictionary<TipoDadoEnum, bool> RecuperaCadastroArquivoTextoPadrao()
        {
            Dictionary<TipoDadoEnum, bool> Retorno;

            // RecuperaCadastroManualPadrao builds a new dictionary on each call, so this is an
            // independent copy of the manual defaults: after ValorPadrao, editing one list never
            // changes the other.
            Retorno = RecuperaCadastroManualPadrao();

            return Retorno;
        }

        /// <summary>
        /// Unlike the other defaults, this reads the stored rows and then resets their flags in
        /// memory: PLUCliente is ignored and every other type is not. Nothing is written here; the
        /// values reach the table only when Salva calls AtualizaOpcoesIgnorarArqTexto for each
        /// entry. An empty table gives an empty list.
        /// </summary>
        private List<OpcoesIgnorarArqTextoTO> RecuperaOpcoesIgnorarArqTextoPadrao()
        {
            List<OpcoesIgnorarArqTextoTO> retorno = RecuperaListaOpcoesIgnorarArqTexto();

            foreach (OpcoesIgnorarArqTextoTO item in retorno)
            {
                if(item.TipoDado == TipoDadoEnum.PLUCliente)
                {
                    item.Ignorar = true;
                } 
                else
                {
                    item.Ignorar = false;
                }    
            }

            return retorno;
        }

        ///<summary>
        /// Obtém os paramêtros utilizados para salvar as opções de cadastro no AcessoBanco
        /// </summary>
        private SqlParameter[] ObtemParametrosOpcoesCadastro(TipoDadoEnum tipoDado)
        {            
            SqlParameter[] parametros = new SqlParameter[4];

            bool cadManual;

            // Both flags come from the in-memory maps and fall back to false when a map is null or
            // lacks the type. Example: Item true in ListaCadManual but absent from
            // ListaCadArquivoTexto sends OCD_MANUAL true and OCD_ARQUIVO_TEXTO false.
            if ((FConfiguracaoAplicacaoTO.ListaCadManual != null) && (FConfiguracaoAplicacaoTO.ListaCadManual.ContainsKey(tipoDado)))
            {
                cadManual = FConfiguracaoAplicacaoTO.ListaCadManual[tipoDado];
            }
            else
            {
                cadManual = false;
            }

            bool cadArquivoTexto;

            if ((FConfiguracaoAplicacaoTO.ListaCadArquivoTexto != null ) && (FConfiguracaoAplicacaoTO.ListaCadArquivoTexto.ContainsKey(tipoDado)))
            {
                cadArquivoTexto = FConfiguracaoAplicacaoTO.ListaCadArquivoTexto[tipoDado];
            }
            else
            {
                cadArquivoTexto = false;
            }

            parametros[0] = new SqlParameter("@TPD_CODIGO", (int) tipoDado);
            parametros[1] = new SqlParameter("@CFG_CODIGO", Codigo);
            parametros[2] = new SqlParameter("@OCD_MANUAL", cadManual); 
            parametros[3] = new SqlParameter("@OCD_ARQUIVO_TEXTO", cadArquivoTexto); 

            return parametros;
        }

        private void SalvaOpcoesCadastro()
        {
            RecuperaListaCadManual();

            // Sends one update for each type that is a key of the in-memory manual map, carrying
            // both flags. There is no insert path, and a type found only in ListaCadArquivoTexto
            // is not written.
            foreach (TipoDadoEnum tipoDado in Enum.GetValues(typeof(TipoDadoEnum)))
            {
                if (FConfiguracaoAplicacaoTO.ListaCadManual.ContainsKey(tipoDado))
                {
                    AtualizaOpcoesCadastro(tipoDado);
                }
            }
        }

        ///<summary>
        /// Atualiza a Opcoes de Cadastro
        /// </summary>
        private void AtualizaOpcoesCadastro(TipoDadoEnum tipoDado)
        {
            SqlParameter[] parameters = ObtemParametrosOpcoesCadastro(tipoDado);
            Executa("atualizarOpcoesCadastro", parameters);
        }

        private Dictionary<TipoDadoEnum, bool> RecuperaListaCadManual()
        {
            // The select receives the same four parameters as the update, built for Balanca from
            // the in-memory flags, together with CFG_CODIGO.
            SqlParameter[] parameters = ObtemParametrosOpcoesCadastro(TipoDadoEnum.Balanca);
            DataSet ds = Seleciona("selecionarOpcoesCadastroPorConfiguracao", parameters);

            return RecuperaListaCadManual(ds.Tables[0]);
        }

        public Dictionary<TipoDadoEnum, bool> RecuperaListaCadManual(DataTable tabela)
        {
            // Starts from the all-true defaults and overwrites them with stored OCD_MANUAL values,
            // so a type with no row reads as enabled. Example: a stored row with Fornecedor false
            // leaves every other default true and sets Fornecedor to false.
            Dictionary<TipoDadoEnum, bool> retorno = RecuperaCadastroArquivoTextoPadrao();

            if(tabela.Rows.Count > 0)
            {
                foreach (DataRow row in tabela.Rows)
                {
                    TipoDadoEnum tpd = (TipoDadoEnum)Convert.ToInt32(row["TPD_CODIGO"]);                    
                    retorno[tpd] = Convert.ToBoolean(row["OCD_MANUAL"]);
                }
            }
            return retorno;            
        }
        #endregion

        private Dictionary<TipoDadoEnum, bool> RecuperaListaCadArquivoTexto()
        {                        
            SqlParameter[] parameters = ObtemParametrosOpcoesCadastro(TipoDadoEnum.Balanca);
            DataSet ds = Seleciona("selecionarOpcoesCadastroPorConfiguracao", parameters);

            return RecuperaListaCadArquivoTexto(ds.Tables[0]);            
        }

        public Dictionary<TipoDadoEnum, bool> RecuperaListaCadArquivoTexto(DataTable tabela)
        {
            // Starts empty, unlike the manual read, so the text-file flags hold only types that
            // have a stored row. Callers that index this map with a key taken from the manual map
            // rely on that type having a stored row.
            Dictionary<TipoDadoEnum, bool> retorno = new Dictionary<TipoDadoEnum, bool>();

            if (tabela.Rows.Count > 0)
            {
                foreach (DataRow row in tabela.Rows)
                {
                    TipoDadoEnum tpd = (TipoDadoEnum)Convert.ToInt32(row["TPD_CODIGO"]);
                    retorno[tpd] = Convert.ToBoolean(row["OCD_ARQUIVO_TEXTO"]);
                }
            }
            return retorno;
        }

        public List<OpcoesIgnorarArqTextoTO> RecuperaListaOpcoesIgnorarArqTexto(DataTable dt = null)
        {
            List<OpcoesIgnorarArqTextoTO> retorno = new List<OpcoesIgnorarArqTextoTO>();
            
            // Uses the caller's table when one is given; otherwise it selects every row through
            // the table's generated query. Each row becomes one transfer object, with its code
            // kept as text and its type and flag converted.
            var tabela = dt;
            if (dt is null)
            {
                var query = new tbCfgOpcoesIgnorarArqTexto().QuerySelecionaTodos;                
                tabela = Seleciona(query, null, true).Tables[0];
            }
             
            if (tabela.Rows.Count > 0)
            {               
                foreach (DataRow row in tabela.Rows)
                {
                    OpcoesIgnorarArqTextoTO opcoes = new OpcoesIgnorarArqTextoTO();
                    opcoes.Codigo = row["OIG_CODIGO"].ToString();
                    opcoes.TipoDado = (TipoDadoEnum)Convert.ToInt32(row["TPD_CODIGO"]);
                    opcoes.Ignorar = Convert.ToBoolean(row["OIG_IGNORAR"]);

                    retorno.Add(opcoes);
                }
            }
            return retorno;
        }

        public void AtualizaOpcoesIgnorarArqTexto(OpcoesIgnorarArqTextoTO item)
        {
            SqlParameter[] parametros = new SqlParameter[2];

            parametros[0] = new SqlParameter("TPD_CODIGO", (int)item.TipoDado);
            parametros[1] = new SqlParameter("OIG_IGNORAR", item.Ignorar);

            // A literal parameterized statement updates every row with this type code. It has no
            // CFG_CODIGO filter, so the flag is applied to the type throughout the table.
            Executa("UPDATE tbCfgOpcoesIgnorarArqTexto SET OIG_IGNORAR = @OIG_IGNORAR WHERE TPD_CODIGO = @TPD_CODIGO", parametros, true);
        }

        public Dictionary<TipoDadoEnum, bool> RecuperaDicionarioOpcoesIgnorarArqTexto()
        {
            List<OpcoesIgnorarArqTextoTO> opcoesIgnorarArqTextoTO = RecuperaListaOpcoesIgnorarArqTexto();
            // Turns the list into a map keyed by type; Dictionary.Add throws ArgumentException if
            // two rows share a TPD_CODIGO.
            Dictionary<TipoDadoEnum, bool> retorno = new Dictionary<TipoDadoEnum, bool>();

            foreach(OpcoesIgnorarArqTextoTO opcoes in opcoesIgnorarArqTextoTO)
            {
                retorno.Add(opcoes.TipoDado, opcoes.Ignorar);
            }

            return retorno;
        }

        public static List<OrdemCamposEtiquetaTO> ObtemOrdemCamposEtiqueta(string ordemCamposEtiqueta)
        {
            // Parses the pipe-separated list of integer type codes into transfer objects, keeping
            // their order: three codes give three objects in the same sequence. Null or empty
            // input returns null rather than an empty list, and a non-numeric piece makes
            // Convert.ToInt32 throw FormatException.
            if (!string.IsNullOrEmpty(ordemCamposEtiqueta))
            {
                var ordemCampos = new List<OrdemCamposEtiquetaTO>();
                var tiposDado = ordemCamposEtiqueta.Split('|').ToList().ConvertAll(o => (TipoDadoEnum)Convert.ToInt32(o));
                foreach (var tipoDados in tiposDado)
                {
                    ordemCampos.Add(new OrdemCamposEtiquetaTO(tipoDados));
                }

                return ordemCampos;
            }            

            return null;
        }

        #region Métodos de Database

        /// <summary>
        /// Verifica se a loja utiliza balança de entrada e saída (balança conferencia por historico). Caso a loja utilize, somente a aplicação
        /// Console realiza a transmissão de carga pendente.
        /// </summary>
        private bool ConsultaSeUtilizaBalancaEntradaSaida()
        {
            // A null scalar keeps the property's current value. Anything else goes through
            // Convert.ToBoolean, which throws InvalidCastException for a DBNull result.
            object utilizaBalancaEntradaSaida = ExecutaEscalar("utilizaBalancaEntradaSaida");
            return utilizaBalancaEntradaSaida == null ? UtilizaBalancaEntradaSaida : Convert.ToBoolean(utilizaBalancaEntradaSaida);
        }

        ///<summary>
        /// Retorna o maior código da tabela.
        /// </summary>
        public string MaxCodigo()
        {
            // Returns the scalar as text. Salva reads an empty result as "no configuration row
            // yet": a DBNull scalar becomes an empty string through ToString, while a null scalar
            // would throw NullReferenceException here.
            object retorno = ExecutaEscalar("maxCodigo");

            return retorno.ToString();
        }

        /// <summary>
        /// Salva a configuração da aplicação e suas dependências.
        /// </summary>
        public override Boolean Salva()
        {
            //variáveis auxiliares
            TransactionFacade facade = TransactionFacade.ObtemInstancia(this);

            // These helpers are obtained from the facade so that their writes join the single
            // transaction begun below and roll back with it on failure.
            HorariosCargaRemotaNegocio horariosCargaRemota = facade.Fabrica<HorariosCargaRemotaNegocio>(NumeroUnidadeNegocio);            
            ItemNegocio itemNegocio = facade.Fabrica<ItemNegocio>(NumeroUnidadeNegocio);
            BalancaNegocio balancaNegocio = facade.Fabrica<BalancaNegocio>(NumeroUnidadeNegocio);
            FornecedorNegocio fornecedorNegocio = facade.Fabrica<FornecedorNegocio>(NumeroUnidadeNegocio);

            try
            {
                // The connection opens before the transaction begins; the finally block closes it
                // whether the save commits, returns false or throws.
                AbreConexao();
                facade.BeginTransaction();

                ConfiguracaoAplicacaoTO configuracaoAplicacaoTOAntigo;

                // A second instance, linked to this one, loads the stored configuration before
                // anything is written. Its PrecoPromocional is compared later to detect whether
                // this save changes the promotional mode.
                using (ConfiguracaoAplicacaoNegocio configuracaoAplicacaoNegocioAntigo = new ConfiguracaoAplicacaoNegocio(NumeroUnidadeNegocio))
                {
                    configuracaoAplicacaoNegocioAntigo.Link(this);
                    configuracaoAplicacaoNegocioAntigo.CarregaConfiguracaoAtual();
                    configuracaoAplicacaoTOAntigo = configuracaoAplicacaoNegocioAntigo.FConfiguracaoAplicacaoTO;
                }

                // An empty maximum code means the table has no configuration row yet, so the base
                // save inserts a row instead of updating one.
                if (string.IsNullOrEmpty(MaxCodigo()))
                    NovoRegistro = true;
                else
                    NovoRegistro = false;

                // The store's nutritional-label pattern is passed through
                // ConfiguracaoSistemaNegocio before saving, so the stored value is the one that
                // method returns for the current system setting.
                FConfiguracaoAplicacaoTO.PadraoDeInformacaoNutricionalDaLoja = ConfiguracaoSistemaNegocio.AjustaPadraoINLojaAConfigSistema(FConfiguracaoAplicacaoTO.PadraoDeInformacaoNutricionalDaLoja);

                // Deletes every item when either check-digit option goes from off to on. The
                // edited flag is compared with its stored-value counterpart set by AtualizaDados.
                // Example: UtilizaDv true with UtilizaDvAtual false deletes all items, while
                // turning an option off deletes nothing.
                if ((FConfiguracaoAplicacaoTO.UtilizaDv && !FConfiguracaoAplicacaoTO.UtilizaDvAtual) || (FConfiguracaoAplicacaoTO.CalculaDvNaImportacao && !FConfiguracaoAplicacaoTO.CalculaDvNaImportacaoAtual))
                {
                    itemNegocio.ExcluiTodos();
                    LoggerApp.GeraLog("Exclusão de item.", CategoriaLogAplicacao.Informacao, null, this.Codigo, InformacoesMGV.CodigoUsuarioCorrente, false);
                }
                
                // When supplier-by-lot registration changes in either direction, the info-extra
                // associations are rebuilt. Turning the option off also deletes every supplier.
                if (this.FConfiguracaoAplicacaoTO.UtilizaCadastroFornecedorLote != this.FConfiguracaoAplicacaoTO.UtilizaCadastroFornecedorLoteAtual)
                {
                    RefazAssociassaoInfoExtra(facade);

                    if (!this.FConfiguracaoAplicacaoTO.UtilizaCadastroFornecedorLote)
                    {
                        fornecedorNegocio.ExcluiTodos();
                    }
                }

                // A false result from the base save rolls back everything above, including any
                // item or supplier deletion, and ends the save.
                if (!base.Salva())
                {
                    facade.RollBackTransaction();
                    return false;
                }

                // A newly inserted row has no code in memory, so it is read back as the table's
                // maximum code. The schedules and child tables below are all keyed by this value.
                if(string.IsNullOrEmpty(Codigo))
                {
                    Codigo = MaxCodigo();
                }

                #region Carga Remota

                for (int i = 0; i < FConfiguracaoAplicacaoTO.ListaHorariosCargaRemota.Count; i++)
                {
                    // First pass: each disabled schedule is loaded into the helper and deleted
                    // individually.
                    if (FConfiguracaoAplicacaoTO.ListaHorariosCargaRemota[i].Habilitado == false)
                    {
                        horariosCargaRemota.AtualizaDados(FConfiguracaoAplicacaoTO.ListaHorariosCargaRemota[i]);
                        horariosCargaRemota.Exclui();
                    }
                }

                //valida os horários habilitados
                for (int i = 0; i < FConfiguracaoAplicacaoTO.ListaHorariosCargaRemota.Count; i++)
                {
                    // Every enabled schedule is validated before the table is emptied. An invalid
                    // one therefore throws while the stored schedules are still intact, and the
                    // catch rolls the whole save back.
                    if (FConfiguracaoAplicacaoTO.ListaHorariosCargaRemota[i].Habilitado)
                    {
                        FConfiguracaoAplicacaoTO.ListaHorariosCargaRemota[i].CodigoConfiguracaoAplicacao = Codigo;
                        horariosCargaRemota.AtualizaDados(FConfiguracaoAplicacaoTO.ListaHorariosCargaRemota[i]);
                        horariosCargaRemota.ValidaSalvar();
                    }
                }

                //exclui todos que existiam na tabela anterior
                horariosCargaRemota.ExcluirTodas();

                //insere todos os habilitados na tabela, por isso o Código deve ser gerado automaticamente no banco.
                for (int i = 0; i < FConfiguracaoAplicacaoTO.ListaHorariosCargaRemota.Count; i++)
                {
                    if (FConfiguracaoAplicacaoTO.ListaHorariosCargaRemota[i].Habilitado)
                    {
                        // Each enabled schedule is stamped with the configuration code and
                        // inserted as a new record. A failed insert rolls back everything,
                        // including the bulk deletion just above.
                        FConfiguracaoAplicacaoTO.ListaHorariosCargaRemota[i].CodigoConfiguracaoAplicacao = Codigo;
                        horariosCargaRemota.AtualizaDados(FConfiguracaoAplicacaoTO.ListaHorariosCargaRemota[i]);
                        horariosCargaRemota.NovoRegistro = true;

                        if (!horariosCargaRemota.Salva())
                        {
                            facade.RollBackTransaction();
                            return false;
                        }
                    }
                }              

                #endregion

                // Ignore options are written by type through AtualizaOpcoesIgnorarArqTexto; after
                // ValorPadrao the list already carries the PLUCliente default.
                foreach (OpcoesIgnorarArqTextoTO item in FConfiguracaoAplicacaoTO.ListaOpcoesIgnorarArqTexto)
                {
                    AtualizaOpcoesIgnorarArqTexto(item);
                }

                #region Centralizacao

                // The child tables are written only after the main row exists and Codigo is known,
                // since each of their parameter builders sends CFG_CODIGO.
                SalvaCentralizacao();

                #endregion

                #region Manutenção Arquivo

                SalvaManutencaoArquivo();

                #endregion

                #region Opcões de Cadastro

                SalvaOpcoesCadastro();

                #endregion

                #region Carga Automática Manual

                // Manual choices are kept only in Manual mode; any other mode deletes all stored
                // choices and clears the in-memory map.
                if (FConfiguracaoAplicacaoTO.TipoTxCargaAutomatica == TipoCargaAutomaticaEnum.Manual)
                {
                    SalvaCargaAutomaticaManual();
                }
                else
                {
                    ExcluiTodasCargasAutomaticasManuais();
                }

                #endregion

                #region Balanças - Itens na BD

                // When the promotional mode differs from the snapshot taken at the start, every
                // scale item's state is set to DadosAlterados through a helper linked to this
                // instance.
                if (configuracaoAplicacaoTOAntigo.PrecoPromocional != this.FConfiguracaoAplicacaoTO.PrecoPromocional)
                {
                    //Voltar todas as balanças para não foram transmitidas
                    using (ItemBalancaNegocio bnItemBalanca = new ItemBalancaNegocio(NumeroUnidadeNegocio))
                    {
                        bnItemBalanca.Link(this);
                        bnItemBalanca.AtualizaEstado(EstadoItemBalancaEnum.DadosAlterados);
                    }
                }

                #endregion

                facade.CommitTransaction();

                // After the commit, the stored-value flags are synced with the saved values. A
                // second save of the same object then finds no transition and does not repeat the
                // item or supplier deletions above.
                FConfiguracaoAplicacaoTO.UtilizaCadastroFornecedorLoteAtual = FConfiguracaoAplicacaoTO.UtilizaCadastroFornecedorLote;
                FConfiguracaoAplicacaoTO.UtilizaDvAtual = FConfiguracaoAplicacaoTO.UtilizaDv;
                FConfiguracaoAplicacaoTO.CalculaDvNaImportacaoAtual = FConfiguracaoAplicacaoTO.CalculaDvNaImportacao;
            }
            catch (SqlException erroBD)
            {
                // Database errors roll back, are logged and are handed to TrataErro; the method
                // then returns false without rethrowing.
                facade.RollBackTransaction();
                LoggerApp.GeraLog(CategoriaLogAplicacao.Erro, erroBD, GetType().ToString(), MethodBase.GetCurrentMethod().Name, InformacoesMGV.CodigoUsuarioCorrente, null);
                TrataErro(erroBD);
                return false;
            }
            catch (Exception erro)
            {
                // Other errors roll back and are logged with their message kept. The exception is
                // rethrown unless an error-event subscriber handles it, in which case false is
                // returned.
                facade.RollBackTransaction();
                MensagemErroCadastro = erro.Message;
                LoggerApp.GeraLog(CategoriaLogAplicacao.Erro, erro, GetType().ToString(), MethodBase.GetCurrentMethod().Name, InformacoesMGV.CodigoUsuarioCorrente, null);

                if (!ChamaErroEvento())
                    throw erro;

                return false;
            }
            finally 
            {
                FinalizaConexao();
            }

            return true;
        }

        /// <summary>
        /// Método que realiza a associação das informações extras com mais de um Updc, em balanças quem um delas existe esta associação.
        /// Diferente de quando existe outros cadastros onde as informações se repetem como em risco pluzinho por exemplo.
        /// </summary>
        private void RefazAssociassaoInfoExtra(TransactionFacade transactionFacade)
        {
            List<int> listainfoExtrasCodigos = new List<int>();
            List<int> listaBalancaCodigos = new List<int>();
            List<FamiliaBalancaMGV3Enum> listaBalancaInfoExtraAssociacao = new List<FamiliaBalancaMGV3Enum>();

            // Collects distinct scale codes and info-extra codes from the scale info-extra rows;
            // the Contains checks keep each code only once.
            foreach (BalancaInfoExtraTO item in transactionFacade.Fabrica<BalancaInformacaoExtraNegocio>(this.NumeroUnidadeNegocio).SelecionaTOs())
            {
                if (!listaBalancaCodigos.Contains(item.CodBalanca))
                {
                    listaBalancaCodigos.Add(item.CodBalanca);
                }

                if (!listainfoExtrasCodigos.Contains(item.CodEntidade))
                {
                    listainfoExtrasCodigos.Add(item.CodEntidade);
                }
            }

            var listaitensComInfoExtraV8 = transactionFacade.Fabrica<BalancaInfExtMGVIIINegocio>(this.NumeroUnidadeNegocio).SelecionaTOs();

            // Any row in the second info-extra source adds two fixed scale families to the family
            // list, and the loop below merges that source's info-extra codes into the same code
            // list.
            if (listaitensComInfoExtraV8.Count > 0)
            {
                listaBalancaInfoExtraAssociacao.Add(FamiliaBalancaMGV3Enum.MT1000_3943_3953_7255);
                listaBalancaInfoExtraAssociacao.Add(FamiliaBalancaMGV3Enum.DP1000);
            }

            foreach (BalancaInfExtMGVIIITO item in listaitensComInfoExtraV8)
            {
                if (!listainfoExtrasCodigos.Contains(item.CodigoInfoExt))
                {
                    listainfoExtrasCodigos.Add(item.CodigoInfoExt);
                }
            }

            BalancaNegocio balancaNegocio = transactionFacade.Fabrica<BalancaNegocio>(this.NumeroUnidadeNegocio);

            // Disassociation runs only when there are info-extra codes and at least one scale or
            // family to remove them from. The re-association call below runs in every case.
            if (listainfoExtrasCodigos.Count > 0 && (listaBalancaCodigos.Count > 0 || listaBalancaInfoExtraAssociacao.Count > 0))
            {
                balancaNegocio.DesassociaDadosBalancas(false, AssociacaoAutomaticaEnum.desassociarTodas, listainfoExtrasCodigos, TipoDadoEnum.Legenda, listaBalancaCodigos, listaBalancaInfoExtraAssociacao);
            }

            balancaNegocio.AssociaDadosBalancas();
        }

        /// <summary>
        /// Atualiza os dados da classe em um conjunto de dados.
        /// </summary>
        public void AtualizaDados(DataTable dados)
        {
            // Merges a copy of the table into a new DataSet as its first table, so the DataSet
            // overload can read Tables[0].Rows[0]; the caller's table is not attached to the new
            // set.
            DataSet ds = new DataSet();
            ds.Tables.Add().Merge(dados);

            AtualizaDados(ds);
        }

        /// <summary>
        /// Monta um DTO de configuração de aplicação a partir do DataRow
        /// </summary>
        public ConfiguracaoAplicacaoTO MontaTO(DataRow drAtual)
        {
            // Builds a complete transfer object from one configuration row and also queries every
            // child table, so each call makes several database round trips. Codigo must already
            // hold this row's code because the child reads and the schedule lookup use it; both
            // callers in this class set it first.
            ConfiguracaoAplicacaoTO configuracaoTO = new ConfiguracaoAplicacaoTO();

            configuracaoTO.Codigo = drAtual["CFG_CODIGO"].ToString();
            // Columns read without a Contains check are required. A missing one makes the indexer
            // throw ArgumentException, and a DBNull passed to Convert.ToInt32 or Convert.ToBoolean
            // throws InvalidCastException.
            configuracaoTO.PadraoItem = (TipoArquivoItemEnum)Convert.ToInt32(drAtual["CFG_PADRAO_ITEM"]);
            configuracaoTO.PadraoFornecedor = (TipoArquivoFornecedorEnum)Convert.ToInt32(drAtual["CFG_PADRAO_FORNECEDOR"]);
            configuracaoTO.ImportaArquivosNomeVariavel = Convert.ToBoolean(drAtual["CFG_IMPORTA_ARQUIVOS_NOME_VARIAVEL"]);
            configuracaoTO.PastaImportacaoArquivos = Convert.ToString(drAtual["CFG_PASTA_IMPORTACAO_ARQUIVOS"]);
            configuracaoTO.PastaImportacaoImagens = Convert.ToString(drAtual["CFG_PASTA_IMPORTACAO_IMAGENS"]);
            configuracaoTO.PastaImportacaoSons = Convert.ToString(drAtual["CFG_PASTA_IMPORTACAO_SONS"]);
            configuracaoTO.InibirLocalizacaoArquivos = Convert.ToBoolean(drAtual["CFG_INIBIR_LOCALIZACAO_ARQUIVOS"]);
            configuracaoTO.PermiteItensDuplicados = Convert.ToBoolean(drAtual["CFG_PERMITE_ITENS_DUPLICADOS"]);
            configuracaoTO.TipoTxCargaAutomatica = (TipoCargaAutomaticaEnum)Convert.ToInt32(drAtual["CFG_TIPO_TX_CARGA_AUTOMATICA"]);
            configuracaoTO.TempoVerificaCargaAutomatica = Convert.ToInt32(drAtual["CFG_TEMPO_VERIFICA_CARGA_AUTOMATICA"]);
            configuracaoTO.NumTentativasSuperPc = Convert.ToInt32(drAtual["CFG_NUM_TENTATIVAS_SUPER_PC"]);
            configuracaoTO.ConfiguracaoEan13 = (TipoCodigoBarrasEnum)Convert.ToInt32(drAtual["CFG_CONFIGURACAO_EAN_13"]);
            configuracaoTO.ApresentacaoEan13 = (ApresentacaoEAN13Enum)Convert.ToInt32(drAtual["CFG_APRESENTACAO_EAN_13"]);
            configuracaoTO.DigitosCodigoEan13 = Convert.ToInt32(drAtual["CFG_DIGITOS_CODIGO_EAN_13"]);
            configuracaoTO.ImprimeUltimoDigitoEan13 = Convert.ToBoolean(drAtual["CFG_IMPRIME_ULTIMO_DIGITO_EAN_13"]);
            configuracaoTO.UtilizaIndicadorUso = Convert.ToBoolean(drAtual["CFG_UTILIZA_INDICADOR_USO"]);
            // a new store's row has no client name yet: it keeps the one a store with no row starts with (ValorPadrao)
            if (drAtual["CFG_NOME_CLIENTE"] != DBNull.Value)
                configuracaoTO.NomeCliente = Convert.ToString(drAtual["CFG_NOME_CLIENTE"]);
            configuracaoTO.UtilizaLogo = Convert.ToBoolean(drAtual["CFG_UTILIZA_LOGO"]);
            configuracaoTO.CaminhoLogotipo = Convert.ToString(drAtual["CFG_CAMINHO_LOGOTIPO_CLIENTE"]);

            // The image bytes are copied only when present; a NULL column leaves the property at
            // the transfer object's initial value rather than an empty array.
            if (drAtual["CFG_LOGOTIPO"] != DBNull.Value)
                configuracaoTO.Logotipo = (Byte[])drAtual["CFG_LOGOTIPO"];

            configuracaoTO.TrabalharCentavos = Convert.ToBoolean(drAtual["CFG_TRABALHAR_CENTAVOS"]);
            configuracaoTO.UtilizaDv = Convert.ToBoolean(drAtual["CFG_UTILIZA_DV"]);
            configuracaoTO.CargaRemotaInibida = Convert.ToBoolean(drAtual["CFG_CARGA_REMOTA_INIBIDA"]);
            configuracaoTO.EndIpCargaRemota = Convert.ToString(drAtual["CFG_ENDERECO_IP_CARGA_REMOTA"]);

            configuracaoTO.CargaRemotaReceberDados = Convert.ToBoolean(drAtual["CFG_CARGA_REMOTA_RECEBER_DADOS"]);

            // Two stored flags become one enum, with Alterados taking precedence. Both flags true
            // gives Alterados; only CFG_CARGA_REMOTA_COMPLETA true gives Completa; neither gives
            // NaoPerfomar. ObtemParametros writes the enum back as the same two flags, with at
            // most one of them true.
            if (Convert.ToBoolean(drAtual["CFG_CARGA_REMOTA_ALTERADOS"]))
                configuracaoTO.CargaRemotaBalanca = TipoCargaRemotaEnum.Alterados;
            else if (Convert.ToBoolean(drAtual["CFG_CARGA_REMOTA_COMPLETA"]))
                configuracaoTO.CargaRemotaBalanca = TipoCargaRemotaEnum.Completa;
            else
                configuracaoTO.CargaRemotaBalanca = TipoCargaRemotaEnum.NaoPerfomar;

            configuracaoTO.CargaRemotaArqSinalizacao = Convert.ToBoolean(drAtual["CFG_CARGA_REMOTA_ARQ_SINALIZACAO"]);
            configuracaoTO.SalvarAssociacaoRealizacaManualmente = Convert.ToBoolean(drAtual["CFG_SALVAR_ASSOCIACAO_REALIZACA_MANUALMENTE"]);
            configuracaoTO.UtilizaCadastroFornecedorLote = Convert.ToBoolean(drAtual["CFG_UTILIZA_CADASTRO_FORNECEDOR_LOTE"]);

            configuracaoTO.UtilizaPlanoFundo = Convert.ToBoolean(drAtual["CFG_UTILIZA_PLANO_FUNDO"]);
            configuracaoTO.CaminhoPlanoFundo = Convert.ToString(drAtual["CFG_CAMINHO_PLANO_FUNDO"]);

            if (drAtual["CFG_PLANO_FUNDO"] != DBNull.Value)
                configuracaoTO.PlanoFundo = (Byte[])drAtual["CFG_PLANO_FUNDO"];

            configuracaoTO.ApresentacaoPlanoFundo = (ApresentacaoPlanoFundoEnum)Convert.ToInt32(drAtual["CFG_APRESENTACAO_PLANO_FUNDO"]);
            configuracaoTO.Data = Convert.ToDateTime(drAtual["CFG_DATA"]);
            configuracaoTO.Estado = Convert.ToInt32(drAtual["CFG_ESTADO"]);
            
            // The supplier-by-lot stored-value flag comes from this row, but the two check-digit
            // stored-value flags are copied from the instance's present transfer object.
            // AtualizaDados(ConfiguracaoAplicacaoTO) later replaces all three with the stored
            // row's values.
            configuracaoTO.UtilizaCadastroFornecedorLoteAtual = configuracaoTO.UtilizaCadastroFornecedorLote;
            configuracaoTO.UtilizaDvAtual = this.FConfiguracaoAplicacaoTO.UtilizaDv;
            configuracaoTO.CalculaDvNaImportacaoAtual = this.FConfiguracaoAplicacaoTO.CalculaDvNaImportacao;

            // Each list comes from its own table for the current Codigo. Centralization and
            // text-file flags hold only stored types, while file upkeep, manual load and manual
            // registration are merged onto their defaults.
            configuracaoTO.ListaCentralizacao = RecuperaListaCentralizacao();
            configuracaoTO.ListaManutencaoArquivo = RecuperaListaManutencaoArquivo(true);
            configuracaoTO.ListaCargaAutomaticaManual = RecuperaListaCargaAutomaticaManual();
            configuracaoTO.ListaCadManual = RecuperaListaCadManual();
            configuracaoTO.ListaCadArquivoTexto = RecuperaListaCadArquivoTexto();
            configuracaoTO.ListaOpcoesIgnorarArqTexto = RecuperaListaOpcoesIgnorarArqTexto();

            // The schedules are read through a helper linked to this instance, keyed by
            // this.Codigo, which both callers set from the same row before calling.
            HorariosCargaRemotaNegocio hcrNegocio = new HorariosCargaRemotaNegocio(this.NumeroUnidadeNegocio);
            hcrNegocio.Link(this);
            configuracaoTO.ListaHorariosCargaRemota = hcrNegocio.ConsultaPorCodConfiguracao(this.Codigo);

            configuracaoTO.PrecoPromocional = (PrecoPromocionalEnum)Convert.ToInt32(drAtual["CFG_PRECO_PROMOCIONAL"]);
            configuracaoTO.NivelGerenciamentoOperadores = (NivelGerencOperadoresEnum)Convert.ToInt32(drAtual["CFG_NIVEL_CONTROLE_OPERADORES"]);
            configuracaoTO.PastaComunicacaoComMitManager = drAtual["CFG_PASTA_COMUNICACAO_MIT_MANAGER"].DBNullAsString();
            configuracaoTO.TipoCode128 = (TipoCode128Enum)Convert.ToInt32(drAtual["CFG_TIPO_CODE_128"]);

            // From here on each column is read only if the result set contains it. A narrower
            // result set therefore leaves those properties at the transfer object's initial values
            // instead of throwing.
            if (drAtual.Table.Columns.Contains("CFG_ENVIA_CARGA_SIMULTANEA"))
                configuracaoTO.EnviaCargaSimultanea = Convert.ToBoolean(drAtual["CFG_ENVIA_CARGA_SIMULTANEA"]);

            //LOGTOLEDO
            if (drAtual.Table.Columns.Contains("CFG_PASTA_LOGTOLEDO"))
                configuracaoTO.PastaLogAlnolor = drAtual["CFG_PASTA_LOGTOLEDO"].DBNullAsString();

            if (drAtual.Table.Columns.Contains("CFG_DESATIVA_ITEM"))
                configuracaoTO.DesativaITtem = Convert.ToBoolean(drAtual["CFG_DESATIVA_ITEM"]);

            // Both the column and a non-NULL value are required here, so a NULL rounding rule or
            // GS1 type keeps the initial value.
            if (drAtual.Table.Columns.Contains("CFG_REGRA_ARREDONDAMENTO") && drAtual["CFG_REGRA_ARREDONDAMENTO"] != DBNull.Value)
                configuracaoTO.RegraArredondamentoPrecoTotal = (ArredondamentoPrecoTotalEnum)Convert.ToInt32(drAtual["CFG_REGRA_ARREDONDAMENTO"]);

            if (drAtual.Table.Columns.Contains("CFG_GS1") && drAtual["CFG_GS1"] != DBNull.Value)
                configuracaoTO.TipoGS1 = (TipoGS1Enum)Convert.ToInt32(drAtual["CFG_GS1"]);

            if (drAtual.Table.Columns.Contains("CFG_DV_NA_IMPORTACAO"))
                configuracaoTO.CalculaDvNaImportacao = Convert.ToBoolean(drAtual["CFG_DV_NA_IMPORTACAO"]);

            // Read as Int16 and widened to int, so the stored value must fit in a short or
            // Convert.ToInt16 throws OverflowException.
            if (drAtual.Table.Columns.Contains("CFG_DIF_HORAS_PARA_SERVER_GLOBAL"))
                configuracaoTO.DiferencadeHoraParaServidorGlobal = (int)Convert.ToInt16(drAtual["CFG_DIF_HORAS_PARA_SERVER_GLOBAL"]);

            // A true print-promotional-price flag overrides the promotional mode read above with
            // Desconto; false leaves that mode unchanged.
            if (drAtual.Table.Columns.Contains("CFG_IMP_PRECO_PROMO_ETQ"))
            {
                if (Convert.ToBoolean(drAtual["CFG_IMP_PRECO_PROMO_ETQ"]))
                {
                    configuracaoTO.PrecoPromocional = PrecoPromocionalEnum.Desconto;
                }
            }

            if (drAtual.Table.Columns.Contains("CFG_IMP_FUNDO_REVERSO"))
            {
                // All three columns are read under this one check, so a result set containing
                // CFG_IMP_FUNDO_REVERSO must also contain the code-bar digit and 13-digit columns.
                configuracaoTO.UtilizaFundoReverso = Convert.ToBoolean(drAtual["CFG_IMP_FUNDO_REVERSO"]);
                configuracaoTO.DigitoDestaqueCodeBar = Convert.ToInt32(drAtual["CFG_DIGITO_DESTAQUE_CODE_BAR"]);
                configuracaoTO.Imprime13DigitosCode128 = Convert.ToBoolean(drAtual["CFG_IMPRIME_13_DIGITOS"]);
            }

            // A fresh schedule-options object is set first, so the property is never null. An
            // absent column, an empty value or JSON that fails to deserialize all leave this
            // default; the last case is logged first.
            configuracaoTO.OpcoesAgendamentoExportacaoAcumulados = new AgendamentoExportacaoAcumuladosTO();
            if (drAtual.Table.Columns.Contains("CFG_OPCOES_EXPORTACAO_ACUMULADOS"))
            {
                var opcoesDeExportacao = drAtual["CFG_OPCOES_EXPORTACAO_ACUMULADOS"].DBNullAsString();
                if(!string.IsNullOrEmpty(opcoesDeExportacao))
                {
                    try
                    {
                        configuracaoTO.OpcoesAgendamentoExportacaoAcumulados = JsonConvert.DeserializeObject<AgendamentoExportacaoAcumuladosTO>(opcoesDeExportacao);
                    }
                    catch(Exception erro)
                    {
                        LoggerApp.GeraLog($"Erro ao deserializar opções de exportação de agendamento. Erro:  {erro.ToString()}", CategoriaLogAplicacao.Erro, null, this.Codigo, InformacoesMGV.CodigoUsuarioCorrente, false, true);
                    }
                }
            }

            if (drAtual.Table.Columns.Contains("CFG_UTILIZA_LEITOR_PARA_OPERADOR"))
            {
                configuracaoTO.UtilizaLeitorCodigoBarrasParaOperador = Convert.ToBoolean(drAtual["CFG_UTILIZA_LEITOR_PARA_OPERADOR"]);
            }

            if (drAtual.Table.Columns.Contains("CFG_PADRAO_INF_NUTRI"))
            {
                configuracaoTO.PadraoDeInformacaoNutricionalDaLoja = (EnumPadraoInfoNutricional)Convert.ToInt32(drAtual["CFG_PADRAO_INF_NUTRI"]);
            }
            
            if (drAtual.Table.Columns.Contains("CFG_ORDEM_CAMPOS_ETIQUETA"))
            {
                configuracaoTO.OrdemCamposEtiqueta = drAtual["CFG_ORDEM_CAMPOS_ETIQUETA"].DBNullAsString();
            }

            // An empty or missing field order falls back to the transfer object's default order,
            // so MontaTO never returns an empty order string.
            if (string.IsNullOrEmpty(configuracaoTO.OrdemCamposEtiqueta))
            {
                configuracaoTO.OrdemCamposEtiqueta = ConfiguracaoAplicacaoTO.OrdemCamposEtiquetaDefault();
            }

            if (drAtual.Table.Columns.Contains("CFG_HABILITA_NOVPLUS"))
            {
                configuracaoTO.HabilitaLeituraNovPlus = Convert.ToBoolean(drAtual["CFG_HABILITA_NOVPLUS"]);
            }

            if (drAtual.Table.Columns.Contains("CFG_OPCAO_SELECAO_ETIQUETA"))
            {
                configuracaoTO.OpcaoSelecaoEtiqueta = (OpcaoSelecaoEtiquetaEnum)Convert.ToInt32(drAtual["CFG_OPCAO_SELECAO_ETIQUETA"]);
            }

            if (drAtual.Table.Columns.Contains("CFG_LEGENDA_ETQ_1"))
            {
                configuracaoTO.LegendaEtq1 = drAtual["CFG_LEGENDA_ETQ_1"].DBNullAsString();
            }

            if (drAtual.Table.Columns.Contains("CFG_LEGENDA_ETQ_2"))
            {
                configuracaoTO.LegendaEtq2 = drAtual["CFG_LEGENDA_ETQ_2"].DBNullAsString();
            }

            if (drAtual.Table.Columns.Contains("CFG_LEGENDA_ETQ_3"))
            {
                configuracaoTO.LegendaEtq3 = drAtual["CFG_LEGENDA_ETQ_3"].DBNullAsString();
            }

            if (drAtual.Table.Columns.Contains("CFG_LEGENDA_PRECO_1"))
            {
                configuracaoTO.LegendaPreco1 = drAtual["CFG_LEGENDA_PRECO_1"].DBNullAsString();
            }

            if (drAtual.Table.Columns.Contains("CFG_LEGENDA_PRECO_2"))
            {
                configuracaoTO.LegendaPreco2 = drAtual["CFG_LEGENDA_PRECO_2"].DBNullAsString();
            }

            if (drAtual.Table.Columns.Contains("CFG_LEGENDA_PRECO_3"))
            {
                configuracaoTO.LegendaPreco3 = drAtual["CFG_LEGENDA_PRECO_3"].DBNullAsString();
            }

            if (drAtual.Table.Columns.Contains("CFG_PRECO_SOLICITADO"))
            {
                configuracaoTO.PrecoSolicitado = Convert.ToBoolean(drAtual["CFG_PRECO_SOLICITADO"]);
            }

            if (drAtual.Table.Columns.Contains("CFG_PERMITE_IMP_ETQ_GRANDE"))
            {
                configuracaoTO.PermiteImprimirEmEtiquetaGrande = Convert.ToBoolean(drAtual["CFG_PERMITE_IMP_ETQ_GRANDE"]);
            }

            if (drAtual.Table.Columns.Contains("CFG_TIPO_QRCODE"))
            {
                configuracaoTO.TipoQRCode = (EnumMGVTiposQRCode)Convert.ToInt32(drAtual["CFG_TIPO_QRCODE"]);
            }

            if (drAtual.Table.Columns.Contains("CFG_CAMPOS_QRCODE"))
            {
                configuracaoTO.CamposQRCode = drAtual["CFG_CAMPOS_QRCODE"].DBNullAsString();
            }

            if (drAtual.Table.Columns.Contains("CFG_LEGENDA_QRCODE"))
            {
                configuracaoTO.ImprimeLegendaQRCode = Convert.ToBoolean(drAtual["CFG_LEGENDA_QRCODE"]);
            }

            if (drAtual.Table.Columns.Contains("CFG_IDENTIFICACAO_AI_QRCODE"))
            {
                configuracaoTO.ImprimeIdentificacaoAIQRCode = Convert.ToBoolean(drAtual["CFG_IDENTIFICACAO_AI_QRCODE"]);
            }

            if (drAtual.Table.Columns.Contains("CFG_DIGITALLINK_QRCODE"))
            {
                configuracaoTO.MontaDigitalLinkQRCode = Convert.ToBoolean(drAtual["CFG_DIGITALLINK_QRCODE"]);
            }

            if (drAtual.Table.Columns.Contains("CFG_URL_DIGITALLINK_QRCODE"))
            {
                configuracaoTO.UrlDigitalLink = drAtual["CFG_URL_DIGITALLINK_QRCODE"].DBNullAsString();
            }

            if (drAtual.Table.Columns.Contains("CFG_GLACIADOS_EMBALAGEM"))
            {
                configuracaoTO.GlaciadosDescricaoEmbalagem = drAtual["CFG_GLACIADOS_EMBALAGEM"].DBNullAsString();
            }

            if (drAtual.Table.Columns.Contains("CFG_GLACIADOS_TEOR_AGUA"))
            {
                configuracaoTO.GlaciadosDescricaoTeorAgua = drAtual["CFG_GLACIADOS_TEOR_AGUA"].DBNullAsString();
            }

            if (drAtual.Table.Columns.Contains("CFG_CAMPOS_CODE128"))
            {
                configuracaoTO.CamposCode128 = drAtual["CFG_CAMPOS_CODE128"].DBNullAsString();
            }

            if (drAtual.Table.Columns.Contains("CFG_VALOR_CMP_PERSONALIZAVEL"))
            {
                // Read without a NULL check: a DBNull value makes Convert.ToInt32 throw
                // InvalidCastException.
                configuracaoTO.ValorDigito128Personalizavel = Convert.ToInt32(drAtual["CFG_VALOR_CMP_PERSONALIZAVEL"]);
            }

            if (drAtual.Table.Columns.Contains("CFG_CALCULO_AUTOMATICO_ALTO_EM"))
            {
                configuracaoTO.CalculoAutomaticoDeAltoEm = drAtual["CFG_CALCULO_AUTOMATICO_ALTO_EM"].DBNullAsBoolean();
            }

            if (drAtual.Table.Columns.Contains("CFG_VALOR_REFERENCIA_ALTO_EM_ACUCAR"))
            {
                configuracaoTO.ValorReferenciaCalculoAltoEmAcucar = drAtual["CFG_VALOR_REFERENCIA_ALTO_EM_ACUCAR"].DBNullAsDouble();
            }

            if (drAtual.Table.Columns.Contains("CFG_VALOR_REFERENCIA_ALTO_EM_GORDURA_SAT"))
            {
                configuracaoTO.ValorReferenciaCalculoAltoEmGorduraSaturada = drAtual["CFG_VALOR_REFERENCIA_ALTO_EM_GORDURA_SAT"].DBNullAsDouble();
            }

            if (drAtual.Table.Columns.Contains("CFG_VALOR_REFERENCIA_ALTO_EM_SODIO"))
            {
                configuracaoTO.ValorReferenciaCalculoAltoEmSodio = drAtual["CFG_VALOR_REFERENCIA_ALTO_EM_SODIO"].DBNullAsDouble();
            }

            if (drAtual.Table.Columns.Contains("CFG_ENVIA_PP_MIT"))
            {
                configuracaoTO.EnviaPrecoPromoMIT = Convert.ToBoolean(drAtual["CFG_ENVIA_PP_MIT"]);
            }

            if (drAtual.Table.Columns.Contains("CFG_CAMPOS_QRCODE_IMPRESSAO_LEGENDA"))
            {
                configuracaoTO.CamposQRCodeLegenda = drAtual["CFG_CAMPOS_QRCODE_IMPRESSAO_LEGENDA"].DBNullAsString();
            }
            if (drAtual.Table.Columns.Contains("CFG_UTILIZA_ESPACO_ENTRE_PESO_E_UNIDADE"))
            {
                configuracaoTO.UtilizaEspacoEntrePesoEUnidade = Convert.ToBoolean(drAtual["CFG_UTILIZA_ESPACO_ENTRE_PESO_E_UNIDADE"]);
            }

            // This flag comes from the system feature switch, not from the row.
            configuracaoTO.HabilitaReimpressaoEtiquetaViaLeitorCodigoBarras = FuncionalidadesSistemaNegocio.FuncionalidadeAtiva(FuncionalidadesSistemaEnum.ReimpressaoEtiquetaViaLeitorCodigoBarras);

            if (drAtual.Table.Columns.Contains("CFG_AGRUPAR_BALANCAS_MESMA_CARGA_AUTOMATICA"))
            {
                configuracaoTO.AgruparBalancasMesmaCargaAutomatica = Convert.ToBoolean(drAtual["CFG_AGRUPAR_BALANCAS_MESMA_CARGA_AUTOMATICA"]);
            }

            if (drAtual.Table.Columns.Contains("CFG_TRANSMISSAO_SIMULTANEA_CARGA_AUTOMATICA"))
            {
                configuracaoTO.TransmissaoSimultaneaCargaAutomatica = Convert.ToBoolean(drAtual["CFG_TRANSMISSAO_SIMULTANEA_CARGA_AUTOMATICA"]);
            }

            if (drAtual.Table.Columns.Contains("CFG_ESPACAMENTO_LEGENDA"))
            {
                configuracaoTO.EspacamentoLegenda = (ConfiguracaoLegendaEnum)Convert.ToInt32(drAtual["CFG_ESPACAMENTO_LEGENDA"]);
            }

            if (drAtual.Table.Columns.Contains("CFG_TAMANHO_LEGENDA"))
            {
                configuracaoTO.TamanhoLegenda = (ConfiguracaoLegendaEnum)Convert.ToInt32(drAtual["CFG_TAMANHO_LEGENDA"]);
            }

            // The four helpers run last and can overwrite values read above. The log helper may
            // turn the folder into a file path, and the validity and export-file helpers read the
            // remote-load address and the encoding again from the same row.
            configuracaoTO = MontaTODadosAutoManager(drAtual, configuracaoTO);
            configuracaoTO = MontaTODadosLogAlnolor(drAtual, configuracaoTO);
            configuracaoTO = MontaTOEncoding(drAtual, configuracaoTO);
            configuracaoTO = MontaTODadosValidade(drAtual, configuracaoTO);            

            return configuracaoTO;
        }

        /// <summary>
        /// Reads the log folder and, when a known log file exists inside it, replaces the folder
        /// with that file's full path. The first name is checked before the second, so if both
        /// files exist the first wins. If neither exists, the folder itself is kept.
        /// </summary>
        private ConfiguracaoAplicacaoTO MontaTODadosLogAlnolor(DataRow drAtual, ConfiguracaoAplicacaoTO configuracaoTO)
        {
            if (drAtual.Table.Columns.Contains("CFG_PASTA_LOGTOLEDO"))
            {
                configuracaoTO.PastaLogAlnolor = drAtual["CFG_PASTA_LOGTOLEDO"].DBNullAsString();

                configuracaoTO.EndIpCargaRemota = Convert.ToString(drAtual["CFG_ENDERECO_IP_CARGA_REMOTA"]);

                if (!String.IsNullOrEmpty(configuracaoTO.PastaLogAlnolor))
                {
                    if (File.Exists(Path.Combine(configuracaoTO.PastaLogAlnolor, "LGTOLEDO.LOG")))
                    {
                        configuracaoTO.PastaLogAlnolor = Path.Combine(configuracaoTO.PastaLogAlnolor, "LGTOLEDO.LOG");
                    }
                    else if (File.Exists(Path.Combine(configuracaoTO.PastaLogAlnolor, "LGMGV7.LOG")))
                    {
                        configuracaoTO.PastaLogAlnolor = Path.Combine(configuracaoTO.PastaLogAlnolor, "LGMGV7.LOG");
                    }
                }
            }

            configuracaoTO = MontaTOEncoding(drAtual, configuracaoTO);

            return configuracaoTO;
        }
      
        /// <summary>
        /// Reads the encoding name only when the column exists. The name is upper-cased and mapped
        /// by StringAsEncoding, so a NULL cell (empty text) or an unknown name gives
        /// Encoding.Default.
        /// </summary>
        private ConfiguracaoAplicacaoTO MontaTOEncoding(DataRow drAtual, ConfiguracaoAplicacaoTO configuracaoTO)
        {
            if(drAtual.Table.Columns.Contains("CFG_ENCODING"))
            {
                var encoding = drAtual["CFG_ENCODING"].ToString().ToUpper();
                configuracaoTO.EncodingAlnolor = StringAsEncoding(encoding);
            }

            return configuracaoTO;
        }

        public NivelGerencOperadoresEnum ObtemNivelGerenciamentoOperadores()
        {
            // Returns NaoTrabalha when the query yields no table or no row; otherwise it returns
            // the first row's level.
            var dataSet = Seleciona("SelecionaNivelOperador");

            if (dataSet.Tables.Count > 0)
            {
                if (dataSet.Tables[0].Rows.Count > 0)
                {
                    return (NivelGerencOperadoresEnum)Convert.ToInt32(dataSet.Tables[0].Rows[0]["CFG_NIVEL_CONTROLE_OPERADORES"]);
                }
            }

            return NivelGerencOperadoresEnum.NaoTrabalha;
        }

        private ConfiguracaoAplicacaoTO MontaTODadosValidade(DataRow drAtual, ConfiguracaoAplicacaoTO configuracaoTO)
        {
            // Reads the validity-warning settings without Contains checks, so every column named
            // here must be in the row. The nullable e-mail contact codes stay null when the cell
            // is NULL, and the remote-load address and the encoding are read again.
            configuracaoTO.AvisaVencimentoPorEmail = Convert.ToBoolean(drAtual["CFG_AVISA_VENCIMENTO_POR_EMAIL"]);
            configuracaoTO.CodigoEmailAvisoProdVencido = drAtual["CNT_CODIGO_EMAIL_AVISO_VENCIMENTO"].DBNullAsIntNullable();
            configuracaoTO.EmiteAvisoVencimentoMonitor = Convert.ToBoolean(drAtual["CFG_EMITE_AVISO_VENCIMENTO"]);
            configuracaoTO.TimeoutAvisoVencimento = drAtual["CFG_TIMEOUT_AVISO_VENCIMENTO"].DBNullAsInt();
            configuracaoTO.ExibeItensVencidos = Convert.ToBoolean(drAtual["CFG_EXIBE_ITENS_VENCIDOS"]);
            configuracaoTO.TimeoutExibeProdVencido = drAtual["CFG_TIMEOUT_EXIBE_PROD_VENCIDO"].DBNullAsInt();
            configuracaoTO.TempoEntreExportacoesValidades = drAtual["CFG_TEMPO_ENTRE_EXPORTAR_VALIDADES"].DBNullAsInt();
            configuracaoTO.PastaIntegracaoValidade = drAtual["CFG_PASTA_INTEGRACAO_VALIDADE"].DBNullAsString();
            configuracaoTO.ExportarValidades = Convert.ToBoolean(drAtual["CFG_EXPORTAR_VALIDADES"]);
            configuracaoTO.IntevaloEmMinutosParaAplicarValidade = drAtual["CFG_INTERVALO_APLICAR_VALIDADE"].DBNullAsInt();
            configuracaoTO.ArquivoSomParaAvisoVencimento = drAtual["CFG_SOM_SINALIZAR_VALIDADE"].DBNullAsString();
            configuracaoTO.EmiteAvisoSonoroVencimento = Convert.ToBoolean(drAtual["CFG_SINALIZAR_COM_SOM_VALIDADE"]);
            configuracaoTO.EnviaEmailProdVencidoParSupervisor = Convert.ToBoolean(drAtual["CFG_SINALIZAR_VALIDADE_SUPERVISOR"]);
            configuracaoTO.CodigoEmailAvisoProdVencidoSupervisor = drAtual["CNT_CODIGO_EMAIL_VALIDADE_SUPERVISOR"].DBNullAsIntNullable();
            configuracaoTO.IgnoraEnvioEmbaladosAoPDV = Convert.ToBoolean(drAtual["CFG_IGNORA_ENVIO_EMBALADOS_AO_PDV"]);
            configuracaoTO.EndIpCargaRemota = Convert.ToString(drAtual["CFG_ENDERECO_IP_CARGA_REMOTA"]);

            configuracaoTO = MontaTOEncoding(drAtual, configuracaoTO);

            return configuracaoTO;
        }

        private ConfiguracaoAplicacaoTO MontaTODadosAutoManager(DataRow drAtual, ConfiguracaoAplicacaoTO configuracaoTO)
        {
            // Runs only when the export-file column exists, and then also requires the other seven
            // export-file columns and the remote-load address column.
            if (drAtual.Table.Columns.Contains("CFG_ARQUIVO_AUTOMANAGER"))
            {
                configuracaoTO.ArquivoAutoManager = drAtual["CFG_ARQUIVO_AUTOMANAGER"].DBNullAsString();
                configuracaoTO.NomeEmpresaParaAutoManager = drAtual["CFG_NOME_EMPRESA_PARA_AUTOMANAGER"].DBNullAsString();
                configuracaoTO.CodigoEmpresaParaAutoManager = drAtual["CFG_COD_EMPRESA_PARA_AUTOMANAGER"].DBNullAsString();
                configuracaoTO.ModeloTerminalAutomanager = drAtual["CFG_MODELO_TERMINAL_AUTOMANAGER"].DBNullAsString();
                configuracaoTO.CodigoTerminalAutomanager = drAtual["CFG_CODIGO_TERMINAL_AUTOMANAGER"].DBNullAsString();
                configuracaoTO.UsaArquivoLockAutomanager = Convert.ToBoolean(drAtual["CFG_USA_LOCK_AUTOMANAGER"]);
                configuracaoTO.NomeArqLockAutomanager = drAtual["CFG_NOME_ARQ_LOCK_AUTOMANAGER"].DBNullAsString();
                configuracaoTO.CodigoTipoHardwareAutoManager = drAtual["CFG_TIPO_HARD_AUTOMANAGER"].DBNullAsString();
                configuracaoTO.EndIpCargaRemota = Convert.ToString(drAtual["CFG_ENDERECO_IP_CARGA_REMOTA"]);

                configuracaoTO = MontaTOEncoding(drAtual, configuracaoTO);
            }

            return configuracaoTO;
        }

        /// <summary>
        /// Atualiza os dados da classe em um DataSet.
        /// </summary>
        public override void AtualizaDados(DataSet dados)
        {
            // Uses only the first row of the first table. Codigo is set before MontaTO because the
            // child reads depend on it. An empty result resets the object to defaults through
            // LimpaCampos. The data-updated event fires in both cases.
            if (dados.Tables.Count > 0 && dados.Tables[0].Rows.Count > 0)
            {
                DataRow row = dados.Tables[0].Rows[0];

                Codigo = (row["CFG_CODIGO"]).ToString();

                ConfiguracaoAplicacaoTO configuracaoAplicacao = MontaTO(row);

                //atualiza dados
                AtualizaDados(configuracaoAplicacao);
            }
            else
            {
                LimpaCampos();
            }

            ChamaEventoDadoAtualizado();
        }

        #region Métodos VO
        //Carrega os dados de Validade sobre o existente (Acima do existente)
        public ConfiguracaoAplicacaoTO CarregaDadosValidade(ConfiguracaoAplicacaoTO configuracaoTO = null)
        {
            // Loads only the validity fields onto the given object, creating one when null;
            // without a row the object comes back unchanged. The partial loaders below follow the
            // same pattern, each with its own query and helper.
            if (configuracaoTO == null)
                configuracaoTO = new ConfiguracaoAplicacaoTO();

            DataSet dados = Seleciona("SelecionaApenasDadosDeValidade");

            if (dados.Tables.Count > 0 && dados.Tables[0].Rows.Count > 0)
            {
                DataRow row = dados.Tables[0].Rows[0];

                configuracaoTO = MontaTODadosValidade(row, configuracaoTO);
            }
            return configuracaoTO;
        }

        //Carrega os dados de AtoManager sobre o existente (Acima do existente)
        public ConfiguracaoAplicacaoTO CarregaDadosAutoManager(ConfiguracaoAplicacaoTO configuracaoTO = null)
        {
            if (configuracaoTO == null)
                configuracaoTO = new ConfiguracaoAplicacaoTO();

            DataSet dados = Seleciona("SelecionaApenasDadosDoAutoManager");

            if (dados.Tables.Count > 0 && dados.Tables[0].Rows.Count > 0)
            {
                DataRow row = dados.Tables[0].Rows[0];

                configuracaoTO = MontaTODadosAutoManager(row, configuracaoTO);
            }
            return configuracaoTO;
        }

        public ConfiguracaoAplicacaoTO CarregaDadosLogAlnolor(ConfiguracaoAplicacaoTO configuracaoTO)
        {
            // This loader has no default argument but still accepts null and then works on a new
            // object.
            if (configuracaoTO == null)
                configuracaoTO = new ConfiguracaoAplicacaoTO();

            DataSet dados = Seleciona("SelecionaApenasDadosLogAlnolor");

            if (dados.Tables.Count > 0 && dados.Tables[0].Rows.Count > 0)
            {
                DataRow row = dados.Tables[0].Rows[0];

                configuracaoTO = MontaTODadosLogAlnolor(row, configuracaoTO);
            }

            return configuracaoTO;
        }

        public ConfiguracaoAplicacaoTO CarregaDadosEncoding(ConfiguracaoAplicacaoTO configuracaoTO = null)
        {
            if (configuracaoTO == null)
                configuracaoTO = new ConfiguracaoAplicacaoTO();

            DataSet dados = Seleciona("SelecionaEncoding");

            if (dados.Tables.Count > 0 && dados.Tables[0].Rows.Count > 0)
            {
                DataRow row = dados.Tables[0].Rows[0];

                configuracaoTO = MontaTOEncoding(row, configuracaoTO);
            }

            return configuracaoTO;
        }

        public ConfiguracaoAplicacaoTO CarregaDadosIntegracaoMIT(ConfiguracaoAplicacaoTO configuracaoTO)
        {
            if (configuracaoTO == null)
                configuracaoTO = new ConfiguracaoAplicacaoTO();

            DataSet dados = Seleciona("SelecionaDadosIntegracaoMIT");

            if (dados.Tables.Count > 0 && dados.Tables[0].Rows.Count > 0)
            {
                DataRow row = dados.Tables[0].Rows[0];

                configuracaoTO = MontaTODadosIntegracaoMIT(row, configuracaoTO);
            }

            return configuracaoTO;
        }

        private ConfiguracaoAplicacaoTO MontaTODadosIntegracaoMIT(DataRow drAtual, ConfiguracaoAplicacaoTO configuracaoTO)
        {
            // Fills only the encoding and the promotional mode, each only when its column exists.
            if (drAtual.Table.Columns.Contains("CFG_ENCODING"))
            {
                var encoding = drAtual["CFG_ENCODING"].ToString().ToUpper();
                configuracaoTO.EncodingAlnolor = StringAsEncoding(encoding);
            }

            if (drAtual.Table.Columns.Contains("CFG_PRECO_PROMOCIONAL"))
            {
                configuracaoTO.PrecoPromocional = (PrecoPromocionalEnum)Convert.ToInt32(drAtual["CFG_PRECO_PROMOCIONAL"]);
            }

            return configuracaoTO;
        }

        ///<summary>
        /// Atualiza os dados desta classe a partir do TO informado
        /// </summary>
        public void AtualizaDados(ConfiguracaoAplicacaoTO configuracaoTO)
        {
            // Adopts the caller's object as the instance's transfer object, then reads the stored
            // row to set the three stored-value flags. Salva therefore compares the edited options
            // with what is in the table, not with what the caller sent. A stored row must exist:
            // otherwise SelecionaDataRow returns null and the indexer throws
            // NullReferenceException. A null argument changes nothing.
            if (configuracaoTO != null)
            {
                Codigo = configuracaoTO.Codigo;

                this.FConfiguracaoAplicacaoTO = configuracaoTO;

                var dr = this.SelecionaDataRow();

                this.FConfiguracaoAplicacaoTO.UtilizaCadastroFornecedorLoteAtual = Convert.ToBoolean(dr["CFG_UTILIZA_CADASTRO_FORNECEDOR_LOTE"]);
                this.FConfiguracaoAplicacaoTO.UtilizaDvAtual = Convert.ToBoolean(dr["CFG_UTILIZA_DV"]);
                this.FConfiguracaoAplicacaoTO.CalculaDvNaImportacaoAtual = Convert.ToBoolean(dr["CFG_DV_NA_IMPORTACAO"]);

                this.FConfiguracaoAplicacaoTO.ListaHorariosCargaRemota = configuracaoTO.ListaHorariosCargaRemota;

                this.FConfiguracaoAplicacaoTO.ListaCentralizacao = configuracaoTO.ListaCentralizacao;
                this.FConfiguracaoAplicacaoTO.ListaManutencaoArquivo = configuracaoTO.ListaManutencaoArquivo;
                this.FConfiguracaoAplicacaoTO.ListaCargaAutomaticaManual = configuracaoTO.ListaCargaAutomaticaManual;
                this.FConfiguracaoAplicacaoTO.ListaCadManual = configuracaoTO.ListaCadManual;
                this.FConfiguracaoAplicacaoTO.ListaCadArquivoTexto = configuracaoTO.ListaCadArquivoTexto;
            }
        }
        #endregion

        public override void LimpaCampos()
        {
            // Clearing Codigo makes the next Salva ask MaxCodigo whether a row exists. The
            // defaults then fill the transfer object, and the empty-record event is raised.
            Codigo = String.Empty;

            ValorPadrao();

            ChamaEventoCadastroVazio();
        }

        /// <summary>
        /// Fills every field of the transfer object with the values used when no configuration row
        /// exists. Some defaults depend on the environment: the first local address, the
        /// program-data log path and the system nutritional pattern. The ignore options are read
        /// from the database.
        /// </summary>
        public void ValorPadrao()
        {
            FConfiguracaoAplicacaoTO.PadraoItem = TipoArquivoItemEnum.ITENSMGV;
            FConfiguracaoAplicacaoTO.PadraoFornecedor = TipoArquivoFornecedorEnum.PadraoMGV;
            FConfiguracaoAplicacaoTO.ImportaArquivosNomeVariavel = false;
            FConfiguracaoAplicacaoTO.PastaImportacaoArquivos = String.Empty;
            FConfiguracaoAplicacaoTO.PastaImportacaoImagens = String.Empty;
            FConfiguracaoAplicacaoTO.PastaImportacaoSons = String.Empty;
            FConfiguracaoAplicacaoTO.InibirLocalizacaoArquivos = false;
            FConfiguracaoAplicacaoTO.PermiteItensDuplicados = false;
            FConfiguracaoAplicacaoTO.TipoTxCargaAutomatica = TipoCargaAutomaticaEnum.Desabilitada;
            FConfiguracaoAplicacaoTO.TransmissaoSimultaneaCargaAutomatica = true;
            FConfiguracaoAplicacaoTO.AgruparBalancasMesmaCargaAutomatica = true;
            // The defaults of 30 and 3 lie inside the 0-600 and 0-10 ranges ValidaSalvar enforces,
            // and 4 code digits fits its 4-6 range, so an untouched default set passes those
            // checks.
            FConfiguracaoAplicacaoTO.TempoVerificaCargaAutomatica = 30;
            FConfiguracaoAplicacaoTO.NumTentativasSuperPc = 3;
            FConfiguracaoAplicacaoTO.ConfiguracaoEan13 = TipoCodigoBarrasEnum.CodEan13StandardValorEspecif;
            FConfiguracaoAplicacaoTO.ApresentacaoEan13 = ApresentacaoEAN13Enum.PluValor;
            FConfiguracaoAplicacaoTO.DigitosCodigoEan13 = 4;
            FConfiguracaoAplicacaoTO.ImprimeUltimoDigitoEan13 = true;
            FConfiguracaoAplicacaoTO.UtilizaIndicadorUso = false;
            // A non-blank default client name, so CamposObrigatoriosPreenchidos accepts a store
            // that keeps the defaults.
            FConfiguracaoAplicacaoTO.NomeCliente = "Alnolor do Brasil";
            FConfiguracaoAplicacaoTO.UtilizaLogo = false;
            FConfiguracaoAplicacaoTO.CaminhoLogotipo = String.Empty;
            FConfiguracaoAplicacaoTO.Logotipo = new Byte[0];
            FConfiguracaoAplicacaoTO.TrabalharCentavos = true;
            FConfiguracaoAplicacaoTO.UtilizaDv = false;
            FConfiguracaoAplicacaoTO.CargaRemotaInibida = false;
            FConfiguracaoAplicacaoTO.EndIpCargaRemota = String.Empty;
            // The remote-load address defaults to empty and is replaced by the first address
            // Funcoes.RetornaEnderecosComputador returns, when there is one.
            List<string> ipProncipal = Funcoes.RetornaEnderecosComputador(false, true);
            if (ipProncipal.Count > 0)
                FConfiguracaoAplicacaoTO.EndIpCargaRemota = ipProncipal[0];
            FConfiguracaoAplicacaoTO.CargaRemotaReceberDados = false;
            FConfiguracaoAplicacaoTO.CargaRemotaBalanca = TipoCargaRemotaEnum.Alterados;
            FConfiguracaoAplicacaoTO.CargaRemotaArqSinalizacao = true;
            FConfiguracaoAplicacaoTO.SalvarAssociacaoRealizacaManualmente = false;
            FConfiguracaoAplicacaoTO.UtilizaCadastroFornecedorLote = true;
            FConfiguracaoAplicacaoTO.UtilizaPlanoFundo = false;
            FConfiguracaoAplicacaoTO.CaminhoPlanoFundo = String.Empty;
            FConfiguracaoAplicacaoTO.PlanoFundo = new Byte[0];
            FConfiguracaoAplicacaoTO.ApresentacaoPlanoFundo = ApresentacaoPlanoFundoEnum.PlanoFundoLheEtiqueta;
            // ValidaSalvar stamps the date again before each save.
            FConfiguracaoAplicacaoTO.Data = DateTime.Now;
            FConfiguracaoAplicacaoTO.Estado = 0;
            this.FUtilizaBalancaEntradaSaida = false;
            FConfiguracaoAplicacaoTO.PrecoPromocional = PrecoPromocionalEnum.DescontoSSD;
            FConfiguracaoAplicacaoTO.NivelGerenciamentoOperadores = NivelGerencOperadoresEnum.NaoTrabalha;
            FConfiguracaoAplicacaoTO.PastaComunicacaoComMitManager = string.Empty;
            FConfiguracaoAplicacaoTO.EnviaPrecoPromoMIT = false;

            FConfiguracaoAplicacaoTO.AvisaVencimentoPorEmail = false;
            FConfiguracaoAplicacaoTO.CodigoEmailAvisoProdVencido = null;
            FConfiguracaoAplicacaoTO.EmiteAvisoVencimentoMonitor = false;

            FConfiguracaoAplicacaoTO.TimeoutAvisoVencimento = 0;
            FConfiguracaoAplicacaoTO.ExibeItensVencidos = false;
            FConfiguracaoAplicacaoTO.TimeoutExibeProdVencido = 0;
            FConfiguracaoAplicacaoTO.TempoEntreExportacoesValidades = 0;
            FConfiguracaoAplicacaoTO.ExportarValidades = false;
            FConfiguracaoAplicacaoTO.PastaIntegracaoValidade = String.Empty;
            FConfiguracaoAplicacaoTO.EnviaEmailProdVencidoParSupervisor = false;
            FConfiguracaoAplicacaoTO.CodigoEmailAvisoProdVencidoSupervisor = null;
            FConfiguracaoAplicacaoTO.IntevaloEmMinutosParaAplicarValidade = 0;

            FConfiguracaoAplicacaoTO.EmiteAvisoSonoroVencimento = false;
            FConfiguracaoAplicacaoTO.ArquivoSomParaAvisoVencimento = String.Empty;

            FConfiguracaoAplicacaoTO.TipoCode128 = TipoCode128Enum.Desativado;

            FConfiguracaoAplicacaoTO.IgnoraEnvioEmbaladosAoPDV = true;

            FConfiguracaoAplicacaoTO.EnviaCargaSimultanea = true;

            //DADOS PARA AUTOMANAGER EXPORTADOR DE ARQUIVOS DE PRECO PARA EQUIPAMENTOS LEITORES DE PRECO
            FConfiguracaoAplicacaoTO.ArquivoAutoManager = ConfiguracaoAplicacaoNegocio.CONSTANTES.ArquivoAutoManager;
            FConfiguracaoAplicacaoTO.NomeEmpresaParaAutoManager = ConfiguracaoAplicacaoNegocio.CONSTANTES.NomeEmpresaParaAutoManager;
            FConfiguracaoAplicacaoTO.CodigoEmpresaParaAutoManager = ConfiguracaoAplicacaoNegocio.CONSTANTES.CodigoEmpresaParaAutoManager;
            FConfiguracaoAplicacaoTO.ModeloTerminalAutomanager = ConfiguracaoAplicacaoNegocio.CONSTANTES.ModeloTerminal;
            FConfiguracaoAplicacaoTO.CodigoTerminalAutomanager = ConfiguracaoAplicacaoNegocio.CONSTANTES.CodigoTerminal;
            FConfiguracaoAplicacaoTO.UsaArquivoLockAutomanager = false;
            FConfiguracaoAplicacaoTO.NomeArqLockAutomanager = ConfiguracaoAplicacaoNegocio.CONSTANTES.NomeArqLock;
            FConfiguracaoAplicacaoTO.CodigoTipoHardwareAutoManager = ConfiguracaoAplicacaoNegocio.CONSTANTES.CodigoTipoHardware;

            // The default log location is a file path inside the program-data folder, the same
            // form the log helper produces when it finds a log file.
            FConfiguracaoAplicacaoTO.PastaLogAlnolor = Path.Combine(ProgramDataHelper.GetMGV7ProgramDataPath(), @"LGMGV7.LOG");
            FConfiguracaoAplicacaoTO.EncodingAlnolor = Encoding.Default;
            FConfiguracaoAplicacaoTO.DesativaITtem = false;

            FConfiguracaoAplicacaoTO.TipoGS1 = TipoGS1Enum.CodigoEPLUEAN13;
            FConfiguracaoAplicacaoTO.RegraArredondamentoPrecoTotal = ArredondamentoPrecoTotalEnum.DesprezaVirgula;

            FConfiguracaoAplicacaoTO.CalculaDvNaImportacao = false;
            FConfiguracaoAplicacaoTO.DiferencadeHoraParaServidorGlobal = 0;

            FConfiguracaoAplicacaoTO.Imprime13DigitosCode128 = false;

            FConfiguracaoAplicacaoTO.UtilizaFundoReverso = false;
            FConfiguracaoAplicacaoTO.DigitoDestaqueCodeBar = 0;
            FConfiguracaoAplicacaoTO.UtilizaLeitorCodigoBarrasParaOperador = false;
            FConfiguracaoAplicacaoTO.PadraoDeInformacaoNutricionalDaLoja = ConfiguracaoSistemaNegocio.ObtemPadraoInfNutricionalSistema();

            FConfiguracaoAplicacaoTO.OrdemCamposEtiqueta = ConfiguracaoAplicacaoTO.OrdemCamposEtiquetaDefault();
            FConfiguracaoAplicacaoTO.HabilitaLeituraNovPlus = false;
            FConfiguracaoAplicacaoTO.OpcaoSelecaoEtiqueta = OpcaoSelecaoEtiquetaEnum.SelecionarPorPLU;
            // Every default legend has at most six characters, within the limit ValidaSalvar
            // applies: "Preço1" has exactly six.
            FConfiguracaoAplicacaoTO.LegendaEtq1 = "Etq 1";
            FConfiguracaoAplicacaoTO.LegendaEtq2 = "Etq 2";
            FConfiguracaoAplicacaoTO.LegendaEtq3 = "Etq 3";
            FConfiguracaoAplicacaoTO.LegendaPreco1 = "Preço1";
            FConfiguracaoAplicacaoTO.LegendaPreco2 = "Preço2";
            FConfiguracaoAplicacaoTO.LegendaPreco3 = "Preço3";
            FConfiguracaoAplicacaoTO.PrecoSolicitado = true;
            FConfiguracaoAplicacaoTO.PermiteImprimirEmEtiquetaGrande = true;
            FConfiguracaoAplicacaoTO.TipoQRCode = EnumMGVTiposQRCode.ConsultaEPesoAsync;
            FConfiguracaoAplicacaoTO.CamposQRCode = String.Empty;
            FConfiguracaoAplicacaoTO.CamposQRCodeLegenda = String.Empty;
            FConfiguracaoAplicacaoTO.ImprimeLegendaQRCode = false;
            FConfiguracaoAplicacaoTO.ImprimeIdentificacaoAIQRCode = false;
            FConfiguracaoAplicacaoTO.MontaDigitalLinkQRCode = false;
            FConfiguracaoAplicacaoTO.UrlDigitalLink = String.Empty;
            FConfiguracaoAplicacaoTO.GlaciadosDescricaoEmbalagem = "EMBALAGEM";
            FConfiguracaoAplicacaoTO.GlaciadosDescricaoTeorAgua = "GLACIAMENTO";
            FConfiguracaoAplicacaoTO.CamposCode128 = String.Empty;
            FConfiguracaoAplicacaoTO.ValorDigito128Personalizavel = 0;
            FConfiguracaoAplicacaoTO.EspacamentoLegenda = ConfiguracaoLegendaEnum.Double;
            FConfiguracaoAplicacaoTO.TamanhoLegenda = ConfiguracaoLegendaEnum.Double;

            // Schedules already in the list are kept but disabled and set to today's midnight; the
            // list itself is not replaced.
            LimpaHorariosCargaRemota();

            // Each child map is rebuilt from its defaults; only the ignore options come from
            // stored rows, with their flags reset.
            FConfiguracaoAplicacaoTO.ListaCentralizacao = RecuperaCentralizacaoPadrao();
            FConfiguracaoAplicacaoTO.ListaManutencaoArquivo = RecuperaManutencaoArquivoPadrao();
            FConfiguracaoAplicacaoTO.ListaCargaAutomaticaManual = RecuperaCargaAutomaticaManualPadrao();
            FConfiguracaoAplicacaoTO.ListaCadManual = RecuperaCadastroManualPadrao();
            FConfiguracaoAplicacaoTO.ListaCadArquivoTexto = RecuperaCadastroArquivoTextoPadrao();
            FConfiguracaoAplicacaoTO.ListaOpcoesIgnorarArqTexto = RecuperaOpcoesIgnorarArqTextoPadrao();
            FConfiguracaoAplicacaoTO.OpcoesAgendamentoExportacaoAcumulados = new AgendamentoExportacaoAcumuladosTO();

            FConfiguracaoAplicacaoTO.CalculoAutomaticoDeAltoEm = false;
            // Default reference values for the sugar, saturated-fat and sodium calculation;
            // ValidaSalvar does not check them.
            FConfiguracaoAplicacaoTO.ValorReferenciaCalculoAltoEmAcucar = 15d;
            FConfiguracaoAplicacaoTO.ValorReferenciaCalculoAltoEmGorduraSaturada = 6d;
            FConfiguracaoAplicacaoTO.ValorReferenciaCalculoAltoEmSodio = 600d;
            FConfiguracaoAplicacaoTO.UtilizaEspacoEntrePesoEUnidade = false;
        }

        /// <summary>
        /// Metodo para validar a confirção de cargas enviadas concomitantes.
        /// </summary>
        public bool RetornaSeEnviaCargaSimultanea()
        {
            bool retorno = false;
            var dtRetorno = Seleciona("SelecionaEnvioCargaSimultanea");

            // Returns false unless the query yields exactly one table with exactly one row, so
            // zero rows or several rows also give false.
            if(dtRetorno.Tables.Count == 1 && dtRetorno.Tables[0].Rows.Count == 1)
            {
                retorno = Convert.ToBoolean(dtRetorno.Tables[0].Rows[0]["CFG_ENVIA_CARGA_SIMULTANEA"]);
            }

            return retorno;
        }

        public bool RetornaSeEnviaCargaAutomaticaSimultanea()
        {
            bool retorno = false;
            var dtRetorno = Seleciona("CFG_TRANSMISSAO_SIMULTANEA_CARGA_AUTOMATICA");

            // Same one-table, one-row rule as the method above; any other result shape gives
            // false.
            if (dtRetorno.Tables.Count == 1 && dtRetorno.Tables[0].Rows.Count == 1)
            {
                retorno = Convert.ToBoolean(dtRetorno.Tables[0].Rows[0]["CFG_TRANSMISSAO_SIMULTANEA_CARGA_AUTOMATICA"]);
            }

            return retorno;
        }

        public bool RetornaSeAgrupaBalancasNaCargaAutomaticaPendente()
        {
            bool retorno = false;
            var dtRetorno = Seleciona("CFG_AGRUPAR_BALANCAS_MESMA_CARGA_AUTOMATICA");

            // Same one-table, one-row rule; any other result shape gives false.
            if (dtRetorno.Tables.Count == 1 && dtRetorno.Tables[0].Rows.Count == 1)
            {
                retorno = Convert.ToBoolean(dtRetorno.Tables[0].Rows[0]["CFG_AGRUPAR_BALANCAS_MESMA_CARGA_AUTOMATICA"]);
            }

            return retorno;
        }

        private void LimpaHorariosCargaRemota()
        {
            // Disables each schedule and sets both start and end to today's date at midnight, by
            // formatting the date as yyyy-MM-dd and parsing it back. An empty list is left as it
            // is.
            foreach (var item in this.FConfiguracaoAplicacaoTO.ListaHorariosCargaRemota)
            {
                item.Habilitado = false;
                DateTime dataAtual = DateTime.Now.Date;
                item.HoraInicio = Convert.ToDateTime(dataAtual.ToString("yyyy-MM-dd"));
                dataAtual = DateTime.Now.Date;
                item.HoraTermino = Convert.ToDateTime(dataAtual.ToString("yyyy-MM-dd"));
            }
        }

        protected override SqlParameter[] ObtemParametros()
        {
            // Builds the full parameter set for the main configuration row, used by the base save
            // and by SalvaDadosAgendamentoExportacaoAcumulados. The index i advances once per
            // parameter, so adding a column means adding its line and growing the array size;
            // otherwise the assignment throws IndexOutOfRangeException.
            SqlParameter[] paramenter = new SqlParameter[114];

            int i = 0;

            paramenter[i++] = new SqlParameter("@CFG_CODIGO", Codigo);
            paramenter[i++] = new SqlParameter("@CFG_PADRAO_ITEM", FConfiguracaoAplicacaoTO.PadraoItem);
            paramenter[i++] = new SqlParameter("@CFG_PADRAO_FORNECEDOR", FConfiguracaoAplicacaoTO.PadraoFornecedor);
            paramenter[i++] = new SqlParameter("@CFG_IMPORTA_ARQUIVOS_NOME_VARIAVEL", FConfiguracaoAplicacaoTO.ImportaArquivosNomeVariavel);
            paramenter[i++] = new SqlParameter("@CFG_PASTA_IMPORTACAO_ARQUIVOS", FConfiguracaoAplicacaoTO.PastaImportacaoArquivos);
            paramenter[i++] = new SqlParameter("@CFG_PASTA_IMPORTACAO_IMAGENS", FConfiguracaoAplicacaoTO.PastaImportacaoImagens);
            paramenter[i++] = new SqlParameter("@CFG_PASTA_IMPORTACAO_SONS", FConfiguracaoAplicacaoTO.PastaImportacaoSons);
            paramenter[i++] = new SqlParameter("@CFG_INIBIR_LOCALIZACAO_ARQUIVOS", FConfiguracaoAplicacaoTO.InibirLocalizacaoArquivos);
            paramenter[i++] = new SqlParameter("@CFG_PERMITE_ITENS_DUPLICADOS", FConfiguracaoAplicacaoTO.PermiteItensDuplicados);
            paramenter[i++] = new SqlParameter("@CFG_TIPO_TX_CARGA_AUTOMATICA", FConfiguracaoAplicacaoTO.TipoTxCargaAutomatica);
            paramenter[i++] = new SqlParameter("@CFG_TEMPO_VERIFICA_CARGA_AUTOMATICA", FConfiguracaoAplicacaoTO.TempoVerificaCargaAutomatica);
            paramenter[i++] = new SqlParameter("@CFG_NUM_TENTATIVAS_SUPER_PC", FConfiguracaoAplicacaoTO.NumTentativasSuperPc);
            paramenter[i++] = new SqlParameter("@CFG_CONFIGURACAO_EAN_13", FConfiguracaoAplicacaoTO.ConfiguracaoEan13);
            paramenter[i++] = new SqlParameter("@CFG_APRESENTACAO_EAN_13", FConfiguracaoAplicacaoTO.ApresentacaoEan13);
            paramenter[i++] = new SqlParameter("@CFG_DIGITOS_CODIGO_EAN_13", FConfiguracaoAplicacaoTO.DigitosCodigoEan13);
            paramenter[i++] = new SqlParameter("@CFG_IMPRIME_ULTIMO_DIGITO_EAN_13", FConfiguracaoAplicacaoTO.ImprimeUltimoDigitoEan13);
            paramenter[i++] = new SqlParameter("@CFG_UTILIZA_INDICADOR_USO", FConfiguracaoAplicacaoTO.UtilizaIndicadorUso);
            paramenter[i++] = new SqlParameter("@CFG_NOME_CLIENTE", FConfiguracaoAplicacaoTO.NomeCliente);
            paramenter[i++] = new SqlParameter("@CFG_UTILIZA_LOGO", FConfiguracaoAplicacaoTO.UtilizaLogo);
            paramenter[i++] = new SqlParameter("@CFG_LOGOTIPO", FConfiguracaoAplicacaoTO.Logotipo);
            paramenter[i++] = new SqlParameter("@CFG_TRABALHAR_CENTAVOS", FConfiguracaoAplicacaoTO.TrabalharCentavos);
            paramenter[i++] = new SqlParameter("@CFG_DESATIVA_ITEM", FConfiguracaoAplicacaoTO.DesativaITtem);
            paramenter[i++] = new SqlParameter("@CFG_UTILIZA_DV", FConfiguracaoAplicacaoTO.UtilizaDv);
            paramenter[i++] = new SqlParameter("@CFG_CARGA_REMOTA_INIBIDA", FConfiguracaoAplicacaoTO.CargaRemotaInibida);
            paramenter[i++] = new SqlParameter("@CFG_CARGA_REMOTA_RECEBER_DADOS", FConfiguracaoAplicacaoTO.CargaRemotaReceberDados);
            // The remote-load enum becomes two flags, each true only for its own member, so
            // NaoPerfomar stores both as false; MontaTO reverses this mapping.
            paramenter[i++] = new SqlParameter("@CFG_CARGA_REMOTA_COMPLETA", (FConfiguracaoAplicacaoTO.CargaRemotaBalanca == TipoCargaRemotaEnum.Completa));
            paramenter[i++] = new SqlParameter("@CFG_CARGA_REMOTA_ALTERADOS", (FConfiguracaoAplicacaoTO.CargaRemotaBalanca == TipoCargaRemotaEnum.Alterados));
            paramenter[i++] = new SqlParameter("@CFG_CARGA_REMOTA_ARQ_SINALIZACAO", FConfiguracaoAplicacaoTO.CargaRemotaArqSinalizacao);
            paramenter[i++] = new SqlParameter("@PSG_CARGA_REMOTA_PORTA_TCP", SqlDbType.BigInt);
            paramenter[i++] = new SqlParameter("@CFG_DESASSOCIAR_ITENS_ANTIGOS", false);
            paramenter[i++] = new SqlParameter("@CFG_SALVAR_ASSOCIACAO_REALIZACA_MANUALMENTE", FConfiguracaoAplicacaoTO.SalvarAssociacaoRealizacaManualmente);
            paramenter[i++] = new SqlParameter("@CFG_UTILIZA_CADASTRO_FORNECEDOR_LOTE", FConfiguracaoAplicacaoTO.UtilizaCadastroFornecedorLote);
            paramenter[i++] = new SqlParameter("@CFG_UTILIZA_PLANO_FUNDO", FConfiguracaoAplicacaoTO.UtilizaPlanoFundo);
            paramenter[i++] = new SqlParameter("@CFG_PLANO_FUNDO", FConfiguracaoAplicacaoTO.PlanoFundo);
            paramenter[i++] = new SqlParameter("@CFG_APRESENTACAO_PLANO_FUNDO", FConfiguracaoAplicacaoTO.ApresentacaoPlanoFundo);
            paramenter[i++] = new SqlParameter("@CFG_DATA", FConfiguracaoAplicacaoTO.Data);
            paramenter[i++] = new SqlParameter("@CFG_ESTADO", FConfiguracaoAplicacaoTO.Estado);
            paramenter[i++] = new SqlParameter("@CFG_CAMINHO_PLANO_FUNDO", FConfiguracaoAplicacaoTO.CaminhoPlanoFundo);
            paramenter[i++] = new SqlParameter("@CFG_CAMINHO_LOGOTIPO_CLIENTE", FConfiguracaoAplicacaoTO.CaminhoLogotipo.NullAsDBNull());
            paramenter[i++] = new SqlParameter("@CFG_ENDERECO_IP_CARGA_REMOTA", FConfiguracaoAplicacaoTO.EndIpCargaRemota);
            paramenter[i++] = new SqlParameter("@CFG_PRECO_PROMOCIONAL", (int)FConfiguracaoAplicacaoTO.PrecoPromocional);
            paramenter[i++] = new SqlParameter("@PSG_TEMPO_ESPERA_ITENS_INDIVIDUAIS", SqlDbType.BigInt);
            paramenter[i++] = new SqlParameter("@CFG_NIVEL_CONTROLE_OPERADORES", (int)FConfiguracaoAplicacaoTO.NivelGerenciamentoOperadores);
            paramenter[i++] = new SqlParameter("@CFG_PASTA_COMUNICACAO_MIT_MANAGER", FConfiguracaoAplicacaoTO.PastaComunicacaoComMitManager);

            paramenter[i++] = new SqlParameter("@CFG_AVISA_VENCIMENTO_POR_EMAIL", FConfiguracaoAplicacaoTO.AvisaVencimentoPorEmail);
            paramenter[i++] = new SqlParameter("@CNT_CODIGO_EMAIL_AVISO_VENCIMENTO", FConfiguracaoAplicacaoTO.CodigoEmailAvisoProdVencido.NullAsDBNull());
            paramenter[i++] = new SqlParameter("@CFG_EMITE_AVISO_VENCIMENTO", FConfiguracaoAplicacaoTO.EmiteAvisoVencimentoMonitor);

            paramenter[i++] = new SqlParameter("@CFG_TIMEOUT_AVISO_VENCIMENTO", FConfiguracaoAplicacaoTO.TimeoutAvisoVencimento);
            paramenter[i++] = new SqlParameter("@CFG_EXIBE_ITENS_VENCIDOS", FConfiguracaoAplicacaoTO.ExibeItensVencidos);
            paramenter[i++] = new SqlParameter("@CFG_TIMEOUT_EXIBE_PROD_VENCIDO", FConfiguracaoAplicacaoTO.TimeoutExibeProdVencido);
            paramenter[i++] = new SqlParameter("@CFG_TEMPO_ENTRE_EXPORTAR_VALIDADES", FConfiguracaoAplicacaoTO.TempoEntreExportacoesValidades);
            paramenter[i++] = new SqlParameter("@CFG_PASTA_INTEGRACAO_VALIDADE", FConfiguracaoAplicacaoTO.PastaIntegracaoValidade);
            paramenter[i++] = new SqlParameter("@CFG_EXPORTAR_VALIDADES", FConfiguracaoAplicacaoTO.ExportarValidades);

            paramenter[i++] = new SqlParameter("@CFG_SINALIZAR_VALIDADE_SUPERVISOR", FConfiguracaoAplicacaoTO.EnviaEmailProdVencidoParSupervisor);
            paramenter[i++] = new SqlParameter("@CNT_CODIGO_EMAIL_VALIDADE_SUPERVISOR", FConfiguracaoAplicacaoTO.CodigoEmailAvisoProdVencidoSupervisor.NullAsDBNull());
            paramenter[i++] = new SqlParameter("@CFG_INTERVALO_APLICAR_VALIDADE", FConfiguracaoAplicacaoTO.IntevaloEmMinutosParaAplicarValidade);

            paramenter[i++] = new SqlParameter("@CFG_SINALIZAR_COM_SOM_VALIDADE", FConfiguracaoAplicacaoTO.EmiteAvisoSonoroVencimento);
            paramenter[i++] = new SqlParameter("@CFG_SOM_SINALIZAR_VALIDADE", FConfiguracaoAplicacaoTO.ArquivoSomParaAvisoVencimento);

            paramenter[i++] = new SqlParameter("@CFG_TIPO_CODE_128", (int)FConfiguracaoAplicacaoTO.TipoCode128);

            paramenter[i++] = new SqlParameter("@CFG_IGNORA_ENVIO_EMBALADOS_AO_PDV", FConfiguracaoAplicacaoTO.IgnoraEnvioEmbaladosAoPDV);


            paramenter[i++] = new SqlParameter("@CFG_NOME_EMPRESA_PARA_AUTOMANAGER", FConfiguracaoAplicacaoTO.NomeEmpresaParaAutoManager);
            paramenter[i++] = new SqlParameter("@CFG_COD_EMPRESA_PARA_AUTOMANAGER", FConfiguracaoAplicacaoTO.CodigoEmpresaParaAutoManager);
            paramenter[i++] = new SqlParameter("@CFG_ARQUIVO_AUTOMANAGER", FConfiguracaoAplicacaoTO.ArquivoAutoManager);
            paramenter[i++] = new SqlParameter("@CFG_MODELO_TERMINAL_AUTOMANAGER", FConfiguracaoAplicacaoTO.ModeloTerminalAutomanager);
            paramenter[i++] = new SqlParameter("@CFG_CODIGO_TERMINAL_AUTOMANAGER", FConfiguracaoAplicacaoTO.CodigoTerminalAutomanager);
            paramenter[i++] = new SqlParameter("@CFG_USA_LOCK_AUTOMANAGER", FConfiguracaoAplicacaoTO.UsaArquivoLockAutomanager);
            paramenter[i++] = new SqlParameter("@CFG_NOME_ARQ_LOCK_AUTOMANAGER", FConfiguracaoAplicacaoTO.NomeArqLockAutomanager);
            paramenter[i++] = new SqlParameter("@CFG_TIPO_HARD_AUTOMANAGER", FConfiguracaoAplicacaoTO.CodigoTipoHardwareAutoManager);

            paramenter[i++] = new SqlParameter("@CFG_ENVIA_CARGA_SIMULTANEA", FConfiguracaoAplicacaoTO.EnviaCargaSimultanea);
            
            paramenter[i++] = new SqlParameter("@CFG_PASTA_LOGTOLEDO", FConfiguracaoAplicacaoTO.PastaLogAlnolor);
            // The encoding is stored by name through EncodingAsString. Any encoding that method
            // does not list is stored as Default and reads back as Encoding.Default.
            paramenter[i++] = new SqlParameter("@CFG_ENCODING", EncodingAsString(FConfiguracaoAplicacaoTO.EncodingAlnolor));
            paramenter[i++] = new SqlParameter("@CFG_REGRA_ARREDONDAMENTO", FConfiguracaoAplicacaoTO.RegraArredondamentoPrecoTotal);
            paramenter[i++] = new SqlParameter("@CFG_GS1", FConfiguracaoAplicacaoTO.TipoGS1);
            paramenter[i++] = new SqlParameter("@CFG_DV_NA_IMPORTACAO", FConfiguracaoAplicacaoTO.CalculaDvNaImportacao);

            paramenter[i++] = new SqlParameter("@CFG_DIF_HORAS_PARA_SERVER_GLOBAL", FConfiguracaoAplicacaoTO.DiferencadeHoraParaServidorGlobal);
            paramenter[i++] = new SqlParameter("@CFG_DIGITO_DESTAQUE_CODE_BAR", FConfiguracaoAplicacaoTO.DigitoDestaqueCodeBar);
            paramenter[i++] = new SqlParameter("@CFG_IMP_FUNDO_REVERSO", FConfiguracaoAplicacaoTO.UtilizaFundoReverso);
            paramenter[i++] = new SqlParameter("@CFG_IMPRIME_13_DIGITOS", FConfiguracaoAplicacaoTO.Imprime13DigitosCode128);

            // The JSON parameter is added in both branches. A serialization error still sends the
            // column, as an empty string, and the save continues after logging.
            try
            {
                string opcoesDeExportacao = JsonConvert.SerializeObject(FConfiguracaoAplicacaoTO.OpcoesAgendamentoExportacaoAcumulados);

                paramenter[i++] = new SqlParameter("@CFG_OPCOES_EXPORTACAO_ACUMULADOS", opcoesDeExportacao);
            }
            catch(Exception erro)
            {
                paramenter[i++] = new SqlParameter("@CFG_OPCOES_EXPORTACAO_ACUMULADOS", string.Empty);

                LoggerApp.GeraLog(CategoriaLogAplicacao.Erro, erro, GetType().ToString(), MethodBase.GetCurrentMethod().Name, InformacoesMGV.CodigoUsuarioCorrente, null);
            }

            paramenter[i++] = new SqlParameter("@CFG_UTILIZA_LEITOR_PARA_OPERADOR", FConfiguracaoAplicacaoTO.UtilizaLeitorCodigoBarrasParaOperador);
            paramenter[i++] = new SqlParameter("@CFG_PADRAO_INF_NUTRI", FConfiguracaoAplicacaoTO.PadraoDeInformacaoNutricionalDaLoja);


            paramenter[i++] = new SqlParameter("CFG_ORDEM_CAMPOS_ETIQUETA", FConfiguracaoAplicacaoTO.OrdemCamposEtiqueta);
            paramenter[i++] = new SqlParameter("CFG_HABILITA_NOVPLUS", FConfiguracaoAplicacaoTO.HabilitaLeituraNovPlus);
            paramenter[i++] = new SqlParameter("CFG_OPCAO_SELECAO_ETIQUETA", FConfiguracaoAplicacaoTO.OpcaoSelecaoEtiqueta);
            paramenter[i++] = new SqlParameter("CFG_LEGENDA_ETQ_1", FConfiguracaoAplicacaoTO.LegendaEtq1.NullAsDBNull());
            paramenter[i++] = new SqlParameter("CFG_LEGENDA_ETQ_2", FConfiguracaoAplicacaoTO.LegendaEtq2.NullAsDBNull());
            paramenter[i++] = new SqlParameter("CFG_LEGENDA_ETQ_3", FConfiguracaoAplicacaoTO.LegendaEtq3.NullAsDBNull());
            paramenter[i++] = new SqlParameter("CFG_LEGENDA_PRECO_1", FConfiguracaoAplicacaoTO.LegendaPreco1.NullAsDBNull());
            paramenter[i++] = new SqlParameter("CFG_LEGENDA_PRECO_2", FConfiguracaoAplicacaoTO.LegendaPreco2.NullAsDBNull());
            paramenter[i++] = new SqlParameter("CFG_LEGENDA_PRECO_3", FConfiguracaoAplicacaoTO.LegendaPreco3.NullAsDBNull());
            paramenter[i++] = new SqlParameter("CFG_PRECO_SOLICITADO", FConfiguracaoAplicacaoTO.PrecoSolicitado);
            paramenter[i++] = new SqlParameter("CFG_PERMITE_IMP_ETQ_GRANDE", FConfiguracaoAplicacaoTO.PermiteImprimirEmEtiquetaGrande);
            paramenter[i++] = new SqlParameter("CFG_TIPO_QRCODE", FConfiguracaoAplicacaoTO.TipoQRCode);
            paramenter[i++] = new SqlParameter("CFG_CAMPOS_QRCODE", FConfiguracaoAplicacaoTO.CamposQRCode.NullAsDBNull());
            paramenter[i++] = new SqlParameter("CFG_LEGENDA_QRCODE", FConfiguracaoAplicacaoTO.ImprimeLegendaQRCode);
            paramenter[i++] = new SqlParameter("CFG_IDENTIFICACAO_AI_QRCODE", FConfiguracaoAplicacaoTO.ImprimeIdentificacaoAIQRCode);
            paramenter[i++] = new SqlParameter("CFG_DIGITALLINK_QRCODE", FConfiguracaoAplicacaoTO.MontaDigitalLinkQRCode);
            paramenter[i++] = new SqlParameter("CFG_URL_DIGITALLINK_QRCODE", FConfiguracaoAplicacaoTO.UrlDigitalLink.NullAsDBNull());
            paramenter[i++] = new SqlParameter("CFG_GLACIADOS_EMBALAGEM", FConfiguracaoAplicacaoTO.GlaciadosDescricaoEmbalagem.NullAsDBNull());
            paramenter[i++] = new SqlParameter("CFG_GLACIADOS_TEOR_AGUA", FConfiguracaoAplicacaoTO.GlaciadosDescricaoTeorAgua.NullAsDBNull());
            paramenter[i++] = new SqlParameter("CFG_CAMPOS_CODE128", FConfiguracaoAplicacaoTO.CamposCode128.NullAsDBNull());
            paramenter[i++] = new SqlParameter("CFG_VALOR_CMP_PERSONALIZAVEL", FConfiguracaoAplicacaoTO.ValorDigito128Personalizavel);

            paramenter[i++] = new SqlParameter("CFG_CALCULO_AUTOMATICO_ALTO_EM", FConfiguracaoAplicacaoTO.CalculoAutomaticoDeAltoEm);
            paramenter[i++] = new SqlParameter("CFG_VALOR_REFERENCIA_ALTO_EM_ACUCAR", FConfiguracaoAplicacaoTO.ValorReferenciaCalculoAltoEmAcucar);
            paramenter[i++] = new SqlParameter("CFG_VALOR_REFERENCIA_ALTO_EM_GORDURA_SAT", FConfiguracaoAplicacaoTO.ValorReferenciaCalculoAltoEmGorduraSaturada);
            paramenter[i++] = new SqlParameter("CFG_VALOR_REFERENCIA_ALTO_EM_SODIO", FConfiguracaoAplicacaoTO.ValorReferenciaCalculoAltoEmSodio);
            paramenter[i++] = new SqlParameter("CFG_ORDEM_CAMPOS_FLEXIBILIZACAO_TOTAL", ((string)null).NullAsDBNull());
            paramenter[i++] = new SqlParameter("@CFG_ENVIA_PP_MIT", FConfiguracaoAplicacaoTO.EnviaPrecoPromoMIT);
            paramenter[i++] = new SqlParameter("@CFG_TRANSMISSAO_SIMULTANEA_CARGA_AUTOMATICA", FConfiguracaoAplicacaoTO.TransmissaoSimultaneaCargaAutomatica);
            paramenter[i++] = new SqlParameter("@CFG_AGRUPAR_BALANCAS_MESMA_CARGA_AUTOMATICA", FConfiguracaoAplicacaoTO.AgruparBalancasMesmaCargaAutomatica);
            
            paramenter[i++] = new SqlParameter("CFG_CAMPOS_QRCODE_IMPRESSAO_LEGENDA", FConfiguracaoAplicacaoTO.CamposQRCodeLegenda.NullAsDBNull());
            paramenter[i++] = new SqlParameter("@CFG_UTILIZA_ESPACO_ENTRE_PESO_E_UNIDADE", FConfiguracaoAplicacaoTO.UtilizaEspacoEntrePesoEUnidade);

            paramenter[i++] = new SqlParameter("CFG_ESPACAMENTO_LEGENDA", (int)FConfiguracaoAplicacaoTO.EspacamentoLegenda);
            paramenter[i++] = new SqlParameter("CFG_TAMANHO_LEGENDA", (int)FConfiguracaoAplicacaoTO.TamanhoLegenda);

            return paramenter;
        }

        /// <summary>
        /// Maps five encodings by equality with the Encoding static instances; any other encoding,
        /// such as UTF-32, gives Default. StringAsEncoding reverses the mapping, and because it
        /// upper-cases its input, "Unicode" round-trips.
        /// </summary>
        public static string EncodingAsString(Encoding encoding)
        {
            if (encoding == Encoding.UTF7)
                return "UTF7";
            else if (encoding == Encoding.UTF8)
                return "UTF8";
            else if (encoding == Encoding.ASCII)
                return "ASCII";
            else if (encoding == Encoding.Unicode)
                return "Unicode";
            else if (encoding == Encoding.Default)
                return "Default";
            else
                return "Default";
            
        }

        public static Encoding StringAsEncoding(string encoding)
        {
            // Trims and upper-cases the name before comparing: " utf8 " gives Encoding.UTF8, and
            // an unknown or empty name gives Encoding.Default. A null argument throws
            // NullReferenceException.
            encoding = encoding.ToUpper().Trim();

            if (encoding == "ASCII")
                return Encoding.ASCII;
            else if (encoding == "UTF7")
                return Encoding.UTF7;
            else if (encoding == "UTF8")
                return Encoding.UTF8;
            else if (encoding == "UNICODE")
                return Encoding.Unicode;
            else
                return Encoding.Default;
        }

        /// <summary>
        /// Carrega a configuração do sistema.
        /// </summary>
        public void CarregaConfiguracaoAtual()
        {
            // Replaces the in-memory state with the stored row through AtualizaDados(DataSet), or
            // with defaults when the table is empty; unsaved edits in this instance are lost.
            AtualizaDados(Seleciona("selecionarTodos", null));
        }

        /// <summary>
        /// Valida os campos antes de salvar.
        /// </summary>
        public override void ValidaSalvar()
        {
            // Import-file and image folders resolve relative to the application's import
            // subfolder, while the communication and validity folders resolve relative to the
            // application path.
            string pAtual = Funcoes.GetAppPath() + "IMPORTACAO\\";
            string pastaProduto;

            //adiciona a barra no final do diretório
            FConfiguracaoAplicacaoTO.PastaImportacaoArquivos = Funcoes.AdicionaBarraAoPath(FConfiguracaoAplicacaoTO.PastaImportacaoArquivos);
            FConfiguracaoAplicacaoTO.PastaComunicacaoComMitManager = Funcoes.AdicionaBarraAoPath(FConfiguracaoAplicacaoTO.PastaComunicacaoComMitManager);
            FConfiguracaoAplicacaoTO.PastaImportacaoImagens = Funcoes.AdicionaBarraAoPath(FConfiguracaoAplicacaoTO.PastaImportacaoImagens);
            FConfiguracaoAplicacaoTO.PastaImportacaoSons = Funcoes.AdicionaBarraAoPath(FConfiguracaoAplicacaoTO.PastaImportacaoSons);
            FConfiguracaoAplicacaoTO.PastaIntegracaoValidade = Funcoes.AdicionaBarraAoPath(FConfiguracaoAplicacaoTO.PastaIntegracaoValidade);

            // Required fields are checked after the trailing slashes are added. The client name
            // must not be blank, and every registration type must allow manual or text-file entry.
            if (!CamposObrigatoriosPreenchidos())
                throw (new CampoObrigatorioException("998"));

            bool modoWizard = FModoWizard;

            if (FConfiguracaoAplicacaoTO.PastaImportacaoArquivos != String.Empty)
            {
                // An empty folder skips the check. Otherwise the validator may rewrite the path,
                // and the path from its out parameter replaces the typed one. Each folder has its
                // own error tag.
                if (!Validador.ValidaPasta(FConfiguracaoAplicacaoTO.PastaImportacaoArquivos, modoWizard, pAtual, out pastaProduto))
                {
                    throw (new DadosInvalidosException("1518"));
                }
                else
                {
                    FConfiguracaoAplicacaoTO.PastaImportacaoArquivos = pastaProduto;
                }
            }

            if (FConfiguracaoAplicacaoTO.PastaImportacaoImagens != String.Empty)
            {
                if (!Validador.ValidaPasta(FConfiguracaoAplicacaoTO.PastaImportacaoImagens, modoWizard, pAtual, out pastaProduto))
                {
                    throw (new DadosInvalidosException("1519"));
                }
                else
                {
                    FConfiguracaoAplicacaoTO.PastaImportacaoImagens = pastaProduto;
                }
            }

            // The sounds folder is always cleared, whatever was entered and even though its
            // trailing slash was added above.
            FConfiguracaoAplicacaoTO.PastaImportacaoSons = String.Empty;

            if (FConfiguracaoAplicacaoTO.PastaComunicacaoComMitManager != String.Empty)
            {
                if (!Validador.ValidaPasta(FConfiguracaoAplicacaoTO.PastaComunicacaoComMitManager, modoWizard, Funcoes.GetAppPath(), out pastaProduto))
                {
                    throw (new DadosInvalidosException("1184"));
                }
                else
                {
                    FConfiguracaoAplicacaoTO.PastaComunicacaoComMitManager = pastaProduto;
                }
            }

            if (FConfiguracaoAplicacaoTO.PastaIntegracaoValidade != String.Empty)
            {
                if (!Validador.ValidaPasta(FConfiguracaoAplicacaoTO.PastaIntegracaoValidade, modoWizard, Funcoes.GetAppPath(), out pastaProduto))
                {
                    throw (new DadosInvalidosException("1188"));
                }
                else
                {
                    FConfiguracaoAplicacaoTO.PastaIntegracaoValidade = pastaProduto;
                }
            }

            // The range checks go through Validador.ValidaIntervalo: wait time 0 to 600, retry
            // count 0 to 10, and code digits 4 to 6. The digit check is skipped when the EAN-13
            // mode is ValorFixo.
            if (!Validador.ValidaIntervalo(FConfiguracaoAplicacaoTO.TempoVerificaCargaAutomatica, 0, 600))
            {
                throw (new DadosInvalidosException("1506"));
            }

            if (!Validador.ValidaIntervalo(FConfiguracaoAplicacaoTO.NumTentativasSuperPc, 0, 10))
            {
                throw (new DadosInvalidosException("1505"));
            }

            if (FConfiguracaoAplicacaoTO.ConfiguracaoEan13 != TipoCodigoBarrasEnum.ValorFixo)
            {
                if (!Validador.ValidaIntervalo(FConfiguracaoAplicacaoTO.DigitosCodigoEan13, 4, 6))
                {
                    throw (new DadosInvalidosException("1507"));
                }
            }

            // The usage indicator is accepted only with the CodEan8Pr barcode mode; any other mode
            // with the indicator on is rejected.
            if (FConfiguracaoAplicacaoTO.UtilizaIndicadorUso && FConfiguracaoAplicacaoTO.ConfiguracaoEan13 != TipoCodigoBarrasEnum.CodEan8Pr)
            {
                throw (new DadosInvalidosException("1511"));
            }

            if (!ValidaOpcaoCadastroItem())
            {
                throw (new DadosInvalidosException("1514"));
            }

            // Each of the six legends may be null but no longer than six characters: "Preço12" has
            // seven and is rejected, while "Preço1" passes.
            if ((FConfiguracaoAplicacaoTO.LegendaEtq1 != null && FConfiguracaoAplicacaoTO.LegendaEtq1.Length > 6))
            {
                throw (new DadosInvalidosException("2002482"));
            }
            if ((FConfiguracaoAplicacaoTO.LegendaEtq2 != null && FConfiguracaoAplicacaoTO.LegendaEtq2.Length > 6))
            {
                throw (new DadosInvalidosException("2002483"));
            }
            if ((FConfiguracaoAplicacaoTO.LegendaEtq3 != null&& FConfiguracaoAplicacaoTO.LegendaEtq3.Length > 6))
            {
                throw (new DadosInvalidosException("2002484"));
            }
            if ((FConfiguracaoAplicacaoTO.LegendaPreco1 != null && FConfiguracaoAplicacaoTO.LegendaPreco1.Length > 6))
            {
                throw (new DadosInvalidosException("2002485"));
            }
            if ((FConfiguracaoAplicacaoTO.LegendaPreco2 != null && FConfiguracaoAplicacaoTO.LegendaPreco2.Length > 6))
            {
                throw (new DadosInvalidosException("2002486"));
            }
            if ((FConfiguracaoAplicacaoTO.LegendaPreco3 != null && FConfiguracaoAplicacaoTO.LegendaPreco3.Length > 6))
            {
                throw (new DadosInvalidosException("2002487"));
            }

            // An undefined legend size or spacing value is corrected to Normal instead of
            // rejected, so the saved value is always a defined member.
            if (!Enum.IsDefined(typeof(ConfiguracaoLegendaEnum), FConfiguracaoAplicacaoTO.TamanhoLegenda))
            {
                FConfiguracaoAplicacaoTO.TamanhoLegenda = ConfiguracaoLegendaEnum.Normal;
            }

            if (!Enum.IsDefined(typeof(ConfiguracaoLegendaEnum), FConfiguracaoAplicacaoTO.EspacamentoLegenda))
            {
                FConfiguracaoAplicacaoTO.EspacamentoLegenda = ConfiguracaoLegendaEnum.Normal;
            }


            // The image checks load the files and fill the byte arrays that ObtemParametros sends.
            // The save date is then stamped before the base validation runs.
            ValidaLogotipo();

            ValidaPlanoFundo();

            FConfiguracaoAplicacaoTO.Data = DateTime.Now;

            base.ValidaSalvar();
        }

        /// <summary>
        /// Valida os dados relacionados ao logotipo da empresa
        /// </summary>
        private void ValidaLogotipo()
        {
            // When the logo is on, the path must be non-empty and pass Validador.ValidaArquivo.
            // Its upper-cased extension must be found in the text ".BMP", and the file must load
            // as an image and yield at least one byte. Each failure has its own tag.
            if (FConfiguracaoAplicacaoTO.UtilizaLogo)
            {
                if (FConfiguracaoAplicacaoTO.CaminhoLogotipo == String.Empty)
                {
                    throw (new DadosInvalidosException("1503"));
                }

                if (!Validador.ValidaArquivo(FConfiguracaoAplicacaoTO.CaminhoLogotipo))
                {
                    throw (new DadosInvalidosException("1523"));
                }

                FileInfo infoArquivo = new FileInfo(FConfiguracaoAplicacaoTO.CaminhoLogotipo);

                String extensao = infoArquivo.Extension.ToUpper();

                if (!(".BMP").Contains(extensao))
                {
                    throw (new DadosInvalidosException("1513"));
                }

                FConfiguracaoAplicacaoTO.Logotipo = RecuperaImagem(FConfiguracaoAplicacaoTO.CaminhoLogotipo, "1521");

                if (FConfiguracaoAplicacaoTO.Logotipo.Length == 0)
                {
                    throw (new DadosInvalidosException("1509"));
                }
            }
        }

        /// <summary>
        /// Valida os dados relacionados ao plano de fundo
        /// </summary>
        private void ValidaPlanoFundo()
        {
            // Same sequence as the logo, except the combined extension text also accepts .JPG and
            // .JPEG.
            if (FConfiguracaoAplicacaoTO.UtilizaPlanoFundo)
            {
                if (FConfiguracaoAplicacaoTO.CaminhoPlanoFundo == String.Empty)
                {
                    throw (new DadosInvalidosException("1502"));
                }

                if (!Validador.ValidaArquivo(FConfiguracaoAplicacaoTO.CaminhoPlanoFundo))
                {
                    throw (new DadosInvalidosException("1524"));
                }

                FileInfo infoArquivo = new FileInfo(FConfiguracaoAplicacaoTO.CaminhoPlanoFundo);

                String extensao = infoArquivo.Extension.ToUpper();

                if (!(".BMP.JPG.JPEG").Contains(extensao))
                {
                    throw (new DadosInvalidosException("1512"));
                }

                FConfiguracaoAplicacaoTO.PlanoFundo = RecuperaImagem(FConfiguracaoAplicacaoTO.CaminhoPlanoFundo, "1522");

                if (FConfiguracaoAplicacaoTO.PlanoFundo.Length == 0)
                {
                    throw (new DadosInvalidosException("1508"));
                }
            }
        }

        /// <summary>
        /// Recupera a imagem a partir de um caminho
        /// </summary>
        private Byte[] RecuperaImagem(String caminho, String tagErro)
        {
            // Opening the file as an Image shows that it decodes before its raw bytes are read,
            // and the image is disposed on return. Any failure, in decoding or in reading, becomes
            // a DadosInvalidosException with the caller's tag.
            try
            {
                using (Image img = System.Drawing.Image.FromFile(caminho))
                {
                    return Formatacao.ArquivoParaByte(caminho);
                }
            }
            catch (Exception)
            {
                throw (new DadosInvalidosException(tagErro));
            }
        }

        /// <summary>
        /// Valida a opcao de cadastro dos itens
        /// </summary>
        private bool ValidaOpcaoCadastroItem()
        {
            // Rejects the options when a subordinate type is registered from text files while
            // items are registered manually but not from text files. Example: Fornecedor text
            // true, Item manual true and Item text false returns false, and ValidaSalvar throws;
            // making Item text true lets it pass. ListaCadManual must contain Item whenever the
            // first two tests hold.
            foreach (TipoDadoEnum tipoDado in ListaTipoDadoSubordinadoItem())
            {
                if(FConfiguracaoAplicacaoTO.ListaCadArquivoTexto.ContainsKey(tipoDado) && FConfiguracaoAplicacaoTO.ListaCadArquivoTexto[tipoDado]
                    && FConfiguracaoAplicacaoTO.ListaCadManual[TipoDadoEnum.Item]
                    && !(FConfiguracaoAplicacaoTO.ListaCadArquivoTexto.ContainsKey(TipoDadoEnum.Item) && FConfiguracaoAplicacaoTO.ListaCadArquivoTexto[TipoDadoEnum.Item]))
                {
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// Retorna uma lista de tipos de dados que fazem
        /// parte da opcão de cadastro dos itens
        /// </summary>
        public List<TipoDadoEnum> ListaTipoDadoSubordinadoItem()
        {
            // The seven types checked by ValidaOpcaoCadastroItem; each call returns a new list.
            return new List<TipoDadoEnum>()
            {
                TipoDadoEnum.Fornecedor,
                TipoDadoEnum.Risco,
                TipoDadoEnum.Associacao18,
                TipoDadoEnum.Associacao,
                TipoDadoEnum.RedutorAnvisa,
                TipoDadoEnum.PrecoPromocional,
                TipoDadoEnum.Convenio
            };
        }

        /// <summary>
        /// Verifica se ha opcao de cadastro preenchido
        /// </summary>
        private bool OpcaoCadastroPreenchido()
        {
            // Every type in the manual map must be enabled in at least one of the two maps: false
            // in both fails, while manual false and text true passes. The text map is indexed
            // directly, so it must hold every key of the manual map. ValorPadrao provides that by
            // building both maps from the same defaults.
            foreach (TipoDadoEnum tipoDado in Enum.GetValues(typeof(TipoDadoEnum)))
            {
                if (FConfiguracaoAplicacaoTO.ListaCadManual.ContainsKey(tipoDado))
                {
                    if (!FConfiguracaoAplicacaoTO.ListaCadManual[tipoDado] && !FConfiguracaoAplicacaoTO.ListaCadArquivoTexto[tipoDado])
                    {
                        return false;
                    }
                }
            }
            return true;
        }

        /// <summary>
        /// Verifica se os campos obrigatórios foram preenchidos.
        /// </summary>
        private bool CamposObrigatoriosPreenchidos()
        {
            // The two tests short-circuit: a blank client name fails before the registration
            // options are examined, and a null client name throws NullReferenceException at Trim.
            return !FConfiguracaoAplicacaoTO.NomeCliente.Trim().Equals(string.Empty) && OpcaoCadastroPreenchido();
        }

        private DataRow SelecionaDataRow()
        {
            // Returns the first row of the full select, or null when there is none.
            DataSet ds = Seleciona("selecionarTodos");

            if (ds.Tables.Count > 0 && ds.Tables[0].Rows.Count > 0)
            {
                DataRow row = ds.Tables[0].Rows[0];
                return row;
            }

            return null;
        }

        /// <summary>
        /// Recupera a lista de DTO atual.
        /// </summary>
        public override List<AbstractTO> SelecionaTOs()
        {
            //variaveis auxiliares
            List<AbstractTO> listaTO = new List<AbstractTO>();

            // Returns zero or one transfer object. Codigo is set from the row before MontaTO so
            // the child reads use the right configuration.
            DataRow dr = this.SelecionaDataRow();

            if (dr != null)
            {
                Codigo = dr["CFG_CODIGO"].ToString();
                ConfiguracaoAplicacaoTO configuracaoTO = MontaTO(dr);
                listaTO.Add(configuracaoTO);
            }

            return listaTO;
        }

        ///<summary>
        /// Atualiza o valor da pasta de importação no banco de dados.
        /// </summary>
        public void AtualizaPastaImportacao(String novaPasta)
        {
            // Writes only the import-folder column; the in-memory transfer object is not changed.
            SqlParameter[] parameter = new SqlParameter[1];

            parameter[0] = new SqlParameter("@CFG_PASTA_IMPORTACAO_ARQUIVOS", novaPasta);

            Executa("atualizarPastaImportacao", parameter);
        }

        /// <summary>
        /// Importa os dados da Configuração de Aplicação
        /// </summary>
        public void ImportaConfiguracaoAplicacao(StreamReader stream, int qtdeLinhas, IEstadoImportacaoNegocio estadoImportacaoNegocio, EntidadeImportacaoEnum entidade)
        {
            try
            {
                AbreConexao();
                // The importer receives this open connection. TrabalharDesconectado stays false
                // during the import, and the finally block restores true and closes the connection
                // even if the import throws.
                TrabalharDesconectado = false;

                // CONFMGV7.TXT (the settings' XML dataset) and CONFMGV7.JSON (the integration
                // JSON) use the generic importer; every other entity goes to the MGV5 importer.
                if (entidade == EntidadeImportacaoEnum.ConfiguracaoAplicacao || entidade == EntidadeImportacaoEnum.ConfiguracaoAplicacaoJSON)
                {
                    ImportacaoConfiguracao importaConfiguracao = new ImportacaoConfiguracao(new LayoutArquivoConfiguracao(NumeroUnidadeNegocio), NumeroUnidadeNegocio);
                    importaConfiguracao.EstadoImportNegocio = estadoImportacaoNegocio;
                    importaConfiguracao.ConexaoBD = Conexao;

                    if (entidade == EntidadeImportacaoEnum.ConfiguracaoAplicacaoJSON)
                    {
                        importaConfiguracao.ImportaJSON(stream);
                    }
                    else
                    {
                        importaConfiguracao.Importa(stream, qtdeLinhas);
                    }
                }
                else
                {
                    ImportacaoConfiguracaoMGV5 importaConfiguracao = new ImportacaoConfiguracaoMGV5(null, NumeroUnidadeNegocio);
                    importaConfiguracao.EstadoImportNegocio = estadoImportacaoNegocio;
                    importaConfiguracao.ConexaoBD = Conexao;
                    importaConfiguracao.Importa(stream, qtdeLinhas);
                }
            }
            finally
            {
                TrabalharDesconectado = true;
                FinalizaConexao();
            }
        }

        public void ExportaConfiguracao(ExportaArquivoTO exportaArquivoTO)
        {
            // Exports the stored configuration, as returned by SelecionaTOs, with the exporter's
            // default output settings.
            new ExportacaoConfiguracao(exportaArquivoTO, new LayoutArquivoConfiguracao(NumeroUnidadeNegocio), NumeroUnidadeNegocio).Exporta(SelecionaTOs());
        }

        public void ExportaConfiguracaoJSON(ExportaArquivoTO exportaArquivoTO)
        {
            ExportacaoConfiguracao exportaConfiguracao = new ExportacaoConfiguracao(exportaArquivoTO, new LayoutArquivoConfiguracao(NumeroUnidadeNegocio), NumeroUnidadeNegocio);
            // The JSON variant differs only in switching the exporter from XML to JSON output
            // before exporting the same list.
            exportaConfiguracao.ExportaViaXML = false;
            exportaConfiguracao.ExportaViaJson = true;
            List<AbstractTO> configuracoes = SelecionaTOs();
            exportaConfiguracao.Exporta(configuracoes);
        }

        /// <summary>
        /// Recupera os dados de todas as tabelas de Configuração da Aplicação do MGV
        /// </summary>
        public DataSet ObtemDadosExportacao()
        {
            using (DataSet DadosExportados = new DataSet("DadosExportados"))
            {
                // Seven tables are copied into one data set: the main row and the schedules
                // through their business classes, and the other five as plain tables. The progress
                // bar advances after each of the first six.
                MetodosBD.ExportaNegocio<ConfiguracaoAplicacaoNegocio>("tbConfiguracao", DadosExportados, String.Empty, NumeroUnidadeNegocio);
                BarraProgresso.IncrementaProgresso();

                MetodosBD.ExportaTabela("tbCfgCentralizacao", DadosExportados, String.Empty, NumeroUnidadeNegocio);
                BarraProgresso.IncrementaProgresso();

                MetodosBD.ExportaTabela("tbCfgManutencaoArquivo", DadosExportados, String.Empty, NumeroUnidadeNegocio);
                BarraProgresso.IncrementaProgresso();

                MetodosBD.ExportaTabela("tbCfgEscolhaManualCargaAutomatica", DadosExportados, String.Empty, NumeroUnidadeNegocio);
                BarraProgresso.IncrementaProgresso();

                MetodosBD.ExportaTabela("tbCfgOpcoesCadastro", DadosExportados, String.Empty, NumeroUnidadeNegocio);
                BarraProgresso.IncrementaProgresso();

                MetodosBD.ExportaNegocio<HorariosCargaRemotaNegocio>("tbHorariosCargaRemota", DadosExportados, String.Empty, NumeroUnidadeNegocio);
                BarraProgresso.IncrementaProgresso();

                MetodosBD.ExportaTabela("tbCfgOpcoesIgnorarArqTexto", DadosExportados, string.Empty, NumeroUnidadeNegocio);

                return DadosExportados;
            }
        }

        public ConfiguracaoAplicacaoIntegracaoTO ObtemTODeIntegracao()
        {
            ConfiguracaoAplicacaoIntegracaoTO retorno = new ConfiguracaoAplicacaoIntegracaoTO();

            // Reloads the stored configuration first, so unsaved edits in this instance are
            // discarded and the result reflects the table. Mass and currency units come from the
            // system configuration, loaded separately.
            CarregaConfiguracaoAtual();

            ConfiguracaoAplicacaoTO configuracaoAplicacao = FConfiguracaoAplicacaoTO;

            using (ConfiguracaoSistemaNegocio configuracaoSistemaNegocio = new ConfiguracaoSistemaNegocio(NumeroUnidadeNegocio))
            {
                configuracaoSistemaNegocio.CarregaConfiguracaoAtual();

                retorno.Nome = configuracaoAplicacao.NomeCliente;
                retorno.UtilizaLogo = configuracaoAplicacao.UtilizaLogo;
                retorno.CaminhoImagem = configuracaoAplicacao.CaminhoLogotipo;
                retorno.ApresentacaoEAN13 = (int)configuracaoAplicacao.ApresentacaoEan13;
                retorno.NumeroDigitosCodigoEAN13 = configuracaoAplicacao.DigitosCodigoEan13;
                retorno.ImprimeUltimoDigitoEAN13 = configuracaoAplicacao.ImprimeUltimoDigitoEan13;
                retorno.UtilizaIndicadorUso = configuracaoAplicacao.UtilizaIndicadorUso;
                retorno.UtilizaCentavos = configuracaoAplicacao.TrabalharCentavos;
                retorno.UtilizaDV = configuracaoAplicacao.UtilizaDv;
                retorno.TipoCODE128 = (int)configuracaoAplicacao.TipoCode128;
                retorno.RegraArredondamento = (int)configuracaoAplicacao.RegraArredondamentoPrecoTotal;
                retorno.DiferencaHorario = configuracaoAplicacao.DiferencadeHoraParaServidorGlobal;
                retorno.NivelControleOperadores = (int)configuracaoAplicacao.NivelGerenciamentoOperadores;
                retorno.ConfiguracaoGS1 = (int)configuracaoAplicacao.TipoGS1;
                retorno.DigitoDestaque = configuracaoAplicacao.DigitoDestaqueCodeBar;
                retorno.Imprime13Digitos = configuracaoAplicacao.Imprime13DigitosCode128;
                retorno.ImprimeFundoReverso = configuracaoAplicacao.UtilizaFundoReverso;
                retorno.PrecoPromocional = (int)configuracaoAplicacao.PrecoPromocional;
                retorno.UnidadeMassa = configuracaoSistemaNegocio.UnidadeMassa;
                retorno.UnidadeMonetaria = configuracaoSistemaNegocio.UnidadeMonetaria;
                retorno.ConfiguracaoEAN13 = (int)configuracaoAplicacao.ConfiguracaoEan13;
                retorno.CodificacaoEnconding = LeitorEnumTipoEncoding.GetEnumByEncoding(configuracaoAplicacao.EncodingAlnolor);
                retorno.PastaComunicacao = configuracaoAplicacao.PastaComunicacaoComMitManager;
                retorno.UtilizaLeitorCodigoBarrasParaOperador = configuracaoAplicacao.UtilizaLeitorCodigoBarrasParaOperador;
                retorno.PadraoInfoNutricional = configuracaoAplicacao.PadraoDeInformacaoNutricionalDaLoja;
                // The field order is converted from the pipe-separated type-code form to the
                // integration's semicolon-separated one-character codes.
                retorno.OrdemCamposEtiqueta = TransformaOrdemCamposEtiquetaParaFormatoCloud(configuracaoAplicacao.OrdemCamposEtiqueta);
                
                retorno.LegendaPreco1 = configuracaoAplicacao.LegendaPreco1;
                retorno.LegendaPreco2 = configuracaoAplicacao.LegendaPreco2;
                retorno.LegendaPreco3 = configuracaoAplicacao.LegendaPreco3;
                // The selection option is cast between two enums by underlying value, so both
                // enums must keep matching numbers for each choice.
                retorno.SelecaoLayoutEtiqueta = (cloud.zalvivik.MGV.Shared.Enum.EnumSelecaoEtiqueta)configuracaoAplicacao.OpcaoSelecaoEtiqueta;
                retorno.LegendaEtiqueta1 = configuracaoAplicacao.LegendaEtq1;
                retorno.LegendaEtiqueta2 = configuracaoAplicacao.LegendaEtq2;
                retorno.LegendaEtiqueta3 = configuracaoAplicacao.LegendaEtq3;
                retorno.PrecoSolicitado = configuracaoAplicacao.PrecoSolicitado;
                retorno.TipoQRCode = configuracaoAplicacao.TipoQRCode;
                retorno.ImprimeLegendaQRCode = configuracaoAplicacao.ImprimeLegendaQRCode;
                retorno.MontaDigitalLinkQRCode = configuracaoAplicacao.MontaDigitalLinkQRCode;
                retorno.PermiteImprimirEtiquetaGrande = configuracaoAplicacao.PermiteImprimirEmEtiquetaGrande;
                retorno.DescricaoEmbalagemGlaciados = configuracaoAplicacao.GlaciadosDescricaoEmbalagem;
                retorno.TeorAguaGlaciados = configuracaoAplicacao.GlaciadosDescricaoTeorAgua;
                retorno.CamposCode128 = configuracaoAplicacao.CamposCode128;
                retorno.ValorDigitoPersonalizavel = configuracaoAplicacao.ValorDigito128Personalizavel;
                retorno.UtilizaPadraoNovPlus = configuracaoAplicacao.HabilitaLeituraNovPlus;
                retorno.CalculoAutomaticoDeAltoEm = configuracaoAplicacao.CalculoAutomaticoDeAltoEm;
                retorno.ValorReferenciaCalculoAltoEmAcucar = configuracaoAplicacao.ValorReferenciaCalculoAltoEmAcucar;
                retorno.ValorReferenciaCalculoAltoEmGorduraSaturada = configuracaoAplicacao.ValorReferenciaCalculoAltoEmGorduraSaturada;
                retorno.ValorReferenciaCalculoAltoEmSodio = configuracaoAplicacao.ValorReferenciaCalculoAltoEmSodio;
                retorno.ImprimeIdentificacaoAIQRCode = configuracaoAplicacao.ImprimeIdentificacaoAIQRCode;
                retorno.CamposQRCode = configuracaoAplicacao.CamposQRCode;
                retorno.CamposQRCodeLegenda = configuracaoAplicacao.CamposQRCodeLegenda;
                retorno.UrlDigitalLink = configuracaoAplicacao.UrlDigitalLink;
                retorno.UtilizaEspacoEntrePesoEUnidade = configuracaoAplicacao.UtilizaEspacoEntrePesoEUnidade;
                retorno.EspacamentoLegenda = configuracaoAplicacao.EspacamentoLegenda;
                retorno.TamanhoLegenda = configuracaoAplicacao.TamanhoLegenda;
            }
            

            return retorno;
        }

        public void ConverteTOIntegracao(ConfiguracaoAplicacaoIntegracaoTO configuracao, ConfiguracaoAplicacaoTO configuracaoDestino, out string unidadeMassa, out string unidadeMonetaria)
        {
            // Copies the integration values onto the destination object and leaves untouched every
            // field the integration does not carry. The two units are returned separately because
            // they belong to the system configuration, which is where ObtemTODeIntegracao reads
            // them. Integer codes are cast to local enums without range checks.
            configuracaoDestino.NomeCliente = configuracao.Nome;
            configuracaoDestino.UtilizaLogo = configuracao.UtilizaLogo;
            configuracaoDestino.CaminhoLogotipo = configuracao.CaminhoImagem;
            configuracaoDestino.ApresentacaoEan13 = (ApresentacaoEAN13Enum)configuracao.ApresentacaoEAN13;
            configuracaoDestino.DigitosCodigoEan13 = configuracao.NumeroDigitosCodigoEAN13;
            configuracaoDestino.ImprimeUltimoDigitoEan13 = configuracao.ImprimeUltimoDigitoEAN13;
            configuracaoDestino.UtilizaIndicadorUso = configuracao.UtilizaIndicadorUso;
            configuracaoDestino.TrabalharCentavos = configuracao.UtilizaCentavos;
            configuracaoDestino.UtilizaDv = configuracao.UtilizaDV;
            configuracaoDestino.TipoCode128 = (TipoCode128Enum)configuracao.TipoCODE128;
            configuracaoDestino.RegraArredondamentoPrecoTotal = (ArredondamentoPrecoTotalEnum)configuracao.RegraArredondamento;
            configuracaoDestino.DiferencadeHoraParaServidorGlobal = configuracao.DiferencaHorario;
            configuracaoDestino.NivelGerenciamentoOperadores = (NivelGerencOperadoresEnum)configuracao.NivelControleOperadores;
            configuracaoDestino.TipoGS1 = (TipoGS1Enum)configuracao.ConfiguracaoGS1;
            configuracaoDestino.DigitoDestaqueCodeBar = configuracao.DigitoDestaque;
            configuracaoDestino.Imprime13DigitosCode128 = configuracao.Imprime13Digitos;
            configuracaoDestino.UtilizaFundoReverso = configuracao.ImprimeFundoReverso;
            configuracaoDestino.PrecoPromocional = (PrecoPromocionalEnum)configuracao.PrecoPromocional;

            unidadeMassa = configuracao.UnidadeMassa;
            unidadeMonetaria = configuracao.UnidadeMonetaria;
            
            configuracaoDestino.ConfiguracaoEan13 = (TipoCodigoBarrasEnum)configuracao.ConfiguracaoEAN13;
            configuracaoDestino.EncodingAlnolor = LeitorEnumTipoEncoding.GetEncodingByEnum(configuracao.CodificacaoEnconding);
            configuracaoDestino.PastaComunicacaoComMitManager = configuracao.PastaComunicacao;
            configuracaoDestino.UtilizaLeitorCodigoBarrasParaOperador = configuracao.UtilizaLeitorCodigoBarrasParaOperador;
            configuracaoDestino.PadraoDeInformacaoNutricionalDaLoja = configuracao.PadraoInfoNutricional;
            // The field order is converted back to the pipe form; tokens with no mapping are
            // dropped, and empty input gives null.
            configuracaoDestino.OrdemCamposEtiqueta = TransformaOrdemCamposEtiquetaParaFormatoMGV7(configuracao.OrdemCamposEtiqueta);
            configuracaoDestino.LegendaPreco1 = configuracao.LegendaPreco1;
            configuracaoDestino.LegendaPreco2 = configuracao.LegendaPreco2;
            configuracaoDestino.LegendaPreco3 = configuracao.LegendaPreco3;
            configuracaoDestino.OpcaoSelecaoEtiqueta = (OpcaoSelecaoEtiquetaEnum)configuracao.SelecaoLayoutEtiqueta;
            configuracaoDestino.LegendaEtq1 = configuracao.LegendaEtiqueta1;
            configuracaoDestino.LegendaEtq2 = configuracao.LegendaEtiqueta2;
            configuracaoDestino.LegendaEtq3 = configuracao.LegendaEtiqueta3;
            configuracaoDestino.PrecoSolicitado = configuracao.PrecoSolicitado;
            configuracaoDestino.TipoQRCode = configuracao.TipoQRCode;
            configuracaoDestino.ImprimeLegendaQRCode = configuracao.ImprimeLegendaQRCode;
            configuracaoDestino.MontaDigitalLinkQRCode = configuracao.MontaDigitalLinkQRCode;
            configuracaoDestino.UrlDigitalLink = configuracao.UrlDigitalLink;
            configuracaoDestino.CamposQRCode = configuracao.CamposQRCode;
            configuracaoDestino.CamposQRCodeLegenda = configuracao.CamposQRCodeLegenda;
            configuracaoDestino.PermiteImprimirEmEtiquetaGrande = configuracao.PermiteImprimirEtiquetaGrande;
            configuracaoDestino.GlaciadosDescricaoEmbalagem = configuracao.DescricaoEmbalagemGlaciados;
            configuracaoDestino.GlaciadosDescricaoTeorAgua = configuracao.TeorAguaGlaciados;
            // The Code 128 fields pass through AdicionaOuRemoveCampoZero, where an odd total width
            // toggles field 18.
            configuracaoDestino.CamposCode128 = AdicionaOuRemoveCampoZero(configuracao.CamposCode128);
            configuracaoDestino.ValorDigito128Personalizavel = configuracao.ValorDigitoPersonalizavel;
            configuracaoDestino.HabilitaLeituraNovPlus = configuracao.UtilizaPadraoNovPlus;
            configuracaoDestino.CalculoAutomaticoDeAltoEm = configuracao.CalculoAutomaticoDeAltoEm;
            configuracaoDestino.ValorReferenciaCalculoAltoEmAcucar = configuracao.ValorReferenciaCalculoAltoEmAcucar;
            configuracaoDestino.ValorReferenciaCalculoAltoEmGorduraSaturada = configuracao.ValorReferenciaCalculoAltoEmGorduraSaturada;
            configuracaoDestino.ValorReferenciaCalculoAltoEmSodio = configuracao.ValorReferenciaCalculoAltoEmSodio;
            configuracaoDestino.ImprimeIdentificacaoAIQRCode = configuracao.ImprimeIdentificacaoAIQRCode;
            configuracaoDestino.UtilizaEspacoEntrePesoEUnidade = configuracao.UtilizaEspacoEntrePesoEUnidade;
            configuracaoDestino.EspacamentoLegenda = configuracao.EspacamentoLegenda;
            configuracaoDestino.TamanhoLegenda = configuracao.TamanhoLegenda;
        }

        private string TransformaOrdemCamposEtiquetaParaFormatoCloud(string ordemCamposEtiquetaNoFormatoMGV7)
        {
            // Maps each pipe-separated type code to one character, 0 to 9 then A and B, joined
            // with semicolons; types outside the twelve mapped ones are dropped. Example: the
            // codes of Legenda, Preco1 and CodigoBarras give "1;4;B". Empty input gives null.
            if (string.IsNullOrEmpty(ordemCamposEtiquetaNoFormatoMGV7))
            {
                return null;
            }

            List<string> ordemCampos = new List<string>();
            List<TipoDadoEnum> tiposDado = ordemCamposEtiquetaNoFormatoMGV7.Split('|').ToList().ConvertAll(o => (TipoDadoEnum)Convert.ToInt32(o));
            foreach (TipoDadoEnum tipoDado in tiposDado)
            {
                switch (tipoDado)
                {
                    case TipoDadoEnum.PLU:
                        {
                            ordemCampos.Add("0");
                            break;
                        }
                    case TipoDadoEnum.Legenda:
                        {
                            ordemCampos.Add("1");
                            break;
                        }
                    case TipoDadoEnum.CMC:
                        {
                            ordemCampos.Add("2");
                            break;
                        }
                    case TipoDadoEnum.CMCMarkup:
                        {
                            ordemCampos.Add("3");
                            break;
                        }
                    case TipoDadoEnum.Preco1:
                        {
                            ordemCampos.Add("4");
                            break;
                        }
                    case TipoDadoEnum.Preco2:
                        {
                            ordemCampos.Add("5");
                            break;
                        }
                    case TipoDadoEnum.Preco3:
                        {
                            ordemCampos.Add("6");
                            break;
                        }
                    case TipoDadoEnum.Preco1Customizado:
                        {
                            ordemCampos.Add("7");
                            break;
                        }
                    case TipoDadoEnum.Preco2Customizado:
                        {
                            ordemCampos.Add("8");
                            break;
                        }
                    case TipoDadoEnum.Destaque:
                        {
                            ordemCampos.Add("9");
                            break;
                        }
                    case TipoDadoEnum.DsItemComplementar:
                        {
                            ordemCampos.Add("A");
                            break;
                        }
                    case TipoDadoEnum.CodigoBarras:
                        {
                            ordemCampos.Add("B");
                            break;
                        }
                }
            }

            return string.Join(";", ordemCampos);
        }

        private string TransformaOrdemCamposEtiquetaParaFormatoMGV7(string ordemCamposEtiquetaNoFormatoCloud)
        {
            // The inverse of the conversion above: each known character becomes its type's integer
            // code, joined with pipes. An unknown token is dropped, and a token with spaces, such
            // as " 1", matches no case. Example: "1;4;B" gives the codes of Legenda, Preco1 and
            // CodigoBarras.
            if (string.IsNullOrEmpty(ordemCamposEtiquetaNoFormatoCloud))
            {
                return null;
            }

            List<string> ordemCampos = new List<string>();
            List<string> itens = ordemCamposEtiquetaNoFormatoCloud.Split(';').ToList();
            foreach (string item in itens)
            {
                switch (item)
                {
                    case "0":
                        {
                            ordemCampos.Add(((int)TipoDadoEnum.PLU).ToString());
                            break;
                        }
                    case "1":
                        {
                            ordemCampos.Add(((int)TipoDadoEnum.Legenda).ToString());
                            break;
                        }
                    case "2":
                        {
                            ordemCampos.Add(((int)TipoDadoEnum.CMC).ToString());
                            break;
                        }
                    case "3":
                        {
                            ordemCampos.Add(((int)TipoDadoEnum.CMCMarkup).ToString());
                            break;
                        }
                    case "4":
                        {
                            ordemCampos.Add(((int)TipoDadoEnum.Preco1).ToString());
                            break;
                        }
                    case "5":
                        {
                            ordemCampos.Add(((int)TipoDadoEnum.Preco2).ToString());
                            break;
                        }
                    case "6":
                        {
                            ordemCampos.Add(((int)TipoDadoEnum.Preco3).ToString());
                            break;
                        }
                    case "7":
                        {
                            ordemCampos.Add(((int)TipoDadoEnum.Preco1Customizado).ToString());
                            break;
                        }
                    case "8":
                        {
                            ordemCampos.Add(((int)TipoDadoEnum.Preco2Customizado).ToString());
                            break;
                        }
                    case "9":
                        {
                            ordemCampos.Add(((int)TipoDadoEnum.Destaque).ToString());
                            break;
                        }
                    case "A":
                        {
                            ordemCampos.Add(((int)TipoDadoEnum.DsItemComplementar).ToString());
                            break;
                        }
                    case "B":
                        {
                            ordemCampos.Add(((int)TipoDadoEnum.CodigoBarras).ToString());
                            break;
                        }
                }
            }

            return string.Join("|", ordemCampos);
        }

        public bool ValidaBase64(int lojaId, string base64String, out IEnumerable<ERetornoImp> retornoImportacao)
        {
            // Checks only that the text is non-null and non-empty; the content is not decoded. On
            // failure it returns false with one error entry for the store, whose message is the
            // translated text formatted with lojaId. On success the out list stays null.
            bool retorno = true;
            retornoImportacao = null;

            if (base64String == null || base64String.Length <= 0)
            {
                retorno = false;

                List<ERetornoImp> novoRetornoImportacao = new List<ERetornoImp>();
                string msg = string.Format(TraducaoAlnolor.TraduzTagCache(116806), lojaId);
                novoRetornoImportacao.Add(new ERetornoImp { Codigo = lojaId.ToString(), Importado = false, Msg = msg });
                retornoImportacao = novoRetornoImportacao;
            }

            return retorno;
        }

        public static string AdicionaOuRemoveCampoZero(string configCamposCode128)
        {
            // Parses the semicolon list of field codes and sums each field's character count from
            // its attribute. When the sum is odd, field 18 is removed if present or appended
            // otherwise: widths summing to 13 without 18 give the same list plus ";18". Null or
            // empty input comes back unchanged, and a non-numeric piece makes int.Parse throw.
            if (!string.IsNullOrEmpty(configCamposCode128))
            {
                List<int> configCampos = new List<int>();
                string[] arraryConfigCampos = configCamposCode128.Split(';');
                int somaCaracteres = 0;

                foreach (string valorNoArray in arraryConfigCampos)
                {
                    int valorString = int.Parse(valorNoArray);
                    configCampos.Add(valorString);
                }

                foreach (int valorCampo in configCampos)
                {
                    int tamanho = QuantidadeCaracteresAttribute.RecuperaAtributo((EnumMGVCamposCode128)valorCampo);
                    somaCaracteres += tamanho;
                }

                if (somaCaracteres % 2 != 0)
                {
                    if (configCampos.Contains(18))
                    {
                        // List.Remove drops only the first occurrence of 18.
                        configCampos.Remove(18);
                    }
                    else
                        configCampos.Add(18);
                }

                return string.Join(";", configCampos);
            }
            else
                return configCamposCode128;
        }

        public bool VerificaTrePrecosAtivo()
        {
            // True for the three promotional modes that include a third price. The first row's
            // cell is unboxed straight to the enum, so the column must come back as the enum's
            // underlying integral type, and an empty result makes Rows[0] throw.
            using (DataSet ds = this.Seleciona("selecionarPrecoPromocional"))
            using (DataTable datatable = ds.Tables[0])
            {
                PrecoPromocionalEnum preco = (PrecoPromocionalEnum)datatable.Rows[0]["CFG_PRECO_PROMOCIONAL"];
                return preco == PrecoPromocionalEnum.Preco3 || preco == PrecoPromocionalEnum.PrecoPromocionalCom3Preco || preco == PrecoPromocionalEnum.PrecoPromocionalCom3PrecoeSSD;
            }
        }


        internal EnumPadraoInfoNutricional ConsultaPadraoNutricionalDaLoja()
        {
            // Reads the first row's pattern through Convert.ToInt32; with no row, Rows[0] throws
            // IndexOutOfRangeException.
            using (DataSet ds = this.Seleciona("selecionaPadraoInfoNutricional"))
            using (DataTable datatable = ds.Tables[0])
            {
                return (EnumPadraoInfoNutricional)Convert.ToInt32(datatable.Rows[0]["CFG_PADRAO_INF_NUTRI"]);
            }
        }

        internal void AtualizaPadraoNutricionalDaLoja(EnumPadraoInfoNutricional padraoIN)
        {
            // Writes only the nutritional pattern column; the in-memory transfer object is not
            // changed.
            SqlParameter[] parameter = new SqlParameter[1];

            parameter[0] = new SqlParameter("@CFG_PADRAO_INF_NUTRI", padraoIN);

            this.Executa("atualizaPadraoInfoNutricional", parameter);
        }

        public static List<CamposCode128TO> ObtemOrdemCamposCode128(string ordemCamposCode128)
        {

            // Parses the semicolon list into transfer objects whose Ordem is the zero-based
            // position: two codes give Ordem 0 and 1, in input order. Null or empty input gives
            // null.
            if (string.IsNullOrEmpty(ordemCamposCode128))
            {
                return null;
            }

            List<CamposCode128TO> ordemCampos = new List<CamposCode128TO>();
            List<EnumMGVCamposCode128> indexValorEnum = ordemCamposCode128.Split(';').ToList().ConvertAll(o => (EnumMGVCamposCode128)Convert.ToInt32(o));

            for (int i = 0; i < indexValorEnum.Count; i++)
            {
                EnumMGVCamposCode128 item = indexValorEnum[i];
                ordemCampos.Add(new CamposCode128TO(item) { Ordem = i });
            }

            return ordemCampos;
        }

        /// <summary>
        /// Gera o identificador da instalação a partir de dados do equipamento e do código da loja.
        /// </summary>
        public string CriaIdentificadorDoMGV7(int codigoLoja)
        {
            // The store code is padded to at least four digits: store 7 gives "0007", and codes
            // above 9999 keep all their digits.
            string dadosExtra = codigoLoja.ToString("0000");
            string loteHash = "";

            string chaveUnica = "";
            // Each hardware or installation source is appended in a fixed order, and a failure in
            // any one source is ignored, so a missing source only shortens the text that is
            // hashed.
            try
            {
                try
                {
                    chaveUnica += Funcoes.GetProcessorID();
                }
                catch
                { }

                try
                {
                    chaveUnica += PerformanceInfo.GetTotalMemoryInMiB().ToString();
                }
                catch
                { }

                try
                {
                    chaveUnica += Funcoes.GetHardDiskSerialNumber();
                }
                catch
                { }

                try
                {
                    chaveUnica += System.AppDomain.CurrentDomain.BaseDirectory;
                }
                catch
                { }

                try
                {
                    chaveUnica += MGVInstallationData.RecuperaDados().ApplicationGuid;
                }
                catch
                { }

                try
                {
                    chaveUnica += Funcoes.GetBiosSerialNumber();
                }
                catch
                { }

                // Only the first nine characters of the hash are kept. If hashing fails or yields
                // fewer than nine characters, the error is logged and the identifier is the fixed
                // prefix plus the padded store code alone.
                loteHash = Funcoes.GeraHash(chaveUnica).Substring(0, 9);
            }
            catch (Exception erro)
            {
                LoggerApp.GeraLog(CategoriaLogAplicacao.Erro, erro, GetType().ToString(), MethodBase.GetCurrentMethod().Name, InformacoesMGV.CodigoUsuarioCorrente, null);
            }
            // Layout: a two-character prefix, nine hash characters, then four or more store-code
            // digits.
            return "14" + loteHash + dadosExtra;
        }
        #endregion

        #endregion

        #region Interface IConfiguracaoAplicacaoNegocio

        /// <summary>
        /// The explicit ICadastro and IAcessoBanco members below forward unchanged to the base
        /// class, so using them through either interface behaves like using the inherited members
        /// directly.
        /// </summary>
        int ICadastro.ValorCampoSequencial
        {
            get { return base.ValorCampoSequencial; }
            set { base.ValorCampoSequencial = value; }
        }

        string ICadastro.IndiceAtual
        {
            get { return base.IndiceAtual; }
            set { base.IndiceAtual = value; }
        }

        bool ICadastro.NovoRegistro
        {
            get { return base.NovoRegistro; }
            set { base.NovoRegistro = value; }
        }

        string ICadastro.Chave
        {
            get { return base.Chave; }
            set { base.Chave = value; }
        }

        string ICadastro.MensagemErroCadastro
        {
            get { return base.MensagemErroCadastro; }
            set { base.MensagemErroCadastro = value; }
        }

        Exception ICadastro.UltimaExcecao
        {
            get { return base.UltimaExcecao; }
            set { base.UltimaExcecao = value; }
        }

        string ICadastro.Ordem
        {
            get { return base.Ordem; }
            set { base.Ordem = value; }
        }

        string ICadastro.CamposCadastro
        {
            get { return base.CamposCadastro; }
            set { base.CamposCadastro = value; }
        }

        string ICadastro.Join
        {
            get { return base.Join; }
            set { base.Join = value; }
        }

        string ICadastro.GroupBy
        {
            get { return base.GroupBy; }
            set { base.GroupBy = value; }
        }

        bool ICadastro.UtilizaSP
        {
            get { return base.UtilizaSP; }
            set { base.UtilizaSP = value; }
        }

        bool ICadastro.RealizaAuditoria
        {
            get { return base.RealizaAuditoria; }
            set { base.RealizaAuditoria = value; }
        }

        string ICadastro.NomeCampoSequencial
        {
            get { return base.NomeCampoSequencial; }
            set { base.NomeCampoSequencial = value; }
        }

        void ICadastro.Anterior(SqlTransaction transacao)
        {
            base.Anterior(transacao);
        }

        DataSet ICadastro.ListaRegistros(Boolean baixarNivelIsolamento)
        {
            return base.ListaRegistros(baixarNivelIsolamento);
        }

        DataSet ICadastro.ListaRegistros(SqlTransaction transacao, Boolean baixarNivelIsolamento)
        {
            return base.ListaRegistros(transacao, baixarNivelIsolamento);
        }

        DataSet ICadastro.ListaRegistros(String Campos, String Tabela, String Filtro, Boolean baixarNivelIsolamento)
        {
            return base.ListaRegistros(Campos, Tabela, Filtro, baixarNivelIsolamento);
        }

        void ICadastro.Primeiro(SqlTransaction transacao)
        {
            base.Primeiro(transacao);
        }

        void ICadastro.Proximo(SqlTransaction transacao)
        {
            base.Proximo(transacao);
        }

        string ICadastro.ProximoCodigoParaCadastro(SqlTransaction transaction, bool campoInteiro)
        {
            return base.ProximoCodigoParaCadastro(transaction, campoInteiro);
        }

        Int32 ICadastro.QuantidadeRegistros(SqlTransaction transacao)
        {
            return base.QuantidadeRegistros(transacao);
        }

        Int32 ICadastro.RetornaChecksumTabela(SqlTransaction transacao)
        {
            return base.RetornaChecksumTabela(transacao);
        }

        void ICadastro.Ultimo(SqlTransaction transacao)
        {
            base.Ultimo(transacao);
        }

        bool ICadastro.ValidaChave(Int32 Codigo)
        {
            return base.ValidaChave(Codigo);
        }

        /// <summary>
        /// Verifica se o cadastro deste componente é realizado utilizando uma única transação.
        /// Caso contrário as alterações são confirmadas no banco e se ocorrer erro não há "refazimento" da 
        /// operação no BD.
        /// </summary>
        Boolean IAcessoBanco.TrabalharDesconectado
        {
            get { return base.TrabalharDesconectado; }
            set { base.TrabalharDesconectado = value; }
        }

        /// <summary>
        /// String de conexão.
        /// </summary>
        String IAcessoBanco.StringConexao
        {
            get { return base.StringConexao; }
            set { base.StringConexao = value; }
        }

        /// <summary>
        /// Conexão com o banco de dados.
        /// </summary>
        SqlConnection IAcessoBanco.Conexao
        {
            get { return base.Conexao; }
            set { base.Conexao = value; }
        }

        /// <summary>
        /// Campos que devem ser exibidos na troca de registros.
        /// </summary>
        String IAcessoBanco.CamposListaRegistro
        {
            get { return base.CamposListaRegistro; }
            set { base.CamposListaRegistro = value; }
        }

        Boolean IAcessoBanco.ControleTransacionalViaSQLTransaction
        {
            get { return base.ControleTransacionalViaSQLTransaction; }
            set { base.ControleTransacionalViaSQLTransaction = value; }
        }

        Boolean IAcessoBanco.UtilizaConexaoMatriz
        {
            get { return base.UtilizaConexaoMatriz; }
            set { base.UtilizaConexaoMatriz = value; }
        }

        Int32 IAcessoBanco.NumeroUnidadeNegocio
        {
            get { return base.NumeroUnidadeNegocio; }
            set { base.NumeroUnidadeNegocio = value; }
        }

        void IAcessoBanco.AbreConexao()
        {
            base.AbreConexao();
        }

        void IAcessoBanco.CarregaCamposListaRegistro(DataSet dsTraduzido)
        {
            base.CarregaCamposListaRegistro(dsTraduzido);
        }

        DateTime IAcessoBanco.DataEHoraServidor()
        {
            return base.DataEHoraServidor();
        }

        Int32 IAcessoBanco.ExecutaComando(String comandoSQL, List<SqlParameter> parametros = null)
        {
            return base.ExecutaComando(comandoSQL, parametros);
        }

        Object IAcessoBanco.ExecutaQueryScalar(String Query, Boolean baixarNivelIsolamento)
        {
            return base.ExecutaQueryScalar(Query, baixarNivelIsolamento);
        }

        DataSet IAcessoBanco.ListaRegistros(String nomeProcedure, SqlParameter[] parametros, Boolean utilizaSP, Boolean baixarNivelIsolamento)
        {
            return base.ListaRegistros(nomeProcedure, parametros, utilizaSP, baixarNivelIsolamento);
        }

        DataSet IAcessoBanco.ListaRegistros(String nomeProcedure, String parametros, Boolean baixarNivelIsolamento)
        {
            return base.ListaRegistros(nomeProcedure, parametros, baixarNivelIsolamento);
        }

        DataSet IAcessoBanco.ListaRegistros(String Query, Boolean baixarNivelIsolamento)
        {
            return base.ListaRegistros(Query, baixarNivelIsolamento);
        }

        DataSet IAcessoBanco.ListaRegistros(String Campos, String Tabela, String Filtro, String Ordem, Boolean baixarNivelIsolamento)
        {
            return base.ListaRegistros(Campos, Tabela, Filtro, Ordem, baixarNivelIsolamento);
        }

        DataSet IAcessoBanco.ListaRegistros(String Campos, String Tabela, String Filtro, String Ordem, SqlTransaction Transacao, Boolean baixarNivelIsolamento)
        {
            return base.ListaRegistros(Campos, Tabela, Filtro, Ordem, Transacao, baixarNivelIsolamento);
        }

        DataSet IAcessoBanco.ListaRegistrosGroupBy(String Tabela, String Join, String Campos, String Filtro, String GroupBy, String Ordem, Boolean baixarNivelIsolamento)
        {
            return base.ListaRegistrosGroupBy(Tabela, Join, Campos, Filtro, GroupBy, Ordem, baixarNivelIsolamento);
        }

        DataSet IAcessoBanco.ListaRegistrosPaginacao(String Tabela, String Campos, String Filtro, String Ordem, int IndiceInicial, int IndiceFinal, Boolean baixarNivelIsolamento)
        {
            return base.ListaRegistrosPaginacao(Tabela, Campos, Filtro, Ordem, IndiceInicial, IndiceFinal, baixarNivelIsolamento);
        }

        String IAcessoBanco.RetornaStringConexaoAtual()
        {
            return base.RetornaStringConexaoAtual();
        }
        #endregion
    }


}
