/*
 * Translates numeric text tags into a language's text for a store by wrapping the
 * Componentes.Traducao component. ObtemInstancia hands out one instance per store code from a
 * static table, while the tag-to-text cache and the lock are static and shared by every instance.
 * TraduzTagCache is the central path: on first use it bulk-loads every text of the default
 * language and then serves hits from the cache. On a miss it asks the component and caches the
 * answer, unless the answer is the not-found warning or the database error text. Texts are cached
 * with #UM# and #UMO# already replaced, so changing either unit clears the cache.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
using System.Threading;
using System.Windows.Forms;
using Alnolor.Componentes;
using Alnolor.Componentes.Eventos;


namespace Alnolor.MGV6.Comuns.Utils
{
    /// <summary>
    /// Classe responsável por traduzir textos.
    /// </summary>
    public class TraducaoAlnolor
    {
        /// <summary>
        /// A single lock guards the instance table, the message cache and the component calls in
        /// EfetuaTraducao. Monitor locks are reentrant, so the nested lock taken through
        /// LimpaTraduzTagCache during a bulk load does not deadlock.
        /// </summary>
        private static readonly Object locker = new object();
        /// <summary>
        /// Becomes true only after a bulk load returns at least one row; while it is false, each
        /// TraduzTagCache call retries the load.
        /// </summary>
        private static bool _mensagensCarregadasEmCache = false;
        /// <summary>
        /// Keys are int store codes, with -1 in central modes; entries are never removed.
        /// </summary>
        private static readonly Hashtable htTraducaoLojas = new Hashtable();
        /// <summary>
        /// Maps a tag number to its text and is shared by all store instances, holding the language
        /// of whichever instance did the bulk load.
        /// </summary>
        private static Dictionary<int, string> mensagemCache = new Dictionary<int, string>();
        private int FIdiomaPadrao;
        private Stopwatch swVerificaIdioma = new Stopwatch();
        /// <summary>
        /// Backing fields for UnidadeMassa and UnidadeMonetaria, whose setters clear the whole
        /// cache on change because cached texts already contain the old replacement.
        /// </summary>
        private string _UnidadeMassa;
        private string _UnidadeMonetaria;
        private readonly Componentes.Traducao FTradutor;

        /// <summary>
        /// Retorna o idioma padrão.
        /// </summary>
        public int IdiomaPadrao { get { return FIdiomaPadrao; } }

        /// <summary>
        /// Unidade de massa a ser substituida caso tenha a ( #UM# ) no texto.
        /// </summary>
        public string UnidadeMassa { get { return _UnidadeMassa; } set { if (value != _UnidadeMassa) { _UnidadeMassa = value; LimpaTraduzTagCache(); } } }

        /// <summary>
        /// Unidade Monetaria a ser substituida caso tenha a ( #UMO# ) no texto.
        /// </summary>
        public string UnidadeMonetaria { get { return _UnidadeMonetaria; } set { if (value != _UnidadeMonetaria) { _UnidadeMonetaria = value; LimpaTraduzTagCache(); } } }

        #region Constructors

        /// <summary>
        /// Construtor do tradutor.
        /// </summary>
        private TraducaoAlnolor(int loja)
        {

            FTradutor = new Componentes.Traducao();
            // The handler is attached before the default language is read, and the connection mode
            // follows the same central-mode test as ObtemInstancia.
            FTradutor.onAntesDeTraduzir += new EventHandler<EventoPadrao>(FTradutor_onAntesDeTraduzir);
            FTradutor.NumeroUnidadeNegocio = loja;
            FTradutor.UtilizaConexaoMatriz = InformacoesMGV.ModoCentral || InformacoesMGV.ModoCentralLoja;
            RecarregaIdiomaDefault();
        }

        public void RecarregaIdiomaDefault()
        {
            FIdiomaPadrao = ObtemIdiomaDefault();
            FTradutor.Idioma = FIdiomaPadrao;
        }

        private int ObtemIdiomaDefault()
        {
            int codIdioma = 0;
            using (Componentes.Idioma idiomaUsuario = new Componentes.Idioma())
            {
                idiomaUsuario.NumeroUnidadeNegocio = FTradutor.NumeroUnidadeNegocio;
                idiomaUsuario.UtilizaConexaoMatriz = InformacoesMGV.ModoCentral || InformacoesMGV.ModoCentralLoja;
                codIdioma = idiomaUsuario.IdiomaDefault();
            }
            return codIdioma;
        }
        #endregion


        /// <summary>
        /// Reads Arg1 as the tag code and Arg3 as the fallback, and writes the result to Arg2. A
        /// blank, "0" or non-numeric Arg1 uses Arg3 directly; otherwise the cached translation is
        /// used. Placeholders are replaced afterwards, and any exception falls back to Arg3.
        /// </summary>
        private void FTradutor_onAntesDeTraduzir(object sender, EventoPadrao e)
        {
            try
            {

                int intValor;

                if ((e.Arg1.Trim() == String.Empty) || (e.Arg1 == "0") ||
                    (!Int32.TryParse(e.Arg1, out intValor)))
                    e.Arg2 = e.Arg3;
                else
                    e.Arg2 = TraduzTagCache(Convert.ToInt32(e.Arg1), e.Arg3);

                e.Arg2 = SubstituiVariaveis(e.Arg2);
            }
            catch
            {
                e.Arg2 = e.Arg3;
            }
        }

        private string SubstituiVariaveis(string texto)
        {
            // String.Replace with a null replacement removes the token, so an unset unit erases
            // it; "#UMO#" does not contain "#UM#", so the first replace leaves it intact.
            texto = texto.Replace("#UM#", UnidadeMassa).Replace("#UMO#", UnidadeMonetaria);
            return texto;
        }

        #region Métodos Públicos

        /// <summary>
        /// Retorna a instância do tradutor para a loja atual.
        /// </summary>        
        public static TraducaoAlnolor ObtemInstancia()
        {
            lock (locker)
            {
                int loja;
                // Central modes share one instance under key -1. Otherwise the thread's store code
                // is used, falling back to the logged-in store when the thread gives -1.
                if (InformacoesMGV.ModoCentral || InformacoesMGV.ModoCentralLoja)
                    loja = -1;
                else
                {
                    loja = Funcoes.CodigoLojaThRead();
                    if (loja == -1 && InformacoesMGV.LojaLogada != null)
                        loja = InformacoesMGV.LojaLogada.CodigoInt;
                }
                if (!htTraducaoLojas.ContainsKey(loja))
                {
                    htTraducaoLojas.Add(loja, new TraducaoAlnolor(loja));
                }
                return htTraducaoLojas[loja] as TraducaoAlnolor;
            }
        }

        public string TraduzTag(int tag)
        {
            // Zero and negative tags return an empty string without touching the cache or the
            // database.
            if (tag <= 0)
                return string.Empty;

            return TraduzTagCache(tag, "");
        }

        /// <summary>
        /// Traduz a tag passada.
        /// </summary>            
        public static string TraduzTagCache(int codigo, string textoDefault = "")
        {
            // Double-checked loading: the unlocked read skips the lock once loaded, and the second
            // check inside the lock stops two threads from both loading.
            if (!_mensagensCarregadasEmCache)
            {
                lock (locker)
                {
                    if (!_mensagensCarregadasEmCache)
                    {
                        _mensagensCarregadasEmCache = ObtemInstancia().CarregaTodasAsMensagens();
                    }
                }
            }

            string textoCache;
            bool emCache;
            lock (locker)
            {
                emCache = mensagemCache.TryGetValue(codigo, out textoCache);
            }
            if (emCache)
            {
                return textoCache;
            }
            else
            {
                string texto = ObtemInstancia().EfetuaTraducao(codigo.ToString(), textoDefault);
                // The not-found warning and the database error text are returned but not cached,
                // so a later call tries again; ContainsKey covers another thread adding the same
                // tag in the meantime.
                if (!texto.StartsWith(string.Format("Não foi possível traduzir a tag {0}.", codigo)) && texto != "Banco de dados inacessível.")
                {
                    lock (locker)
                    {
                        if (!mensagemCache.ContainsKey(codigo))
                            mensagemCache.Add(codigo, texto);
                    }
                }
                return texto;
            }
        }

        public bool CarregaTodasAsMensagens()
        {
            bool retorno = false;
            try
            {
                // Makes up to five attempts to open the connection, 200 ms apart; after the fifth
                // failure it returns false, and the finally block still closes the connection.
                for (int cx = 5; cx > 0; cx--)
                {
                    try
                    {
                        FTradutor.AbreConexao();
                        break;
                    }
                    catch
                    {
                        if (cx <= 1)
                            return retorno;
                        Thread.Sleep(200);
                    }
                }
                // Empties the cache and resets the loaded flag before refilling, and also reloads
                // the default language of the current store's instance.
                LimpaTraduzTagCache();
                using (DataSet ds = FTradutor.ListaRegistros("TID_TEXTO,TID_NUM", "tbTextoIdioma", "IDM_CODIGO=" + FIdiomaPadrao.ToString(), "TID_NUM", false))
                {
                    using (DataTable dt = ds.Tables[0])
                    {
                        // Texts are stored with placeholders already replaced; a repeated TID_NUM
                        // throws ArgumentException from Dictionary.Add.
                        foreach (DataRow dr in dt.Rows)
                            mensagemCache.Add(Convert.ToInt32(dr["tid_num"]), SubstituiVariaveis(dr["tid_texto"].ToString()));
                        // Returns true only when the language has at least one text, so an empty
                        // language leaves the cache marked as not loaded.
                        retorno = dt.Rows.Count > 0;
                    }
                }
            }
            finally
            {
                FTradutor.FechaConexao();
            }
            return retorno;
        }


        /// <summary>
        /// Traduz a tag passada.
        /// </summary>            
        public static string TraduzTagCache(string codigo)
        {
            // Convert.ToInt32 throws FormatException for non-numeric text.
            return TraduzTagCache(Convert.ToInt32(codigo), "");
        }

        /// <summary>
        /// After this, the next TraduzTagCache call reloads every text.
        /// </summary>
        public static void LimpaTraduzTagCache()
        {
            lock (locker)
            {
                mensagemCache.Clear();
                _mensagensCarregadasEmCache = false;
                ObtemInstancia().RecarregaIdiomaDefault();
            }
        }

        /// <summary>
        /// Traduz a tag passada.
        /// </summary>
        ///
        /// <param name="tag"> Tag a ser traduzida.</param>
        /// 
        /// <returns>Retorna o texto traduzido de uma determinada tag.</returns>
        private string EfetuaTraducao(string tag, string textoDefault = "")
        {
            string texto;
            lock (locker)
            {
            try
            {
                // The handler is detached while PegaTexto runs and reattached in the finally
                // block, so it stays attached exactly once whatever happens.
                FTradutor.onAntesDeTraduzir -= new EventHandler<EventoPadrao>(FTradutor_onAntesDeTraduzir);
                FTradutor.AbreConexao();
                // With no default, the warning text is passed as PegaTexto's default;
                // TraduzTagCache recognizes it by its prefix and does not cache it.
                if (textoDefault == string.Empty)
                {
                    string warning = string.Format("Não foi possível traduzir a tag {0}.", tag);
                    texto = FTradutor.PegaTexto(tag, warning);
                }
                else
                {
                    texto = FTradutor.PegaTexto(tag, textoDefault);
                }
                return SubstituiVariaveis(texto);
            }
            catch (System.Exception)
            {
                // Any failure becomes the fixed database error text, which is also kept out of the
                // cache.
                texto = string.Format("Banco de dados inacessível.");
            }
            finally
            {
                FTradutor.FechaConexao();
                FTradutor.onAntesDeTraduzir += new EventHandler<EventoPadrao>(FTradutor_onAntesDeTraduzir);
            }
            }
            return texto;
        }

        /// <summary>
        /// Traduz a tag passada.
        /// </summary>
        ///
        /// <param name="tag"> Tag a ser traduzida.</param>
        /// 
        /// <returns>Retorna o texto traduzido de uma determinada tag.</returns>
        public string TraduzTag(string tag)
        {
            return TraduzTagCache(tag);
        }

        /// <summary>
        /// Traduz todos os campos tradutíveis do DataSet.
        /// </summary>
        ///
        /// <param name="ds"> DataSet a ser traduzido.</param>
        /// 
        /// <returns>Retorna o DataSet traduzido.</returns>
        public DataSet FazTraducaoDataSet(DataSet ds)
        {
            return FTradutor.FazTraducaoDataSet(ds);
        }

        /// <summary>
        /// Traduz o controle passado.
        /// </summary>
        ///
        /// <param name="controle"> Control a ser traduzido.</param>
        public void RealizaTraducao(Control controle)
        {
            FTradutor.RealizaTraducao(controle);
        }

        /// <summary>
        /// Busca o texto traduzido de uma tag passada.
        /// </summary>
        ///
        /// <param name="tag"> Tag para busca.</param>
        /// <param name="valorDefault"> Texto default da tag.</param>
        /// 
        /// <returns>Retorna o texto da tag especificada.</returns>
        public string PegaTexto(string tag, string valorDefault)
        {
            // tag must be numeric, or Convert.ToInt32 throws.
            return TraduzTagCache(Convert.ToInt32(tag), valorDefault);
        }

        /// <summary>
        /// Busca o texto traduzido de uma tag passada.
        /// </summary>
        ///
        /// <param name="Mensagem"> Tag para busca.</param>
        /// 
        /// <returns>Retorna o texto da tag especificada.</returns>
        public string PegaMensagem(Int32 Mensagem)
        {
            return TraduzTagCache(Mensagem, "");
        }

        /// <summary>
        /// Traduz todos os Headers das colunas de um DataGridView.
        /// </summary>
        ///
        /// <param name="dgv"> DataGridView a ser traduzido.</param>
        public void TraduzDataGridView(DataGridView dgv)
        {
            // Each header is read as a tag number; a non-numeric header throws and is caught, so
            // it stays unchanged. Combo box items are translated one by one in the same way.
            foreach (DataGridViewColumn dgvc in dgv.Columns)
            {
                try
                {

                    int codTraducao = Convert.ToInt32(dgvc.HeaderText);
                    dgvc.HeaderText = this.PegaTexto(codTraducao.ToString(),dgvc.HeaderText);

                    if (dgvc is DataGridViewComboBoxColumn)
                    {
                        for (int i = 0; i < (dgvc as DataGridViewComboBoxColumn).Items.Count; i++)
                        {
                            try
                            {

                                codTraducao = Convert.ToInt32((dgvc as DataGridViewComboBoxColumn).Items[i].ToString());
                                (dgvc as DataGridViewComboBoxColumn).Items[i] = this.PegaTexto(codTraducao.ToString(), (dgvc as DataGridViewComboBoxColumn).Items[i].ToString());

                            }
                            catch
                            {
                            }
                        }
                    }
                }
                catch
                {

                }
            }

        }

        #endregion
    }
}
