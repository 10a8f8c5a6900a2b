/*
 * Loads, edits, saves and deletes schedule records in table tbAgendamento, keyed by AGN_CODIGO,
 * where each record points through CCO_CODIGO to a communication configuration that holds its send
 * mode, target scales and data options. AtualizaDados and CarregaValoresDataRow copy a row into
 * the private fields, and optionally pull the full configuration, options and scale codes through
 * helper business objects created for this object's business unit. Salva runs inside a
 * transaction: it first pushes the schedule's targets and options into the configuration TO, lets
 * ConfiguracaoComunicacaoNegocio process it, then the base save writes the row from
 * ObtemParametros. FazAgendamento builds or overwrites an automatic firmware-update schedule for
 * one scale from a download-monitoring record. The fields are shared mutable state, so the order
 * of loading, clearing and saving decides what gets written.
 */
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using System.Reflection;
using Alnolor.Componentes;
using Alnolor.MGV7.Comuns;
using Alnolor.MGV7.Comuns.Enums;
using Alnolor.MGV7.Comuns.Exceptions;
using Alnolor.MGV7.Comuns.InterfaceNegocio;
using Alnolor.MGV7.Comuns.TOs;
using Alnolor.MGV7.Comuns.Utils;
using Alnolor.MGV7.Negocio;
using System.Windows.Forms;
using priralix.iot.cloud.prix.core.TOs;
using talnevan.lmp.comuns.TOs;

namespace Alnolor.MGV7.Negocio.Persistencia
{
    public class AgendamentoNegocio : AbstractNegocio, IAgendamentoNegocio
    {
        /// <summary>
        /// Constructors assign this field directly, so Filtro is only rewritten when the Tipo
        /// property is set; the business-unit constructor leaves it at the enum's zero value.
        /// </summary>
        private Alnolor.MGV7.Comuns.Enums.TipoConfiguracaoComunicacaoEnum FTipo;
        private string FDescricao = string.Empty;
        /// <summary>
        /// Both dates start at the moment of construction and are reset to the current time by
        /// LimpaCampos.
        /// </summary>
        private DateTime FHorarioInicialExecucao = DateTime.Now;
        private DateTime FDataExecucao = DateTime.Now;
        /// <summary>
        /// Read from and written to column AGN_SOMENTEUMDIA; FazAgendamento sets it to true.
        /// </summary>
        private bool FPeriodoExecucao;
        private bool FAtivado;
        private Alnolor.MGV7.Comuns.Enums.TipoEnvioEnum FTipoEnvio = Alnolor.MGV7.Comuns.Enums.TipoEnvioEnum.TodasBalancas;
        /// <summary>
        /// Starts as an empty TO, but LimpaCampos sets it to null and Salva builds a new one in
        /// that case; CarregaValoresDataRow always replaces it.
        /// </summary>
        private Alnolor.MGV7.Comuns.TOs.ConfiguracaoComunicacaoTO FConfComunicacaoTO = new ConfiguracaoComunicacaoTO();
        /// <summary>
        /// Scale codes; in ListaBalancas and ListaDepartamentos modes Salva copies this list into
        /// the configuration, while TodasBalancas saves an empty list instead.
        /// </summary>
        private List<int> FBalancas = new List<int>();
        private List<int> FDepartamentos = new List<int>();
        private int _NumeroTentativas;
        private bool _Simultaneo;
        /// <summary>
        /// Persisted in AGN_ATT_AUTOMATICO_FIRMWARE_VERSAO; null is written as DBNull by
        /// ObtemParametros.
        /// </summary>
        private string _VersaoAtualizacaoAutomatica;
        /// <summary>
        /// Persisted in MVS_CODIGO; a null value is written as DBNull and a DBNull column loads
        /// back as null.
        /// </summary>
        private int? _CodigoMonitoramentoDonwload;
        /// <summary>
        /// Null until assigned; LimpaCampos fills defaults that depend on Tipo, and
        /// CamposObrigatoriosPreenchidos rejects it null or empty for ComandoGeral and Recepcao.
        /// </summary>
        private Dictionary<Alnolor.MGV7.Comuns.Enums.TipoDadoEnum, Alnolor.MGV7.Comuns.Enums.OpcoesComunicacaoEnum> FListaOpcoesComunicacao;
        /// <summary>
        /// When true, ValidaSalvar skips both its own required-field check and the base validation.
        /// </summary>
        bool _IgnoraValidacao;
        /// <summary>
        /// Chooses both the insert routine in Insere and the statement name in
        /// ObtemNomeConstanteInserir, so the two must agree.
        /// </summary>
        bool _InsertCampoIdentity;

        private DateTime _DataInicial;
        private DateTime _DataFinal;
        /// <summary>
        /// Stored as JSON text in AGN_TIPO_AGENDAMENTO, serialized and deserialized with
        /// Newtonsoft.
        /// </summary>
        private EnumTipoAgendamento _TipoAgendamento;

        public Alnolor.MGV7.Comuns.Enums.TipoConfiguracaoComunicacaoEnum Tipo {
            get => FTipo;
            set {
                FTipo = value;
                // Limits queries such as ContaRegistros to schedules whose configuration has this
                // type; for example a type whose integer value is 2 yields "... WHERE CCO_TIPO =
                // 2)" in the subquery.
                this.Filtro = string.Format("tbAgendamento.CCO_CODIGO in (SELECT CCO_CODIGO FROM tbCfgComunicacao WHERE CCO_TIPO = {0})", ((int)FTipo).ToString());
            }
        }

        public String Descricao {
            get => FDescricao;
            set => FDescricao = value;
        }

        public DateTime HorarioInicialExecucao {
            get => FHorarioInicialExecucao;
            set => FHorarioInicialExecucao = value;
        }

        public DateTime DataExecucao {
            get => FDataExecucao;
            set => FDataExecucao = value;
        }

