/*
 * Stores and reads the per-store detail rows of order synchronization in
 * tbPedidoSincronizacaoDetalhe, through the AbstractNegocio base, which gets its table name, key
 * column and SQL object from Inicializa. Entidade holds the current record: ObtemParametros turns
 * it into SQL parameters for the base class, and AtualizaDados fills it from the first loaded row
 * or blanks it with LimpaCampos. Every read maps rows through MontaTO. The monitor queries also
 * join the parent tbPedidoSincronizacao table to attach its PSC_STATUS. The targeted UPDATE
 * methods change only the percentage or only the message of one row, found by its PSD_SEQUENCIAL
 * key.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Reflection;
using Alnolor.Componentes;
using Alnolor.MGV7.Comuns;
using static Alnolor.MGV7.Comuns.BD_SQL.Tabela;
using Alnolor.MGV7.Comuns.Enums;
using Alnolor.MGV7.Comuns.InterfaceNegocio;
using Alnolor.MGV7.Comuns.TOs;
using Alnolor.MGV7.Comuns.Utils;

namespace Alnolor.MGV7.Negocio.Persistencia
{
    public class PedidoSincronizacaoDetalheNegocio : AbstractNegocio, IPedidoSincronizacaoDetalheNegocio
    {
        /// <summary>
        /// Current record. AtualizaDados replaces it, LimpaCampos mutates it in place, and
        /// ObtemParametros reads it, so it must not be null when those run.
        /// </summary>
        public PedidoSincronizacaoDetalheTO Entidade { get; set; }

        public PedidoSincronizacaoDetalheNegocio()
        {
            Inicializa();
        }

        public PedidoSincronizacaoDetalheNegocio(int numeroUnidade) : base(numeroUnidade)
        {
            Inicializa();
        }

        /// <summary>
        /// Both constructors call this, so the base class knows the table, the key column and the
        /// SQL object before any query. It also creates Entidade, so LimpaCampos and
        /// ObtemParametros never see a null record.
        /// </summary>
        private void Inicializa()
        {
            // The central connection is chosen when either ModoCentral or ModoCentralLoja is set;
            // in every other mode it is not used.
            UtilizaConexaoMatriz = InformacoesMGV.ModoCentral || InformacoesMGV.ModoCentralLoja;
            SQLObj = new tbPedidoSincronizacaoDetalhe();
            Tabela = SQLObj.Nome;
            Chave = "PSD_SEQUENCIAL";
            Entidade = new PedidoSincronizacaoDetalheTO();
        }

        protected override SqlParameter[] ObtemParametros()
        {
            // The array has seven slots. The last is left null and filled below once the message
            // value is decided, so index 6 must stay PSD_MENSAGEM if parameters are added or
            // reordered.
            SqlParameter[] parametros = new SqlParameter[]
            {
                new SqlParameter(TabelaBase.GetParametro(tbPedidoSincronizacaoDetalhe.PSD_SEQUENCIAL), Entidade.Codigo),
                new SqlParameter(TabelaBase.GetParametro(tbPedidoSincronizacaoDetalhe.PSC_SEQUENCIAL), Entidade.CodigoDoPedido),
                new SqlParameter(TabelaBase.GetParametro(tbPedidoSincronizacaoDetalhe.LOJ_CODIGO), Entidade.CodiogoDaLoja),
                new SqlParameter(TabelaBase.GetParametro(tbPedidoSincronizacaoDetalhe.PSD_NUMERO_TENTATIVA), Entidade.NumeroTentativa),
                new SqlParameter(TabelaBase.GetParametro(tbPedidoSincronizacaoDetalhe.PSD_PERCENTUAL), Entidade.Percentual),
                new SqlParameter(TabelaBase.GetParametro(tbPedidoSincronizacaoDetalhe.PSD_DATA_ULTIMA_ATUALIZACAO), Entidade.DataUltimaAtualizacao),
                null
            };

            // A null, empty or whitespace-only message is written as a database NULL. For example,
            // "   " becomes NULL rather than blanks. Any other message is sent as is, without
            // trimming.
            object mensagem = DBNull.Value;
            if (Entidade.Mensagem != null && Entidade.Mensagem.Trim().Length > 0)
            {
                mensagem = Entidade.Mensagem;
            }
            parametros[6] = new SqlParameter(TabelaBase.GetParametro(tbPedidoSincronizacaoDetalhe.PSD_MENSAGEM), mensagem);

            return parametros;
        }

        /// <summary>
        /// Builds a fresh TO from one row, turning DBNull into defaults through the
        /// Metodos.DBNullAs helpers. Codigo stays a string while the other keys are ints. The unit
        /// number comes from this instance, not from the row. The store is not loaded here:
        /// LojaHandler holds a delegate to LojaNegocio.SelecionaToPorId, so the LojaTO can be
        /// fetched by id later.
        /// </summary>
        private PedidoSincronizacaoDetalheTO MontaTO(System.Data.DataRow linha)
        {
            PedidoSincronizacaoDetalheTO pedidoDetalheTO = new PedidoSincronizacaoDetalheTO();

            pedidoDetalheTO.Codigo = Metodos.DBNullAsString(linha[tbPedidoSincronizacaoDetalhe.PSD_SEQUENCIAL]);
            pedidoDetalheTO.CodigoDoPedido = Metodos.DBNullAsInt(linha[tbPedidoSincronizacaoDetalhe.PSC_SEQUENCIAL]);
            pedidoDetalheTO.CodiogoDaLoja = Metodos.DBNullAsInt(linha[tbPedidoSincronizacaoDetalhe.LOJ_CODIGO]);
            pedidoDetalheTO.NumeroTentativa = Metodos.DBNullAsInt(linha[tbPedidoSincronizacaoDetalhe.PSD_NUMERO_TENTATIVA]);
            pedidoDetalheTO.Percentual = Metodos.DBNullAsInt(linha[tbPedidoSincronizacaoDetalhe.PSD_PERCENTUAL]);
            pedidoDetalheTO.DataUltimaAtualizacao = Metodos.DBNullAsDateTime(linha[tbPedidoSincronizacaoDetalhe.PSD_DATA_ULTIMA_ATUALIZACAO]);
            pedidoDetalheTO.Mensagem = Metodos.DBNullAsString(linha[tbPedidoSincronizacaoDetalhe.PSD_MENSAGEM]);
            pedidoDetalheTO.NumeroUnidadeNegocio = NumeroUnidadeNegocio;
            pedidoDetalheTO.LojaHandler = new SelecionaTOPorIdHandler<LojaTO>(LojaNegocio.SelecionaToPorId);

            return pedidoDetalheTO;
        }

        /// <summary>
        /// Uses only the first row of the first table and assumes that table exists. With no rows
        /// the current Entidade is blanked instead of replaced. The data-updated event fires in
        /// both cases.
        /// </summary>
        public override void AtualizaDados(System.Data.DataSet dados)
        {
            if (dados.Tables[0].Rows.Count > 0)
            {
                var linha = dados.Tables[0].Rows[0];
                // The key is read from column PSD_SEQUENCIAL, the same column Chave names.
                Codigo = linha[tbPedidoSincronizacaoDetalhe.PSD_SEQUENCIAL].ToString();
                Entidade = MontaTO(linha);
            }
            else
            {
                LimpaCampos();
            }
            ChamaEventoDadoAtualizado();
        }

        /// <summary>
        /// Resets the record in place rather than creating a new one. DataUltimaAtualizacao goes to
        /// today's date, not to a minimum value, and the Loja reference is dropped.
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
            List<AbstractTO> lista = new List<AbstractTO>();
            // The "1 = 1" filter matches every row, so this returns the whole table as base-typed
            // TOs.
            var ds = base.ListaRegistros(Tabela, "1 = 1", false);

            if (ds.Tables.Count > 0)
            {
                foreach (System.Data.DataRow linha in ds.Tables[0].Rows)
                {
                    lista.Add(MontaTO(linha));
                }
            }
            return lista;
        }

        /// <summary>
        /// Seleciona uma lista de Detalhes de sincronização com pelo Id do pedido
        /// </summary>
        /// <param name="senquencialDoPedido">Id do pedido que deseja buscar a lista de Detalhes.</param>
        public IEnumerable<PedidoSincronizacaoDetalheTO> SelecionaTOsPeloIdDoPedido(int senquencialDoPedido)
        {
            List<PedidoSincronizacaoDetalheTO> listaPedidoSincronizacaoDetalheTO = new List<PedidoSincronizacaoDetalheTO>();
            // The column name and the integer id are formatted straight into the filter, for
            // example "PSC_SEQUENCIAL = 42". Because the id is an int, only digits reach the text.
            var filtro = "{0} = {1}";
            filtro = string.Format(filtro, tbPedidoSincronizacaoDetalhe.PSC_SEQUENCIAL, senquencialDoPedido);
            var ds = this.ListaRegistros(Tabela, filtro, false);

            // When nothing matches, or the DataSet has no table, the result is an empty list,
            // never null.
            if (ds != null && ds.Tables.Count > 0 && ds.Tables[0].Rows.Count > 0)
            {
                foreach (System.Data.DataRow linha in ds.Tables[0].Rows)
                {
                    listaPedidoSincronizacaoDetalheTO.Add(MontaTO(linha));
                }
            }

            return listaPedidoSincronizacaoDetalheTO;
        }

        /// <summary>
        /// Seleciona uma lista de Detalhes de sincronização com pelo Id do pedido na unidade de negocio informado.
        /// </summary>
        /// <param name="senquencialDoPedido">Id do pedido que deseja buscar a lista de Detalhes.</param>
        /// <param name="numeroDaUnidadeDeNegocio">Numero da unidade de negocio aonde o Id do pedido deve ser procurado.</param>
        public static IEnumerable<PedidoSincronizacaoDetalheTO> SelecionaTOsPeloIdDoPedido(int senquencialDoPedido, int numeroDaUnidadeDeNegocio)
        {
            // Opens a short-lived instance bound to the given unit and disposes it afterwards. The
            // result is already a filled List, so it stays usable after disposal.
            using (var negocio = new PedidoSincronizacaoDetalheNegocio(numeroDaUnidadeDeNegocio))
            {
                return negocio.SelecionaTOsPeloIdDoPedido(senquencialDoPedido);
            }
        }

        /// <summary>
        /// Atualiza o percentual do detalhe da Sincronização do pedido.
        /// </summary>
        /// <param name="pedidoSincronizacaoDetalheTO">Objeto PedidoSincronizacaoDetalheTO que deve ter o Percentual atualizado.</param>

        public void AtualizaPercentual(PedidoSincronizacaoDetalheTO pedidoSincronizacaoDetalheTO)
        {
            // Only PSD_PERCENTUAL is written. A null Codigo is sent as DBNull, and under the
            // default ANSI null handling "= NULL" matches no row, so nothing is updated.
            List<SqlParameter> parametros = new List<SqlParameter>
            {
                new SqlParameter("@PSD_PERCENTUAL", pedidoSincronizacaoDetalheTO.Percentual),
                new SqlParameter("@PSD_SEQUENCIAL", (object)pedidoSincronizacaoDetalheTO.Codigo ?? DBNull.Value)
            };
            this.ExecutaComando("UPDATE tbPedidoSincronizacaoDetalhe SET PSD_PERCENTUAL = @PSD_PERCENTUAL WHERE PSD_SEQUENCIAL = @PSD_SEQUENCIAL", parametros);

        }
        /// <summary>
        /// Atualiza o status para o detalhe da Sincronização do pedido.
        /// </summary>
        /// <param name="pedidoSincronizacaoDetalheTO">Objeto PedidoSincronizacaoDetalheTO que deve ter o Status atualizado.</param>
        public void AtualizaStatus(PedidoSincronizacaoDetalheTO pedidoSincronizacaoDetalheTO)
        {
            // A null message is sent as an empty string here, unlike ObtemParametros, which stores
            // a blank message as NULL. The two paths can therefore leave different values for "no
            // message".
            List<SqlParameter> parametros = new List<SqlParameter>
            {
                new SqlParameter("@PSD_MENSAGEM", pedidoSincronizacaoDetalheTO.Mensagem ?? string.Empty),
                new SqlParameter("@PSD_SEQUENCIAL", (object)pedidoSincronizacaoDetalheTO.Codigo ?? DBNull.Value)
            };
            this.ExecutaComando("UPDATE tbPedidoSincronizacaoDetalhe SET PSD_MENSAGEM = @PSD_MENSAGEM WHERE PSD_SEQUENCIAL = @PSD_SEQUENCIAL", parametros);
        }

        /// <summary>
        /// Same update as the overload above, taking the message and key directly instead of from a
        /// TO.
        /// </summary>
        public void AtualizaStatus(string mensagem, string codigo)
        {
            List<SqlParameter> parametros = new List<SqlParameter>
            {
                new SqlParameter("@PSD_MENSAGEM", mensagem ?? string.Empty),
                new SqlParameter("@PSD_SEQUENCIAL", (object)codigo ?? DBNull.Value)
            };
            this.ExecutaComando("UPDATE tbPedidoSincronizacaoDetalhe SET PSD_MENSAGEM = @PSD_MENSAGEM WHERE PSD_SEQUENCIAL = @PSD_SEQUENCIAL", parametros);
        }

        /// <summary>
        /// Always returns a TO, never null. With no match, or after a logged and swallowed
        /// exception, the caller gets an empty TO with default fields.
        /// </summary>
        public PedidoSincronizacaoDetalheTO SelecionaUltimoStatusPedidoDetalhesPorLojaMonitor(int CodigoLoja)
        {
            PedidoSincronizacaoDetalheTO pedidoSincronizacaoDetalheTO = new PedidoSincronizacaoDetalheTO();
            try
            {
                SqlParameter[] parametros = new SqlParameter[1];
                // The query keeps only parent rows with PSC_TIPO_SINCRONIZACAO equal to 2 and
                // detail rows that have an update date. It takes the most recently updated one for
                // the store.
                parametros[0] = new SqlParameter("@LOJ_CODIGO", CodigoLoja);
                // consulta os 1ª último pedido de sincronização, ordenado pela data que foi atualizado, utilizado pelo Monitor
                DataSet dados = Seleciona("SELECT TOP 1 PSD.* , PS.PSC_STATUS " +
                    " FROM tbPedidoSincronizacao (NOLOCK) PS" +
                    " INNER JOIN tbPedidoSincronizacaoDetalhe (NOLOCK) PSD" +
                    " on PS.PSC_SEQUENCIAL = PSD.PSC_SEQUENCIAL" +
                    " AND PSD.LOJ_CODIGO = @LOJ_CODIGO " +
                    " WHERE PS.PSC_TIPO_SINCRONIZACAO = 2" +
                    " AND PSD_DATA_ULTIMA_ATUALIZACAO IS NOT NULL" +
                    " ORDER BY PSD.PSD_DATA_ULTIMA_ATUALIZACAO DESC", parametros);

                // Tables[0] is indexed without checking the table count. An exception there would
                // end in the catch below.
                if (dados != null && dados.Tables != null && dados.Tables[0].Rows.Count > 0)
                {
                    pedidoSincronizacaoDetalheTO = MontaTO(dados.Tables[0].Rows[0]);
                    // PSC_STATUS is cast to the enum through Convert.ToInt32. If that throws, for
                    // example on DBNull, the TO already built by MontaTO is still returned, with
                    // StatusPedidoMonitor left at its default.
                    pedidoSincronizacaoDetalheTO.StatusPedidoMonitor = (StatusPedidoSincronizacaoEnum)Convert.ToInt32(dados.Tables[0].Rows[0][tbPedidoSincronizacao.PSC_STATUS]);
                }
            }
            catch (Exception ex)
            {
                LoggerApp.GeraLog(Componentes.Logger.CategoriaLogAplicacao.Erro, ex, GetType().ToString(), MethodBase.GetCurrentMethod().Name, InformacoesMGV.CodigoUsuarioCorrente);
            }
            return pedidoSincronizacaoDetalheTO;
        }

        /// <summary>
        /// Método para retornar a última consulta de pedidos sincronizados do monitor
        /// </summary>
        /// <param name="codigoLoja">Recebe o código da loja</param>
        /// <param name="numeroPedido">Recebe o número do pedido</param>
        public PedidoSincronizacaoDetalheTO ConsultaDetalhePorPedidoELoja(int codigoLoja, int numeroPedido)
        {
            PedidoSincronizacaoDetalheTO pedidoSincronizacaoDetalheTO = new PedidoSincronizacaoDetalheTO();
            try
            {
                SqlParameter[] parametros = new SqlParameter[2];
                parametros[0] = new SqlParameter("@LOJ_CODIGO", codigoLoja);
                parametros[1] = new SqlParameter("@PSC_SEQUENCIAL", numeroPedido);

                // numeroPedido is matched against the parent PSC_SEQUENCIAL. There is no ORDER BY,
                // so when the store has several detail rows for that order, TOP 1 returns
                // whichever row SQL Server yields first.
                DataSet dados = Seleciona("SELECT TOP 1 PSD.* , PS.PSC_STATUS " +
                    " FROM tbPedidoSincronizacao (NOLOCK) PS" +
                    " INNER JOIN tbPedidoSincronizacaoDetalhe (NOLOCK) PSD" +
                    " on PS.PSC_SEQUENCIAL = PSD.PSC_SEQUENCIAL" +
                    " AND PSD.LOJ_CODIGO = @LOJ_CODIGO " +
                    " WHERE PS.PSC_SEQUENCIAL = @PSC_SEQUENCIAL ", parametros);
                    
                if (dados != null && dados.Tables != null && dados.Tables[0].Rows.Count > 0)
                {
                    pedidoSincronizacaoDetalheTO = MontaTO(dados.Tables[0].Rows[0]);
                    pedidoSincronizacaoDetalheTO.StatusPedidoMonitor = (StatusPedidoSincronizacaoEnum)Convert.ToInt32(dados.Tables[0].Rows[0][tbPedidoSincronizacao.PSC_STATUS]);
                }
            }
            catch (Exception ex)
            {
                LoggerApp.GeraLog(Componentes.Logger.CategoriaLogAplicacao.Erro, ex, GetType().ToString(), MethodBase.GetCurrentMethod().Name, InformacoesMGV.CodigoUsuarioCorrente);
            }
            return pedidoSincronizacaoDetalheTO;
        }

        /// <summary>
        /// Returns true unless the latest detail row for the store proves success. For example:
        /// Percentual 100 with an empty message gives false; 100 with any message gives true; 80
        /// gives true. No row, or an exception, also gives true.
        /// </summary>
        internal bool HouveFalhaNaUltimaSincronizacao(int CodigoLoja)
        {
            bool falhaNaSinc = true;
            try
            {
                SqlParameter[] parametros = new SqlParameter[1];
                parametros[0] = new SqlParameter("@LOJ_CODIGO", CodigoLoja);
                                                
                // Unlike the monitor query, this one has no type filter and does not exclude rows
                // with a NULL update date; it only requires that the parent has
                // PSC_DATA_PROCESSAMENTO set. In SQL Server a descending sort puts NULL dates
                // last, so dated rows win.
                DataSet dados =
                  Seleciona
                  (
                        " SELECT TOP 1 PSD.* " +
                        " FROM tbPedidoSincronizacao PS (NOLOCK) " +
                        " INNER JOIN tbPedidoSincronizacaoDetalhe (NOLOCK) PSD " +
                        " ON PS.PSC_SEQUENCIAL = PSD.PSC_SEQUENCIAL" +
                        " WHERE PS.PSC_DATA_PROCESSAMENTO IS NOT NULL "
                        + " AND PSD.LOJ_CODIGO = @LOJ_CODIGO " +
                        " ORDER BY PSD.PSD_DATA_ULTIMA_ATUALIZACAO DESC"
                        , parametros
                    );

                if (dados != null && dados.Tables != null && dados.Tables[0].Rows.Count > 0)
                {
                    var pedidoSincronizacaoDetalhe = MontaTO(dados.Tables[0].Rows[0]);
                    // The negated OR is the same as "Percentual >= 100 and Mensagem is null or
                    // empty". Only that combination clears the failure flag.
                    if (!(pedidoSincronizacaoDetalhe.Percentual < 100 || !string.IsNullOrEmpty(pedidoSincronizacaoDetalhe.Mensagem)))
                    {
                        falhaNaSinc = false;
                    }
                }
            }
            catch (Exception ex)
            {

                LoggerApp.GeraLog(Componentes.Logger.CategoriaLogAplicacao.Erro, ex, GetType().ToString(), MethodBase.GetCurrentMethod().Name, InformacoesMGV.CodigoUsuarioCorrente);
            }
            return falhaNaSinc;
        }
    }
}
