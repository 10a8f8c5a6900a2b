/*
 * Reads and writes rows of tbCondicaoTempo through CadastroBaseMIT, keeping the current row in
 * Entidade and its key in Codigo. AtualizaDados and the lookups map rows with MontaTo, or clear
 * the fields through LimpaCampos when nothing is found. Lookup by sigla goes through the base
 * Localiza. Lookup by cloud code runs its own LIKE query over the base connection.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using Alnolor.Componentes;
using System.Data;
using Alnolor.MIT.Comuns.VO;

namespace Alnolor.MIT.Comuns
{
    public class CondicaoTempoNegocio : CadastroBaseMIT
    {
        #region MÉTODOS

        #region Propriedades
        /// <summary>
        /// Delimiters put around a cloud code before it is searched, so a number matches only as a
        /// whole entry.
        /// </summary>
        private struct CONSTANTES
        {
            public const string PREFIXO_CONSULTA_CONDICAO_TEMPO_CP = ";";
            public const string SUFIXO_CONSULTA_CONDICAO_TEMPO_CP = ";";
        }

        public CondicaoTempoVO Entidade { get; set; }
        #endregion

        #region Construtor

        public CondicaoTempoNegocio() : base()
        {
            this.Entidade = new CondicaoTempoVO();
            SQLOBJ = new BD_SQL.Tabela.tbCondicaoTempo();
            this.Tabela = SQLOBJ.Nome;
            this.Chave = BD.tbCondicaoTempo.CPT_SEQUENCIAL;
        }

        #endregion

        #region Publicos

        protected override SqlParameter[] ObtemParametros()
        {
            SqlParameter[] parms = new SqlParameter[6];
            parms[0] = new SqlParameter(BD.tbCondicaoTempo.CPT_SEQUENCIAL, Codigo);
            parms[1] = new SqlParameter(BD.tbCondicaoTempo.CPT_SIGLA_CONDICAO, Entidade.Sigla);
            parms[2] = new SqlParameter(BD.tbCondicaoTempo.CPT_SIGLA_DESCRICAO, Entidade.Descricao);
            parms[3] = new SqlParameter(BD.tbCondicaoTempo.CPT_IMAGEM, Entidade.Imagem);
            parms[4] = new SqlParameter(BD.tbCondicaoTempo.CPT_DATA, Entidade.Data);
            parms[5] = new SqlParameter(BD.tbCondicaoTempo.CPT_CODIGO_CLOUD, Entidade.CodigoCloud);
            return parms;
        }

        public override void AtualizaDados(DataSet dados)
        {
            DataRow drAtual;

            if (dados.Tables[0].Rows.Count > 0)
            {
                drAtual = dados.Tables[0].Rows[0];
                this.Codigo = drAtual[BD.tbCondicaoTempo.CPT_SEQUENCIAL].ToString();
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
        /// Leaves Codigo unchanged, so after a miss it can still hold the key of the last loaded
        /// row.
        /// </summary>
        public override void LimpaCampos()
        {
            this.Entidade.Descricao = String.Empty;
            this.Entidade.Sequencial = 0;
            this.Entidade.Data = DateTime.Now;
            this.Entidade.Sigla = String.Empty;
            this.Entidade.Imagem = String.Empty;
            this.Entidade.CodigoCloud = string.Empty;

        }

        private CondicaoTempoVO MontaTo(DataRow drAtual)
        {
            CondicaoTempoVO vTo = new CondicaoTempoVO();
            this.Codigo = drAtual[BD.tbCondicaoTempo.CPT_SEQUENCIAL].ToString();

            vTo.Sequencial = Convert.ToInt32(this.Codigo);
            // The date is converted through its text form with the thread culture; a DBNull date
            // becomes an empty string and throws FormatException.
            vTo.Data = Convert.ToDateTime(drAtual[BD.tbCondicaoTempo.CPT_DATA].ToString());
            vTo.Imagem = drAtual[BD.tbCondicaoTempo.CPT_IMAGEM].ToString();
            vTo.Sigla = drAtual[BD.tbCondicaoTempo.CPT_SIGLA_CONDICAO].ToString();
            vTo.Descricao = drAtual[BD.tbCondicaoTempo.CPT_SIGLA_DESCRICAO].ToString();
            vTo.CodigoCloud = drAtual[BD.tbCondicaoTempo.CPT_CODIGO_CLOUD].ToString();

            return vTo;
        }

        /// <summary>
        /// Returns Entidade as Localiza leaves it.
        /// </summary>
        public CondicaoTempoVO ObtemCondicaoTempoPorSigla(string Sigla)
        {
            SqlParameter[] parms = new SqlParameter[1];
            parms[0] = new SqlParameter(BD.tbCondicaoTempo.CPT_SIGLA_CONDICAO, Sigla);

            this.Localiza(BD.tbCondicaoTempo.CPT_SIGLA_CONDICAO, Sigla, null);
            return Entidade;
        }

        public CondicaoTempoVO ObtemCondicaoTempoPorCodigoCloud(int codigo)
        {
            SqlParameter[] parms = new SqlParameter[1];
            DataSet data = new DataSet();
            // For codigo 5 the value is ";5;" and the query tests LIKE '%;5;%', so a stored
            // ";3;5;8;" matches while ";15;" does not.
            parms[0] = new SqlParameter(BD.tbCondicaoTempo.CPT_CODIGO_CLOUD, CONSTANTES.PREFIXO_CONSULTA_CONDICAO_TEMPO_CP + codigo.ToString() + CONSTANTES.PREFIXO_CONSULTA_CONDICAO_TEMPO_CP);
            using (SqlCommand command = new SqlCommand("SELECT * FROM dbo.tbCondicaoTempo WHERE "+ BD.tbCondicaoTempo.CPT_CODIGO_CLOUD + " LIKE CONCAT('%', @"+ BD.tbCondicaoTempo.CPT_CODIGO_CLOUD + ", '%')"
                , base.Conexao))
            {
                // Allows up to 600 seconds for the query. Fill opens the connection itself when it
                // is closed and closes it again afterwards.
                command.CommandTimeout = 600;
                using (SqlDataAdapter a = new SqlDataAdapter(command))
                {
                    if (parms != null)
                        command.Parameters.AddRange(parms);
                    a.Fill(data);
                }
            }
            // Entidade is filled from the matching row; when no row matches, it comes back
            // cleared. When several rows match, the first one is used.
            if (data.Tables[0].Rows.Count > 0)
                this.Entidade = this.MontaTo(data.Tables[0].Rows[0]);
            else
                LimpaCampos();
            return Entidade;
        }

        #endregion
        #endregion
    }
}
