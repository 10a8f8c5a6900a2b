/*
 * Keeps the contingency backup settings (data, backup and restore folders, FTP and logon
 * credentials, database server, backup times) and stores them on disk as a SOAP-serialized copy of
 * this same object, at the path given by Funcoes.GetConfiguracaoContingenciaPath. Creating an
 * instance loads that file, or writes defaults when the file is missing. Loading checks the XML
 * shape, deserializes a second instance and copies its members onto this one. It then parses the
 * pipe-separated InformacoesAdicionais into the fields that are not serialized. Salva writes the
 * object back, and reading, loading and saving each retry up to five times with a 100 ms pause.
 */
using System;
using System.Linq;
using System.Xml;
using System.IO;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Formatters.Soap;
using Alnolor.MGV7.Comuns;
using Alnolor.MGV7.Comuns.InterfaceNegocio;
using Alnolor.MGV7.Comuns.Utils;
using Alnolor.MGV7.Comuns.Criptografia;
using Alnolor.Componentes.Enum;

namespace Alnolor.MGV7.Negocio.Persistencia
{
    /// <summary>
    /// SoapFormatter writes every private field below. The public fields marked NonSerialized are
    /// never stored, so on load they only get values from the pairs in InformacoesAdicionais.
    /// </summary>
    [Serializable]
    public class ConfiguracaoContingencia :IConfiguracaoContingencia
    {
        #region Atributos
        private string _PastaDados;
        private string _PastaBackup;
        private string _PastaRestore;
        private bool _ModoContingencia;
        private int _IntervaloBackup;
        private DateTime _UltimoBackup;
        private string _ModoCom;
        private string _IPFtp;
        private string _UsuarioFtp;
        /// <summary>
        /// Holds the plain password in memory; it holds the encrypted form only while Salva is
        /// writing.
        /// </summary>
        private string _SenhaFtp;
        private DateTime _UltimoRestore;
        private string _ModoOperacao;
        private decimal _PortaFtp;
        private string _UsuarioLogon;
        private string _SenhaLogon;
        private string _servidorBD;
		private string _horariosBackup;
        private string _informacoesAdicionais;
        #endregion Atributos

        #region Propriedades
        public string PastaDados
        {
            get { return _PastaDados; }
            set { _PastaDados = value; }
        }

        public string PastaBackup
        {
            get { return _PastaBackup; }
            set { _PastaBackup = value; }
        }

        /// <summary>
        /// Segunda pasta de backup, lida das informações adicionais (PASTA_BACKUP_2)
        /// </summary>
        [NonSerialized]
        public string PastaBackup2;
        public string PastaRestore
        {
            get { return _PastaRestore; }
            set { _PastaRestore = value; }
        }

        public bool ModoContingencia
        {
            get { return _ModoContingencia; }
            set { _ModoContingencia = value; }
        }

        public int IntervaloBackup
        {
            get { return _IntervaloBackup; }
            set { _IntervaloBackup = value; }
        }

        public DateTime UltimoBackup
        {
            get { return _UltimoBackup; }
            set { _UltimoBackup = value; }
        }

        public string ModoCom
        {
            get { return _ModoCom; }
            set { _ModoCom = value; }
        }

        public string IPFtp
        {
            get { return _IPFtp; }
            set { _IPFtp = value; }
        }

        public string UsuarioFtp
        {
            get { return _UsuarioFtp; }
            set { _UsuarioFtp = value; }
        }

        public string SenhaFtp
        {
            get { return _SenhaFtp; }
            set { _SenhaFtp = value; }
        }

        public DateTime UltimoRestore
        {
            get { return _UltimoRestore; }
            set { _UltimoRestore = value; }
        }

        public string ModoOperacao
        {
            get { return _ModoOperacao; }
            set { _ModoOperacao = value; }
        }

        public decimal PortaFtp
        {
            get { return _PortaFtp; }
            set { _PortaFtp = value; }
        }

        public string UsuarioLogon
        {
            get { return _UsuarioLogon; }
            set { _UsuarioLogon = value; }
        }

        public string SenhaLogon
        {
            get { return _SenhaLogon; }
            set { _SenhaLogon = value; }
        }

