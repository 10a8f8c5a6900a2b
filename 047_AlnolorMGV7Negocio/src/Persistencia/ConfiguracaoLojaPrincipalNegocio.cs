/*
 * Loads and saves one main-store replication configuration along with its list of replicated
 * stores. Inicializa binds the object to its table and key column. MontaTO maps a DataRow into a
 * ConfiguracaoLojaPrincipalTO, and ObtemParametros maps that TO back into SQL parameters. Salva
 * runs the base save and the rewrite of the child store rows inside one transaction.
 * CarregaConfiguracaoAtual runs the select-all query, and AtualizaDados loads the first row into
 * Entidade or, when no row comes back, resets Entidade to defaults through LimpaCampos.
 */
using Alnolor.MGV7.Comuns;
using static Alnolor.MGV7.Comuns.BD_SQL.Tabela;
using Alnolor.MGV7.Comuns.InterfaceNegocio;
using Alnolor.MGV7.Comuns.TOs;
using Alnolor.MGV7.Comuns.Utils;
using Alnolor.Componentes;
using System;
using System.Collections.Generic;
using System.Data.SqlClient;

namespace Alnolor.MGV7.Negocio.Persistencia
{    
    public class ConfiguracaoLojaPrincipalNegocio : AbstractNegocio, IConfiguracaoLojaPrincipalNegocio
    {
        
        /// <summary>
        /// Holds the record being edited. AtualizaDados replaces it, while LimpaCampos changes it
        /// in place. ObtemParametros and Salva read it, so it has to be filled before either one
        /// runs.
        /// </summary>
        public ConfiguracaoLojaPrincipalTO Entidade { get; set; }            

        /// <summary>
        /// Both constructors call Inicializa, so Entidade is never null when LimpaCampos or
        /// ObtemParametros dereference it.
        /// </summary>
        public ConfiguracaoLojaPrincipalNegocio() { Inicializa(); }

        public ConfiguracaoLojaPrincipalNegocio(int numeroUnidade) : base(numeroUnidade) { Inicializa(); }

        private void Inicializa()
        {
            // Copies the central-mode flag at construction time, so a later change to
            // InformacoesMGV.ModoCentral does not affect an instance that already exists.
            UtilizaConexaoMatriz = InformacoesMGV.ModoCentral;
            SQLObj = new tbConfiguracaoLojaPrincipal();
            // Tabela and Chave tell the base class which table and key column its generic list,
            // select and save operations work on.
            base.Tabela = SQLObj.Nome;
            base.Chave = "CLP_CODIGO";
            Entidade = new ConfiguracaoLojaPrincipalTO();
        }

        /// <summary>
        /// Returns one TO per row of the table, because the "1 = 1" filter matches every row. When
        /// the result set has no tables, the result is an empty list rather than null.
        /// </summary>
        public override List<AbstractTO> SelecionaTOs()
        {
            List<AbstractTO> listaTOs = new List<AbstractTO>();
            System.Data.DataSet dsRetorno = ListaRegistros(Tabela, "1 = 1");
            if (dsRetorno.Tables.Count > 0)
            {
                foreach (System.Data.DataRow row in dsRetorno.Tables[0].Rows)
                {
                    listaTOs.Add(MontaTO(row));
                }
            }
            return listaTOs;
        }

