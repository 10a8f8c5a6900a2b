/*
 * Maps FilaFeedbackCloud queue messages to and from their SQL table through the CadastroBase
 * pattern. ConfiguraNegocio sets the key column, the table object and the table name.
 * ObtemParametros turns the shared Entidade field into SQL parameters, and ReadRow and
 * CarregaEntidade turn result rows back into entities. SelecionaMsgsNaoEnviadas reads a small
 * batch of rows not yet marked as received, and ConsultaMensagens returns the whole table. The
 * delete methods remove rows by age, by key, or all at once.
 */
using static talnevan.lmp.comuns.BD_SQL.Tabela;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using Alnolor.Componentes;
using talnevan.lmp.comuns.TOs;


namespace talnevan.lmp.comuns.Negocio
{
    public class FilaFeedbackCloudNegocio : CadastroBase
    {
        /// <summary>
        /// Hides the base entity with the typed queue message. ObtemEntidade returns this field and
        /// ObtemParametros reads from it, so it must hold the message being saved.
        /// </summary>
        public new FilaFeedbackCloud Entidade;

        public FilaFeedbackCloudNegocio()
        {
            ConfiguraNegocio();
        }
        /// <summary>
        /// Both constructors call ConfiguraNegocio, so the key and the table are set whichever base
        /// constructor runs.
        /// </summary>
        public FilaFeedbackCloudNegocio(int unidadeNegocio) : base(unidadeNegocio)
        {
            ConfiguraNegocio();
        }

        private void ConfiguraNegocio()
        {
            Entidade = new FilaFeedbackCloud();
            // This key column name matches the parameter name that ObtemParametros uses for
            // Codigo.
            this.Chave = "codigo";

            this.SQLObj = new tbFilaFeedbackCloud();
            this.Tabela = this.SQLObj.Nome;

            // Turns off UtilizaConexaoMatriz for this table; the base class decides which
            // connection that selects.
            UtilizaConexaoMatriz = false;

        }

        public override void AtualizaDados(DataSet dados)
        {
            // Bulk updates from a DataSet are not offered, so callers get NotSupportedException.
            throw new NotSupportedException();
        }


        public override void LimpaCampos()
        {
            Entidade = new FilaFeedbackCloud();
        }

        protected override SqlParameter[] ObtemParametros()
        {
            // Parameter names match the column names. Only the three Msg strings are wrapped with
            // NullAsDBNull; the dates, the count, the flag and the unit are passed as they are.
            // Entidade.Msg must not be null here.
            SqlParameter[] parametros = new SqlParameter[]
            {
                Funcoes.CriaParametro("codigo", Entidade.Codigo),
                Funcoes.CriaParametro("dataadd", Entidade.DataAdd),
                Funcoes.CriaParametro("datachegada", Entidade.DataChegada),
                Funcoes.CriaParametro("qtdetentativastratamento", Entidade.QtdeTentativasTratamento),
                Funcoes.CriaParametro("recebido", Entidade.Recebido),
                Funcoes.CriaParametro("unidade", Entidade.Unidade),
                Funcoes.CriaParametro("sharedkey", Entidade.Msg.SharedKey.NullAsDBNull()),
                Funcoes.CriaParametro("deviceid", Entidade.Msg.DeviceId.NullAsDBNull()),
                Funcoes.CriaParametro("mensagemjson", Entidade.Msg.MensagemJson.NullAsDBNull()),
            };


            return parametros;
        }



        /// <summary>
        /// Converte uma linha do <see cref="DataTable"/> em uma mensagem da fila.
        /// </summary>
        /// <param name="linha">A linha do data table.</param>
        /// <returns>Retorna a mensagem da fila que foi convertida.</returns>
        internal FilaFeedbackCloud ReadRow(DataRow linha)
        {
            // Msg = { ... } is a nested initializer: it sets properties on the Msg instance the
            // constructor created and does not assign a new one. Convert throws on DBNull for the
            // date, int and bool columns, while DBNull text columns become empty strings through
            // ToString.
            return new FilaFeedbackCloud
            {
                Codigo = linha["codigo"].ToString(),
                DataAdd = Convert.ToDateTime(linha["dataadd"]),
                DataChegada = Convert.ToDateTime(linha["datachegada"]),
                QtdeTentativasTratamento = Convert.ToInt32(linha["qtdetentativastratamento"]),
                Recebido = Convert.ToBoolean(linha["recebido"]),
                Unidade = Convert.ToInt32(linha["unidade"]),
                Msg =
                {
                    DeviceId = linha["deviceid"].ToString(),
                    SharedKey = linha["sharedkey"].ToString(),
                    MensagemJson = linha["mensagemjson"].ToString(),
                },

            };
        }