        public string ServidorBD
        {
            get { return _servidorBD; }
            set { _servidorBD = value; }
		}

		public string HorariosBackup
		{
			get { return _horariosBackup; }
			set { _horariosBackup = value; }
		}
        /// <summary>
        /// Informacoes Adicionais: Esta configuração está na HardConfiguracoesMGV
        ///Normalmente as informações Adicionais que ficaram aqui já estavam definidas desde a versão 6 do Alnolor MGV
        ///Foram implementadas da seguinte maneira, separando em pares por pipes, e os campos o nome, do valor pelo igual
        ///     PASTA_BACKUP_2=nomeDaPastaDeUmaFil 
        ///     NIVEL_COMPACTACAO=3
        ///     
        /// Por exemplo:
        /// PASTA_BACKUP_2=d:\mgvbackupV7\db\|NIVEL_COMPACTACAO=3
        /// </summary>
        public string InformacoesAdicionais
        {
            get { return _informacoesAdicionais; }
            set { _informacoesAdicionais = value; }
        }

        /// <summary>
        /// Starts as Maximo. CarregaCfg does not copy it from the file, so it changes only when
        /// InformacoesAdicionais has a NIVEL_COMPACTACAO pair, whose value is converted to Int16
        /// and cast to the enum.
        /// </summary>
        [NonSerialized]
        public CompactacaoEnum NivelCompactacao = CompactacaoEnum.Maximo;

        [NonSerialized]
        public bool EnviarSucesso;

        [NonSerialized]
        public string EmailNotificacao;

        [NonSerialized]
        public bool EnviarFalha;
        #endregion Propriedades

        #region Métodos
        /// <summary>
        /// Splits HorariosBackup on '|', converts each piece with Convert.ToDateTime in the current
        /// culture and sorts the result ascending. For "22:00|08:30" it returns today's 08:30 and
        /// then today's 22:00, because a string with only a time gets the current date.
        /// </summary>
        public DateTime[] GetHorariosBackup()
        {
			string[] horarios = HorariosBackup.Split('|');
            DateTime[] result = new DateTime[horarios.Length];
            int i = 0;
            foreach (string horario in horarios)
	        {
                result[i++] = Convert.ToDateTime(horario);
	        }
            Array.Sort(result);
            return result;
        }

        /// <summary>
        /// True only when ModoContingencia is on and ModoOperacao is "C". The defaults from
        /// ResetaPadrao (false and "O") give false.
        /// </summary>
        public bool ServidorEmContingencia()
        {
            return this.ModoContingencia && this.ServidorDeContingencia();
        }

        private bool ServidorDeContingencia()
        {
            return this.ModoOperacao == "C";
        }

        /// <summary>
        /// These are the keys accepted in InformacoesAdicionais. CarregaCfg compares each pair
        /// against the same text written as literals, so a renamed constant would not change
        /// parsing.
        /// </summary>
        public struct CONSTANTES
        {
            public const string PASTA_BACKUP_2 = "PASTA_BACKUP_2";
            public const string NIVEL_COMPACTACAO = "NIVEL_COMPACTACAO";
            public const string EMAIL_NOTIFICACAO = "EMAIL_NOTIFICACAO";
            public const string ENVIAR_FALHA = "ENVIAR_FALHA";
            public const string ENVIAR_SUCESSO = "ENVIAR_SUCESSO";
        }

        /// <summary>
        /// Loads the saved file, or writes defaults through ResetaPadrao when there is none. A
        /// thrown exception is retried up to five times, 100 ms apart, and the fifth is logged and
        /// rethrown. CarregaCfg also retries five times on its own, so a fault that keeps happening
        /// can cause up to 25 read attempts before construction fails.
        /// </summary>
        public ConfiguracaoContingencia()
        {
            string arquivo = Funcoes.GetConfiguracaoContingenciaPath();
            for (int i = 1; i <= 5; i++)
            {
                try
                {
                    if (!File.Exists(arquivo))
                    {
                        ResetaPadrao();
                    }
                    else
                    {
                        CarregaCfg(arquivo);
                    }
                    break; // Saímos do laço se não tiver exceção
                }
                catch (Exception ex)
                {
                    if (i == 5)
                    {
                        LoggerApp.GeraLog(Componentes.Logger.CategoriaLogAplicacao.Error, ex, GetType().ToString(), System.Reflection.MethodBase.GetCurrentMethod().Name, InformacoesMGV.CodigoUsuarioCorrente);
                        throw ex;
                    }
                    else
                    {
                        System.Threading.Thread.Sleep(100);
                        continue;
                    }
                }
            }
        }

