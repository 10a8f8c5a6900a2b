/*
 * Stores and reads synchronization orders, each with per-store detail rows, on top of the generic
 * persistence base class. Salva drops stores already in an unprocessed order, then saves the
 * header and its details in one shared transaction. MontaTO turns database rows into transfer
 * objects and attaches a handler that loads their details by order id. The selection methods cover
 * plain lookups, pending orders and the monitor's summary, detail and progress queries. Limpa
 * deletes old requests.
 */
using Alnolor.Componentes;
using Alnolor.MGV6.Comuns;
using static Alnolor.MGV6.Comuns.BD_SQL.Tabela;
using Alnolor.MGV6.Comuns.Enums;
using Alnolor.MGV6.Comuns.Exceptions;
using Alnolor.MGV6.Comuns.TOs;
using Alnolor.MGV6.Comuns.Utils;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using System.Reflection;

namespace Alnolor.MGV6.Negocio.Persistencia
{
    public class PedidoSincronizacaoNegocio : AbstractNegocio
    {
        #region Propriedades

        /// <summary>
        /// Working record that ObtemParametros reads when writing and that AtualizaDados and
        /// LimpaCampos overwrite.
        /// </summary>
        public PedidoSincronizacaoTO Entidade { get; set; }

        #endregion Propriedades

        #region Construtores

        public PedidoSincronizacaoNegocio()
        {
            this.Inicializa();
        }

        public PedidoSincronizacaoNegocio(int numeroUnidade) : base(numeroUnidade)
        {
            this.Inicializa();
        }

        #endregion Construtores

        #region Métodos

        /// <summary>
        /// Both constructors call this, so the table, key column and an empty entity are set
        /// whatever unit number is passed.
        /// </summary>
        private void Inicializa()
        {
            //Se a instância da aplicação é Central, então utilizamos a conexão com a retaguarda
            base.UtilizaConexaoMatriz = InformacoesMGV.ModoCentral || InformacoesMGV.ModoCentralLoja;
            this.SQLObj = new tbPedidoSincronizacao();
            this.Tabela = this.SQLObj.Nome;
            this.Chave = tbPedidoSincronizacao.Colunas.PSCSEQUENCIAL;

            this.Entidade = new PedidoSincronizacaoTO();
        }

        
        /// <summary>
        /// Builds the eight parameters from Entidade, each named through TabelaBase.GetParametro.
        /// Enum fields are written as their integer values.
        /// </summary>
        protected override SqlParameter[] ObtemParametros()
        {
            SqlParameter[] sqlParameters = new SqlParameter[8];

            sqlParameters[0] = new SqlParameter(TabelaBase.GetParametro(tbPedidoSincronizacao.Colunas.PSCSEQUENCIAL), this.Entidade.Codigo);
            sqlParameters[1] = new SqlParameter(TabelaBase.GetParametro(tbPedidoSincronizacao.Colunas.PSCTIPOPEDIDO), (int)this.Entidade.TipoDePedido);
            sqlParameters[2] = new SqlParameter(TabelaBase.GetParametro(tbPedidoSincronizacao.Colunas.PSCSOLICITANTE), this.Entidade.Solicitante);
            sqlParameters[3] = new SqlParameter(TabelaBase.GetParametro(tbPedidoSincronizacao.Colunas.PSCTIPOSINCRONIZACAO), (int)this.Entidade.TipoDeSincronizacao);
            sqlParameters[4] = new SqlParameter(TabelaBase.GetParametro(tbPedidoSincronizacao.Colunas.PSCSIMULTANEIDADE), this.Entidade.Simultaneidade);
            sqlParameters[5] = new SqlParameter(TabelaBase.GetParametro(tbPedidoSincronizacao.Colunas.PSCDATASOLICITACAO), this.Entidade.DataSolicitacao);

            // A missing processing date is written as DBNull rather than the nullable's default.
            // The null column is what SelecionaPedidosPendentes later filters on.
            object dataProcessamento = DBNull.Value;
            if (this.Entidade.DataProcessamento.HasValue)
                dataProcessamento = this.Entidade.DataProcessamento.Value;

            sqlParameters[6] = new SqlParameter(TabelaBase.GetParametro(tbPedidoSincronizacao.Colunas.PSCDATAPROCESSAMENTO), dataProcessamento);
            sqlParameters[7] = new SqlParameter(TabelaBase.GetParametro(tbPedidoSincronizacao.Colunas.PSCSTATUS), (int)this.Entidade.StatusDoPedido);

            return sqlParameters;
        }

