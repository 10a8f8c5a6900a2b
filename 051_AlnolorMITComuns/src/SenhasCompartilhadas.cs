/*
 * Stores and reads rows holding the last generated message and the last normal, preferential and
 * preferential-plus senha values. SalvaSenha inserts a new row from a given VO, calls the base
 * Primeiro and returns the current Entidade. GetListaSenha fetches one row by key. GetData and
 * AtualizaDados use it to replace Entidade when a dataset is loaded, and LimpaCampos blanks the
 * entity and raises OnCadastroVazio.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using static Alnolor.MIT.Comuns.BD_SQL.Tabela;
using Alnolor.Componentes;
using Alnolor.MIT.Comuns.VO;

namespace Alnolor.MIT.Comuns
{
    public class SenhasCompartilhadas : CadastroBaseMIT
    {
        public SenhasCompartilhadasVO Entidade { get; set; }
        public override event EventHandler OnCadastroVazio;
        public override event EventHandler OnDadoAtualizado;
        public override event EventHandler OnErroCadastro;

        public SenhasCompartilhadas()
        {
            Entidade = new SenhasCompartilhadasVO();
            Tabela = new tbSenhasCompartilhadas().Nome;
            Chave = "SCT_SEQUENCIAL";
        }

        public SenhasCompartilhadasVO SalvaSenha(SenhasCompartilhadasVO senhaVO)
        {
            try
            {
                // The connection is opened here and closed in finally, so Executa and Primeiro run
                // while it is open.
                AbreConexao();

                SqlParameter[] parametros = new SqlParameter[]
                {
                    new SqlParameter(TabelaBase.GetParametro("SCT_SEQUENCIAL"), senhaVO.Sequencial),
                    new SqlParameter(TabelaBase.GetParametro("SCT_ULTIMA_MSG_SENHA"), senhaVO.UltimaSenhaGerada),
                    new SqlParameter(TabelaBase.GetParametro("SCT_ULTIMA_SENHA_NORMAL"), senhaVO.UltimaSenhaNormal),
                    new SqlParameter(TabelaBase.GetParametro("SCT_ULTIMA_SENHA_PREFERENCIAL"), senhaVO.UltimaSenhaPreferencial),
                    new SqlParameter(TabelaBase.GetParametro("SCT_ULTIMA_SENHA_PREFERENCIAL_MAIS"), senhaVO.UltimaSenhaPreferencialMais)
                };

                // The key column is left out of the INSERT column list, so the table supplies its
                // value; only the four value columns are named in the statement.
                Executa($"INSERT INTO tbSenhasCompartilhadas (SCT_ULTIMA_MSG_SENHA, SCT_ULTIMA_SENHA_NORMAL,  SCT_ULTIMA_SENHA_PREFERENCIAL, SCT_ULTIMA_SENHA_PREFERENCIAL_MAIS) VALUES (@SCT_ULTIMA_MSG_SENHA, @SCT_ULTIMA_SENHA_NORMAL, @SCT_ULTIMA_SENHA_PREFERENCIAL, @SCT_ULTIMA_SENHA_PREFERENCIAL_MAIS)", parametros);
                // After the insert, Primeiro(null) is called and whatever Entidade then holds is
                // returned. On an exception the message is stored and the error event fires, and
                // Entidade is still returned.
                Primeiro(null);
            }
            catch (Exception ex)
            {
                MensagemErroCadastro = ex.Message;
                InvocaErroCadastro();
            }
            finally
            {
                FechaConexao();
            }
            return Entidade;
        }

        protected override SqlParameter[] ObtemParametros()
        {
            // These are the same five parameters, in the same order, as the array in SalvaSenha,
            // but taken from Entidade instead of an argument.
            SqlParameter[] objParams = new SqlParameter[5];

            objParams[0] = new SqlParameter(TabelaBase.GetParametro("SCT_SEQUENCIAL"), Entidade.Sequencial);
            objParams[1] = new SqlParameter(TabelaBase.GetParametro("SCT_ULTIMA_MSG_SENHA"), Entidade.UltimaSenhaGerada);
            objParams[2] = new SqlParameter(TabelaBase.GetParametro("SCT_ULTIMA_SENHA_NORMAL"), Entidade.UltimaSenhaNormal);
            objParams[3] = new SqlParameter(TabelaBase.GetParametro("SCT_ULTIMA_SENHA_PREFERENCIAL"), Entidade.UltimaSenhaPreferencial);
            objParams[4] = new SqlParameter(TabelaBase.GetParametro("SCT_ULTIMA_SENHA_PREFERENCIAL_MAIS"), Entidade.UltimaSenhaPreferencialMais);

            return objParams;
        }

        private SenhasCompartilhadasVO GetListaSenhaByDataRow(DataRow linha)
        {
            // Text columns go through ToString, so a DBNull value becomes an empty string; the key
            // uses Convert.ToInt32, which throws on DBNull.
            SenhasCompartilhadasVO retorno = new SenhasCompartilhadasVO
            {
                Sequencial = Convert.ToInt32(linha["SCT_SEQUENCIAL"]),
                UltimaSenhaGerada = linha["SCT_ULTIMA_MSG_SENHA"].ToString(),
                UltimaSenhaNormal = linha["SCT_ULTIMA_SENHA_NORMAL"].ToString(),
                UltimaSenhaPreferencial = linha["SCT_ULTIMA_SENHA_PREFERENCIAL"].ToString(),
                UltimaSenhaPreferencialMais = linha["SCT_ULTIMA_SENHA_PREFERENCIAL_MAIS"].ToString()
            };

            return retorno;
        }

        public SenhasCompartilhadasVO GetListaSenha(int sequencial)
        {
            // The integer key is interpolated into the filter, for example 7 gives "SCT_SEQUENCIAL
            // = 7"; when no row matches, null is returned.
            DataSet ds = ListaRegistros("*", Tabela, $"SCT_SEQUENCIAL = {sequencial}", false);
            if (ds.Tables.Count > 0 && ds.Tables[0].Rows.Count > 0)
            {
                DataRow dataRow = ds.Tables[0].Rows[0];
                return GetListaSenhaByDataRow(dataRow);
            }
            else
                return null;
        }

        public bool GetData(DataRow linha)
        {
            try
            {
                // Only the key is taken from the row, and the record is fetched again through
                // GetListaSenha. If that finds nothing, Entidade becomes null and true is still
                // returned; a missing or non-int key makes the cast throw, and the result is
                // false.
                Entidade = GetListaSenha((int)linha["SCT_SEQUENCIAL"]);
                return true;
            }
            catch
            {
                return false;
            }
        }

        public override void AtualizaDados(DataSet dados)
        {
            // Exactly one row loads the record; zero or several rows clear the fields instead.
            if (dados.Tables.Count > 0 && dados.Tables[0].Rows.Count == 1)
            {
                if (GetData(dados.Tables[0].Rows[0]))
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

        public override void LimpaCampos()
        {
            Codigo = string.Empty;
            IndiceAtual = string.Empty;

            // Each field is reset on the existing Entidade object rather than replacing it with a
            // new instance.
            Entidade.Sequencial = 0;
            Entidade.UltimaSenhaGerada = string.Empty;
            Entidade.UltimaSenhaNormal = string.Empty;
            Entidade.UltimaSenhaPreferencial = string.Empty;
            Entidade.UltimaSenhaPreferencialMais = string.Empty;

            if (OnCadastroVazio != null)
                OnCadastroVazio(this, new EventArgs());
        }
    }
}
