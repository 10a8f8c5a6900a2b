/*
 * Handles schedules for an MIT stored in tbProgramacaoMIT. GetData copies a row into Entidade,
 * looking up its Grade through a separate Grade object, while AtualizaDados and LimpaCampos fill
 * or reset Entidade and raise this class's own events. Salva opens the connection and calls
 * SalvaRegistro, which inserts or updates inside a transaction and, after an insert, reads the
 * generated PMT_SEQUENCIAL back into Entidade. NovoRegistro picks insert or update and is cleared
 * after a load or a successful save.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using Alnolor.Componentes;
using Alnolor.MIT.Comuns.VO;

namespace Alnolor.MIT.Comuns
{
    public class Programacao : CadastroMIT
    {
        private ProgramacaoVO _Entidade;
        public ProgramacaoVO Entidade
        {
            get { return _Entidade; }
            set { _Entidade = value; }
        }

        /// <summary>
        /// These override the base events and are raised directly in this class, each after a null
        /// check so nothing happens without subscribers.
        /// </summary>
        public override event EventHandler OnCadastroVazio;
        public override event EventHandler OnDadoAtualizado;
        public override event EventHandler OnErroCadastro;

        public Programacao()
        {
            this._Entidade = new ProgramacaoVO();
            this.Tabela = "tbProgramacaoMIT";
            // Chave names PMT_SEQUENCIA, while updates locate the row by PMT_SEQUENCIAL;
            // VerificaSeHaProgramacao selects the Chave column.
            Chave = "PMT_SEQUENCIA";
        }

        public bool VerificaSeHaProgramacao(int mitSequencial)
        {
            // True when at least one schedule exists for the MIT; the integer is written into the
            // filter text.
            DataSet ds = this.ListaRegistros(this.Chave, this.Tabela, "MIT_SEQUENCIAL = " + mitSequencial.ToString(), false);

            if (ds.Tables.Count > 0 && ds.Tables[0].Rows.Count > 0)
                return true;
            else
                return false;
        }


        /// <summary>
        /// Faz uma montagem do objeto tendo como fonte os dados gravados em uma determinada linha
        /// de um Dataset.
        /// </summary>
        /// <param name="linha">Linha de um Dataset</param>
        public bool GetData(DataRow linha)
        {
            try
            {
                // Direct casts need exact types: a null or differently typed column, for example a
                // null PMT_DATA_FIM, throws and the catch returns false, while the fields assigned
                // before the failure keep their new values.
                this.Entidade.Sequencial = (int)linha["PMT_SEQUENCIAL"];
                this.Entidade.Sequencia = (int)linha["PMT_SEQUENCIA"];
                this.Entidade.MIT = (int)linha["MIT_SEQUENCIAL"];
                Grade _Grade = new Grade();
                _Grade.LinkCadastroMIT(this);
                // When no Grade matches GRD_SEQUENCIAL, Entidade.Grade is set to null rather than
                // failing the load.
                if (_Grade.Localiza("GRD_SEQUENCIAL", linha["GRD_SEQUENCIAL"].ToString(), null))
                    this.Entidade.Grade = _Grade.Entidade;
                else
                    this.Entidade.Grade = null;
                this.Entidade.PossuiDataFim = (bool)linha["PMT_UTILIZA_DATA_FIM"];
                this.Entidade.DataInicio = (DateTime)linha["PMT_DATA_INICIO"];
                this.Entidade.DataFim = (DateTime)linha["PMT_DATA_FIM"];
                this.Entidade.DiasSemana = linha["PMT_DIAS_SEMANA"].ToString();
                // Codigo and IndiceAtual take PMT_SEQUENCIA, not PMT_SEQUENCIAL; clearing
                // NovoRegistro makes the next save an update keyed on Sequencial.
                this.Codigo = this.Entidade.Sequencia.ToString();
                this.IndiceAtual = this.Codigo;
                this.NovoRegistro = false;
                return true;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Faz uma montagem do objeto tendo como fonte os dados gravados em um Dataset.
        /// </summary>
        /// <param name="dados">Dataset com informações de uma programação</param>
        public override void AtualizaDados(DataSet dados)
        {
            // Exactly one row is required; zero rows, or several such as two schedules in the set,
            // both end in LimpaCampos.
            if (dados.Tables.Count > 0 && dados.Tables[0].Rows.Count == 1)
            {
                DataRow linha = dados.Tables[0].Rows[0];
                if (GetData(linha))
                {
                    if (this.OnDadoAtualizado != null)
                        this.OnDadoAtualizado(this, new EventArgs());
                }
                else
                {
                    if (this.OnErroCadastro != null)
                        this.OnErroCadastro(this, new EventArgs());
                }
            }
            else
            {
                this.LimpaCampos();
            }
        }

        /// <summary>
        /// Faz com todos os campos que estão ligados a classe fiquem limpos.
        /// </summary>
        public override void LimpaCampos()
        {
            this.Codigo = string.Empty;
            this.IndiceAtual = string.Empty;
            // Sequencial, Sequencia, MIT and NovoRegistro are not reset here, and DataFim goes to
            // DateTime.MaxValue.
            this.Entidade.Grade = null;
            this.Entidade.PossuiDataFim = false;
            this.Entidade.DataInicio = DateTime.Now;
            this.Entidade.DataFim = DateTime.MaxValue;
            this.Entidade.DiasSemana = string.Empty;
            if (this.OnCadastroVazio != null)
                this.OnCadastroVazio(this, new EventArgs());
        }

        /// <summary>
        /// Salva as alterações feitas no registro corrente
        /// </summary>
        private bool SalvaRegistro()
        {
            // Requires the connection opened by Salva. BeginTransaction is outside the try, so if
            // it throws, the failure reaches the catch in Salva instead of the rollback below.
            SqlTransaction trans = Conexao.BeginTransaction();
            try
            {
                if (trans == null)
                    return false;

                string query;

                if (base.NovoRegistro)
                {
                    // The insert omits PMT_SEQUENCIAL, which the database generates and which is
                    // read back after execution.
                    query = "insert into tbProgramacaoMIT (PMT_SEQUENCIA,MIT_SEQUENCIAL,GRD_SEQUENCIAL,PMT_UTILIZA_DATA_FIM,PMT_DATA_INICIO,PMT_DATA_FIM, PMT_DIAS_SEMANA) ";
                    query += "values (@PMT_SEQUENCIA,@MIT_SEQUENCIAL,@GRD_SEQUENCIAL,@PMT_UTILIZA_DATA_FIM,@PMT_DATA_INICIO,@PMT_DATA_FIM,@PMT_DIAS_SEMANA) ";
                }
                else
                {
                    query = "update tbProgramacaoMIT set PMT_SEQUENCIA = @PMT_SEQUENCIA, MIT_SEQUENCIAL = @MIT_SEQUENCIAL, ";
                    query += "GRD_SEQUENCIAL = @GRD_SEQUENCIAL, PMT_UTILIZA_DATA_FIM = @PMT_UTILIZA_DATA_FIM, ";
                    query += "PMT_DATA_INICIO = @PMT_DATA_INICIO, PMT_DATA_FIM = @PMT_DATA_FIM, PMT_DIAS_SEMANA = @PMT_DIAS_SEMANA ";
                    query += "where PMT_SEQUENCIAL = @PMT_SEQUENCIAL";
                }
                SqlCommand comando = new SqlCommand(query, Conexao);
                comando.CommandType = CommandType.Text;
                comando.Transaction = trans;
                comando.Parameters.AddWithValue("@PMT_SEQUENCIA", this.Entidade.Sequencia);
                comando.Parameters.AddWithValue("@MIT_SEQUENCIAL", this.Entidade.MIT);
                comando.Parameters.AddWithValue("@GRD_SEQUENCIAL", FuncoesGerais.ValorCorrespondente(Entidade.Grade));
                comando.Parameters.AddWithValue("@PMT_UTILIZA_DATA_FIM", this.Entidade.PossuiDataFim);
                comando.Parameters.AddWithValue("@PMT_DATA_INICIO", FuncoesGerais.DataCorrespondente(this.Entidade.DataInicio));
                comando.Parameters.AddWithValue("@PMT_DATA_FIM", FuncoesGerais.DataCorrespondente(this.Entidade.DataFim));
                comando.Parameters.AddWithValue("PMT_DIAS_SEMANA", this.Entidade.DiasSemana);
                // Only the update has a WHERE on PMT_SEQUENCIAL, so that parameter is added just
                // for it.
                if (!NovoRegistro)
                    comando.Parameters.AddWithValue("@PMT_SEQUENCIAL", this.Entidade.Sequencial);
                comando.ExecuteNonQuery();
                if (base.NovoRegistro)
                {
                    // Runs on the same command, connection and transaction right after the insert
                    // to read the last identity value generated in this session; the parameters
                    // are cleared because the SELECT takes none.
                    comando.CommandText = "SELECT @@IDENTITY";
                    comando.Parameters.Clear();
                    this.Entidade.Sequencial = Convert.ToInt32(comando.ExecuteScalar());
                }
                trans.Commit();
                return true;
            }
            catch (Exception e)
            {
                // Any failure rolls back, records the message, raises the error event and
                // returns false.
                if (trans != null)
                    trans.Rollback();
                this.MensagemErroCadastro = e.Message;
                if (this.OnErroCadastro != null)
                    this.OnErroCadastro(this, new EventArgs());
                return false;
            }
        }

        /// <summary>
        /// Salva as alterações realizadas no registro atual.
        /// </summary>
        public override bool Salva()
        {
            bool ret = false;
            try
            {
                // Exceptions outside SalvaRegistro's own try, such as opening the connection or
                // starting the transaction, land in the catch below with the same message and
                // event handling.
                AbreConexao();
                ret = this.SalvaRegistro();
                // Cleared only when saving succeeded, so a retry after a failed insert runs as
                // an insert again.
                if (ret)
                    base.NovoRegistro = false;
            }
            catch (Exception e)
            {
                ret = false;
                this.MensagemErroCadastro = e.Message;
                if (this.OnErroCadastro != null)
                    this.OnErroCadastro(this, new EventArgs());
            }
            finally
            {
                // The connection is closed whether saving succeeded, failed inside SalvaRegistro
                // or threw.
                FechaConexao();
            }
            return ret;
        }
    }
}