        public bool PeriodoExecucao {
            get => FPeriodoExecucao;
            set => FPeriodoExecucao = value;
        }

        public bool Ativado {
            get => FAtivado;
            set => FAtivado = value;
        }

        public int NumeroTentativas {
            get => _NumeroTentativas;
            set => _NumeroTentativas = value;
        }

        public bool Simultaneo {
            get => _Simultaneo;
            set => _Simultaneo = value;
        }

        public string VersaoAtualizacaoAutomatica {
            get => _VersaoAtualizacaoAutomatica;
            set => _VersaoAtualizacaoAutomatica = value;
        }

        public int? CodigoMonitoramentoDonwload {
            get => _CodigoMonitoramentoDonwload;
            set => _CodigoMonitoramentoDonwload = value;
        }

        public TipoEnvioEnum TipoEnvio {
            get => FTipoEnvio;
            set => FTipoEnvio = value;
        }

        public ConfiguracaoComunicacaoTO ConfComunicacaoTO {
            get => FConfComunicacaoTO;
            set => FConfComunicacaoTO = value;
        }

        public List<int> Balancas {
            get => FBalancas;
            set => FBalancas = value;
        }

        public Dictionary<TipoDadoEnum, OpcoesComunicacaoEnum> ListaOpcoesComunicacao {
            get => FListaOpcoesComunicacao;
            set => FListaOpcoesComunicacao = value;
        }

        public List<int> Departamentos {
            get => FDepartamentos;
            set => FDepartamentos = value;
        }

        /// <summary>
        /// Empty when the configuration TO is null, as it is right after LimpaCampos.
        /// </summary>
        public string CodigoConfComunicacao {
            get {
                if (FConfComunicacaoTO != null)
                    return FConfComunicacaoTO.Codigo;
                else
                    return string.Empty;
            }
        }

        internal bool IgnoraValidacao { get => _IgnoraValidacao; set => _IgnoraValidacao = value; }
        public bool InsertCampoIdentity { get => _InsertCampoIdentity; set => _InsertCampoIdentity = value; }

        /// <summary>
        /// Backing store for DiasEspecificos; null until a row is loaded or LimpaCampos assigns an
        /// empty list.
        /// </summary>
        private List<EnumDia> _DiasEspecificos {  get; set; }
        public List<EnumDia> DiasEspecificos { get => _DiasEspecificos; set => _DiasEspecificos = value; }
        public DateTime DataInicial { get => _DataInicial; set => _DataInicial = value; }
        public DateTime DataFinal { get => _DataFinal; set => _DataFinal = value; }
        public EnumTipoAgendamento TipoAgendamento { get => _TipoAgendamento; set => _TipoAgendamento = value; }

        /// <summary>
        /// Gives the base class the table and key column it uses for its generic operations; every
        /// constructor calls it.
        /// </summary>
        private void ConstroiClasse() {
            this.Tabela = "tbAgendamento";
            Chave = "AGN_CODIGO";
        }

        public AgendamentoNegocio() {
            this.FTipo = Alnolor.MGV7.Comuns.Enums.TipoConfiguracaoComunicacaoEnum.ComandoGeral;
            ConstroiClasse();
        }

        /// <summary>
        /// Only ComandoGeral and AtualizacaoFirmware are accepted; any other type, for example
        /// Recepcao, falls back to ComandoGeral.
        /// </summary>
        public AgendamentoNegocio(Alnolor.MGV7.Comuns.Enums.TipoConfiguracaoComunicacaoEnum tipo) {
            if (tipo == Alnolor.MGV7.Comuns.Enums.TipoConfiguracaoComunicacaoEnum.ComandoGeral
                || tipo == Alnolor.MGV7.Comuns.Enums.TipoConfiguracaoComunicacaoEnum.AtualizacaoFirmware)
                this.FTipo = tipo;
            else
                this.FTipo = Alnolor.MGV7.Comuns.Enums.TipoConfiguracaoComunicacaoEnum.ComandoGeral;
            ConstroiClasse();
        }
        
        public AgendamentoNegocio(int unidadeNegocio) : base(unidadeNegocio) {
            ConstroiClasse();
        }

        /// <summary>
        /// Only the first row of the first table is loaded; an empty table clears the fields
        /// instead, and the updated event is raised in both cases.
        /// </summary>
        public override void AtualizaDados(DataSet dados) {
            if (dados.Tables[0].Rows.Count > 0) {
                DataRow drAtual = dados.Tables[0].Rows[0];
                CarregaValoresDataRow(drAtual);
            } else {
                LimpaCampos();
            }
            ChamaEventoDadoAtualizado();
        }

