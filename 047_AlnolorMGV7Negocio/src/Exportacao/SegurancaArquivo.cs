using System;
using System.IO;
using System.Reflection;
using System.Text;
using Alnolor.Componentes.Logger;
using Alnolor.MGV7.Comuns;
using Alnolor.MGV7.Comuns.Criptografia;
using Alnolor.MGV7.Comuns.Enums;
using Alnolor.MGV7.Comuns.Exceptions;
using Alnolor.MGV7.Comuns.TOs;
using Alnolor.MGV7.Comuns.Utils;
using Alnolor.MGV7.Negocio.Persistencia;
using ComunsAtributoMGV = Alnolor.MGV7.Comuns.Atributos;

namespace Alnolor.MGV7.Negocio.Exportacao
{
    public class SegurancaArquivo
    {
        #region Propriedades
        private Int32 _NumeroUnidadeNegocio;
        /// <summary>
        /// Propriedade que armazena o número da unidade de negócio
        /// </summary>
        public Int32 NumeroUnidadeNegocio
        {
            get { return _NumeroUnidadeNegocio; }
            set { _NumeroUnidadeNegocio = value; }
        }
        #endregion

        #region Construtores
        /// <summary>
        /// Construtor da Classe
        /// </summary>
        /// <param name="unidadeNegocio"></param>
        public SegurancaArquivo(Int32 unidadeNegocio)
        {
            NumeroUnidadeNegocio = unidadeNegocio;
        }
        #endregion

        #region Métodos

