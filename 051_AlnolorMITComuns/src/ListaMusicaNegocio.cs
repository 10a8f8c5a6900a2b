/*
 * Maps one music-list item between the tbListaMusica table and ItemListaMusicaVO for the
 * CadastroBaseMIT base. AtualizaDados loads the first row of a result into Codigo and Entidade,
 * ObtemParametros turns them back into SQL parameters, and SalvaRegistro inserts them inside a
 * caller's transaction.
 */
namespace Alnolor.MIT.Comuns
{
    using System;
    using static BD_SQL.Tabela;
    using System.Data.SqlClient;
    using System.Data;
    using Alnolor.MIT.Comuns.VO;

    /// <summary>
    /// Regras de negócio dos itens de lista de música.
    /// </summary>
    public class ListaMusicaNegocio : CadastroBaseMIT
    {

        /// <summary>
        /// Entidade da clase
        /// </summary>
        public ItemListaMusicaVO Entidade { get; set; }



        /// <summary>
        /// Construtor da classe
        /// </summary>
        public ListaMusicaNegocio()
        {
            this.Entidade = new ItemListaMusicaVO();
            SQLOBJ = new tbListaMusica();
            Tabela = SQLOBJ.Nome;
            // LTM_SEQUENCIAL is the key column; Codigo holds its value as text.
            base.Chave = "LTM_SEQUENCIAL";
        }


        /// <summary>
        /// Obtem os parametros da classe
        /// </summary>
        /// <returns></returns>
        protected override SqlParameter[] ObtemParametros()
        {
            // Parameter names equal the column names, with Codigo supplying the key value.
            SqlParameter[] sqlParametros = new SqlParameter[]
            {
                new SqlParameter("LTM_SEQUENCIAL", this.Codigo),
                new SqlParameter("LTM_MID_COD_LISTA", this.Entidade.CodigoLista),
                new SqlParameter("LTM_MID_COD_MUSICA", this.Entidade.CodigoMusica),
                new SqlParameter("LTM_ORDEM", this.Entidade.Ordem)
            };
            return sqlParametros;
        }


        /// <summary>
        /// Atualiza os dados da classe
        /// </summary>
        /// <param name="dados"></param>
        public override void AtualizaDados(DataSet dados)
        {
            // An empty first table clears the fields instead of failing; the update event is
            // raised in both cases.
            if (dados.Tables[0].Rows.Count > 0)
            {
                DataRow drAtual = dados.Tables[0].Rows[0];
                this.Codigo = drAtual["LTM_SEQUENCIAL"].ToString();
                this.Entidade = MontaTo(drAtual);
            }
            else
            {
                LimpaCampos();
            }
            base.InvocaDadoAtualizado();
        }

        /// <summary>
        /// Monta TO de acordo com os dados atuais
        /// </summary>
        /// <param name="drAtual"></param>
        /// <returns></returns>
        public ItemListaMusicaVO MontaTo(DataRow drAtual)
        {
            ItemListaMusicaVO novo = new ItemListaMusicaVO();
            // MontaTo also sets this.Codigo, so building a VO from any row changes the current
            // record's key. An empty or non-numeric value makes Convert.ToInt32 throw.
            Codigo = drAtual["LTM_SEQUENCIAL"].ToString();
            novo.Sequencial = Convert.ToInt32(this.Codigo);
            novo.CodigoLista = Convert.ToInt32(drAtual["LTM_MID_COD_LISTA"].ToString());
            novo.CodigoMusica = Convert.ToInt32(drAtual["LTM_MID_COD_MUSICA"].ToString());
            novo.Ordem = Convert.ToInt32(drAtual["LTM_ORDEM"].ToString());
            return novo;
        }

        /// <summary>
        /// Salva os dados da classe
        /// </summary>
        /// <param name="trasacao"></param>
        public void SalvaRegistro(SqlTransaction trasacao)
        {
            try
            {
                // The command runs on the transaction's connection and must be enlisted in that
                // transaction, or SqlClient rejects it while the transaction is open; the scalar
                // result is discarded.
                using (SqlCommand Comando = new SqlCommand(SQLOBJ.QueryInsere, trasacao.Connection))
                {
                    Comando.Transaction = trasacao;
                    Comando.Parameters.AddRange(ObtemParametros());
                    Comando.ExecuteScalar();
                }
            }
            catch (Exception Ex)
            {
                throw Ex;
            }
        }

        /// <summary>
        /// Limpa os campos da classe
        /// </summary>
        public override void LimpaCampos()
        {
            // Resets the existing Entidade in place, so references to it see the cleared values;
            // Data gets the current time.
            this.Entidade.CodigoLista = 0;
            this.Entidade.CodigoMusica = 0;
            this.Entidade.Data = DateTime.Now;
            this.Entidade.Ordem = 0;
            this.Entidade.Sequencial = 0;
            this.Entidade.Descricao = string.Empty;

        }
    }
}
