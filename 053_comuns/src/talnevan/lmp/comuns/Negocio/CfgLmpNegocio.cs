/*
 * Maps the configuration record of the table behind LmpConfigTable to and from a CfgLmp held in
 * Entidade, on top of CadastroBase. The overrides turn Entidade into the Codigo, Data and
 * FilaFeedBackAtiva parameters for saving. They also turn rows back into CfgLmp objects through
 * ReadEntity. CriaTabela, CriaRegistroDefault and AtualizarTabela prepare the table. The two
 * feedback-queue switches load the first record, change one flag and save it.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using static talnevan.lmp.comuns.BD_SQL.Tabela;
using Alnolor.Componentes;
using talnevan.lmp.comuns.TOs;


namespace talnevan.lmp.comuns.Negocio
{
    public class CfgLmpNegocio : CadastroBase
    {
        #region Atributos Publicos
        public CfgLmp Entidade;
        #endregion

        #region Construtores
        public CfgLmpNegocio() : base()
        {
            InicializaNegocio();
        }

        public CfgLmpNegocio(int unidadeNegocio)
            : base(unidadeNegocio)
        {
            InicializaNegocio();
        }
        #endregion

        #region Metodos Privados

        private void InicializaNegocio()
        {
            this.Entidade = new CfgLmp();
            // Chave is the same decoded string used for the Codigo parameter and column, so
            // records are keyed by Codigo.
            this.Chave = StringDecoder.ff(-400547873);
            this.SQLObj = new LmpConfigTable() as TabelaBase;
            this.Tabela = this.SQLObj.Nome;

            base.UtilizaConexaoMatriz = false;
        }

        #endregion

        #region Metodos Publicos

        public override void AtualizaDados(DataSet dados)
        {
            // Entidade is reset first, so a DataSet with no tables or no rows leaves a fresh
            // CfgLmp rather than the previous record.
            this.Entidade = new CfgLmp();

            if (dados.Tables.Count > 0 && dados.Tables[0].Rows.Count > 0)
            {
                DataRow dr = dados.Tables[0].Rows[0];

                this.Entidade = ReadEntity(dr);
                this.Codigo = this.Codigo;
            }
        }

        public override void LimpaCampos()
        {
            this.Entidade = new CfgLmp();
        }

        protected override SqlParameter[] ObtemParametros()
        {
            // The parameter names are the same decoded strings that ReadEntity reads as column
            // names, which keeps saving and loading symmetric.
            return new SqlParameter[] { Funcoes.CriaParametro(StringDecoder.ff(-400547873), this.Entidade.Codigo)
                                       ,Funcoes.CriaParametro(StringDecoder.ff(-400542280), this.Entidade.Data)
                                       ,Funcoes.CriaParametro(StringDecoder.ff(-400542295), this.Entidade.FilaFeedBackAtiva)
                                      };
        }

        internal CfgLmp ReadEntity(DataRow dr)
        {
            // Convert.ToBoolean and Convert.ToDateTime throw on DBNull, so every row must have
            // values in the flag and date columns.
            CfgLmp ret = new CfgLmp()
            {
                Codigo = dr[StringDecoder.ff(-400547873)].ToString()
                , FilaFeedBackAtiva = Convert.ToBoolean(dr[StringDecoder.ff(-400542295)])
                , Data = Convert.ToDateTime(dr[StringDecoder.ff(-400542280)])
            };


            return ret;
        }
        protected override EBase ObtemEntidade()
        {
            return this.Entidade;
        }

        protected override Boolean SalvaEntidadesFilhas()
        {
            return true;
        }

        protected override string ValidaCamposExclusivos()
        {
            return string.Empty;
        }

        #endregion

        #region SelecaoObjeto
        #region CarregaEntidade
        /// <summary>
        /// With preencherEntidadeNVS false the row is only returned and Entidade is untouched. With
        /// true it also becomes the current entity.
        /// </summary>
        public override EBase CarregaEntidade(DataRow linha, Boolean preencherEntidadeNVS)
        {
            CfgLmp entidade = ReadEntity(linha);

            if (preencherEntidadeNVS)
            {
                Entidade = entidade;
            }

            return entidade;
        }

        #endregion

        #region LimpaEntidade
        protected override EBase LimpaEntidade(Boolean preencherEntidadeNVS)
        {
            CfgLmp entidade = new CfgLmp();

            if (preencherEntidadeNVS)
            {
                Entidade = entidade;
            }

            return entidade;
        }
        #endregion
        #endregion

        /// <summary>
        /// Keeps the numeric and text keys in step. For example, a generated 17 sets Sequencial to
        /// 17 and both Codigo fields to "17".
        /// </summary>
        protected override void AtualizaCampoSequencial(int valorCampoSequencial)
        {
            Entidade.Sequencial = valorCampoSequencial;
            Entidade.Codigo = valorCampoSequencial.ToString();
            Codigo = valorCampoSequencial.ToString();
        }

        public void CriaTabela()
        {
            ExecutaComando(StringDecoder.ff(-400542645), null);
        }

        public void CriaRegistroDefault()
        {
            // Only an empty table gets the default row, so calling this repeatedly does not add
            // more rows.
            if (QuantidadeRegistros(null) == 0)
            {
                Entidade = new CfgLmp();

                NovoRegistro = true;
                Salva();
            }
        }

        /// <summary>
        /// Brings an existing table up to use: the default record is written when the table has none.
        /// </summary>
        public void AtualizarTabela()
        {
            CriaRegistroDefault();
        }

        public void DesativaFilaFeedBack()
        {
            // Primeiro runs before the flag is changed, so Salva writes back the first stored
            // record with only FilaFeedBackAtiva altered.
            Primeiro(null);
            Entidade.FilaFeedBackAtiva = false;
            Salva();
        }

        public void AtivaFilaFeedBack()
        {
            // Same order as in DesativaFilaFeedBack: load the first record, set the flag, then
            // save.
            Primeiro(null);
            Entidade.FilaFeedBackAtiva = true;
            Salva();
        }

    }
}