        /// <summary>
        /// Responsável da criar o arquivo em modo criptografado ou não, conforme padrão instalado
        /// </summary>
        /// <param name="strArquivoTemp">Arquivo "Bruto" - Sem criporgrafia</param>
        /// <param name="strArquivoDestino">Destino da escrita do Arquivo criptografa </param>
        /// <returns>True - Arquivo criptografado, False - Arquivo descriptografado</returns>
        public Boolean CriptografaArquivo(String strArquivoTemp, String strArquivoDestino)
        {

            Boolean criptografado = false;
            String diretorio;
            PoliticaSegurancaNegocio politicaNegocio = new PoliticaSegurancaNegocio(this.NumeroUnidadeNegocio);
            // The directory is everything before the last separator, the backslash the temporary path is joined with
            // (ObtemPathArquivoTemporario) or the platform's; a path without one makes LastIndexOf return -1 and
            // Substring throw before the try block.
            diretorio = strArquivoTemp.Substring(0, strArquivoTemp.LastIndexOfAny(new[] { '\\', Path.DirectorySeparatorChar }));

            try
            {
                politicaNegocio.CarregaPoliticaSegurancaAtual();

                // Valida a configuração de criptografia
                SegurancaArquivo valida = new SegurancaArquivo(NumeroUnidadeNegocio);
                // Throws when the configured key cannot be found or is empty, so no file is
                // touched with a missing key.
                valida.ValidaConfiguracaoCriptografia(true);

                bool funcionalidadeMD5 = FuncionalidadesSistemaNegocio.FuncionalidadeAtiva(FuncionalidadesSistemaEnum.Exportacao_SonarQube_AlgoritmoMD5);

                // The algorithm comes from the licence together with the MD5 feature flag; the
                // same call is repeated in validation, so both must agree for the key check to
                // cover the algorithm used.
                TipoCriptografiaEnum tipOCriptografia = politicaNegocio.FPoliticaSegurancaTO.GetAlgoritimoCriptografiaLicenca(funcionalidadeMD5);

                switch (tipOCriptografia)
                {
                    case TipoCriptografiaEnum.NaoUtiliza:
                        criptografado = false;
                        break;

                    case TipoCriptografiaEnum.BraritoAlnolor:
                        //Criptografa o arquivo
                        CriptografaBrarito(politicaNegocio.FPoliticaSegurancaTO.LocalChaveCriptografia, strArquivoTemp, diretorio);
                        criptografado = true;
                        break;

                    case TipoCriptografiaEnum.SYVITIX:
                        //Criptografa o arquivo
                        CriptografaSYVITIX(politicaNegocio.FPoliticaSegurancaTO.LocalChaveCriptografia, strArquivoTemp, diretorio);
                        criptografado = true;
                        break;

                    case TipoCriptografiaEnum.Alnolor:
                        //Criptografa o arquivo
                        CriptografaAlnolor(politicaNegocio.FPoliticaSegurancaTO.ChaveCriptografia, strArquivoTemp, diretorio);
                        criptografado = true;
                        break;

                    // Unknown algorithms leave the file in the temporary folder and report it as
                    // not encrypted.
                    default:
                        // Não ocorre nada, uma vez que o arquivo já está escrito em diretório Temporário.
                        criptografado = false;
                        break;
                }

                // The file-moving step depends on each algorithm's output: Brarito and Alnolor
                // leave an encrypted ".mim" next to the temp file and remove the text, while
                // SYVITIX leaves its result under the original temp name, which is moved as
                // ".TXT".
                switch (tipOCriptografia)
                {
                    case TipoCriptografiaEnum.BraritoAlnolor:
                    case TipoCriptografiaEnum.Alnolor:
                        #region Bloco de Mover o Arquivo
                        // Excluir o TXT
                        ExcluirArquivo(strArquivoTemp);

                        //como segue criptografado o MGV sempre trabalhará com a extensão .mim
                        strArquivoDestino = Path.GetDirectoryName(strArquivoDestino) + "\\" + Path.GetFileNameWithoutExtension(strArquivoDestino) + ".mim";
                        // Rebuilds the temporary path with the ".mim" extension the encryption
                        // step produced, e.g. "C:\Temp\EXPORT.txt" becomes "C:\Temp\EXPORT.mim";
                        // if the wrapper wrote another name, the copy fails.
                        strArquivoTemp = Path.GetDirectoryName(strArquivoTemp) + "\\" + Path.GetFileNameWithoutExtension(strArquivoTemp) + ".mim";

                        // Copy with overwrite, then delete, so an existing destination file is
                        // replaced; a failure on the copy leaves the ".mim" in the temporary
                        // folder.
                        CopiarArquivo(strArquivoTemp, strArquivoDestino);
                        ExcluirArquivo(strArquivoTemp);
                        #endregion  
                        break;

                    case TipoCriptografiaEnum.SYVITIX:
                        #region Bloco de Mover o Arquivo
                        strArquivoDestino = Path.GetDirectoryName(strArquivoDestino) + "\\" + Path.GetFileNameWithoutExtension(strArquivoDestino) + ".TXT";
                        // File.Move throws if the destination exists, so any previous destination
                        // file is deleted first; File.Delete does nothing when the file is absent.
                        File.Delete(strArquivoDestino);
                        File.Move(strArquivoTemp, strArquivoDestino);
                        #endregion  
                        break;

                    case TipoCriptografiaEnum.NaoUtiliza:
                    default:
                        break;
                }

                // True only for the three encrypting algorithms; callers use it to know the
                // destination now has an encrypted extension.
                return criptografado;

            }
            catch (UnauthorizedAccessException ex)
            {
                LoggerApp.GeraLog(CategoriaLogAplicacao.Error
                                , ex
                                , GetType().ToString()
                                , System.Reflection.MethodBase.GetCurrentMethod().Name
                                , InformacoesMGV.CodigoUsuarioCorrente);

                // Access errors are logged and rethrown as a directory error against the temp
                // file's folder, even if the failure came from the destination.
                throw new AcessoDiretorioNegadoException("901", diretorio);
            }
        }




