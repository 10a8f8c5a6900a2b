using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using Alnolor.Componentes.Eventos;
using System.Threading;

namespace Alnolor.Componentes {
    /// <summary>
    /// Singleton that translates message tags through a static cache shared by all threads, filled
    /// from the Traducao table for the default language.
    /// </summary>
    public class AlnolorTraducao {
        #region Atributos
        private static bool carregaMensagens;
        private int idiomaPadrao;
        private static AlnolorTraducao alnolorTraducao;
        private Traducao classeTraducao;
        #endregion Atributos

        #region Construtor
        /// <summary>
        /// Builds its own Traducao when none is given, then reads the default language, which can
        /// touch the database.
        /// </summary>
        private AlnolorTraducao(Traducao objTraducao = null) {
            if (objTraducao != null) {
                classeTraducao = objTraducao;
            } else {
                classeTraducao = new Traducao();
            }

            PegaIdiomaDefault();
        }
        #endregion Construtor

        #region Dicionários
        private static object lockObject = new object();
        private static Dictionary<int, string> cache = new Dictionary<int, string>();
        #endregion Dicionários

        #region Propriedades
        public int IdiomaPadrao {
            get {
                return idiomaPadrao;
            }
        }
        #endregion Propriedades

        #region Declaração da instância estática
        /// <summary>
        /// Obtem ou cria uma instância da classe AlnolorTranducao.  
        /// </summary>
        /// <param name="classeTraducao">Un objeto Traducao.</param>
        /// <returns>A classe AlnolorTraducao.</returns>
        public static AlnolorTraducao ObtemInstancia(Traducao classeTraducao = null) {
            // There is no lock, so two threads calling this at the same time could each create an
            // instance. Any argument passed after the first creation is ignored.
            if (alnolorTraducao == null) {
                alnolorTraducao = new AlnolorTraducao(classeTraducao);
            }

            return alnolorTraducao;
        }
        #endregion Declaração da instância estática

        #region Idioma
        /// <summary>
        /// Disposes the Idioma even when reading the default language throws; the exception still
        /// propagates.
        /// </summary>
        private void PegaIdiomaDefault() {
            Idioma _idioma = new Idioma();

            try {
                idiomaPadrao = _idioma.IdiomaDefault();
                classeTraducao.Idioma = idiomaPadrao;
            } finally {
                _idioma.Dispose();
            }
        }
        #endregion Idioma

        #region Alnolor Traducao
        /// <summary>
        /// Handler for Traducao: Arg1 is the tag, Arg3 the default text and Arg2 the result. A
        /// blank tag, "NULL" or any failure, such as a tag that is not numeric, returns the
        /// default.
        /// </summary>
        private void TraduzMensagem(object sender, Alnolor.Componentes.Eventos.EventoPadrao evento) {
            try {
                if (evento.Arg1.Trim() == string.Empty) {
                    evento.Arg2 = evento.Arg3;
                    return;
                }
                if (evento.Arg1 == "NULL") {
                    evento.Arg2 = evento.Arg3;
                    return;
                }

                evento.Arg2 = ObtemInstancia(null).TraduzTag(Convert.ToInt32(evento.Arg1), evento.Arg3);
            } catch {
                evento.Arg2 = evento.Arg3;
            }
        }

        /// <summary>
        /// Método utilizado para traduzir mensagens. Obtém a mensagem do idioma default do sistema a partir de uma tag.
        /// </summary>
        /// <param name="tag">Tag cadastrada no banco de dados.</param>
        /// <returns>A mensagem correspondente à tag recebida como parâmetro.</returns>
        public string TraduzTag(int tag) {
            // An empty default makes PegaTexto fall back to the MENSAGEM_SEM_TRADUCAO_PADRAO text.
            return ObtemInstancia(null).TraduzTag(tag, string.Empty);
        }

        /// <summary>
        /// Método utilizado para traduzir mensagens. Obtém a mensagem do idioma default do sistema a partir de uma tag.
        /// </summary>
        /// <param name="tag">Tag cadastrada no banco de dados.</param>
        /// <returns>A mensagem correspondente à tag recebida como parâmetro.</returns>
        public string TraduzTag(int tag, string textoDefault = "") {
            // Loads the whole table once. If the load returns false, such as when the table is
            // empty or the connection fails, it is tried again on the next call.
            if (!carregaMensagens) {
                lock (lockObject) {
                    carregaMensagens = ObtemInstancia(null).CarregaTodasAsMensagens();
                }
            }
            // The cache is read and written under the lock here.
            lock (lockObject) {
                if (cache.ContainsKey(tag)) {
                    return cache[tag];
                }
            }

            string mensagem = ObtemInstancia(null).PegaTexto(tag.ToString(), textoDefault);

            // A missing tag is not cached, so it is looked up again in the database next time; a
            // real translation is cached.
            if (mensagem.StartsWith(string.Format(AlnolorConstantes.MENSAGEM_SEM_TRADUCAO_PADRAO, tag)) == false
                && mensagem != AlnolorConstantes.MENSAGEM_BANCO_INVALIDO
                && (string.IsNullOrEmpty(textoDefault) || mensagem != textoDefault)) {
                lock (lockObject) {
                    cache[tag] = mensagem;
                }
            }

            return mensagem;
        }

