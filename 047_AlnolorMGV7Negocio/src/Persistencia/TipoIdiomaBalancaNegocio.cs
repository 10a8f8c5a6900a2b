/*
 * Reads and writes the links between scale types and languages in the tbIdiomaTipoBalanca table.
 * Both constructors run ConstroiClasse, which binds the table name and the ITB_CODIGO key before
 * any data call. AtualizaDados loads the current link into the TipoIdiomaBalanca object and
 * Codigo, which ObtemParametros then turns into SQL parameters. The delete and insert methods work
 * on the links of one scale type, and the static SelecionaTosPorId opens a short-lived instance to
 * list them.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using Alnolor.Componentes;
using static Alnolor.MGV7.Comuns.BD_SQL.Tabela;
using Alnolor.MGV7.Comuns.InterfaceNegocio;
using Alnolor.MGV7.Comuns.TOs;

namespace Alnolor.MGV7.Negocio.Persistencia
{
    public class TipoIdiomaBalancaNegocio : AbstractNegocio, ITipoIdiomaBalancaNegocio
    {
        private TipoIdiomaBalancaTO _tipoIdiomaBalanca;

        public TipoIdiomaBalancaTO TipoIdiomaBalanca
        {
            get { return _tipoIdiomaBalanca; }
            set { _tipoIdiomaBalanca = value; }
        }

        /// <summary>
        /// Sets up an empty current link and the table metadata that the base class uses; it has to
        /// run in every constructor.
        /// </summary>
        void ConstroiClasse()
        {
            _tipoIdiomaBalanca = new TipoIdiomaBalancaTO();
            SQLObj = new tbIdiomaTipoBalanca();
            Tabela = SQLObj.Nome;
            Chave = tbIdiomaTipoBalanca.Campos.ITB_CODIGO.ToString();
        }

        public TipoIdiomaBalancaNegocio(int unidadeNegocio)
            : base(unidadeNegocio)
        {
            ConstroiClasse();
        }


        public TipoIdiomaBalancaNegocio()
        {
            ConstroiClasse();
        }

        public override void AtualizaDados(DataSet dados)
        {
            // Only the first row of the first table is read. With no rows the fields are cleared
            // instead, and the updated-data event is raised in both cases, after the empty-record
            // event when there were no rows.
            if (dados.Tables[0].Rows.Count > 0)
            {
                DataRow dadosLinha = dados.Tables[0].Rows[0];
                _tipoIdiomaBalanca = MontaTO(dadosLinha) as TipoIdiomaBalancaTO;
                // Keeps the base Codigo in step with the loaded link, so ObtemParametros sends the
                // same key.
                Codigo = _tipoIdiomaBalanca.Codigo;
            }
            else
            {
                LimpaCampos();
            }

            ChamaEventoDadoAtualizado();
        }

        public override void LimpaCampos()
        {
            Codigo = string.Empty;
            // A fresh object rather than null, so ObtemParametros can still read its codes after
            // clearing.
            _tipoIdiomaBalanca = new TipoIdiomaBalancaTO();
            ChamaEventoCadastroVazio();
        }

        /// <summary>
        /// The scale type parameter carries the scale type code, the link code parameter carries
        /// Codigo and the language code parameter carries the language code.
        /// </summary>
        protected override SqlParameter[] ObtemParametros()
        {
            var parametros = new List<SqlParameter>
                {
                    new SqlParameter(tbIdiomaTipoBalanca.Campos.TPB_CODIGO.ToString(), _tipoIdiomaBalanca.CodigoDoTipoDaBalanca),
                    new SqlParameter(tbIdiomaTipoBalanca.Campos.ITB_CODIGO.ToString(), Codigo),
                    new SqlParameter(tbIdiomaTipoBalanca.Campos.IDM_CODIGO.ToString(), _tipoIdiomaBalanca.CodigoDoIdioma)
                };

            return parametros.ToArray();
        }

        public override void ValidaSalvar()
        {
        }

        public void ApagaIdiomaPorTipoBalanca(int codigoTipoBalanca)
        {
            var parametros = new[]
                {
                  new SqlParameter(tbIdiomaTipoBalanca.Campos.TPB_CODIGO.GetParametro(), codigoTipoBalanca)
                };

            // Removes every link of the given scale type in one statement, with the value passed
            // as a SQL parameter.
            Executa("DELETE " + tbIdiomaTipoBalanca.NomeTabela +
                    " WHERE " + tbIdiomaTipoBalanca.Campos.TPB_CODIGO + " = @" + tbIdiomaTipoBalanca.Campos.TPB_CODIGO, parametros, false);
        }

        public void InsereIdiomaPorTipoBalanca(int codigoTipoBalanca, int codigoIdioma)
        {
            var parametros = new List<SqlParameter>();
            parametros.Add(new SqlParameter(tbIdiomaTipoBalanca.Campos.TPB_CODIGO.ToString(), codigoTipoBalanca));
            parametros.Add(new SqlParameter(tbIdiomaTipoBalanca.Campos.IDM_CODIGO.ToString(), codigoIdioma));

            // Only the language and scale type columns are written; the link code is not supplied
            // here.
            Executa("INSERT INTO " + tbIdiomaTipoBalanca.NomeTabela + " (" + tbIdiomaTipoBalanca.Campos.IDM_CODIGO + ", " +
                        tbIdiomaTipoBalanca.Campos.TPB_CODIGO + ") VALUES ( @" + tbIdiomaTipoBalanca.Campos.IDM_CODIGO + ", @" +
                        tbIdiomaTipoBalanca.Campos.TPB_CODIGO + ")", parametros.ToArray(), false);
        }


        /// <summary>
        /// Builds a link from one row. The code is read as text, while the language and scale type
        /// columns are converted to int, so a database null in either makes Convert.ToInt32 throw.
        /// </summary>
        private AbstractTO MontaTO(DataRow drAtual)
        {
            var tpbto = new TipoIdiomaBalancaTO();
            
            tpbto.Codigo = drAtual[tbIdiomaTipoBalanca.Campos.ITB_CODIGO.ToString()].ToString();
            tpbto.CodigoDoIdioma = Convert.ToInt32(drAtual[tbIdiomaTipoBalanca.Campos.IDM_CODIGO.ToString()]);
            tpbto.CodigoDoTipoDaBalanca = Convert.ToInt32(drAtual[tbIdiomaTipoBalanca.Campos.TPB_CODIGO.ToString()]);
            return tpbto;
        }
        internal static IEnumerable<TipoIdiomaBalancaTO> SelecionaTosPorId(int codigoDoTipoDeBalanca, int numeroDaUnidadeDeNegocio)
        {
            // The instance is disposed when this method returns. The result survives because the
            // called method fills a list before returning rather than handing back a deferred
            // query.
            using (var tipoIdiomaNegocio = new TipoIdiomaBalancaNegocio(numeroDaUnidadeDeNegocio))
            {
                return tipoIdiomaNegocio.SelecionaTOsPorTipoDeBalanca(codigoDoTipoDeBalanca);
            }
        }

        IEnumerable<TipoIdiomaBalancaTO> SelecionaTOsPorTipoDeBalanca(int codigoDoTipoDeBalanca)
        {
            var parametros = new[]
                {
                  new SqlParameter(tbIdiomaTipoBalanca.Campos.TPB_CODIGO.GetParametro(), codigoDoTipoDeBalanca)
                };

            List<TipoIdiomaBalancaTO> tipoIdiomaLista = new List<TipoIdiomaBalancaTO>();
            var dados = Seleciona("SELECT * FROM " + tbIdiomaTipoBalanca.NomeTabela +
                " " + 
                "WHERE " + tbIdiomaTipoBalanca.Campos.TPB_CODIGO + " = @" + tbIdiomaTipoBalanca.Campos.TPB_CODIGO
                                    , parametros);

            // When the query yields no table the list stays empty; otherwise each row of the first
            // table becomes one link.
            if (dados.Tables.Count > 0)
            {
                foreach (DataRow row in dados.Tables[0].Rows)
                {
                    tipoIdiomaLista.Add(MontaTO(row) as TipoIdiomaBalancaTO);
                }
            }

            return tipoIdiomaLista;
        }
    }

}
