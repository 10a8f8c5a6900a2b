/*
 * Maps rows of the store-label table to EtiquetaLojaTO objects and keeps them in step with the
 * labels chosen for the logged-in store. Reads go through the base Seleciona with a named query,
 * and every row becomes a TO through MontaTO. Writes use the inherited Codigo plus the single
 * FEtiquetaLojaTO, so a method that sets them, such as AssociaEtiquetasLoja or
 * ExcluiEtiquetasAssociadaALoja, overwrites whatever record the instance held before.
 * ManipulaEtiquetaLoja is the combined path: it links missing images to the chosen labels, then
 * creates their store rows, then deletes the unchosen rows that no scale points at, all inside one
 * TransactionFacade transaction.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data;
using System.Data.SqlClient;
using Alnolor.MGV6.Comuns;
using Alnolor.MGV6.Comuns.TOs;
using Alnolor.MGV6.Comuns.Utils;

namespace Alnolor.MGV6.Negocio.Persistencia
{
    public class EtiquetaLojaNegocio : AbstractNegocio
    {
        public EtiquetaLojaTO FEtiquetaLojaTO;

        private IList<int> FRegistrosInseridos = new List<int>();

        public IList<int> RegistrosInseridos { get { return FRegistrosInseridos; } set { FRegistrosInseridos = value; } }

        /// <summary>
        /// Both constructors call this, so every instance targets tbEtiquetaLoja keyed by
        /// ETL_CODIGO and starts with an empty working TO rather than null.
        /// </summary>
        private void ConstroiClasse()
        {
            Tabela = "tbEtiquetaLoja";
            Chave = "ETL_CODIGO";
            FEtiquetaLojaTO = new EtiquetaLojaTO();
        }


        public EtiquetaLojaNegocio(int numeroUnidade)
            : base(numeroUnidade)
        {
            ConstroiClasse();
        }

        public EtiquetaLojaNegocio()
        {
            ConstroiClasse();
        }

        /// <summary>
        /// Loads only the first row of the first table. On an empty table LimpaCampos raises the
        /// empty-record event, and the updated-data event is still raised afterwards, so listeners
        /// see both.
        /// </summary>
        public override void AtualizaDados(DataSet dados)
        {
            if (dados.Tables[0].Rows.Count > 0)
            {
                DataRow dr = dados.Tables[0].Rows[0];
                Codigo = dr["ETL_CODIGO"].ToString();
                FEtiquetaLojaTO = MontaTO(dr);
            }
            else
            {
                LimpaCampos();
            }
            ChamaEventoDadoAtualizado();
        }

        /// <summary>
        /// Resets the key to an empty string and the label code to 0 on the existing TO instead of
        /// replacing it, so references held elsewhere see the cleared values.
        /// </summary>
        public override void LimpaCampos()
        {
            Codigo = string.Empty;
            FEtiquetaLojaTO.Codigo = Codigo;
            FEtiquetaLojaTO.CodigoEtiqueta = 0;
            ChamaEventoCadastroVazio();
        }

        /// <summary>
        /// The parameters come from instance state rather than arguments, so Codigo and
        /// FEtiquetaLojaTO.CodigoEtiqueta must be set before any base operation that requests them.
        /// </summary>
        protected override System.Data.SqlClient.SqlParameter[] ObtemParametros()
        {
            SqlParameter[] parametros = new SqlParameter[]{
                new SqlParameter("@ETQ_CODIGO", FEtiquetaLojaTO.CodigoEtiqueta),
                new SqlParameter("@ETL_CODIGO", Codigo)
            };
            return parametros;
        }

        /// <summary>
        /// Returns null, not an empty TO, when the query yields no table or no rows; only the first
        /// row is used.
        /// </summary>
        public EtiquetaLojaTO SelecionaEtiquetaLojaPorCodigo(int codigoEtiquetaLoja)
        {
            EtiquetaLojaTO ret = null;
            DataSet dataSet;

            SqlParameter[] parameters = { new SqlParameter("@ETL_CODIGO", codigoEtiquetaLoja) };
            dataSet = Seleciona("selecionarPorCodigo", parameters);

            if (dataSet.Tables.Count > 0 && dataSet.Tables[0].Rows.Count > 0)
            {
                DataRow dr = dataSet.Tables[0].Rows[0];
                ret = MontaTO(dr);
            }
            return ret;
        }

        public EtiquetaLojaTO SelecionaEtiquetaLojaPorEtiqueta(int codigoEtiqueta)
        {
            EtiquetaLojaTO ret = null;
            DataSet dataSet = new DataSet();

            SqlParameter[] parameters = { new SqlParameter("@ETQ_CODIGO", codigoEtiqueta) };
            dataSet = Seleciona("selecionaEtiquetaLojaPorEtiqueta", parameters);

            if (dataSet.Tables.Count > 0 && dataSet.Tables[0].Rows.Count > 0)
            {
                // The last row is used, so when several store rows share the label, the one
                // returned is whichever the query puts at the end.
                DataRow dr = dataSet.Tables[0].Rows[dataSet.Tables[0].Rows.Count - 1];
                ret = MontaTO(dr);
            }
            return ret;
        }

        /// <summary>
        /// Returns an empty list, never null, when the query returns no table or no rows.
        /// </summary>
        public IList<EtiquetaLojaTO> SelecionaEtiquetaLojaPorLoja()
        {
            DataSet dataSet;

            List<EtiquetaLojaTO> ret= new List<EtiquetaLojaTO>();

            dataSet = Seleciona("selecionaEtiquetaLojaPorLoja", null);

            if (dataSet.Tables.Count > 0)
            {
                foreach (DataRow dr in dataSet.Tables[0].Rows)
                {
                    ret.Add(MontaTO(dr));
                }
            }
            return ret;
        }

        public IList<EtiquetaLojaTO> SelecionaEtiquetaLojaPorLojaETipoBalanca(int codigoLoja, int codigoTipoBalanca)
        {
            DataSet dataSet;
            List<EtiquetaLojaTO> etiqueLojaList = new List<EtiquetaLojaTO>();

            SqlParameter[] parameters = { new SqlParameter("TPB_CODIGO", codigoTipoBalanca) };

            dataSet = Seleciona("selecionarEtiquetaLojaPorTipoBalancaELoja", parameters);

            if (dataSet.Tables.Count > 0)
            {
                foreach (DataRow dr in dataSet.Tables[0].Rows)
                {
                    etiqueLojaList.Add(MontaTO(dr));
                }
            }
            return etiqueLojaList;
        }

        /// <summary>
        /// Wraps the base insert in a transaction: any exception rolls it back, is logged under the
        /// persistence category and is thrown again to the caller.
        /// </summary>
        internal override void Insere()
        {
            TransactionFacade transactionFacade = TransactionFacade.ObtemInstancia(this);

            try
            {
                transactionFacade.BeginTransaction();
                base.Insere();
                transactionFacade.CommitTransaction();
            }
            catch (Exception ex)
            {
                transactionFacade.RollBackTransaction();
                LoggerApp.GeraLog(Alnolor.Componentes.Logger.CategoriaLogAplicacao.CATEGORIA_4_PERSISTENCIA, ex, this.GetType().ToString(), System.Reflection.MethodBase.GetCurrentMethod().Name, InformacoesMGV.CodigoUsuarioCorrente);
                throw ex;
            }
        }

        /// <summary>
        /// Runs the select-all query and returns every row as an AbstractTO; an empty result gives
        /// an empty list.
        /// </summary>
        public override List<AbstractTO> SelecionaTOs()
        {
            DataSet ds;
            List<AbstractTO> lista = new List<AbstractTO>();

            ds = Seleciona("selecionarTodos");

            if (ds.Tables.Count > 0)
            {
                foreach (DataRow dr in ds.Tables[0].Rows)
                {
                    lista.Add(MontaTO(dr));
                }
            }
            return lista;
        }

        /// <summary>
        /// Deletes the store rows in the given list using the caller's transaction, so nothing here
        /// commits. Codigo is overwritten with each entry's key before Exclui, and a false result
        /// from Exclui becomes an exception. Any error is logged, copied into MensagemErroCadastro
        /// and thrown again, which stops the loop at the failing entry. An empty list deletes
        /// nothing.
        /// </summary>
        public void ExcluiEtiquetasAssociadaALoja(List<EtiquetaLojaTO> listaEtiquetasParaDesassociar, TransactionFacade transactionFacade)
        {
            ImagemEtiquetaNegocio imagemEtiquetaNegocio;

            // The image-label component comes from the same TransactionFacade, so its unlinking
            // runs in the caller's transaction.
            imagemEtiquetaNegocio = transactionFacade.Fabrica<ImagemEtiquetaNegocio>(this.NumeroUnidadeNegocio);


            try
            {
                foreach (EtiquetaLojaTO etiqueta in listaEtiquetasParaDesassociar)
                {
                    Codigo = etiqueta.Codigo;

                    foreach (EtiquetaLojaTO etiquetaLoja in listaEtiquetasParaDesassociar)
                    {
                        imagemEtiquetaNegocio.DesassociaImagemEtiqueta(etiquetaLoja.CodigoEtiqueta);
                    }

                    if (!Exclui())
                    {
                        throw new Exception("Erro ao desassociar etiqueta");
                    }
                }

            }
            catch (Exception ex)
            {
                LoggerApp.GeraLog(Alnolor.Componentes.Logger.CategoriaLogAplicacao.CATEGORIA_4_PERSISTENCIA, ex, this.GetType().ToString(), System.Reflection.MethodBase.GetCurrentMethod().Name, InformacoesMGV.CodigoUsuarioCorrente);
                MensagemErroCadastro = ex.Message;
                throw ex;
            }

        }

        /// <summary>
        /// Returns the rows that were kept because a scale still uses them. Errors are not thrown:
        /// the transaction is rolled back, the message is stored and the error event is raised, and
        /// the list is then returned in its current state. If the failure happens before the delete
        /// step, that list is still the empty one created here.
        /// </summary>
        public List<EtiquetaLojaTO> ManipulaEtiquetaLoja(List<EtiquetaTO> etiquetasParaAssociar, List<EtiquetaLojaTO> etiquetasParaDesassociar)
        {
            List<EtiquetaLojaTO> listaEtiquetasLojaQueNaoPodemSerExcluidas = new List<EtiquetaLojaTO>();
            TransactionFacade transaction = TransactionFacade.ObtemInstancia(this);

            try
            {
                // The connection is opened before the transaction begins and is always finalized
                // in the finally block, whether or not the commit happened.
                AbreConexao();
                transaction.BeginTransaction();

                // This call and the next raise the error event themselves and rethrow, so a
                // failure inside them rolls back the whole outer transaction.
                AssociaImagensAsEtiquetas(etiquetasParaAssociar);
                AssociaEtiquetasLoja(etiquetasParaAssociar);
                // This runs after the new rows are created, so a label that appears in both lists
                // is inserted before the delete step runs.
                listaEtiquetasLojaQueNaoPodemSerExcluidas = DesassociaEtiquetasLoja(etiquetasParaDesassociar, transaction);


                transaction.CommitTransaction();
            }
            catch (Exception ex)
            {
                transaction.RollBackTransaction();
                MensagemErroCadastro = ex.Message;
                ChamaErroEvento();
            }
            finally
            {
                FinalizaConexao();
            }

            return listaEtiquetasLojaQueNaoPodemSerExcluidas;
        }

        /// <summary>
        /// Each label is reloaded by its numeric code before linking, so a Codigo that does not
        /// parse as an integer throws a FormatException, which triggers the rollback, log, error
        /// event and rethrow below. The full list of registered images is read once and reused for
        /// every label.
        /// </summary>
        private void AssociaImagensAsEtiquetas(List<EtiquetaTO> etiquetasNaoAssociadas)
        {
            TransactionFacade transaction = TransactionFacade.ObtemInstancia(this);

            try
            {
                transaction.BeginTransaction();
                ImagemEtiquetaNegocio imagemEtiquetaNegocio = transaction.Fabrica<ImagemEtiquetaNegocio>(this.NumeroUnidadeNegocio);
                EtiquetaNegocio etiquetaNegocio = transaction.Fabrica<EtiquetaNegocio>(this.NumeroUnidadeNegocio);

                ImagemNegocio imagemNegocio = transaction.Fabrica<ImagemNegocio>(this.NumeroUnidadeNegocio);
                List<AbstractTO> listaImagensCadastradas = imagemNegocio.SelecionaTOs();

                List<EtiquetaTO> etiquetas = new List<EtiquetaTO>();

                foreach (EtiquetaTO to in etiquetasNaoAssociadas)
                {
                    EtiquetaTO etiqueta = etiquetaNegocio.SelecionaPorCodigo(Convert.ToInt32(to.Codigo), false);
                    etiquetas.Add(etiqueta);
                }

                foreach (EtiquetaTO etiqueta in etiquetas)
                {
                    AssociaImagensNaoCadastradas(listaImagensCadastradas, imagemEtiquetaNegocio, etiqueta);
                }

                transaction.CommitTransaction();
            }
            catch (Exception ex)
            {
                transaction.RollBackTransaction();
                LoggerApp.GeraLog(Alnolor.Componentes.Logger.CategoriaLogAplicacao.CATEGORIA_4_PERSISTENCIA, ex, this.GetType().ToString(), System.Reflection.MethodBase.GetCurrentMethod().Name, InformacoesMGV.CodigoUsuarioCorrente);
                MensagemErroCadastro = ex.Message;
                ChamaErroEvento();
                throw;
            }
        }

        /// <summary>
        /// When the label already has image links, AssociaImagemEtiqueta is called once for each
        /// registered image that no existing link carries. When it has none, every
        /// registered image is linked.
        /// </summary>
        private void AssociaImagensNaoCadastradas(IList<AbstractTO> listaImagensCadastradas, ImagemEtiquetaNegocio imagemEtiquetaNegocio, EtiquetaTO etiqueta)
        {
            // Null here means the query found no links for this label; an empty list means links
            // exist but none carry this label's code. The Count check below treats both cases the
            // same way.
            List<ImagemEtiquetaTO> imagensEtiquetasPorEtiqueta = RecuperaImagemAssociadaEtiqueta(etiqueta);

            if (imagensEtiquetasPorEtiqueta != null && imagensEtiquetasPorEtiqueta.Count > 0)
            {
                foreach (AbstractTO imagemAbs in listaImagensCadastradas)
                {
                    ImagemTO imagem = (ImagemTO)imagemAbs;
                    bool imagemJaAssociada = false;
                    foreach (ImagemEtiquetaTO imgEtq in imagensEtiquetasPorEtiqueta)
                    {
                        if (Convert.ToInt32(imagem.Codigo) == imgEtq.ImagemCodigo)
                        {
                            imagemJaAssociada = true;
                        }
                    }
                    if (!imagemJaAssociada)
                    {
                        imagemEtiquetaNegocio.AssociaImagemEtiqueta(imagem, etiqueta);
                    }
                }
            }

            else
            {
                foreach (AbstractTO imagemAbs in listaImagensCadastradas)
                {
                    imagemEtiquetaNegocio.AssociaImagemEtiqueta((ImagemTO)imagemAbs, etiqueta);
                }
            }
        }

        /// <summary>
        /// Filters the query result again by EtiquetaCodigo, keeping only links whose code equals
        /// the label's integer code. It returns null when the query finds nothing, and an empty
        /// list when nothing passes the filter.
        /// </summary>
        private List<ImagemEtiquetaTO> RecuperaImagemAssociadaEtiqueta(EtiquetaTO etiqueta)
        {
            TransactionFacade transaction = TransactionFacade.ObtemInstancia(this);
            ImagemEtiquetaNegocio imagemEtiquetaNegocio = transaction.Fabrica<ImagemEtiquetaNegocio>(this.NumeroUnidadeNegocio);


            List<ImagemEtiquetaTO> listaImagensEtiquetasCadastradas = imagemEtiquetaNegocio.SelecionaImagemEtiquetaPorEtiqueta(Convert.ToInt32(etiqueta.Codigo));

            List<ImagemEtiquetaTO> imagensEtiquetasPorEtiqueta = new List<ImagemEtiquetaTO>();

            if (listaImagensEtiquetasCadastradas != null && listaImagensEtiquetasCadastradas.Count > 0)
            {
                foreach (AbstractTO imagemAbs in listaImagensEtiquetasCadastradas)
                {
                    ImagemEtiquetaTO imgEtq = (ImagemEtiquetaTO)imagemAbs;
                    if (imgEtq.EtiquetaCodigo == Convert.ToInt32(etiqueta.Codigo))
                    {
                        imagensEtiquetasPorEtiqueta.Add(imgEtq);
                    }
                }

                return imagensEtiquetasPorEtiqueta;
            }
            return null;
        }

        /// <summary>
        /// Creates one store row per label by reusing the single working TO: it sets CodigoEtiqueta
        /// and NovoRegistro before each Salva. A null list saves nothing and still commits.
        /// Failures are logged, stored, raised as the error event and rethrown.
        /// </summary>
        private void AssociaEtiquetasLoja(IList<EtiquetaTO> listaEtiquetas)
        {
            TransactionFacade transaction = TransactionFacade.ObtemInstancia(this);

            try
            {
                transaction.BeginTransaction();

                LojaTO Loja = InformacoesMGV.LojaLogada;

                if (listaEtiquetas != null)
                {
                    foreach (EtiquetaTO etiqueta in listaEtiquetas)
                    {
                        FEtiquetaLojaTO.CodigoEtiqueta = Convert.ToInt32(etiqueta.Codigo);
                        NovoRegistro = true;
                        Salva();
                    }

                    FRegistrosInseridos = RegistrosInseridos;
                }

                transaction.CommitTransaction();
            }
            catch (Exception ex)
            {
                transaction.RollBackTransaction();
                LoggerApp.GeraLog(Alnolor.Componentes.Logger.CategoriaLogAplicacao.CATEGORIA_4_PERSISTENCIA, ex, this.GetType().ToString(), System.Reflection.MethodBase.GetCurrentMethod().Name, InformacoesMGV.CodigoUsuarioCorrente);
                MensagemErroCadastro = ex.Message;
                ChamaErroEvento();
                throw;
            }
        }

        /// <summary>
        /// Loads every scale, then marks which of the given store rows are still referenced by a
        /// scale. The marked rows are removed from the caller's list in place, and
        /// ExcluiEtiquetasAssociadaALoja deletes the rest. Example: scales whose CodEtiquetLoja
        /// values are 5 and 7, with input keys "5", "7" and "9" that all have different
        /// CodigoEtiqueta values, return 5 and 7 and delete only 9. With no scales, every row is
        /// deleted.
        /// </summary>
        private List<EtiquetaLojaTO> DesassociaEtiquetasLoja(List<EtiquetaLojaTO> listaEtiquetaQuePodemSerExcluidas, TransactionFacade transactionFacade)
        {
            BalancaNegocio balNegocio = transactionFacade.Fabrica<BalancaNegocio>(this.NumeroUnidadeNegocio);

            List<AbstractTO> listaBalanca = balNegocio.SelecionaTOs(true);

            List<EtiquetaLojaTO> listaEtiquetasLojaQueNaoPodemSerExcluidasAux = new List<EtiquetaLojaTO>();
            List<EtiquetaLojaTO> listaEtiquetasLojaQueNaoPodemSerExcluidas = new List<EtiquetaLojaTO>();

            foreach (BalancaTO balancaTO in listaBalanca)
            {
                foreach (EtiquetaLojaTO etiquetaLojaAtual in listaEtiquetaQuePodemSerExcluidas)
                {
                    listaEtiquetasLojaQueNaoPodemSerExcluidas = ObtemListaEtiquetaLojaNaoExcluidas(listaEtiquetasLojaQueNaoPodemSerExcluidas, listaEtiquetasLojaQueNaoPodemSerExcluidasAux, etiquetaLojaAtual, balancaTO);
                }
            }

            // Matching is by Codigo string equality, so the caller's list afterwards holds only
            // the rows that were deleted.
            listaEtiquetaQuePodemSerExcluidas.RemoveAll(o =>
                {
                    foreach (EtiquetaLojaTO etiquetatoAux in listaEtiquetasLojaQueNaoPodemSerExcluidas)
                    {
                        if (o.Codigo.Equals(etiquetatoAux.Codigo))
                            return true;
                    }
                    return false;
                });

            
                ExcluiEtiquetasAssociadaALoja(listaEtiquetaQuePodemSerExcluidas, transactionFacade);
           

            return listaEtiquetasLojaQueNaoPodemSerExcluidas;
        }

        /// <summary>
        /// Adds etiquetaLojaAtual to the result when the scale's CodEtiquetLoja equals the row's
        /// integer key and no listed row already has the same CodigoEtiqueta. The aux list is a
        /// snapshot taken before any add, so the checks never read a list that is growing. The same
        /// list instance that was passed in is both changed and returned.
        /// </summary>
        private List<EtiquetaLojaTO> ObtemListaEtiquetaLojaNaoExcluidas(List<EtiquetaLojaTO> listaEtiquetasLojaQueNaoPodemSerExcluidas, List<EtiquetaLojaTO> listaEtiquetasLojaQueNaoPodemSerExcluidasAux, EtiquetaLojaTO etiquetaLojaAtual, BalancaTO balanca)
        {
            listaEtiquetasLojaQueNaoPodemSerExcluidasAux.Clear();
            listaEtiquetasLojaQueNaoPodemSerExcluidasAux.AddRange(listaEtiquetasLojaQueNaoPodemSerExcluidas);

            if (balanca.CodEtiquetLoja == Convert.ToInt32(etiquetaLojaAtual.Codigo))
            {
                if (listaEtiquetasLojaQueNaoPodemSerExcluidas.Count == 0)
                {
                    listaEtiquetasLojaQueNaoPodemSerExcluidas.Add(etiquetaLojaAtual);
                }
                else
                {
                    Boolean encontrouEtiqueta = false;
                    foreach (EtiquetaLojaTO etiquetaAux in listaEtiquetasLojaQueNaoPodemSerExcluidasAux)
                    {
                        if (etiquetaAux.CodigoEtiqueta == etiquetaLojaAtual.CodigoEtiqueta)
                        {
                            encontrouEtiqueta = true;
                        }
                    }
                    // Because this branch runs only when the result list is not empty, the
                    // snapshot has at least one entry, so this loop adds the row once exactly when
                    // no match was found.
                    foreach (EtiquetaLojaTO etiquetaAux in listaEtiquetasLojaQueNaoPodemSerExcluidasAux)
                    {
                        if (!encontrouEtiqueta)
                        {
                            listaEtiquetasLojaQueNaoPodemSerExcluidas.Add(etiquetaLojaAtual);
                            break;
                        }
                    }
                }
            }

            return listaEtiquetasLojaQueNaoPodemSerExcluidas;
        }

        /// <summary>
        /// Converting ETQ_CODIGO with Convert.ToInt32 throws on DBNull or non-numeric content,
        /// while a null ETL_CODIGO becomes an empty string.
        /// </summary>
        private EtiquetaLojaTO MontaTO(DataRow drAtual)
        {
            EtiquetaLojaTO etiquetaLojaTO = new EtiquetaLojaTO();
            etiquetaLojaTO.Codigo = drAtual["ETL_CODIGO"].ToString();
            etiquetaLojaTO.CodigoEtiqueta = Convert.ToInt32(drAtual["ETQ_CODIGO"]);

            // The description column is read only when the query returns it. A conversion failure
            // is swallowed, so DescricaoEtiqueta keeps the TO's default value.
            if (drAtual.Table.Columns.Contains("ETQ_DESCRICAO"))
            {
                try
                {
                    etiquetaLojaTO.DescricaoEtiqueta = Convert.ToString(drAtual["ETQ_DESCRICAO"]);
                }
                catch { }
            }

            return etiquetaLojaTO;
        }

        /// <summary>
        /// Returns the store row for the given scale code from the first row of the result, or null
        /// when there is no table or no row.
        /// </summary>
        internal EtiquetaLojaTO ConsultaEtiquetaPorCodBalanca(int codigoBalanca)
        {
            DataSet dataSet;
            DataRow dr;
            EtiquetaLojaTO etiquetaLojaTO = null;
            SqlParameter[] parameters = { new SqlParameter("@BAL_CODIGO", codigoBalanca) };

            dataSet = Seleciona("consultaEtiquetaPorCodBalanca", parameters);

            if (dataSet.Tables.Count > 0)
            {
                if (dataSet.Tables[0].Rows.Count > 0)
                {
                    dr = dataSet.Tables[0].Rows[0];
                    etiquetaLojaTO = MontaTO(dr);
                }
            }

            return etiquetaLojaTO;
        }

        /// <summary>
        /// Returns a TO built from the first row the query returns for the given scale type, or
        /// null when the result is empty.
        /// </summary>
        public EtiquetaLojaTO SelecionaNumeroEtiquetaRondomica(int codTipoDeBalanca)
        {
            DataSet dataSet;
            DataRow dr;

            EtiquetaLojaTO etiquetaLojaTO = null;

            SqlParameter[] parameters = { new SqlParameter("@TPB_CODIGO", codTipoDeBalanca) };

            dataSet = Seleciona("selecionaNumeroEtiquetaRondomica", parameters);

            if (dataSet.Tables.Count > 0)
            {
                if (dataSet.Tables[0].Rows.Count > 0)
                {
                    dr = dataSet.Tables[0].Rows[0];
                    etiquetaLojaTO = MontaTO(dr);
                }
            }

            return etiquetaLojaTO;
        }
    }
}