        public List<FilaFeedbackCloud> SelecionaMsgsNaoEnviadas()
        {
            var listaMensagens = new List<FilaFeedbackCloud>();
            // top(10) caps each batch at ten rows with recebido = 0. If there are no such rows, or
            // no table comes back, the caller gets an empty list.
            var data = ListaRegistros($"select top(10) * from {SQLObj.Nome} where recebido = 0", null, "codigo", true);

            if (data.Tables.Count > 0)
            {
                foreach (DataRow row in data.Tables[0].Rows)
                {
                    listaMensagens.Add(ReadRow(row));
                }
            }
            return listaMensagens;

        }

        public DataTable ConsultaMensagens()
        {
            var data = ListaRegistros($"Select * From {SQLObj.Nome}", string.Empty, $"{SQLObj.Nome}.[codigo]", false);
            if (data.Tables.Count > 0 && data.Tables.Count > 0)
            {
                return data.Tables[0];
            }
            // Null comes back only when the DataSet has no tables at all, which is not the same as
            // an empty table, so callers must check for it.
            return null;

        }

        public void LimpaMensagensVelhas()
        {


            try
            {
                // The connection is opened by hand because the command is built directly on
                // Conexao. The finally block closes it even if the delete throws.
                this.AbreConexao();
                // Deletes rows whose dataadd is more than 3 minute boundaries before the server
                // time. For example, a row added at 10:00 is kept by a run at 10:03 and removed by
                // a run at 10:04.
                using (SqlCommand command = new SqlCommand("Delete from " + Tabela + " where DATEDIFF(minute,dataadd , GETDATE()) > " + 3, Conexao))
                {
                    // CommandTimeout is in seconds, so the delete may run for up to 500 s before
                    // it times out.
                    command.CommandTimeout = 500;
                    command.ExecuteNonQuery();
                }

            }
            finally
            {
                this.FechaConexao();

            }
        }

        public void ExcluiRegistro(long codigo)
        {

            // Removes only the row whose codigo column equals the given value.
            string comandoSql = $"Delete from {Tabela} where codigo = {codigo}";

            this.ExecutaComandoSQL(comandoSql);
        }


        public void ApagaTodasMensagens()
        {
            // There is no WHERE clause, so every row of the queue table is removed.
            string comandoSql = $"Delete from {Tabela}";

            this.ExecutaComandoSQL(comandoSql);
        }

        protected override EBase ObtemEntidade()
        {
            return Entidade;
        }

        protected override bool SalvaEntidadesFilhas()
        {
            // There are no child entities, so this reports success without doing anything.
            return true;
        }

        protected override string ValidaCamposExclusivos()
        {
            // Returns String.Empty every time, so no unique field is checked here.
            return String.Empty;
        }

        public override EBase CarregaEntidade(DataRow linha, bool preencherEntidadeNVS)
        {

            // Builds the same entity as ReadRow, column for column, so both must change together
            // if a column is added. Only when preencherEntidadeNVS is true is the shared Entidade
            // replaced as well.
            var entidade = new FilaFeedbackCloud
            {
                Codigo = linha["codigo"].ToString(),
                DataAdd = Convert.ToDateTime(linha["dataadd"]),
                DataChegada = Convert.ToDateTime(linha["datachegada"]),
                QtdeTentativasTratamento = Convert.ToInt32(linha["qtdetentativastratamento"]),
                Recebido = Convert.ToBoolean(linha["recebido"]),
                Unidade = Convert.ToInt32(linha["unidade"]),
                Msg =
                {
                    DeviceId = linha["deviceid"].ToString(),
                    SharedKey = linha["sharedkey"].ToString(),
                    MensagemJson = linha["mensagemjson"].ToString(),
                },

            };

            if (preencherEntidadeNVS)
                Entidade = entidade;

            return entidade;
        }


        protected override EBase LimpaEntidade(bool preencherEntidadeNVS)
        {
            // A blank entity replaces Entidade only when preencherEntidadeNVS is true.
            var entidade = new FilaFeedbackCloud();


            if (preencherEntidadeNVS)
                Entidade = entidade;

            return entidade;
        }

        /// <summary>
        /// Stores the sequence value as the numeric Sequencial and as the string Codigo, both on
        /// the entity and on the base Codigo. For example, 57 becomes Sequencial 57 and Codigo
        /// "57".
        /// </summary>
        protected override void AtualizaCampoSequencial(int valorCampoSequencial)
        {
            Entidade.Sequencial = valorCampoSequencial;
            Entidade.Codigo = valorCampoSequencial.ToString();
            Codigo = valorCampoSequencial.ToString();
        }
    }
}
