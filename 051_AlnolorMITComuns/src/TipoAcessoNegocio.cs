using static Alnolor.MIT.Comuns.BD_SQL.Tabela;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using Alnolor.MIT.Comuns.VO;

namespace Alnolor.MIT.Comuns
{
    /// <summary>
    /// Business rules for tbTipoAcesso, keyed by TAC_SEQUENCIAL: the access types a user holds
    /// through the profiles linked to him.
    /// </summary>
    public class TipoAcessoNegocio : CadastroBaseMIT
    {
        public TipoAcessoVO Entidade;

        public TipoAcessoNegocio()
        {
            Entidade = new TipoAcessoVO();
            SQLOBJ = new tbTipoAcesso();
            Tabela = SQLOBJ.Nome;
            Chave = "TAC_SEQUENCIAL";
        }

        public List<TipoAcessoVO> SelecionaPorCodigoUsuario(int codigoUsuario)
        {
            SqlParameter[] parametros = new SqlParameter[1];
            parametros[0] = new SqlParameter("USR_SEQUENCIAL", codigoUsuario);

            List<TipoAcessoVO> listaRetorno = new List<TipoAcessoVO>();
            DataSet dados = this.Seleciona(tbTipoAcesso.QueryConsultaPorCodigoUsuario, parametros);

            if (dados.Tables.Count > 0)
            {
                foreach (DataRow row in dados.Tables[0].Rows)
                {
                    TipoAcessoVO acesso = new TipoAcessoVO();
                    acesso.Sequencial = Convert.ToInt32(row["TAC_SEQUENCIAL"]);
                    acesso.Descricao = row["TAC_DESCRICAO"].ToString();
                    listaRetorno.Add(acesso);
                }
            }

            return listaRetorno;
        }

        protected override SqlParameter[] ObtemParametros()
        {
            SqlParameter[] parametrosResposta = new SqlParameter[3];
            parametrosResposta[0] = new SqlParameter("TAC_SEQUENCIAL", Entidade.Sequencial);
            parametrosResposta[1] = new SqlParameter("TAC_DESCRICAO", Entidade.Descricao);
            parametrosResposta[2] = new SqlParameter("TAC_DATA", DateTime.Now);
            return parametrosResposta;
        }
    }
}