        /// <summary>
        /// Maps one row to a new transfer object. Enum columns are cast straight from their integer
        /// values. The unit number comes from this instance, not from the row.
        /// </summary>
        private PedidoSincronizacaoTO MontaTO(DataRow linha)
        {
            PedidoSincronizacaoTO to = new PedidoSincronizacaoTO();

            to.Codigo = linha[tbPedidoSincronizacao.Colunas.PSCSEQUENCIAL].DBNullAsString();
            to.TipoDePedido = (TipoDePedidoEnum)linha[tbPedidoSincronizacao.Colunas.PSCTIPOPEDIDO].DBNullAsInt();
            to.Solicitante = linha[tbPedidoSincronizacao.Colunas.PSCSOLICITANTE].DBNullAsString();
            to.TipoDeSincronizacao = (TipoDeSincronizacaoEnum)linha[tbPedidoSincronizacao.Colunas.PSCTIPOSINCRONIZACAO].DBNullAsInt();
            to.Simultaneidade = linha[tbPedidoSincronizacao.Colunas.PSCSIMULTANEIDADE].DBNullAsBoolean();
            to.DataSolicitacao = linha[tbPedidoSincronizacao.Colunas.PSCDATASOLICITACAO].DBNullAsDateTime();
            to.DataProcessamento = linha[tbPedidoSincronizacao.Colunas.PSCDATAPROCESSAMENTO].DBNullAsDateTimeNullable();
            to.StatusDoPedido = (StatusPedidoSincronizacaoEnum)linha[tbPedidoSincronizacao.Colunas.PSCSTATUS].DBNullAsInt();
            to.NumeroUnidadeNegocio = this.NumeroUnidadeNegocio;

            // Details are not read here. The transfer object gets a delegate that looks them up by
            // the order id when they are needed.
            to.DetalhesHandler = new SelecionaTOsPorIdHandler<PedidoSincronizacaoDetalheTO>(PedidoSincronizacaoDetalheNegocio.SelecionaTOsPeloIdDoPedido);
            return to;
        }

        /// <summary>
        /// A new record is first passed through VerificaSeExisteLojaComPedidosPendentes, which can
        /// shrink or empty its detail list. The header and details are then saved in one
        /// transaction. Returns true when the transaction is committed.
        /// </summary>
        public override bool Salva()
        {
            //Caso o registro seja novo
            if (this.NovoRegistro)
                this.VerificaSeExisteLojaComPedidosPendentes(this.Entidade);

            TransactionFacade transactionFacade = TransactionFacade.ObtemInstancia(this);
            bool processado = false;

            try
            {
                transactionFacade.BeginTransaction();
                bool sucesso = true;

                // Caso o pedido não possua detalhes, então não precisamos salvar o registro.
                if ((sucesso)&&(this.Entidade.Detalhes != null) && this.Entidade.Detalhes.Any())
                {
                    sucesso = base.Salva();

                    using (PedidoSincronizacaoDetalheNegocio negDetalhe = transactionFacade.Fabrica<PedidoSincronizacaoDetalheNegocio>())
                    {
                        // The key held by the business object after base.Salva is copied into the
                        // entity. It must convert to an int, or Convert.ToInt32 throws and the
                        // catch rolls back.
                        this.Entidade.Codigo = this.Codigo;
                        int codigoPedidoSinc = Convert.ToInt32(this.Codigo);

                        // One detail business object, created by the transaction facade, is reused
                        // for every detail so all writes share the same transaction. The loop
                        // stops at the first failed save.
                        foreach (PedidoSincronizacaoDetalheTO pedidoDetalhe in this.Entidade.Detalhes)
                        {
                            if (!sucesso)
                                break;

                            // Details without a code are reset to a new record before being
                            // assigned. The others are saved as updates.
                            if (String.IsNullOrEmpty(pedidoDetalhe.Codigo))
                                negDetalhe.Novo();

                            negDetalhe.Entidade = pedidoDetalhe;
                            negDetalhe.Entidade.CodigoDoPedido = codigoPedidoSinc;
                            negDetalhe.Entidade.DataUltimaAtualizacao = DateTime.Now;
                            // Only existing details count an extra attempt. For example, a detail
                            // saved twice before has NumeroTentativa going from 2 to 3.
                            if (!negDetalhe.NovoRegistro)
                                negDetalhe.Entidade.NumeroTentativa++;

                            sucesso = sucesso && negDetalhe.Salva();
                        }
                    }                    
                }

                if (sucesso)
                    transactionFacade.CommitTransaction();
                else
                    transactionFacade.RollBackTransaction();

                processado = sucesso;
            }
            catch (Exception ex)
            {
                // Any exception rolls back the header and every detail written so far, logs the
                // error and sets a user message. A SqlException message goes through
                // TransformaErroSGBD. The exception is then rethrown to the caller.
                transactionFacade.RollBackTransaction();
                LoggerApp.GeraLog(Componentes.Logger.CategoriaLogAplicacao.TRACE, ex, GetType().ToString(), MethodBase.GetCurrentMethod().Name, InformacoesMGV.CodigoUsuarioCorrente);

                if (ex is SqlException)
                    this.MensagemErroCadastro = TransformaErroSGBD.GetErrorCode(ex as SqlException);
                else
                    this.MensagemErroCadastro = ex.Message;

                throw ex;
            }

            return processado;
        }