        /// <summary>
        /// Returns false when the object is not a MonitoramentoDownloadTO, when data is null, or
        /// when the save fails; true only after a successful Salva.
        /// </summary>
        public bool FazAgendamento(Object monitoramentoObj, DateTime? data)
        {
            if (monitoramentoObj is MonitoramentoDownloadTO monitoramentoDownload)
            {
                //// BUSCA EM AGENDAMENTO PARA VERIFICAR SE JÁ EXISTE UM DO MESMO MODELO/BALANÇA QUE O QUE ESTÁ SENDO SOLICITADO.

                List<int> balancas = new List<int>();
                // EnderecoBalancaLoja is nullable, and reading Value throws when it has no value.
                balancas.Add(monitoramentoDownload.EnderecoBalancaLoja.Value);

                Dictionary<Alnolor.MGV7.Comuns.Enums.TipoDadoEnum, Alnolor.MGV7.Comuns.Enums.OpcoesComunicacaoEnum> listaOpcoesComunicacao = new Dictionary<Alnolor.MGV7.Comuns.Enums.TipoDadoEnum, Alnolor.MGV7.Comuns.Enums.OpcoesComunicacaoEnum>();
                listaOpcoesComunicacao.Add(Alnolor.MGV7.Comuns.Enums.TipoDadoEnum.AttAutomaticoFirmware, Alnolor.MGV7.Comuns.Enums.OpcoesComunicacaoEnum.Enviar);

                // The cloud answer is parsed before the null check on data, so malformed JSON
                // throws even when no date is given; VersaoLocal from it becomes the stored
                // version.
                var infoAtt = JsonConvert.DeserializeObject<InfoVersaoSoftwareTO>(monitoramentoDownload.VersaoVerificadaPelaCloud);

                if (data == null)
                    return false;

                // Looks for an existing automatic-update schedule for this scale, passing the
                // current time to the named query.
                var agendamentoExistente = SelecionaAttAutomaticoPorBalanca(monitoramentoDownload.EnderecoBalancaLoja.Value);

                if (agendamentoExistente != null)
                {
                    // Positions this object on the existing schedule's code, so the values
                    // assigned below are saved over that record.
                    this.Localiza(Convert.ToInt32(agendamentoExistente.Codigo));
                    LoggerApp.GeraLog("Já havia um agendamento marcado para a solicitação do pedido: "
                        + $" loja: {monitoramentoDownload.Loja}, "
                        + $"balança: {monitoramentoDownload.EnderecoBalancaLoja}, este agendamento será substituido!",
                        Alnolor.Componentes.Logger.CategoriaLogAplicacao.INFORMACAO);
                }
                else
                {
                    // LimpaCampos queries all scale codes and fills default options, but both are
                    // replaced a few lines later by the single scale and the firmware option.
                    this.LimpaCampos();
                    this.Novo();
                }

                ListaOpcoesComunicacao = listaOpcoesComunicacao;
                // Setting the property rather than the field also rewrites Filtro for the firmware
                // type.
                Tipo = Alnolor.MGV7.Comuns.Enums.TipoConfiguracaoComunicacaoEnum.AtualizacaoFirmware;
                Descricao = "VIP Atualização automática de Firmware";
                PeriodoExecucao = true;
                Ativado = true;
                HorarioInicialExecucao = data.Value;
                DataExecucao = data.Value;
                Simultaneo = false;
                // Five attempts, the same default that LimpaCampos applies.
                NumeroTentativas = 5;
                TipoEnvio = Alnolor.MGV7.Comuns.Enums.TipoEnvioEnum.ListaBalancas;
                Balancas = balancas;

                VersaoAtualizacaoAutomatica = infoAtt.VersaoLocal;
                CodigoMonitoramentoDonwload = Convert.ToInt32(monitoramentoDownload.Codigo);

                // Salva handles its own transaction and rollback, so a false result here means
                // nothing was committed.
                var sucesso = this.Salva();
                if (sucesso)
                {
                    LoggerApp.GeraLog("Agendamento realizado com sucesso para a solicitação do pedido: "
                        + $" loja: {monitoramentoDownload.Loja}, "
                        + $"balança: {monitoramentoDownload.EnderecoBalancaLoja}, "
                        + $"resposta da cloud: {monitoramentoDownload.VersaoVerificadaPelaCloud}"
                        + $"  data do agendamento: {DataExecucao}, "
                        + $"versão de atualização: {VersaoAtualizacaoAutomatica} "
                        + $"dados de DMP relevante:^{monitoramentoDownload.DMPrelevante}",
                        Alnolor.Componentes.Logger.CategoriaLogAplicacao.INFORMACAO);

                    return true;
                }
                else if (!sucesso)
                {
                    // A failed save is only logged at the information level and falls through to
                    // return false.
                    LoggerApp.GeraLog("FALHA ao tentar realizar o angendamento para a solicitação do pedido: "
                        + $" loja: {monitoramentoDownload.Loja}, "
                        + $"balança: {monitoramentoDownload.EnderecoBalancaLoja}, "
                        + $"resposta da cloud: {monitoramentoDownload.VersaoVerificadaPelaCloud}"
                        + $"  data do agendamento: {DataExecucao}, "
                        + $"versão de atualização: {VersaoAtualizacaoAutomatica}",
                        Alnolor.Componentes.Logger.CategoriaLogAplicacao.INFORMACAO);
                }
            }
            return false;
        }

