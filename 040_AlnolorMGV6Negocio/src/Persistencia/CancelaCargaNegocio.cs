/*
 * Keeps rows of the tbCancelaCarga table, each a key plus a CCA_DATA date, on top of the
 * AbstractNegocio base. Both constructors run CriaClasse, which takes the table name and key
 * column from the SQL object; ObtemParametros, AtualizaDados and MontaTO all address that key
 * column. FCancelaCargaTO is the shared record state: saving reads it, while AtualizaDados and
 * LimpaCampos replace it. SelecionaPorCodigo returns a new TO without touching that state, and
 * Limpa purges old rows.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using static Alnolor.MGV6.Comuns.BD_SQL.Tabela;
using Alnolor.MGV6.Comuns.TOs;
using Alnolor.MGV6.Comuns.Utils;
using Alnolor.Componentes;

namespace Alnolor.MGV6.Negocio.Persistencia
{
    public class CancelaCargaNegocio : AbstractNegocio
    {
        #region Metodos Privados
        /// <summary>
        /// Everything else depends on this: Tabela and Chave come from the tbCancelaCarga object,
        /// so the key column name is whatever its Identity reports.
        /// </summary>
        private void CriaClasse()
		{
            FCancelaCargaTO = new CancelaCargaTO();
			SQLObj = new tbCancelaCarga();
			Tabela = SQLObj.Nome;
			Chave = SQLObj.Identity;
		}
        #endregion Metodos Privados

        #region Propriedades
        public CancelaCargaTO FCancelaCargaTO = null;

        #endregion Propriedades

        #region Construtor
		public CancelaCargaNegocio() : base()
		{
            this.CriaClasse();
		}
        /// <summary>
        /// Assigns NumeroUnidadeNegocio directly and chains to the parameterless base constructor,
        /// not to a base overload taking the unit.
        /// </summary>
        public CancelaCargaNegocio(Int32 numeroUnidadeNegocio)
        {
            this.NumeroUnidadeNegocio = numeroUnidadeNegocio;
            this.CriaClasse();
        }
        #endregion Construtor

        #region Metodos Implementados
        /// <summary>
        /// Builds the key parameter first and then the date. FCancelaCargaTO must not be null here;
        /// the constructors and LimpaCampos both leave a fresh instance.
        /// </summary>
        protected override SqlParameter[] ObtemParametros()
        {
            SqlParameter[] parametros = new SqlParameter[2];
            parametros[0] = Funcoes.CriaParametro(TabelaBase.GetParametro(Chave), FCancelaCargaTO.Codigo);
            parametros[1] = Funcoes.CriaParametro("CCA_DATA", FCancelaCargaTO.DataCancelamento);
            return parametros;
        }

        public override void AtualizaDados(DataSet dados)
        {
            // Only the first row of the first table is used. An empty result resets the fields
            // instead, and the updated event is raised in both cases.
            if (dados.Tables[0].Rows.Count > 0)
            {
                DataRow dr = dados.Tables[0].Rows[0];
                this.Codigo = dr[Chave].ToString();
                FCancelaCargaTO = MontaTO(dr);
            }
            else
            {
                LimpaCampos();
            }

            ChamaEventoDadoAtualizado();
        }

        public override void LimpaCampos()
        {
            this.Codigo = string.Empty;
            FCancelaCargaTO = new CancelaCargaTO();
        }

        #endregion Metodos Implementados

        #region Metodos Públicos

        /// <summary>
        /// Returns null when no table or no row comes back. The instance's Codigo and
        /// FCancelaCargaTO stay unchanged.
        /// </summary>
        public CancelaCargaTO SelecionaPorCodigo(int numeroSolicitacao)
        {

            SqlParameter[] parametros = new SqlParameter[1];
            parametros[0] = Funcoes.CriaParametro(TabelaBase.GetParametro(Chave), numeroSolicitacao);
            DataSet ds = Seleciona(this.SQLObj.QuerySelecionaPorCodigo, parametros);

            if (ds.Tables.Count > 0 && ds.Tables[0].Rows.Count > 0)
                return MontaTO(ds.Tables[0].Rows[0]);
            else
                return null;
        }

        public void Limpa()
        {
            // datediff(day, ...) counts calendar-day boundaries, so a row dated six days back
            // gives 6 and is deleted, while one dated five days back gives 5 and stays.
            Executa("delete tbCancelaCarga where datediff(day, CCA_DATA, getdate()) > 5", null, true);
        }

        #endregion Metodos Públicos

        #region Metodos Privados

        private CancelaCargaTO MontaTO(DataRow row)
        {
            CancelaCargaTO to = new CancelaCargaTO();
            to.Codigo = row[Chave].ToString();
            // Convert.ToDateTime throws on DBNull, so every row read here needs a CCA_DATA value.
            to.DataCancelamento = Convert.ToDateTime(row["CCA_DATA"]);

            return to;
        }

        #endregion Metodos Privados
    }
}