        /// <summary>
        /// Loads the first row of the first table into Codigo and Entidade. An empty result clears
        /// the fields instead. The data-updated event fires in both cases.
        /// </summary>
        public override void AtualizaDados(DataSet dados)
        {
            // Verifica se existe registros
            if (dados.Tables[0].Rows.Count > 0)
            {
                DataRow row = dados.Tables[0].Rows[0];

                //Atualiza a chave
                this.Codigo = row[tbPedidoSincronizacao.Colunas.PSCSEQUENCIAL].ToString();

                this.Entidade = this.MontaTO(row);
            }
            else
            {
                this.LimpaCampos();
            } //Fim do if Registros

            this.ChamaEventoDadoAtualizado();
        }

        /// <summary>
        /// Resets the entity to defaults for a new request: today's date, this machine as
        /// requester, manual type, contingency sync and pending status. Detalhes is set to null, so
        /// saving without adding details writes nothing.
        /// </summary>
        public override void LimpaCampos()
        {
            this.Entidade.Codigo = String.Empty;
            this.Entidade.DataProcessamento = null;
            this.Entidade.DataSolicitacao = DateTime.Today;
            this.Entidade.Detalhes = null;
            this.Entidade.NumeroUnidadeNegocio = 0;
            this.Entidade.Simultaneidade = false;
            this.Entidade.Solicitante = System.Environment.MachineName;
            this.Entidade.TipoDePedido = TipoDePedidoEnum.MANUAL;                
            this.Entidade.TipoDeSincronizacao = TipoDeSincronizacaoEnum.CONTINGENCIA;
            this.Entidade.StatusDoPedido = StatusPedidoSincronizacaoEnum.PENDENTE;
        }

        #endregion Métodos

        #region Seleciona

        public override List<AbstractTO> SelecionaTOs()
        {
            List<AbstractTO> retorno = new List<AbstractTO>();

            // The always-true filter "1 = 1" returns every row of the table.
            DataSet ds = this.ListaRegistros(this.Tabela, "1 = 1", false);

            if (ds.Tables.Count > 0)
            {
                foreach (DataRow row in ds.Tables[0].Rows)
                {
                    retorno.Add(MontaTO(row));
                }
            }

            return retorno;
        }

