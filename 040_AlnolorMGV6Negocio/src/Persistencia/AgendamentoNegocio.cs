/*
 * Loads, defaults, validates, saves and deletes one scheduled communication job stored in
 * tbAgendamento, together with the communication configuration it points to through CCO_CODIGO.
 * AtualizaDados fills the fields from the first row of a DataSet through CarregaValoresDataRow, or
 * resets them through LimpaCampos when no row came back. Salva copies the fields into a
 * ConfiguracaoComunicacaoTO, has ConfiguracaoComunicacaoNegocio process it, and then lets the base
 * class write the schedule row, all inside one shared transaction. The Tipo setter also rebuilds
 * Filtro, which ContaRegistros reads, and LimpaCampos picks its default options from Tipo, so Tipo
 * should be set before either is called.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Reflection;
using Alnolor.Componentes;
using Alnolor.MGV6.Comuns;
using Alnolor.MGV6.Comuns.Enums;
using Alnolor.MGV6.Comuns.Exceptions;
using Alnolor.MGV6.Comuns.TOs;
using Alnolor.MGV6.Comuns.Utils;
using Alnolor.Componentes.Logger;
using System.Linq;

namespace Alnolor.MGV6.Negocio.Persistencia
{
    /// <summary>
    /// Business object for table tbAgendamento, keyed by AGN_CODIGO; each schedule refers to one
    /// communication configuration, which is kept in FConfComunicacaoTO and supplies the scale list
    /// and data options.
    /// </summary>
    public class AgendamentoNegocio : AbstractNegocio
    {
        /// <summary>
        /// Written to AGN_TENTATIVAS and copied into the configuration's NumeroTentativas on save;
        /// LimpaCampos resets it to 5.
        /// </summary>
        private int _NumeroTentativas;

        private bool _Simultaneo;
        /// <summary>
        /// Starts as Envio. Assign it through Tipo rather than directly, because the setter also
        /// rebuilds Filtro; Salva and SalvaPedidoRecepcao copy this value into the configuration.
        /// </summary>
        private TipoConfiguracaoComunicacaoEnum FTipo = TipoConfiguracaoComunicacaoEnum.Envio;

        private string FDescricao = string.Empty;

        /// <summary>
        /// Defaults to the moment the object is created, and LimpaCampos sets it back to the
        /// current time.
        /// </summary>
        private DateTime FHorarioInicialExecucao = DateTime.Now;

        private DateTime FDataExecucao = DateTime.Now;

        /// <summary>
        /// Maps to AGN_SOMENTEUMDIA; when true, CamposObrigatoriosPreenchidos also checks
        /// DataExecucao.
        /// </summary>
        private bool FPeriodoExecucao = false;

        private bool FAtivado = false;

        private TipoEnvioEnum FTipoEnvio = TipoEnvioEnum.TodasBalancas;

        /// <summary>
        /// Starts as an empty instance, is replaced on every load, is set to null by LimpaCampos
        /// and is created again by Salva when null; ObtemParametros and Exclui read its Codigo
        /// without a null check.
        /// </summary>
        private ConfiguracaoComunicacaoTO FConfComunicacaoTO = new ConfiguracaoComunicacaoTO();

        /// <summary>
        /// Stays null until a load or LimpaCampos assigns it; the required-field check treats null
        /// and empty the same way.
        /// </summary>
        private Dictionary<TipoDadoEnum, OpcoesComunicacaoEnum> FListaOpcoesComunicacao;

        private List<int> FBalancas = new List<int>();

        private List<int> FDepartamentos = new List<int>();

        /// <summary>
        /// When true, ValidaSalvar skips both this class's required-field check and the base
        /// validation.
        /// </summary>
        private bool _IgnoraValidacao = false;
        /// <summary>
        /// Chooses both the insert path in Insere and the statement name returned by
        /// ObtemNomeConstanteInsererir.
        /// </summary>
        private bool _InsertCampoIdentity = false;

        public TipoConfiguracaoComunicacaoEnum Tipo
        {
            get
            {
                return FTipo;
            }

            set
            {
                FTipo = value;
                // Limits the rows counted by ContaRegistros to schedules whose configuration has
                // this type; for example, if the enum value were 2 the filter would end in "WHERE
                // CCO_TIPO = 2)".
                Filtro = string.Format("tbAgendamento.CCO_CODIGO in (SELECT CCO_CODIGO FROM tbCfgComunicacao WHERE CCO_TIPO = {0})", ((int)FTipo).ToString());
            }
        }

        public string Descricao
        {
            get
            {
                return FDescricao;
            }

            set
            {
                FDescricao = value;
            }
        }

        public DateTime HorarioInicialExecucao
        {
            get
            {
                return FHorarioInicialExecucao;
            }

            set
            {
                FHorarioInicialExecucao = value;
            }
        }

        public DateTime DataExecucao
        {
            get
            {
                return FDataExecucao;
            }

            set
            {
                FDataExecucao = value;
            }
        }

        public bool PeriodoExecucao
        {
            get
            {
                return FPeriodoExecucao;
            }

            set
            {
                FPeriodoExecucao = value;
            }
        }

        public bool Ativado
        {
            get
            {
                return FAtivado;
            }

            set
            {
                FAtivado = value;
            }
        }

        public int NumeroTentativas
        {
            get
            {
                return _NumeroTentativas;
            }

            set
            {
                _NumeroTentativas = value;
            }
        }

        public bool Simultaneo
        {
            get
            {
                return _Simultaneo;
            }

            set
            {
                _Simultaneo = value;
            }
        }

        public TipoEnvioEnum TipoEnvio
        {
            get
            {
                return FTipoEnvio;
            }

            set
            {
                FTipoEnvio = value;
            }
        }

        public ConfiguracaoComunicacaoTO ConfComunicacaoTO
        {
            get
            {
                return FConfComunicacaoTO;
            }

            set
            {
                FConfComunicacaoTO = value;
            }
        }

        public List<int> Balancas
        {
            get
            {
                return FBalancas;
            }

            set
            {
                FBalancas = value;
            }
        }

        public Dictionary<TipoDadoEnum, OpcoesComunicacaoEnum> ListaOpcoesComunicacao
        {
            get
            {
                return FListaOpcoesComunicacao;
            }

            set
            {
                FListaOpcoesComunicacao = value;
            }
        }

        public List<int> Departamentos
        {
            get
            {
                return FDepartamentos;
            }

            set
            {
                FDepartamentos = value;
            }
        }

        /// <summary>
        /// Returns an empty string when there is no configuration, as happens right after
        /// LimpaCampos.
        /// </summary>
        public string CodigoConfComunicacao
        {
            get
            {
                if (FConfComunicacaoTO != null)
                {
                    return FConfComunicacaoTO.Codigo;
                }
                else
                {
                    return string.Empty;
                }
            }
        }

        /// <summary>
        /// Internal, so only code in this assembly can turn validation off.
        /// </summary>
        internal bool IgnoraValidacao
        {
            get
            {
                return _IgnoraValidacao;
            }

            set
            {
                _IgnoraValidacao = value;
            }
        }

        public bool InsertCampoIdentity
        {
            get
            {
                return _InsertCampoIdentity;
            }

            set
            {
                _InsertCampoIdentity = value;
            }
        }

        /// <summary>
        /// Tabela and Chave are read by the base class to build its generic SQL; both constructors
        /// call this method.
        /// </summary>
        private void ConstroiClasse()
        {
            Tabela = "tbAgendamento";
            Chave = "AGN_CODIGO";
        }

        public AgendamentoNegocio()
        {
            this.ConstroiClasse();
        }

        /// <summary>
        /// The business unit goes to the base class, and every helper business object created below
        /// is built with the NumeroUnidadeNegocio that results.
        /// </summary>
        public AgendamentoNegocio(int unidadeNegocio)
            : base(unidadeNegocio)
        {
            this.ConstroiClasse();
        }

        /// <summary>
        /// Only the first row of the first table is read; an empty table resets the fields to
        /// defaults, and the update event is raised in both cases.
        /// </summary>
        public override void AtualizaDados(DataSet dados)
        {
            if (dados.Tables[0].Rows.Count > 0)
            {
                DataRow drAtual = dados.Tables[0].Rows[0];
                this.CarregaValoresDataRow(drAtual);
            }
            else
            {
                this.LimpaCampos();
            }

            this.ChamaEventoDadoAtualizado();
        }

        /// <summary>
        /// Copies the schedule columns and, when carregaComplementos is true, also loads the full
        /// configuration, its data options and the scale list. dsDadosCfg is passed on to the
        /// helper lookups; for the options it is used only when it holds that helper's table.
        /// </summary>
        public void CarregaValoresDataRow(DataRow drAtual, DataSet dsDadosCfg = null, bool carregaComplementos = true)
        {
            Codigo = drAtual["AGN_CODIGO"].ToString();
            Descricao = Convert.ToString(drAtual["AGN_DESCRICAO"]);
            HorarioInicialExecucao = Convert.ToDateTime(drAtual["AGN_HORAEXECUCAO"]);
            DataExecucao = Convert.ToDateTime(drAtual["AGN_DIAEXECUCAO"]);
            PeriodoExecucao = Convert.ToBoolean(drAtual["AGN_SOMENTEUMDIA"]);
            Ativado = Convert.ToBoolean(drAtual["AGN_ATIVADO"]);
            Simultaneo = Convert.ToBoolean(drAtual["AGN_SIMULTANEO"]);
            NumeroTentativas = Convert.ToInt32(drAtual["AGN_TENTATIVAS"]);
            // A new TO holding only the code, so CodigoConfComunicacao works even when
            // carregaComplementos is false.
            FConfComunicacaoTO = new ConfiguracaoComunicacaoTO();
            FConfComunicacaoTO.Codigo = Convert.ToString(drAtual["CCO_CODIGO"]);

            if (carregaComplementos)
            {
                using (ConfiguracaoComunicacaoNegocio neg = new ConfiguracaoComunicacaoNegocio(this.NumeroUnidadeNegocio))
                {
                    neg.Link(this);

                    // Replaces the minimal TO with the full configuration; TipoEnvio and the
                    // switch below read from this loaded object.
                    FConfComunicacaoTO = neg.SelecionaPorCodigo(Convert.ToInt32(FConfComunicacaoTO.Codigo), dsDadosCfg);
                }

                using (ConfComunicacaoDeptoNegocio neg = new ConfComunicacaoDeptoNegocio(this.NumeroUnidadeNegocio))
                {
                    neg.Link(this);

                    using (OpcoesComunicacaoNegocio opcoesComunicacaoNegocio = new OpcoesComunicacaoNegocio(this.NumeroUnidadeNegocio))
                    {
                        opcoesComunicacaoNegocio.Link(this);

                        DataTable dtOpcoesComunicacao = null;
                        // Uses the preloaded options table only when the DataSet has a table with
                        // the helper's name; otherwise null is passed.
                        if ((dsDadosCfg != null) && (dsDadosCfg.Tables.Contains(opcoesComunicacaoNegocio.Tabela)))
                            dtOpcoesComunicacao = dsDadosCfg.Tables[opcoesComunicacaoNegocio.Tabela];

                        ListaOpcoesComunicacao = opcoesComunicacaoNegocio.CarregaOpcoesComunicacaoAtual(Convert.ToInt32(FConfComunicacaoTO.Codigo), dtOpcoesComunicacao);

                        // TipoEnvio is taken from the stored configuration, so any value set
                        // earlier on this object is overwritten.
                        TipoEnvio = FConfComunicacaoTO.TipoEnvio;
                    }

                    // Fills Balancas according to how the configuration targets scales; a
                    // TipoEnvio outside these three cases leaves Balancas as it was before the
                    // call.
                    switch (FConfComunicacaoTO.TipoEnvio)
                    {
                        case TipoEnvioEnum.ListaDepartamentos:
                            // Departments are read first, and the scale codes are then derived
                            // from those departments, so Balancas depends on Departamentos being
                            // assigned beforehand.
                            this.Departamentos = neg.ConsultaCodigosDepartamentos(Convert.ToInt32(FConfComunicacaoTO.Codigo), dsDadosCfg);

                            // This lookup is built with this object's business unit, like the
                            // other branches.
                            using (BalancaNegocio balNeg = new BalancaNegocio(NumeroUnidadeNegocio))
                            {
                                balNeg.Link(this);
                                this.Balancas = balNeg.ConsultaCodigosPorDepartamentos(Departamentos);
                            }

                            break;
                        case TipoEnvioEnum.TodasBalancas:
                            using (BalancaNegocio balNeg = new BalancaNegocio(NumeroUnidadeNegocio))
                            {
                                balNeg.Link(this);
                                // Uses the same full-list query with argument true that
                                // LimpaCampos uses for its default.
                                this.Balancas = balNeg.ConsultaCodigosBalancas(true);
                            }

                            break;
                        case TipoEnvioEnum.ListaBalancas:
                            using (ConfComunicacaoBalancaNegocio neg2 = new ConfComunicacaoBalancaNegocio(this.NumeroUnidadeNegocio))
                            {
                                neg2.Link(this);

                                using (ConfComunicacaoBalancaMGVIIINegocio negMGVIII = new ConfComunicacaoBalancaMGVIIINegocio(this.NumeroUnidadeNegocio))
                                {
                                    negMGVIII.Link(this);

                                    // The scale codes for this configuration from
                                    // ConfComunicacaoBalancaNegocio come first.
                                    this.Balancas = neg2.ConsultaCodBalancasConfComunicacaoBalanca(Convert.ToInt32(FConfComunicacaoTO.Codigo), dsDadosCfg);
                                    var listaMGVIII = negMGVIII.ConsultaCodBalancasMGVIIIConfComunicacaoBalanca(Convert.ToInt32(FConfComunicacaoTO.Codigo));

                                    // Codes from the MGVIII lookup are cast to int and appended
                                    // after the first list without any duplicate check.
                                    foreach (var v in listaMGVIII)
                                        this.Balancas.Add((int)v);
                                }
                            }

                            break;
                    }
                }
            }
        }

        /// <summary>
        /// Resets every field to the defaults for a new schedule, then raises the empty-record
        /// event; the default data options depend on the current Tipo.
        /// </summary>
        public override void LimpaCampos()
        {
            Codigo = string.Empty;
            Descricao = string.Empty;
            HorarioInicialExecucao = DateTime.Now;
            DataExecucao = DateTime.Now;
            PeriodoExecucao = false;
            Ativado = false;
            TipoEnvio = TipoEnvioEnum.TodasBalancas;
            // With no configuration, a later Salva creates a new one marked as a schedule.
            FConfComunicacaoTO = null;

            // A new schedule targets all scales by default, which matches TipoEnvio TodasBalancas
            // set above.
            using (BalancaNegocio balNeg = new BalancaNegocio(NumeroUnidadeNegocio))
            {
                balNeg.Link(this);
                this.Balancas = balNeg.ConsultaCodigosBalancas(true);
            }

            Simultaneo = false;
            NumeroTentativas = 5;
            ListaOpcoesComunicacao = new Dictionary<TipoDadoEnum, OpcoesComunicacaoEnum>();
            if (this.Tipo == TipoConfiguracaoComunicacaoEnum.Recepcao)
            {
                ListaOpcoesComunicacao.Add(TipoDadoEnum.TodosPLU, OpcoesComunicacaoEnum.IrrelevanteControlado);
            }
            else if (this.Tipo == TipoConfiguracaoComunicacaoEnum.Envio)
            {
                this.ListaOpcoesComunicacao.Add(TipoDadoEnum.MsgOperadores, OpcoesComunicacaoEnum.NaoEnviar);
                this.ListaOpcoesComunicacao.Add(TipoDadoEnum.Departamento, OpcoesComunicacaoEnum.NaoEnviar);
                this.ListaOpcoesComunicacao.Add(TipoDadoEnum.Grupos, OpcoesComunicacaoEnum.NaoEnviar);
                this.ListaOpcoesComunicacao.Add(TipoDadoEnum.SubGrupos, OpcoesComunicacaoEnum.NaoEnviar);
                this.ListaOpcoesComunicacao.Add(TipoDadoEnum.Tabela, OpcoesComunicacaoEnum.NaoEnviar);
                this.ListaOpcoesComunicacao.Add(TipoDadoEnum.Etiqueta, OpcoesComunicacaoEnum.NaoEnviar);
                this.ListaOpcoesComunicacao.Add(TipoDadoEnum.TeclaPLU, OpcoesComunicacaoEnum.NaoEnviar);
                this.ListaOpcoesComunicacao.Add(TipoDadoEnum.TeclaCupom, OpcoesComunicacaoEnum.NaoEnviar);
                this.ListaOpcoesComunicacao.Add(TipoDadoEnum.TeclaPR, OpcoesComunicacaoEnum.NaoEnviar);
                this.ListaOpcoesComunicacao.Add(TipoDadoEnum.MensagemPromocional, OpcoesComunicacaoEnum.NaoEnviar);
                this.ListaOpcoesComunicacao.Add(TipoDadoEnum.ModificadoresPLUs, OpcoesComunicacaoEnum.NaoEnviar);
                this.ListaOpcoesComunicacao.Add(TipoDadoEnum.Promoções, OpcoesComunicacaoEnum.NaoEnviar);
                this.ListaOpcoesComunicacao.Add(TipoDadoEnum.Ingredientes, OpcoesComunicacaoEnum.NaoEnviar);
                this.ListaOpcoesComunicacao.Add(TipoDadoEnum.ReceitaETeclaReceita, OpcoesComunicacaoEnum.NaoEnviar);
                this.ListaOpcoesComunicacao.Add(TipoDadoEnum.PermissoesOP, OpcoesComunicacaoEnum.NaoEnviar);
                this.ListaOpcoesComunicacao.Add(TipoDadoEnum.GrupoTaxaServico, OpcoesComunicacaoEnum.NaoEnviar);
                this.ListaOpcoesComunicacao.Add(TipoDadoEnum.ValidaCodBarrasEtiqueta, OpcoesComunicacaoEnum.NaoEnviar);
                this.ListaOpcoesComunicacao.Add(TipoDadoEnum.ListaSuperTeclasFuncoes, OpcoesComunicacaoEnum.NaoEnviar);
                this.ListaOpcoesComunicacao.Add(TipoDadoEnum.TemplateCupom, OpcoesComunicacaoEnum.NaoEnviar);
            }

            // Raised only after all defaults are in place, so handlers see the complete empty
            // record.
            ChamaEventoCadastroVazio();
        }

        /// <summary>
        /// Without InsertCampoIdentity the base auto-increment insert runs; with it, the plain
        /// insert runs and ObtemNomeConstanteInsererir supplies the INSERTCAMPOIDENTITY statement
        /// name, so the two overrides must stay in step.
        /// </summary>
        internal override void Insere()
        {
            if (!InsertCampoIdentity)
                base.InsereComAutoincremento();
            else
                base.Insere();
        }

        protected override string ObtemNomeConstanteInsererir()
        {
            if (InsertCampoIdentity)
                return "INSERTCAMPOIDENTITY";
            else
                return base.ObtemNomeConstanteInsererir();
        }

        /// <summary>
        /// Runs the configuration processing and the schedule write in one transaction. The
        /// configuration must be processed first because the schedule row stores its CCO_CODIGO; a
        /// false result from base.Salva or any exception rolls both back.
        /// </summary>
        public override bool Salva()
        {
            // The facade is obtained for this object and this object is added to it, and configNeg
            // is produced by the same facade, so both writes run in the same transaction.
            TransactionFacade trans = TransactionFacade.ObtemInstancia(this);
            trans.Adiciona(this);

            ConfiguracaoComunicacaoNegocio configNeg = trans.Fabrica<ConfiguracaoComunicacaoNegocio>(this.NumeroUnidadeNegocio);
            try
            {
                this.AbreConexao();

                trans.BeginTransaction();

                // A null configuration, as left by LimpaCampos, becomes a new one that takes this
                // schedule's type and is flagged as scheduled.
                if (FConfComunicacaoTO == null)
                {
                    FConfComunicacaoTO = new ConfiguracaoComunicacaoTO();
                    FConfComunicacaoTO.Tipo = this.FTipo;
                    FConfComunicacaoTO.Agendamento = true;
                }

                // ListaDepartamentos sends both the department and the scale lists, TodasBalancas
                // sends an empty scale list, and ListaBalancas or any other value sends Balancas
                // as it is.
                if (TipoEnvio == TipoEnvioEnum.ListaDepartamentos)
                {
                    FConfComunicacaoTO.ListaCodigosDepartamentos = this.Departamentos;
                    FConfComunicacaoTO.ListaCodigosBalancas = this.Balancas;
                }
                else if (TipoEnvio == TipoEnvioEnum.TodasBalancas)
                {
                    FConfComunicacaoTO.ListaCodigosBalancas = new List<int>();
                }
                else
                {
                    FConfComunicacaoTO.ListaCodigosBalancas = this.Balancas;
                }

                FConfComunicacaoTO.TipoEnvio = TipoEnvio;
                FConfComunicacaoTO.ListaOpcoesComunicacao = ListaOpcoesComunicacao;
                FConfComunicacaoTO.NumeroTentativas = NumeroTentativas;
                FConfComunicacaoTO.Simultaneidade = Simultaneo;

                // Processa o pedido de envio
                this.FConfComunicacaoTO = configNeg.ProcessaPedidoComunicacao(FConfComunicacaoTO);

                // A false result from the base save rolls back the configuration work as well.
                if (!base.Salva())
                {
                    trans.RollBackTransaction();
                    return false;
                }

                trans.CommitTransaction();
            }
            catch (SqlException ex)
            {
                // Rolls back, logs and hands the SQL error to TrataErro, then reports failure.
                trans.RollBackTransaction();
                
                LoggerApp.GeraLog(CategoriaLogAplicacao.Erro, ex, this.GetType().ToString(), MethodInfo.GetCurrentMethod().Name, InformacoesMGV.CodigoUsuarioCorrente);
                TrataErro(ex);
                return false;
            }
            catch (Exception ex)
            {
                trans.RollBackTransaction();

                // The message is stored for callers; if ChamaErroEvento returns false the
                // exception is thrown again after the rollback.
                MensagemErroCadastro = ex.Message;

                LoggerApp.GeraLog(CategoriaLogAplicacao.Erro, ex, this.GetType().ToString(), MethodInfo.GetCurrentMethod().Name, InformacoesMGV.CodigoUsuarioCorrente);
                if (!ChamaErroEvento())
                    throw ex;
                return false;
            }
            finally
            {
                // Runs on every path, including the early return after a rollback.
                this.FinalizaConexao();
            }

            return true;
        }

        /// <summary>
        /// Deletes the queue entries for this schedule, then the configuration, and returns the
        /// result of the configuration delete. Codigo must parse as an int and FConfComunicacaoTO
        /// must be set; after LimpaCampos neither holds, so the resulting exception lands in the
        /// general catch and the method returns false.
        /// </summary>
        public override bool Exclui()
        {
            try
            {
               
                FilaComunicacaoNegocio negFilaComunicacao = new FilaComunicacaoNegocio(NumeroUnidadeNegocio);
                negFilaComunicacao.ExcluiPorAgendamento(Int32.Parse(Codigo));

                ConfiguracaoComunicacaoNegocio negConfiguracaoComunicacao = new ConfiguracaoComunicacaoNegocio(NumeroUnidadeNegocio);
                negConfiguracaoComunicacao.Codigo = FConfComunicacaoTO.Codigo;
                bool retorno = negConfiguracaoComunicacao.Exclui();

                // The update event is raised here only when no transaction is active.
                if (Transaction == null)
                {
                    this.ChamaEventoDadoAtualizado();
                }

                return retorno;
            }
            catch (SqlException ex)
            {
                TrataErro(ex);

                LoggerApp.GeraLog(CategoriaLogAplicacao.Erro, ex, this.GetType().ToString(), MethodInfo.GetCurrentMethod().Name, InformacoesMGV.CodigoUsuarioCorrente);
                return false;
            }
            catch (Exception ex)
            {
                LoggerApp.GeraLog(CategoriaLogAplicacao.Erro, ex, this.GetType().ToString(), MethodInfo.GetCurrentMethod().Name, InformacoesMGV.CodigoUsuarioCorrente);
                MensagemErroCadastro = ex.Message;
                // Unlike Salva, the error event's result is ignored and the exception is never
                // thrown again.
                ChamaErroEvento();
                return false;
            }
            finally
            {
                this.FinalizaConexao();
            }
        }

        /// <summary>
        /// Builds the nine parameters for the schedule row; the CCO_CODIGO value reads
        /// FConfComunicacaoTO, which must not be null, and goes through NullAsDBNull.
        /// </summary>
        protected override SqlParameter[] ObtemParametros()
        {
            SqlParameter[] ps = new SqlParameter[9];

            ps[0] = new SqlParameter("@AGN_CODIGO", Codigo);
            ps[1] = new SqlParameter("@AGN_DESCRICAO", Descricao);
            ps[2] = new SqlParameter("@CCO_CODIGO", Metodos.NullAsDBNull(FConfComunicacaoTO.Codigo));
            ps[3] = new SqlParameter("@AGN_HORAEXECUCAO", HorarioInicialExecucao);
            ps[4] = new SqlParameter("@AGN_DIAEXECUCAO", DataExecucao);
            ps[5] = new SqlParameter("@AGN_SOMENTEUMDIA", PeriodoExecucao);
            ps[6] = new SqlParameter("@AGN_ATIVADO", Ativado);
            ps[7] = new SqlParameter("@AGN_TENTATIVAS", NumeroTentativas);
            ps[8] = new SqlParameter("@AGN_SIMULTANEO", Simultaneo);

            return ps;
        }

        /// <summary>
        /// When validation is not skipped, the required-field check runs before the base validation
        /// and fails with code "998".
        /// </summary>
        public override void ValidaSalvar()
        {
            if (!IgnoraValidacao)
            {
                if (!CamposObrigatoriosPreenchidos())
                    throw new CampoObrigatorioException("998");

                base.ValidaSalvar();
            }
        }

        /// <summary>
        /// Collects all rules into one flag, so a single result covers every missing field.
        /// </summary>
        private bool CamposObrigatoriosPreenchidos()
        {
            bool valido = true;

            // This holds only for targets other than ListaBalancas and TodasBalancas, such as
            // ListaDepartamentos, which therefore also needs a non-empty Balancas.
            if (TipoEnvio != TipoEnvioEnum.ListaBalancas && TipoEnvio != TipoEnvioEnum.TodasBalancas)
            {
                if (Balancas == null ||
                    Balancas.Count == 0)
                    valido = false;
            }

            if (TipoEnvio == TipoEnvioEnum.ListaDepartamentos)
            {
                if (Departamentos == null ||
                    Departamentos.Count == 0)
                    valido = false;
            }

            // For Envio and Recepcao at least one data option is required; other types pass this
            // rule even with no options.
            if ((Tipo == TipoConfiguracaoComunicacaoEnum.Envio || Tipo == TipoConfiguracaoComunicacaoEnum.Recepcao) && (ListaOpcoesComunicacao == null ||
                 ListaOpcoesComunicacao.Count() == 0))
                valido = false;

            if (HorarioInicialExecucao == null)
                valido = false;

            if (PeriodoExecucao)
            {
                if (DataExecucao == null)
                    valido = false;
            }

            return valido;
        }

        /// <summary>
        /// Sends an immediate, unscheduled request: Agendamento is false and Codigo is cleared, so
        /// the configuration is processed as a new one with the second argument true.
        /// FConfComunicacaoTO must not be null, and only SqlException is caught here; any other
        /// exception reaches the caller.
        /// </summary>
        public bool SalvaPedidoRecepcao()
        {
            ConfiguracaoComunicacaoNegocio configNeg = new ConfiguracaoComunicacaoNegocio(this.NumeroUnidadeNegocio);
            bool retorno = false;
            try
            {
                // Processa pedido de recepção
                FConfComunicacaoTO.Data = DateTime.Now;
                FConfComunicacaoTO.Tipo = FTipo;
                FConfComunicacaoTO.Agendamento = false;

                // For department targeting, the scale codes are looked up again from the current
                // Departamentos before the request is sent.
                if (TipoEnvio == TipoEnvioEnum.ListaDepartamentos)
                {
                    BalancaNegocio balNeg = new BalancaNegocio(NumeroUnidadeNegocio);
                    Balancas = balNeg.ConsultaCodigosPorDepartamentos(Departamentos);
                }

                FConfComunicacaoTO.ListaCodigosBalancas = Balancas;
                FConfComunicacaoTO.TipoEnvio = TipoEnvio;
                FConfComunicacaoTO.ListaOpcoesComunicacao = ListaOpcoesComunicacao;
                FConfComunicacaoTO.Simultaneidade = Simultaneo;
                FConfComunicacaoTO.NumeroTentativas = NumeroTentativas;
                FConfComunicacaoTO.Codigo = string.Empty;

                FConfComunicacaoTO = configNeg.ProcessaPedidoComunicacao(FConfComunicacaoTO, true);

                retorno = true;
            }
            catch (SqlException ex)
            {
                LoggerApp.GeraLog(CategoriaLogAplicacao.Erro, ex, this.GetType().ToString(), MethodInfo.GetCurrentMethod().Name, InformacoesMGV.CodigoUsuarioCorrente);
                TrataErro(ex);
                return false;
            }

            return retorno;
        }

        /// <summary>
        /// Counts the rows that match Filtro, which the Tipo setter fills, and returns -1 on a
        /// handled error. For example, the query reads "SELECT COUNT(*) FROM tbAgendamento WHERE
        /// tbAgendamento.CCO_CODIGO in (...)".
        /// </summary>
        public override int ContaRegistros()
        {
            SqlCommand cmd;
            int quant;
            object temp;

            string strSQL = string.Format("SELECT COUNT(*) FROM {0}", Tabela);
            strSQL += string.Format(" WHERE {0}", Filtro);

            try
            {
                AbreConexao();

                cmd = new SqlCommand(strSQL, Conexao, Transaction);
                temp = cmd.ExecuteScalar();
                // SQL Server returns COUNT(*) as int, which is why the direct cast works.
                quant = (int)temp;

                return quant;
            }
            catch (SqlException ex)
            {
                LoggerApp.GeraLog(CategoriaLogAplicacao.Erro, ex, this.GetType().ToString(), MethodInfo.GetCurrentMethod().Name, InformacoesMGV.CodigoUsuarioCorrente);
                TrataErro(ex);
                return -1;
            }
            catch (Exception ex)
            {
                LoggerApp.GeraLog(CategoriaLogAplicacao.Erro, ex, this.GetType().ToString(), MethodInfo.GetCurrentMethod().Name, InformacoesMGV.CodigoUsuarioCorrente);
                MensagemErroCadastro = ex.Message;
                if (!this.ChamaErroEvento())
                    throw ex;

                return -1;
            }
            finally
            {
                // Inside a transaction the connection stays open for the caller to finish the
                // work.
                if (Transaction == null)
                {
                    this.FinalizaConexao();
                }
            }
        }
        
        /// <summary>
        /// Runs the "selecionarTodos" query and maps every row through MontaTo; with no table or no
        /// rows the result is an empty list.
        /// </summary>
        public override List<AbstractTO> SelecionaTOs()
        {
            DataSet ds = Seleciona("selecionarTodos");

            List<AbstractTO> retorno = new List<AbstractTO>();
            if (ds.Tables.Count > 0 && ds.Tables[0].Rows.Count > 0)
            {
                foreach (DataRow dr in ds.Tables[0].Rows)
                {
                    retorno.Add(this.MontaTo(dr));
                }
            }

            return retorno;
        }

        /// <summary>
        /// Code, description and dates are read in a DBNull-tolerant way, but the boolean, attempt
        /// and CCO_CODIGO columns are converted directly and throw on DBNull. The configuration is
        /// loaded separately for each row, optionally from dsDadosCfg.
        /// </summary>
        public AgendamentoTO MontaTo(DataRow dr, DataSet dsDadosCfg = null)
        {
            ConfiguracaoComunicacaoNegocio negConfiguracaoComunicacao = new ConfiguracaoComunicacaoNegocio(this.NumeroUnidadeNegocio);
            negConfiguracaoComunicacao.Link(this);

            AgendamentoTO AgendamentoTO = new AgendamentoTO();
            AgendamentoTO.Codigo = Metodos.DBNullAsString(dr["AGN_CODIGO"]);
            AgendamentoTO.Descricao = Metodos.DBNullAsString(dr["AGN_DESCRICAO"]);
            AgendamentoTO.HoraExecucao = Metodos.DBNullAsDateTime(dr["AGN_HORAEXECUCAO"]);
            AgendamentoTO.DataExecucao = Metodos.DBNullAsDateTime(dr["AGN_DIAEXECUCAO"]);
            AgendamentoTO.PeriodoExecucao = Convert.ToBoolean(dr["AGN_SOMENTEUMDIA"]);
            AgendamentoTO.Ativado = Convert.ToBoolean(dr["AGN_ATIVADO"]);
            AgendamentoTO.Simultaneo = Convert.ToBoolean(dr["AGN_SIMULTANEO"]);
            AgendamentoTO.NumeroTentativas = Convert.ToInt32(dr["AGN_TENTATIVAS"]);
            int cCodigo = Convert.ToInt32(dr["CCO_CODIGO"]);
            AgendamentoTO.ConfiguracaoComunicao = negConfiguracaoComunicacao.SelecionaPorCodigo(cCodigo, dsDadosCfg);
            return AgendamentoTO;
        }
    }
}