        /// <summary>
        /// Reads the file text, repairs an empty file, rewrites the a1 namespace if needed and
        /// validates the structure. It then deserializes a separate instance, copies its values
        /// here and parses InformacoesAdicionais. Each exception counts as one of five attempts.
        /// </summary>
        private void CarregaCfg(string arquivo)
        {
            int maxTentativas = 5;
            for (int tentativaAtual = 1; tentativaAtual <= maxTentativas; tentativaAtual++)
            {
                try
                {
                    string texto = File.ReadAllText(arquivo);
                    // ResetaPadrao ends by calling Salva, so the file is read again to pick up the
                    // defaults that were just written before going on.
                    if (string.IsNullOrEmpty(texto))
                    {
                        ResetaPadrao();
                        LoggerApp.GeraLog("Arquivo de configuração de contingência danificado. Um novo foi criado.", Componentes.Logger.CategoriaLogAplicacao.Error, null, null, InformacoesMGV.CodigoUsuarioCorrente, true, true);
                        texto = File.ReadAllText(arquivo);
                    }

                    // A file whose a1 namespace names the assembly in the first form is rewritten
                    // on disk to this assembly's name. Later loads then skip this step.
                    string xmlElementoOld = "xmlns:a1=\"http://schemas.microsoft.com/clr/nsassem/Alnolor.MGV7.Negocio.Persistencia/Alnolor.MGV7.Negocio";
                    // Built from this assembly's simple name, which matches the Simple assembly
                    // format the formatter is given below.
                    string xmlElementoNew = "xmlns:a1=\"http://schemas.microsoft.com/clr/nsassem/Alnolor.MGV7.Negocio.Persistencia/" + typeof(ConfiguracaoContingencia).Assembly.GetName().Name;

                    if (texto.Contains(xmlElementoOld))
                    {
                        texto = texto.Replace(xmlElementoOld, xmlElementoNew);
                        File.WriteAllText(arquivo, texto);
                    }

                    // Runs before deserializing, so a file with an unexpected shape fails as an
                    // XmlException, which the catch below handles as a damaged file.
                    ValidaEstruturaCfg(texto);

                    using (Stream arq = File.OpenRead(arquivo))
                    {                       
                        SoapFormatter s = new SoapFormatter();
                        // The Simple style matches types by assembly name without version
                        // information.
                        s.AssemblyFormat = System.Runtime.Serialization.Formatters.FormatterAssemblyStyle.Simple;
                        // Mono's formatter reads each DateTime field and then asks it to rebuild itself
                        // from no data; the surrogate keeps the value read.
                        if (Type.GetType("Mono.Runtime") != null)
                        {
                            SurrogateSelector seletor = new SurrogateSelector();
                            seletor.AddSurrogate(typeof(DateTime), s.Context, new DataLidaMono());
                            s.SurrogateSelector = seletor;
                        }

                        // The formatter creates this object without running the constructor, so
                        // deserializing does not start another load of the file.
                        ConfiguracaoContingencia config = (ConfiguracaoContingencia)s.Deserialize(arq);


                        // Only the listed members are copied.
                        this.IntervaloBackup = config.IntervaloBackup;
                        this.ModoCom = config.ModoCom;
                        this.ModoContingencia = config.ModoContingencia;
                        this.ModoOperacao = config.ModoOperacao;
                        this.PastaBackup = config.PastaBackup;
                        this.PastaDados = config.PastaDados;
                        this.PastaRestore = config.PastaRestore;
                        // These three fields are NonSerialized, so the deserialized copy holds
                        // false, false and null. Their real values come only from the
                        // InformacoesAdicionais loop below.
                        this.EnviarSucesso = config.EnviarSucesso;
                        this.EnviarFalha = config.EnviarFalha;
                        this.EmailNotificacao = config.EmailNotificacao;
                        this.IPFtp = config.IPFtp;
                        this.UsuarioFtp = config.UsuarioFtp;
                        this.PortaFtp = config.PortaFtp;
                        this.UsuarioLogon = config.UsuarioLogon;
                        this.SenhaLogon = config.SenhaLogon;
                        try
                        {
                          // If the stored value cannot be decrypted, the password becomes empty
                          // and the load still succeeds.
                          this.SenhaFtp = CriptografiaMGV7.Descriptografa(config.SenhaFtp);
                        }
                        catch 
                        {
                            this.SenhaFtp = string.Empty;
                        }
                        this.UltimoBackup = config.UltimoBackup;
                        this.UltimoRestore = config.UltimoRestore;
                        this.ServidorBD = config.ServidorBD;
                        this.HorariosBackup = config.HorariosBackup;
                        this.InformacoesAdicionais = config.InformacoesAdicionais;

                        // Processo para carregar as informacoes adicionais
                        this.PastaBackup2 = string.Empty;
                        // Each pipe-separated piece is split on '='. Unknown names are ignored, a
                        // later repeat of a name overwrites an earlier one, and a value keeps only
                        // the text before any second '='. For example
                        // "PASTA_BACKUP_2=d:\b\|NIVEL_COMPACTACAO=3" sets PastaBackup2 to d:\b\
                        // and NivelCompactacao to the enum value 3.
                        foreach (string linha in this.InformacoesAdicionais.Split('|'))
                        {
                            string[] campoValor = linha.Split('=');

                            if (campoValor[0] == "PASTA_BACKUP_2")
                                this.PastaBackup2 = campoValor[1];
                            if (campoValor[0] == "NIVEL_COMPACTACAO")
                                this.NivelCompactacao = (CompactacaoEnum)Convert.ToInt16(campoValor[1]);
                            if (campoValor[0] == "ENVIAR_SUCESSO")
                                this.EnviarSucesso = Convert.ToBoolean(campoValor[1]);
                            if (campoValor[0] == "ENVIAR_FALHA")
                                this.EnviarFalha = Convert.ToBoolean(campoValor[1]);
                            if (campoValor[0] == "EMAIL_NOTIFICACAO")
                                this.EmailNotificacao = campoValor[1];
                        }

                        break; // Operação realizada com sucesso Saimos do laço
                    }
                }
                catch (Exception ex)
                {
                    // On the fifth attempt the exception is logged and rethrown, which also ends
                    // the constructor's current attempt.
                    if (tentativaAtual == maxTentativas)
                    {
                        LoggerApp.GeraLog(Componentes.Logger.CategoriaLogAplicacao.Error, ex, GetType().ToString(), System.Reflection.MethodBase.GetCurrentMethod().Name, InformacoesMGV.CodigoUsuarioCorrente);

                        throw ex;
                    }
                    
                    // tentativaAtual >= 3, and the fifth attempt has already returned above, so
                    // only the third and fourth failures with an XmlException rewrite the file
                    // with defaults. The next attempt can then load a valid file. A failure of
                    // that reset is swallowed so the retries continue.
                    if (ex is XmlException && tentativaAtual >= maxTentativas - 2)
                    {
                        try
                        {
                            ResetaPadrao();
                            LoggerApp.GeraLog("Arquivo de configuração de contingência danificado. Um novo foi criado.", Componentes.Logger.CategoriaLogAplicacao.Error, null, null, InformacoesMGV.CodigoUsuarioCorrente, true, true);
                        }
                        catch
                        {
                        }
                    }

                    System.Threading.Thread.Sleep(100);
                }
            }
        }