        protected override SqlParameter[] ObtemParametros()
        {
            // The e-mail contact code is sent as DBNull when it is null or not positive. For
            // example, the default 0 set by LimpaCampos is written as NULL, and MontaTO reads it
            // back through DBNullAsIntNullable.
            SqlParameter[] parametros = new SqlParameter[] {
                new SqlParameter(TabelaBase.GetParametro("CLP_CODIGO"), Entidade.Codigo),
                new SqlParameter(TabelaBase.GetParametro("LOJ_CODIGO"), Entidade.CodigoDaLojaPrincipal),
                new SqlParameter(TabelaBase.GetParametro("CLP_HABILITA_REPLICACAO_VIA_LOJA_PRINCIPAL"), Entidade.HabilitaReplicacaoViaLojaPrincipal),
                new SqlParameter(TabelaBase.GetParametro("CLP_ATUALIZA_APOS_CARGA_REMOTA"), Entidade.ConfiguracaoBasicaDeContingencia.AtualizaAposCargaRemota),
                new SqlParameter(TabelaBase.GetParametro("CLP_ATUALIZA_APOS_IMPORTACAO_MANUAL_MT1"), Entidade.ConfiguracaoBasicaDeContingencia.AtualizaAposImportacaoManualMt1),
                new SqlParameter(TabelaBase.GetParametro("CLP_ATUALIZA_POR_INTERVALO"), Entidade.ConfiguracaoBasicaDeContingencia.AtualizaPorIntervalo),
                new SqlParameter(TabelaBase.GetParametro("CLP_INTERVALO_FIXO"), Entidade.ConfiguracaoBasicaDeContingencia.IntervaloFixo),
                new SqlParameter(TabelaBase.GetParametro("CLP_INTERVALO_VARIAVEL_1"), Entidade.ConfiguracaoBasicaDeContingencia.IntervaloVariavel1),
                new SqlParameter(TabelaBase.GetParametro("CLP_INTERVALO_VARIAVEL_2"), Entidade.ConfiguracaoBasicaDeContingencia.IntervaloVariavel2),
                new SqlParameter(TabelaBase.GetParametro("CLP_INTERVALO_VARIAVEL_3"), Entidade.ConfiguracaoBasicaDeContingencia.IntervaloVariavel3),
                new SqlParameter(TabelaBase.GetParametro("CLP_QUANTIDADE_ATUALIZACAO_SIMUlTANEA"), Entidade.ConfiguracaoBasicaDeContingencia.QuantidadeAtualizacaoSimultanea),
                new SqlParameter(TabelaBase.GetParametro("CLP_EXIBE_NOTIFICACAO_MONITOR"), Entidade.ConfiguracaoBasicaDeContingencia.ExibeNotificacaoMonitor),
                new SqlParameter(TabelaBase.GetParametro("CNT_CODIGO"), (Entidade.ConfiguracaoBasicaDeContingencia.CodiogDoEMail > 0) ? (object)Entidade.ConfiguracaoBasicaDeContingencia.CodiogDoEMail : DBNull.Value),
                new SqlParameter(TabelaBase.GetParametro("CLP_ENVIAR_EMAIL_SUCESSO"), Entidade.ConfiguracaoBasicaDeContingencia.EnviarEmailSucesso),
                new SqlParameter(TabelaBase.GetParametro("CLP_ENVIAR_EMAIL_FALHA"), Entidade.ConfiguracaoBasicaDeContingencia.EnviarEmailFalha),

                new SqlParameter(TabelaBase.GetParametro("CLP_TIPO_INTERVALO"), Entidade.ConfiguracaoBasicaDeContingencia.IntevaloEstaFixo),
                new SqlParameter(TabelaBase.GetParametro("CLP_TIPO_DADO"), Entidade.TipoDeDadosString),
                new SqlParameter(TabelaBase.GetParametro("CLP_SIMULTANEIDADE"), Entidade.ConfiguracaoBasicaDeContingencia.Simultaneidade),
                new SqlParameter(TabelaBase.GetParametro("CLP_CAMPOS_IGNORAR"), Entidade.CamposParaIgnorarNoItem),
                new SqlParameter(TabelaBase.GetParametro("CLP_ATUALIZA_MANUALMENTE"), Entidade.ConfiguracaoBasicaDeContingencia.AtualizaDeFormaManual),
                new SqlParameter(TabelaBase.GetParametro("CLP_CAMPOS_REPLICAR"), Entidade.CamposParaReplicarConfiguracaoAplicacao)

            };

            return parametros;
        }

        /// <summary>
        /// Saves the configuration and its replicated-store rows as one unit. Either both parts are
        /// committed, or the transaction is rolled back.
        /// </summary>
        public override bool Salva()
        {
            TransactionFacade tran = TransactionFacade.ObtemInstancia(this);
            bool retorno = false;
            try
            {
                tran.BeginTransaction();

                // Child rows are rewritten only when the parent save reports success. If it
                // returns false, nothing is thrown, the transaction is rolled back, and the method
                // returns false.
                bool resultadoConfiguracao = base.Salva();
                if (resultadoConfiguracao)
                {                    
                    using (LojasReplicacaoNegocio lojasReplicacaoNegocio = tran.Fabrica<LojasReplicacaoNegocio>())
                    {
                        // Codigo is read only after base.Salva, so it holds whatever value that
                        // call left in it. A non-numeric value makes Convert.ToInt32 throw, and
                        // the catch block then rolls everything back.
                        int codigoDaConfiguracaoPrincipal = Convert.ToInt32(Codigo);
                        // Exclui runs with the configuration code before one row is saved for each
                        // entry in Entidade.Lojas. The stored list is therefore rewritten from
                        // Entidade.Lojas, not merged with it, and an empty Lojas leaves no rows
                        // for this code.
                        lojasReplicacaoNegocio.Exclui(codigoDaConfiguracaoPrincipal);
                        foreach (var itemLoja in Entidade.Lojas)
                        {
                            // Each iteration calls Novo and then assigns a new LojaReplicacaoTO,
                            // so no store code or key carries over from the previous store.
                            lojasReplicacaoNegocio.Novo();
                            lojasReplicacaoNegocio.Entidade = new LojaReplicacaoTO();
                            lojasReplicacaoNegocio.Entidade.CodigoDaConfiguracaoDaLojaPrincipal = codigoDaConfiguracaoPrincipal;
                            lojasReplicacaoNegocio.Entidade.CodigoDaLoja = Convert.ToInt32(itemLoja.Codigo);
                            lojasReplicacaoNegocio.Salva();
                        }
                    }
                }

                // The commit or rollback depends only on the parent result. Any failure inside the
                // child loop throws and ends up in the catch block instead.
                if (resultadoConfiguracao)
                    tran.CommitTransaction();
                else
                    tran.RollBackTransaction();
                retorno = resultadoConfiguracao;
            }
            catch (Exception exc)
            {
                // Rolls back first, then logs the error and sets MensagemErroCadastro before
                // rethrowing. SqlException errors go through TransformaErroSGBD to produce the
                // message, and any other exception uses its own Message. Callers therefore see
                // both the exception and the stored message.
                tran.RollBackTransaction();
                LoggerApp.GeraLog(Alnolor.Componentes.Logger.CategoriaLogAplicacao.Erro, exc, this.GetType().ToString(), System.Reflection.MethodBase.GetCurrentMethod().Name, InformacoesMGV.CodigoUsuarioCorrente);
                if (exc is SqlException) this.MensagemErroCadastro = TransformaErroSGBD.GetErrorCode(exc as SqlException);
                else this.MensagemErroCadastro = exc.Message;

                throw exc;
            }
            return (retorno);
        }        
        
