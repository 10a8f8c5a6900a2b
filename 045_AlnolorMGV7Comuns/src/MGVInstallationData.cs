using System;
using System.IO;
using System.Reflection;
using Newtonsoft.Json;
using Alnolor.Componentes;
using Alnolor.Componentes.Logger;
using Alnolor.MGV7.Comuns.Utils;

namespace Alnolor.MGV7.Comuns
{
    /// <summary>
    /// Classe para trabalhar com os dados de instalação do LMP.
    /// </summary>
    public class MGVInstallationData
    {
        #region Constantes

        /// <summary>
        /// This is the subfolder under the shared program data root that holds the companion
        /// service's files.
        /// </summary>
        private const string NOME_PASTA_LMP = "LMP";

        /// <summary>
        /// The same file name is used in two places: as this program's own settings file through
        /// ProgramDataHelper, and as the encrypted file read from the LMP folder in
        /// GetLMPInstallationPath.
        /// </summary>
        private const string NOME_ARQUIVO_DADOS_INSTALACAO_LMP = "dadosInstalacao.json";

        #endregion

        #region Variáveis

        /// <summary>
        /// Armazena o caminho para a pasta de instalação do LMP.
        /// </summary>
        private static string _caminhoInstalacaoLMP = null;

        #endregion

        #region Construtor

        /// <summary>
        /// Construtor privado.
        /// </summary>
        private MGVInstallationData() { }

        #endregion

        #region Propriedades

        /// <summary>
        /// Propriedade que guarda a instância singleton da classe.
        /// </summary>
        private static MGVInstallationData Instancia { get; set; }
        
        /// <summary>
        /// Propriedade que informa se é o MGVClient nãomostrar a tela de configuração.
        /// </summary>
        public bool MGVClient { get; set; }

        /// <summary>
        /// Propriedade que salva a linguagem para ser atualizada no MGV/LMP ao abrir.
        /// </summary>
        public string Linguagem { get; set; }

        /// <summary>
        /// Propriedade que controla se a linguagem foi atualizada ou não.
        /// </summary>
        public bool LinguagemAtualizada { get; set; }

        /// <summary>
        /// Campo que salva a data do último reinicio do Gateway.
        /// </summary>
        public DateTime? DataUltimoRestartGW { get; set; }

        /// <summary>
        /// Identificador único da instalação da aplicação.
        /// </summary>
        public string ApplicationGuid { get; set; }
        #endregion

        #region Métodos

        /// <summary>
        /// Recupera os dados do arquivo de instalação do LMP.
        /// </summary>
        /// <returns>Os dados de instalação do LMP.</returns>
        public static MGVInstallationData RecuperaDados()
        {
            // The file is read only once per process. Later calls reuse the loaded instance, so
            // outside edits to the file are not seen until restart.
            if (Instancia == null)
            {
                // This can leave Instancia null, which PreencheCamposFaltantes tolerates. In that
                // case the next call tries to read the file again.
                Instancia = ProgramDataHelper.LeArquivoJson<MGVInstallationData>(NOME_ARQUIVO_DADOS_INSTALACAO_LMP);
            }
            // This runs on every call, but it only writes to disk when the id is missing, so
            // repeated calls after the first do not write again.
            PreencheCamposFaltantes();
            return Instancia;
        }

        /// <summary>
        /// Preenche os campos que não existiam no arquivo de instalação e o salva.
        /// </summary>
        private static void PreencheCamposFaltantes()
        {
            if (Instancia == null)
            {
                return;
            }

            // Settings files saved before ApplicationGuid existed get a new id once. That id is
            // saved right away, so it stays the same across later runs.
            if (string.IsNullOrEmpty(Instancia.ApplicationGuid))
            {
                Instancia.ApplicationGuid = Guid.NewGuid().ToString();

                ProgramDataHelper.SalvaArquivoJson(NOME_ARQUIVO_DADOS_INSTALACAO_LMP, Instancia);
            }
        }

        /// <summary>
        /// Altera o valor da propriedade LinguagemAtualizada.
        /// </summary>
        /// <param name="novoValor">Novo valor da propriedade.</param>
        public static void AlteraLinguagemAtualizada(bool novoValor)
        {
            // This requires RecuperaDados or AtualizaDados to have set Instancia first, or a
            // NullReferenceException is thrown. The file is only rewritten when the value actually
            // changes.
            if (Instancia.LinguagemAtualizada != novoValor)
            {
                Instancia.LinguagemAtualizada = novoValor;

                ProgramDataHelper.SalvaArquivoJson(NOME_ARQUIVO_DADOS_INSTALACAO_LMP, Instancia);
            }
        }