        /// <summary>
        /// Exclui o arquivo.
        /// </summary>
        /// <param name="caminhoArquivo">Caminho arquivo.</param>
        private void ExcluirArquivo(String caminhoArquivo)
        {
            try
            {
                File.Delete(caminhoArquivo);
            }
            catch (UnauthorizedAccessException ex)
            {
                LoggerApp.GeraLog(CategoriaLogAplicacao.Error
                               , ex
                               , GetType().ToString()
                               , System.Reflection.MethodBase.GetCurrentMethod().Name
                               , InformacoesMGV.CodigoUsuarioCorrente);

                // Converts an access failure into the application's file-access error carrying the
                // path that failed.
                throw new AcessoArquivoNegadoException("901", caminhoArquivo);
            }

        }

        /// <summary>
        /// copia o arquivo
        /// </summary>
        /// <param name="caminhoArquivoOriginal">caminho arquivo original.</param>
        /// <param name="caminhoArquivoDestino">caminho arquivo destino.</param>
        private void CopiarArquivo(String caminhoArquivoOriginal, String caminhoArquivoDestino)
        {
            try
            {
                // Overwrite is enabled so an older file at the destination does not make the copy
                // fail.
                File.Copy(caminhoArquivoOriginal, caminhoArquivoDestino, true);
            }
            catch (UnauthorizedAccessException ex)
            {
                LoggerApp.GeraLog(CategoriaLogAplicacao.Error
                                  , ex
                                  , GetType().ToString()
                                  , System.Reflection.MethodBase.GetCurrentMethod().Name
                                  , InformacoesMGV.CodigoUsuarioCorrente);

                throw new AcessoArquivoNegadoException("901", caminhoArquivoDestino);
            }
        }

