/*
 * Collects import errors in two places: an in-memory table keyed by record code, used to return
 * per-record results, and a log file under the log directory, optionally in a per-business-unit
 * subfolder. GravaLogErro first records an entry in memory through RegistraLog. It then translates
 * numeric tags, fills placeholders and writes the text to the file through GravaLogErroMensagem.
 * The first file write of an instance overwrites any previous file and later writes append. After
 * any write, LancaErro and RetornaErro report the log path as an error.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Text;
using Alnolor.MGV7.Comuns;
using Alnolor.MGV7.Comuns.EntidadesImportacao;
using Alnolor.MGV7.Comuns.Exceptions;
using Alnolor.MGV7.Comuns.InterfaceNegocio;
using Alnolor.MGV7.Comuns.TOs;
using Alnolor.MGV7.Comuns.Utils;

namespace Alnolor.MGV7.Negocio.Importacao
{
    public class LogErroImportacao : ILogErroImportacao
    {
        #region Atributos
        public const string CODIGO_LOG_GERAL = "-1";
        /// <summary>
        /// Static, so file writes from every instance are serialised, not only writes from one
        /// instance.
        /// </summary>
        private static object locker = new object();
        /// <summary>
        /// Becomes true after the first write attempt, and it also decides whether the next write
        /// appends.
        /// </summary>
        private bool FExisteErro;
        private TraducaoAlnolor FTradutor;

		#endregion

		#region Propriedades

		public string NomeArquivoLogImportacao
		{ get; set; } = "ErroImportacao.log";

		public int NumeroUnidadeNegocio
		{ get; set; } = -1;

        public bool ExisteErro
        {
            get { return FExisteErro; }
        }

        private string CaminhoArquivoLog
        {
            get { return string.Format(ConstantesComuns.MASCARA_CONCATENACAO_DIRETORIO, ObtemPathDiretorioLog(), NomeArquivoLogImportacao); }
        }

        /// <summary>
        /// Maps a record code to an ERetornoImp that holds that record's accumulated messages and
        /// whether it was imported.
        /// </summary>
        public Hashtable ListaErrosImpWS { get; set; } = new Hashtable();

		#endregion

		#region Métodos
		public LogErroImportacao()
        {
            FTradutor = TraducaoAlnolor.ObtemInstancia();
        }
        public void GravaLogErro(string tagMensagem)
        {
            GravaLogErro(tagMensagem, 0, false);
        }

        public void GravaLogErro(string tagMensagem, params string[] infoAuxiliar)
        {
            GravaLogErro(tagMensagem, 0, false, infoAuxiliar);
        }

        /// <summary>
        /// The first auxiliary value is taken as the record code, so calls with no auxiliary values
        /// group under the empty-string key. The entry is registered in memory only and is written
        /// to the file by this method.
        /// </summary>
        public void GravaLogErro(string tagMensagem, int tagInfoMensagem, bool importado, params string[] infoAuxiliar)
        {
            InformacoesLog infoLog = new InformacoesLog()
            {
                Codigo = infoAuxiliar.Length > 0 ? infoAuxiliar[0] : string.Empty,
                TagOuMensagem = tagMensagem,
                InfoAuxiliar = infoAuxiliar,
                TagInfoMensagem = tagInfoMensagem,
                Importado = importado,
                RegistraApenasEmMemoria = true
            };
            RegistraLog(infoLog);

            string mensagem;

            //Se a mensagem passada for numérica(somente a tag de tradução) ela será traduzida no cache
            if (Funcoes.IsNumeric(tagMensagem))
                mensagem = TraducaoAlnolor.TraduzTagCache(tagMensagem);
            else
                mensagem = tagMensagem;

			string codigoInfoMens = string.Empty;
            //Caso seja passado alguma informação auxiliar para a mensagem ela será colocada na string retornada
            if (tagInfoMensagem == 0)
                mensagem = string.Format(mensagem, infoAuxiliar);
            else
            {
                codigoInfoMens = TraducaoAlnolor.TraduzTagCache(tagInfoMensagem, "");
                List<string> listaInfoMensagem = new List<string>(infoAuxiliar);
                listaInfoMensagem.Insert(0, codigoInfoMens);
                mensagem = string.Format(mensagem, listaInfoMensagem.ToArray());
            }

            GravaLogErroMensagem(mensagem);
        }

        public void GravaLogErroMensagem(string mensagem)
        {
            lock (locker)
            {
                DirectoryInfo di = new DirectoryInfo(ObtemPathDiretorioLog());
                if (!di.Exists)
                    di.Create();

                // The append flag is FExisteErro, so the first write of this instance replaces the
                // file left by an earlier import.
                StreamWriter arquivoLog = new StreamWriter(CaminhoArquivoLog, FExisteErro, Encoding.Default);

                try
                {
                    arquivoLog.WriteLine(mensagem);
                }
                finally
                {
                    arquivoLog.Close();
                    // Set in finally so the error state holds even if WriteLine throws.
                    FExisteErro = true;
                }
            }
        }

        public void LancaErro()
        {
            if (ExisteErro)
                throw new LogArquivoException("992", CaminhoArquivoLog);
        }

        /// <summary>
        /// Turns LancaErro's exception into a return value, which is null when nothing was written.
        /// </summary>
        public LogArquivoException RetornaErro()
        {
            LogArquivoException returnLogArquivoException = null;
            try
            {
                LancaErro();
            }
            catch (LogArquivoException ex)
            {
                returnLogArquivoException = ex;
            }

            return returnLogArquivoException;
        }

        private string ObtemPathDiretorioLog()
        {
            // -1 means no business unit; e.g. unit 7 logs into subfolder "0007".
            if (NumeroUnidadeNegocio == -1)
                return Funcoes.GetLogPath();
            else
                return Path.Combine(Funcoes.GetLogPath(), NumeroUnidadeNegocio.ToString("0000"));
        }

        public void RegistraLog(InformacoesLog infoLog)
        { 
            string log = string.Empty;
            if (Funcoes.IsNumeric(infoLog.TagOuMensagem))
                log = TraducaoAlnolor.TraduzTagCache(infoLog.TagOuMensagem);
            else
                log = infoLog.TagOuMensagem;

            string[] infoAux = infoLog.InfoAuxiliar;
            if (infoLog.TagInfoMensagem != 0)
            {
                string tagInfoMsg = TraducaoAlnolor.TraduzTagCache(infoLog.TagInfoMensagem, "");
                // InfoAuxiliar may be null here, unlike in GravaLogErro, so an empty list is used
                // in its place.
                List<string> lstInfoAux = infoLog.InfoAuxiliar != null? new List<string>(infoLog.InfoAuxiliar): new List<string>();
                lstInfoAux.Insert(0, tagInfoMsg);
                infoAux = lstInfoAux.ToArray();
            }
            // Formatting runs only when there are values, so a message with literal braces and no
            // values is kept as it is.
            if (infoAux != null && infoAux.Length > 0)
                log = string.Format(log, infoAux);
            
            // Repeated codes append their messages to one entry; once any entry for a code is not
            // imported, the code stays marked not imported even if later entries are.
            if (ListaErrosImpWS.ContainsKey(infoLog.Codigo))
            {
                ERetornoImp eRetornoImp = ListaErrosImpWS[infoLog.Codigo] as ERetornoImp;
                eRetornoImp.Msg += log + Environment.NewLine;
                if (!infoLog.Importado)
					(ListaErrosImpWS[infoLog.Codigo] as ERetornoImp).Importado = false;
            }
            else
            {
                ERetornoImp eRetornoImp = new ERetornoImp();
                eRetornoImp.Codigo = infoLog.Codigo;
                eRetornoImp.Importado = infoLog.Importado;
                eRetornoImp.Msg = log + Environment.NewLine;
                ListaErrosImpWS.Add(eRetornoImp.Codigo, eRetornoImp);
            }

            // Entries from GravaLogErro skip this write because that method writes the formatted
            // message itself.
            if (!infoLog.RegistraApenasEmMemoria)
                GravaLogErroMensagem(log);
            }
		#endregion
	}
}