        /// <summary>
        /// The filter is built as text from the enum's integer value. For example, a type whose
        /// value is 2 becomes "&lt;column&gt;=2".
        /// </summary>
        public List<AbstractTO> SelecionaTOsPorTipo(TipoDeSincronizacaoEnum tipo)
        {
            List<AbstractTO> retorno = new List<AbstractTO>();
            string filtros = "{0}={1}";
            filtros = String.Format(filtros, tbPedidoSincronizacao.Colunas.PSCTIPOSINCRONIZACAO, (int)tipo);

            DataSet ds = this.ListaRegistros(this.Tabela, filtros, false);

            if (ds.Tables.Count > 0)
            {
                foreach (DataRow row in ds.Tables[0].Rows)
                {
                    retorno.Add(MontaTO(row));
                }
            }

            return retorno;
        }

        /// <summary>
        /// "Pending" here means a null processing date, whatever the status column holds.
        /// </summary>
        public List<PedidoSincronizacaoTO> SelecionaPedidosPendentes()
        {
            List<PedidoSincronizacaoTO> retorno = new List<PedidoSincronizacaoTO>();
            string filtros = "{0} IS NULL";
            filtros = String.Format(filtros, tbPedidoSincronizacao.Colunas.PSCDATAPROCESSAMENTO);

            DataSet ds = this.ListaRegistros(this.Tabela, filtros, false);

            if (ds.Tables.Count > 0)
            {
                foreach (DataRow row in ds.Tables[0].Rows)
                {
                    retorno.Add(MontaTO(row));
                }
            }

            return retorno;
        }

        /// <summary>
        /// Sets only the status column of the order with the given code. Returns true when at least
        /// one row was updated.
        /// </summary>
        public bool AtualizaStatus(StatusPedidoSincronizacaoEnum status, string codigo)
        {
            List<SqlParameter> ColParametro = new List<SqlParameter>();
            ColParametro.Add(new SqlParameter(tbPedidoSincronizacao.Colunas.PSCSTATUS, (int)status));
            ColParametro.Add(new SqlParameter(tbPedidoSincronizacao.Colunas.PSCSEQUENCIAL, codigo));

            string query = "UPDATE tbPedidoSincronizacao SET PSC_STATUS = @PSC_STATUS WHERE PSC_SEQUENCIAL = @PSC_SEQUENCIAL";

            return base.Executa(query, ColParametro.ToArray(), false) > 0;
        }

        /// <summary>
        /// Removes from the new order any detail whose store code also appears in a detail of a
        /// pending order, so a store is not queued twice. The list is copied, filtered and then put
        /// back on the order. A null list stays null.
        /// </summary>
        private void VerificaSeExisteLojaComPedidosPendentes(PedidoSincronizacaoTO pedido)
        {
            List<PedidoSincronizacaoDetalheTO> detalhes = pedido.Detalhes != null ? pedido.Detalhes.ToList() : null;
            List<PedidoSincronizacaoTO> pendentes =  this.SelecionaPedidosPendentes();

            foreach (PedidoSincronizacaoTO pendente in pendentes)
            {
                // Reads each pending order's details through the handler set in MontaTO.
                foreach (PedidoSincronizacaoDetalheTO detalhe in pendente.Detalhes)
                {
                    if ((detalhes != null) && detalhes.Any())
                    {
                        // Only the first match per pending detail is removed. If the new order
                        // lists the same store twice, one entry survives for each pending
                        // occurrence.
                        PedidoSincronizacaoDetalheTO detalheRemover = detalhes.Where(p => p.CodiogoDaLoja == detalhe.CodiogoDaLoja).FirstOrDefault();

                        if (detalheRemover != null)
                            detalhes.Remove(detalheRemover);
                    }                    
                }
            }

            pedido.Detalhes = detalhes;
        }

        /// <summary>
        /// Deletes every order whose request date is 30 or more calendar days old, counted by SQL
        /// Server day boundaries. For example, a request made on the 1st is deleted from the 31st
        /// on. Returns true only when some row was removed. Errors are logged and rethrown.
        /// </summary>
        public bool Limpa()
        {
            try
            {
                int Retorno = base.Executa("delete tbPedidoSincronizacao where datediff(day, PSC_DATA_SOLICITACAO, getdate()) >= 30");

                return Retorno > 0;
            }
            catch (Exception ex)
            {
                LoggerApp.GeraLog(Componentes.Logger.CategoriaLogAplicacao.TRACE, ex, GetType().ToString(), MethodBase.GetCurrentMethod().Name, InformacoesMGV.CodigoUsuarioCorrente);

                if (ex is SqlException)
                    this.MensagemErroCadastro = TransformaErroSGBD.GetErrorCode(ex as SqlException);
                else
                    this.MensagemErroCadastro = ex.Message;

                throw ex;
            }
        }