        /// <summary>
        /// Responsável da abrir o arquivo descriptografando-o conforme padrão instalado
        /// </summary>
        /// <param name="strArquivo">Arquivo a ser aberto</param>
        /// <param name="tipoCriptografia">Tipo de criptografia utilizado na leitura</param>
        /// <param name="qtdLinhas">Quantidade de linhas do arquivo</param>
        /// <param name="ignoraCriptografia">Indica se o arquivo deve ser lido sem criptografia</param>
        /// <returns>StreamReader com o arquivo descriptografado</returns>
        public StreamReader DescriptografaArquivo(String strArquivo,
                                                  out TipoCriptografiaEnum tipoCriptografia,
                                                  out Int32 qtdLinhas,
                                                  Boolean ignoraCriptografia)
        {

            string strArquivoTemp = String.Empty;
            string diretorio = String.Empty;
            PoliticaSegurancaNegocio politicaNegocio = new PoliticaSegurancaNegocio(this.NumeroUnidadeNegocio);
            var politicaSegurancaTO = politicaNegocio.ConsultaPoliticaSeguranca();
            bool funcionalidadeMD5 = FuncionalidadesSistemaNegocio.FuncionalidadeAtiva(FuncionalidadesSistemaEnum.Exportacao_SonarQube_AlgoritmoMD5);

            var tipoCriptografiaFinal = politicaSegurancaTO.GetAlgoritimoCriptografiaLicenca(funcionalidadeMD5);


            strArquivo.Substring(0, strArquivo.LastIndexOf(Path.DirectorySeparatorChar));
            StreamReader path = null;

            try
            {
                // The out parameter is assigned before anything can throw, so the catch block and
                // callers always see a value.
                tipoCriptografia = tipoCriptografiaFinal;

                if (ignoraCriptografia)
                {
                    tipoCriptografia = TipoCriptografiaEnum.NaoUtiliza;
                }

                // Valida a configuração de criptografia
                SegurancaArquivo valida = new SegurancaArquivo(NumeroUnidadeNegocio);
                // Validation runs before any file is copied, so a missing key file or empty key
                // fails with code 53, 50 or 51 before the temporary folder is touched.
                valida.ValidaConfiguracaoCriptografia(false);


                var encodingCarregado = Encoding.Default;

                using (var config = new ConfiguracaoAplicacaoNegocio(NumeroUnidadeNegocio))
                    encodingCarregado = config.CarregaDadosEncoding(null).EncodingAlnolor;

                if (tipoCriptografia == TipoCriptografiaEnum.BraritoAlnolor || tipoCriptografia == TipoCriptografiaEnum.SYVITIX || tipoCriptografia == TipoCriptografiaEnum.Alnolor)
                {
                    //faz uma copia do arquivo para diretório temporario para descriptografá-lo
                    diretorio = Funcoes.ObtemPathDiretorioTemporario(NumeroUnidadeNegocio);
                    // The copy goes into the unit's temporary folder under a name stamped to the
                    // second, so the original import file is never decrypted in place; two calls
                    // in the same second for the same file name would share this path and the copy
                    // overwrites.
                    strArquivoTemp = ObtemPathArquivoTemporario(strArquivo, ".mim", NumeroUnidadeNegocio); //Adiciona a data e hora ao nome do arquivo 
                    CopiarArquivo(strArquivo, strArquivoTemp);
                }



                switch (tipoCriptografia)
                {
                    case TipoCriptografiaEnum.NaoUtiliza:
                        path = Formatacao.ArquivoParaStream(strArquivo, encodingCarregado);
                        break;

                    case TipoCriptografiaEnum.BraritoAlnolor:
                        path = DescriptografaBrarito(politicaSegurancaTO.LocalChaveCriptografia, strArquivoTemp, diretorio);
                        break;

                    case TipoCriptografiaEnum.SYVITIX:
                        path = DescriptografaSYVITIX(politicaSegurancaTO.LocalChaveCriptografia, strArquivoTemp, diretorio);
                        break;

                    case TipoCriptografiaEnum.Alnolor:
                        path = DescriptografaAlnolor(politicaSegurancaTO.ChaveCriptografia, strArquivoTemp, diretorio);
                        break;

                    default:
                        path = Formatacao.ArquivoParaStream(strArquivo, encodingCarregado);
                        break;
                }


                if (!ComunsAtributoMGV.LeitorAtributoMGV.PossuiAtributoIsentoDeCriptografia(tipoCriptografia))
                {
                    // Only the decrypted copy is removed here; the plain-text file produced beside
                    // it is what gets counted, so the count reflects decrypted content rather than
                    // the encrypted bytes.
                    ExcluirArquivo(strArquivoTemp);
                    // Derives the decrypted file's name from the temporary copy, e.g.
                    // "...\Temp\ITENS20240101120000.mim" becomes
                    // "...\Temp\ITENS20240101120000.txt"; the wrapper must have written the plain
                    // text with the same base name.
                    strArquivoTemp = Path.GetDirectoryName(strArquivoTemp) + "\\" + Path.GetFileNameWithoutExtension(strArquivoTemp) + ".txt";
                    qtdLinhas = File.ReadAllLines(strArquivoTemp).Length;
                }
                else
                {
                    // Algorithms exempt from encryption read the caller's file directly, so the
                    // line count comes from the original path.
                    qtdLinhas = File.ReadAllLines(strArquivo).Length;
                }

                return path;
            }
            catch (UnauthorizedAccessException ex)
            {
                LoggerApp.GeraLog(CategoriaLogAplicacao.Error
                                , ex
                                , GetType().ToString()
                                , System.Reflection.MethodBase.GetCurrentMethod().Name
                                , InformacoesMGV.CodigoUsuarioCorrente);

                // The exemption check uses the licence algorithm, not the one possibly forced to
                // Nenhum by ignoraCriptografia, so an access error is reported against the
                // temporary folder whenever the licence requires decryption.
                if (!ComunsAtributoMGV.LeitorAtributoMGV.PossuiAtributoIsentoDeCriptografia(tipoCriptografiaFinal))
                {
                    throw new AcessoDiretorioNegadoException("901", diretorio);
                }

                throw new AcessoArquivoNegadoException("901", strArquivo);
            }
        }

