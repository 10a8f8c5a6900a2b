/*
 * Maps rows of the tbRAM table, keyed by RAM_CODIGO, to RAMTO objects and maps the current RAMTO
 * back to SQL parameters. One RAMTO in ramTO is the record being edited: AtualizaDados and
 * LimpaCampos fill or reset it, and ObtemParametros reads from it. The query methods pass a named
 * query and parameters to the inherited Seleciona. They then build a new RAMTO from each returned
 * row through MontaTo.
 */
using System;
using System.Data;
using System.Collections.Generic;
using System.Data.SqlClient;
using Alnolor.Componentes;
using Alnolor.MGV7.Comuns;
using Alnolor.MGV7.Comuns.InterfaceNegocio;
using Alnolor.MGV7.Comuns.TOs;

namespace Alnolor.MGV7.Negocio.Persistencia
{

    public class RAMNegocio : AbstractNegocio, IRAMNegocio, IAbstractNegocio, INegocio, ICadastro, IAcessoBanco, IDisposable

    {

        #region Gets Sets

        /// <summary>
        /// The record being edited. ValorPadrao resets this same instance in place, so a caller
        /// holding a reference to it sees the reset.
        /// </summary>
        public RAMTO ramTO { get; set; }
        #endregion

        #region METODOS


        /// <summary>
        /// Both constructors call this to set the table and key names and start with an empty
        /// RAMTO.
        /// </summary>
        private void ConstroiClasse()
        {

            Tabela = "tbRAM";

            Chave = "RAM_CODIGO";            

            ramTO = new RAMTO();
        }

        public RAMNegocio()
        {
            ConstroiClasse();
        }

        public RAMNegocio(int unidadeNegocio)
            : base(unidadeNegocio)
        {
            ConstroiClasse();
        }

        /// <summary>
        /// Overwrites the fields of the existing ramTO rather than creating a new one. Data gets
        /// the current local time, not an empty value.
        /// </summary>
        public RAMTO ValorPadrao()
        {
            ramTO.Codigo = string.Empty;
            ramTO.Descricao = string.Empty;
            ramTO.Valor = 0;
            ramTO.Data = DateTime.Now;
            ramTO.Observacao = string.Empty;

            return ramTO;
        }

        /// <summary>
        /// Only the first row of the first table is used. When there are no rows, the defaults are
        /// applied and the record is marked new. The event is raised in both cases.
        /// </summary>
        public override void AtualizaDados(DataSet dados)
        {

            if (dados.Tables[0].Rows.Count > 0)
            {

                DataRow drAtual = dados.Tables[0].Rows[0];

                Codigo = drAtual["RAM_CODIGO"].ToString();

                ramTO = MontaTo(drAtual);

                NovoRegistro = false;
            }

            else
            {
                ValorPadrao();

                NovoRegistro = true;
            }

            ChamaEventoDadoAtualizado();
        }

        /// <summary>
        /// Creates a new instance on every call, so items in the lists returned by the query
        /// methods never share one object. Descricao and Observacao go through
        /// Metodos.NullAsString, while Valor and Data are converted directly.
        /// </summary>
        private RAMTO MontaTo(DataRow drAtual)
        {
            var codigoRAM = new RAMTO();

            codigoRAM.Codigo = drAtual["RAM_CODIGO"].ToString();
            codigoRAM.Descricao = Metodos.NullAsString(drAtual["RAM_DESCRICAO"]);
            codigoRAM.Valor = Convert.ToInt32(drAtual["RAM_VALOR"]);
            codigoRAM.Observacao = Metodos.NullAsString(drAtual["RAM_OBSERVACAO"]);
            codigoRAM.Data = Convert.ToDateTime(drAtual["RAM_DATA"]);

            return codigoRAM;
        }

        /// <summary>
        /// Clears the inherited Codigo before resetting the fields.
        /// </summary>
        public override void LimpaCampos()
        {
            Codigo = string.Empty;
            ValorPadrao();

            ChamaEventoCadastroVazio();
        }

        /// <summary>
        /// Each parameter name is the column name prefixed with @. The values come from ramTO at
        /// call time, so ramTO must hold the data to save first.
        /// </summary>
        protected override SqlParameter[] ObtemParametros()
        {

            SqlParameter[] parametros = {
                    new SqlParameter("@RAM_CODIGO", ramTO.Codigo),
                    new SqlParameter("@RAM_DESCRICAO", ramTO.Descricao),
                    new SqlParameter("@RAM_VALOR", ramTO.Valor),
                    new SqlParameter("@RAM_OBSERVACAO", ramTO.Observacao),
                    new SqlParameter("@RAM_DATA", ramTO.Data)
            };

            return parametros;
        }

        internal override void Insere()
        {

            InsereComAutoincremento();
        }

        /// <summary>
        /// Returns an empty list, never null, when the query yields no table or no rows.
        /// </summary>
        public IList<RAMTO> SelecionaPorTipoBalanca(int codigoTipoBalanca)
        {
            var retorno = new List<RAMTO>();

            var parametros = new SqlParameter[1];

            parametros[0] = new SqlParameter("@TPB_CODIGO", codigoTipoBalanca);

            DataSet ds = Seleciona("selecionarPorTipoBalanca", parametros);

            if (ds.Tables.Count > 0)
            {
                foreach (DataRow row in ds.Tables[0].Rows)
                {
                    retorno.Add(MontaTo(row));
                }
            }

            return retorno;
        }

        public override List<AbstractTO> SelecionaTOs()
        {
            List<AbstractTO> Objetos = new List<AbstractTO>();

            DataSet ds = Seleciona("selecionarTodos", null);

            if (ds.Tables.Count > 0)
            {
                foreach (DataRow row in ds.Tables[0].Rows)
                {
                    Objetos.Add(MontaTo(row));
                }
            }

            return Objetos;
        }

        /// <summary>
        /// Returns null when no row matches. The code is taken as an int here, although RAMTO
        /// stores it as a string.
        /// </summary>
        public RAMTO SelecionaPorCodigo(int codigoRAM)
        {
            RAMTO retorno = null;

            var parametros = new SqlParameter[1];

            parametros[0] = new SqlParameter("@RAM_CODIGO", codigoRAM);

            DataSet ds = Seleciona("selecionarPorCodigo", parametros);

            if (ds.Tables.Count > 0)
            {
                if (ds.Tables[0].Rows.Count > 0)
                {
                    retorno = MontaTo(ds.Tables[0].Rows[0]);
                }
            }

            return retorno;
        }
        #endregion
    }
}
