using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using Alnolor.Componentes.Atributos;
using Alnolor.MGV7.Comuns;
using Alnolor.MGV7.Comuns.Enums;
using Alnolor.MGV7.Comuns.TOs;
using Alnolor.MGV7.Comuns.Utils;

namespace Alnolor.MGV7.Negocio.Persistencia {

    /// <summary>
    /// Business object for tbTipoDado; single-record loading and clearing are not available, only
    /// lookups and the fixed synchronisation list.
    /// </summary>
    public class TipoDadoNegocio : AbstractNegocio {
        #region Atributos

        private TipoDadoTO FTipoDadoTO;


        #endregion

        #region Construtores

        private void ConstroiClasse() {
            Tabela = "tbTipoDado";
            Chave = "TPD_CODIGO";
            FTipoDadoTO = new TipoDadoTO();
        }
        /// <summary>
        /// Construtor da classe
        /// </summary>
        public TipoDadoNegocio() {
            ConstroiClasse();
        }

        /// <summary>
        /// Construtor da classe com numero de unidade de negocio
        /// </summary>
        /// <param name="numeroUnidadeNegocio"></param>
        public TipoDadoNegocio(int numeroUnidadeNegocio)
            : base(numeroUnidadeNegocio) {
            ConstroiClasse();
        }

        #endregion

        #region Métodos

        /// <summary>
        /// Recebe a situação do parametro de acordo com a consulta, 
        /// realiza a atualização da situação do banco.
        /// </summary>
        /// <param name="dados"></param>
        public override void AtualizaDados(DataSet dados) {
            // Generic data loads through the base class throw here, so callers must use
            // SelecionaPorCodigo or SelecionaTOs.
            throw new Exception("The method or operation is not implemented.");
        }

        /// <summary>
        /// Limpa os campos.
        /// </summary>
        public override void LimpaCampos() {
            throw new Exception("The method or operation is not implemented.");
        }

        /// <summary>
        /// Retorna array de parametros de acordo com a entidade atual
        /// </summary>
        /// <returns></returns>
        protected override SqlParameter[] ObtemParametros() {
            SqlParameter[] parametros = new SqlParameter[2];
            parametros[0] = new SqlParameter("@TPD_CODIGO", FTipoDadoTO.Codigo);
            parametros[1] = new SqlParameter("@TPD_DESCRICAO", FTipoDadoTO.Descricao);
            return parametros;
        }

        /// <summary>
        /// Converte o DataRow passado como parametro.
        /// </summary>
        /// <param name="drAtual"></param>
        private TipoDadoTO MontaTO(DataRow drAtual) {
            TipoDadoTO TipoDadoTO = new TipoDadoTO();
            TipoDadoTO.Codigo = drAtual["TPD_CODIGO"].ToString();
            TipoDadoTO.Descricao = Convert.ToString(drAtual["TPD_DESCRICAO"]);
            return TipoDadoTO;
        }

        /// <summary>
        /// Consulta de forma implicita.
        /// </summary>
        public static IEnumerable<AbstractTO> ObtemTiposDeDadosParaSincronizacao() {

            // The order of this array is the order of the list returned; the codes come from the
            // enum values, not from the database.
            TipoDadoEnum[] enumsSincronizacao = {
                                                    TipoDadoEnum.Grupo, 
                                                    TipoDadoEnum.Departamento, 
                                                    TipoDadoEnum.Secao, 
                                                    TipoDadoEnum.Setor, 
                                                    TipoDadoEnum.Linha, 
                                                    TipoDadoEnum.Familia, 
                                                    TipoDadoEnum.Produto, 
                                                    TipoDadoEnum.Portador,
                                                    TipoDadoEnum.Plano,
                                                    TipoDadoEnum.Fav,
                                                    TipoDadoEnum.CNPJEmitente,
                                                    TipoDadoEnum.CPFCNPJCodigoTipoDeContaCtaExt,
                                                    TipoDadoEnum.ImpostoPIS
                                                };
            return ObtemTiposDeDados(enumsSincronizacao);
        }

        /// <summary>
        /// Retorna uma lista de enumeradores convertido para uma lista de objetos TipoDadoTO.
        /// </summary>
        /// <param name="tipos"> Lista de enums que serão convertido para objetos TO </param>
        /// <returns>Uma lista de TipoDadoTO convertidos.</returns>
        private static IEnumerable<TipoDadoTO> ObtemTiposDeDados(params TipoDadoEnum[] tipos) {
            // The method is an iterator, so the translation lookups run only as the result is
            // enumerated, once per enumeration.
            if (tipos != null && tipos.Length > 0) {
                foreach (TipoDadoEnum tipo in tipos) {
                    TipoDadoTO to = new TipoDadoTO() { Descricao = TraducaoAlnolor.TraduzTagCache(LeitorAtributo.RecuperaTraducaoTagAttribute(tipo).ToString()) };
                    // The code is the numeric enum value as text, for example 5 becomes "5",
                    // matching the string Codigo used by MontaTO.
                    to.Codigo = ((Int32)tipo).ToString(); ;
                    yield return to;
                }
            }
        }

        /// <summary>
        /// Seleciona uma TipoDadoTO por Código.
        /// </summary>
        /// <param name="codigoTipoDado"></param>
        /// <returns></returns>
        public TipoDadoTO SelecionaPorCodigo(int codigoTipoDado) {
            TipoDadoNegocio negocio = new TipoDadoNegocio(NumeroUnidadeNegocio);
            TipoDadoTO to = null;
            // The full parameter array is built from the current entity, then the code slot is
            // replaced, so @TPD_DESCRICAO is still sent with it.
            SqlParameter[] parametros = ObtemParametros();
            parametros[0] = new SqlParameter("@TPD_CODIGO", codigoTipoDado);
            DataSet ds = Seleciona("selecionarPorCodigo", parametros);
            if (ds.Tables.Count > 0) {
                if (ds.Tables[0].Rows.Count > 0) {
                    to = MontaTO(ds.Tables[0].Rows[0]);
                }
            }
            return to;
        }

        /// <summary>
        /// Seleciona todos os TOs.
        /// </summary>
        /// <returns></returns>
        public override List<AbstractTO> SelecionaTOs() {
            List<AbstractTO> lstTo = new List<AbstractTO>();

            DataSet dados = base.Seleciona("selecionarTodos");
            // Without braces the foreach is the if body only; an empty dataset yields an empty
            // list.
            if (dados.Tables.Count > 0)
                foreach (DataRow drAtual in dados.Tables[0].Rows) {
                    lstTo.Add(MontaTO(drAtual));
                }

            return lstTo;
        }
        #endregion
    }
}