        /// <summary>
        /// Descriptografa o arquivo utilizando o padrao Alnolor
        /// </summary>
        /// <param name="chave">Chave para a descriptografia</param>
        /// <param name="strArquivo">Arquivo a ser descriptografado</param>
        /// <param name="diretorio">Diretorio do arquivo</param>
        /// <returns>StreamReader com o arquivo descriptografado</returns>
        private StreamReader DescriptografaAlnolor(String chave, String strArquivo, String diretorio)
        {
            var encodingCarregado = Encoding.Default;

            using (var config = new ConfiguracaoAplicacaoNegocio(NumeroUnidadeNegocio))
                encodingCarregado = config.CarregaDadosEncoding(null).EncodingAlnolor;

            // The wrapper reports failure by returning false rather than throwing; code 51 marks a
            // decryption failure and 50 an encryption failure throughout this class.
            Boolean Retorno = CriptografiaWrapper.DescriptografaArquivo(chave, strArquivo, diretorio);

            if (!Retorno)
            {
                throw new ErroCriptografiaException("51");
            }

            // Replaces the last three characters, assuming a three-letter extension: "X.mim"
            // becomes "X.TXT".
            return Formatacao.ArquivoParaStream(strArquivo.Substring(0, strArquivo.Length - 3) + "TXT", encodingCarregado);
        }

        /// <summary>
        /// Descriptografa o arquivo utilizando o padrao SYVITIX
        /// </summary>
        /// <param name="localChaveCriptografia">caminho da chave para a descriptografia</param>
        /// <param name="strArquivo">Arquivo a ser descriptografado</param>
        /// <param name="diretorio">Diretorio do arquivo</param>
        /// <returns>StreamReader com o arquivo descriptografado</returns>
        private StreamReader DescriptografaSYVITIX(String localChaveCriptografia, String strArquivo, String diretorio)
        {
            String chave = RetornaChaveSYVITIX(localChaveCriptografia);
            // Same three-character replacement; for a file already ending in "TXT" the names
            // match, and the input must not be deleted.
            String arquivoTxt = strArquivo.Substring(0, strArquivo.Length - 3) + "TXT";

            if (arquivoTxt != strArquivo)
            {
                // A stale plain-text file from a previous run is removed so the wrapper can write
                // its output.
                File.Delete(arquivoTxt);
            }

            Boolean Retorno = CriptografiaSYVITIXWrapper.DescriptografaArquivo(chave, strArquivo, diretorio);

            if (!Retorno)
            {
                throw new ErroCriptografiaException("51");
            }

            var encodingCarregado = Encoding.Default;

            using (var config = new ConfiguracaoAplicacaoNegocio(NumeroUnidadeNegocio))
                encodingCarregado = config.CarregaDadosEncoding(null).EncodingAlnolor;

            return Formatacao.ArquivoParaStream(arquivoTxt, encodingCarregado);
        }

        /// <summary>
        /// Descriptografa o arquivo utilizando o padrao Brarito
        /// </summary>
        /// <param name="localChaveCriptografia">caminho da chave para a descriptografia</param>
        /// <param name="strArquivo">Arquivo a ser descriptografado</param>
        /// <param name="diretorio">Diretorio do arquivo</param>
        /// <returns>StreamReader com o arquivo descriptografado</returns>
        private StreamReader DescriptografaBrarito(String localChaveCriptografia, String strArquivo, String diretorio)
        {
            String chave = RetornaChaveBrarito(localChaveCriptografia);
            String arquivoTxt = strArquivo.Substring(0, strArquivo.Length - 3) + "TXT";

            if (arquivoTxt != strArquivo)
            {
                File.Delete(arquivoTxt);
            }

            Boolean Retorno = CriptografiaBraritoWrapper.DescriptografaArquivo(chave, strArquivo, diretorio);

            if (!Retorno)
            {
                throw new ErroCriptografiaException("51");
            }

            var encodingCarregado = Encoding.Default;

            using (var config = new ConfiguracaoAplicacaoNegocio(NumeroUnidadeNegocio))
                encodingCarregado = config.CarregaDadosEncoding(null).EncodingAlnolor;

            return Formatacao.ArquivoParaStream(arquivoTxt, encodingCarregado);
        }

