/*
 * Loads and saves keyboard model records from the tbModeloTeclado table, mapping each row into a
 * ModeloTecladoTO. The constructors set the table, the key column and an empty current record.
 * AtualizaDados fills the shared FModeloTecladoTO from a result set, or resets it through
 * LimpaCampos. ObtemParametros turns that same object into SQL parameters, so it must hold the
 * intended values before a save builds them. The list and lookup methods build fresh objects with
 * MontaTO and leave the current record untouched.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Data;
using Alnolor.MGV6.Comuns.TOs;
using Alnolor.Componentes;
using Alnolor.MGV6.Negocio;

namespace Alnolor.MGV6.Negocio.Persistencia
{
    public class ModeloTecladoNegocio : AbstractNegocio
    {
        /// <summary>
        /// Current record: AtualizaDados replaces this object, while ValorPadrao resets it in
        /// place, so any outside reference to it sees the reset.
        /// </summary>
        public ModeloTecladoTO FModeloTecladoTO;

        /// <summary>
        /// SQLObj is assigned first because Tabela is read from its Nome.
        /// </summary>
        private void ConstroiClasse()
        {
            SQLObj = new Alnolor.MGV6.Comuns.BD_SQL.Tabela.tbModeloTeclado();
            Tabela = SQLObj.Nome;
            Chave = "MTC_CODIGO";
            FModeloTecladoTO = new ModeloTecladoTO();
        }

        public ModeloTecladoNegocio(int unidadeNegocio) :
            base(unidadeNegocio)
        {
            ConstroiClasse();
        }

        public ModeloTecladoNegocio() :
            base()
        {
            ConstroiClasse();
        }

        /// <summary>
        /// Columns are read by name, so every query passed here must return all four MTC_ columns.
        /// </summary>
        private ModeloTecladoTO MontaTO(DataRow drAtual)
        {
            ModeloTecladoTO retorno = new ModeloTecladoTO();

            retorno.Codigo = Convert.ToString(drAtual["MTC_CODIGO"]);
            retorno.Descricao = Convert.ToString(drAtual["MTC_DESCRICAO"]);
            retorno.Data = Convert.ToDateTime(drAtual["MTC_DATA"]);
            retorno.Observacoes = drAtual["MTC_OBSERVACAO"].ToString();

            return retorno;
        }

        public override void AtualizaDados(DataSet dados)
        {
            // Only the first row of the first table is used; any further rows are ignored.
            if (dados.Tables[0].Rows.Count > 0)
            {
                DataRow drAtual = dados.Tables[0].Rows[0];
                FModeloTecladoTO = MontaTO(drAtual);
                // Keeps the base key value in step with the loaded record.
                Codigo = Convert.ToString(drAtual["MTC_CODIGO"]);
            }
            else
            {
                LimpaCampos();
            }

            // Raised after either branch, so listeners always see the updated or cleared state.
            ChamaEventoDadoAtualizado();
        }

        public ModeloTecladoTO ValorPadrao()
        {
            FModeloTecladoTO.Codigo = String.Empty;
            FModeloTecladoTO.Descricao = String.Empty;
            // The default date is the current time, not an empty value.
            FModeloTecladoTO.Data = DateTime.Now;
            FModeloTecladoTO.Observacoes = String.Empty;

            return FModeloTecladoTO;
        }

        public override void LimpaCampos()
        {
            ValorPadrao();
            // The record and key are cleared before the empty-record event is raised, so handlers
            // see blank values.
            Codigo = String.Empty;
            ChamaEventoCadastroVazio();
        }

        protected override SqlParameter[] ObtemParametros()
        {
            // Parameter names come from TabelaBase.GetParametro, one per column that MontaTO
            // reads.
            SqlParameter[] localParametro = new SqlParameter[4];

            localParametro[0] = new SqlParameter(TabelaBase.GetParametro("MTC_CODIGO"), FModeloTecladoTO.Codigo);
            localParametro[1] = new SqlParameter(TabelaBase.GetParametro("MTC_DESCRICAO"), FModeloTecladoTO.Descricao);
            localParametro[2] = new SqlParameter(TabelaBase.GetParametro("MTC_DATA"), FModeloTecladoTO.Data);
            localParametro[3] = new SqlParameter(TabelaBase.GetParametro("MTC_OBSERVACAO"), FModeloTecladoTO.Observacoes);

            return localParametro;
        }

        public override List<AbstractTO> SelecionaTOs()
        {
            // The language is looked up first because the query filters on its code.
            IdiomaTO vIdioma = null;

            using (IdiomaNegocio negIdioma = new IdiomaNegocio(InformacoesMGV.CodigoLojaOuMatriz()))
            {
                vIdioma = negIdioma.SelecionaDefault();
            }

            List<AbstractTO> listaRetorno = new List<AbstractTO>();

            // Returns each model linked to at least one active scale type (tpb_ativa = 1) that has
            // a row for the default language; distinct removes repeats when several scale types
            // share a model.
            string Query =
@"select 
                                distinct tbmodeloteclado.*  
                          from 
                                tbmodeloteclado
                                inner join tbTipoBalanca 
                                on tbTipoBalanca.mtc_codigo = tbmodeloteclado.mtc_codigo and tbTipoBalanca.tpb_ativa = 1
                          where exists
                            (
                                SELECT 1 
                                FROM 
                                    tbIdiomaTipoBalanca 
                                    WHERE tbIdiomaTipoBalanca.IDM_CODIGO = @IDM_CODIGO
                                    AND tbIdiomaTipoBalanca.TPB_CODIGO = tbTipoBalanca.TPB_CODIGO
                            )";

            SqlParameter[] vParam = new SqlParameter[1];
            vParam[0] = new SqlParameter("@IDM_CODIGO", Convert.ToInt32(vIdioma.Codigo));

            DataSet ds = Seleciona(Query, vParam);

            // A result with a table but no rows gives an empty list.
            if (ds.Tables.Count > 0)
            {
                foreach (DataRow dr in ds.Tables[0].Rows)
                {
                    listaRetorno.Add(MontaTO(dr));
                }
            }

            return listaRetorno;
        }

        public List<AbstractTO> SelecionaTodos()
        {
            List<AbstractTO> listaRetorno = new List<AbstractTO>();

            // No filter: every row of the table is returned, whether or not a scale type uses it.
            DataSet ds = Seleciona(new Alnolor.MGV6.Comuns.BD_SQL.Tabela.tbModeloTeclado().QuerySelecionaTodos);

            if (ds.Tables.Count > 0)
            {
                foreach (DataRow dr in ds.Tables[0].Rows)
                {
                    listaRetorno.Add(MontaTO(dr));
                }
            }

            return listaRetorno;
        }

        public ModeloTecladoTO SelecionaModeloPorTipoBalancaCodigo(int codTipoBalanca)
        {
            // When no scale type matches, the caller gets this blank object, not null.
            ModeloTecladoTO retorno = new ModeloTecladoTO();

            SqlParameter[] parametros = new SqlParameter[1];
            parametros[0] = new SqlParameter("@TPB_CODIGO", codTipoBalanca);

            DataSet ds = Seleciona(@"select tbmodeloteclado.*  
                        from tbmodeloteclado
                  inner join tbTipoBalanca on tbTipoBalanca.mtc_codigo = tbmodeloteclado.mtc_codigo 
                       where tbTipoBalanca.tpb_codigo = @tpb_codigo", parametros);

            if (ds.Tables.Count > 0 && ds.Tables[0].Rows.Count > 0)
                retorno = MontaTO(ds.Tables[0].Rows[0]);

            return retorno;
        }
    }
}
