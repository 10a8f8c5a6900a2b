/*
 * Wraps the Traducao translator with a message cache and placeholder substitution. ObtemInstancia
 * creates one shared instance under a lock, whose constructor configures the translator for the
 * business unit and matrix-connection mode, loads the default language and hooks
 * onAntesDeTraduzir, so translations requested through the translator are answered from
 * TraduzTagCache. The static cache is filled by one query on first use, extended tag by tag on
 * misses, and cleared by LimpaTraduzTagCache, which also reloads the default language. The wrapper
 * methods at the end route tag lookups to the cache and forward dataset and control translation to
 * the translator.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
using System.Windows.Forms;

using Alnolor.Componentes;
using Alnolor.Componentes.Eventos;

namespace Alnolor.MGV7.Comuns.Utils
{
    public class TraducaoAlnolor
    {
        Stopwatch swVerificaIdioma = new Stopwatch();
        private static readonly object locker = new object();
        /// <summary>
        /// Instances keyed by store number; ObtemInstancia only uses key -1, so one instance is
        /// ever stored.
        /// </summary>
        private static readonly Hashtable htTraducaoLojas = new Hashtable();
        private int FIdiomaPadrao;
        private string _UnidadeMassa;
        private string _UnidadeMonetaria;

        private readonly Traducao FTradutor;

        public int IdiomaPadrao
        {
            get { return FIdiomaPadrao; }
        }

        public string UnidadeMassa
        {
            get { return _UnidadeMassa; }
            set { _UnidadeMassa = value; }
        }

        public string UnidadeMonetaria
        {
            get { return _UnidadeMonetaria; }
            set
            {
                _UnidadeMonetaria = value;
            }
        }

        private TraducaoAlnolor(int loja)
        {
            FTradutor = new Traducao();
            FTradutor.onAntesDeTraduzir += FTradutor_onAntesDeTraduzir;
            FTradutor.NumeroUnidadeNegocio = loja;
            // Both the translator and the language lookup use the matrix connection in central or
            // central-store mode.
            FTradutor.UtilizaConexaoMatriz = InformacoesMGV.ModoCentral || InformacoesMGV.ModoCentralLoja;
            RecarregaIdiomaDefault();
        }

        public Traducao GetTradutor()
        {
            return FTradutor;
        }

        public void RecarregaIdiomaDefault()
        {
            // The language is read from the database and then pushed to the translator, so both
            // agree on the language used by later lookups.
            FIdiomaPadrao = ObtemIdiomaDefault();
            FTradutor.Idioma = FIdiomaPadrao;
        }

        private int ObtemIdiomaDefault()
        {
            var idiomaDefault = 0;

            using (var idioma = new Idioma())
            {
                idioma.NumeroUnidadeNegocio = FTradutor.NumeroUnidadeNegocio;
                idioma.UtilizaConexaoMatriz = InformacoesMGV.ModoCentral || InformacoesMGV.ModoCentralLoja;
                idiomaDefault = idioma.IdiomaDefault();
            }

            return idiomaDefault;
        }

        private void FTradutor_onAntesDeTraduzir(object sender, EventoPadrao e)
        {
            try
            {
                int tag;
                // Arg1 carries the tag, Arg3 the fallback text and Arg2 the result: a blank, "0"
                // or non-numeric tag returns the fallback, any other tag goes through the cache,
                // and both paths get placeholder substitution. Any exception leaves Arg2 as the
                // fallback.
                if (e.Arg1.Trim() == string.Empty || e.Arg1 == "0" || !int.TryParse(e.Arg1, out tag))
                {
                    e.Arg2 = e.Arg3;
                }
                else
                {
                    e.Arg2 = TraduzTagCache(Convert.ToInt32(e.Arg1), e.Arg3);
                }

                e.Arg2 = SubstituiVariaveis(e.Arg2);
            }
            catch
            {
                e.Arg2 = e.Arg3;
            }
        }

        /// <summary>
        /// Replaces #UM# with the mass unit and #UMO# with the currency unit; a null unit removes
        /// the placeholder, as string.Replace does with a null replacement. Texts cached by
        /// CarregaTodasAsMensagens are substituted at load time, so changing a unit later affects
        /// them only after the cache is reset.
        /// </summary>
        private string SubstituiVariaveis(string texto)
        {
            texto = texto.Replace("#UM#", UnidadeMassa);
            texto = texto.Replace("#UMO#", UnidadeMonetaria);

            return texto;
        }

        public static TraducaoAlnolor ObtemInstancia()
        {
            int loja = -1;

            // The unlocked check serves the common case; the second check under the lock keeps two
            // threads from adding the same key, which Hashtable.Add would reject.
            if (htTraducaoLojas.ContainsKey(loja))
            {
                return htTraducaoLojas[loja] as TraducaoAlnolor;
            }
            lock (locker)
            {
                if (!htTraducaoLojas.ContainsKey(loja))
                {
                    htTraducaoLojas.Add(loja, new TraducaoAlnolor(loja));
                }
                return htTraducaoLojas[loja] as TraducaoAlnolor;
            }

        }


        public string TraduzTag(int tag)
        {
            // Zero and negative tags return an empty string without touching the cache.
            return tag <= 0 ? string.Empty : TraduzTagCache(tag);
        }

        private static readonly Dictionary<int, string> mensagemCache = new Dictionary<int, string>();
        private static bool _mensagensCarregadasEmCache = false;

        /// <summary>
        /// First call loads the whole table once; tags absent from it are fetched individually and
        /// memoized, including the fallback text, so a later default is ignored for that code. The
        /// database error text is not memoized.
        /// </summary>
        public static string TraduzTagCache(int codigo, string textoDefault = "")
        {
            // The loaded flag is set only when the bulk load returns true, so a failed or empty
            // load is retried on the next call. The lock is reentrant for the same thread, so
            // ObtemInstancia and the loader may take it again inside.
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

            lock (locker)
            {
                string texto;
                if (!mensagemCache.TryGetValue(codigo, out texto))
                {
                    texto = ObtemInstancia().EfetuaTraducao(codigo.ToString(), textoDefault);
                    if (texto != "Erro: {0}")
                        mensagemCache.Add(codigo, texto);
                }
                return texto;
            }
        }

        /// <summary>
        /// Opens the connection with up to five attempts 200 ms apart and returns false if all
        /// fail; otherwise it clears the cache, reads every text of the default language and
        /// reports whether any row came back. The connection is closed in every case.
        /// </summary>
        public bool CarregaTodasAsMensagens()
        {
            var alterado = false;

            try
            {
                const int maximoTentativas = 5;
                var tentativas = maximoTentativas;

                while (tentativas > 0)
                {
                    try
                    {
                        FTradutor.AbreConexao();
                        break;
                    }
                    catch
                    {
                        if (tentativas > 1)
                        {
                            tentativas--;
                            System.Threading.Thread.Sleep(200);
                        }
                        else
                        {
                            return alterado;
                        }
                    }
                }

                // Clearing here also reloads the default language before the query below filters
                // by FIdiomaPadrao; on the first load the cache is empty and the flag false, so
                // nothing is cleared.
                LimpaTraduzTagCache();

                using (var ds = FTradutor.ListaRegistros("TID_TEXTO,TID_NUM", "tbTextoIdioma", "IDM_CODIGO=" + FIdiomaPadrao, "TID_NUM"))
                using (var tabelaMensagens = ds.Tables[0])
                {
                    foreach (DataRow dr in tabelaMensagens.Rows)
                    {
                        // The column is read as "tid_num" although selected as TID_NUM; DataRow
                        // column lookup matches without regard to case. Add throws if a number
                        // appears twice.
                        mensagemCache.Add(Convert.ToInt32(dr["tid_num"]), SubstituiVariaveis(dr["tid_texto"].ToString()));
                    }

                    alterado = tabelaMensagens.Rows.Count > 0;
                }
            }
            finally
            {
                FTradutor.FechaConexao();
            }

            return alterado;
        }

        /// <summary>
        /// A non-numeric code throws FormatException and a null code converts to 0; no default text
        /// is passed.
        /// </summary>
        public static string TraduzTagCache(string codigo)
        {
            return TraduzTagCache(Convert.ToInt32(codigo));
        }

        public static void LimpaTraduzTagCache()
        {
            // The first check runs without the lock; when the cache holds anything it is cleared,
            // the loaded flag is reset so the next TraduzTagCache reloads everything, and the
            // default language is reread.
            if (_mensagensCarregadasEmCache || mensagemCache.Count > 0)
            {
                lock (locker)
                {
                    LoggerApp.GeraLog("Cache de traduções foi reiniciado com sucesso.", Componentes.Logger.CategoriaLogAplicacao.Informacao);
                    mensagemCache.Clear();
                    _mensagensCarregadasEmCache = false;
                    ObtemInstancia().RecarregaIdiomaDefault();
                }
            }
        }

        private string EfetuaTraducao(string tag, string textoDefault = "")
        {
            try
            {
                // The handler is detached while the translator's PegaTexto runs and reattached in
                // finally, so that lookup proceeds without this class's onAntesDeTraduzir
                // handling.
                FTradutor.onAntesDeTraduzir -= FTradutor_onAntesDeTraduzir;

                FTradutor.AbreConexao();

                // Without a caller default, the fallback names the tag, for example "Não foi
                // possível traduzir a tag 42."; either result goes through placeholder
                // substitution.
                if (textoDefault == string.Empty)
                {
                    var mensagem = string.Format("Não foi possível traduzir a tag {0}.", tag);
                    return SubstituiVariaveis(FTradutor.PegaTexto(tag, mensagem));
                }

                return SubstituiVariaveis(FTradutor.PegaTexto(tag, textoDefault));
            }
            catch (Exception)
            {
                // On a database error the caller gets this placeholder text, which TraduzTagCache
                // does not cache.
                return "Erro: {0}";
            }
            finally
            {
                FTradutor.FechaConexao();
                FTradutor.onAntesDeTraduzir += FTradutor_onAntesDeTraduzir;
            }
        }

        #region Metodos Wrapper da Classe Traducao

        /// <summary>
        /// Traduz a partir da tag no banco.
        /// </summary>
        /// <param name="tag">Tag d mensagem que deseja traduzir. </param>
        /// <returns></returns>
        public string TraduzTag(string tag)
        {
            return TraduzTagCache(tag);
        }

        /// <summary>
        /// Traduz textos de um dataset.
        /// </summary>
        /// <param name="ds">Dataset que sera atualizado com a traducao.</param>
        /// <returns>Dataset traduzido.</returns>
        public DataSet FazTraducaoDataSet(DataSet ds)
        {
            return FTradutor.FazTraducaoDataSet(ds);
        }

        /// <summary>
        /// Realiza a traducao de todos os controles que estao no controle passado por parametro.
        /// </summary>
        /// <param name="controle">Controle que possui os controles que sofrerao a traducao. Pode ser um form. </param>
        public void RealizaTraducao(Control controle)
        {
            FTradutor.RealizaTraducao(controle);
        }

        /// <summary>
        /// Traduz a partir da tag no banco.
        /// </summary>
        /// <param name="tag">Tag d mensagem que deseja traduzir. </param>
        /// <param name="valorDefault">Mensagem que sera apresentada caso ocorra um problema ao pegar a mensagem do banco.</param>
        /// <returns></returns>
        public string PegaTexto(string tag, string valorDefault)
        {
            // Only numeric tags are accepted; Convert.ToInt32 throws otherwise.
            return TraduzTagCache(Convert.ToInt32(tag), valorDefault);
        }

        /// <summary>
        /// Traduz a mensagem desejada.
        /// </summary>
        /// <param name="Mensagem">Código da mensagem no banco.</param>
        /// <returns></returns>
        public string PegaMensagem(int Mensagem)
        {
            return TraduzTagCache(Mensagem);
        }

        /// <summary>
        /// Traduzir um grid. Deve ser informado a tag da coluna para que possa ser gerada a traducao.
        /// </summary>
        public void TraduzDataGridView(DataGridView dgv)
        {
            // Each column header must hold a numeric tag; it is translated with the header itself
            // as fallback. Non-numeric headers throw and the empty catch leaves them unchanged;
            // combo box items are handled the same way, one by one.
            foreach (DataGridViewColumn col in dgv.Columns)
            {
                try
                {
                    int tag = Convert.ToInt32(col.HeaderText);
                    col.HeaderText = PegaTexto(tag.ToString(), col.HeaderText);

                    if (col is DataGridViewComboBoxColumn)
                    {
                        for (int linha = 0; linha < ((DataGridViewComboBoxColumn)col).Items.Count; linha++)
                        {
                            try
                            {
                                tag = Convert.ToInt32(((DataGridViewComboBoxColumn)col).Items[linha].ToString());
                                ((DataGridViewComboBoxColumn)col).Items[linha] = PegaTexto(tag.ToString(), ((DataGridViewComboBoxColumn)col).Items[linha].ToString());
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