        /// <summary>
        /// Responsável da criar o arquivo em modo criptografado no padrão Alnolor
        /// </summary>
        /// <param name="chave">Chave para a criptografia</param>
        /// <param name="strArquivo">Arquivo "Bruto" - Sem criptografia</param>
        /// <param name="diretorio">Diretorio do arquivo a ser criptografado</param>
        /// <returns>True - Arquivo criptografado</returns>
        private Boolean CriptografaAlnolor(String chave, String strArquivo, String diretorio)
        {
            Boolean Retorno = CriptografiaWrapper.CriptografaArquivo(chave, strArquivo, diretorio);

            if (!Retorno)
            {
                throw new ErroCriptografiaException("50");
            }

            return true;
        }

        /// <summary>
        /// Essa função faz a criptografia utilizando a DLL que controla a Criptografia do SYVITIX
        /// </summary>
        /// <param name="localChaveCriptografia">Caminho onde está a chave a ser criptografada</param>
        /// <param name="strArquivo">Caminho do arquivo a ser criptografado</param>
        /// <param name="diretorio">Diretorio do arquivo a ser criptografado</param>
        /// <returns>True - Arquivo criptografado</returns>
        private Boolean CriptografaSYVITIX(String localChaveCriptografia, String strArquivo, String diretorio)
        {
            Boolean Retorno = CriptografiaSYVITIXWrapper.CriptografaArquivo(RetornaChaveSYVITIX(localChaveCriptografia), strArquivo, diretorio);

            if (!Retorno)
            {
                throw new ErroCriptografiaException("50");
            }

            return true;
        }

        /// <summary>
        /// Essa função faz a criptografia utilizando a DLL que controla a Criptografia do Brarito
        /// </summary>
        /// <param name="localChaveCriptografia">Caminho onde está a chave a ser criptografada</param>
        /// <param name="strArquivo">Caminho do arquivo a ser criptografado</param>
        /// <param name="diretorio">Diretorio do arquivo a ser criptografado</param>
        /// <returns>True - Arquivo criptografado</returns>
        private Boolean CriptografaBrarito(String localChaveCriptografia, String strArquivo, String diretorio)
        {
            Boolean Retorno = CriptografiaBraritoWrapper.CriptografaArquivo(RetornaChaveBrarito(localChaveCriptografia), strArquivo, diretorio);

            if (!Retorno)
            {
                throw new ErroCriptografiaException("50");
            }

            return true;
        }

        /// <summary>
        /// Objeto de sincronização da leitura da chave SYVITIX
        /// </summary>
        private static object chaveCBDlocker = new object();

        /// <summary>
        /// Essa função retorna o texto da chave de criptografia
        /// </summary>
        /// <param name="path">caminho onde se encontra a chave</param>
        /// <returns>String com a chave</returns>
        private String RetornaChaveBrarito(String path)
        {
            // A missing key folder yields an empty key, which ValidaConfiguracaoCriptografia turns
            // into error 50 or 51.
            if (Directory.Exists(path))
            {
                if (!path.EndsWith("\\"))
                {
                    path += "\\";
                }

                // Appends a backslash only when absent, so "C:\Chaves" and "C:\Chaves\" both read
                // "C:\Chaves\brarito.key".
                return File.ReadAllText(path + "brarito.key");
            }
            else { return String.Empty; }

        }