        /// <summary>
        /// SetObjectData hands back the object it is given, so the DateTime the formatter already
        /// read is kept. GetObjectData adds nothing, and the class is registered only for
        /// deserializing.
        /// </summary>
        private class DataLidaMono : ISerializationSurrogate
        {
            public void GetObjectData(object obj, SerializationInfo info, StreamingContext context) { }
            public object SetObjectData(object obj, SerializationInfo info, StreamingContext context, ISurrogateSelector selector) { return obj; }
        }

        /// <summary>
        /// Accepts only a document whose root has exactly one child element, named Body, which
        /// holds exactly one element named ConfiguracaoContingencia. That element's namespace must
        /// start with the CLR namespace URI for this class's namespace, and its child elements must
        /// have no child elements of their own. Any other shape, such as a second object in Body or
        /// a nested member element, throws XmlException.
        /// </summary>
        private void ValidaEstruturaCfg(string texto)
        {
            XmlDocument doc = new XmlDocument();
            // With no resolver, external DTDs and entities are not fetched while the text is
            // parsed.
            doc.XmlResolver = null;
            doc.LoadXml(texto);
            XmlElement[] envelope = doc.DocumentElement == null ? new XmlElement[0] : doc.DocumentElement.ChildNodes.OfType<XmlElement>().ToArray();
            XmlElement[] objetos = envelope.Length == 1 && envelope[0].LocalName == "Body" ? envelope[0].ChildNodes.OfType<XmlElement>().ToArray() : new XmlElement[0];
            string nsEsperado = "http://schemas.microsoft.com/clr/nsassem/" + typeof(ConfiguracaoContingencia).Namespace + "/";
            if (objetos.Length != 1
                || objetos[0].LocalName != typeof(ConfiguracaoContingencia).Name
                || !objetos[0].NamespaceURI.StartsWith(nsEsperado, StringComparison.Ordinal)
                || objetos[0].ChildNodes.OfType<XmlElement>().Any(c => c.ChildNodes.OfType<XmlElement>().Any()))
            {
                throw new XmlException("Arquivo de configuração de contingência com conteúdo inesperado.");
            }
        }

