namespace Alnolor.MGV7.Negocio.Exportacao {
    using System.IO;
    using System.Text;
    using Alnolor.Componentes;
    using Alnolor.MGV7.Comuns;
    using Alnolor.MGV7.Comuns.Exceptions;
    using Alnolor.MGV7.Comuns.Utils;

    /// <summary>
    /// Writes export error messages to a per-site log file. The static lock is shared by every
    /// instance, so writes to any log file are serialized process-wide.
    /// </summary>
    public class LogErroExportacao {
        private static object locker = new object();

        /// <summary>
        /// Nome do arquivo que irá receber as mensagens.
        /// </summary>
        private string _NomeArquivoLogExportacao = "ErroExportacao.log";
        public string NomeArquivoLogExportacao {
            get { return _NomeArquivoLogExportacao; }
            set { _NomeArquivoLogExportacao = value; }
        }

        /// <summary>
        /// -1 means no business unit, so the log goes to the shared Log folder with no unit
        /// segment.
        /// </summary>
        private int _NumeroUnidadeNegocio = -1;
        public int NumeroUnidadeNegocio {
            get { return _NumeroUnidadeNegocio; }
            set { _NumeroUnidadeNegocio = value; }
        }

        /// <summary>
        /// Informa se a criação do arquivo de log se obteve sucesso ou não.
        /// </summary>
        public bool ExisteErro {
            get {
                return FExisteErro;
            }
        }
        /// <summary>
        /// Set only after the first write, so it doubles as the append flag: the first message of
        /// an instance truncates the file and later ones append.
        /// </summary>
        private bool FExisteErro;

        private TraducaoAlnolor FTradutor;

        /// <summary>
        /// Caminho completo do arquivo.
        /// Ex.: C:\ProgramData\MgdCore_Ativa\Alnolor\Mgv7\2\Log\ErroExportacao.log
        /// </summary>
        private string CaminhoArquivoLog {
            get {
                return string.Format(ConstantesComuns.MASCARA_CONCATENACAO_DIRETORIO, this.ObtemPathDiretorioLog(), this.NomeArquivoLogExportacao);
            }
        }

        /// <summary>
        /// Caso exista que gere a exceção.
        /// </summary>
        public void LancaErro() {
            if (this.ExisteErro) {
                // Thrown only when at least one message was written; the exception carries the log
                // file path so the caller can point to it.
                throw new LogArquivoException("999", this.CaminhoArquivoLog);
            }
        }

        /// <summary>
        /// Caso exista retorna o erro.
        /// </summary>
        /// <returns>Exceção que foi ou não criada.</returns>
        public LogArquivoException RetornaErro() {
            // Returns null when nothing was logged, otherwise the same exception LancaErro would
            // throw.
            LogArquivoException erro = null;
            try {
                this.LancaErro();
            } catch (LogArquivoException ex) {
                erro = ex;
            }
            return erro;
        }

        /// <summary>
        /// Monta o arquivo que irá receber os possíveis erros.
        /// </summary>
        public LogErroExportacao() {
            this.FTradutor = TraducaoAlnolor.ObtemInstancia();
        }

        /// <summary>
        /// Escreve o erro no arquivo.
        /// </summary>
        /// <param name="tagMensagem">TAG da mensagem, pode ser verdadeira ou TAG de Cache</param>
        /// <param name="infoAuxiliar">Informação auxiliar</param>
        public void GravaLogErro(string tagMensagem, params string[] infoAuxiliar) {
            this.GravaLogErro(tagMensagem, 0, infoAuxiliar);
        }

        /// <summary>
        /// Escreve o erro no arquivo.
        /// </summary>
        /// <param name="tagMensagem">TAG da mensagem, pode ser verdadeira ou TAG de Cache</param>
        /// <param name="tagInfoMensagem">TAG da informação da mensagem, pode ser verdadeira ou TAG de Cache</param>
        /// <param name="infoAuxiliar">Informação auxiliar</param>
        public void GravaLogErro(string tagMensagem, int tagInfoMensagem, params string[] infoAuxiliar) {
            string mensagemFormatada = tagMensagem;
            // A numeric tag is a cache key and is translated first; any other text is used as the
            // format string itself.
            if (Metodos.IsInteger(tagMensagem)) {
                mensagemFormatada = TraducaoAlnolor.TraduzTagCache(tagMensagem);
            }

            // Zero means no info tag, so the auxiliary values fill placeholders from {0}.
            if (tagInfoMensagem == 0) {
                mensagemFormatada = string.Format(mensagemFormatada, infoAuxiliar);
            } else {
                string infoMensagem = TraducaoAlnolor.TraduzTagCache(tagInfoMensagem, "");
                // The translated info text is inserted at index 0, so it fills {0} and the
                // auxiliary values shift to {1} onward. For example, "Item {0}: {1}" with info "X"
                // and aux "12" gives "Item X: 12".
                System.Collections.Generic.List<string> lista = new System.Collections.Generic.List<string>(infoAuxiliar);
                lista.Insert(0, infoMensagem);
                mensagemFormatada = string.Format(mensagemFormatada, lista.ToArray());
            }
            this.GravaLogErroMensagem(mensagemFormatada);
        }

        public void GravaLogErroMensagem(string mensagem) {
            lock (locker) {
                DirectoryInfo diretorioLog = new DirectoryInfo(this.ObtemPathDiretorioLog());
                // Creates the log directory on first use, so a fresh install or a new unit gets
                // its folder.
                if (!diretorioLog.Exists) {
                    diretorioLog.Create();
                }

                // Abre o fluxo de escrita do arquivo de log.
                StreamWriter streamLog = new StreamWriter(this.CaminhoArquivoLog, this.FExisteErro, Encoding.Default);
                // The flag is set in finally, so even a failed write marks the log as having an
                // error.
                try {
                    // Escrevendo a mensagem.
                    streamLog.WriteLine(mensagem);
                } finally {
                    // Fechando o arquivo.
                    streamLog.Close();

                    // Troca do indicativo de existência do erro.
                    this.FExisteErro = true;
                }
            }
        }

        /// <summary>
        /// With a unit number the unit goes into the path, keeping each site's logs apart.
        /// </summary>
        private string ObtemPathDiretorioLog() {
            if (this.NumeroUnidadeNegocio == -1) {
                return string.Format(ConstantesComuns.MASCARA_CONCATENACAO_DIRETORIO, ProgramDataHelper.GetMGV7ProgramDataPath(), "Log");

            }
            return string.Format(ConstantesComuns.MASCARA_CONCATENACAO_DIRETORIO_COM_UNIDADE, ProgramDataHelper.GetMGV7ProgramDataPath(), "Log", this.NumeroUnidadeNegocio);

        }
    }
}