        /// <summary>
        /// Returns false without throwing after 5 failed connection attempts spaced 200 ms apart,
        /// about 0.8 s of waiting in all.
        /// </summary>
        public bool CarregaTodasAsMensagens() {
            int tentativas;
            DataTable dataTable;

            bool retorno = false;

            try {
                tentativas = 5;
                while (tentativas > 0) {
                    try {
                        classeTraducao.AbreConexao();
                        break;
                    } catch {
                        if (tentativas <= 1) {
                            return retorno;
                        }
                        tentativas--;
                        Thread.Sleep(200);
                    }
                }

                // Clearing the cache here avoids duplicate-key exceptions from Add. If the table
                // holds duplicate tags, the load still throws.
                LimpaTraduzTagCache();
                PegaIdiomaDefault();
                // The language id is concatenated into the filter string, which is safe only
                // because it is an int.
                using (DataSet ds = classeTraducao.ListaRegistros(
                    "Traducao", "Tag, Mensagem", "IdIdioma = " + idiomaPadrao.ToString(), "[TAG]", false)) {
                    dataTable = ds.Tables[0];

                    foreach (DataRow row in dataTable.Rows) {
                        cache.Add(Convert.ToInt32(row["Tag"]), row["Mensagem"].ToString());
                    }

                    retorno = dataTable.Rows.Count > 0;
                }
            } finally {
                // The connection is closed even on failure, including the path where no attempt
                // succeeded.
                classeTraducao.FechaConexao();
            }

            return retorno;
        }

        /// <summary>
        /// Limpa tradução de todas as tags no cache.
        /// </summary>
        public static void LimpaTraduzTagCache() {
            // Forces a full reload on the next TraduzTag call and reads the default language
            // again.
            lock (lockObject) {
                cache.Clear();
                carregaMensagens = false;
                ObtemInstancia(null).PegaIdiomaDefault();
            }
        }

        /// <summary>
        /// Unhooks TraduzMensagem during the lookup so it is not attached twice. The finally block
        /// hooks it back, even after an error.
        /// </summary>
        private string PegaTexto(string tag, string textoDefault) {
            try {
                classeTraducao.onAntesDeTraduzir -= TraduzMensagem;
                classeTraducao.AbreConexao();

                string mensagem;
                if (textoDefault == string.Empty) {
                    string mensagemDefault = string.Format(AlnolorConstantes.MENSAGEM_SEM_TRADUCAO_PADRAO, tag);

                    mensagem = classeTraducao.PegaTexto(tag, mensagemDefault);
                } else {
                    mensagem = classeTraducao.PegaTexto(tag, textoDefault);
                }

                return mensagem;
            } catch (Exception) {
                // Any failure, including a database that cannot be reached, returns this message
                // instead of throwing.
                string mensagem = AlnolorConstantes.MENSAGEM_BANCO_INVALIDO;
                return mensagem;
            } finally {
                classeTraducao.FechaConexao();
                classeTraducao.onAntesDeTraduzir += TraduzMensagem;
            }
        }

        /// <summary>
        /// Método utilizado para traduzir mensagens. Obtém a mensagem do idioma default do sistema a partir de uma tag.
        /// </summary>
        /// <param name="tag">Tag cadastrada no banco de dados.</param>
        /// <returns>A mensagem correspodente à tag recebida como parâmetro.</returns>
        public string TraduzTag(string tag) {
            // Throws FormatException when tag is not numeric.
            return ObtemInstancia(null).TraduzTag(Convert.ToInt32(tag));
        }

        /// <summary>
        /// Percorre todos os controles do formulário e o título do mesmo e faz a tradução dos mesmos.
        /// </summary>
        /// <param name="controle">Controle que será traduzido (Geralmente passa-se "this" como parâmetro).</param>
        public void RealizaTraducao(Control controle) {
            classeTraducao.RealizaTraducao(controle);
        }

        /// <summary>
        /// Translates headers and combo items that hold numeric tags; any entry that is not numeric
        /// keeps its text because the exception is swallowed.
        /// </summary>
        public void TraduzDataGridView(DataGridView dgv) {
            foreach (DataGridViewColumn coluna in dgv.Columns) {
                try {
                    int tag = Convert.ToInt32(coluna.HeaderText);
                    coluna.HeaderText = TraduzTag(tag, coluna.HeaderText);
                    if (coluna is DataGridViewComboBoxColumn) {
                        for (int x = 0; x < (coluna as DataGridViewComboBoxColumn).Items.Count; x++) {
                            try {
                                tag = Convert.ToInt32((coluna as DataGridViewComboBoxColumn).Items[x].ToString());
                                (coluna as DataGridViewComboBoxColumn).Items[x] = TraduzTag(tag, (coluna as DataGridViewComboBoxColumn).Items[x].ToString());
                            } catch {
                            }
                        }
                    }
                } catch {
                }
            }
        }

        /// <summary>
        /// Percorre todos as colunas do dataset para aplicar as tags de traducoes.
        /// Se houver tag no campo, deve ser aplicada a traducao para outro dataset onde suas colunas devem ter valores de tags
        /// </summary>
        /// <param name="dataset">Dataset que o usuario deseja fazer as traducoes</param>
        /// <returns>Dataset ja traduzido e com todas as tags substituídas pela sua descricao</returns>
        public DataSet FazTraducaoDataSet(DataSet dataset) {
            return classeTraducao.FazTraducaoDataSet(dataset);
        }
        #endregion Alnolor Traducao
    }
}