        /// <summary>
        /// Retorna o texto contido na chave de criptografia do SYVITIX
        /// </summary>
        /// <param name="path">Caminho onde encontra-se a chave</param>
        /// <returns>texto com a chave</returns>
        private String RetornaChaveSYVITIX(String path)
        {
            // Reads of the SYVITIX key file are serialized across all instances through the
            // static lock.
            lock (chaveCBDlocker)
            {
                if (Directory.Exists(path))
                {
                    if (!path.EndsWith("\\"))
                    {
                        path += "\\";
                    }

                    return File.ReadAllText(path + "pacsox.ini");
                }
                else { return String.Empty; }
            }

        }

        public void ValidaConfiguracaoCriptografia(Boolean Criptografando)
        {
            PoliticaSegurancaNegocio politica = new PoliticaSegurancaNegocio(this.NumeroUnidadeNegocio);
            politica.CarregaPoliticaSegurancaAtual();
            PoliticaSegurancaTO politicaTO = politica.ConsultaPoliticaSeguranca();

            bool funcionalidadeMD5 = FuncionalidadesSistemaNegocio.FuncionalidadeAtiva(FuncionalidadesSistemaEnum.Exportacao_SonarQube_AlgoritmoMD5);

            var tipoCriptografia = politica.FPoliticaSegurancaTO.GetAlgoritimoCriptografiaLicenca(funcionalidadeMD5);

            // Built with a plain backslash, so a configured folder ending in "\" gives a double
            // separator here, while the reading methods add one only when missing.
            String pathChavePrivadaBrarito = politicaTO.LocalChaveCriptografia + @"\" + "brarito.key";
            String pathChavePrivadaSYVITIX = politicaTO.LocalChaveCriptografia + @"\" + "pacsox.ini";

            String chaveCarregada;

            switch (tipoCriptografia)
            {
                case TipoCriptografiaEnum.BraritoAlnolor:
                    if (!System.IO.File.Exists(pathChavePrivadaBrarito))
                    {
                        throw new ErroCriptografiaException("53", pathChavePrivadaBrarito);
                    }

                    chaveCarregada = RetornaChaveBrarito(politicaTO.LocalChaveCriptografia);
                    break;

                case TipoCriptografiaEnum.SYVITIX:
                    if (!System.IO.File.Exists(pathChavePrivadaSYVITIX))
                    {
                        throw new ErroCriptografiaException("53", pathChavePrivadaSYVITIX);
                    }

                    chaveCarregada = RetornaChaveSYVITIX(politicaTO.LocalChaveCriptografia);
                    break;

                case TipoCriptografiaEnum.Alnolor:
                    chaveCarregada = politicaTO.ChaveCriptografia;
                    break;

                // Algorithms without a key need no validation.
                default:
                    return;
            }

            // An existing but empty key file is rejected too; the error code depends on direction,
            // 50 for encrypting and 51 for decrypting.
            if (String.IsNullOrEmpty(chaveCarregada))
            {
                if (Criptografando)
                {
                    throw new ErroCriptografiaException("50");
                }
                else
                {
                    throw new ErroCriptografiaException("51");
                }
            }
        }

        /// <summary>
        /// Obtem o path do arquivo temporário
        /// </summary>
        /// <param name="strArquivo"></param>
        /// <param name="extencao">extensão do arquivo</param>
        /// <returns></returns>
        public String ObtemPathArquivoTemporario(String strArquivo, String extencao, Int32 numeroUnidadeNegocio)
        {
            // The timestamp has one-second resolution, e.g. "ITENS.txt" at 12:00:00 on 1 Jan 2024
            // gives "ITENS20240101120000.mim" in the temp folder.
            return Funcoes.ObtemPathDiretorioTemporario(numeroUnidadeNegocio) + "\\" + Path.GetFileNameWithoutExtension(strArquivo) + DateTime.Now.ToString("yyyyMMddHHmmss") + extencao;
        }
        #endregion
    }
}
