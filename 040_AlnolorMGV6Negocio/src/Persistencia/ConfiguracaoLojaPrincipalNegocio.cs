/*
 * Loads, edits and saves the principal-store replication configuration, with its contingency
 * settings and the list of stores it replicates to. Reads go through ListaRegistros or Seleciona,
 * and MontaTO maps each row into a ConfiguracaoLojaPrincipalTO held in Entidade; AtualizaDados
 * keeps only the first row. Writes read Entidade through ObtemParametros, and Salva runs the base
 * save plus a rewrite of the LojasReplicacao rows inside one facade transaction. Entidade must be
 * filled or loaded before saving, because the parameters are read from it at that moment.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using Alnolor.Componentes;
using Alnolor.MGV6.Comuns;
using static Alnolor.MGV6.Comuns.BD_SQL.Tabela;
using Alnolor.MGV6.Comuns.TOs;
using Alnolor.MGV6.Comuns.Utils;

namespace Alnolor.MGV6.Negocio.Persistencia
{
    public class ConfiguracaoLojaPrincipalNegocio : AbstractNegocio
    {
        #region Propriedades

        /// <summary>
        /// Entity being loaded or saved. Inicializa gives it an empty instance, AtualizaDados
        /// replaces it with the mapped row, and ObtemParametros and Salva read from it.
        /// </summary>
        public ConfiguracaoLojaPrincipalTO Entidade { get; set; }

        #endregion Propriedades

        #region Construtores

        /// <summary>
        /// Both constructors run Inicializa after the base constructor, so the table, key and
        /// connection choice are set the same way whichever one is used; the other one also passes
        /// the unit number to the base.
        /// </summary>
        public ConfiguracaoLojaPrincipalNegocio() : base()
        {
            Inicializa();
        }

        public ConfiguracaoLojaPrincipalNegocio(int numeroUnidade) : base(numeroUnidade)
        {
            Inicializa();
        }

        #endregion Construtores

        #region Métodos

        private void Inicializa()
        {
            // In central mode this object works against the matrix connection; otherwise
            // UtilizaConexaoMatriz is set to false.
            UtilizaConexaoMatriz = InformacoesMGV.ModoCentral;
            
            // SQLObj must be assigned before Tabela, which is taken from its Nome. CLP_CODIGO is
            // the key column, the same one ObtemParametros sends first.
            SQLObj = new tbConfiguracaoLojaPrincipal();
            this.Tabela = SQLObj.Nome;
            this.Chave = "CLP_CODIGO";

            Entidade = new ConfiguracaoLojaPrincipalTO();
        }

        public override System.Collections.Generic.List<AbstractTO> SelecionaTOs()
        {
            System.Collections.Generic.List<AbstractTO> lista = new System.Collections.Generic.List<AbstractTO>();
           
            // The filter 1 = 1 selects every row, and each row is mapped with MontaTO; a result
            // with no table gives an empty list.
            DataSet dados = base.ListaRegistros(this.Tabela, "1 = 1", false);

            if (dados.Tables.Count > 0)
            {
                foreach (DataRow linha in dados.Tables[0].Rows)
                {
                    lista.Add(MontaTO(linha));
                }
            }

            return lista;
        }

        protected override SqlParameter[] ObtemParametros()
        {
            // Builds the 20 parameters from Entidade in a fixed order, each name passing through
            // TabelaBase.GetParametro. Most values come from
            // Entidade.ConfiguracaoBasicaDeContingencia, which must not be null here.
            SqlParameter[] parameters = new SqlParameter[20];
            parameters[0] = new SqlParameter(TabelaBase.GetParametro("CLP_CODIGO"), Entidade.Codigo);
            parameters[1] = new SqlParameter(TabelaBase.GetParametro("LOJ_CODIGO"), Entidade.CodigoDaLojaPrincipal);
            parameters[2] = new SqlParameter(TabelaBase.GetParametro("CLP_HABILITA_REPLICACAO_VIA_LOJA_PRINCIPAL"), Entidade.HabilitaReplicacaoViaLojaPrincipal);
            parameters[3] = new SqlParameter(TabelaBase.GetParametro("CLP_ATUALIZA_APOS_CARGA_REMOTA"), Entidade.ConfiguracaoBasicaDeContingencia.AtualizaAposCargaRemota);
            parameters[4] = new SqlParameter(TabelaBase.GetParametro("CLP_ATUALIZA_APOS_IMPORTACAO_MANUAL_MT1"), Entidade.ConfiguracaoBasicaDeContingencia.AtualizaAposImportacaoManualMt1);
            parameters[5] = new SqlParameter(TabelaBase.GetParametro("CLP_ATUALIZA_POR_INTERVALO"), Entidade.ConfiguracaoBasicaDeContingencia.AtualizaPorIntervalo);
            parameters[6] = new SqlParameter(TabelaBase.GetParametro("CLP_INTERVALO_FIXO"), Entidade.ConfiguracaoBasicaDeContingencia.IntervaloFixo);
            parameters[7] = new SqlParameter(TabelaBase.GetParametro("CLP_INTERVALO_VARIAVEL_1"), Entidade.ConfiguracaoBasicaDeContingencia.IntervaloVariavel1);
            parameters[8] = new SqlParameter(TabelaBase.GetParametro("CLP_INTERVALO_VARIAVEL_2"), Entidade.ConfiguracaoBasicaDeContingencia.IntervaloVariavel2);
            parameters[9] = new SqlParameter(TabelaBase.GetParametro("CLP_INTERVALO_VARIAVEL_3"), Entidade.ConfiguracaoBasicaDeContingencia.IntervaloVariavel3);
            parameters[10] = new SqlParameter(TabelaBase.GetParametro("CLP_QUANTIDADE_ATUALIZACAO_SIMUlTANEA"), Entidade.ConfiguracaoBasicaDeContingencia.QuantidadeAtualizacaoSimultanea);
            parameters[11] = new SqlParameter(TabelaBase.GetParametro("CLP_EXIBE_NOTIFICACAO_MONITOR"), Entidade.ConfiguracaoBasicaDeContingencia.ExibeNotificacaoMonitor);
            // The e-mail code is sent as DBNull unless it is above zero. Null or 0, the value
            // LimpaCampos sets, gives DBNull, while 7 is sent as 7.
            object codEmail = DBNull.Value;
            if ((Entidade.ConfiguracaoBasicaDeContingencia.CodiogDoEMail ?? 0) > 0)
                codEmail = Entidade.ConfiguracaoBasicaDeContingencia.CodiogDoEMail;
            parameters[12] = new SqlParameter(TabelaBase.GetParametro("CNT_CODIGO"), codEmail);
            parameters[13] = new SqlParameter(TabelaBase.GetParametro("CLP_ENVIAR_EMAIL_SUCESSO"), Entidade.ConfiguracaoBasicaDeContingencia.EnviarEmailSucesso);
            parameters[14] = new SqlParameter(TabelaBase.GetParametro("CLP_ENVIAR_EMAIL_FALHA"), Entidade.ConfiguracaoBasicaDeContingencia.EnviarEmailFalha);
            parameters[15] = new SqlParameter(TabelaBase.GetParametro("CLP_TIPO_INTERVALO"), Entidade.ConfiguracaoBasicaDeContingencia.IntevaloEstaFixo);
            // The data type is written in its string form, the same column MontaTO reads back into
            // TipoDeDadosString.
            parameters[16] = new SqlParameter(TabelaBase.GetParametro("CLP_TIPO_DADO"), Entidade.TipoDeDadosString);
            parameters[17] = new SqlParameter(TabelaBase.GetParametro("CLP_SIMULTANEIDADE"), Entidade.ConfiguracaoBasicaDeContingencia.Simultaneidade);
            parameters[18] = new SqlParameter(TabelaBase.GetParametro("CLP_CAMPOS_IGNORAR"), Entidade.CamposParaIgnorarNoItem);
            parameters[19] = new SqlParameter(TabelaBase.GetParametro("CLP_ATUALIZA_MANUALMENTE"), Entidade.ConfiguracaoBasicaDeContingencia.AtualizaDeFormaManual);
            return parameters;
        }

        public override bool Salva()
        {
            // The facade from ObtemInstancia(this) opens the transaction and also builds the
            // LojasReplicacaoNegocio, so the configuration and its store rows are committed or
            // rolled back together.
            TransactionFacade facade = TransactionFacade.ObtemInstancia(this);
            bool retorno = false;

            try
            {
                facade.BeginTransaction();

                // The store rows need the configuration code, so the configuration is saved first.
                // If it returns false, the store list is left untouched and the transaction is
                // rolled back.
                bool resultadoConfiguracao = base.Salva();

                if(resultadoConfiguracao)
                    using (LojasReplicacaoNegocio lojaReplicacao = facade.Fabrica<LojasReplicacaoNegocio>())
                    {
                        //seta o codigo da Configuracao como atual 
                        int codigoDaConfiguracaoAtual = Convert.ToInt32(this.Codigo);
                        // Every store row for this configuration code is deleted before
                        // re-inserting, so after the loop the rows follow Entidade.Lojas; an empty
                        // Lojas leaves no store rows.
                        lojaReplicacao.Exclui(codigoDaConfiguracaoAtual);

                        foreach (LojaTO lojaConfigurada in Entidade.Lojas)
                        {
                            // Each store gets Novo and a fresh LojaReplicacaoTO before Salva.
                            // Three stores in Lojas give three saves, all with the same
                            // configuration code.
                            lojaReplicacao.Novo();
                            lojaReplicacao.Entidade = new LojaReplicacaoTO();
                            lojaReplicacao.Entidade.CodigoDaConfiguracaoDaLojaPrincipal = codigoDaConfiguracaoAtual;
                            lojaReplicacao.Entidade.CodigoDaLoja = Convert.ToInt32(lojaConfigurada.Codigo);
                            lojaReplicacao.Salva();
                        }
                    }

                if (resultadoConfiguracao)
                    facade.CommitTransaction();
                else
                    facade.RollBackTransaction();
                retorno = resultadoConfiguracao;
            }
            catch (Exception ex)
            {
                // Any exception rolls back, is logged with the current user code, and sets
                // MensagemErroCadastro before it is rethrown. SQL errors are translated by
                // TransformaErroSGBD; other errors use the exception message.
                facade.RollBackTransaction();
                LoggerApp.GeraLog(Componentes.Logger.CategoriaLogAplicacao.ERRO, ex, this.GetType().ToString(), System.Reflection.MethodBase.GetCurrentMethod().Name, InformacoesMGV.CodigoUsuarioCorrente);
                if (ex is SqlException)
                    base.MensagemErroCadastro = TransformaErroSGBD.GetErrorCode(ex as SqlException);
                else
                    base.MensagemErroCadastro = ex.Message;
                throw ex;
            }

            return retorno;
        }

        /// <summary>
        /// Maps one row into a new TO using the NULL-tolerant Metodos helpers. A NULL short
        /// interval becomes 0 and a NULL CNT_CODIGO stays null. NumeroUnidadeNegocio comes from
        /// this object, not from the row.
        /// </summary>
        private ConfiguracaoLojaPrincipalTO MontaTO(DataRow linha)
        {
            ConfiguracaoLojaPrincipalTO to = new ConfiguracaoLojaPrincipalTO();
            to.Codigo = Metodos.DBNullAsString(linha["CLP_CODIGO"]);
            to.CodigoDaLojaPrincipal = Metodos.DBNullAsInt(linha["LOJ_CODIGO"]);
            to.HabilitaReplicacaoViaLojaPrincipal = Metodos.DBNullAsBoolean(linha["CLP_HABILITA_REPLICACAO_VIA_LOJA_PRINCIPAL"]);
            
            to.ConfiguracaoBasicaDeContingencia.AtualizaAposCargaRemota = Metodos.DBNullAsBoolean(linha["CLP_ATUALIZA_APOS_CARGA_REMOTA"]);
            to.ConfiguracaoBasicaDeContingencia.AtualizaAposImportacaoManualMt1 = Metodos.DBNullAsBoolean(linha["CLP_ATUALIZA_APOS_IMPORTACAO_MANUAL_MT1"]);
            to.ConfiguracaoBasicaDeContingencia.AtualizaPorIntervalo = Metodos.DBNullAsBoolean(linha["CLP_ATUALIZA_POR_INTERVALO"]);
            to.ConfiguracaoBasicaDeContingencia.IntervaloFixo = Metodos.DBNullAsShort(linha["CLP_INTERVALO_FIXO"], 0);
            to.ConfiguracaoBasicaDeContingencia.IntervaloVariavel1 = Metodos.DBNullAsDateTime(linha["CLP_INTERVALO_VARIAVEL_1"]);
            to.ConfiguracaoBasicaDeContingencia.IntervaloVariavel2 = Metodos.DBNullAsDateTime(linha["CLP_INTERVALO_VARIAVEL_2"]);
            to.ConfiguracaoBasicaDeContingencia.IntervaloVariavel3 = Metodos.DBNullAsDateTime(linha["CLP_INTERVALO_VARIAVEL_3"]);
            to.ConfiguracaoBasicaDeContingencia.QuantidadeAtualizacaoSimultanea = Metodos.DBNullAsShort(linha["CLP_QUANTIDADE_ATUALIZACAO_SIMUlTANEA"],0);
            to.ConfiguracaoBasicaDeContingencia.ExibeNotificacaoMonitor = Metodos.DBNullAsBoolean(linha["CLP_EXIBE_NOTIFICACAO_MONITOR"]);
            to.ConfiguracaoBasicaDeContingencia.CodiogDoEMail = Metodos.DBNullAsIntNullable(linha["CNT_CODIGO"]);
            to.ConfiguracaoBasicaDeContingencia.EnviarEmailSucesso = Metodos.DBNullAsBoolean(linha["CLP_ENVIAR_EMAIL_SUCESSO"]);
            to.ConfiguracaoBasicaDeContingencia.EnviarEmailFalha = Metodos.DBNullAsBoolean(linha["CLP_ENVIAR_EMAIL_FALHA"]);
            to.ConfiguracaoBasicaDeContingencia.IntevaloEstaFixo = Metodos.DBNullAsBoolean(linha["CLP_TIPO_INTERVALO"]);
            to.ConfiguracaoBasicaDeContingencia.AtualizaDeFormaManual = Metodos.DBNullAsBoolean(linha["CLP_ATUALIZA_MANUALMENTE"]);
            to.NumeroUnidadeNegocio = this.NumeroUnidadeNegocio;
            // These three members are taken from LojaNegocio and ConfiguracaoEmailAlertaNegocio,
            // not from the row.
            to.EmailDeAlerta = ConfiguracaoEmailAlertaNegocio.SelecionaToPeloId;
            to.LojaPrincipal = LojaNegocio.SelecionaToPorId;
            to.LojasDaConfiguracao = LojaNegocio.SelecionaLojasParaReplicacao;
            to.TipoDeDadosString = Metodos.DBNullAsString(linha["CLP_TIPO_DADO"]);
            to.ConfiguracaoBasicaDeContingencia.Simultaneidade = Metodos.DBNullAsBoolean(linha["CLP_SIMULTANEIDADE"]);
            to.CamposParaIgnorarNoItem = Metodos.DBNullAsString(linha["CLP_CAMPOS_IGNORAR"]);
            return to;
        }

        public override void AtualizaDados(DataSet dados)
        {
            // Expects at least one table and uses only its first row. That row's CLP_CODIGO also
            // becomes this object's Codigo, the value Salva later converts for the store rows.
            if (dados.Tables[0].Rows.Count > 0)
            {
                DataRow row = dados.Tables[0].Rows[0];
                Codigo = row["CLP_CODIGO"].ToString();
                Entidade = MontaTO(row);
            }
            else
            {
                // With no rows the entity is reset to defaults instead; ChamaEventoDadoAtualizado
                // is raised in both cases.
                LimpaCampos();
            }

            ChamaEventoDadoAtualizado();
        }

        /// <summary>
        /// Resets Entidade in place rather than replacing it. It gets a new contingency object with
        /// a fixed interval of 30 and 5 simultaneous updates, the three variable intervals set to
        /// today's date, and the monitor notice and both e-mails turned on.
        /// </summary>
        public override void LimpaCampos()
        {
            Entidade.Codigo = string.Empty;
            Entidade.CodigoDaLojaPrincipal = 0;
            Entidade.HabilitaReplicacaoViaLojaPrincipal = false;
            Entidade.ConfiguracaoBasicaDeContingencia = new ConfiguracaoBasicaDeContingenciaTO();
            Entidade.ConfiguracaoBasicaDeContingencia.AtualizaAposCargaRemota = false;
            Entidade.ConfiguracaoBasicaDeContingencia.AtualizaAposImportacaoManualMt1 = false;
            Entidade.ConfiguracaoBasicaDeContingencia.AtualizaPorIntervalo = false;
            Entidade.ConfiguracaoBasicaDeContingencia.IntervaloFixo = 30;
            Entidade.ConfiguracaoBasicaDeContingencia.IntervaloVariavel1 = DateTime.Today;
            Entidade.ConfiguracaoBasicaDeContingencia.IntervaloVariavel2 = DateTime.Today;
            Entidade.ConfiguracaoBasicaDeContingencia.IntervaloVariavel3 = DateTime.Today;
            Entidade.ConfiguracaoBasicaDeContingencia.QuantidadeAtualizacaoSimultanea = 5;
            Entidade.ConfiguracaoBasicaDeContingencia.ExibeNotificacaoMonitor = true;
            Entidade.ConfiguracaoBasicaDeContingencia.CodiogDoEMail = 0;
            Entidade.ConfiguracaoBasicaDeContingencia.EnviarEmailSucesso = true;
            Entidade.ConfiguracaoBasicaDeContingencia.EnviarEmailFalha = true;
            Entidade.ConfiguracaoBasicaDeContingencia.IntevaloEstaFixo = true;
            Entidade.ConfiguracaoBasicaDeContingencia.AtualizaDeFormaManual = true;
            Entidade.NumeroUnidadeNegocio = NumeroUnidadeNegocio;
            // TipoDeDados is cleared to null here, while MontaTO fills TipoDeDadosString.
            Entidade.TipoDeDados = null;
            Entidade.CamposParaIgnorarNoItem = string.Empty;
        }

        public void CarregaConfiguracaoAtual()
        {
            // Runs the all-rows query and loads the result; when several rows come back, only the
            // first becomes Entidade.
            AtualizaDados(Seleciona(SQLObj.QuerySelecionaTodos));
        }

        #endregion Métodos
    }
}
