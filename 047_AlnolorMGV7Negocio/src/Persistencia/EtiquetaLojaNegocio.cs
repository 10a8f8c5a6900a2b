/*
 * Reads, creates and removes rows of tbEtiquetaLoja that tie a label code (ETQ_CODIGO) to an entry
 * key (ETL_CODIGO), turning each row into an EtiquetaLojaTO through MontaTO. Most reads pass a
 * named query and its parameters to the inherited Seleciona and map the first row, the last row or
 * every row of the first table. ManipulaEtiquetaLoja drives the write path: it opens the
 * connection and a TransactionFacade transaction, then links missing registered images to each
 * label being added and saves one row per label. It then deletes the rows marked for removal,
 * except those a scale or the printer list still uses, and returns the ones it kept. Shared state
 * sits in the inherited Codigo and NovoRegistro and in FEtiquetaLojaTO, which ObtemParametros
 * reads, and the write methods set it before each save or delete. The ICadastro and IAcessoBanco
 * members at the end forward to the base class.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using System.Reflection;
using Alnolor.Componentes.Logger;
using Alnolor.MGV7.Comuns;
using Alnolor.MGV7.Comuns.InterfaceNegocio;
using Alnolor.MGV7.Comuns.TOs;
using Alnolor.MGV7.Comuns.Utils;

namespace Alnolor.MGV7.Negocio.Persistencia
{
    /// <summary>
    /// One instance holds one current entry, made of the inherited Codigo plus FEtiquetaLojaTO, and
    /// the write methods overwrite it entry by entry while they loop.
    /// </summary>
    public class EtiquetaLojaNegocio : AbstractNegocio, IEtiquetaLojaNegocio
    {

        /// <summary>
        /// Backing store for RegistrosInseridos; it starts empty, and no method in this class adds
        /// to it.
        /// </summary>
        private IList<int> FRegistrosInseridos = new List<int>();

        /// <summary>
        /// Values of the current entry: ObtemParametros reads CodigoEtiqueta from it, and
        /// AtualizaDados, LimpaCampos and AssociaEtiquetasLoja overwrite it.
        /// </summary>
        public EtiquetaLojaTO FEtiquetaLojaTO { get; set; }
        public IList<int> RegistrosInseridos { get => FRegistrosInseridos; set => FRegistrosInseridos = value; }

        /// <summary>
        /// Both constructors call this, so every instance targets the same table and key.
        /// FEtiquetaLojaTO is never null at the start, which matters because LimpaCampos and
        /// ObtemParametros dereference it.
        /// </summary>
        private void ConstroiClasse ( )
        {
            Tabela = "tbEtiquetaLoja" ;
            Chave  = "ETL_CODIGO" ;

            FEtiquetaLojaTO = new EtiquetaLojaTO ();
        }

        /// <summary>
        /// numeroUnidade goes to the base constructor, and the factory calls below pass the
        /// resulting NumeroUnidadeNegocio on to the helper objects they create.
        /// </summary>
        public EtiquetaLojaNegocio ( int numeroUnidade ) : base ( numeroUnidade )
        {
            ConstroiClasse ();
        }

        public EtiquetaLojaNegocio ( )
        {
            ConstroiClasse ();
        }

        /// <summary>
        /// Loads the first row of the first table as the current entry, or clears the entry when
        /// that table has no rows; Tables[0] must exist. The updated-data event fires in both
        /// cases, so an empty result raises the empty-record event from LimpaCampos first and then
        /// this one.
        /// </summary>
        public override void AtualizaDados ( DataSet dados )
        {
            if ( dados.Tables [0].Rows.Count > 0 )
            {
                var drAtual = dados.Tables [0].Rows [0];

                Codigo = drAtual ["ETL_CODIGO"].ToString ();
                FEtiquetaLojaTO = MontaTO ( drAtual );
            }
            else
            {
                LimpaCampos ();
            }

            ChamaEventoDadoAtualizado ();
        }

        /// <summary>
        /// Resets the key to an empty string and the label code to 0. The cast writes the Codigo
        /// declared on AbstractTO.
        /// </summary>
        public override void LimpaCampos ( )
        {
            Codigo = string.Empty;

            ( ( AbstractTO ) FEtiquetaLojaTO ).Codigo = Codigo;
            FEtiquetaLojaTO.CodigoEtiqueta = 0;

            ChamaEventoCadastroVazio ();
        }

        protected override SqlParameter[] ObtemParametros ( )
        {
            var parametros = new[]
            {
                new SqlParameter("@ETQ_CODIGO", FEtiquetaLojaTO.CodigoEtiqueta),
                new SqlParameter("@ETL_CODIGO", Codigo)
            };

            return parametros;
        }

        /// <summary>
        /// Returns the first matching row as a new TO, or null when the query returns no table or
        /// no row. Codigo and FEtiquetaLojaTO of this instance are left as they were.
        /// </summary>
        public EtiquetaLojaTO SelecionaEtiquetaLojaPorCodigo(int codigoEtiquetaLoja)
        {
            EtiquetaLojaTO etiquetaLojaTO = null;

            var etiquetaLoja = new DataSet();
            var parametros = new[]
            {
                new SqlParameter("@ETL_CODIGO", codigoEtiquetaLoja)
            };

            etiquetaLoja = Seleciona("selecionarPorCodigo", parametros);

            if (etiquetaLoja.Tables.Count > 0 && etiquetaLoja.Tables[0].Rows.Count > 0)
            {
                var drAtual = etiquetaLoja.Tables[0].Rows[0];

                etiquetaLojaTO = MontaTO(drAtual);
            }

            return etiquetaLojaTO;
        }

        /// <summary>
        /// Runs its query on its own command instead of through Seleciona. The SQL text is looked
        /// up by name for the current Tipo, and an empty lookup skips the query and returns null.
        /// Errors are logged and raised as the error event rather than thrown, and FinalizaConexao
        /// runs on every path, the early returns included.
        /// </summary>
        public EtiquetaLojaTO SelecionaEtiquetaLojaPorCodigoEtiquetaSemSupervisao(int codigoEtiqueta)
        {
            EtiquetaLojaTO etiquetaLoja = null;
            try
            {
                using (var etiquetaSemSupervisao = new DataSet())
                {
                    AbreConexaoParaMetodo();
                    var parametros = new[]
                    {
                        new SqlParameter("@ETQ_CODIGO", codigoEtiqueta)
                    };

                    var sql = LeitorQuery.ObtemInstancia().ObtemQuery("selecionarEtiquetaLojaPorCodigoEtiquetaSemSupervisao", Tipo);
                    
                    if (sql != string.Empty)
                    {
                        using (var cmd = new SqlCommand(sql, Conexao))
                        {
                            cmd.CommandTimeout = TIME_OUT_CMD_SQL;
                            using (var sda = new SqlDataAdapter(cmd))
                            {
                                // The parameters are added before Fill, because Fill is the point
                                // where the adapter executes cmd.
                                cmd.Parameters.AddRange(parametros);
                                sda.Fill(etiquetaSemSupervisao);
                            }
                        }
                        if (etiquetaSemSupervisao.Tables.Count > 0)
                        {
                            if (etiquetaSemSupervisao.Tables[0].Rows.Count > 0)
                            {
                                var drAtual = etiquetaSemSupervisao.Tables[0].Rows[0];
                                // If MontaTO throws on the next line, the catch path returns this
                                // blank TO instead of null.
                                etiquetaLoja = new EtiquetaLojaTO();
                                etiquetaLoja = MontaTO(drAtual);
                            }
                            else
                            {
                                return null;
                            }
                        }
                        else
                        {
                            return null;
                        }
                    }
                }
            }
            catch (Exception exception)
            {
                LoggerApp.GeraLog(CategoriaLogAplicacao.Excecao, exception, GetType().ToString(), MethodBase.GetCurrentMethod().Name, InformacoesMGV.CodigoUsuarioCorrente);
                ChamaErroEvento();
            }
            finally
            {
                FinalizaConexao();
            }

            return etiquetaLoja;
        }

        /// <summary>
        /// Inserts the current entry directly with the inherited insert query, bypassing Salva.
        /// Returns false when validation throws, when the instance is not flagged NovoRegistro, or
        /// when no row is affected. Exceptions are logged and raised as the error event, not
        /// thrown.
        /// </summary>
        public bool InsereEtiquetaLojaSemModoSupervisao()
        {
            var insere = false;
            try
            {
                ValidaSalvar();
                // An existing record is refused here. FinalizaConexao in finally still runs,
                // although this method has not opened a connection yet.
                if (!NovoRegistro)
                {
                    return false;
                }
                ValidaInserir();

                var parametros = ObtemParametros();

                AbreConexaoParaMetodo();

                // The insert query name comes from the base class and is turned into SQL text for
                // the current Tipo, the same lookup the select above uses.
                var sql = ObtemNomeConstanteInserir();
                sql = LeitorQuery.ObtemInstancia().ObtemQuery (sql, Tipo);

                var linhasAfetadas = 0;
                using (var cmd = new SqlCommand(sql, Conexao))
                {
                    cmd.CommandTimeout = TIME_OUT_CMD_SQL;
                    cmd.Parameters.AddRange(parametros);
                    linhasAfetadas = cmd.ExecuteNonQuery();
                }

                insere = linhasAfetadas > 0;
            }
            catch (Exception exception)
            {
                LoggerApp.GeraLog(CategoriaLogAplicacao.Excecao, exception, GetType().ToString(), MethodBase.GetCurrentMethod().Name, InformacoesMGV.CodigoUsuarioCorrente);
                ChamaErroEvento();
            }
            finally
            {
                FinalizaConexao();
            }

            return insere;
        }

        /// <summary>
        /// Unlike the other single-row lookups, this one maps the last row: with three rows
        /// returned, Rows[2] becomes the result.
        /// </summary>
        public EtiquetaLojaTO SelecionaEtiquetaLojaPorEtiqueta(int codigoEtiqueta)
        {
            EtiquetaLojaTO etiquetaLojaTO = null;

            var Query = new DataSet();

            var parametros = new[]
            {
                new SqlParameter("@ETQ_CODIGO", codigoEtiqueta)
            };

            Query = Seleciona("selecionaEtiquetaLojaPorEtiqueta", parametros);

            if (Query.Tables.Count > 0 && Query.Tables[0].Rows.Count > 0)
            {
                var drUltimo = Query.Tables[0].Rows[Query.Tables[0].Rows.Count - 1];

                etiquetaLojaTO = MontaTO(drUltimo);
            }

            return etiquetaLojaTO;
        }

        /// <summary>
        /// Sends no parameters. Returns an empty list, never null, when nothing comes back.
        /// </summary>
        public IList<EtiquetaLojaTO> SelecionaEtiquetaLojaPorLoja()
        {
            var lista = new List<EtiquetaLojaTO>();
            var dsNovos = Seleciona("selecionaEtiquetaLojaPorLoja", null);

            if (dsNovos.Tables.Count > 0)
            {
                foreach (DataRow drAtual in dsNovos.Tables [0].Rows )
                {
                    lista.Add( MontaTO ( drAtual) );
                }
            }

            return lista;
        }

        /// <summary>
        /// codigoTipoBalanca is the only value sent to the query. selecaoEtiquetaAtiva is checked
        /// first when choosing the query name, then tresPrecosUmPrecoAtivo, then
        /// tresPrecosTodosPrecoAtivo. Flags (true, false, true) pick the ApenasPrimariaTodosPrecos
        /// query, (false, true, true) pick the UmPreco query, and all false keep the default name.
        /// </summary>
        public IList<EtiquetaLojaTO> SelecionaEtiquetaLojaPorLojaETipoBalanca(int codigoLoja, int codigoTipoBalanca, bool selecaoEtiquetaAtiva = false, bool tresPrecosUmPrecoAtivo = false, bool tresPrecosTodosPrecoAtivo = false)
        {
            var lista = new List<EtiquetaLojaTO>();

            var parametros = new[]{
                new SqlParameter("TPB_CODIGO", codigoTipoBalanca) 
            };

            var nomeConstanteSql = "selecionarEtiquetaLojaPorTipoBalancaELoja";
            if(selecaoEtiquetaAtiva)
            {
                if(tresPrecosUmPrecoAtivo)
                {
                    nomeConstanteSql = "selecionarEtiquetaApenasPrimariaUmPrecoPorTipoBalancaELoja";
                }
                else if(tresPrecosTodosPrecoAtivo)
                {
                    nomeConstanteSql = "selecionarEtiquetaApenasPrimariaTodosPrecosPorTipoBalancaELoja";
                }
                else
                {
                    nomeConstanteSql = "selecionarEtiquetaApenasPrimariaLojaPorTipoBalancaELoja";
                }
            }
            else if (tresPrecosUmPrecoAtivo)
            {
                nomeConstanteSql = "selecionarEtiquetaLojaUmPrecoPorTipoBalancaELoja";
            }
            else if (tresPrecosTodosPrecoAtivo)
            {
                nomeConstanteSql = "selecionarEtiquetaLojaTodosPrecoPorTipoBalancaELoja";
            }

            var DS = Seleciona(nomeConstanteSql, parametros);

            if (DS.Tables.Count > 0)
            {
                foreach (DataRow drAtual in DS.Tables[0].Rows)
                {
                    lista.Add(MontaTO(drAtual));
                }
            }

            return lista;
        }

        /// <summary>
        /// Runs the inherited insert inside a TransactionFacade transaction so that a failure rolls
        /// it back. The exception is logged and thrown again to the caller.
        /// </summary>
        internal override void Insere()
        {
            var facade = TransactionFacade.ObtemInstancia(this);
            
            try
            { 
                facade.BeginTransaction();
                
                base.Insere();
                
                facade.CommitTransaction();
            }
            catch (Exception excecao)
            {
                facade.RollBackTransaction();
                LoggerApp.GeraLog(CategoriaLogAplicacao.Excecao, excecao, GetType().ToString(), MethodBase.GetCurrentMethod().Name, InformacoesMGV.CodigoUsuarioCorrente);
                throw excecao;
            }
        }

        /// <summary>
        /// Maps every row of the first table returned by selecionarTodos, typed as AbstractTO for
        /// the base contract. The list is empty when no rows come back.
        /// </summary>
        public override List<AbstractTO> SelecionaTOs()
        {
            var lista = new List<AbstractTO>();

            var dsNovos = Seleciona("selecionarTodos");

            if (dsNovos.Tables.Count > 0)
            {
                foreach (DataRow drAtual in dsNovos.Tables[0].Rows)
                {
                    lista.Add(MontaTO(drAtual));
                }
            }
            return lista;
        }

        /// <summary>
        /// Deletes each given entry through the inherited Exclui after setting Codigo to that
        /// entry, first removing label image links through an ImagemEtiquetaNegocio from the
        /// caller's facade. A failed Exclui throws, so later entries are not processed. The error
        /// is logged, copied to MensagemErroCadastro and rethrown so the caller can roll back.
        /// </summary>
        public void ExcluiEtiquetasAssociadaALoja(List<EtiquetaLojaTO> listaEtiquetasParaDesassociar, TransactionFacade transactionFacade)
        {
            var imagemEtiquetaNegocio = transactionFacade.Fabrica<ImagemEtiquetaNegocio>(NumeroUnidadeNegocio);
            
            try
            {
                foreach (var etiquetaLojaAExcluir in listaEtiquetasParaDesassociar)
                {
                    Codigo = etiquetaLojaAExcluir.Codigo;
                
                    foreach (var etiquetaLojaImagem in listaEtiquetasParaDesassociar)
                    {
                        imagemEtiquetaNegocio.DesassociaImagemEtiqueta(etiquetaLojaImagem.CodigoEtiqueta);
                    }

                    if (!Exclui())
                    {
                        throw new Exception("Erro ao desassociar etiqueta" );
                    }
                }
            }
            catch (Exception excecao)
            {
                LoggerApp.GeraLog(CategoriaLogAplicacao.Excecao, excecao, GetType().ToString(), MethodBase.GetCurrentMethod().Name, InformacoesMGV.CodigoUsuarioCorrente);
                MensagemErroCadastro = excecao.Message;
                throw excecao;
            }
        }

        /// <summary>
        /// Adds and removes label links in one TransactionFacade transaction over an open
        /// connection, in this order: image links, new rows, then deletions. Any exception rolls
        /// everything back, sets MensagemErroCadastro and raises the error event without
        /// rethrowing, and the caller then gets an empty list. On success the method returns the
        /// entries that were kept because a scale or the printer list still uses them.
        /// </summary>
        public List<EtiquetaLojaTO> ManipulaEtiquetaLoja(List<EtiquetaTO> etiquetasParaAssociar, List<EtiquetaLojaTO> etiquetasParaDesassociar, List<EtiquetaLojaTO> listaEtiquetasUsadasImpressor = null)
        {
            var listaEtiquetasNaoExcluidas = new List<EtiquetaLojaTO>();
            var facade = TransactionFacade.ObtemInstancia(this);

            try
            {
                AbreConexao();

                facade.BeginTransaction();
                // etiquetasParaAssociar must not be null: this step iterates it without a check,
                // and the exception that follows rolls back the whole operation.
                AssociaImagensAsEtiquetas(etiquetasParaAssociar);
                AssociaEtiquetasLoja(etiquetasParaAssociar);
                // This step removes the kept entries from etiquetasParaDesassociar itself, so
                // afterwards the caller's list holds only the entries that were deleted.
                listaEtiquetasNaoExcluidas = DesassociaEtiquetasLoja(etiquetasParaDesassociar, facade, listaEtiquetasUsadasImpressor); 
                facade.CommitTransaction();
            }
            catch (Exception excecao)
            {
                facade.RollBackTransaction();
                MensagemErroCadastro = excecao.Message;
                ChamaErroEvento();
            }
            finally
            {
                FinalizaConexao();
            }

            return listaEtiquetasNaoExcluidas;
        }

        /// <summary>
        /// Reloads each label by its code through EtiquetaNegocio, then links to it each registered
        /// image it lacks. The three helper objects come from the facade's factory and are disposed
        /// only after the commit.
        /// </summary>
        private void AssociaImagensAsEtiquetas(List<EtiquetaTO> etiquetasNaoAssociadas)
        {
            var facade = TransactionFacade.ObtemInstancia(this);

            try
            {
                facade.BeginTransaction();

                var imagemEtiquetaNegocio = facade.Fabrica<ImagemEtiquetaNegocio>(NumeroUnidadeNegocio);
                var etiquetaNegocio = facade.Fabrica<EtiquetaNegocio>(NumeroUnidadeNegocio);
                var imagemNegocio = facade.Fabrica<ImagemNegocio>(NumeroUnidadeNegocio);
                // All registered images are loaded once and reused for every label.
                var listaImagensCadastradas = imagemNegocio.SelecionaTOs();
                var listaEtiquetas = new List<EtiquetaTO>();

                foreach (var etiqueta in etiquetasNaoAssociadas)
                {
                    // The code is parsed with Convert.ToInt32, so a non-numeric Codigo throws and
                    // ends the whole operation.
                    var etiquetaParaAssociar = etiquetaNegocio.SelecionaPorCodigo(Convert.ToInt32(etiqueta.Codigo), false);
                    listaEtiquetas.Add(etiquetaParaAssociar);
                }

                foreach (var etiqueta in listaEtiquetas)
                {
                    AssociaImagensNaoCadastradas(listaImagensCadastradas, imagemEtiquetaNegocio, etiqueta);
                }

                facade.CommitTransaction();
                imagemNegocio.Dispose();
                imagemEtiquetaNegocio.Dispose();
                etiquetaNegocio.Dispose();
            }
            catch (Exception excecao)
            {
                // Errors are logged, reported by event and rethrown, so ManipulaEtiquetaLoja stops
                // and commits none of its later steps.
                facade.RollBackTransaction();
                LoggerApp.GeraLog(CategoriaLogAplicacao.Excecao, excecao, GetType().ToString(), MethodBase.GetCurrentMethod().Name, InformacoesMGV.CodigoUsuarioCorrente);
                MensagemErroCadastro = excecao.Message;
                ChamaErroEvento();
                throw;
            }
        }

        /// <summary>
        /// With no existing image links, every registered image is linked. Otherwise only the
        /// images with no existing link are, so with images {1,2} and existing links {1,3}, only
        /// image 2 is linked.
        /// </summary>
        private void AssociaImagensNaoCadastradas(IList<AbstractTO> listaImagensCadastradas, ImagemEtiquetaNegocio imagemEtiquetaNegocio, EtiquetaTO etiqueta)
        {
            var imagemEtiquetaCadastrada = RecuperaImagemAssociadaEtiqueta(etiqueta);

            if (imagemEtiquetaCadastrada != null && imagemEtiquetaCadastrada.Count > 0)
            {
                foreach (ImagemTO imagemNaoAssociada in listaImagensCadastradas)
                {
                    bool imagemJaAssociada = false;
                    foreach (var imagemCadastrada in imagemEtiquetaCadastrada )
                    {
                        // The image's string Codigo is parsed to int and compared with the link's
                        // ImagemCodigo. The loop keeps scanning after a match, which only sets the
                        // flag again.
                        if (Convert.ToInt32(imagemNaoAssociada.Codigo) == imagemCadastrada.ImagemCodigo)
                        {
                            imagemJaAssociada = true;
                        }
                    }
                    if (!imagemJaAssociada)
                    {
                        imagemEtiquetaNegocio.AssociaImagemEtiqueta(imagemNaoAssociada, etiqueta);
                    }
                }
            }
            else
            {
                foreach (ImagemTO imagemNaoAssociada in listaImagensCadastradas)
                {
                    imagemEtiquetaNegocio.AssociaImagemEtiqueta(imagemNaoAssociada, etiqueta);
                }
            }
        }

        /// <summary>
        /// Returns null when the lookup finds no links at all, but an empty list when links exist
        /// and none carry this label's code after the second filter. The caller treats both results
        /// as no links.
        /// </summary>
        private List<ImagemEtiquetaTO> RecuperaImagemAssociadaEtiqueta(EtiquetaTO etiqueta)
        {
            var imagemEtiquetaTOs = TransactionFacade.ObtemInstancia(this).Fabrica<ImagemEtiquetaNegocio>(NumeroUnidadeNegocio).SelecionaImagemEtiquetaPorEtiqueta(Convert.ToInt32(etiqueta.Codigo));
            var etiquetaQueContemImagemTOs = new List<ImagemEtiquetaTO>();

            if (imagemEtiquetaTOs != null && imagemEtiquetaTOs.Count > 0)
            {
                foreach (ImagemEtiquetaTO imagemEtiquetaTO in imagemEtiquetaTOs)
                {
                    if (imagemEtiquetaTO.EtiquetaCodigo == Convert.ToInt32(etiqueta.Codigo))
                    {
                        etiquetaQueContemImagemTOs.Add(imagemEtiquetaTO );
                    }
                }
                
                return etiquetaQueContemImagemTOs;
            }
            return null;
        }

        /// <summary>
        /// Saves one new row per label through the inherited Salva, with CodigoEtiqueta taken from
        /// the label's Codigo. A null list saves nothing and still commits. Failures are rolled
        /// back, logged, reported and rethrown to ManipulaEtiquetaLoja.
        /// </summary>
        private void AssociaEtiquetasLoja(IList<EtiquetaTO> listaEtiquetas)
        {
            var facade = TransactionFacade.ObtemInstancia(this);

            try
            {
                facade.BeginTransaction();

                var codigoLoja = InformacoesMGV.LojaLogada;

                if (listaEtiquetas != null)
                {
                    foreach (var etiqueta in listaEtiquetas)
                    {
                        FEtiquetaLojaTO.CodigoEtiqueta = Convert.ToInt32(etiqueta.Codigo);
                        // NovoRegistro is set before every Salva, so each label goes through it
                        // flagged as a new record.
                        NovoRegistro = true;
                        Salva();
                    }
                    FRegistrosInseridos = RegistrosInseridos;
                }

                facade.CommitTransaction();
            }
            catch (Exception excecao)
            {
                facade.RollBackTransaction();
                LoggerApp.GeraLog(CategoriaLogAplicacao.Excecao, excecao, GetType().ToString(), MethodBase.GetCurrentMethod().Name, InformacoesMGV.CodigoUsuarioCorrente);
                MensagemErroCadastro = excecao.Message;
                ChamaErroEvento();
                throw;
            }
        }

        /// <summary>
        /// Splits the candidates into kept and deleted entries. An entry is kept when a scale's
        /// CodEtiquetLoja equals its ETL code, or when its label code appears in
        /// listaEtiquetasUsadasImpressor. Kept entries are removed from the candidate list in
        /// place, the rest are deleted, and the kept list is returned.
        /// </summary>
        private List<EtiquetaLojaTO> DesassociaEtiquetasLoja(List<EtiquetaLojaTO> listaEtiquetaQuePodemSerExcluidas, TransactionFacade transactionFacade, List<EtiquetaLojaTO> listaEtiquetasUsadasImpressor = null)
        {
            // Every scale is checked against every candidate, so with 3 scales and 4 candidates
            // ObtemListaEtiquetaLojaNaoExcluidas runs 12 times.
            var balancasExistentes = transactionFacade.Fabrica<BalancaNegocio>(NumeroUnidadeNegocio).SelecionaTOs(true);
            // Scratch list that ObtemListaEtiquetaLojaNaoExcluidas refills as its snapshot on each
            // call; its contents matter only inside that call.
            var listaEtiquetasLojaQueNaoPodemSerExcluidasAux = new List<EtiquetaLojaTO>();
            var listaEtiquetasLojaQueNaoPodemSerExcluidas = new List<EtiquetaLojaTO>();
            
            foreach (BalancaTO balanca in balancasExistentes)
            {
                foreach (var etiquetaLojaAtual in listaEtiquetaQuePodemSerExcluidas)
                {
                    listaEtiquetasLojaQueNaoPodemSerExcluidas = ObtemListaEtiquetaLojaNaoExcluidas(listaEtiquetasLojaQueNaoPodemSerExcluidas, listaEtiquetasLojaQueNaoPodemSerExcluidasAux, etiquetaLojaAtual, balanca);
                }   
            }
            
            if (listaEtiquetasUsadasImpressor != null)
            {
                foreach (var etiquetaNaoExcluir in listaEtiquetasUsadasImpressor)
                {
                    // A printer entry is added only when its label code is not kept yet and
                    // belongs to a candidate, so labels that are not up for removal are never
                    // reported as kept.
                    if (!listaEtiquetasLojaQueNaoPodemSerExcluidas.Any(e => e.CodigoEtiqueta == etiquetaNaoExcluir.CodigoEtiqueta) && listaEtiquetaQuePodemSerExcluidas.Any(e => e.CodigoEtiqueta == etiquetaNaoExcluir.CodigoEtiqueta))
                    {
                        listaEtiquetasLojaQueNaoPodemSerExcluidas.Add(etiquetaNaoExcluir);
                    }
                }
            }

            // Removal here matches on Codigo, while the checks above match on CodigoEtiqueta. A
            // kept entry therefore protects only a candidate with the same Codigo: a kept entry
            // with Codigo "5" takes candidate {Codigo "5", CodigoEtiqueta 12} out of the deletion
            // list.
            listaEtiquetaQuePodemSerExcluidas.RemoveAll(o =>
            {
                foreach (var l in listaEtiquetasLojaQueNaoPodemSerExcluidas)
                {
                    if (o.Codigo.Equals(l.Codigo))
                    {
                        return true;
                    }
                }

                return false;
            });

            ExcluiEtiquetasAssociadaALoja(listaEtiquetaQuePodemSerExcluidas, transactionFacade);

            return listaEtiquetasLojaQueNaoPodemSerExcluidas;
        }

        /// <summary>
        /// Adds etiquetaLojaAtual to the kept list when the scale's CodEtiquetLoja equals its
        /// Codigo parsed as int, unless an entry with the same CodigoEtiqueta is already kept.
        /// Example: scales A and B both hold ETL 7, so A's call adds the entry and B's call finds
        /// its label code already present and skips it. Returns the same list instance it received.
        /// </summary>
        private List<EtiquetaLojaTO> ObtemListaEtiquetaLojaNaoExcluidas(List<EtiquetaLojaTO> listaEtiquetasLojaQueNaoPodemSerExcluidas, 
                List<EtiquetaLojaTO> listaEtiquetasLojaQueNaoPodemSerExcluidasAux, 
                EtiquetaLojaTO etiquetaLojaAtual, 
                BalancaTO balanca)
        {
            // The snapshot is taken before any add, so the duplicate check scans the list as it
            // stood when the call began.
            listaEtiquetasLojaQueNaoPodemSerExcluidasAux.Clear();
            listaEtiquetasLojaQueNaoPodemSerExcluidasAux.AddRange(listaEtiquetasLojaQueNaoPodemSerExcluidas);

            // Convert.ToInt32 throws on a non-numeric Codigo, which ends ManipulaEtiquetaLoja with
            // a rollback.
            if (balanca.CodEtiquetLoja == Convert.ToInt32(etiquetaLojaAtual.Codigo))
            {
                if (listaEtiquetasLojaQueNaoPodemSerExcluidas.Count == 0)
                {
                    listaEtiquetasLojaQueNaoPodemSerExcluidas.Add(etiquetaLojaAtual);
                }
                else
                {
                    bool inserir1 = false;
                    foreach (var et1 in listaEtiquetasLojaQueNaoPodemSerExcluidasAux)
                    {
                        if (et1.CodigoEtiqueta == etiquetaLojaAtual.CodigoEtiqueta)
                        {
                            inserir1 = true;
                        }
                    }

                    // The entry is added once; with an empty snapshot the branch above handles the
                    // first add.
                    if (!inserir1)
                    {
                        listaEtiquetasLojaQueNaoPodemSerExcluidas.Add(etiquetaLojaAtual);
                    }
                }
            }

            return listaEtiquetasLojaQueNaoPodemSerExcluidas;
        }

        /// <summary>
        /// ETL_CODIGO and ETQ_CODIGO are required: a missing column throws, and a DBNull ETQ_CODIGO
        /// makes Convert.ToInt32 throw. ETQ_DESCRICAO is read only when the query returns that
        /// column, and a failure while reading it leaves DescricaoEtiqueta unset instead of failing
        /// the row.
        /// </summary>
        private EtiquetaLojaTO MontaTO(DataRow drAtual)
        {
            var etiquetaLojaTO = new EtiquetaLojaTO();

            etiquetaLojaTO.Codigo = drAtual["ETL_CODIGO"].ToString();
            etiquetaLojaTO.CodigoEtiqueta = Convert.ToInt32(drAtual["ETQ_CODIGO"]);
            if (drAtual.Table.Columns.Contains("ETQ_DESCRICAO"))
            {
                try
                {
                    etiquetaLojaTO.DescricaoEtiqueta = Convert.ToString(drAtual["ETQ_DESCRICAO"]);
                }
                catch { /*Sem propagação*/ }
            } 

            return etiquetaLojaTO;
        }

        /// <summary>
        /// Looks up the entry by scale code and maps the first row, or returns null when the query
        /// gives no table or no row.
        /// </summary>
        internal EtiquetaLojaTO ConsultaEtiquetaPorCodBalanca(int codigoBalanca)
        {
            var Query = new DataSet();
            
            EtiquetaLojaTO etiquetaLojaTO = null;

            var parametros = new[]
            {
                new SqlParameter("@BAL_CODIGO", codigoBalanca),
            };

            Query = Seleciona("consultaEtiquetaPorCodBalanca", parametros);

            if (Query.Tables.Count > 0 && Query.Tables[0].Rows.Count > 0)
            {
                var drUltimo = Query.Tables[0].Rows[0];

                etiquetaLojaTO = MontaTO(drUltimo);
            }

            return etiquetaLojaTO;
        }

        public EtiquetaLojaTO SelecionaNumeroEtiquetaRondomica(int codTipoDeBalanca)
        {
            var Query = new DataSet();

            EtiquetaLojaTO etiquetaLojaTO = null;

            var parametros = new[]
            {
                new SqlParameter("@TPB_CODIGO", codTipoDeBalanca),
            };

            Query = Seleciona("selecionaNumeroEtiquetaRondomica", parametros);

            if (Query.Tables.Count > 0 && Query.Tables[0].Rows.Count > 0)
            {
                var drUltimo = Query.Tables[0].Rows[0];

                etiquetaLojaTO = MontaTO(drUltimo);
            }
            return etiquetaLojaTO;
        }

        #region ICadastro

        /// <summary>
        /// These explicit ICadastro members forward each get, set and call to the inherited member
        /// of the same name, so code using the interface reads and writes this instance's own
        /// state.
        /// </summary>
        int ICadastro.ValorCampoSequencial { get => base.ValorCampoSequencial; set => base.ValorCampoSequencial = value; }
        string ICadastro.IndiceAtual { get => base.IndiceAtual; set => base.IndiceAtual = value; }
        bool ICadastro.NovoRegistro { get => base.NovoRegistro; set => base.NovoRegistro = value; }
        string ICadastro.Chave { get => base.Chave; set => base.Chave = value; }
        string ICadastro.MensagemErroCadastro { get => base.MensagemErroCadastro; set => base.MensagemErroCadastro = value; }
        Exception ICadastro.UltimaExcecao { get => base.UltimaExcecao; set => base.UltimaExcecao = value; }
        string ICadastro.Ordem { get => base.Ordem; set => base.Ordem = value; }
        string ICadastro.CamposCadastro { get => base.CamposCadastro; set => base.CamposCadastro = value; }
        string ICadastro.Join { get => base.Join; set => base.Join = value; }
        string ICadastro.GroupBy { get => base.GroupBy; set => base.GroupBy = value; }
        bool ICadastro.UtilizaSP { get => base.UtilizaSP; set => base.UtilizaSP = value; }
        bool ICadastro.RealizaAuditoria { get => base.RealizaAuditoria; set => base.RealizaAuditoria = value; }
        string ICadastro.NomeCampoSequencial { get => base.NomeCampoSequencial; set => base.NomeCampoSequencial = value; }

        /// <summary>
        /// This navigation call, like the others below, passes the caller's SqlTransaction through
        /// unchanged.
        /// </summary>
        void ICadastro.Anterior(SqlTransaction transacao)
        {
            base.Anterior(transacao);
        }

        DataSet ICadastro.ListaRegistros(bool baixarNivelIsolamento)
        {
            return base.ListaRegistros(baixarNivelIsolamento);
        }

        DataSet ICadastro.ListaRegistros(SqlTransaction transacao, bool baixarNivelIsolamento)
        {
            return base.ListaRegistros(transacao, baixarNivelIsolamento);
        }

        DataSet ICadastro.ListaRegistros(string Campos, string Tabela, string Filtro, bool baixarNivelIsolamento)
        {
            return base.ListaRegistros(Campos, Tabela, Filtro, baixarNivelIsolamento);
        }

        void ICadastro.Primeiro(SqlTransaction transacao)
        {
            base.Primeiro(transacao);
        }

        void ICadastro.Proximo(SqlTransaction transacao)
        {
            base.Proximo(transacao);
        }

        string ICadastro.ProximoCodigoParaCadastro(SqlTransaction transaction, bool campoInteiro)
        {
            return base.ProximoCodigoParaCadastro(transaction, campoInteiro);
        }

        int ICadastro.QuantidadeRegistros(SqlTransaction transacao)
        {
            return base.QuantidadeRegistros(transacao);
        }

        int ICadastro.RetornaChecksumTabela(SqlTransaction transacao)
        {
            return base.RetornaChecksumTabela(transacao);
        }

        void ICadastro.Ultimo(SqlTransaction transacao)
        {
            base.Ultimo(transacao);
        }

        /// <summary>
        /// Codigo here is the method parameter and shadows the inherited Codigo property within
        /// this method.
        /// </summary>
        bool ICadastro.ValidaChave(int Codigo)
        {
            return base.ValidaChave(Codigo);
        }
        #endregion

        #region IAcessoBanco
        /// <summary>
        /// IAcessoBanco members forward to the base class as well, so the connection, connection
        /// string and unit number seen through the interface are this instance's own.
        /// </summary>
        bool IAcessoBanco.TrabalharDesconectado { get => base.TrabalharDesconectado; set => base.TrabalharDesconectado = value; }
        string IAcessoBanco.StringConexao { get => base.StringConexao; set => base.StringConexao = value; }
        SqlConnection IAcessoBanco.Conexao { get => base.Conexao; set => base.Conexao = value; }
        string IAcessoBanco.CamposListaRegistro { get => base.CamposListaRegistro; set => base.CamposListaRegistro = value; }
        bool IAcessoBanco.ControleTransacionalViaSQLTransaction { get => base.ControleTransacionalViaSQLTransaction; set => base.ControleTransacionalViaSQLTransaction = value; }
        bool IAcessoBanco.UtilizaConexaoMatriz { get => base.UtilizaConexaoMatriz; set => base.UtilizaConexaoMatriz = value; }
        int IAcessoBanco.NumeroUnidadeNegocio { get => base.NumeroUnidadeNegocio; set => base.NumeroUnidadeNegocio = value; }

        /// <summary>
        /// Opening through the interface runs the same base AbreConexao that ManipulaEtiquetaLoja
        /// calls directly.
        /// </summary>
        void IAcessoBanco.AbreConexao()
        {
            base.AbreConexao();
        }

        void IAcessoBanco.CarregaCamposListaRegistro(DataSet dsTraduzido)
        {
            base.CarregaCamposListaRegistro(dsTraduzido);
        }

        DateTime IAcessoBanco.DataEHoraServidor()
        {
            return base.DataEHoraServidor();
        }

        /// <summary>
        /// The SQL text and parameter list go to the base method as given, with no check added
        /// here.
        /// </summary>
        int IAcessoBanco.ExecutaComando(string comandoSQL, List<SqlParameter> parametros)
        {
            return base.ExecutaComando(comandoSQL, parametros);
        }

        object IAcessoBanco.ExecutaQueryScalar(string Query, bool baixarNivelIsolamento)
        {
            return base.ExecutaQueryScalar(Query, baixarNivelIsolamento);
        }

        DataSet IAcessoBanco.ListaRegistros(string nomeProcedure, SqlParameter[] parametros, bool utilizaSP, bool baixarNivelIsolamento)
        {
            return base.ListaRegistros(nomeProcedure, parametros, utilizaSP, baixarNivelIsolamento);
        }

        DataSet IAcessoBanco.ListaRegistros(string nomeProcedure, string parametros, bool baixarNivelIsolamento)
        {
            return base.ListaRegistros(nomeProcedure, parametros, baixarNivelIsolamento);
        }

        DataSet IAcessoBanco.ListaRegistros(string Query, bool baixarNivelIsolamento)
        {
            return base.ListaRegistros(Query, baixarNivelIsolamento);
        }

        DataSet IAcessoBanco.ListaRegistros(string Campos, string Tabela, string Filtro, string Ordem, bool baixarNivelIsolamento)
        {
            return base.ListaRegistros(Campos, Tabela, Filtro, Ordem, baixarNivelIsolamento);
        }

        DataSet IAcessoBanco.ListaRegistros(string Campos, string Tabela, string Filtro, string Ordem, SqlTransaction Transacao, bool baixarNivelIsolamento)
        {
            return base.ListaRegistros(Campos, Tabela, Filtro, Ordem, Transacao, baixarNivelIsolamento);
        }

        DataSet IAcessoBanco.ListaRegistrosGroupBy(string Tabela, string Join, string Campos, string Filtro, string GroupBy, string Ordem, bool baixarNivelIsolamento)
        {
            return base.ListaRegistrosGroupBy(Tabela, Join, Campos, Filtro, GroupBy, Ordem, baixarNivelIsolamento);
        }

        /// <summary>
        /// IndiceInicial and IndiceFinal reach the base method unchanged; this member adds no range
        /// check on them.
        /// </summary>
        DataSet IAcessoBanco.ListaRegistrosPaginacao(string Tabela, string Campos, string Filtro, string Ordem, int IndiceInicial, int IndiceFinal, bool baixarNivelIsolamento)
        {
            return base.ListaRegistrosPaginacao(Tabela, Campos, Filtro, Ordem, IndiceInicial, IndiceFinal, baixarNivelIsolamento);
        }

        string IAcessoBanco.RetornaStringConexaoAtual()
        {
            return base.RetornaStringConexaoAtual();
        }
        #endregion
    }
}
