/*
 * Loads and saves state records in the UF_ table through the CadastroBaseMIT machinery. The
 * current record is kept in Entidade and its key text in Codigo. AtualizaDados and
 * SelecionaPorCodigoEstado both fill records through MontaTO, which also overwrites Codigo as a
 * side effect.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using Alnolor.MIT.Comuns.VO;
using TBD = Alnolor.MIT.Comuns.BD_SQL.Tabela;

namespace Alnolor.MIT.Comuns
{
    public class EstadosNegocio : CadastroBaseMIT
    {
        public EstadoVO Entidade { get; set; }

        public EstadosNegocio()
        {
            Entidade = new EstadoVO();
            // Binds the base plumbing to the tbUF table object: its Nome becomes Tabela, and
            // SelecionaPorCodigoEstado later uses its queries. UF_CODIGO is the key column.
            SQLOBJ = new TBD.tbUF();
            Tabela = SQLOBJ.Nome;
            Chave = "UF_CODIGO";
        }
       
        /// <summary>
        /// The key value comes from Codigo, not Entidade.Sequencial, so Codigo must hold the key
        /// before a save builds these parameters.
        /// </summary>
        protected override SqlParameter[] ObtemParametros()
        {
            SqlParameter[] parametros = new SqlParameter[3];

            parametros[0] = new SqlParameter("UF_CODIGO", Codigo);
            parametros[1] = new SqlParameter("UF_DESCRICAO", Entidade.Descricao);
            parametros[2] = new SqlParameter("UF_SIGLA", Entidade.Sigla);

            return parametros;
        }

        public override void AtualizaDados(DataSet dados)
        {
            // Only the first row is used and zero rows clear the fields; subscribers are notified
            // in both cases.
            if (dados.Tables[0].Rows.Count > 0)
            {
                DataRow dr = dados.Tables[0].Rows[0];
                Codigo = dr["UF_CODIGO"].ToString();

                Entidade = MontaTO(dr);
            }
            else
            {
                LimpaCampos();
            }

            InvocaDadoAtualizado();
        }

        public override void LimpaCampos()
        {
            // Codigo is not cleared here, and Data is stamped with the current time rather than
            // emptied.
            Entidade.Sigla = String.Empty;
            Entidade.Data = DateTime.Now;
            Entidade.Descricao = String.Empty;
            Entidade.Sequencial = 0;
        }

        private EstadoVO MontaTO(DataRow drAtual)
        {
            EstadoVO EstadoTemp = new EstadoVO();

            Codigo = drAtual["UF_CODIGO"].ToString();
            // Int32.Parse throws FormatException when UF_CODIGO is not numeric; "35" gives
            // Sequencial 35.
            EstadoTemp.Sequencial = Int32.Parse(Codigo);
            EstadoTemp.Sigla = drAtual["UF_SIGLA"].ToString();
            EstadoTemp.Descricao = drAtual["UF_DESCRICAO"].ToString();

            return EstadoTemp;
        }

        public EstadoVO SelecionaPorCodigoEstado(int cdgEstado)
        {
            SqlParameter[] parametros = new SqlParameter[1];
            
            parametros[0] = new SqlParameter("UF_CODIGO", cdgEstado);

            DataSet dados = Seleciona(SQLOBJ.QuerySelecionaPorCodigo, parametros);
            // Assumes the query returns at least one row; Rows[0] throws on an empty result.
            DataRow drAtual = dados.Tables[0].Rows[0];

            Codigo = drAtual["UF_CODIGO"].ToString();

            return MontaTO(drAtual);
        }

        public EstadoVO SelecionaPorSigla(string sigla)
        {
            // Returns the shared Entidade instance, so the caller and later loads see and change
            // the same object.
            Localiza("UF_SIGLA", sigla, null);
            return Entidade;
        }
    }
}
