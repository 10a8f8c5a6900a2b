/*
 * Maps rows of the application table to AppsMGV7TO objects for reading, and turns the AppsMGV7
 * property into SQL parameters for the base class. The constructors set the key column, the SQL
 * object and the table name, so the inherited Seleciona calls can use SQLObj's queries.
 * AtualizaDados and LimpaCampos throw NotSupportedException, so this class only reads rows and
 * builds parameters.
 */
namespace Alnolor.MGV7.Negocio.Persistencia
{
    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.Data.SqlClient;

    using static Alnolor.MGV7.Comuns.BD_SQL.Tabela;
    using Alnolor.MGV7.Comuns.InterfaceNegocio;
    using Alnolor.MGV7.Comuns.TOs;
    using Alnolor.MGV7.Comuns.Utils;

    [DBAnnotationNamespace(NomeTabela = "tbAppsMGV7")]
    [DBAnnotationDatabase(BD = talnevan.lmp.comuns.EnumBancoRelatorios.MGV7_MASTER)]
    public class AppsMGV7Negocio : AbstractNegocio, IAppsMGV7Negocio
    {



        #region Propriedades
        public AppsMGV7TO AppsMGV7 { get; set; }

        #endregion

        #region Construtores

        /// <summary>
        /// Both constructors run this after the base constructor, so the key column and table name
        /// come from the tbAppsMGV7 object before any query runs.
        /// </summary>
        private void ConstroiClasse()
        {
            this.AppsMGV7 = new AppsMGV7TO();
            this.Chave = "APP_CODIGO";
            
            this.SQLObj = new tbAppsMGV7();
            this.Tabela = this.SQLObj.Nome;
        }

        public AppsMGV7Negocio()
        {
            this.ConstroiClasse();
        }

        public AppsMGV7Negocio(int unidadeNegocio)
            : base(unidadeNegocio)
        {
            this.ConstroiClasse();
        }
        #endregion

        #region Override métodos

        /// <summary>
        /// The five parameters follow the APP_* column names and read from the current AppsMGV7, so
        /// that property must hold the record to send.
        /// </summary>
        protected override SqlParameter[] ObtemParametros()
        {
            SqlParameter[] sqlParameter =
                {
                    Funcoes.CriaParametro("APP_CODIGO", ((AbstractTO)this.AppsMGV7).Codigo),
                    Funcoes.CriaParametro("APP_COD_SOFTWARE", this.AppsMGV7.CodigoSoftware),
                    Funcoes.CriaParametro("APP_NOME", this.AppsMGV7.Nome),
                    Funcoes.CriaParametro("APP_TIPO", this.AppsMGV7.Tipo),
                    Funcoes.CriaParametro("APP_TIPO_INFORMATIVA", this.AppsMGV7.TipoInformativa)
                };
            return sqlParameter;
        }

        public override void AtualizaDados(DataSet dados)
        {
            throw new NotSupportedException();
        }

        public override void LimpaCampos()
        {
            throw new NotSupportedException();
        }

        #endregion

        #region Métodos

        #region Monta TO

        /// <summary>
        /// Each column is read as text. APP_TIPO_INFORMATIVA must hold integer text, such as "3"
        /// giving 3; any other value makes Convert.ToInt32 throw FormatException.
        /// </summary>
        internal AbstractTO MontaTO(DataRow dr)
        {
            AppsMGV7TO AppsMGV7TO = new AppsMGV7TO();
            ((AbstractTO)AppsMGV7TO).Codigo = dr["APP_CODIGO"].ToString();
            AppsMGV7TO.CodigoSoftware = dr["APP_COD_SOFTWARE"].ToString();
            AppsMGV7TO.Nome = dr["APP_NOME"].ToString();
            AppsMGV7TO.Tipo = dr["APP_TIPO"].ToString();
            AppsMGV7TO.TipoInformativa = Convert.ToInt32(dr["APP_TIPO_INFORMATIVA"].ToString());
            return AppsMGV7TO;
        }

        #endregion

        #region Métodos seleção
        /// <summary>
        /// Only the first row is mapped. If there is no result table or it has no rows, the method
        /// returns null.
        /// </summary>
        public AppsMGV7TO SelecionaPorCodigo(int codigo)
        {
            SqlParameter[] sqlParameter = new SqlParameter[1];
            sqlParameter[0] = Funcoes.CriaParametro("APP_CODIGO", codigo);
            DataSet ds = this.Seleciona(this.SQLObj.QuerySelecionaPorCodigo, sqlParameter);
            if (ds.Tables.Count > 0 && ds.Tables[0].Rows.Count > 0)
            {
                return this.MontaTO(ds.Tables[0].Rows[0]) as AppsMGV7TO;
            }

            return null;
        }

        /// <summary>
        /// If the query returns no table, the result is an empty list. Otherwise each row becomes
        /// one TO, in the order the rows come back.
        /// </summary>
        public override List<AbstractTO> SelecionaTOs()
        {
            List<AbstractTO> retorno = new List<AbstractTO>();

            DataSet ds = this.Seleciona(this.SQLObj.QuerySelecionaTodos);
            if (ds.Tables.Count > 0)
            {
                foreach (DataRow dr in ds.Tables[0].Rows)
                {
                    retorno.Add(this.MontaTO(dr));
                }
            }

            return retorno;
        }
        #endregion
        #endregion
    }
}