        /// <summary>
        /// carregaComplementos false skips every lookup and leaves the configuration TO holding
        /// only its code; dsDadosCfg carries preloaded configuration tables that the helpers may
        /// use instead of querying.
        /// </summary>
        public void CarregaValoresDataRow(DataRow drAtual, DataSet dsDadosCfg = null, bool carregaComplementos = true) {
            this.Codigo = Convert.ToString(drAtual["AGN_CODIGO"].ToString());
            this.Descricao = Convert.ToString(drAtual["AGN_DESCRICAO"]);
            this.HorarioInicialExecucao = Convert.ToDateTime(drAtual["AGN_HORAEXECUCAO"]);
            this.DataExecucao = Convert.ToDateTime(drAtual["AGN_DIAEXECUCAO"]);
            this.PeriodoExecucao = Convert.ToBoolean(drAtual["AGN_SOMENTEUMDIA"]);
            this.Ativado = Convert.ToBoolean(drAtual["AGN_ATIVADO"]);
            this.Simultaneo = Convert.ToBoolean(drAtual["AGN_SIMULTANEO"]);
            this.NumeroTentativas = Convert.ToInt32(drAtual["AGN_TENTATIVAS"]);

            // Optional columns are checked with Contains so narrower queries still load; when a
            // column is absent the property keeps its previous value.
            if (drAtual.Table.Columns.Contains("AGN_ATT_AUTOMATICO_FIRMWARE_VERSAO")) {
                this.VersaoAtualizacaoAutomatica = Metodos.DBNullAsString(drAtual["AGN_ATT_AUTOMATICO_FIRMWARE_VERSAO"]);
            }

            if (drAtual.Table.Columns.Contains("MVS_CODIGO")) {
                if(drAtual["MVS_CODIGO"] == DBNull.Value) {
                    this.CodigoMonitoramentoDonwload = null;
                } else {
                    this.CodigoMonitoramentoDonwload = Convert.ToInt32(drAtual["MVS_CODIGO"]);
                }
            }

            if (drAtual.Table.Columns.Contains("AGN_DATA_INICIAL")) {
                this.DataInicial = Convert.ToDateTime(drAtual["AGN_DATA_INICIAL"]);
            }

            if (drAtual.Table.Columns.Contains("AGN_DATA_FINAL")) {
                this.DataFinal = Convert.ToDateTime(drAtual["AGN_DATA_FINAL"]);
            }

            if (drAtual.Table.Columns.Contains("AGN_DIAS_ESPECIFICOS")) {
                // Reads the JSON list that ObtemParametros writes with
                // JsonConvert.SerializeObject.
                this.DiasEspecificos = JsonConvert.DeserializeObject<List<EnumDia>>(Metodos.DBNullAsString(drAtual["AGN_DIAS_ESPECIFICOS"]));
            }

            if (drAtual.Table.Columns.Contains("AGN_TIPO_AGENDAMENTO")) {
                this.TipoAgendamento = JsonConvert.DeserializeObject<EnumTipoAgendamento>(Metodos.DBNullAsString(drAtual["AGN_TIPO_AGENDAMENTO"]));
            }

            // Placeholder holding only the configuration code, needed by the lookups below and
            // replaced by the full TO when complements are loaded.
            this.FConfComunicacaoTO = new ConfiguracaoComunicacaoTO();
            FConfComunicacaoTO.Codigo = Convert.ToString(drAtual["CCO_CODIGO"]);

            if (carregaComplementos) {

                using (var negocioConfigComunicacao = new ConfiguracaoComunicacaoNegocio(this.NumeroUnidadeNegocio)) {
                    negocioConfigComunicacao.Link(this);
                    // The full configuration replaces the placeholder; its TipoEnvio then drives
                    // the scale lookup below.
                    FConfComunicacaoTO = negocioConfigComunicacao.SelecionaPorCodigo(Convert.ToInt32(FConfComunicacaoTO.Codigo), dsDadosCfg);
                }

                using (var negocioDeptoCfg = new ConfComunicacaoDeptoNegocio(this.NumeroUnidadeNegocio)) {
                    negocioDeptoCfg.Link(this);

                    using (var negocioOpcoesCfg = new OpcoesComunicacaoNegocio(this.NumeroUnidadeNegocio)) {
                        negocioOpcoesCfg.Link(this);

                        DataTable dtOpcoes = null;
                        // Preloaded options are used only when dsDadosCfg contains a table whose
                        // name matches the helper's Tabela; otherwise null is passed.
                        if(dsDadosCfg != null)
                            if (dsDadosCfg.Tables.Contains(negocioOpcoesCfg.Tabela)) {
                                dtOpcoes = dsDadosCfg.Tables[negocioOpcoesCfg.Tabela];
                            }
                        ListaOpcoesComunicacao = negocioOpcoesCfg.CarregaOpcoesComunicacaoAtual(Convert.ToInt32(FConfComunicacaoTO.Codigo), dtOpcoes);

                        // The send mode comes from the configuration, not from the schedule row.
                        this.TipoEnvio = this.FConfComunicacaoTO.TipoEnvio;
                    }

                    // Resolves target scales per send mode; any other mode leaves Balancas and
                    // Departamentos as they were before the load.
                    switch (this.FConfComunicacaoTO.TipoEnvio) {
                        case TipoEnvioEnum.ListaDepartamentos:
                            // Department mode first loads the department codes, then the scales
                            // that belong to those departments.
                            Departamentos = negocioDeptoCfg.ConsultaCodigosDepartamentos(Convert.ToInt32(FConfComunicacaoTO.Codigo), dsDadosCfg);

                            // This lookup uses this object's NumeroUnidadeNegocio, like the other
                            // branches.
                            using (var negocioBalancaMaster = new BalancaNegocio(this.NumeroUnidadeNegocio)) {
                                negocioBalancaMaster.Link(this);
                                Balancas = negocioBalancaMaster.ConsultaCodigosPorDepartamentos(this.Departamentos);
                            }
                            break;

                        case TipoEnvioEnum.TodasBalancas:
                            using (var negocioBalanca = new BalancaNegocio(this.NumeroUnidadeNegocio)) {
                                negocioBalanca.Link(this);
                                // All-scales mode keeps every scale code in memory, although Salva
                                // stores an empty list for this mode.
                                Balancas = negocioBalanca.ConsultaCodigosBalancas(true);
                            }
                            break;

                        case TipoEnvioEnum.ListaBalancas:
                            using (var negocio = new ConfComunicacaoBalancaNegocio(this.NumeroUnidadeNegocio)) {
                                negocio.Link(this);

                                using (var negocioBalancaMGV3 = new ConfComunicacaoBalancaMGVIIINegocio(this.NumeroUnidadeNegocio)) {
                                    negocioBalancaMGV3.Link(this);

                                    Balancas = negocio.ConsultaCodBalancasConfComunicacaoBalanca(Convert.ToInt32(this.FConfComunicacaoTO.Codigo), dsDadosCfg);
                                    // MGV III scale codes are cast to int and appended to the list
                                    // returned by the first query, without removing duplicates.
                                    foreach (var codigoBalanca in negocioBalancaMGV3.ConsultaCodBalancasMGVIIIConfComunicacaoBalanca(Convert.ToInt32(this.FConfComunicacaoTO.Codigo))) {
                                        Balancas.Add((int)codigoBalanca);
                                    }
                                }
                            }
                            break;

                        default:
                            break;
                    }
                }
            }
        }

