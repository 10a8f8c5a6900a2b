/*
 * Loads, resets and saves log categories. Table name and key come from the tbCategoriaLog
 * definition. A single working VO, FCategoriaLogVO, carries the state: AtualizaDados fills it from
 * a result set, LimpaCampos and ValorPadrao reset it to defaults, and ObtemParametros turns it
 * into SQL parameters. While mapping rows, each category's description is also translated through
 * the shared TraducaoAlnolor instance, using the category's translation tag.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;

using static Alnolor.MGV7.Comuns.BD_SQL.Tabela;
using Alnolor.MGV7.Comuns.InterfaceNegocio;
using Alnolor.MGV7.Comuns.TOs;
using Alnolor.MGV7.Comuns.Utils;

using Alnolor.Componentes;

namespace Alnolor.MGV7.Negocio.Persistencia
{
    public class CategoriaLogNegocio : AbstractNegocio, ICategoriaLogNegocio
    {
        #region Construtores

        /// <summary>
        /// The table name is read from SQLObj, so SQLObj must be assigned first.
        /// </summary>
        private void ConstroiClasse()
        {
            this.SQLObj = new tbCategoriaLog();
            this.Tabela = this.SQLObj.Nome;
            this.Chave = "CLG_SEQUENCIAL";
            this.FCategoriaLogVO = new CategoriaLogVO();
        }
        /// <summary>
        /// Construtor padrão
        /// </summary>
        public CategoriaLogNegocio()
        {
            this.ConstroiClasse();
        }

        public CategoriaLogNegocio(int unidadeNegocio)
            : base(unidadeNegocio)
        {
            this.ConstroiClasse();
        }

        #endregion Construtores

        #region Métodos

        /// <summary>
        /// DescricaoTraduzida is looked up in the translation catalogue by the integer tag in
        /// CLG_COD_TRAD_DESCRICAO. It is not taken from CLG_DESCRICAO.
        /// </summary>
        private CategoriaLogVO MontaTO(DataRow drAtual)
        {
            CategoriaLogVO obj = new CategoriaLogVO();
            Idioma idioma = new Idioma();

            obj.Codigo = Convert.ToString(drAtual["CLG_SEQUENCIAL"]);
            obj.Descricao = Convert.ToString(drAtual["CLG_DESCRICAO"]);
            obj.TagDescricao = Convert.ToInt32(drAtual["CLG_COD_TRAD_DESCRICAO"]);
            obj.DescricaoTraduzida = TraducaoAlnolor.ObtemInstancia().PegaMensagem(obj.TagDescricao);
            obj.ExibeMsg = Convert.ToBoolean(drAtual["CLG_EXIBE_MSG"]);
            obj.QtdeDiasAntesApagar = Convert.ToInt32(drAtual["CLG_QTDE_DIAS_ANTES_APAGAR"]);

            return obj;
        }


        /// <summary>
        /// Only the first row is loaded. On an empty table the fields are reset instead, which
        /// raises the empty-record event, and then the updated-data event is raised in both cases.
        /// </summary>
        public override void AtualizaDados(DataSet dados)
        {
            if (dados.Tables[0].Rows.Count > 0)
            {
                DataRow drAtual = dados.Tables[0].Rows[0];
                this.FCategoriaLogVO = this.MontaTO(drAtual);
                this.Codigo = Convert.ToString(drAtual["CLG_SEQUENCIAL"]);
            }
            else
            {
                this.LimpaCampos();
            }

            this.ChamaEventoDadoAtualizado();
        }

        /// <summary>
        /// Overwrites the existing VO in place and returns that same instance, so any caller
        /// holding it sees the reset. New categories default to showing messages and keeping
        /// entries for 30 days.
        /// </summary>
        public CategoriaLogVO ValorPadrao()
        {
            this.FCategoriaLogVO.Codigo = string.Empty;
            this.FCategoriaLogVO.Descricao = string.Empty;
            this.FCategoriaLogVO.DescricaoTraduzida = string.Empty;
            this.FCategoriaLogVO.ExibeMsg = true;
            this.FCategoriaLogVO.QtdeDiasAntesApagar = 30;
            this.FCategoriaLogVO.TagDescricao = 0;

            return this.FCategoriaLogVO;
        }

        public override void LimpaCampos()
        {
            this.ValorPadrao();
            this.Codigo = string.Empty;

            this.ChamaEventoCadastroVazio();
        }

        /// <summary>
        /// Parameter names are derived from the column names by TabelaBase.GetParametro, so they
        /// follow the same naming as the table definition.
        /// </summary>
        protected override SqlParameter[] ObtemParametros()
        {
            SqlParameter[] parametros = new SqlParameter[]
            {
                new SqlParameter(TabelaBase.GetParametro("CLG_SEQUENCIAL"), this.FCategoriaLogVO.Codigo),
                new SqlParameter(TabelaBase.GetParametro("CLG_COD_TRAD_DESCRICAO"), this.FCategoriaLogVO.TagDescricao),
                new SqlParameter(TabelaBase.GetParametro("CLG_DESCRICAO"), this.FCategoriaLogVO.Descricao),
                new SqlParameter(TabelaBase.GetParametro("CLG_EXIBE_MSG"),this.FCategoriaLogVO.ExibeMsg),
                new SqlParameter(TabelaBase.GetParametro("CLG_QTDE_DIAS_ANTES_APAGAR"),this.FCategoriaLogVO.QtdeDiasAntesApagar)
            };
            return parametros;
        }

        /// <summary>
        /// Uses the internationalized query. It checks only that a table came back: with no table
        /// the list is empty, and with an empty table the loop does not run.
        /// </summary>
        public override List<AbstractTO> SelecionaTOs()
        {
            List<AbstractTO> lista = new List<AbstractTO>();

            DataSet ds = this.Seleciona(tbCategoriaLog.QueryInternacionalizada);

            if (ds.Tables.Count > 0)
            {
                foreach (DataRow row in ds.Tables[0].Rows)
                {
                    lista.Add(this.MontaTO(row));
                }
            }

            return lista;
        }

        #endregion

        #region Propriedades

        public CategoriaLogVO FCategoriaLogVO { get; set; }

        #endregion
    }
}
