/*
 * Reads and writes synchronization requests in tbPedidoSincronizacao on top of AbstractNegocio,
 * keeping the current request in Entidade. ObtemParametros turns Entidade into SQL parameters for
 * the base writes, and MontaTO builds a TO from each row read back. For a new record, Salva first
 * drops from the request any store already listed in a pending request. It then saves the header
 * and its details through PedidoSincronizacaoDetalheNegocio inside one transaction. The other
 * methods list, update, delete or summarize requests, and the monitor queries return DataTables
 * for display.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using Alnolor.Componentes;
using Alnolor.MGV7.Comuns;
using static Alnolor.MGV7.Comuns.BD_SQL.Tabela;
using Alnolor.MGV7.Comuns.InterfaceNegocio;
using Alnolor.MGV7.Comuns.TOs;
using Alnolor.MGV7.Comuns.Utils;

namespace Alnolor.MGV7.Negocio.Persistencia
{
    public class PedidoSincronizacaoNegocio : AbstractNegocio, IPedidoSincronizacaoNegocio
    {
        /// <summary>
        /// The request being edited: ObtemParametros and Salva read it, AtualizaDados replaces it,
        /// and LimpaCampos resets it in place.
        /// </summary>
        public PedidoSincronizacaoTO Entidade { get; set; }

        // construtores
        public PedidoSincronizacaoNegocio()
        {
            Inicializa();
        }

        public PedidoSincronizacaoNegocio(int numeroUnidade)
            : base(numeroUnidade)
        {
            Inicializa();
        }

        private void Inicializa()
        {
            // The matrix connection is used whenever either central mode flag is set.
            UtilizaConexaoMatriz = InformacoesMGV.ModoCentral ||
                                   InformacoesMGV.ModoCentralLoja;
            SQLObj = new tbPedidoSincronizacao();
            Tabela = SQLObj.Nome;
            // Key column of the table; AtualizaDados copies it into Codigo from the row it loads.
            Chave = "PSC_SEQUENCIAL";
            Entidade = new PedidoSincronizacaoTO();
        }

        protected override SqlParameter[] ObtemParametros()
        {
            // The parameter order follows the table columns, and slot 6 is left null here so it
            // can be filled below; inserting an element before it would shift that index.
            SqlParameter[] objParams = { 
                new SqlParameter(TabelaBase.GetParametro("PSC_SEQUENCIAL"), Entidade.Codigo),
                new SqlParameter(TabelaBase.GetParametro("PSC_TIPO_PEDIDO"), (int)Entidade.TipoDePedido),
                new SqlParameter(TabelaBase.GetParametro("PSC_SOLICITANTE"), Entidade.Solicitante),
                new SqlParameter(TabelaBase.GetParametro("PSC_TIPO_SINCRONIZACAO"), (int)Entidade.TipoDeSincronizacao),
                new SqlParameter(TabelaBase.GetParametro("PSC_SIMULTANEIDADE"), Entidade.Simultaneidade),
                new SqlParameter(TabelaBase.GetParametro("PSC_DATA_SOLICITACAO"), Entidade.DataSolicitacao),
                null,
                new SqlParameter(TabelaBase.GetParametro("PSC_STATUS"), (int)Entidade.StatusDoPedido)

            };

            // The processing date defaults to DBNull so a request without one is stored as NULL,
            // which is exactly what SelecionaPedidosPendentes filters on.
            objParams[6] = new SqlParameter(TabelaBase.GetParametro("PSC_DATA_PROCESSAMENTO"), DBNull.Value);
            if (Entidade.DataProcessamento.HasValue) objParams[6] = new SqlParameter(TabelaBase.GetParametro("PSC_DATA_PROCESSAMENTO"), Entidade.DataProcessamento.Value);


            return objParams;
        }

        private PedidoSincronizacaoTO MontaTO(DataRow linha)
        {
            // Each column goes through the DBNull helpers, and integer columns are cast straight
            // to their enums. Details are not loaded here: the TO gets SelecionaTOsPeloIdDoPedido
            // as a handler, and this instance's unit number is passed on.
            var entidade = new PedidoSincronizacaoTO
            {
                Codigo = linha["PSC_SEQUENCIAL"].DBNullAsString(),
                TipoDePedido = (TipoDePedidoEnum) linha["PSC_TIPO_PEDIDO"].DBNullAsInt(),
                Solicitante = linha["PSC_SOLICITANTE"].DBNullAsString(),
                TipoDeSincronizacao = (TipoDeSincronizacaoEnum) linha["PSC_TIPO_SINCRONIZACAO"].DBNullAsInt(),
                Simultaneidade = linha["PSC_SIMULTANEIDADE"].DBNullAsBoolean(),
                DataSolicitacao = linha["PSC_DATA_SOLICITACAO"].DBNullAsDateTime(),
                DataProcessamento = linha["PSC_DATA_PROCESSAMENTO"].DBNullAsDateTimeNullable(),
                StatusDoPedido = (Comuns.Enums.StatusPedidoSincronizacaoEnum) linha["PSC_STATUS"].DBNullAsInt(),
                NumeroUnidadeNegocio = NumeroUnidadeNegocio,
                DetalhesHandler = PedidoSincronizacaoDetalheNegocio.SelecionaTOsPeloIdDoPedido
            };

            return entidade;
        }

        public override bool Salva()
        {
            // Only new requests are trimmed against pending ones; saving an existing request keeps
            // its stores as they are.
            if (NovoRegistro == true)
            {
                VerificaSeExisteLojaComPedidosPendentes(Entidade);
            }

            // The header and all detail saves share this transaction, so a failure in any of them
            // rolls back all of them.
            TransactionFacade transacoes = TransactionFacade.ObtemInstancia(this);
            bool retorno = false;

            try
            {
                transacoes.BeginTransaction();

                bool resultado = true;
                // When Detalhes is null or empty, nothing is written and the empty transaction
                // commits with true. For example, a new request for stores 1 and 2, while both are
                // in pending requests, loses both in the trim and saves no header.
                if (resultado && Entidade.Detalhes != null && Entidade.Detalhes.Any())
                {
                    // The header is saved first because Codigo is read right after it, copied to
                    // Entidade, and converted to int as each detail's CodigoDoPedido. If Codigo
                    // does not convert, the exception reaches the catch and rolls back.
                    resultado = base.Salva();

                    // One detail business object, created by the transaction facade, is reused for
                    // every detail and disposed when the loop ends.
                    using (var negocioDetalhe = transacoes.Fabrica<PedidoSincronizacaoDetalheNegocio>())
                    {
                        Entidade.Codigo = Codigo;
                        var codigoDoPedido = Convert.ToInt32(Codigo);
                        foreach (var detalhe in Entidade.Detalhes)
                        {
                            // Novo is called only for a detail that has no code yet; a detail that
                            // already has a code is saved through the same object without that
                            // call.
                            if (string.IsNullOrEmpty(detalhe.Codigo))
                            {
                                negocioDetalhe.Novo();
                            }

                            negocioDetalhe.Entidade = detalhe;
                            negocioDetalhe.Entidade.CodigoDoPedido = codigoDoPedido;
                            negocioDetalhe.Entidade.DataUltimaAtualizacao = DateTime.Now;
                            // A detail saved again as an existing record counts one more attempt,
                            // so a detail on attempt 2 is stored with 3.
                            if (!negocioDetalhe.NovoRegistro)
                            {
                                negocioDetalhe.Entidade.NumeroTentativa++;
                            }
                            // Once a detail fails, the flag stays false and the loop stops, so the
                            // remaining details are skipped and the whole transaction is rolled
                            // back below.
                            resultado = resultado && negocioDetalhe.Salva();
                            if (resultado == false)
                            {
                                break;
                            }
                        }
                    }
                }


                if (resultado)
                {
                    transacoes.CommitTransaction();
                }
                else
                {
                    transacoes.RollBackTransaction();
                }

                retorno = resultado;
            }
            catch (Exception ex)
            {
                // On any exception the transaction is rolled back and the error logged. A
                // SqlException is translated into MensagemErroCadastro, while other exceptions use
                // their raw message, and the exception is thrown again to the caller.
                transacoes.RollBackTransaction();
                LoggerApp.GeraLog(Alnolor.Componentes.Logger.CategoriaLogAplicacao.Critica, ex, GetType().ToString(), System.Reflection.MethodBase.GetCurrentMethod().Name,
                    InformacoesMGV.CodigoUsuarioCorrente);

                if (ex is SqlException)
                    MensagemErroCadastro = TransformaErroSGBD.GetErrorCode(ex as SqlException);
                else
                    MensagemErroCadastro = ex.Message;

                throw ex;
            }

            return retorno;
        }

        public override void AtualizaDados(DataSet dados)
        {
            // Only the first row of the first table is used, and Tables[0] must exist. When it has
            // no rows, the fields are reset instead, and the update event fires in both cases.
            if (dados.Tables[0].Rows.Count > 0)
            {
                DataRow linha = dados.Tables[0].Rows[0];
                Codigo = linha["PSC_SEQUENCIAL"].ToString();
                Entidade = MontaTO(linha);
            }
            else
            {
                LimpaCampos();
            }

            ChamaEventoDadoAtualizado();
        }


        public override void LimpaCampos()
        {
            // Resets the same TO instance to the defaults of a new request: solicited today, by
            // this machine's name, as a manual contingency request with status Pendente.
            Entidade.Codigo = string.Empty;
            Entidade.DataProcessamento = null;
            Entidade.DataSolicitacao = DateTime.Today;
            Entidade.Detalhes = null;
            Entidade.NumeroUnidadeNegocio = 0;
            Entidade.Simultaneidade = false;
            Entidade.Solicitante = Environment.MachineName;
            Entidade.TipoDePedido = TipoDePedidoEnum.Manual;
            Entidade.TipoDeSincronizacao = TipoDeSincronizacaoEnum.Contingencia;
            Entidade.StatusDoPedido = Comuns.Enums.StatusPedidoSincronizacaoEnum.Pendente;
        }

        public override List<AbstractTO> SelecionaTOs()
        {
            var listTO = new List<AbstractTO>();
            // The filter "1 = 1" matches every row, so all requests are returned.
            DataSet ds = ListaRegistros(Tabela, "1 = 1", false);
            if (ds.Tables.Count > 0)
            {
                foreach (DataRow linha in ds.Tables[0].Rows)
                {
                    listTO.Add(MontaTO(linha));
                }
            }
            return listTO;
        }

        public List<AbstractTO> SelecionaTOsPorTipo(TipoDeSincronizacaoEnum tipo)
        {
            var listTO = new List<AbstractTO>();
            string filtro = "{0}={1}";
            // The enum's integer value goes straight into the filter; a type whose value is 2
            // gives "PSC_TIPO_SINCRONIZACAO=2".
            filtro = string.Format(filtro, "PSC_TIPO_SINCRONIZACAO", (int) tipo);
            DataSet ds = ListaRegistros(Tabela, filtro, false);
            if (ds.Tables.Count > 0)
            {
                foreach (DataRow linha in ds.Tables[0].Rows)
                {
                    listTO.Add(MontaTO(linha));
                }
            }
            return listTO;
        }

        public List<PedidoSincronizacaoTO> SelecionaPedidosPendentes()
        {
            var listTO = new List<PedidoSincronizacaoTO>();
            // Pending means only that no processing date is stored, whatever PSC_STATUS holds.
            string filtro = "{0} IS NULL";
            filtro = string.Format(filtro, "PSC_DATA_PROCESSAMENTO");
            DataSet ds = ListaRegistros(Tabela, filtro, false);
            if (ds.Tables.Count > 0)
            {
                foreach (DataRow linha in ds.Tables[0].Rows)
                {
                    listTO.Add(MontaTO(linha));
                }
            }
            return listTO;
        }

        public bool AtualizaStatus(Comuns.Enums.StatusPedidoSincronizacaoEnum status, string codigo)
        {
            var parametros = new List<SqlParameter>();
            parametros.Add(new SqlParameter("PSC_STATUS", (int)status));
            parametros.Add(new SqlParameter("PSC_SEQUENCIAL", codigo));

            var script = @"UPDATE tbPedidoSincronizacao SET PSC_STATUS = @PSC_STATUS WHERE PSC_SEQUENCIAL = @PSC_SEQUENCIAL";

            // Returns true only if at least one row was updated, so an unknown code yields false
            // rather than an error.
            return base.Executa(script, parametros.ToArray(), false) > 0;
        }

        /// <summary>
        /// Caso os mesmos PDVs da sincronização sejam colocados na execução, 
        /// serão removidos os que já estão na lista para processamento. <example>
        /// 1- Foi feita a solicitação para as lojas 1,2 e 3. 
        /// 2- O sistema processa o pedido na loja 1 e envia 2 e 3. 
        /// 3- Nesse momento existem dois pedidos na mesma loja 3. Um em execução do pedido 1 e um em espera no pedido2.</example>
        /// Essa linha no código impede isso e faz com que o pedido 2 remova a loja 3 da sua lista e no final nao será processada
        /// </summary>
        private void VerificaSeExisteLojaComPedidosPendentes(PedidoSincronizacaoTO pedido)
        {
            // pedido novo
            var lojasPedido = pedido.Detalhes?.ToList();
            
            // The new record is not saved yet, so it cannot appear among these pending requests.
            var pedidosPendentes = SelecionaPedidosPendentes();

            foreach (var pendente in pedidosPendentes)
            {
                // For each store in any pending request, the first detail of the new request with
                // the same store code is removed. With pending stores 3 and 4 and a new request
                // for 1, 2 and 3, the result is 1 and 2.
                foreach (var detalhe in pendente.Detalhes)
                {
                    if (lojasPedido != null && lojasPedido.Any())
                    {
                        var lojaprincipal = lojasPedido.Where(p => p.CodiogoDaLoja == detalhe.CodiogoDaLoja).FirstOrDefault();
                        if (lojaprincipal != null)
                        {
                            lojasPedido.Remove(lojaprincipal);
                        }
                    }
                }
            }
            // lojasPedido is a copy made by ToList, so the request's detail list changes only
            // here; if Detalhes was null it stays null.
            pedido.Detalhes = lojasPedido;
        }

        public bool Limpa()
        {
            try
            {
                // DATEDIFF(day) counts calendar-day boundaries, so a request made late on one day
                // is removed once 30 midnights have passed. The method returns true only if at
                // least one row was deleted, and errors are logged, translated and rethrown as in
                // Salva.
                return base.Executa(@"delete tbPedidoSincronizacao where datediff(day, PSC_DATA_SOLICITACAO, getdate()) >= 30") > 0;
            }
            catch (Exception ex)
            {
                LoggerApp.GeraLog(Alnolor.Componentes.Logger.CategoriaLogAplicacao.Critica, ex, GetType().ToString(), System.Reflection.MethodBase.GetCurrentMethod().Name,
                    InformacoesMGV.CodigoUsuarioCorrente);

                if (ex is SqlException)
                    MensagemErroCadastro = TransformaErroSGBD.GetErrorCode(ex as SqlException);
                else
                    MensagemErroCadastro = ex.Message;

                throw ex;
            }
        }

        public DataTable SelecionaPedidosMonitor()
        {

            DataTable dtbMonitor = new DataTable();
            try
            {
                // Loads four display texts in the default language, then lists up to 10 requests
                // for each sync type 1 and 2 whose status is 1 or 2. Each half appears only when
                // its configuration table has the monitor notification flag set. The progress
                // column is a fixed '0', and the UNION takes its column names from the first
                // SELECT.
                DataSet ds = base.Seleciona
                    (@" DECLARE @LOJAPRINCIPAL_DESC AS VARCHAR(50) DECLARE @CONTINGENCIA_DESC AS VARCHAR(50) DECLARE @MANUL_DESC AS VARCHAR(50) DECLARE @AUTOMATCO_DESC AS VARCHAR(50) 
                       
                       SELECT @LOJAPRINCIPAL_DESC = TID_TEXTO 
                       FROM   tbTextoIdioma (NOLOCK)
                       WHERE  ( TID_NUM = 119154) AND ( IDM_CODIGO = (SELECT IDM_CODIGO FROM tbIdioma 
                       WHERE  IDM_DEFAULT = 1))

                       SELECT @CONTINGENCIA_DESC  = TID_TEXTO 
                       FROM   tbTextoIdioma (NOLOCK)
                       WHERE  ( TID_NUM = 119155) AND ( IDM_CODIGO = (SELECT IDM_CODIGO FROM tbIdioma 
                       WHERE  IDM_DEFAULT = 1))

                       SELECT @MANUL_DESC = TID_TEXTO 
                       FROM   tbTextoIdioma (NOLOCK)
                       WHERE  ( TID_NUM = 119153) AND ( IDM_CODIGO = (SELECT IDM_CODIGO FROM tbIdioma 
                       WHERE  IDM_DEFAULT = 1)) 
                       
                       SELECT @AUTOMATCO_DESC  = TID_TEXTO 
                       FROM   tbTextoIdioma
                       WHERE  ( TID_NUM = 119152) AND ( IDM_CODIGO = (SELECT IDM_CODIGO FROM tbIdioma 
                       WHERE  IDM_DEFAULT = 1)) 

                       SELECT TOP 10 PSC_SEQUENCIAL , 
                             CASE PSC_TIPO_PEDIDO 
                                 WHEN 1 THEN @MANUL_DESC 
                                WHEN 2 THEN @AUTOMATCO_DESC 
                             END AS PSC_TIPO_PEDIDO 
                             , @LOJAPRINCIPAL_DESC AS PSC_TIPO_SINCRONIZACAO 
                             , PSC_DATA_SOLICITACAO 
                             ,'0' AS PSC_PERCENTUAL 
                       FROM tbPedidoSincronizacao (NOLOCK) 
                       WHERE PSC_STATUS IN (1 , 2) AND PSC_TIPO_SINCRONIZACAO = 1 
                       AND (1 = (SELECT TOP 1 CLP_EXIBE_NOTIFICACAO_MONITOR 
                       FROM tbConfiguracaoLojaPrincipal 
                       (NOLOCK) WHERE CLP_EXIBE_NOTIFICACAO_MONITOR = 1)) 

                       UNION ALL 

                       SELECT TOP 10 PSC_SEQUENCIAL , 
                             CASE PSC_TIPO_PEDIDO 
                                WHEN 1 THEN @MANUL_DESC 
                                 WHEN 2 THEN @AUTOMATCO_DESC 
                             END AS PSC_TIPO_PEDIDO 
                       , @CONTINGENCIA_DESC AS TIPO_SINCRONIZACAO_DESC 
                       , PSC_DATA_SOLICITACAO 
                       , '0' AS PSC_PERCENTUAL 
                       FROM tbPedidoSincronizacao (NOLOCK) 
                       WHERE PSC_STATUS IN (1 , 2) 
                       AND PSC_TIPO_SINCRONIZACAO = 2 
                       AND (1 = (SELECT TOP 1 CCR_EXIBE_NOTIFICACAO_MONITOR
                       FROM tbConfiguracaoContingenciaRede (NOLOCK) 
                       WHERE CCR_EXIBE_NOTIFICACAO_MONITOR = 1))"
                        , null);

                // If the query throws, the exception is only logged, and callers get an empty
                // table they cannot tell apart from "no requests".
                if (ds != null && ds.Tables != null)
                {
                    dtbMonitor = ds.Tables[0];
                }

            }
            catch (Exception ex)
            {
                LoggerApp.GeraLog(Alnolor.Componentes.Logger.CategoriaLogAplicacao.Critica, ex, GetType().ToString(), System.Reflection.MethodBase.GetCurrentMethod().Name,
                                  InformacoesMGV.CodigoUsuarioCorrente);

            }
            return dtbMonitor;
        }

        public DataTable SelecionaPedidoDetalhesMonitor(int CodigoPedido)
        {
            DataTable dtbPedidoDetalhes = new DataTable();
            try
            {
                SqlParameter[] parametros = new SqlParameter[1];
                parametros[0] = new SqlParameter("PSC_SEQUENCIAL", CodigoPedido);


                // Returns one row per detail of the request, joined to the store for its name,
                // with each store's percentage and message.
                DataSet ds = base.Seleciona
                    (@" SELECT LOJ.LOJ_CODIGO, LOJ.LOJ_NOME, PSD_PERCENTUAL, PSD_MENSAGEM 
                      FROM tbPedidoSincronizacao (NOLOCK) PSC
                      INNER JOIN tbPedidoSincronizacaoDetalhe (NOLOCK) PSD
                      ON PSC.PSC_SEQUENCIAL = PSD.PSC_SEQUENCIAL 
                      INNER JOIN tbLojas (NOLOCK) LOJ ON LOJ.LOJ_CODIGO = PSD.LOJ_CODIGO
                      WHERE 
                      PSC.PSC_SEQUENCIAL = @PSC_SEQUENCIAL "
                        , parametros);

                if (ds != null && ds.Tables != null)
                {
                    dtbPedidoDetalhes = ds.Tables[0];
                }
            }
            catch (Exception ex)
            {
                LoggerApp.GeraLog(Alnolor.Componentes.Logger.CategoriaLogAplicacao.Critica, ex, GetType().ToString(), System.Reflection.MethodBase.GetCurrentMethod().Name,
                                  InformacoesMGV.CodigoUsuarioCorrente);
            }

            return dtbPedidoDetalhes;
        }

        public int SelecionaProgressoPedidoMonitor(int CodigoPedido)
        {
            int progresso = 0;
            try
            {
                SqlParameter[] parametros = new SqlParameter[1];
                parametros[0] = new SqlParameter("PSC_SEQUENCIAL", CodigoPedido);


                // Progress is the average PSD_PERCENTUAL over the request's details that match a
                // store; for stores at 100, 50 and 0 it gives 150 / 3 = 50.
                DataSet ds = base.Seleciona
                    (@" SELECT (SUM(PSD_PERCENTUAL)/COUNT(PSC_SEQUENCIAL)) AS PEDIDO_PROGRESSO
                        FROM [tbPedidoSincronizacaoDetalhe] (NOLOCK) PSD
                        INNER JOIN tbLojas (NOLOCK) LOJ ON LOJ.LOJ_CODIGO = PSD.LOJ_CODIGO 
                        WHERE PSC_SEQUENCIAL = @PSC_SEQUENCIAL
                        GROUP BY PSC_SEQUENCIAL"
                        , parametros);

                if (ds != null && ds.Tables != null)
                {
                    // A request with no matching details returns no rows, so Rows[0] throws; the
                    // catch logs it and the method returns 0.
                    progresso = ds.Tables[0].Rows[0][0].DBNullAsInt();
                }
            }
            catch (Exception ex)
            {
                LoggerApp.GeraLog(Alnolor.Componentes.Logger.CategoriaLogAplicacao.Critica, ex, GetType().ToString(), System.Reflection.MethodBase.GetCurrentMethod().Name,
                                  InformacoesMGV.CodigoUsuarioCorrente);
            }

            return progresso;
        }
    }
}