        /// <summary>
        /// Resets every field, queries all scale codes for the default target list, and builds
        /// options by Tipo: Recepcao gets one receive entry, ComandoGeral gets 19 entries all set
        /// to NaoEnviar, and other types get an empty dictionary.
        /// </summary>
        public override void LimpaCampos() {
            this.Codigo = string.Empty;
            this.Descricao = string.Empty;
            this.HorarioInicialExecucao = DateTime.Now;
            this.DataExecucao = DateTime.Now;
            this.PeriodoExecucao = false;
            this.Ativado = false;
            this.TipoEnvio = Alnolor.MGV7.Comuns.Enums.TipoEnvioEnum.TodasBalancas;
            // Null here makes Salva create a new configuration TO of this schedule's type before
            // ObtemParametros reads its Codigo.
            this.FConfComunicacaoTO = null;
            using (var negocioBal = new BalancaNegocio(this.NumeroUnidadeNegocio)) {
                negocioBal.Link(this);
                this.Balancas = negocioBal.ConsultaCodigosBalancas(true);
            }
            this.Simultaneo = false;
            this.NumeroTentativas = 5;
            ListaOpcoesComunicacao = new Dictionary<TipoDadoEnum, OpcoesComunicacaoEnum>();
            if (this.Tipo == Alnolor.MGV7.Comuns.Enums.TipoConfiguracaoComunicacaoEnum.Recepcao) {
                ListaOpcoesComunicacao.Add(Alnolor.MGV7.Comuns.Enums.TipoDadoEnum.RecepcaoVendas, Alnolor.MGV7.Comuns.Enums.OpcoesComunicacaoEnum.Receber);
            } else if (this.Tipo == Alnolor.MGV7.Comuns.Enums.TipoConfiguracaoComunicacaoEnum.ComandoGeral) {
                ListaOpcoesComunicacao.Add(Alnolor.MGV7.Comuns.Enums.TipoDadoEnum.InformacoesSoftware, OpcoesComunicacaoEnum.NaoEnviar);
                ListaOpcoesComunicacao.Add(Alnolor.MGV7.Comuns.Enums.TipoDadoEnum.GravacaoRelogio, OpcoesComunicacaoEnum.NaoEnviar);
                ListaOpcoesComunicacao.Add(Alnolor.MGV7.Comuns.Enums.TipoDadoEnum.LeituraEscalaLoja, OpcoesComunicacaoEnum.NaoEnviar);
                ListaOpcoesComunicacao.Add(Alnolor.MGV7.Comuns.Enums.TipoDadoEnum.GravacaoEscalaLoja, OpcoesComunicacaoEnum.NaoEnviar);
                ListaOpcoesComunicacao.Add(Alnolor.MGV7.Comuns.Enums.TipoDadoEnum.GravacaoDepartamento, OpcoesComunicacaoEnum.NaoEnviar);
                ListaOpcoesComunicacao.Add(Alnolor.MGV7.Comuns.Enums.TipoDadoEnum.GravacaoAdministrador, OpcoesComunicacaoEnum.NaoEnviar);
                ListaOpcoesComunicacao.Add(Alnolor.MGV7.Comuns.Enums.TipoDadoEnum.GravacaoUsuario, OpcoesComunicacaoEnum.NaoEnviar);
                ListaOpcoesComunicacao.Add(Alnolor.MGV7.Comuns.Enums.TipoDadoEnum.GravacaoGrupoOfertas, OpcoesComunicacaoEnum.NaoEnviar);
                ListaOpcoesComunicacao.Add(Alnolor.MGV7.Comuns.Enums.TipoDadoEnum.GravacaoCapaOfertas, OpcoesComunicacaoEnum.NaoEnviar);
                ListaOpcoesComunicacao.Add(Alnolor.MGV7.Comuns.Enums.TipoDadoEnum.GravacaoTexto, OpcoesComunicacaoEnum.NaoEnviar);
                ListaOpcoesComunicacao.Add(Alnolor.MGV7.Comuns.Enums.TipoDadoEnum.GravacaoVendedor, OpcoesComunicacaoEnum.NaoEnviar);
                ListaOpcoesComunicacao.Add(Alnolor.MGV7.Comuns.Enums.TipoDadoEnum.GravacaoGrupoImposto, OpcoesComunicacaoEnum.NaoEnviar);
                ListaOpcoesComunicacao.Add(Alnolor.MGV7.Comuns.Enums.TipoDadoEnum.GravacaoGrupoTecla, OpcoesComunicacaoEnum.NaoEnviar);
                ListaOpcoesComunicacao.Add(Alnolor.MGV7.Comuns.Enums.TipoDadoEnum.GravacaoInformacaoNutricional, OpcoesComunicacaoEnum.NaoEnviar);
                ListaOpcoesComunicacao.Add(Alnolor.MGV7.Comuns.Enums.TipoDadoEnum.GravacaoTclModelo2, OpcoesComunicacaoEnum.NaoEnviar);
                ListaOpcoesComunicacao.Add(Alnolor.MGV7.Comuns.Enums.TipoDadoEnum.DestravaBalanca, OpcoesComunicacaoEnum.NaoEnviar);
                ListaOpcoesComunicacao.Add(Alnolor.MGV7.Comuns.Enums.TipoDadoEnum.BloqueioDesbloqueioGaveta, OpcoesComunicacaoEnum.NaoEnviar);
                ListaOpcoesComunicacao.Add(Alnolor.MGV7.Comuns.Enums.TipoDadoEnum.AplicativoColetor, OpcoesComunicacaoEnum.NaoEnviar);
                ListaOpcoesComunicacao.Add(Alnolor.MGV7.Comuns.Enums.TipoDadoEnum.GravacaoTime, OpcoesComunicacaoEnum.NaoEnviar);
            }

            DiasEspecificos = new List<EnumDia>();
            DataInicial = DateTime.Now;
            DataFinal = DateTime.Now;
            // The empty-record event is raised only after all fields hold their defaults.
            ChamaEventoCadastroVazio();
        }

