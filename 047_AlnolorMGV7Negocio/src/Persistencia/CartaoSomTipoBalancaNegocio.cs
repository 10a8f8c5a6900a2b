/*
 * Reads, inserts and deletes the links between sound cards and scale types stored in
 * tbCartaoSomTipoBalanca, keyed by STP_CODIGO. Both constructors run ConstroiClasse, which sets
 * the table, key and an empty working TO that ObtemParametros later reads when the base class
 * saves. Lookups by scale type turn each returned row into a TO through MontaTO, which also
 * fetches the sound card's description from CartaoSomNegocio.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;

using Alnolor.MGV7.Comuns.InterfaceNegocio;
using Alnolor.MGV7.Comuns.TOs;

namespace Alnolor.MGV7.Negocio.Persistencia
{
    public class CartaoSomTipoBalancaNegocio : AbstractNegocio, ICartaoSomTipoBalancaNegocio
    {
        #region Propriedades

        public CartaoSomTipoBalancaTO FCartaoSomTipoBalancaTO { get; set; }

        #endregion

        #region Construtores
        /// <summary>
        /// Shared by both constructors so the table name, key column and working TO are set the
        /// same way whichever base constructor ran.
        /// </summary>
        private void ConstroiClasse()
        {
            this.Tabela = "tbCartaoSomTipoBalanca";
            this.Chave = "STP_CODIGO";
            this.FCartaoSomTipoBalancaTO = new CartaoSomTipoBalancaTO();
        }

        public CartaoSomTipoBalancaNegocio()
        {
            this.ConstroiClasse();
        }

        public CartaoSomTipoBalancaNegocio(int unidadeNegocio)
            : base(unidadeNegocio)
        {
            this.ConstroiClasse();
        }


        #endregion Construtores

        #region Métodos

        public override void AtualizaDados(System.Data.DataSet dados)
        {
        }

        public override void LimpaCampos()
        {
        }

        /// <summary>
        /// Insertion goes through the base class's autoincrement path.
        /// </summary>
        internal override void Insere()
        {
            this.InsereComAutoincremento();
        }

        /// <summary>
        /// Builds the three column parameters from the current values of FCartaoSomTipoBalancaTO,
        /// so that TO must be filled before the base class uses them.
        /// </summary>
        protected override SqlParameter[] ObtemParametros()
        {
            SqlParameter[] parametros = new SqlParameter[]
            {
                new SqlParameter("@STP_CODIGO", this.FCartaoSomTipoBalancaTO.Codigo),
                new SqlParameter("@TPB_CODIGO", this.FCartaoSomTipoBalancaTO.CodigoTipoBal),
                new SqlParameter("@CTS_CODIGO", this.FCartaoSomTipoBalancaTO.CodigoCartaoSom)
            };
            return parametros;
        }

        /// <summary>
        /// Runs the named query "selecionarPorTipoBalanca" for one scale type. If the first table
        /// has no rows, the list comes back empty.
        /// </summary>
        public List<CartaoSomTipoBalancaTO> SelecionaPorCodTipoBalanca(int codTipoBalanca)
        {
            List<CartaoSomTipoBalancaTO> listaCartaoSomTipoBalanca = new List<CartaoSomTipoBalancaTO>();

            SqlParameter[] parametros = new SqlParameter[]
                {
                    new SqlParameter("@TPB_CODIGO", codTipoBalanca)
                };

            DataSet dsDados = this.Seleciona("selecionarPorTipoBalanca", parametros);

            if (dsDados.Tables[0].Rows.Count > 0)
            {
                foreach (DataRow row in dsDados.Tables[0].Rows)
                {
                    listaCartaoSomTipoBalanca.Add(this.MontaTO(row));
                }
            }

            return listaCartaoSomTipoBalanca;
        }

        /// <summary>
        /// Copies the three columns and then does one extra lookup per row: a new CartaoSomNegocio
        /// for the same business unit loads the card by CTS_CODIGO so its description can be filled
        /// in.
        /// </summary>
        private CartaoSomTipoBalancaTO MontaTO(DataRow drAtual)
        {
            CartaoSomTipoBalancaTO cartaoSomTipoBalancaTO = new CartaoSomTipoBalancaTO();

            cartaoSomTipoBalancaTO.Codigo = drAtual["STP_CODIGO"].ToString();
            cartaoSomTipoBalancaTO.CodigoTipoBal = Convert.ToInt32(drAtual["TPB_CODIGO"]);
            cartaoSomTipoBalancaTO.CodigoCartaoSom = Convert.ToInt32(drAtual["CTS_CODIGO"]);

            CartaoSomNegocio cartaoSomNeg = new CartaoSomNegocio(this.NumeroUnidadeNegocio);

            CartaoSomTO cartaoSomTO = cartaoSomNeg.SelecionaPorCodigo(cartaoSomTipoBalancaTO.CodigoCartaoSom);

            cartaoSomTipoBalancaTO.DescricaoCartaoSom = cartaoSomTO.Descricao;

            return cartaoSomTipoBalancaTO;
        }

        /// <summary>
        /// Deletes every link row of the given scale type through the named command
        /// "excluirPorTipoBalanca".
        /// </summary>
        public void ExcluiPorCodigoTipoBalanca(int codigoTipoBalanca)
        {
            SqlParameter[] parametros = new SqlParameter[]
            {
                new SqlParameter("@TPB_CODIGO", codigoTipoBalanca)
            };

            this.ExecutaEscalar("excluirPorTipoBalanca", parametros, false, false);
        }

        #endregion Métodos
    }
}