        /// <summary>
        /// Altera o valor da propriedade DataUltimoReinicioGW.
        /// </summary>
        /// <param name="novoValor">Novo valor da propriedade.</param>
        public static void AlteraDataUltimoReinicioGW(DateTime novoValor)
        {
            // This has the same precondition on Instancia. The comparison lifts the value to a
            // nullable DateTime, so the first date saved always differs from null and is written.
            if (Instancia.DataUltimoRestartGW != novoValor)
            {
                Instancia.DataUltimoRestartGW = novoValor;

                ProgramDataHelper.SalvaArquivoJson(NOME_ARQUIVO_DADOS_INSTALACAO_LMP, Instancia);
            }
        }

        /// <summary>
        /// Cria uma nova instância do objeto com os valores default.
        /// </summary>
        /// <returns>Valores default para os dados de instalação do LMP.</returns>
        public static MGVInstallationData CriaNovaInstallationData()
        {
            // These are the defaults for a new installation. This method does not save them; pass
            // the result to AtualizaDados to save.
            return new MGVInstallationData
            {
                MGVClient = false,
                Linguagem = "Portuguese (Brazil)",
                LinguagemAtualizada = false,
                DataUltimoRestartGW = null,
                ApplicationGuid = Guid.NewGuid().ToString()
            };
        }

        /// <summary>
        /// Método que atualiza os dados armazenados no arquivo de instalação do LMP.
        /// </summary>
        public static void AtualizaDados(MGVInstallationData dados)
        {
            // The file is written before the cached instance is replaced. If the save throws,
            // RecuperaDados keeps returning the old data.
            ProgramDataHelper.SalvaArquivoJson(NOME_ARQUIVO_DADOS_INSTALACAO_LMP, dados);
            Instancia = dados;
        }
        
        /// <summary>
        /// Método que recupera o caminho de instalação do LMP.
        /// </summary>
        /// <returns>O caminho de instalação do LMP.</returns>
        public static string GetLMPInstallationPath()
        {
            try
            {
                // Only a non-empty path is cached. A null result is not cached, so every call
                // retries until the service's settings exist.
                if (!string.IsNullOrEmpty(_caminhoInstalacaoLMP))
                {
                    return _caminhoInstalacaoLMP;
                }
                var pasta = ProgramDataHelper.GetCaminhoRaizAlnolorProgramData();
                if (!Directory.Exists(pasta))
                {
                    return null;
                }
                pasta = Path.Combine(pasta, NOME_PASTA_LMP);
                if (!Directory.Exists(pasta) || !File.Exists(Path.Combine(pasta, NOME_ARQUIVO_DADOS_INSTALACAO_LMP)))
                {
                    return null;
                }
                var arquivo = File.ReadAllText(Path.Combine(pasta, NOME_ARQUIVO_DADOS_INSTALACAO_LMP));
                // Unlike this program's own settings, the LMP file is stored encrypted and has to
                // be decrypted before it is parsed as JSON.
                arquivo = Metodos.DescriptografaValor(arquivo);

                // The JSON is read without a fixed type, so only the ChaveInstallLocation member
                // is needed. A missing member gives null instead of an error.
                dynamic dados = JsonConvert.DeserializeObject(arquivo);

                // A null document, a missing key or an empty value all count as "not installed"
                // and return null rather than an empty path.
                if ((dados == null) || (dados.ChaveInstallLocation == null) || (string.IsNullOrEmpty(dados.ChaveInstallLocation.ToString())))
                {
                    return null;
                }
                _caminhoInstalacaoLMP = dados.ChaveInstallLocation.ToString();

                return _caminhoInstalacaoLMP;
            }
            catch (Exception ex)
            {
                // Any failure (IO, decryption or parse) is logged and turned into null, so callers
                // only need to check for null.
                LoggerApp.GeraLog(CategoriaLogAplicacao.Erro, ex, typeof(ProgramDataHelper).Name, MethodBase.GetCurrentMethod().Name, true, true);
                return null;
            }
            
        }
        
        #endregion
    }
}