        /// <summary>
        /// Without InsertCampoIdentity the key is generated by the database; with it the base
        /// insert runs, using the INSERTCAMPOIDENTITY statement so the given code is written.
        /// </summary>
        internal override void Insere() {
            if (!InsertCampoIdentity)
                this.InsereComAutoincremento();
            else
                base.Insere();
        }

        protected override string ObtemNomeConstanteInserir() {
            if (InsertCampoIdentity)
                return "INSERTCAMPOIDENTITY";
            else
                return base.ObtemNomeConstanteInserir();
        }

        /// <summary>
        /// The configuration business object comes from the same transaction facade this object
        /// joined, so configuration processing and the row write commit or roll back together.
        /// </summary>
        public override bool Salva() {
            var transacao = TransactionFacade.ObtemInstancia(this);
            transacao.Adiciona(this);
            var negocioConfigCom = transacao.Fabrica<ConfiguracaoComunicacaoNegocio>(this.NumeroUnidadeNegocio);
            try {
                this.AbreConexao();
                transacao.BeginTransaction();

                // After LimpaCampos the TO is null, so a new configuration of this schedule's
                // type, flagged as a schedule, is created.
                if (this.FConfComunicacaoTO == null) {
                    this.FConfComunicacaoTO = new ConfiguracaoComunicacaoTO();
                    this.FConfComunicacaoTO.Tipo = FTipo;
                    this.FConfComunicacaoTO.Agendamento = true;
                }

                // Department mode saves both departments and their scales; TodasBalancas saves an
                // empty scale list; every other mode saves Balancas as is.
                if (this.TipoEnvio == TipoEnvioEnum.ListaDepartamentos) {
                    this.FConfComunicacaoTO.ListaCodigosDepartamentos = this.Departamentos;
                    this.FConfComunicacaoTO.ListaCodigosBalancas = this.Balancas;
                }
                else if (this.TipoEnvio == TipoEnvioEnum.TodasBalancas) {
                    this.FConfComunicacaoTO.ListaCodigosBalancas = new List<int>();
                }
                else {
                    this.FConfComunicacaoTO.ListaCodigosBalancas = this.Balancas;
                }
                this.FConfComunicacaoTO.TipoEnvio = this.TipoEnvio;

                this.FConfComunicacaoTO.ListaOpcoesComunicacao = ListaOpcoesComunicacao;
                this.FConfComunicacaoTO.NumeroTentativas = this.NumeroTentativas;
                this.FConfComunicacaoTO.Simultaneidade = this.Simultaneo;
                // Must run before base.Salva, because ObtemParametros takes @CCO_CODIGO from the
                // TO returned here.
                this.FConfComunicacaoTO = negocioConfigCom.ProcessaPedidoComunicacao(this.FConfComunicacaoTO);

                // A failed row write undoes the configuration changes made above in the same
                // transaction.
                if (!base.Salva()) {
                    transacao.RollBackTransaction();
                    return false;
                }

                transacao.CommitTransaction();
            }
            catch (SqlException exc) {
                transacao.RollBackTransaction();
                LoggerApp.GeraLog(Alnolor.Componentes.Logger.CategoriaLogAplicacao.ERRO, exc, this.GetType().ToString(), MethodBase.GetCurrentMethod().Name, InformacoesMGV.CodigoUsuarioCorrente);
                this.TrataErro(exc);
                return false;
            }
            catch (Exception exc) {
                transacao.RollBackTransaction();
                MensagemErroCadastro = exc.Message;
                LoggerApp.GeraLog(Alnolor.Componentes.Logger.CategoriaLogAplicacao.ERRO, exc, this.GetType().ToString(), MethodBase.GetCurrentMethod().Name, InformacoesMGV.CodigoUsuarioCorrente);

                // Other errors are rethrown unless an error-event handler reports that it dealt
                // with them; the connection is closed in every case.
                if (!ChamaErroEvento()) {
                    throw exc;
                } else {
                    return false;
                }
            } finally {
                this.FinalizaConexao();
            }

            return true;
        }

        /// <summary>
        /// Removes the queue entries of this schedule, then deletes its configuration by code; an
        /// empty Codigo or a null configuration TO fails inside the try and the general catch
        /// returns false.
        /// </summary>
        public override bool Exclui() {
            try {
                var negFila = new FilaComunicacaoNegocio(this.NumeroUnidadeNegocio);

                negFila.ExcluiPorAgendamento(int.Parse(this.Codigo));

                var negConfigCom = new ConfiguracaoComunicacaoNegocio(this.NumeroUnidadeNegocio) {
                    Codigo = this.FConfComunicacaoTO.Codigo
                };
                var ret = negConfigCom.Exclui();

                // The updated event is only raised outside a transaction.
                if (this.Transaction == null) {
                    this.ChamaEventoDadoAtualizado();
                }

                return ret;
            } catch (SqlException exc) {
                TrataErro(exc);
                LoggerApp.GeraLog(Alnolor.Componentes.Logger.CategoriaLogAplicacao.ERRO, exc, this.GetType().ToString(), MethodBase.GetCurrentMethod().Name, InformacoesMGV.CodigoUsuarioCorrente);
                return false;
            } catch (Exception exc) {
                LoggerApp.GeraLog(Alnolor.Componentes.Logger.CategoriaLogAplicacao.ERRO, exc, this.GetType().ToString(), MethodBase.GetCurrentMethod().Name, InformacoesMGV.CodigoUsuarioCorrente);
                MensagemErroCadastro = exc.Message;
                this.ChamaErroEvento();
                return false;
            } finally {
                this.FinalizaConexao();
            }
        }

