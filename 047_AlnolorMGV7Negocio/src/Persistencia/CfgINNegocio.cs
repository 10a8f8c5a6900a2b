/*
 * Keeps the tbCfgIN configuration record, keyed by CIN_CODIGO, which holds an active flag and an
 * optional image code. AtualizaDados and LimpaCampos load or clear FCfgINTO, and ObtemParametros
 * turns it into save parameters. ModificaImagensItem uses the active flag to decide whether to
 * copy the configured image onto the items.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using Alnolor.Componentes;
using Alnolor.MGV7.Comuns;
using static Alnolor.MGV7.Comuns.BD_SQL;
using static Alnolor.MGV7.Comuns.BD_SQL.Tabela;
using Alnolor.MGV7.Comuns.TOs;
using Alnolor.MGV7.Comuns.Utils;

namespace Alnolor.MGV7.Negocio.Persistencia
{
	public class CfgINNegocio : AbstractNegocio
    {
        public CfgINTO FCfgINTO;

        private void ConstroiClasse()
        {
            UtilizaConexaoMatriz = false;

            FCfgINTO = new CfgINTO();
            SQLObj = new tbCfgIN();
            Tabela = SQLObj.Nome;
            Chave = "CIN_CODIGO";
        }

        public CfgINNegocio()
        {
            ConstroiClasse();
        }

        #region Construtores

        public CfgINNegocio(int numeroUnidadeNegocio) : base(numeroUnidadeNegocio)
        {
            ConstroiClasse();
        }

        #endregion

        /// <summary>
        /// IMG_CODIGO may be null and maps to a null CodigoImagem. CIN_ATIVO throws on DBNull.
        /// </summary>
        private CfgINTO MontaTO(DataRow drAtual)
        {
            CfgINTO cfgITO = new CfgINTO();
            cfgITO.Codigo = drAtual["CIN_CODIGO"].ToString();
            cfgITO.Ativo = Convert.ToBoolean(drAtual["CIN_ATIVO"]);
            cfgITO.CodigoImagem = Metodos.DBNullAsIntNullable(drAtual["IMG_CODIGO"]);
            //métodos que populariza os dados do TO dos campos do DataRow passado como parametro
            return cfgITO;
        }

        /// <summary>
        /// A null CodigoImagem is sent as DBNull rather than as a missing parameter value.
        /// </summary>
        protected override SqlParameter[] ObtemParametros()
        {
            SqlParameter[] spParms =
                {
                    Funcoes.CriaParametro("CIN_CODIGO", FCfgINTO.Codigo),
                    Funcoes.CriaParametro("CIN_ATIVO", FCfgINTO.Ativo),
                    Funcoes.CriaParametro("IMG_CODIGO", FCfgINTO.CodigoImagem.NullAsDBNull())
                };
            return spParms;
        }

        public override void AtualizaDados(DataSet dados)
        {
            if (dados.Tables[0].Rows.Count > 0)
            {
                DataRow drAtual = dados.Tables[0].Rows[0];
                FCfgINTO = MontaTO(drAtual);
                Codigo = drAtual[Chave].ToString();
            }
            else
            {
                // Se vir empty é por que a tabela de configuração está vazia, podendo assim assumir somente valor default do campo.
                LimpaCampos();
            }
            ChamaEventoDadoAtualizado();
        }

        /// <summary>
        /// Relies on CfgINTO's own initial values instead of setting explicit defaults.
        /// </summary>
        public override void LimpaCampos()
        {
            FCfgINTO = new CfgINTO();
            Codigo = string.Empty;
            ChamaEventoCadastroVazio();
        }

		#region Metodos para alterar conforme necessidade da classe

        /// <summary>
        /// Nothing happens unless the loaded record is active. When it is active, every item with a
        /// non-null IN_CODIGO gets the image code of the first tbCfgIN row returned, and a null
        /// image code clears their IMG_CODIGO.
        /// </summary>
        public void ModificaImagensItem()
        {
            Primeiro(); //METODO para selecionar o primeiro registro do tbCfgIN e trazer o Codigo do registro para minha classe aqui.
            if (FCfgINTO.Ativo)
            {
                string str = @"declare @codigoImg int
                                         set @codigoImg = (select top 1 tbcfgIN.IMG_CODIGO from tbcfgIN);            
                                         update tbItens set IMG_CODIGO = @codigoImg
                                         where tbitens.IN_CODIGO is not null";
                Executa(str);
            }
        }

        #endregion
    }
}
