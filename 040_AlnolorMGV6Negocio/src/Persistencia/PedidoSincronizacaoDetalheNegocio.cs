/*
 * Stores and reads the per-store detail rows of order synchronizations in
 * tbPedidoSincronizacaoDetalhe, on top of AbstractNegocio, which supplies the connection and the
 * list, select and execute helpers. Inicializa sets the table, key column and connection mode.
 * ObtemParametros turns the current Entidade into seven SQL parameters for the base class. MontaTO
 * is the one place where a result row becomes a transfer object, and every read method here goes
 * through it. The monitor and failure queries join the parent tbPedidoSincronizacao table; they
 * log exceptions and return a default result instead of rethrowing. Percentage and message updates
 * skip the parameter path and build UPDATE text, with quotes doubled by EscapaTexto.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using Alnolor.Componentes;
using Alnolor.Componentes.Logger;
using Alnolor.MGV6.Comuns;
using static Alnolor.MGV6.Comuns.BD_SQL.Tabela;
using Alnolor.MGV6.Comuns.Enums;
using Alnolor.MGV6.Comuns.Exceptions;
using Alnolor.MGV6.Comuns.TOs;
using Alnolor.MGV6.Comuns.Utils;
using System.Reflection;

namespace Alnolor.MGV6.Negocio.Persistencia
{
    public class PedidoSincronizacaoDetalheNegocio : AbstractNegocio
    {
        /// <summary>
        /// Current record: ObtemParametros reads it, AtualizaDados replaces it with a freshly
        /// mapped object, and LimpaCampos clears the existing instance in place.
        /// </summary>
        public PedidoSincronizacaoDetalheTO Entidade { get; set; }

        public PedidoSincronizacaoDetalheNegocio() { Inicializa(); }
        public PedidoSincronizacaoDetalheNegocio(int numeroUnidade)
            : base(numeroUnidade) { Inicializa(); }

        /// <summary>
        /// Both constructors call this, so the table, key and connection mode are set whichever
        /// base constructor runs.
        /// </summary>
        private void Inicializa()
        {
            // True when either the central or the central-store mode flag is on; what the flag
            // changes is decided in the base class.
            UtilizaConexaoMatriz = InformacoesMGV.ModoCentral || InformacoesMGV.ModoCentralLoja;
            SQLObj = new tbPedidoSincronizacaoDetalhe();
            Tabela = SQLObj.Nome;
            // Key column name for the base class; AtualizaDados also copies this column's value
            // into Codigo as a string.
            Chave = "PSD_SEQUENCIAL";
            Entidade = new PedidoSincronizacaoDetalheTO();
        }

        protected override SqlParameter[] ObtemParametros()
        {
            var parametros = new SqlParameter[7];
            parametros[0] = new SqlParameter(TabelaBase.GetParametro("PSD_SEQUENCIAL"), Entidade.Codigo);
            parametros[1] = new SqlParameter(TabelaBase.GetParametro("PSC_SEQUENCIAL"), Entidade.CodigoDoPedido);
            parametros[2] = new SqlParameter(TabelaBase.GetParametro("LOJ_CODIGO"), Entidade.CodiogoDaLoja);
            parametros[3] = new SqlParameter(TabelaBase.GetParametro("PSD_NUMERO_TENTATIVA"), Entidade.NumeroTentativa);
            parametros[4] = new SqlParameter(TabelaBase.GetParametro("PSD_PERCENTUAL"), Entidade.Percentual);
            parametros[5] = new SqlParameter(TabelaBase.GetParametro("PSD_DATA_ULTIMA_ATUALIZACAO"), Entidade.DataUltimaAtualizacao);
            // A null, empty or whitespace-only message is sent as DBNull, so a message of "   " is
            // stored as NULL rather than blanks.
            object valor = DBNull.Value;
            if(Entidade.Mensagem != null && Entidade.Mensagem.Trim().Length > 0)
                valor = Entidade.Mensagem; 
            parametros[6] = new SqlParameter(TabelaBase.GetParametro("PSD_MENSAGEM"), valor);

            return parametros;
        }

        /// <summary>
        /// Database NULLs go through the Metodos helpers, and NumeroUnidadeNegocio comes from this
        /// instance rather than the row. LojaHandler gets a delegate to
        /// LojaNegocio.SelecionaToPorId so the object can look up its store through it.
        /// </summary>
        private PedidoSincronizacaoDetalheTO MontaTO(DataRow linha)
        {
            PedidoSincronizacaoDetalheTO pedidoSincronizacaoDetalheTO = new PedidoSincronizacaoDetalheTO();
            pedidoSincronizacaoDetalheTO.Codigo = Metodos.DBNullAsString(linha["PSD_SEQUENCIAL"]);
            pedidoSincronizacaoDetalheTO.CodigoDoPedido = Metodos.DBNullAsInt(linha["PSC_SEQUENCIAL"]);
            pedidoSincronizacaoDetalheTO.CodiogoDaLoja = Metodos.DBNullAsInt(linha["LOJ_CODIGO"]);
            pedidoSincronizacaoDetalheTO.NumeroTentativa = Metodos.DBNullAsInt(linha["PSD_NUMERO_TENTATIVA"]);
            pedidoSincronizacaoDetalheTO.Percentual = Metodos.DBNullAsInt(linha["PSD_PERCENTUAL"]);
            pedidoSincronizacaoDetalheTO.DataUltimaAtualizacao = Metodos.DBNullAsDateTime(linha["PSD_DATA_ULTIMA_ATUALIZACAO"]);
            pedidoSincronizacaoDetalheTO.Mensagem = Metodos.DBNullAsString(linha["PSD_MENSAGEM"]);
            pedidoSincronizacaoDetalheTO.NumeroUnidadeNegocio = base.NumeroUnidadeNegocio;
            pedidoSincronizacaoDetalheTO.LojaHandler = LojaNegocio.SelecionaToPorId;
            return pedidoSincronizacaoDetalheTO;
        }
        /// <summary>
        /// Only the first row of the first table is used. With no rows the fields are cleared
        /// instead, and the data-updated event is raised in both cases. The code assumes Tables[0]
        /// exists.
        /// </summary>
        public override void AtualizaDados(DataSet dados)
        {
            if (dados.Tables[0].Rows.Count > 0)
            {
                DataRow row = dados.Tables[0].Rows[0];
                Codigo = row["PSD_SEQUENCIAL"].ToString();
                Entidade = MontaTO(row);
            }
            else
                LimpaCampos();
            ChamaEventoDadoAtualizado();
        }
        /// <summary>
        /// Clears the existing Entidade instead of creating a new one, so any other reference to it
        /// sees the reset values. The date resets to today, and Loja is nulled while LojaHandler is
        /// left as it was.
        /// </summary>
        public override void LimpaCampos()
        {
            Entidade.Codigo = string.Empty;
            Entidade.CodiogoDaLoja = 0;
            Entidade.CodigoDoPedido = 0;
            Entidade.DataUltimaAtualizacao = DateTime.Today;
            Entidade.NumeroUnidadeNegocio = 0;
            Entidade.Loja = null;
            Entidade.Mensagem = string.Empty;
            Entidade.NumeroTentativa = 0;
            Entidade.Percentual = 0;            
        }
        public override List<AbstractTO> SelecionaTOs()
        {
            List<AbstractTO> ret = new List<AbstractTO>();
            // The filter "1 = 1" matches every row, so this loads the whole table.
            DataSet dados = ListaRegistros(Tabela, "1 = 1", false);
            if (dados.Tables.Count > 0)
            {
                foreach (DataRow row in dados.Tables[0].Rows)
                    ret.Add(MontaTO(row));
            }
            return ret;
        }
        public IEnumerable<PedidoSincronizacaoDetalheTO> SelecionaTOsPeloIdDoPedido(int senquencialDoPedido)
        {
            List<PedidoSincronizacaoDetalheTO> ret = new List<PedidoSincronizacaoDetalheTO>();
            string filtro = "{0} = {1}";
            // With senquencialDoPedido = 42 the filter becomes "PSC_SEQUENCIAL = 42"; the value is
            // an int, so it needs no quoting.
            filtro = string.Format(filtro, "PSC_SEQUENCIAL", senquencialDoPedido);
            DataSet dados = ListaRegistros(Tabela, filtro, false);
            // A null result, no table or no rows all give an empty list, never null.
            if (dados != null && dados.Tables.Count > 0 && dados.Tables[0].Rows.Count > 0)
            {
                foreach (DataRow row in dados.Tables[0].Rows)
                    ret.Add(MontaTO(row));
            }
            return ret;
        }
        /// <summary>
        /// Builds a short-lived instance bound to the given unit and disposes it when the using
        /// block ends. The result is already a filled List by then, so it stays usable after
        /// disposal.
        /// </summary>
        public static IEnumerable<PedidoSincronizacaoDetalheTO> SelecionaTOsPeloIdDoPedido(int senquencialDoPedido, int numeroDaUnidadeDeNegocio)
        {
            using (var negocio = new PedidoSincronizacaoDetalheNegocio(numeroDaUnidadeDeNegocio))
            {
                return negocio.SelecionaTOsPeloIdDoPedido(senquencialDoPedido);
            }
        }
        /// <summary>
        /// Changes only PSD_PERCENTUAL on the row whose key equals Codigo. For example, Percentual
        /// 50 and Codigo "A1" give "SET PSD_PERCENTUAL = 50 WHERE PSD_SEQUENCIAL = 'A1'".
        /// </summary>
        public void AtualizaPercentual(PedidoSincronizacaoDetalheTO pedidoSincronizacaoDetalheTO)
        {
            Executa(
                                            string.Format("UPDATE tbPedidoSincronizacaoDetalhe " +
                                            "SET PSD_PERCENTUAL = {0} " +
                                            "WHERE PSD_SEQUENCIAL = '{1}'",
                                                                            pedidoSincronizacaoDetalheTO.Percentual,
                                                                            EscapaTexto(pedidoSincronizacaoDetalheTO.Codigo))
                                );
        }
        /// <summary>
        /// Writes only PSD_MENSAGEM. A null message becomes an empty string through EscapaTexto,
        /// whereas ObtemParametros stores NULL for the same value.
        /// </summary>
        public void AtualizaStatus(PedidoSincronizacaoDetalheTO pedidoSincronizacaoDetalheTO)
        {
            Executa(
                                            string.Format("UPDATE tbPedidoSincronizacaoDetalhe " +
                                            "SET PSD_MENSAGEM = '{0}' " +
                                            "WHERE PSD_SEQUENCIAL =  '{1}'",
                                                                           EscapaTexto(pedidoSincronizacaoDetalheTO.Mensagem),
                                                                           EscapaTexto(pedidoSincronizacaoDetalheTO.Codigo))
                                );
        }

        /// <summary>
        /// Same update as the overload above, but it takes the message and key directly instead of
        /// reading them from a transfer object.
        /// </summary>
        public void AtualizaStatus(string mensagem, string codigo)
        {
            Executa(
                                            string.Format("UPDATE tbPedidoSincronizacaoDetalhe " +
                                            "SET PSD_MENSAGEM = '{0}' " +
                                            "WHERE PSD_SEQUENCIAL =  '{1}'",
                                                                           EscapaTexto(mensagem),
                                                                           EscapaTexto(codigo))
                                );
        }

        /// <summary>
        /// Doubles each single quote so the value stays inside its SQL literal: "O'Brien" becomes
        /// "O''Brien". Null becomes an empty string.
        /// </summary>
        private static string EscapaTexto(string valor)
        {
            return valor == null ? string.Empty : valor.Replace("'", "''");
        }

        /// <summary>
        /// Returns the most recently updated detail of the given store among synchronizations of
        /// type 2, together with the parent's PSC_STATUS. If nothing matches or an error is logged,
        /// it returns an empty new object.
        /// </summary>
        public PedidoSincronizacaoDetalheTO SelecionaUltimoStatusPedidoDetalhesPorLojaMonitor(int CodigoLoja)
        {
            PedidoSincronizacaoDetalheTO pedidoSincronizacaoDetalheTO = new PedidoSincronizacaoDetalheTO();

            try
            {
                var parametros = new SqlParameter[1];

                parametros[0] = new SqlParameter("LOJ_CODIGO", CodigoLoja);

                var resultado = Seleciona(@"SELECT TOP 1 PSD.* , PS.PSC_STATUS  FROM tbPedidoSincronizacao (NOLOCK) PS 
                                                INNER JOIN tbPedidoSincronizacaoDetalhe (NOLOCK) PSD on PS.PSC_SEQUENCIAL = PSD.PSC_SEQUENCIAL AND PSD.LOJ_CODIGO = @LOJ_CODIGO
                                            WHERE PS.PSC_TIPO_SINCRONIZACAO = 2 AND PSD_DATA_ULTIMA_ATUALIZACAO IS NOT NULL ORDER BY PSD.PSD_DATA_ULTIMA_ATUALIZACAO DESC", parametros);

                if (resultado != null && resultado.Tables != null)
                {
                    if (resultado.Tables[0].Rows.Count > 0)
                    {
                        pedidoSincronizacaoDetalheTO = MontaTO(resultado.Tables[0].Rows[0]);
                        // MontaTO has already been assigned by this point. If PSC_STATUS is NULL,
                        // Convert.ToInt32 throws, and after logging the method returns the mapped
                        // detail with a default StatusPedidoMonitor.
                        pedidoSincronizacaoDetalheTO.StatusPedidoMonitor = (StatusPedidoSincronizacaoEnum)Convert.ToInt32(resultado.Tables[0].Rows[0]["PSC_STATUS"]);
                    }
                }
            }
            catch (Exception ex)
            {
                LoggerApp.GeraLog(CategoriaLogAplicacao.Excecao, ex, GetType().ToString(), MethodBase.GetCurrentMethod().Name, InformacoesMGV.CodigoUsuarioCorrente);
            }

            return pedidoSincronizacaoDetalheTO;
        }

         /// <summary>
         /// Looks up the detail of one order for one store, along with the parent status. TOP 1 has
         /// no ORDER BY, so if there are several rows for that pair, which one comes back is not
         /// fixed.
         /// </summary>
         public PedidoSincronizacaoDetalheTO ConsultaDetalhePorPedidoELoja(int codigoLoja,int numeroPedido)
        {
            PedidoSincronizacaoDetalheTO pedidoSincronizacaoDetalheTO = new PedidoSincronizacaoDetalheTO();

            try
            {
                var parametros = new SqlParameter[2];

                parametros[0] = new SqlParameter("LOJ_CODIGO", codigoLoja);
                parametros[1] = new SqlParameter("PSC_SEQUENCIAL", numeroPedido);

                var resultado = Seleciona(@"SELECT TOP 1 PSD.* , PS.PSC_STATUS  FROM tbPedidoSincronizacao (NOLOCK) PS 
                                                INNER JOIN tbPedidoSincronizacaoDetalhe (NOLOCK) PSD on PS.PSC_SEQUENCIAL = PSD.PSC_SEQUENCIAL AND PSD.LOJ_CODIGO = @LOJ_CODIGO
                                            WHERE PS.PSC_SEQUENCIAL = @PSC_SEQUENCIAL ", parametros);

                if (resultado != null && resultado.Tables != null)
                {
                    if (resultado.Tables[0].Rows.Count > 0)
                    {
                        pedidoSincronizacaoDetalheTO = MontaTO(resultado.Tables[0].Rows[0]);
                        pedidoSincronizacaoDetalheTO.StatusPedidoMonitor = (StatusPedidoSincronizacaoEnum)Convert.ToInt32(resultado.Tables[0].Rows[0]["PSC_STATUS"]);
                    }
                }
            }
            catch (Exception ex)
            {
                LoggerApp.GeraLog(CategoriaLogAplicacao.Excecao, ex, GetType().ToString(), MethodBase.GetCurrentMethod().Name, InformacoesMGV.CodigoUsuarioCorrente);
            }

            return pedidoSincronizacaoDetalheTO;
        }


        /// <summary>
        /// Starts as true, so no rows or a caught exception both report a failure. It returns false
        /// only when the store's latest detail among processed synchronizations is complete and
        /// carries no message.
        /// </summary>
        internal bool HouveFalhaNaUltimaSincronizacao(int CodigoLoja)
        {
            bool houveFalha = true;
            
            try
            {
                var parametros = new SqlParameter[1];

                parametros[0] = new SqlParameter("LOJ_CODIGO", CodigoLoja);

                var resultado = Seleciona(@" SELECT TOP 1 PSD.*  FROM tbPedidoSincronizacao PS (NOLOCK) 
                            INNER JOIN tbPedidoSincronizacaoDetalhe (NOLOCK) PSD ON PS.PSC_SEQUENCIAL = PSD.PSC_SEQUENCIAL
                            WHERE PS.PSC_DATA_PROCESSAMENTO IS NOT NULL AND PSD.LOJ_CODIGO = @LOJ_CODIGO 
                            ORDER BY PSD.PSD_DATA_ULTIMA_ATUALIZACAO DESC" , parametros);              

                if (resultado != null && resultado.Tables != null && resultado.Tables[0].Rows.Count > 0)
                {
                        PedidoSincronizacaoDetalheTO ultimoStatusDetalhePedido = MontaTO(resultado.Tables[0].Rows[0]);
                        // For example, Percentual 100 with an empty message gives false.
                        // Percentual 95, or 100 with any message text, keeps true.
                        if (ultimoStatusDetalhePedido.Percentual >= 100 && string.IsNullOrEmpty(ultimoStatusDetalhePedido.Mensagem))
                            houveFalha = false;
                }

            }
            catch (Exception ex)
            {
                LoggerApp.GeraLog(CategoriaLogAplicacao.Excecao, ex, GetType().ToString(), MethodBase.GetCurrentMethod().Name, InformacoesMGV.CodigoUsuarioCorrente);
            }

            return houveFalha;
        }
    }
}