        /// <summary>
        /// Fifteen parameters; the array size must match the number of assignments, and
        /// FConfComunicacaoTO must be non-null here because its Codigo is read.
        /// </summary>
        protected override SqlParameter[] ObtemParametros() {
            SqlParameter[] parametros = new SqlParameter[15];
            int i = 0;
            parametros[i++] = new SqlParameter("@AGN_CODIGO", this.Codigo);
            parametros[i++] = new SqlParameter("@AGN_DESCRICAO", this.Descricao);
            parametros[i++] = new SqlParameter("@CCO_CODIGO", FConfComunicacaoTO.Codigo.NullAsDBNull());
            parametros[i++] = new SqlParameter("@AGN_HORAEXECUCAO", this.HorarioInicialExecucao);
            parametros[i++] = new SqlParameter("@AGN_DIAEXECUCAO", this.DataExecucao);
            parametros[i++] = new SqlParameter("@AGN_SOMENTEUMDIA", this.PeriodoExecucao);
            parametros[i++] = new SqlParameter("@AGN_ATIVADO", this.Ativado);
            parametros[i++] = new SqlParameter("@AGN_TENTATIVAS", this.NumeroTentativas);
            parametros[i++] = new SqlParameter("@AGN_SIMULTANEO", this.Simultaneo);
            parametros[i++] = new SqlParameter("@AGN_ATT_AUTOMATICO_FIRMWARE_VERSAO", VersaoAtualizacaoAutomatica.NullAsDBNull());
            parametros[i++] = new SqlParameter("@MVS_CODIGO", CodigoMonitoramentoDonwload.NullAsDBNull());
            parametros[i++] = new SqlParameter("@AGN_DATA_INICIAL", DataInicial);
            parametros[i++] = new SqlParameter("@AGN_DATA_FINAL", DataFinal);
            // The day list and schedule kind are stored as JSON text, matching the deserialization
            // in CarregaValoresDataRow and MontaTo.
            parametros[i++] = new SqlParameter("@AGN_DIAS_ESPECIFICOS", JsonConvert.SerializeObject(DiasEspecificos));
            parametros[i++] = new SqlParameter("@AGN_TIPO_AGENDAMENTO", JsonConvert.SerializeObject(TipoAgendamento));
            return parametros;
        }

        /// <summary>
        /// Missing required fields throw CampoObrigatorioException with code "998" before base
        /// validation runs.
        /// </summary>
        public override void ValidaSalvar() {
            if (!IgnoraValidacao) {
                if (!CamposObrigatoriosPreenchidos()) {
                    throw new CampoObrigatorioException("998");
                }

                base.ValidaSalvar();
            }
        }

        /// <summary>
        /// Scales are required only for modes other than ListaBalancas and TodasBalancas, such as
        /// ListaDepartamentos; departments are required in ListaDepartamentos; options are required
        /// for ComandoGeral and Recepcao, so an AtualizacaoFirmware schedule passes with an empty
        /// dictionary.
        /// </summary>
        private bool CamposObrigatoriosPreenchidos() {
            bool retorno = true;
            if (this.TipoEnvio != TipoEnvioEnum.ListaBalancas
                && this.TipoEnvio != TipoEnvioEnum.TodasBalancas) {
                if (this.Balancas == null || this.Balancas.Count == 0) {
                    retorno = false;
                }
            }
            if (TipoEnvio == TipoEnvioEnum.ListaDepartamentos) {
                if (Departamentos == null || Departamentos.Count == 0) {
                    retorno = false;
                }
            }
            if (Tipo == Alnolor.MGV7.Comuns.Enums.TipoConfiguracaoComunicacaoEnum.ComandoGeral || Tipo == Alnolor.MGV7.Comuns.Enums.TipoConfiguracaoComunicacaoEnum.Recepcao) {
                if (ListaOpcoesComunicacao == null || ListaOpcoesComunicacao.Count == 0) {
                    retorno = false;
                }
            }
            return retorno;
        }

        /// <summary>
        /// Sends an immediate request rather than a schedule: the TO is stamped with the current
        /// time, flagged as not a schedule and given an empty code. Unlike Salva it opens no
        /// transaction, needs FConfComunicacaoTO to be non-null, and catches only SqlException.
        /// </summary>
        public bool SalvaPedidoRecepcao() {
            var negCfgCom = new ConfiguracaoComunicacaoNegocio(this.NumeroUnidadeNegocio);
            bool retorno = false;
            try {
                this.FConfComunicacaoTO.Data = DateTime.Now;
                this.FConfComunicacaoTO.Tipo = FTipo;
                this.FConfComunicacaoTO.Agendamento = false;
                if (this.TipoEnvio == TipoEnvioEnum.ListaDepartamentos) {
                    var negocioBalanca = new BalancaNegocio(this.NumeroUnidadeNegocio);
                    // Department mode resolves departments to scale codes here, because only the
                    // scale list is passed on.
                    this.Balancas = negocioBalanca.ConsultaCodigosPorDepartamentos(Departamentos);
                }
                this.FConfComunicacaoTO.ListaCodigosBalancas = this.Balancas;
                this.FConfComunicacaoTO.TipoEnvio = this.TipoEnvio;
                this.FConfComunicacaoTO.ListaOpcoesComunicacao = ListaOpcoesComunicacao;
                this.FConfComunicacaoTO.Simultaneidade = this.Simultaneo;
                this.FConfComunicacaoTO.NumeroTentativas = this.NumeroTentativas;
                this.FConfComunicacaoTO.Codigo = string.Empty;
                this.FConfComunicacaoTO = negCfgCom.ProcessaPedidoComunicacao(this.FConfComunicacaoTO, true);
                retorno = true;
            } catch (SqlException exc) {
                LoggerApp.GeraLog(Alnolor.Componentes.Logger.CategoriaLogAplicacao.ERRO, exc, this.GetType().ToString(), MethodBase.GetCurrentMethod().Name, InformacoesMGV.CodigoUsuarioCorrente);
                TrataErro(exc);
                return false;
            }
            return retorno;
        }

