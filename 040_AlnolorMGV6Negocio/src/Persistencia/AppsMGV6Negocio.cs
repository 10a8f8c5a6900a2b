using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using static Alnolor.MGV6.Comuns.BD_SQL.Tabela;
using static Alnolor.MGV6.Comuns.BD_SQL;
using Alnolor.MGV6.Comuns.TOs;
using Alnolor.MGV6.Comuns.Utils;

namespace Alnolor.MGV6.Negocio.Persistencia
{
    /// <summary>
    /// Classe de negócio da tabela de Aplicações.
    /// </summary>
    public class AppsMGV6Negocio : AbstractNegocio
    {
        /// <summary>
        /// Objeto que cuida das informações do produto
        /// </summary>
        public AppsMGV6TO AppsMGV6;

        /// <summary>
        /// Faz as configuracoes iniciais do objeto
        /// </summary>
        private void ConstroiClasse()
        {
            // Shared by both constructors; Chave and Tabela must be set before any query runs.
            AppsMGV6 = new AppsMGV6TO();
            Chave = tbAppsMGV6.CampoCodigo;
            SQLObj = new tbAppsMGV6();
            Tabela = SQLObj.Nome;
        }

        /// <summary>
        /// Construtor vazio da classe
        /// </summary>
        public AppsMGV6Negocio()
        {
            ConstroiClasse();
        }

        public AppsMGV6Negocio(int unidadeNegocio)
            : base(unidadeNegocio)
        {
            ConstroiClasse();
        }

        /// <summary>
        /// Obtém os parâmetros da classe
        /// </summary>
        /// <returns></returns>
        protected override SqlParameter[] ObtemParametros()
        {
            // One parameter per column, built from the current AppsMGV6 values.
            SqlParameter[] parms = new SqlParameter[5];
            parms[0] = Funcoes.CriaParametro(tbAppsMGV6.CampoCodigo, AppsMGV6.Codigo);
            parms[1] = Funcoes.CriaParametro(tbAppsMGV6.CampoCodigoSoftware, AppsMGV6.CodigoSoftware);
            parms[2] = Funcoes.CriaParametro(tbAppsMGV6.CampoNome, AppsMGV6.Nome);
            parms[3] = Funcoes.CriaParametro(tbAppsMGV6.CampoTipo, AppsMGV6.Tipo);
            parms[4] = Funcoes.CriaParametro(tbAppsMGV6.CampoTipoInformativa, AppsMGV6.TipoInformativa);

            return parms;
        }

        /// <summary>
        /// Atualiza os dados da configuração de acordo com uma 
        /// tabela de configuração.
        /// </summary>
        /// <param name="dados">Representa os dados que serão 
        /// atualizados na tabela de configuração.</param>
        public override void AtualizaDados(System.Data.DataSet dados)
        {
            // This entity is read-only through this class, so updates from a DataSet throw.
            throw new NotSupportedException();
        }

        /// <summary>
        /// Clearing fields is not supported either and also throws.
        /// </summary>
        public override void LimpaCampos()
        {
            throw new NotSupportedException();
        }

        /// <summary>
        /// Seleciona as informações da formatação a partir da linha do banco de dados.
        /// </summary>
        /// <param name="dr"></param>
        /// <returns></returns>
        internal AbstractTO MontaTO(DataRow dr)
        {
            AppsMGV6TO appsMgv6TO = new AppsMGV6TO();

            // A DBNull column becomes an empty string through ToString.
            appsMgv6TO.Codigo = dr[tbAppsMGV6.CampoCodigo].ToString();
            appsMgv6TO.CodigoSoftware = dr[tbAppsMGV6.CampoCodigoSoftware].ToString();
            appsMgv6TO.Nome = dr[tbAppsMGV6.CampoNome].ToString();
            appsMgv6TO.Tipo = dr[tbAppsMGV6.CampoTipo].ToString();
            // A DBNull here becomes an empty string, which makes Convert.ToInt32 throw a
            // FormatException.
            appsMgv6TO.TipoInformativa = Convert.ToInt32(dr[tbAppsMGV6.CampoTipoInformativa].ToString());

            return appsMgv6TO;
        }

        /// <summary>
        /// Returns null when no row matches. If several rows match, only the first is used.
        /// </summary>
        public AppsMGV6TO SelecionaPorCodigo(int codigo)
        {
            SqlParameter[] parms = new SqlParameter[1];
            parms[0] = Funcoes.CriaParametro(tbAppsMGV6.CampoCodigo, codigo);

            DataSet ds = Seleciona(SQLObj.QuerySelecionaPorCodigo, parms);
            if (ds.Tables.Count > 0 && ds.Tables[0].Rows.Count > 0)
            {
                return MontaTO(ds.Tables[0].Rows[0]) as AppsMGV6TO;
            }
            else
                return null;
        }

        /// <summary>
        /// Returns an empty list, never null, when the query brings back no table or no rows.
        /// </summary>
        public override List<AbstractTO> SelecionaTOs()
        {
            List<AbstractTO> entidadeList = new List<AbstractTO>();

            DataSet ds = Seleciona(SQLObj.QuerySelecionaTodos);
 
            if (ds.Tables.Count > 0)
            {
 
                foreach (DataRow dr in ds.Tables[0].Rows)
                {
                    entidadeList.Add(MontaTO(dr));
                }
            }
            
            return entidadeList;
        }
    }
}
