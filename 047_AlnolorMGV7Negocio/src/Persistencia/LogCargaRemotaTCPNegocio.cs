/*
 * Reads and writes rows of tbLogCargaRemotaTCP for one business unit, mapping each row to a
 * LogCargaRemotaTCPTO in MontaTO and back to SQL parameters or new DataTable rows. Inserts go
 * through the base single-row insert, or, when SalvarEmLote is set, are queued in
 * TabelaRegistrosEmLote and later written in one SqlBulkCopy inside a transaction by SalvaEmLote,
 * so Insere calls must come before SalvaEmLote. Entidade holds the current record; the mapping,
 * clearing and several query methods replace it. Further methods purge rows older than seven days,
 * count or fetch error entries for a communication handle, list entries by date range and read the
 * scale of the newest entry of type 1 or 2. Several of these methods log exceptions and store the
 * message in MensagemErroCadastro instead of throwing.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using Alnolor.MGV7.Comuns;
using static Alnolor.MGV7.Comuns.BD_SQL.Tabela;
using Alnolor.MGV7.Comuns.Enums;
using Alnolor.MGV7.Comuns.InterfaceNegocio;
using Alnolor.MGV7.Comuns.TOs;
using Alnolor.MGV7.Comuns.Utils;
using TCLHEXA = Alnolor.Componentes;
using System.Linq;

namespace Alnolor.MGV7.Negocio.Persistencia
{
    public class LogCargaRemotaTCPNegocio : AbstractNegocio, ILogCargaRemotaTCPNegocio
    {
        
        #region Atributos e Properties

        /// <summary>
        /// Current record: replaced by AtualizaDados, PreencheEntidade, LimpaCampos and
        /// ObtemUltimoLogErro, and read by ObtemParametros and ArmazenaNoDataTableEmLote when
        /// writing.
        /// </summary>
        public LogCargaRemotaTCPTO Entidade { get; private set; }

        private BalancaNegocio balancaNegocioCached;
        /// <summary>
        /// Created on first access with this instance's unit number and linked to this instance,
        /// then reused for the instance's lifetime.
        /// </summary>
        private BalancaNegocio BalancaNegocioCached
        {
            get
            {
                if (balancaNegocioCached == null)
                {
                    balancaNegocioCached = new BalancaNegocio(NumeroUnidadeNegocio);
                    balancaNegocioCached.Link(this);
                }
                return balancaNegocioCached;
            }
        }
        #endregion

        /// <summary>
        /// Typed view of the base SQLObj; the setter stores into the base, so both see the same
        /// table description.
        /// </summary>
        private new tbLogCargaRemotaTCP SQLObj
        {
            get { return (tbLogCargaRemotaTCP)base.SQLObj; }
            set { base.SQLObj = value; }
        }

        #region Construtor

        public LogCargaRemotaTCPNegocio()
        {
            ConstroiClasse();
        }

        public LogCargaRemotaTCPNegocio(int unidadeNegocio)
            : base(unidadeNegocio)
        {
            ConstroiClasse();
        }

        /// <summary>
        /// Shared by both constructors: Tabela, Chave (identity column) and Ordem (ID column) come
        /// from the table description and must be set before any query or insert runs.
        /// </summary>
        private void ConstroiClasse()
        {
            Entidade = new LogCargaRemotaTCPTO();
            SQLObj = new tbLogCargaRemotaTCP();
            Tabela = SQLObj.Nome;
            Chave = SQLObj.Identity;
            Ordem = SQLObj.ID;
        }

        #endregion

        #region Métodos Privados

        /// <summary>
        /// One parameter per column from Entidade; the description sent is DescricaoTO, the same
        /// value the batch path writes, and a null department becomes DBNull.
        /// </summary>
        protected override SqlParameter[] ObtemParametros()
        {
            var parameters = new SqlParameter[]
            {
                 new SqlParameter(TCLHEXA.TabelaBase.GetParametro(SQLObj.ID), Entidade.Codigo),
                 new SqlParameter(TCLHEXA.TabelaBase.GetParametro(SQLObj.Balanca), Entidade.Balanca),
                 new SqlParameter(TCLHEXA.TabelaBase.GetParametro(SQLObj.HandleComunicacao), Entidade.HandleComunicacao),
                 new SqlParameter(TCLHEXA.TabelaBase.GetParametro(SQLObj.Descricao), Entidade.DescricaoTO),
                 new SqlParameter(TCLHEXA.TabelaBase.GetParametro(SQLObj.Data), Entidade.Data),
                 new SqlParameter(TCLHEXA.TabelaBase.GetParametro(SQLObj.Tipo), Entidade.Tipo),
                 new SqlParameter(TCLHEXA.TabelaBase.GetParametro(SQLObj.Depto), TCLHEXA.Metodos.NullAsDBNull(Entidade.CodigoDepto))
            };

            return parameters;
        }

        /// <summary>
        /// Same loading as AtualizaDados for a given row, but raises no event.
        /// </summary>
        public void PreencheEntidade(DataRow drAtual)
        {
            Codigo = drAtual[SQLObj.ID].ToString();
            Entidade = MontaTO(drAtual);
        }


        #endregion

        #region InterfaceNegocio Members

        /// <summary>
        /// Only the first row of the first table is used; on an empty table LimpaCampos raises the
        /// empty-record event, and the data-updated event is raised afterwards in both cases.
        /// </summary>
        public override void AtualizaDados(DataSet dados)
        {
            if (dados.Tables[0].Rows.Count > 0)
            {
                DataRow drAtual = dados.Tables[0].Rows[0];
                Codigo = drAtual[SQLObj.ID].ToString();
                Entidade = MontaTO(drAtual);
            }
            else
            {
                LimpaCampos();
            }

            ChamaEventoDadoAtualizado();
        }

        /// <summary>
        /// Builds a new TO without touching Entidade; DBNull columns go through the helper
        /// conversions, Tipo falls back to 0 before the enum cast, and a DBNull department stays
        /// null.
        /// </summary>
        private LogCargaRemotaTCPTO MontaTO(DataRow drAtual)
        {
            var tb = new LogCargaRemotaTCPTO();
            tb.Codigo = drAtual[SQLObj.ID].ToString();
            tb.Balanca = TCLHEXA.Metodos.DBNullAsString(drAtual[SQLObj.Balanca]);
            tb.HandleComunicacao = TCLHEXA.Metodos.DBNullAsInt(drAtual[SQLObj.HandleComunicacao]);
            tb.Descricao = TCLHEXA.Metodos.DBNullAsString(drAtual[SQLObj.Descricao]);
            tb.Data = TCLHEXA.Metodos.DBNullAsDateTime(drAtual[SQLObj.Data]);
            tb.Tipo = (TipoInformacaoCargaRemotaTCP)TCLHEXA.Metodos.DBNullAsInt(drAtual[SQLObj.Tipo], 0);
            tb.CodigoDepto = (int?)TCLHEXA.Metodos.DBNullAsNull(drAtual[SQLObj.Depto]);
            return tb;
        }

        /// <summary>
        /// A fresh TO is created and every field is then set explicitly, with Data at
        /// DateTime.MinValue and Tipo at Nulo, before the empty-record event fires.
        /// </summary>
        public override void LimpaCampos()
        {
            Entidade = new LogCargaRemotaTCPTO();
            Codigo = string.Empty;
            Entidade.Balanca = string.Empty;
            Entidade.HandleComunicacao = 0;
            Entidade.Descricao = string.Empty;
            Entidade.Data = DateTime.MinValue;
            Entidade.Tipo = TipoInformacaoCargaRemotaTCP.Nulo;
            Entidade.CodigoDepto = null;
            ChamaEventoCadastroVazio();
        }

        /// <summary>
        /// Returns an empty list when the query yields no table.
        /// </summary>
        public override List<AbstractTO> SelecionaTOs()
        {
            List<AbstractTO> lista = new List<AbstractTO>();
            DataSet ds = Seleciona(SQLObj.QuerySelecionaTodos);
            if (ds.Tables.Count > 0)
            {
                foreach (DataRow dr in ds.Tables[0].Rows)
                {
                    lista.Add(MontaTO(dr));
                }
            }

            return lista;
        }

        public int QuantidadeRegistros(int handle)
        {
            // Counts only type 1 rows for the handle; the handle is an int, so interpolating it
            // cannot inject text. Filtro is not reset after the count.
            Filtro = $"{SQLObj.HandleComunicacao} = {handle} AND {SQLObj.Tipo} = {1}";

            return base.QuantidadeRegistros();
        }

        protected override void ArmazenaNoDataTableEmLote()
        {
            if (this.TabelaRegistrosEmLote == null)
            {
                // Loaded only on the first queued insert, with the identity column equal to 0 as
                // the condition, to obtain a DataTable with the table's columns; later calls reuse
                // it, so three queued inserts give three rows.
                DataSet ds = this.ListaRegistros("*", this.Tabela, this.Chave + "=0", this.Chave, this.Transaction, false);

                if (ds != null && ds.Tables != null && ds.Tables.Count == 1)
                {
                    this.TabelaRegistrosEmLote = ds.Tables[0];
                }
            }

            // If the column layout could not be loaded, the entity is not queued and nothing
            // signals it.
            if (this.TabelaRegistrosEmLote != null)
            {
                // The ID column is left unset; with SqlBulkCopyOptions.Default the server assigns
                // identity values.
                DataRow drNovo = this.TabelaRegistrosEmLote.NewRow();
                drNovo[SQLObj.Balanca] = Entidade.Balanca;
                drNovo[SQLObj.HandleComunicacao] = Entidade.HandleComunicacao;
                drNovo[SQLObj.Descricao] = Entidade.DescricaoTO;
                drNovo[SQLObj.Data] = Entidade.Data;
                drNovo[SQLObj.Tipo] = (int)Entidade.Tipo;
                drNovo[SQLObj.Depto] = TCLHEXA.Metodos.NullAsDBNull(Entidade.CodigoDepto);
                this.TabelaRegistrosEmLote.Rows.Add(drNovo);
            }
        }

        /// <summary>
        /// With SalvarEmLote set, nothing reaches the database until SalvaEmLote runs.
        /// </summary>
        internal override void Insere()
        {
            if (SalvarEmLote)
            {
                ArmazenaNoDataTableEmLote();
            }
            else
            {
                base.Insere();
            }
        }

        /// <summary>
        /// This returns the number of rows queued, or zero when the bulk copy fails and is rolled
        /// back; MensagemErroCadastro then holds the error.
        /// </summary>
        public override int SalvaEmLote()
        {
            int quantidadeInserida = 0;

            // With no queued rows the method returns 0 without opening a connection.
            if (this.TabelaRegistrosEmLote != null && this.TabelaRegistrosEmLote.Rows.Count > 0)
            {
                quantidadeInserida = this.TabelaRegistrosEmLote.Rows.Count;

                TransactionFacade transaction = TransactionFacade.ObtemInstancia(this);
                try
                {
                    base.AbreConexao();
                    // The transaction must be started before the SqlBulkCopy is built, because the
                    // copy is enlisted in this.Transaction; a failure can then be rolled back as a
                    // whole.
                    transaction.BeginTransaction();
                    using (SqlBulkCopy bulkCopy = new SqlBulkCopy(this.Conexao, SqlBulkCopyOptions.Default, this.Transaction))
                    {
                        // Uses the shared command timeout instead of the SqlBulkCopy default,
                        // since large batches can take longer.
                        bulkCopy.BulkCopyTimeout = AbstractNegocio.TIME_OUT_CMD_SQL;
                        bulkCopy.DestinationTableName = this.Tabela;
                        bulkCopy.WriteToServer(this.TabelaRegistrosEmLote);
                        bulkCopy.Close();
                    }
                    transaction.CommitTransaction();
                }
                catch (Exception ex)
                {
                    transaction.RollBackTransaction();
                    quantidadeInserida = 0;

                    LoggerApp.GeraLog(TCLHEXA.Logger.CategoriaLogAplicacao.CadastroNegocio, ex, this.GetType().ToString(), System.Reflection.MethodBase.GetCurrentMethod().Name, InformacoesMGV.CodigoUsuarioCorrente, null);
                    this.MensagemErroCadastro = ex.Message;
                }
                finally
                {
                    // Runs on success and failure, so the connection opened above is always
                    // closed.
                    base.FinalizaConexao();
                }
            }

            return quantidadeInserida;
        }
        #endregion

        #region Métodos Específicos

        /// <summary>
        /// getdate()-7 subtracts seven days from the server's current date and time, so a run at
        /// 10:00 removes rows older than 10:00 seven days earlier. Failures are logged and stored,
        /// not thrown.
        /// </summary>
        public void FazExclusaoInicial()
        {
            try
            {
                base.AbreConexao();

                string comando = "DELETE tbLogCargaRemotaTCP WHERE LCR_DATA < getdate()-7";
                this.Executa(comando, null, true);
            }
            catch (Exception ex)
            {
                LoggerApp.GeraLog(TCLHEXA.Logger.CategoriaLogAplicacao.CadastroNegocio, ex, this.GetType().ToString(), System.Reflection.MethodBase.GetCurrentMethod().Name, InformacoesMGV.CodigoUsuarioCorrente, null);
                this.MensagemErroCadastro = ex.Message;
            }
            finally
            {
                base.FinalizaConexao();
            }

        }

        /// <summary>
        /// Returns the ID of the newest entry of type 3, 5 or 6 for the handle, or -1 when there is
        /// none or the query fails; on a hit Entidade is replaced with that row.
        /// </summary>
        public int ObtemUltimoLogErro(int handle)
        {
            int resultado = -1;

            try
            {
                var tipoLogs = new List<int>();
                tipoLogs.Add(3);
                tipoLogs.Add(5);
                tipoLogs.Add(6);

                string strListaTipoLogs = string.Join(",", tipoLogs);
                // The type list is fixed integers joined into the IN clause, while the handle is
                // bound as a parameter; nolock lets uncommitted rows be read.
                string sql = $"SELECT TOP 1 * FROM {SQLObj.Nome} with (nolock) WHERE {SQLObj.Tipo} IN ({strListaTipoLogs}) AND {SQLObj.HandleComunicacao} = @{SQLObj.HandleComunicacao} ORDER BY {SQLObj.Data} DESC";
                var parameter = new SqlParameter(SQLObj.HandleComunicacao, handle);

                var dsLog = Seleciona(sql, new SqlParameter[] { parameter });

                if (dsLog.Tables[0].Rows.Count > 0)
                {
                    Entidade = MontaTO(dsLog.Tables[0].Rows[0]);
                    resultado = Convert.ToInt32(Entidade.Codigo);
                }
            }
            catch (Exception ex)
            {
                LoggerApp.GeraLog(TCLHEXA.Logger.CategoriaLogAplicacao.CadastroNegocio, ex, this.GetType().ToString(), System.Reflection.MethodBase.GetCurrentMethod().Name, InformacoesMGV.CodigoUsuarioCorrente, null);
                this.MensagemErroCadastro = ex.Message;
            }

            return resultado;

        }

        /// <summary>
        /// Counts entries of the same types 3, 5 and 6 for the handle; 0 when none exist or the
        /// query fails.
        /// </summary>
        public int QuantidadeDeLogErro(int handle)
        {
            int resultado = 0;

            try
            {
                var tipoLogs = new List<int>();
                tipoLogs.Add(3);
                tipoLogs.Add(5);
                tipoLogs.Add(6);

                string strListaTipoLogs = string.Join(",", tipoLogs);
                string sql = $"SELECT COUNT(*) AS QTDREG FROM {SQLObj.Nome} with (nolock) WHERE {SQLObj.Tipo} IN ({strListaTipoLogs}) AND {SQLObj.HandleComunicacao} = @{SQLObj.HandleComunicacao} ";
                var parameter = new SqlParameter(SQLObj.HandleComunicacao, handle);

                var dtQtdLog = Seleciona(sql, new SqlParameter[] { parameter });

                if (dtQtdLog.Tables[0].Rows.Count > 0)
                {
                    resultado = Convert.ToInt32(dtQtdLog.Tables[0].Rows[0][0]);
                }
            }
            catch (Exception ex)
            {
                LoggerApp.GeraLog(TCLHEXA.Logger.CategoriaLogAplicacao.CadastroNegocio, ex, this.GetType().ToString(), System.Reflection.MethodBase.GetCurrentMethod().Name, InformacoesMGV.CodigoUsuarioCorrente, null);
                this.MensagemErroCadastro = ex.Message;
            }

            return resultado;
        }

        /// <summary>
        /// datediff(d,0,LCR_DATA) cast to datetime drops the time of day, so an entry at 15:30 on
        /// dataFim compares as midnight of that day and is included. Returns null when no table
        /// comes back; exceptions are not caught here.
        /// </summary>
        public DataTable ConsultaLogs(int qtdeMaxima, DateTime dataInicio, DateTime dataFim)
        {
            string sql = "set dateformat dmy; select top {0} * from  tbLogCargaRemotaTCP with (nolock) where " +
               "(LCR_TIPO not in (1,2,4)) " + //1=INFO,2=INFORMAÇÃO DE STATUS,4=INFO. COMUNICAÇÃO SERVIDOR
               " and CAST(datediff(d,0,LCR_DATA) as datetime) between @inicio and @fim " +
                " ORDER BY LCR_DATA DESC ";

            SqlParameter[] parametros = new SqlParameter[2];
            parametros[0] = Funcoes.CriaParametro("@inicio", dataInicio.Date);
            parametros[1] = Funcoes.CriaParametro("@fim", dataFim.Date);

            // qtdeMaxima is an int, so formatting it into TOP {0} inserts only a number.
            sql = string.Format(sql, qtdeMaxima);
            var ds = Seleciona(sql, parametros);
            if (ds.Tables.Count > 0)
            {
                return ds.Tables[0];
            }

            return null;

        }

        /// <summary>
        /// Newest entry by ID among types 1 and 2; the scale column is text, so 0 is returned when
        /// there is no row or the value is not an integer.
        /// </summary>
        public int ConsultaBalancaDoUltimoLog() {
            string sql = @"select top 1 LCR_BALANCA from tbLogCargaRemotaTCP where (LCR_TIPO between 1 and 2) order by lcr_id desc";
            using (DataSet ds = this.Seleciona(sql)) {
                if (ds.Tables.Count > 0 && ds.Tables[0].Rows.Count > 0 && TCLHEXA.Metodos.IsInteger(ds.Tables[0].Rows[0][0].ToString())) {
                    return Convert.ToInt32(ds.Tables[0].Rows[0][0]);
                }

                return 0;
            }

        }

        #endregion
    }
}
