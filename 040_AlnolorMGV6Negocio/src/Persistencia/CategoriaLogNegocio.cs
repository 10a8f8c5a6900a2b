/*
 * Converts rows of the log-category table into CategoriaLogVO objects and turns the current
 * FCategoriaLogVO back into SQL parameters, on top of AbstractNegocio. ConstroiClasse sets the
 * table name from tbCategoriaLog, the key column and a fresh VO. AtualizaDados loads the first row
 * into FCategoriaLogVO and Codigo, or resets both when there is no row. ObtemParametros reads
 * FCategoriaLogVO, so the VO must already hold the values to persist. SelecionaTOs runs the
 * internationalized query and maps every row.
 */
using Alnolor.Componentes;
using Alnolor.MGV6.Comuns;
using static Alnolor.MGV6.Comuns.BD_SQL.Tabela;
using Alnolor.MGV6.Comuns.TOs;
using Alnolor.MGV6.Comuns.Utils;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;

namespace Alnolor.MGV6.Negocio.Persistencia
{
    public class CategoriaLogNegocio : AbstractNegocio
    {
        public CategoriaLogVO FCategoriaLogVO;

        private void ConstroiClasse()
        {
            SQLObj = new tbCategoriaLog();
            Tabela = SQLObj.Nome;
            Chave = "CLG_SEQUENCIAL";
            FCategoriaLogVO = new CategoriaLogVO();
        }

        #region Construtores
        public CategoriaLogNegocio()

        {
            ConstroiClasse();
        }

        public CategoriaLogNegocio(int unidadeNegocio)
            : base(unidadeNegocio)
        {
            ConstroiClasse();
        }
        #endregion

        #region Metodos privados
        /// <summary>
        /// Builds a new VO for each row. DescricaoTraduzida is looked up by the numeric tag, not
        /// read from the row. Convert.ToString turns a NULL text column into an empty string, but
        /// Convert.ToInt32 and Convert.ToBoolean throw on DBNull.
        /// </summary>
        private CategoriaLogVO MontaTO(System.Data.DataRow drAtual)
        {
            var vo = new CategoriaLogVO();
            var idioma = new Idioma();
            vo.Codigo = Convert.ToString(drAtual["CLG_SEQUENCIAL"]);
            vo.Descricao = Convert.ToString(drAtual["CLG_DESCRICAO"]);
            vo.TagDescricao = Convert.ToInt32(drAtual["CLG_COD_TRAD_DESCRICAO"]);           
            vo.DescricaoTraduzida = TraducaoAlnolor.ObtemInstancia().PegaMensagem(vo.TagDescricao);
            vo.ExibeMsg = Convert.ToBoolean(drAtual["CLG_EXIBE_MSG"]);
            vo.QtdeDiasAntesApagar = Convert.ToInt32(drAtual["CLG_QTDE_DIAS_ANTES_APAGAR"]);
            return vo;
        }

        #endregion

        #region Propertys

        #endregion

        #region Metodos

        /// <summary>
        /// Only the first row of the first table is used, and the DataSet must contain at least one
        /// table. The data-updated event is raised in both branches, so an empty result raises the
        /// empty-record event first and then this one.
        /// </summary>
        public override void AtualizaDados(System.Data.DataSet dados)
        {
            if (dados.Tables[0].Rows.Count > 0)
            {
                var drAtual = dados.Tables[0].Rows[0];
                FCategoriaLogVO = MontaTO(drAtual);
                Codigo = Convert.ToString(drAtual["CLG_SEQUENCIAL"]);
            }
            else
            {
                LimpaCampos();
            }

            ChamaEventoDadoAtualizado();
        }

        /// <summary>
        /// Resets the existing FCategoriaLogVO in place and returns that same instance, so any
        /// earlier reference to it also sees the defaults: messages shown and 30 days before
        /// deletion.
        /// </summary>
        public CategoriaLogVO ValorPadrao()
        {
            FCategoriaLogVO.Codigo = string.Empty;
            FCategoriaLogVO.Descricao = string.Empty;
            FCategoriaLogVO.DescricaoTraduzida = string.Empty;
            FCategoriaLogVO.ExibeMsg = true;
            FCategoriaLogVO.QtdeDiasAntesApagar = 30;
            FCategoriaLogVO.TagDescricao = 0;

            return FCategoriaLogVO;
        }

        public override void LimpaCampos()
        {
            ValorPadrao();
            Codigo = string.Empty;
            ChamaEventoCadastroVazio();
        }

        /// <summary>
        /// Five parameters whose names come from TabelaBase.GetParametro. The key is taken from the
        /// VO's Codigo string, not from the base Codigo.
        /// </summary>
        protected override SqlParameter[] ObtemParametros()
        {
            var parametros = new SqlParameter[5];
            parametros[0] = new SqlParameter(TabelaBase.GetParametro("CLG_SEQUENCIAL"), FCategoriaLogVO.Codigo);
            parametros[1] = new SqlParameter(TabelaBase.GetParametro("CLG_COD_TRAD_DESCRICAO"), FCategoriaLogVO.TagDescricao);
            parametros[2] = new SqlParameter(TabelaBase.GetParametro("CLG_DESCRICAO"), FCategoriaLogVO.Descricao);
            parametros[3] = new SqlParameter(TabelaBase.GetParametro("CLG_EXIBE_MSG"), FCategoriaLogVO.ExibeMsg);
            parametros[4] = new SqlParameter(TabelaBase.GetParametro("CLG_QTDE_DIAS_ANTES_APAGAR"), FCategoriaLogVO.QtdeDiasAntesApagar);

            return parametros;
        }

        /// <summary>
        /// If the query returns no tables the list is empty rather than null.
        /// </summary>
        public override List<AbstractTO> SelecionaTOs()
        {
            var retorno = new List<AbstractTO>();

            DataSet dsCategoriaLog = Seleciona(tbCategoriaLog.QueryInternacionalizada);
            if (dsCategoriaLog.Tables.Count > 0)
            {
                foreach (DataRow drAtual in dsCategoriaLog.Tables[0].Rows)
                {
                    retorno.Add(MontaTO(drAtual));
                }
            }
            return retorno;
        }

        #endregion
    }
}
