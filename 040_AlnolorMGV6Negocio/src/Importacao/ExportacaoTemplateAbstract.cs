/*
 * Writes a list of transfer objects to a text file whose directory and name come from
 * ExportaArquivoTO.CaminhoArquivo. Exporta splits that path and creates the directory, then reads
 * the unit's encoding and security policy. When encryption applies, it first checks that a
 * temporary path and the final name can be created. It then writes an optional header plus one
 * line per object through the ILayoutArquivo's EscreveLinha, or calls the overridable XML hook
 * instead. Failures are collected in a LogErroExportacao, and subclasses customize only
 * EscreveCabecalho and RealizaExportacaoViaXML.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.IO;
using System.Reflection;
using System.Text;
using Alnolor.Componentes.Logger;
using Alnolor.MGV6.Comuns;
using Alnolor.MGV6.Comuns.Atributos;
using Alnolor.MGV6.Comuns.Enums;
using Alnolor.MGV6.Comuns.Exceptions;
using Alnolor.MGV6.Comuns.TOs;
using Alnolor.MGV6.Comuns.Utils;
using Alnolor.MGV6.Negocio.Exportacao;
using Alnolor.MGV6.Negocio.Persistencia;

namespace Alnolor.MGV6.Negocio.Importacao
{
    internal abstract class ExportacaoTemplateAbstract
    {
        #region Propriedades

        /// <summary>
        /// When true, Exporta skips the empty-list check and the progress setup, and calls
        /// RealizaExportacaoViaXML instead of writing lines through the layout.
        /// </summary>
        private bool FExportaViaXML = false;

        public bool ExportaViaXML
        {
            get { return FExportaViaXML; }
            set { FExportaViaXML = value; }
        }


        private ExportaArquivoTO FExportaArquivo;
        protected ExportaArquivoTO ExportaArquivo
        {
            get { return FExportaArquivo; }
            set { FExportaArquivo = value; }
        }

        /// <summary>
        /// Defaults to true. CriarStreamEscrita passes its negation as the StreamWriter append
        /// flag, so by default an existing file is truncated.
        /// </summary>
        private bool _SobreescreveArquivo = true;
        public int NumeroUnidadeNegocio { get; set; }
        private ILayoutArquivo FLayoutArquivo;
        protected ILayoutArquivo LayoutArquivo
        {
            get { return FLayoutArquivo; }
            set { FLayoutArquivo = value; }
        }

        private LogErroExportacao FLogErro; 
        protected LogErroExportacao LogErro
        {
            get { return FLogErro; }
            set { FLogErro = value; }
        }
        public bool SobreescreveArquivo
        {
            get { return this._SobreescreveArquivo; }
            set { this._SobreescreveArquivo = value; }
        }
        
        #endregion
        

        #region Construtores

        /// <summary>
        /// Subclasses can only be built through the public constructor, which sets the export
        /// descriptor, layout, unit and error log.
        /// </summary>
        private ExportacaoTemplateAbstract()
        {

        }
        #endregion
        
        #region Metodos

        /// <summary>
        /// Static, so every exporter instance shares it. Each Exporta call overwrites it with the
        /// directory part of CaminhoArquivo, including the trailing separator.
        /// </summary>
        internal static string FDiretorioDestino;

                
        /// <summary>
        /// The default hook writes nothing and returns true. Exporta calls it with the temporary
        /// path only when ExportaViaXML is set.
        /// </summary>
        protected virtual bool RealizaExportacaoViaXML(string nomeArquivoSaida)
        {            
            return true;
        }

        public ExportacaoTemplateAbstract(ExportaArquivoTO exportaoArquivoTO, ILayoutArquivo layout, int unidadeNegocio)
        {
            this.NumeroUnidadeNegocio = unidadeNegocio;
            this.LayoutArquivo = layout;
            this.ExportaArquivo = exportaoArquivoTO;
            // Each exporter gets its own error log, so errors from one instance are not mixed with
            // another's.
            this.LogErro = new LogErroExportacao();
        }

        public void Exporta(List<AbstractTO> listaTOs)
        {
            bool exportouArquivo = false, arquivoCriptografado = false;
            // The path is split and the encoding and policy objects are built before the try
            // block, so failures there propagate directly instead of going through LogErro. For
            // example, C:\Saida\ITENS.TXT yields "C:\Saida\" and "ITENS.TXT".
            string[] recuperadoPathENomeArquivo = recuperaPathENomeArquivo(FExportaArquivo.CaminhoArquivo);
            string diretorioArquivoSaida = recuperadoPathENomeArquivo[0];
            FDiretorioDestino = diretorioArquivoSaida;
            string nomeArquivoSaida = recuperadoPathENomeArquivo[1];
            string caminhoArquivoSaidaTemp = string.Empty, caminhoArquivoSaida = string.Empty;
            PoliticaSegurancaNegocio politicaSegurancaNegocio = new PoliticaSegurancaNegocio(this.NumeroUnidadeNegocio);
            Encoding encodingExportacao = Encoding.Default;

            // The configuration object is disposed right after the encoding is read;
            // Encoding.Default is only the initial value.
            using (ConfiguracaoAplicacaoNegocio configuracoes = new ConfiguracaoAplicacaoNegocio(this.NumeroUnidadeNegocio))
            {
                encodingExportacao = configuracoes.CarregaDadosEncoding().EncodingAlnolor;
            }
                        
            SegurancaArquivo segurancaArquivo = new SegurancaArquivo(this.NumeroUnidadeNegocio);
            // Declared outside the try block so the finally block can close the stream if writing
            // stopped partway.
            StreamWriter arquivoExportacao = null;

            try
            {

                if (!this.ExportaViaXML)
                {
                    // An empty list is an error only for text export; the XML path may proceed
                    // with no objects.
                    if (listaTOs.Count == 0)
                    {
                        throw new NenhumDadoExportadoException("78502");
                    }
                    // Sizes the progress step to the number of lines about to be written.
                    BarraProgresso.CalculaIncremento(listaTOs.Count);

                }
                CriaDiretorioDestino(diretorioArquivoSaida);
                // Both paths start equal. They differ only when encryption applies; then the
                // layout is written to the temporary path, and CriptografaArquivo writes its
                // output to caminhoArquivoSaida.
                caminhoArquivoSaidaTemp = diretorioArquivoSaida + nomeArquivoSaida;
                caminhoArquivoSaida = caminhoArquivoSaidaTemp;

                PoliticaSegurancaTO politicaSegurancaTO = politicaSegurancaNegocio.ConsultaPoliticaSeguranca();
                // Encryption applies unless the policy's algorithm carries the exemption
                // attribute. An exempt entity overrides that below and also sets
                // IgnorarCriprografia on the descriptor, which later skips CriptografaArquivo.
                bool arquivoLayoutCriptografado = !LeitorAtributoMGV.PossuiAtributoIsentoDeCriptografia(politicaSegurancaTO.AlgoritimoCriptografia);

                //Verifica se a entidade que esta sendo exportada é isenta de criptografia
                bool isEntidadeIsentaDeCriptografia = LeitorAtributoMGV.PossuiAtributoIsentoDeCriptografia(ExportaArquivo.EntidadeExportacao);
                if (isEntidadeIsentaDeCriptografia)
                {
                    arquivoLayoutCriptografado = false;
                    ExportaArquivo.IgnorarCriprografia = true;
                }

                if (!ExportaArquivo.IgnorarCriprografia && arquivoLayoutCriptografado)
                {
                    string extensionDescript;

                    // RSA2048 output keeps a .txt name and any other algorithm uses .mim. This
                    // extension is used only to check that the final file can be created.
                    if (politicaSegurancaTO.AlgoritimoCriptografia == TipoCriptografiaEnum.RSA2048)
                        extensionDescript = ".txt";
                    else
                        extensionDescript = ".mim";

                    // The temporary path is derived with a .txt extension whatever the algorithm.
                    caminhoArquivoSaidaTemp = segurancaArquivo.ObtemPathArquivoTemporario(caminhoArquivoSaidaTemp, ".txt", this.NumeroUnidadeNegocio);
                    // Creates and deletes both files up front, so permission problems surface as
                    // AcessoArquivoNegadoException before any data is written.
                    TestaCriacaoArquivo(caminhoArquivoSaidaTemp, caminhoArquivoSaida, extensionDescript);                                        
                }
                if (this.ExportaViaXML)
                {
                     RealizaExportacaoViaXML(caminhoArquivoSaidaTemp);
                }
                else
	            {
                    arquivoExportacao = CriarStreamEscrita(caminhoArquivoSaidaTemp, encodingExportacao);
                    EscreveCabecalho(arquivoExportacao);
                    foreach (AbstractTO objeto in listaTOs)
                    {
                        BarraProgresso.IncrementaProgresso();
                        LayoutArquivo.EscreveLinha(objeto, arquivoExportacao);
                    }
                    // The stream is flushed and closed before exportouArquivo is set, so after
                    // success the finally block does not close it again.
                    arquivoExportacao.Flush();
                    arquivoExportacao.Close();

                    exportouArquivo = true;
                }

                
                // This also runs on the XML path, encrypting whatever the hook wrote to the
                // temporary path.
                if (!ExportaArquivo.IgnorarCriprografia)
                    arquivoCriptografado = segurancaArquivo.CriptografaArquivo(caminhoArquivoSaidaTemp, caminhoArquivoSaida);
                else arquivoCriptografado = false;
            }
            catch (SqlException)
            {
                // Each catch turns its exception into a message or code in LogErro without
                // rethrowing, so processing continues into the finally block.
                this.LogErro.GravaLogErro("Não foi possível acessar o banco de dados.");
            }
            catch (AcessoArquivoNegadoException anae)
            {
                this.LogErro.GravaLogErro(anae.Message, anae.CaminhoArquivo);
            }
            catch (AcessoDiretorioNegadoException ade)
            {
                this.LogErro.GravaLogErro(ade.Message, ade.CaminhoDiretorio);
            }
            catch (NenhumDadoExportadoException ndee)
            {
                this.LogErro.GravaLogErro(ndee.Message, null, null);
            }
            catch (IOException)
            {
                this.LogErro.GravaLogErro("991", null, null);

            }
            catch (ErroCriptografiaException ece)
            {
                this.LogErro.GravaLogErro(ece.Message);
            }
            catch (UnauthorizedAccessException)
            {
                this.LogErro.GravaLogErro("900", null, null);

            }
            catch (Exception ex)
	        {
                this.LogErro.GravaLogErro(ex.Message);
	        }
            finally
            {
                BarraProgresso.FinalizaProgresso();

                // Releases the file handle when a failure happened after the stream was opened,
                // for example while writing the header or a line.
                if (!exportouArquivo && arquivoExportacao != null)
                {
                    arquivoExportacao.Flush();
                    arquivoExportacao.Close();
                }
                
                politicaSegurancaNegocio.Dispose();

                if (this.LogErro.ExisteErro)
			    {
                    // Every exception above is logged and then surfaced here as one error, after
                    // the stream is closed and the policy disposed.
                    this.LogErro.LancaErro();
			    }
                BarraProgresso.FinalizaProgresso();
            }
            
        }

        /// <summary>
        /// By default no header is written. Overrides receive the already-open stream before the
        /// first data line.
        /// </summary>
        protected virtual void EscreveCabecalho(StreamWriter stream)
        { 
        }

        private StreamWriter CriarStreamEscrita(string caminhoArquivo, Encoding encoding)
        {
            try
            {
                //caso sobreescrevearquivo seja true, append seria false pois append é o contrario do sobreescrever
                StreamWriter ret = new StreamWriter(caminhoArquivo, !this.SobreescreveArquivo, encoding);
                return ret;
            }
            catch (UnauthorizedAccessException uae)
            {
                // An access denial is logged along with the current user code, then rethrown as
                // AcessoArquivoNegadoException carrying the path.
                LoggerApp.GeraLog(CategoriaLogAplicacao.ERROR_MGV, uae, this.GetType().ToString(), MethodBase.GetCurrentMethod().Name, InformacoesMGV.CodigoUsuarioCorrente);
                
                throw new AcessoArquivoNegadoException("901", caminhoArquivo);
            }
        }

        /// <summary>
        /// Cria e apaga o arquivo de saída, para testar se todo mundo tem a permissão para escrita no mesmo
        /// </summary>
        /// <param name="caminhoArquivoTemp"></param>
        /// <param name="caminhoArquivoDestino"></param>
        /// <param name="extensaoCriptografia"></param>
        private void TestaCriacaoArquivo(string caminhoArquivoTemp, string caminhoArquivoDestino, string extensaoCriptografia)
        {
            try
            {
                TestaCriacaoArquivoTemporario(caminhoArquivoTemp);

                // Only the extension of the destination is replaced; for example,
                // C:\Saida\ITENS.TXT with .mim becomes C:\Saida\ITENS.mim.
                caminhoArquivoDestino = Path.GetDirectoryName(caminhoArquivoDestino) + "\\" + Path.GetFileNameWithoutExtension(caminhoArquivoDestino) + extensaoCriptografia;

                StreamWriter arquivo = new StreamWriter(caminhoArquivoDestino, false, System.Text.Encoding.Default);
                arquivo.Close();
                arquivo.Dispose();
                // The check file is deleted at once, so an existing file with that name is
                // truncated and then removed.
                File.Delete(caminhoArquivoDestino);
            }
            catch (UnauthorizedAccessException uae)
            {
                LoggerApp.GeraLog(CategoriaLogAplicacao.ERROR_MGV, uae, this.GetType().ToString(), MethodBase.GetCurrentMethod().Name, InformacoesMGV.CodigoUsuarioCorrente);
                
                // Reports the destination with the swapped extension, since the parameter was
                // reassigned above. A denial in the temporary check arrives already wrapped and
                // passes straight through this catch.
                throw new AcessoArquivoNegadoException("901", caminhoArquivoDestino);
            }
        }

        /// <summary>
        /// Same create-and-delete check as TestaCriacaoArquivo, applied to the temporary path, and
        /// without an entry in LoggerApp.
        /// </summary>
        private void TestaCriacaoArquivoTemporario(string caminhoArquivoTemp)
        {
            try
            {
                StreamWriter arquivo = new StreamWriter(caminhoArquivoTemp, false, System.Text.Encoding.Default);
                arquivo.Close();
                arquivo.Dispose();
                File.Delete(caminhoArquivoTemp);
            }
            catch (UnauthorizedAccessException)
            {
                throw new AcessoArquivoNegadoException("901", caminhoArquivoTemp);
            }
        }

        private void CriaDiretorioDestino(string caminhoDiretorio)
        {
            
            try
            {
                // Directory.CreateDirectory also creates any missing parent folders.
                if (!Directory.Exists(caminhoDiretorio))
                    Directory.CreateDirectory(caminhoDiretorio);
            }
            catch (UnauthorizedAccessException uae)
            {
                LoggerApp.GeraLog(CategoriaLogAplicacao.ERROR_MGV, uae, this.GetType().ToString(), MethodBase.GetCurrentMethod().Name, InformacoesMGV.CodigoUsuarioCorrente);
                
                throw new AcessoDiretorioNegadoException("901", caminhoDiretorio);
            }
        }

        private string[] recuperaPathENomeArquivo(string caminhoArquivo)
        {
            string[] retorno = new string[2];
            // Splits at the last platform separator. The directory keeps its trailing separator so
            // Exporta can append the name directly. With no separator, LastIndexOf gives -1, so
            // the directory is empty and the whole string becomes the name.
            int posicaoUltimaBarra = caminhoArquivo.LastIndexOf(Path.DirectorySeparatorChar);

            string diretorioArquivoSaida = caminhoArquivo.Substring(0, posicaoUltimaBarra + 1);
            string nomeArquivoSaida = caminhoArquivo.Substring(posicaoUltimaBarra + 1);

            retorno[0] = diretorioArquivoSaida;
            retorno[1] = nomeArquivoSaida;

            return retorno;
        }

        #endregion
    }
}