        /// <summary>
        /// Reads every column through the Metodos.DBNullAs helpers, which convert database NULLs.
        /// It writes straight into retorno.ConfiguracaoBasicaDeContingencia, so it depends on the
        /// ConfiguracaoLojaPrincipalTO constructor to create that nested object.
        /// </summary>
        private ConfiguracaoLojaPrincipalTO MontaTO(System.Data.DataRow linha)
        {
            ConfiguracaoLojaPrincipalTO retorno = new ConfiguracaoLojaPrincipalTO();
            retorno.Codigo = (Metodos.DBNullAsString(linha["CLP_CODIGO"]));
            retorno.CodigoDaLojaPrincipal = (Metodos.DBNullAsInt(linha["LOJ_CODIGO"]));
            retorno.HabilitaReplicacaoViaLojaPrincipal = (Metodos.DBNullAsBoolean(linha["CLP_HABILITA_REPLICACAO_VIA_LOJA_PRINCIPAL"]));
            retorno.ConfiguracaoBasicaDeContingencia.AtualizaAposCargaRemota = (Metodos.DBNullAsBoolean(linha["CLP_ATUALIZA_APOS_CARGA_REMOTA"]));
            retorno.ConfiguracaoBasicaDeContingencia.AtualizaAposImportacaoManualMt1 = (Metodos.DBNullAsBoolean(linha["CLP_ATUALIZA_APOS_IMPORTACAO_MANUAL_MT1"]));
            retorno.ConfiguracaoBasicaDeContingencia.AtualizaPorIntervalo = (Metodos.DBNullAsBoolean(linha["CLP_ATUALIZA_POR_INTERVALO"]));
            retorno.ConfiguracaoBasicaDeContingencia.IntervaloFixo = (Metodos.DBNullAsShort(linha["CLP_INTERVALO_FIXO"]));
            retorno.ConfiguracaoBasicaDeContingencia.IntervaloVariavel1 = (Metodos.DBNullAsDateTime(linha["CLP_INTERVALO_VARIAVEL_1"]));
            retorno.ConfiguracaoBasicaDeContingencia.IntervaloVariavel2 = (Metodos.DBNullAsDateTime(linha["CLP_INTERVALO_VARIAVEL_2"]));
            retorno.ConfiguracaoBasicaDeContingencia.IntervaloVariavel3 = (Metodos.DBNullAsDateTime(linha["CLP_INTERVALO_VARIAVEL_3"]));
            retorno.ConfiguracaoBasicaDeContingencia.QuantidadeAtualizacaoSimultanea = Metodos.DBNullAsShort(linha["CLP_QUANTIDADE_ATUALIZACAO_SIMUlTANEA"]);
            retorno.ConfiguracaoBasicaDeContingencia.ExibeNotificacaoMonitor = Metodos.DBNullAsBoolean(linha["CLP_EXIBE_NOTIFICACAO_MONITOR"]);
            retorno.ConfiguracaoBasicaDeContingencia.CodiogDoEMail = Metodos.DBNullAsIntNullable(linha["CNT_CODIGO"]);
            retorno.ConfiguracaoBasicaDeContingencia.EnviarEmailSucesso = Metodos.DBNullAsBoolean(linha["CLP_ENVIAR_EMAIL_SUCESSO"]);
            retorno.ConfiguracaoBasicaDeContingencia.EnviarEmailFalha = Metodos.DBNullAsBoolean(linha["CLP_ENVIAR_EMAIL_FALHA"]);

            retorno.ConfiguracaoBasicaDeContingencia.IntevaloEstaFixo = Metodos.DBNullAsBoolean(linha["CLP_TIPO_INTERVALO"]);
            retorno.ConfiguracaoBasicaDeContingencia.AtualizaDeFormaManual = Metodos.DBNullAsBoolean(linha["CLP_ATUALIZA_MANUALMENTE"]);

            // Stamps the new TO with this object's business unit number, so the TO carries the
            // same unit as the object that loaded it.
            retorno.NumeroUnidadeNegocio = this.NumeroUnidadeNegocio;

            // These lines assign delegates to the lookup methods instead of the related e-mail,
            // main-store and store-list objects. Those objects are therefore not read while
            // MontaTO runs.
            retorno.EmailDeAlerta = new SelecionaTOPorIdHandler<EmailAlertaTO>(ConfiguracaoEmailAlertaNegocio.SelecionaToPeloId);
            retorno.LojaPrincipal = new SelecionaTOPorIdHandler<LojaTO>(LojaNegocio.SelecionaToPorId);
            retorno.LojasDaConfiguracao = new SelecionaTOsPorIdHandler<LojaTO>(LojaNegocio.SelecionaLojasParaReplicacao);

            retorno.TipoDeDadosString = (Metodos.DBNullAsString(linha["CLP_TIPO_DADO"]));
            retorno.ConfiguracaoBasicaDeContingencia.Simultaneidade = (Metodos.DBNullAsBoolean(linha["CLP_SIMULTANEIDADE"]));
            retorno.CamposParaIgnorarNoItem = (Metodos.DBNullAsString(linha["CLP_CAMPOS_IGNORAR"]));
            retorno.CamposParaReplicarConfiguracaoAplicacao = (Metodos.DBNullAsString(linha["CLP_CAMPOS_REPLICAR"]));

            return retorno;
        }

