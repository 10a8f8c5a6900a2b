/*
 * Keeps the TCP remote-load log rows in tbLogCargaRemotaTCP. Each row is held in Entidade, a
 * LogCargaRemotaTCPTO. The constructors call ConstroiClasse, which sets the table, key and order
 * that the inherited query methods work on. Rows can be saved one at a time through the base
 * Insere. When SalvarEmLote is set, Insere instead buffers them in TabelaRegistrosEmLote, and
 * SalvaEmLote writes the buffer with a single bulk copy. The remaining methods count, fetch, purge
 * and list log rows, either by communication handle or across the whole table. Entidade is shared
 * state: AtualizaDados, PreencheEntidade, LimpaCampos and ObtemUltimoLogErro all replace it.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Reflection;
using Alnolor.Componentes;
using Alnolor.Componentes.Logger;
using Alnolor.MGV6.Comuns;
using static Alnolor.MGV6.Comuns.BD_SQL.Tabela;
using Alnolor.MGV6.Comuns.Enums;
using Alnolor.MGV6.Comuns.TOs;
using Alnolor.MGV6.Comuns.Utils;

namespace Alnolor.MGV6.Negocio.Persistencia
{
    /// <summary>
    /// Classe de negocio dos objetos que referenciam as tabelas com informações de Dados   
    /// </summary>
    public class LogCargaRemotaTCPNegocio : AbstractNegocio
    {
        /// <summary>
        /// Holds the row currently loaded or about to be saved. It is only replaced from inside
        /// this class.
        /// </summary>
        public LogCargaRemotaTCPTO Entidade
        {
            get;
            private set;
        }


        /// <summary>
        /// Creates a BalancaNegocio for the same business unit on first read, links it to this
        /// instance through Link, and returns that same object on every later read.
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
        private BalancaNegocio balancaNegocioCached = null;


        #region Construtores

        public LogCargaRemotaTCPNegocio() : base()
        {
            ConstroiClasse();
        }

        public LogCargaRemotaTCPNegocio(int unidadeNegocio) : base(unidadeNegocio)
        {
            ConstroiClasse();

        }

        /// <summary>
        /// Both constructors run this. It gives a fresh empty Entidade, takes the table name and
        /// identity key from tbLogCargaRemotaTCP, and orders listings by LCR_ID.
        /// </summary>
        private void ConstroiClasse()
        {
            //Cria o Objeto de Domínio
            Entidade = new LogCargaRemotaTCPTO();

            //Cria a classe de table SQL baseando-se na propriedade Tabela
            SQLObj = new tbLogCargaRemotaTCP();
            Tabela = SQLObj.Nome;
            Chave = SQLObj.Identity;
            Ordem = "LCR_ID";
        }

        #endregion

        #region Métodos Abstratos


        /// <summary>
        /// Builds the seven column parameters from Entidade, with the names formatted by
        /// TabelaBase.GetParametro. The description is taken from DescricaoTO, not Descricao. A
        /// null CodigoDepto is sent as DBNull.
        /// </summary>
        protected override SqlParameter[] ObtemParametros()
        {

            SqlParameter[] param = new SqlParameter[7];
            param[0] = new SqlParameter(TabelaBase.GetParametro("LCR_ID"),Entidade.Codigo);
            param[1] = new SqlParameter(TabelaBase.GetParametro("LCR_BALANCA"), Entidade.Balanca);
            param[2] = new SqlParameter(TabelaBase.GetParametro("LCR_COMUNICAO_HANDLE"), Entidade.HandleComunicacao);
            param[3] = new SqlParameter(TabelaBase.GetParametro("LCR_DESCRICAO"), Entidade.DescricaoTO);
            param[4] = new SqlParameter(TabelaBase.GetParametro("LCR_DATA"), Entidade.Data);
            param[5] = new SqlParameter(TabelaBase.GetParametro("LCR_TIPO"), Entidade.Tipo);
            param[6] = new SqlParameter(TabelaBase.GetParametro("LCR_DEPTO"), Metodos.NullAsDBNull(Entidade.CodigoDepto));
            return param;
        }

        /// <summary>
        /// Loads the row into Codigo and Entidade like AtualizaDados does, but raises no events.
        /// </summary>
        public void PreencheEntidade(DataRow drAtual)
        {
            Codigo = drAtual["LCR_ID"].ToString();
            Entidade = MontaTO(drAtual);
        }

        /// <summary>
        /// Reads only the first row of the first table and ignores any other rows. With no rows,
        /// the fields are cleared, which raises the empty-record event. The data-updated event is
        /// raised in both cases, after the fields are set.
        /// </summary>
        public override void AtualizaDados(DataSet dados)
        {
            if (dados.Tables[0].Rows.Count > 0)
            {
                var drAtual = dados.Tables[0].Rows[0];
                //Armazena o Codigo na classe Pai
                Codigo = drAtual["LCR_ID"].ToString();

                //Monta o Dominio
                Entidade = MontaTO(drAtual);
            }
            else
            {
                //Limpa os campos caso nao tenha encontrado nenhum resultado
                LimpaCampos();
            }
            //Dispara o Evento de Atualização de dados (Notifica a classe de View)
            ChamaEventoDadoAtualizado();
        }

        /// <summary>
        /// Nulls become defaults: an empty string for Balanca and Descricao, and zero for Tipo.
        /// HandleComunicacao and Data go through the DBNullAs helpers. CodigoDepto stays null.
        /// </summary>
        private LogCargaRemotaTCPTO MontaTO(DataRow drAtual)
        {
            LogCargaRemotaTCPTO resultado = new LogCargaRemotaTCPTO();

            //Converte os dados do banco com seus tipos e Propriedades do Dominio
            //(Convertendo dados NULL para vazio)
            resultado.Codigo = drAtual["LCR_ID"].ToString();
            resultado.Balanca = Metodos.DBNullAsString(drAtual["LCR_BALANCA"]);
            resultado.HandleComunicacao = Metodos.DBNullAsInt(drAtual["LCR_COMUNICAO_HANDLE"]);
            resultado.Descricao = Metodos.DBNullAsString(drAtual["LCR_DESCRICAO"]);
            resultado.Data = Metodos.DBNullAsDateTime(drAtual["LCR_DATA"]);
            resultado.Tipo = (TipoInformacaoCargaRemotaTCP)Metodos.DBNullAsInt(drAtual["LCR_TIPO"], 0);
            resultado.CodigoDepto = Metodos.DBNullAsNull(drAtual["LCR_DEPTO"]);           

            return resultado;
        }

        /// <summary>
        /// Resets every field to its empty value, with Data set to DateTime.MinValue and
        /// CodigoDepto to null, then raises the empty-record event.
        /// </summary>
        public override void LimpaCampos()
        {
            Entidade = new LogCargaRemotaTCPTO();
            Codigo = string.Empty;
            Entidade.Balanca = string.Empty;
            Entidade.HandleComunicacao = 0;
            Entidade.Descricao = string.Empty;
            Entidade.Data = DateTime.MinValue;
            Entidade.Tipo = 0;
            Entidade.CodigoDepto = null;
            ChamaEventoCadastroVazio();
        }

        /// <summary>
        /// Maps every row of the first table. It returns an empty list when the query gives no
        /// table.
        /// </summary>
        public override List<AbstractTO> SelecionaTOs()
        {
            List<AbstractTO> res = new List<AbstractTO>();
            DataSet dsSelecao = Seleciona(SQLObj.QuerySelecionaTodos);
            if (dsSelecao.Tables.Count > 0)
            {
                foreach (DataRow drAtual in dsSelecao.Tables[0].Rows)
                {
                    res.Add(MontaTO(drAtual));
                }
            }
            return res;
        }

        /// <summary>
        /// Counts the rows for one handle whose LCR_TIPO is 1. For example, handle 42 gives the
        /// filter "LCR_COMUNICAO_HANDLE = 42 AND LCR_TIPO = 1". This method does not reset Filtro
        /// afterwards.
        /// </summary>
        public int QuantidadeRegistros(int handle)
        {
            Filtro = string.Format("{0} = {1} AND {2} = {3}", "LCR_COMUNICAO_HANDLE", handle, "LCR_TIPO", 1);
            return base.QuantidadeRegistros((SqlTransaction)null);
        }

        #endregion
        #region methods

        /// <summary>
        /// On the first call, the table is read with the condition Chave = 0 only to get a
        /// DataTable with the table's columns, and later calls reuse it. If that read does not
        /// return exactly one table, the entity is not buffered. LCR_ID is left unset in the new
        /// row.
        /// </summary>
        protected override void ArmazenaNoDataTableEmLote()
        {            
            if (TabelaRegistrosEmLote == null)
            {
                DataSet dados = ListaRegistros("*", Tabela, Chave + "=0", Chave, Transaction, false);
                
                if (dados != null && dados.Tables != null && dados.Tables.Count == 1)
                    TabelaRegistrosEmLote = dados.Tables[0];
            }
            if (TabelaRegistrosEmLote != null)
            {
                var newRow = this.TabelaRegistrosEmLote.NewRow();
                newRow["LCR_BALANCA"] = Entidade.Balanca;
                newRow["LCR_COMUNICAO_HANDLE"] = Entidade.HandleComunicacao;
                newRow["LCR_DESCRICAO"] = Entidade.DescricaoTO;
                newRow["LCR_DATA"] = Entidade.Data;
                newRow["LCR_TIPO"] = (int)Entidade.Tipo;
                newRow["LCR_DEPTO"] = Metodos.NullAsDBNull(Entidade.CodigoDepto);                  
                this.TabelaRegistrosEmLote.Rows.Add(newRow);
            }
        }

        /// <summary>
        /// With SalvarEmLote set, the row only goes into the in-memory buffer and reaches the
        /// database when SalvaEmLote runs.
        /// </summary>
        internal override void Insere()
        {
            if (SalvarEmLote)
                ArmazenaNoDataTableEmLote();
            else
                base.Insere();
        }


        /// <summary>
        /// Writes all buffered rows inside one transaction and returns how many were sent. For
        /// example, 120 buffered rows return 120 after a commit. On any error the whole batch is
        /// rolled back, 0 is returned, and the error is logged and kept in MensagemErroCadastro
        /// instead of being thrown. The buffer is not cleared here, and the connection is closed in
        /// every case.
        /// </summary>
        public override int SalvaEmLote()
        {
            int qtdeInseridos = 0;
            if (this.TabelaRegistrosEmLote != null && this.TabelaRegistrosEmLote.Rows.Count > 0)
            {
                // The count is taken before the copy and reset to zero when the copy fails
                // and is rolled back.
                qtdeInseridos = TabelaRegistrosEmLote.Rows.Count;
                TransactionFacade gerenciadorTransacao = TransactionFacade.ObtemInstancia(this);
                try
                {
                    this.AbreConexao();
                    gerenciadorTransacao.BeginTransaction();
                    using (SqlBulkCopy bulkCopy = new SqlBulkCopy(Conexao, SqlBulkCopyOptions.Default,
                        Transaction))
                    {
                        bulkCopy.BulkCopyTimeout = TIME_OUT_CMD_SQL;
                        bulkCopy.DestinationTableName = this.Tabela;
                        bulkCopy.WriteToServer(this.TabelaRegistrosEmLote);
                        bulkCopy.Close();
                    }
                    gerenciadorTransacao.CommitTransaction();
                }
                catch (Exception e)
                {
                    gerenciadorTransacao.RollBackTransaction();
                    qtdeInseridos = 0;
                    LoggerApp.GeraLog(CategoriaLogAplicacao.Erro, e, this.GetType().ToString(), MethodBase.GetCurrentMethod().Name, InformacoesMGV.CodigoUsuarioCorrente);
                    this.MensagemErroCadastro = e.Message;
                }
                finally
                {
                    FinalizaConexao();
                }
            }
            return qtdeInseridos;
        }

        /// <summary>
        /// Removes the rows whose LCR_DATA is more than seven days older than the server's current
        /// time. Errors are logged and stored in MensagemErroCadastro, not thrown.
        /// </summary>
        public void FazExclusaoInicial()
        {
            try
            {
                this.AbreConexao();
                Executa("DELETE tbLogCargaRemotaTCP WHERE LCR_DATA < getdate()-7", null, true);
            }
            catch (Exception e)
            {
                LoggerApp.GeraLog(CategoriaLogAplicacao.Erro, e, this.GetType().ToString(), MethodBase.GetCurrentMethod().Name, InformacoesMGV.CodigoUsuarioCorrente);
                this.MensagemErroCadastro = e.Message;
            }
            finally
            {
                FinalizaConexao();
            }
        }
        /// <summary>
        /// Finds the newest row by LCR_DATA for the handle among LCR_TIPO 3, 5 and 6, and returns
        /// its id. It returns -1 when there is no such row or on error. As a side effect, Entidade
        /// is replaced with the row found.
        /// </summary>
        public int ObtemUltimoLogErro(int handle)
        {
            int idUltimoLogErro = -1;
            try
            {
                List<int> tipos = new List<int> { 3, 5, 6 };
                string tiposParaConsulta = string.Join(",", tipos);

                string query = $"SELECT TOP 1 * FROM tbLogCargaRemotaTCP with (nolock) WHERE LCR_TIPO IN ({tiposParaConsulta}) AND LCR_COMUNICAO_HANDLE = @LCR_COMUNICAO_HANDLE ORDER BY LCR_DATA DESC";
                SqlParameter param = new SqlParameter("LCR_COMUNICAO_HANDLE", handle);

                var resultado = Seleciona(query, new SqlParameter[] { param });

                if (resultado.Tables[0].Rows.Count > 0)
                {
                    Entidade = MontaTO(resultado.Tables[0].Rows[0]);
                    idUltimoLogErro = Convert.ToInt32(Entidade.Codigo);
                }
            }
            catch (Exception e)
            {
                LoggerApp.GeraLog(CategoriaLogAplicacao.Erro, e, this.GetType().ToString(), MethodBase.GetCurrentMethod().Name, InformacoesMGV.CodigoUsuarioCorrente);
                this.MensagemErroCadastro = e.Message;
            }

            return idUltimoLogErro;
        }

        /// <summary>
        /// Counts the rows for the handle among the same LCR_TIPO values 3, 5 and 6. It returns 0
        /// when there are none or on error, and the error is kept in MensagemErroCadastro.
        /// </summary>
        public int QuantidadeDeLogErro(int handle)
        {
            int qtdeLogErro = 0;
            try
            {
                List<int> tipos = new List<int> { 3, 5, 6 };
                string tiposParaConsulta = string.Join(",", tipos);

                string query = $"SELECT COUNT(*) AS QTDREG FROM tbLogCargaRemotaTCP with (nolock) WHERE LCR_TIPO IN ({tiposParaConsulta}) AND LCR_COMUNICAO_HANDLE = @LCR_COMUNICAO_HANDLE ";
                SqlParameter param = new SqlParameter("LCR_COMUNICAO_HANDLE", handle);

                var resultado = Seleciona(query, new SqlParameter[] { param });
                
                if (resultado.Tables[0].Rows.Count > 0)
                {
                    qtdeLogErro = Convert.ToInt32(resultado.Tables[0].Rows[0][0]);
                }
            }
            catch (Exception e)
            {
                LoggerApp.GeraLog(CategoriaLogAplicacao.Erro, e, this.GetType().ToString(), MethodBase.GetCurrentMethod().Name, InformacoesMGV.CodigoUsuarioCorrente);
                this.MensagemErroCadastro = e.Message;
            }

            return qtdeLogErro;
        }

        /// <summary>
        /// The datediff/cast expression cuts the time off LCR_DATA, and both parameters are passed
        /// as dates only, so the range is whole days inclusive at both ends. For example, a row at
        /// 18:00 on the dataFim day is included. qtdeMaxima is written into TOP, rows of types 1, 2
        /// and 4 are left out, the newest come first, and null is returned when no table comes
        /// back.
        /// </summary>
        public System.Data.DataTable ConsultaLogs(int qtdeMaxima, DateTime dataInicio, DateTime dataFim)
        {
            string query = "set dateformat dmy; select top {0} * from  tbLogCargaRemotaTCP with (nolock) where (LCR_TIPO not in (1,2,4))  and CAST(datediff(d,0,LCR_DATA) as datetime) between @inicio and @fim  ORDER BY LCR_DATA DESC ";
            SqlParameter[] param = 
            { Funcoes.CriaParametro("@inicio", dataInicio.Date), 
                Funcoes.CriaParametro("@fim",dataFim.Date) 
            };

            query = string.Format(query, qtdeMaxima);
            var dados = Seleciona(query,param,true,false);
            if (dados.Tables.Count > 0)
                return dados.Tables[0];
            return null;
        }

        /// <summary>
        /// Busca o codigo da balança do último log de transmissão.
        /// </summary>
        /// <returns>Devolve zero caso não encontre.</returns>
        public int ConsultaBalancaDoUltimoLog()
        {
            // The last log here means the highest LCR_ID among types 1 and 2, not the latest
            // LCR_DATA. A LCR_BALANCA that is not an integer also gives 0.
            string query = "select top 1 LCR_BALANCA from tbLogCargaRemotaTCP where (LCR_TIPO between 1 and 2) order by lcr_id desc";

            using (var dados = Seleciona(query, null, true, false))
            {
                if (dados.Tables.Count > 0 && dados.Tables[0].Rows.Count > 0 &&
                    Metodos.IsInteger(dados.Tables[0].Rows[0][0].ToString()))
                    return Convert.ToInt32(dados.Tables[0].Rows[0][0]);
                return 0;
            }
        }

        #endregion

    }
}
