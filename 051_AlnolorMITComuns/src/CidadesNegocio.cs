/*
 * Reads the city table through CadastroBaseMIT, keeping the current city in Entidade and its key
 * in Codigo. AtualizaDados and the single-city lookups map rows with MontaTo, which also sets
 * Codigo. The per-state lookups return raw DataTables ordered by name. AtualizaDados clears the
 * fields on an empty result and calls InvocaDadoAtualizado in both cases.
 */
using System;
using System.Data.SqlClient;
using Alnolor.Componentes;
using System.Data;
using Alnolor.MIT.Comuns.VO;

namespace Alnolor.MIT.Comuns
{
    public class CidadesNegocio : CadastroBaseMIT
    {
        #region MÉTODOS

        #region Propriedades

        public CidadeVO Entidade { get; set; }
        #endregion

        #region Construtor

        public CidadesNegocio() : base()
        {
            this.Entidade = new CidadeVO();
            SQLOBJ = new BD_SQL.Tabela.tbCidade();
            this.Tabela = SQLOBJ.Nome;
            this.Chave = BD.tbCidade.CID_CODIGO;
        }

        #endregion

        #region Publicos

        /// <summary>
        /// The key comes from Codigo, a string, while the other four values come from Entidade.
        /// </summary>
        protected override SqlParameter[] ObtemParametros()
        {
            SqlParameter[] parms = new SqlParameter[5];

            parms[0] = new SqlParameter(BD.tbCidade.CID_CODIGO, Codigo);
            parms[1] = new SqlParameter(BD.tbCidade.CID_NOME, Entidade.Nome);
            parms[2] = new SqlParameter(BD.tbCidade.CID_UF_CODIGO, Entidade.UfCodigo);
            parms[3] = new SqlParameter(BD.tbCidade.CID_COD_INMET, Entidade.CodINMET);
            parms[4] = new SqlParameter(BD.tbCidade.CID_COD_CPTEC, Entidade.CodCPTEC);
            return parms;
        }

        public override void AtualizaDados(DataSet dados)
        {
            DataRow drAtual;

            if (dados.Tables[0].Rows.Count > 0)
            {
                drAtual = dados.Tables[0].Rows[0];
                this.Codigo = drAtual[BD.tbCidade.CID_CODIGO].ToString();
                this.Entidade = this.MontaTo(drAtual);
            }
            else
            {
                LimpaCampos();
            }

            // This also runs after a miss, so listeners are notified with cleared fields.
            this.InvocaDadoAtualizado();
        }

        /// <summary>
        /// Also clears Codigo and CodCPTEC, so after a miss no value of the last loaded city remains.
        /// </summary>
        public override void LimpaCampos()
        {
            this.Codigo = String.Empty;
            this.Entidade.CodCPTEC = null;
            this.Entidade.CodINMET = String.Empty;
            this.Entidade.UfCodigo = 0;
            this.Entidade.Data = DateTime.Now;
            this.Entidade.Nome = string.Empty;
            this.Entidade.Sequencial = 0;
        }

        /// <summary>
        /// Also sets Codigo as a side effect. The code and state columns go through ToString and
        /// Convert.ToInt32, so a DBNull there becomes an empty string and throws FormatException;
        /// only CodCPTEC accepts null, through DBNullAsIntNullable.
        /// </summary>
        private CidadeVO MontaTo(DataRow drAtual)
        {
            CidadeVO vTo = new CidadeVO();

            this.Codigo = drAtual[BD.tbCidade.CID_CODIGO].ToString();

            vTo.Sequencial = Convert.ToInt32(this.Codigo);
            vTo.Nome = drAtual[BD.tbCidade.CID_NOME].ToString();
            vTo.UfCodigo = Convert.ToInt32(drAtual[BD.tbCidade.CID_UF_CODIGO].ToString());
            vTo.CodINMET = drAtual[BD.tbCidade.CID_COD_INMET].ToString();
            vTo.CodCPTEC = Alnolor.Componentes.Metodos.DBNullAsIntNullable(drAtual[BD.tbCidade.CID_COD_CPTEC]);
            return vTo;
        }

        /// <summary>
        /// Returns the first table of the result; disposing the DataSet does not clear its tables,
        /// so the returned table stays readable.
        /// </summary>
        public DataTable SelecionaCidadesPorEstado(int cdgEstado)
        {
            SqlParameter[] parms = new SqlParameter[1];
            parms[0] = new SqlParameter(BD.tbCidade.CID_UF_CODIGO, cdgEstado);

            using (var data = this.Seleciona(@"SELECT tbCidade.* FROM tbCidade WHERE " +
                                                 " tbCidade.CID_UF_CODIGO = @CID_UF_CODIGO ORDER BY tbCidade.CID_NOME",
                                                parms))
            {
                return data.Tables[0];
            }
        }

        /// <summary>
        /// Assumes a row exists: with no match, Rows[0] throws IndexOutOfRangeException. Updates
        /// Codigo but returns a new object without changing Entidade.
        /// </summary>
        public CidadeVO SelecionaPorCodigoCidade(int cdgCidade)
        {
            SqlParameter[] parms = new SqlParameter[1];
            parms[0] = new SqlParameter(BD.tbCidade.CID_CODIGO, cdgCidade);

            var data = this.Seleciona(SQLOBJ.QuerySelecionaPorCodigo, parms);

            DataRow drAtual = data.Tables[0].Rows[0];
            this.Codigo = drAtual[BD.tbCidade.CID_CODIGO].ToString();
            return this.MontaTo(drAtual);
        }

        /// <summary>
        /// Returns Entidade as Localiza leaves it, so the result is the object held by this
        /// instance at that moment, not a copy.
        /// </summary>
        public CidadeVO SelecionaPorCodigoINMET(string cdgINMET)
        {
            this.Localiza(BD.tbCidade.CID_COD_INMET, cdgINMET, null);
            return this.Entidade;
        }

        /// <summary>
        /// Same as SelecionaCidadesPorEstado, limited to cities whose CPTEC code is still null.
        /// </summary>
        public DataTable SelecionaCidadesPorEstadoSemCodigoCPTEC(int cdgEstado)
        {
            SqlParameter[] parms = new SqlParameter[1];
            parms[0] = new SqlParameter(BD.tbCidade.CID_UF_CODIGO, cdgEstado);

            using (var data = this.Seleciona(@"SELECT tbCidade.* FROM tbCidade WHERE " +
                " tbCidade.CID_UF_CODIGO = @CID_UF_CODIGO AND tbCidade.CID_COD_CPTEC IS NULL ORDER BY tbCidade.CID_NOME ",
                                                parms))
            {
                return data.Tables[0];
            }
        }
        #endregion
        #endregion
    }
}