        /// <summary>
        /// Only the first row of the first table is used, and any further rows are ignored. Codigo
        /// is set from the key column so a later Salva works on that record. If the dataset has no
        /// tables, indexing Tables[0] throws. ChamaEventoDadoAtualizado fires both after a load and
        /// after a reset.
        /// </summary>
        public override void AtualizaDados(System.Data.DataSet dados)
        {
            if (dados.Tables[0].Rows.Count > 0)
            {
                System.Data.DataRow linha = dados.Tables[0].Rows[0];
                Codigo = linha["CLP_CODIGO"].ToString();
                Entidade = MontaTO(linha);
            }
            else
            {
                LimpaCampos();
            }
            ChamaEventoDadoAtualizado();
        }

        /// <summary>
        /// Resets Entidade to the defaults for a new configuration. These include a fixed interval
        /// of 30, five simultaneous updates, and today's date for the three variable intervals.
        /// Notifications and both e-mail flags start switched on.
        /// </summary>
        public override void LimpaCampos()
        {
            Entidade.Codigo = String.Empty;
            Entidade.CodigoDaLojaPrincipal = 0;
            Entidade.HabilitaReplicacaoViaLojaPrincipal = false;            
            // Replacing the nested contingency TO also resets any of its fields that are not set
            // explicitly below to that class's own defaults.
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
            // An e-mail code of 0 is later saved as NULL by ObtemParametros, so a reset
            // configuration has no alert contact.
            Entidade.ConfiguracaoBasicaDeContingencia.CodiogDoEMail = 0;
            Entidade.ConfiguracaoBasicaDeContingencia.EnviarEmailSucesso = true;
            Entidade.ConfiguracaoBasicaDeContingencia.EnviarEmailFalha = true;            
            Entidade.ConfiguracaoBasicaDeContingencia.IntevaloEstaFixo = true;
            Entidade.ConfiguracaoBasicaDeContingencia.AtualizaDeFormaManual = true;
            Entidade.NumeroUnidadeNegocio = this.NumeroUnidadeNegocio;
            Entidade.TipoDeDados = null;
            Entidade.CamposParaIgnorarNoItem = String.Empty;
        }

        /// <summary>
        /// Selects every row with SQLObj.QuerySelecionaTodos and hands the result to AtualizaDados.
        /// As a result, Entidade ends up holding the first row returned, or the defaults when the
        /// table is empty.
        /// </summary>
        public void CarregaConfiguracaoAtual()
        {
            AtualizaDados(Seleciona(SQLObj.QuerySelecionaTodos));
        }
    }
}