        /// <summary>
        /// Sets every persisted setting to its default and saves at once, so the file exists
        /// afterwards. PastaDados is taken from the current database configuration, and both
        /// last-run dates are set to yesterday.
        /// </summary>
        private void ResetaPadrao()
        {
            this.IntervaloBackup = 60;
            this.IPFtp = "localhost";
            this.ModoCom = "P";
            this.ModoContingencia = false;
            this.ModoOperacao = "O";
            this.PastaDados = Funcoes.RetornaDiretorioDeDadosServidor(new Componentes.CheckBanco().ConfiguracaoAtual());
            this.PastaBackup = @"c:\backup";
            this.PastaRestore = @"c:\restore";
            this.PortaFtp = 21;
            this.SenhaFtp = string.Empty;
            this.UltimoBackup = DateTime.Today.AddDays(-1);
            this.UltimoRestore = DateTime.Today.AddDays(-1);
            this.UsuarioFtp = string.Empty;
            this.UsuarioLogon = "LocalSystem";
            this.SenhaLogon = string.Empty;
            this.ServidorBD = @".\SQL_MGV7";
            this.InformacoesAdicionais = string.Empty;
            this.HorariosBackup = string.Empty;
            this.PastaBackup2 = string.Empty;
            this.NivelCompactacao = CompactacaoEnum.Maximo;

            // Calls Salva, which encrypts the empty password for the file and leaves the field
            // empty in memory.
            this.Salva();
        }
        #endregion Metodos

        /// <summary>
        /// Each attempt recreates the file from scratch with the formatter's default assembly
        /// format. After five failures the plain password is restored and the exception is rethrown
        /// without logging.
        /// </summary>
        public void Salva()
        {            
            // The password is encrypted in the field itself while serializing, the form CarregaCfg
            // expects to decrypt; the plain value is put back afterwards.
            string senhaOriginal = _SenhaFtp;
            _SenhaFtp = CriptografiaMGV7.Criptografa(_SenhaFtp);

            for (int i = 1; i <= 5; i++)
            {
	            try
	            {
                    using (Stream arq = File.Create(Funcoes.GetConfiguracaoContingenciaPath()))
                    {
                        SoapFormatter s = new SoapFormatter();
                        s.Serialize(arq, this);
                        break; // Operação realizada com sucesso Saimos do laço
                    }
	            }
	            catch (Exception ex)
	            {
                    if (i == 5)
                    {
                        _SenhaFtp = senhaOriginal;
                        throw ex;
                    }
                    else
                    {
                        System.Threading.Thread.Sleep(100);
                        continue;
                    }
	            }
            }
            _SenhaFtp = senhaOriginal;
        }
    }
}
