/*
 * Loads, clears and saves one programming record of an MIT CastPro. The record holds a sequence
 * number, the owning MIT key, a grade, start and end dates and a weekday string. AtualizaDados
 * passes a loaded row to GetData, which maps the columns into Entidade and resolves the grade
 * through a separate GradeCastPro lookup. Salva opens the connection and calls SalvaRegistro.
 * SalvaRegistro runs the insert or update inside a transaction and, on insert, reads back the
 * generated key. NovoRegistro chooses between insert and update, and it is cleared after a
 * successful load or save.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Data;
using Alnolor.Componentes;
using Alnolor.MIT.Comuns.VO;
using static Alnolor.MIT.Comuns.BD_SQL.Tabela;


namespace Alnolor.MIT.Comuns
{
    /// <summary>
    /// Classe de implementação de detalhe da programação do MIT CastPro
    /// </summary>
    public class ProgramacaoMITCastPro : CadastroMIT
    {
        /// <summary>
        /// Objeto de armazenamento temporário
        /// </summary>
        private ProgramacaoMITCastProVO _Entidade;
        public ProgramacaoMITCastProVO Entidade
        {
            get
            {
                return _Entidade;
            }
            set
            {
                _Entidade = value;
            }
        }

        /// <summary>
        /// Construtor da classe
        /// </summary>
        public ProgramacaoMITCastPro()
        {
            _Entidade = new ProgramacaoMITCastProVO();
            Tabela = "tbProgramacaoMITCastPro";
            Chave = "PCP_SEQUENCIAL";
        }

        /// <summary>
        /// These events are declared here and raised directly by this class, each only when it has
        /// at least one subscriber.
        /// </summary>
        public override event EventHandler OnCadastroVazio;
        public override event EventHandler OnDadoAtualizado;
        public override event EventHandler OnErroCadastro;

        /// <summary>
        /// Verifica se o MIT informado tem programação associada
        /// </summary>
        /// <param name="mitSequencial"></param>
        /// <returns></returns>
        public bool VerificaSeHaProgramacao(int mitSequencial)
        {
            // The filter concatenates the integer, for example 15 gives "MCP_SEQUENCIAL = 15".
            // Only the key column is fetched, since only the presence of rows matters.
            DataSet dsResultado = ListaRegistros(Chave, Tabela, "MCP_SEQUENCIAL = " + mitSequencial.ToString(), false);

            if (dsResultado.Tables.Count > 0 && dsResultado.Tables[0].Rows.Count > 0)
                return true;
            else
                return false;
        }

        /// <summary>
        /// Retorna se recupera os dados na dataRow e atribui na entidade
        /// </summary>
        /// <param name="linha"></param>
        /// <returns></returns>
        public bool GetData(DataRow linha)
        {
            try
            {
                // Direct casts require these columns to hold exactly these types; a DBNull or
                // another type throws, and the catch turns that into a false result.
                Entidade.Sequencial = (int)linha["PCP_SEQUENCIAL"];
                Entidade.Sequencia = (int)linha["PCP_SEQUENCIA"];
                Entidade.MITCastPro = (int)linha["MCP_SEQUENCIAL"];

                // The grade is looked up by its GCP_SEQUENCIAL through a GradeCastPro linked to
                // this record; when Localiza finds nothing, Grade is set to null rather than left
                // from a previous load.
                GradeCastPro objGradeCastPro = new GradeCastPro();
                objGradeCastPro.LinkCadastroMIT(this);
                if (objGradeCastPro.Localiza("GCP_SEQUENCIAL", linha["GCP_SEQUENCIAL"].ToString(), null))
                    Entidade.Grade = objGradeCastPro.Entidade;
                else
                    Entidade.Grade = null;

                Entidade.PossuiDataFim = (bool)linha["PCP_UTILIZA_DATA_FIM"];
                Entidade.DataInicio = (DateTime)linha["PCP_DATA_INICIO"];
                // The end date is cast directly, so a null PCP_DATA_FIM in the row makes the whole
                // load return false.
                Entidade.DataFim = (DateTime)linha["PCP_DATA_FIM"];
                Entidade.DiasSemana = linha["PCP_DIAS_SEMANA"].ToString();

                // Codigo and IndiceAtual take the Sequencia value, not the Sequencial key, and the
                // record is marked as existing so the next Salva updates it.
                Codigo = Entidade.Sequencia.ToString();
                IndiceAtual = Codigo;
                NovoRegistro = false;

                return true;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Atualiza os dados da entidade
        /// </summary>
        /// <param name="dados"></param>
        public override void AtualizaDados(DataSet dados)
        {
            // Exactly one row is required; zero rows or several rows both clear the fields and
            // raise OnCadastroVazio.
            if (dados.Tables.Count > 0 && dados.Tables[0].Rows.Count == 1)
            {
                DataRow linha = dados.Tables[0].Rows[0];
                if (GetData(linha))
                {
                    if (OnDadoAtualizado != null)
                        OnDadoAtualizado(this, new EventArgs());
                }
                else
                {
                    if (OnErroCadastro != null)
                        OnErroCadastro(this, new EventArgs());
                }
            }
            else
            {
                LimpaCampos();
            }
        }

        /// <summary>
        /// Método que limpa os campos do cadastro
        /// </summary>
        public override void LimpaCampos()
        {
            Codigo = string.Empty;
            IndiceAtual = string.Empty;
            Entidade.Grade = null;
            Entidade.PossuiDataFim = false;
            // The start defaults to now and the end to DateTime.MaxValue, with PossuiDataFim
            // false, so a cleared record has no end. Sequencial, Sequencia and MITCastPro keep
            // their previous values.
            Entidade.DataInicio = DateTime.Now;
            Entidade.DataFim = DateTime.MaxValue;
            Entidade.DiasSemana = string.Empty;

            if (OnCadastroVazio != null)
                OnCadastroVazio(this, new EventArgs());
        }

        /// <summary>
        /// Salva o registro da programação
        /// </summary>
        /// <returns></returns>
        private bool SalvaRegistro()
        {
            // The transaction is started on the connection that Salva opened, so AbreConexao must
            // come first. An exception thrown here is outside this try and is handled by the catch
            // in Salva.
            SqlTransaction objTransacao = Conexao.BeginTransaction();
            tbProgramacaoMITCastPro objSqlProgramacaoMITCastPro = new tbProgramacaoMITCastPro();

            try
            {
                if (objTransacao == null)
                    return false;

                string strSql;

                // NovoRegistro selects the insert or update text from the table object, and the
                // same parameter set from ObtemParametros is attached either way.
                if (NovoRegistro)
                    strSql = objSqlProgramacaoMITCastPro.QueryInsere;
                else
                    strSql = objSqlProgramacaoMITCastPro.QueryAtualiza;

                SqlCommand objComando = new SqlCommand(strSql, Conexao);
                objComando.CommandType = CommandType.Text;
                objComando.Transaction = objTransacao;
                objComando.Parameters.AddRange(ObtemParametros());
                objComando.ExecuteNonQuery();

                if (NovoRegistro)
                {
                    // After an insert, SELECT @@IDENTITY on the same connection and transaction
                    // reads the generated key into Entidade.Sequencial. The parameters are cleared
                    // first because this scalar query takes none.
                    objComando.CommandText = "SELECT @@IDENTITY";
                    objComando.Parameters.Clear();
                    Entidade.Sequencial = Convert.ToInt32(objComando.ExecuteScalar());
                }

                objTransacao.Commit();
                return true;
            }
            catch (Exception e)
            {
                // Desfaz a transação e retorna que não inseriu o registro
                if (objTransacao != null) objTransacao.Rollback();
                // The message is stored before OnErroCadastro fires, so handlers can read it.
                MensagemErroCadastro = e.Message;
                if (OnErroCadastro != null)
                    OnErroCadastro(this, new EventArgs());
                return false;
            }
        }

        /// <summary>
        /// Método de Salvar
        /// </summary>
        /// <returns></returns>
        public override bool Salva()
        {
            bool retorno = false;

            try
            {
                AbreConexao();

                retorno = SalvaRegistro();
                // NovoRegistro is cleared only after a successful save, so a failed insert is
                // tried again as an insert on the next call.
                if (retorno)
                    NovoRegistro = false;
            }
            catch (Exception e)
            {
                retorno = false;
                MensagemErroCadastro = e.Message;

                if (OnErroCadastro != null)
                    OnErroCadastro(this, new EventArgs());
            }
            finally
            {
                // The connection is closed whether the save succeeded, returned false or threw.
                FechaConexao();
            }

            return retorno;
        }

        /// <summary>
        /// Cria os parâmetros do Programacao
        /// </summary>
        /// <returns></returns>
        private SqlParameter[] ObtemParametros()
        {
            // Parameter names come from TabelaBase.GetParametro, and the array size must match the
            // eight assignments below.
            SqlParameter[] objParams = new SqlParameter[8];

            int i = 0;
            objParams[i++] = new SqlParameter(TabelaBase.GetParametro("PCP_SEQUENCIAL"), Entidade.Sequencial);
            objParams[i++] = new SqlParameter(TabelaBase.GetParametro("PCP_SEQUENCIA"), Entidade.Sequencia);
            objParams[i++] = new SqlParameter(TabelaBase.GetParametro("MCP_SEQUENCIAL"), Entidade.MITCastPro);
            objParams[i++] = new SqlParameter(TabelaBase.GetParametro("GCP_SEQUENCIAL"), FuncoesGerais.ValorCorrespondente(Entidade.Grade));
            objParams[i++] = new SqlParameter(TabelaBase.GetParametro("PCP_DATA_INICIO"), Entidade.DataInicio);
            objParams[i++] = new SqlParameter(TabelaBase.GetParametro("PCP_DATA_FIM"), Metodos.NullAsDBNull(Entidade.DataFim));
            objParams[i++] = new SqlParameter(TabelaBase.GetParametro("PCP_UTILIZA_DATA_FIM"), Entidade.PossuiDataFim);
            objParams[i++] = new SqlParameter(TabelaBase.GetParametro("PCP_DIAS_SEMANA"), Entidade.DiasSemana);

            return objParams;
        }
    }
}