        /// <summary>
        /// Builds the monitor's list of orders. Errors are logged and an empty table is returned
        /// instead.
        /// </summary>
        public DataTable SelecionaPedidosMonitor()
        {
            DataTable retorno = new DataTable();

            try
            {
                // Labels are read in the default language. At most 10 rows are taken for sync type
                // 1 and at most 10 for type 2, each only while its configuration table has a row
                // with the display flag set to 1. Rows are limited to status 1 or 2. The
                // percentage column is always the text '0'. The union takes its column names from
                // the first select.
                DataSet ds = base.Seleciona(@" DECLARE @LOJAPRINCIPAL_DESC AS VARCHAR(50) DECLARE @CONTINGENCIA_DESC AS VARCHAR(50) DECLARE @MANUL_DESC AS VARCHAR(50) DECLARE @AUTOMATCO_DESC AS VARCHAR(50)  SELECT @LOJAPRINCIPAL_DESC = TID_TEXTO FROM   tbTextoIdioma (NOLOCK) WHERE  ( TID_NUM = 119154) AND ( IDM_CODIGO = (SELECT IDM_CODIGO FROM tbIdioma  WHERE  IDM_DEFAULT = 1)) SELECT @CONTINGENCIA_DESC  = TID_TEXTO FROM   tbTextoIdioma (NOLOCK) WHERE  ( TID_NUM = 119155) AND ( IDM_CODIGO = (SELECT IDM_CODIGO FROM tbIdioma  WHERE  IDM_DEFAULT = 1)) SELECT @MANUL_DESC = TID_TEXTO  FROM   tbTextoIdioma (NOLOCK) WHERE  ( TID_NUM = 119153) AND ( IDM_CODIGO = (SELECT IDM_CODIGO FROM tbIdioma  WHERE  IDM_DEFAULT = 1))  SELECT @AUTOMATCO_DESC  = TID_TEXTO FROM   tbTextoIdioma WHERE  ( TID_NUM = 119152) AND ( IDM_CODIGO = (SELECT IDM_CODIGO FROM tbIdioma  WHERE  IDM_DEFAULT = 1))  SELECT TOP 10 PSC_SEQUENCIAL ,      CASE PSC_TIPO_PEDIDO          WHEN 1 THEN @MANUL_DESC         WHEN 2 THEN @AUTOMATCO_DESC      END AS PSC_TIPO_PEDIDO     , @LOJAPRINCIPAL_DESC AS PSC_TIPO_SINCRONIZACAO      , PSC_DATA_SOLICITACAO      ,'0' AS PSC_PERCENTUAL  FROM tbPedidoSincronizacao (NOLOCK)  WHERE PSC_STATUS IN (1 , 2) AND PSC_TIPO_SINCRONIZACAO = 1 AND (1 = (SELECT TOP 1 CLP_EXIBE_NOTIFICACAO_MONITOR  FROM tbConfiguracaoLojaPrincipal  (NOLOCK) WHERE CLP_EXIBE_NOTIFICACAO_MONITOR = 1)) UNION ALL  SELECT TOP 10 PSC_SEQUENCIAL ,      CASE PSC_TIPO_PEDIDO         WHEN 1 THEN @MANUL_DESC          WHEN 2 THEN @AUTOMATCO_DESC      END AS PSC_TIPO_PEDIDO  , @CONTINGENCIA_DESC AS TIPO_SINCRONIZACAO_DESC  , PSC_DATA_SOLICITACAO  , '0' AS PSC_PERCENTUAL  FROM tbPedidoSincronizacao (NOLOCK)  WHERE PSC_STATUS IN (1 , 2)  AND PSC_TIPO_SINCRONIZACAO = 2  AND (1 = (SELECT TOP 1 CCR_EXIBE_NOTIFICACAO_MONITOR FROM tbConfiguracaoContingenciaRede (NOLOCK)   WHERE CCR_EXIBE_NOTIFICACAO_MONITOR = 1))");

                if (ds != null && ds.Tables != null)
                {
                    retorno = ds.Tables[0];
                }
            }
            catch (Exception ex)
            {
                LoggerApp.GeraLog(Componentes.Logger.CategoriaLogAplicacao.TRACE, ex, GetType().ToString(), MethodBase.GetCurrentMethod().Name, InformacoesMGV.CodigoUsuarioCorrente);
            }


            return retorno;
        }