        /// <summary>
        /// Counts rows using the Filtro set by Tipo; on a handled error it returns -1 instead of a
        /// count.
        /// </summary>
        public override int ContaRegistros() {
            string Sql;
            Sql = "SELECT COUNT(*) FROM " + Tabela;
            Sql += $" WHERE {Filtro}";
            try {
                AbreConexao();
                object obj;
                SqlCommand sCommand = new SqlCommand(Sql, Conexao, Transaction);
                obj = sCommand.ExecuteScalar();
                // COUNT(*) yields a boxed int, so the direct cast succeeds.
                return (int)obj;
            } catch (SqlException exc) {
                LoggerApp.GeraLog(Alnolor.Componentes.Logger.CategoriaLogAplicacao.ERRO, exc, this.GetType().ToString(), MethodBase.GetCurrentMethod().Name, InformacoesMGV.CodigoUsuarioCorrente);
                TrataErro(exc);
                return -1;
            } catch (Exception exc) {
                LoggerApp.GeraLog(Alnolor.Componentes.Logger.CategoriaLogAplicacao.ERRO, exc, this.GetType().ToString(), MethodBase.GetCurrentMethod().Name, InformacoesMGV.CodigoUsuarioCorrente);
                MensagemErroCadastro = exc.Message;
                if (ChamaErroEvento() == false) {
                    throw exc;
                }
                return -1;
            } finally {
                // The connection stays open when an outer transaction is using it.
                if (this.Transaction == null)
                    FinalizaConexao();
            }
        }

        /// <summary>
        /// Each row is converted by MontaTo, which loads that row's configuration too; an empty
        /// result gives an empty list.
        /// </summary>
        public override List<AbstractTO> SelecionaTOs() {
            DataSet ds = Seleciona("selecionarTodos");
            List<AbstractTO> retorno = new List<AbstractTO>();
            if (ds.Tables.Count > 0 && ds.Tables[0].Rows.Count > 0) {
                foreach (DataRow dr in ds.Tables[0].Rows) {
                    retorno.Add(MontaTo(dr));
                }
            }
            return retorno;
        }

        /// <summary>
        /// Returns the first schedule that uses the given configuration code, or null when none
        /// does.
        /// </summary>
        public AbstractTO SelecionaPorCodigo(int codigoConfig) {
            SqlParameter[] parametros = new SqlParameter[1];
            parametros[0] = new SqlParameter("@CCO_CODIGO", codigoConfig);
            DataSet ds = Seleciona("selecionarPorConfiguracao", parametros);
            if (ds.Tables.Count > 0 && ds.Tables[0].Rows.Count > 0) {
                return MontaTo(ds.Tables[0].Rows[0]);
            }
            return null;
        }

        public AbstractTO SelecionaAttAutomaticoPorBalanca(int codigoBal) {
            var dataHojeSql = DateTime.Now;
            SqlParameter[] parametros = new SqlParameter[2];
            parametros[0] = new SqlParameter("@BAL_CODIGO", codigoBal);
            parametros[1] = new SqlParameter("@AGN_DIAEXECUCAO", dataHojeSql);
            DataSet ds = Seleciona("selecionarPorAttAutomaticoEbalanca", parametros);
            if (ds.Tables.Count > 0 && ds.Tables[0].Rows.Count > 0) {
                return MontaTo(ds.Tables[0].Rows[0]);
            }
            return null;
        }

        /// <summary>
        /// A new configuration business object is created for each call and loads the full
        /// configuration for the row, optionally from dsDadosCfg.
        /// </summary>
        public AgendamentoTO MontaTo(DataRow dr, DataSet dsDadosCfg = null) {
            var negocioConfigCom = new ConfiguracaoComunicacaoNegocio(this.NumeroUnidadeNegocio);
            negocioConfigCom.Link(this);
            AgendamentoTO to = new AgendamentoTO();
            to.Codigo = Metodos.DBNullAsString(dr["AGN_CODIGO"]);
            to.Descricao = Metodos.DBNullAsString(dr["AGN_DESCRICAO"]);
            to.HoraExecucao = Metodos.DBNullAsDateTime(dr["AGN_HORAEXECUCAO"]);
            to.DataExecucao = Metodos.DBNullAsDateTime(dr["AGN_DIAEXECUCAO"]);
            to.PeriodoExecucao = Convert.ToBoolean(dr["AGN_SOMENTEUMDIA"]);
            to.Ativado = Convert.ToBoolean(dr["AGN_ATIVADO"]);
            to.Simultaneo = Convert.ToBoolean(dr["AGN_SIMULTANEO"]);
            to.NumeroTentativas = Convert.ToInt32(dr["AGN_TENTATIVAS"]);
            // Unlike CarregaValoresDataRow, these columns are read without a Contains check, so
            // the row must include them.
            to.DiasEspecificos = JsonConvert.DeserializeObject<List<EnumDia>>(Metodos.DBNullAsString(dr["AGN_DIAS_ESPECIFICOS"]));
            to.DataInicial = Metodos.DBNullAsDateTime(dr["AGN_DATA_INICIAL"]);
            to.DataFinal = Metodos.DBNullAsDateTime(dr["AGN_DATA_FINAL"]);
            to.TipoAgendamento = JsonConvert.DeserializeObject<EnumTipoAgendamento>(Metodos.DBNullAsString(dr["AGN_TIPO_AGENDAMENTO"]));
            int IntCodigo = Convert.ToInt32(dr["CCO_CODIGO"]);
            to.ConfiguracaoComunicao = negocioConfigCom.SelecionaPorCodigo(IntCodigo, dsDadosCfg);

            if (dr.Table.Columns.Contains("AGN_ATT_AUTOMATICO_FIRMWARE_VERSAO")) {
                to.VersaoAtualizacaoAutomatica = Metodos.DBNullAsString(dr["AGN_ATT_AUTOMATICO_FIRMWARE_VERSAO"]);
            }
            if (dr.Table.Columns.Contains("MVS_CODIGO")) {
                this.CodigoMonitoramentoDonwload = Metodos.DBNullAsIntNullable(dr["MVS_CODIGO"]);
            }

            return to;
        }
    }
}
