/*
 * Keeps the links between scale types and languages in tbIdiomaTipoBalanca. Each link is held in a
 * TipoIdiomaBalancaTO. Single rows pass through the inherited load and save cycle: AtualizaDados
 * or LimpaCampos fill the TO, and ObtemParametros turns it back into parameters.
 * ApagaIdiomaPorTipoBalanca and InsereIdiomaPorTipoBalanca run direct SQL. SelecionaTosPorId opens
 * a short-lived instance to list the languages linked to one scale type.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using Alnolor.Componentes;
using static Alnolor.MGV6.Comuns.BD_SQL.Tabela;
using Alnolor.MGV6.Comuns.TOs;

namespace Alnolor.MGV6.Negocio.Persistencia
{

    public class TipoIdiomaBalancaNegocio : AbstractNegocio
    {
        /// <summary>
        /// The link currently loaded. LimpaCampos and AtualizaDados replace it, and ObtemParametros
        /// reads it when saving.
        /// </summary>
        public TipoIdiomaBalancaTO TipoIdiomaBalanca
        {
            get { return _tipoIdiomaBalanca; }
            set { _tipoIdiomaBalanca = value; }
        }

        #region Private Methods

        /// <summary>
        /// Both constructors run this. The key is fixed to ITB_CODIGO rather than taken from the
        /// table object.
        /// </summary>
        private void ConstroiClasse()
        {
            _tipoIdiomaBalanca = new TipoIdiomaBalancaTO();
            //Cria a classe de table SQL baseando-se na propriedade Tabela
            SQLObj = new tbIdiomaTipoBalanca();
            Tabela = SQLObj.Nome;
            Chave = "ITB_CODIGO";
        }

        #endregion Private Methods

        private TipoIdiomaBalancaTO _tipoIdiomaBalanca = null;

        #region Public Methods

        #region Constructors

        public TipoIdiomaBalancaNegocio(int unidadeNegocio) : base(unidadeNegocio)
        {
            ConstroiClasse();
        }

        public TipoIdiomaBalancaNegocio() : base()
        {
            ConstroiClasse();
        }

        #endregion Constructors

        /// <summary>
        /// Uses only the first row, and Codigo is copied from the mapped TO. No rows clears the
        /// fields instead. The data-updated event is raised in both cases.
        /// </summary>
        public override void AtualizaDados(DataSet dados)
        {
            if (dados.Tables[0].Rows.Count > 0)
            {
                DataRow drAtual = dados.Tables[0].Rows[0];

                //Monta o Dominio
                _tipoIdiomaBalanca = MontaTO(drAtual) as TipoIdiomaBalancaTO; ;
                //Armazena o Codigo na classe Pai
                Codigo = _tipoIdiomaBalanca.Codigo;
            }
            else
            {
                //Limpa os campos caso nao tenha encontrado nenhum resultado
                LimpaCampos();
            }
            //Dispara o Evento de Atualização de dados (Notifica a classe de View)
            ChamaEventoDadoAtualizado();
        }

        public override void LimpaCampos()
        {
            Codigo = string.Empty;
            _tipoIdiomaBalanca = new TipoIdiomaBalancaTO();
            ChamaEventoCadastroVazio();
        }

        /// <summary>
        /// The parameter names are written out directly instead of going through
        /// TabelaBase.GetParametro as the delete method does.
        /// </summary>
        protected override SqlParameter[] ObtemParametros()
        {
            List<SqlParameter> param = new List<SqlParameter>();
            // TPB_CODIGO carries the scale type code, ITB_CODIGO is filled from Codigo and
            // IDM_CODIGO carries the language code.
            param.Add(new SqlParameter("TPB_CODIGO", _tipoIdiomaBalanca.CodigoDoTipoDaBalanca));
            param.Add(new SqlParameter("ITB_CODIGO", Codigo));
            param.Add(new SqlParameter("IDM_CODIGO", _tipoIdiomaBalanca.CodigoDoIdioma));
            return param.ToArray();
        }

        /// <summary>
        /// Overrides the base validation with no checks, so saving goes ahead without any
        /// validation from this class.
        /// </summary>
        public override void ValidaSalvar()
        {
        }

        #region Métodos Públicos

        /// <summary>
        /// Removes every language link for the given scale type in one statement. A type with no
        /// links deletes nothing.
        /// </summary>
        public void ApagaIdiomaPorTipoBalanca(int codigoTipoBalanca)
        {
            SqlParameter[] param = new SqlParameter[1];
            param[0] = new SqlParameter(TabelaBase.GetParametro("TPB_CODIGO"), codigoTipoBalanca);
            Executa("DELETE tbIdiomaTipoBalanca WHERE TPB_CODIGO = @TPB_CODIGO", param, false);
        }

        /// <summary>
        /// Adds one link and does not supply ITB_CODIGO. Calling ApagaIdiomaPorTipoBalanca first
        /// and then this method once per language replaces a type's whole set.
        /// </summary>
        public void InsereIdiomaPorTipoBalanca(int codigoTipoBalanca, int codigoIdioma)
        {
            List<SqlParameter> param = new List<SqlParameter>();
            param.Add(new SqlParameter("TPB_CODIGO", codigoTipoBalanca));
            param.Add(new SqlParameter("IDM_CODIGO", codigoIdioma));
            Executa("INSERT INTO  tbIdiomaTipoBalanca (IDM_CODIGO, TPB_CODIGO) VALUES (@IDM_CODIGO, @TPB_CODIGO)", param.ToArray(), false);
        }

        #endregion Métodos Públicos

        /// <summary>
        /// Convert.ToInt32 throws when IDM_CODIGO or TPB_CODIGO is DBNull.
        /// </summary>
        private AbstractTO MontaTO(DataRow drAtual)
        {
            TipoIdiomaBalancaTO resultado = new TipoIdiomaBalancaTO();
            //Converte os dados do banco com seus tipos e Propriedades do Dominio
            //(Convertendo dados NULL para vazio)
            resultado.Codigo = drAtual["ITB_CODIGO"].ToString();
            resultado.CodigoDoIdioma = Convert.ToInt32(drAtual["IDM_CODIGO"]);
            resultado.CodigoDoTipoDaBalanca = Convert.ToInt32(drAtual["TPB_CODIGO"]);
            return resultado;
        }

        #endregion Public Methods

        #region Internal Methods

        /// <summary>
        /// The instance is disposed when the using block ends. This works only because the private
        /// method returns a fully built List, not a lazily evaluated sequence.
        /// </summary>
        internal static IEnumerable<TipoIdiomaBalancaTO> SelecionaTosPorId(int codigoDoTipoDeBalanca, int numeroDaUnidadeDeNegocio)
        {
            using (var negocio = new TipoIdiomaBalancaNegocio(numeroDaUnidadeDeNegocio))
            {
                return negocio.SelecionaTOsPorTipoDeBalanca(codigoDoTipoDeBalanca);
            }
        }

        /// <summary>
        /// Returns an empty list when there are no links or no table, and never returns null.
        /// </summary>
        private IEnumerable<TipoIdiomaBalancaTO> SelecionaTOsPorTipoDeBalanca(int codigoDoTipoDeBalanca)
        {
            List<TipoIdiomaBalancaTO> res = new List<TipoIdiomaBalancaTO>();
            SqlParameter[] SQLParam = { new SqlParameter(TabelaBase.GetParametro("TPB_CODIGO"), codigoDoTipoDeBalanca) };
            DataSet dsSelecao = Seleciona("SELECT * FROM tbIdiomaTipoBalanca  WHERE TPB_CODIGO = @TPB_CODIGO", SQLParam);
            if (dsSelecao.Tables.Count > 0)
            {
                foreach (DataRow drAtual in dsSelecao.Tables[0].Rows)
                {
                    //Monta o Dominio
                    res.Add(MontaTO(drAtual) as TipoIdiomaBalancaTO);
                }
            }
            return res;
        }

        #endregion Internal Methods
    }
}
