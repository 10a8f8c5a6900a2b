/*
 * Manages the tbIdioma language table: it reads rows into IdiomaTO, saves them, and marks one
 * language as the default. ConstroiClasse runs from both constructors and fixes the connection
 * choice, table and key. Salva and DefineIdioma clear the translation tag cache only after they
 * succeed, so later lookups see the new data. The static ConfiguraIdiomaDaInstalacao chains these
 * steps: it maps the installation language to a code, calls DefineIdioma, records that the update
 * ran, and reloads translations. In central global-client mode it also rewrites three ini flags.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using Alnolor.MGV6.Comuns;
using static Alnolor.MGV6.Comuns.BD_SQL.Tabela;
using Alnolor.MGV6.Comuns.Enums;
using Alnolor.MGV6.Comuns.TOs;
using Alnolor.MGV6.Comuns.Utils;

using Alnolor.Componentes;

namespace Alnolor.MGV6.Negocio.Persistencia
{
    public class IdiomaNegocio : AbstractNegocio
    {
        /// <summary>
        /// Holds the current record. ObtemParametros reads it, AtualizaDados and LimpaCampos
        /// replace it, and DefineIdioma overwrites its Codigo.
        /// </summary>
        public IdiomaTO FIdiomaTO; 

        #region Construtores

        private void ConstroiClasse()
        {
            // The matrix connection is used when either central mode flag is set. The flags are
            // read once, at construction.
            this.UtilizaConexaoMatriz = InformacoesMGV.ModoCentral || InformacoesMGV.ModoCentralLoja;
            this.FIdiomaTO = new IdiomaTO();
            this.SQLObj = new tbIdioma();
            this.Tabela = this.SQLObj.Nome;
            this.Chave = this.SQLObj.Identity;
        }

        public IdiomaNegocio()
            : base()
        {
            this.ConstroiClasse();
        }

        public IdiomaNegocio(int unidadeNegocio)
            : base(unidadeNegocio)
        {
            this.ConstroiClasse();
        }

        #endregion Construtores

        #region Metodos Publicos

        /// <summary>
        /// When the base save reports failure, the cache is left as it was.
        /// </summary>
        public override bool Salva()
        {
            bool retorno = base.Salva();
            if (retorno)
                TraducaoAlnolor.LimpaTraduzTagCache();

            return retorno;
        }

        public override void AtualizaDados(DataSet dados)
        {
            // Only the first row is read, and Codigo is taken from the IDM_CODIGO column.
            if (dados.Tables[0].Rows.Count > 0)
            {
                DataRow dr = dados.Tables[0].Rows[0];
                this.Codigo = dr[CONSTANTES.IDM_CODIGO].ToString();
                this.FIdiomaTO = this.MontaTO(dr);
            }
            else
            {
                this.LimpaCampos();
            }

            this.ChamaEventoDadoAtualizado();
        }

        /// <summary>
        /// Raises the empty-record event. An empty result in AtualizaDados therefore raises that
        /// event and then the updated event.
        /// </summary>
        public override void LimpaCampos()
        {
            this.FIdiomaTO = new IdiomaTO();
            this.Codigo = string.Empty;

            this.ChamaEventoCadastroVazio();
        }
        #endregion Metodos Publicos

        #region Metodos Privados

        /// <summary>
        /// The three parameters are sent in this order: code, description, default flag. All names
        /// are built through TabelaBase.GetParametro.
        /// </summary>
        protected override SqlParameter[] ObtemParametros()
        {
            SqlParameter[] parametros = new SqlParameter[3];
            parametros[0] = new SqlParameter(TabelaBase.GetParametro(CONSTANTES.IDM_CODIGO), this.FIdiomaTO.Codigo);
            parametros[1] = new SqlParameter(TabelaBase.GetParametro("IDM_DESCRICAO"), this.FIdiomaTO.Descricao);
            parametros[2] = new SqlParameter(TabelaBase.GetParametro("IDM_DEFAULT"), this.FIdiomaTO.Default);

            return parametros;
        }

        /// <summary>
        /// Clears every flag and then sets the chosen code, both in one transaction, so after
        /// commit only rows with that code are flagged. FIdiomaTO.Codigo is overwritten before the
        /// transaction and is not restored if it fails.
        /// </summary>
        public void DefineIdioma(string codigoIdioma)
        {
            this.FIdiomaTO.Codigo = codigoIdioma;

            SqlParameter[] parametros = new SqlParameter[1];
            // The parameter name here is written literally, not built through GetParametro.
            parametros[0] = new SqlParameter("@IDM_CODIGO", codigoIdioma);

            TransactionFacade transacao = TransactionFacade.ObtemInstancia(this);
            try
            {
                // The connection opens before the transaction begins. The finally block closes it
                // whether the commit happens or not.
                this.AbreConexao();
                transacao.BeginTransaction();

                //Setando o default pra zero pois os outros podem estar ligados
                this.Executa("UPDATE TBIDIOMA SET IDM_DEFAULT = 0");

                // Salva o idioma default
                int retorno = this.Executa("UPDATE TBIDIOMA SET IDM_DEFAULT = 1 WHERE IDM_CODIGO = @IDM_CODIGO", parametros, false);
                // No matching row: the rollback below restores the flags cleared above.
                if (retorno == 0)
                    throw new Exception("Não foi possível salvar o idioma padrão!");

                transacao.CommitTransaction();
            }
            catch
            {
                transacao.RollBackTransaction();
                // Rethrows the original exception. The cache clearing below is then skipped, so
                // cached translations stay untouched on failure.
                throw;
            }
            finally
            {
                this.FinalizaConexao();
            }

            // Runs only after a commit, once the connection has been closed.
            TraducaoAlnolor.LimpaTraduzTagCache();
        }

        #endregion Metodos Privados

        /// <summary>
        /// Returns every row of the first table, or an empty list when no table comes back.
        /// </summary>
        public override List<AbstractTO> SelecionaTOs()
        {
            List<AbstractTO> retorno = new List<AbstractTO>();
            DataSet dados = Seleciona(this.SQLObj.QuerySelecionaTodos);

            if (dados.Tables.Count > 0)
            {
                foreach (DataRow dr in dados.Tables[0].Rows)
                {
                    retorno.Add(MontaTO(dr));
                }
            }

            return retorno;
        }

        internal IdiomaTO MontaTO(DataRow drAtual)
        {
            IdiomaTO to = new IdiomaTO();

            to.Codigo = drAtual[CONSTANTES.IDM_CODIGO].ToString();
            // Convert.ToString turns DBNull into an empty string. Convert.ToBoolean on the next
            // line throws on DBNull.
            to.Descricao = Convert.ToString(drAtual["IDM_DESCRICAO"]);
            to.Default = Convert.ToBoolean(drAtual["IDM_DEFAULT"]);

            return to;
        }

        // Configura idioma default da instalação com o da máquina/tradução atual
        public static void ConfiguraIdiomaDaInstalacao()
        {
            // Does nothing unless Funcoes reports an update is needed. The language name is
            // upper-cased before it is mapped to a numeric code.
            if (Funcoes.GetPrecisaAtualizarIdioma())
            {

                string idioma = Funcoes.GetLanguageMGV6().ToUpper();
                int IdiomaCodigo = Funcoes.GetCodigoIdiomaInstalacao(idioma);

                // Any exception in this block is swallowed. SetIdiomaAtualizado(true) is reached
                // only when DefineIdioma returns normally.
                try
                {
                    // The unit number comes from InformacoesMGV.CodigoLojaOuMatriz.
                    IdiomaNegocio NgIdioma = new IdiomaNegocio(InformacoesMGV.CodigoLojaOuMatriz());
                    NgIdioma.DefineIdioma(IdiomaCodigo.ToString());
                    Funcoes.SetIdiomaAtualizado(true);

                    // Recarrega tradução para o idioma related To db
                    TraducaoAlnolor.ObtemInstancia().RecarregaIdiomaDefault();
                    TraducaoAlnolor.LimpaTraduzTagCache();

                    // Applies only in central mode with the global client. The ini is reloaded
                    // before three Interface keys are written as "False".
                    if (InformacoesMGV.ModoCentral && InformacoesMGV.VersaoMGVGlobalClient)
                    {

                        MgvIni.CarregaIni();

                        MgvIni.Save("Interface", "MGV_ApenasUmaInstanciaRodando", "False");
                        MgvIni.Save("Interface", "PainelControle_ApenasUmaInstanciaRodando", "False");
                        MgvIni.Save("Interface", "Monitor_ApenasUmaInstanciaRodando", "False");
                    }

                }
                catch(Exception)
                {
                }
            }

        }

        /// <summary>
        /// Loads every row and returns the first one flagged Default, in query order. Returns null
        /// when none is flagged.
        /// </summary>
        public IdiomaTO SelecionaDefault()
        {
            List<AbstractTO> lista = this.SelecionaTOs();
            IdiomaTO idiomaTO = lista.Cast<IdiomaTO>().Where(i => i.Default).FirstOrDefault();
            return idiomaTO;
        }

        #region Estrutura

        /// <summary>
        /// IDM_CODIGO names the key column used by AtualizaDados, MontaTO and ObtemParametros.
        /// </summary>
        public struct CONSTANTES
        {
            public const string IDM_CODIGO = "IDM_CODIGO";
            public const string TABELA_IDM_DEFAULT = "IDIOMA_DEFAULT";
        }
        #endregion Estrutura
    }
}