        /// <summary>
        /// Lists store code, store name, percentage and message for each detail of one order. The
        /// inner joins drop details whose store is missing from the store table. Errors are logged
        /// and return an empty table.
        /// </summary>
        public DataTable SelecionaPedidoDetalhesMonitor(int CodigoPedido)
        {
            DataTable retorno = new DataTable();
            try
            {

                SqlParameter[] ColParametros = new SqlParameter[1];
                ColParametros[0] = new SqlParameter(tbPedidoSincronizacao.Colunas.PSCSEQUENCIAL, CodigoPedido);

                DataSet ds = base.Seleciona(@" SELECT LOJ.LOJ_CODIGO, LOJ.LOJ_NOME, PSD_PERCENTUAL, PSD_MENSAGEM   FROM tbPedidoSincronizacao (NOLOCK) PSC  INNER JOIN tbPedidoSincronizacaoDetalhe (NOLOCK) PSD  ON PSC.PSC_SEQUENCIAL = PSD.PSC_SEQUENCIAL   INNER JOIN tbLojas (NOLOCK) LOJ ON LOJ.LOJ_CODIGO = PSD.LOJ_CODIGO  WHERE  PSC.PSC_SEQUENCIAL = @PSC_SEQUENCIAL ", ColParametros);

                if (ds != null && ds.Tables != null)
                {
                    retorno = ds.Tables[0];
                }
            }
            catch (Exception ex)
            {
                LoggerApp.GeraLog(Componentes.Logger.CategoriaLogAplicacao.TRACE, ex, GetType().ToString(), MethodBase.GetCurrentMethod().Name, InformacoesMGV.CodigoUsuarioCorrente);
            }

            return retorno;
        }

        /// <summary>
        /// Returns the order's average detail percentage as an int, or 0 on any error. For example,
        /// details at 100, 50 and 0 give 150/3 = 50.
        /// </summary>
        public int SelecionaProgressoPedidoMonitor(int CodigoPedido)
        {
            int progresso = 0;

            try
            {
                SqlParameter[] ColParametros = new SqlParameter[1];
                ColParametros[0] = new SqlParameter(tbPedidoSincronizacao.Colunas.PSCSEQUENCIAL, CodigoPedido);

                DataSet ds = base.Seleciona(@" SELECT (SUM(PSD_PERCENTUAL)/COUNT(PSC_SEQUENCIAL)) AS PEDIDO_PROGRESSO FROM [tbPedidoSincronizacaoDetalhe] (NOLOCK) PSD INNER JOIN tbLojas (NOLOCK) LOJ ON LOJ.LOJ_CODIGO = PSD.LOJ_CODIGO  WHERE PSC_SEQUENCIAL = @PSC_SEQUENCIAL GROUP BY PSC_SEQUENCIAL", ColParametros);

                if (ds != null && ds.Tables != null)
                {
                    // When the order has no details joined to a store, the grouped query returns
                    // no row. Rows[0] then throws, the error is logged, and the method returns 0.
                    progresso = ds.Tables[0].Rows[0][0].DBNullAsInt();
                }
            }
            catch (Exception ex)
            {
                LoggerApp.GeraLog(Componentes.Logger.CategoriaLogAplicacao.TRACE, ex, GetType().ToString(), MethodBase.GetCurrentMethod().Name, InformacoesMGV.CodigoUsuarioCorrente);
            }

            return progresso;
        }

        #endregion Seleciona
    }
}
