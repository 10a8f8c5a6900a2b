using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using Alnolor.MGV6.Comuns.BD_SQL.Tabela;
using Alnolor.MGV6.Comuns.TOs;
using Alnolor.MGV6.Comuns.Utils;

namespace Alnolor.MGV6.Negocio.Persistencia
{
    public class AppsMGV6Negocio : AbstractNegocio
    {
        public AppsMGV6TO AppsMGV6;

        /// <summary>
        /// Both constructors rely on this to set the TO, the key column and the table name.
        /// </summary>
        private void ConstroiClasse()
        {
            AppsMGV6 = new AppsMGV6TO();

            Chave = "APP_CODIGO";
            SQLObj = new tbAppsMGV6();
            Tabela = SQLObj.Nome;
        }

        public AppsMGV6Negocio()
        {
            ConstroiClasse();
        }

        public AppsMGV6Negocio(int unidadeNegocio)
            : base(unidadeNegocio)
        {
            ConstroiClasse();
        }

        protected override SqlParameter[] ObtemParametros()
        {
            // Each parameter name must match its APP_ column.
            SqlParameter[] param = new SqlParameter[5];

            param[0] = Funcoes.CriaParametro("APP_CODIGO", AppsMGV6.Codigo);
            param[1] = Funcoes.CriaParametro("APP_COD_SOFTWARE", AppsMGV6.CodigoSoftware);
            param[2] = Funcoes.CriaParametro("APP_NOME", AppsMGV6.Nome);
            param[3] = Funcoes.CriaParametro("APP_TIPO", AppsMGV6.Tipo);
            param[4] = Funcoes.CriaParametro("APP_TIPO_INFORMATIVA", AppsMGV6.TipoInformativa);

            return param;
        }

        internal AbstractTO MontaTO(DataRow dr)
        {
            AppsMGV6TO retorno = new AppsMGV6TO();

            retorno.Codigo = dr["APP_CODIGO"].ToString();
            retorno.CodigoSoftware = dr["APP_COD_SOFTWARE"].ToString();
            retorno.Nome = dr["APP_NOME"].ToString();
            retorno.Tipo = dr["APP_TIPO"].ToString();
            // A DBNull turns into an empty string in the other fields, but here the empty string
            // makes Convert.ToInt32 throw.
            retorno.TipoInformativa = Convert.ToInt32(dr["APP_TIPO_INFORMATIVA"].ToString());

            return retorno;
        }

        /// <summary>
        /// Returns null when no row matches. If several rows match, only the first is used.
        /// </summary>
        public AppsMGV6TO SelecionaPorCodigo(Int32 codigo)
        {
            SqlParameter[] parameters = new SqlParameter[1];
            parameters[0] = Funcoes.CriaParametro("APP_CODIGO", codigo);

            DataSet ds = Seleciona(SQLObj.QuerySelecionaPorCodigo, parameters);
            if (ds.Tables.Count > 0 && ds.Tables[0].Rows.Count > 0)
            {
                // MontaTO always builds an AppsMGV6TO, so this cast never yields null.
                return MontaTO(ds.Tables[0].Rows[0]) as AppsMGV6TO;
            }
            return null;
        }

        /// <summary>
        /// Returns an empty list when the query brings no table or no rows.
        /// </summary>
        public override List<AbstractTO> SelecionaTOs()
        {
            List<AbstractTO> lstRetorno = new List<AbstractTO>();
            DataSet ds = Seleciona(SQLObj.QuerySelecionaTodos);
            if (ds.Tables.Count > 0)
            {
                foreach (DataRow dr in ds.Tables[0].Rows)
                {
                    lstRetorno.Add(MontaTO(dr));
                }
            }
            return lstRetorno;
        }
    }
}
