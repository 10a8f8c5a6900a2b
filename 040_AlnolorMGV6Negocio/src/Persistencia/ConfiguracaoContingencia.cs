/*
 * Holds the contingency backup settings (folders, backup schedule, FTP and logon credentials,
 * operating mode) and keeps them in a SOAP-formatted file named ConfiguracaoContingencia.xml. The
 * constructor looks for that file in the folder it is given. If the file exists, CarregaCfg loads
 * it. If not, ResetaPadrao fills in defaults and writes them at once through Salva. Loading checks
 * the XML shape with ValidaConteudoSoap, deserializes into a separate instance and copies its
 * fields over, then unpacks extra settings stored as '|'-separated key=value pairs in
 * InformacoesAdicionais. Salva writes to the folder returned by
 * InfoProduto.AreaSalvacaoDadosComum, which need not be the folder given to the constructor.
 */
using System;
using System.IO;
using System.Xml;
using System.Threading;
using System.Runtime.Serialization;

using Alnolor.Componentes;
using Alnolor.Componentes.Enum;
using Alnolor.Componentes.Logger;

using Alnolor.MGV6.Comuns;
using Alnolor.MGV6.Comuns.Criptografia;
using Alnolor.MGV6.Comuns.Utils;

namespace Alnolor.MGV6.Negocio.Persistencia
{
	/// <summary>
	/// Only the private backing fields are written by the formatter; the public fields marked
	/// NonSerialized are restored on load only from InformacoesAdicionais.
	/// </summary>
	[Serializable]
	public class ConfiguracaoContingencia
	{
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
		/// Plain text in memory; Salva encrypts it only while writing, and CarregaCfg decrypts it
		/// when loading.
		/// </summary>
		private string _SenhaFtp;

		private DateTime _UltimoRestore;

		/// <summary>
		/// "C" makes ServidorDeContingencia true; ResetaPadrao sets "O".
		/// </summary>
		private string _ModoOperacao;

		private decimal _PortaFtp;

		private string _UsuarioLogon;

		private string _SenhaLogon;

		private string _servidorBD;

		/// <summary>
		/// Times separated by '|', parsed and sorted by GetHorariosBackup.
		/// </summary>
		private string _horariosBackup;

		/// <summary>
		/// Pairs such as KEY=value separated by '|', with keys from CONSTANTES; CarregaCfg unpacks
		/// them into the NonSerialized fields below.
		/// </summary>
		private string _informacoesAdicionais;

		[NonSerialized]
		public string PastaBackup2;

		[NonSerialized]
		public CompactacaoEnum NivelCompactacao = CompactacaoEnum.Maxima;

		[NonSerialized]
		public string EmailNotificacao;

		[NonSerialized]
		public bool EnviarFalha;

		[NonSerialized]
		public bool EnviarSucesso = false;

		public string PastaDados
		{
			get
			{ return _PastaDados; }
			set
			{ _PastaDados = value; }
		}

		public string PastaBackup
		{
			get
			{ return _PastaBackup; }
			set
			{ _PastaBackup = value; }
		}

		public string PastaRestore
		{
			get
			{ return _PastaRestore; }
			set
			{ _PastaRestore = value; }
		}

		public bool ModoContingencia
		{
			get
			{ return _ModoContingencia; }
			set
			{ _ModoContingencia = value; }
		}

		public int IntervaloBackup
		{
			get
			{ return _IntervaloBackup; }
			set
			{ _IntervaloBackup = value; }
		}

		public DateTime UltimoBackup
		{
			get
			{ return _UltimoBackup; }
			set
			{ _UltimoBackup = value; }
		}

		public string ModoCom
		{
			get
			{ return _ModoCom; }
			set
			{ _ModoCom = value; }
		}

		public string IPFtp
		{
			get
			{ return _IPFtp; }
			set
			{ _IPFtp = value; }
		}

		public string UsuarioFtp
		{
			get
			{ return _UsuarioFtp; }
			set
			{ _UsuarioFtp = value; }
		}

		public string SenhaFtp
		{
			get
			{ return _SenhaFtp; }
			set
			{ _SenhaFtp = value; }
		}

		public DateTime UltimoRestore
		{
			get
			{ return _UltimoRestore; }
			set { _UltimoRestore = value; }
		}

		public string ModoOperacao
		{
			get
			{ return _ModoOperacao; }
			set
			{ _ModoOperacao = value; }
		}

		public decimal PortaFtp
		{
			get
			{ return _PortaFtp; }
			set
			{ _PortaFtp = value; }
		}

		public string UsuarioLogon
		{
			get
			{ return _UsuarioLogon; }
			set
			{ _UsuarioLogon = value; }
		}

		public string SenhaLogon
		{
			get
			{ return _SenhaLogon; }
			set
			{ _SenhaLogon = value; }
		}

		public string ServidorBD
		{
			get
			{ return _servidorBD; }
			set
			{ _servidorBD = value; }
		}

		public string HorariosBackup
		{
			get { return _horariosBackup; }
			set { _horariosBackup = value; }
		}

		public string InformacoesAdicionais
		{
			get { return _informacoesAdicionais; }
			set { _informacoesAdicionais = value; }
		}

		/// <summary>
		/// Converts each '|'-separated piece with Convert.ToDateTime under the current culture and
		/// sorts ascending; for example, "22:00|08:30" gives today at 08:30, then today at 22:00.
		/// An empty HorariosBackup splits into one empty piece, which raises FormatException, so
		/// callers need at least one parseable time.
		/// </summary>
		public DateTime[] GetHorariosBackup()
		{
			var listaDeHorarios = HorariosBackup.Split('|');

			var retorno = new DateTime[listaDeHorarios.Length];

			var idx = 0;

			foreach (string item in listaDeHorarios)
			{
				retorno[idx++] = Convert.ToDateTime(item);
			}

			Array.Sort(retorno);

			return retorno;
		}

		/// <summary>
		/// True only when contingency mode is on and ModoOperacao is "C".
		/// </summary>
		public bool ServidorEmContingencia()
		{
			return (ModoContingencia && ServidorDeContingencia());
		}

		private bool ServidorDeContingencia()
		{
			return ModoOperacao == "C";
		}

		/// <summary>
		/// Keys recognised inside InformacoesAdicionais.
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
		/// path is a folder, joined to the file name with the platform separator. Any exception is
		/// retried after 100 ms, up to five attempts, and the fifth failure is logged and rethrown.
		/// Because CarregaCfg has its own five attempts, a file that keeps failing can be read up
		/// to 25 times before the constructor gives up.
		/// </summary>
		public ConfiguracaoContingencia(string path)
		{
			string arquivo = path + Path.DirectorySeparatorChar + "ConfiguracaoContingencia.xml";

			int tentativas = 1;

			while (tentativas <= 5)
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

					break;
				}
				catch (Exception ex)
				{
					if (tentativas == 5)
					{
					   LoggerApp.GeraLog(CategoriaLogAplicacao.Erro, ex, this.GetType().ToString(), System.Reflection.MethodBase.GetCurrentMethod().Name, InformacoesMGV.CodigoUsuarioCorrente);
						throw (ex);
					}

					Thread.Sleep(100);
				}

				tentativas += 1;
			}
		}

		private void CarregaCfg(string arquivo)
		{
			var tentativasMaximas = 5;

			var tentativa = 1;

			while (tentativa <= tentativasMaximas)
			{
				try
				{
					var conteudoArquivo = File.ReadAllText(arquivo);

					// An empty file is treated as damaged: defaults are saved and the text is read
					// again.
					if (string.IsNullOrEmpty(conteudoArquivo))
					{
						ResetaPadrao();

						LoggerApp.GeraLog("Arquivo de configuração de contingência danificado. Um novo foi criado.", CategoriaLogAplicacao.Erro, null, null, InformacoesMGV.CodigoUsuarioCorrente, true, true);

						conteudoArquivo = File.ReadAllText(arquivo);
					}

					var xmlnsAlnolor = "xmlns:a1=\"http://schemas.microsoft.com/clr/nsassem/Alnolor.MGV6.Negocio.Persistencia/Alnolor.MGV6.Negocio";
					var xmlnsPRIRALIX = "xmlns:a1=\"http://schemas.microsoft.com/clr/nsassem/Alnolor.MGV6.Negocio.Persistencia/PRIRALIX.MGV6.Negocio";

					// Files written while the type lived in the Alnolor assembly name that
					// assembly in the SOAP namespace. The namespace is rewritten to PRIRALIX and
					// saved so the type can be resolved on this and later loads.
					if (conteudoArquivo.Contains(xmlnsAlnolor))
					{
						conteudoArquivo = conteudoArquivo.Replace(xmlnsAlnolor, xmlnsPRIRALIX);
						File.WriteAllText(arquivo, conteudoArquivo);
					}

					// Validation runs on the text after any namespace rewrite; the formatter then
					// reads the file itself, which by then holds the same text.
					ValidaConteudoSoap(conteudoArquivo);

					using (var stream = File.OpenRead(arquivo))
					{
						var formatter = new SoapFormatter();
						// Simple style resolves types by assembly name without version
						// information.
						formatter.AssemblyFormat = System.Runtime.Serialization.Formatters.FormatterAssemblyStyle.Simple;
						var xpto = (ConfiguracaoContingencia)formatter.Deserialize(stream);
						this.IntervaloBackup = xpto.IntervaloBackup;
						this.ModoCom = xpto.ModoCom;
						this.ModoContingencia = xpto.ModoContingencia;
						this.ModoOperacao = xpto.ModoOperacao;
						this.PastaBackup = xpto.PastaBackup;
						this.PastaDados = xpto.PastaDados;
						this.PastaRestore = xpto.PastaRestore;
						// EnviarSucesso, EnviarFalha and EmailNotificacao are NonSerialized, so
						// the copy holds false or null for them; the values that count are set
						// from InformacoesAdicionais below.
						this.EnviarSucesso = xpto.EnviarSucesso;
						this.EnviarFalha = xpto.EnviarFalha;
						this.EmailNotificacao = xpto.EmailNotificacao;
						this.IPFtp = xpto.IPFtp;
						this.UsuarioFtp = xpto.UsuarioFtp;
						this.PortaFtp = xpto.PortaFtp;
						this.UsuarioLogon = xpto.UsuarioLogon;
						this.SenhaLogon = xpto.SenhaLogon;

						try
						{
							// If the stored password cannot be decrypted, it is cleared and the
							// load goes on.
							this.SenhaFtp = CriptografiaMGV6.Descriptografa(xpto.SenhaFtp);
						}
						catch
						{ this.SenhaFtp = string.Empty; }

						this.UltimoBackup = xpto.UltimoBackup;
						this.UltimoRestore = xpto.UltimoRestore;
						this.ServidorBD = xpto.ServidorBD;

						this.HorariosBackup = xpto.HorariosBackup;

						this.InformacoesAdicionais = xpto.InformacoesAdicionais;

						// Reset first so a key that is missing from InformacoesAdicionais leaves
						// it empty rather than keeping an earlier value.
						PastaBackup2 = string.Empty;

						// For example, "PASTA_BACKUP_2=d:\bk|ENVIAR_FALHA=true" sets PastaBackup2
						// and EnviarFalha. Unknown keys and an empty string match nothing. A value
						// is cut at any second '='. A known key with no '=' throws
						// IndexOutOfRangeException, and the whole attempt is retried.
						var strings = InformacoesAdicionais.Split('|');

						foreach (var variavel in strings)
						{
							var subChave = variavel.Split('=');

							if (subChave[0] == CONSTANTES.PASTA_BACKUP_2)
								PastaBackup2 = subChave[1];

							if (subChave[0] == CONSTANTES.NIVEL_COMPACTACAO)
								NivelCompactacao = (CompactacaoEnum)Convert.ToInt16(subChave[1]);

							if (subChave[0] == CONSTANTES.ENVIAR_SUCESSO)
								EnviarSucesso = Convert.ToBoolean(subChave[1]);

							if (subChave[0] == CONSTANTES.ENVIAR_FALHA)
								EnviarFalha = Convert.ToBoolean(subChave[1]);

							if (subChave[0] == CONSTANTES.EMAIL_NOTIFICACAO)
								EmailNotificacao = subChave[1];
						}

                        // Leaves the retry loop after the stream is disposed.
                        break;
					}
				}
				catch (Exception ex)
				{
					if (tentativa == tentativasMaximas)
					{
						LoggerApp.GeraLog(CategoriaLogAplicacao.Erro, ex, this.GetType().ToString(), System.Reflection.MethodBase.GetCurrentMethod().Name, InformacoesMGV.CodigoUsuarioCorrente);
						throw (ex);
					}

					// Malformed XML on attempts 3 and 4 of 5 also resets to defaults and saves
					// them, and any failure in that reset is ignored. ValidaConteudoSoap throws
					// SerializationException, not XmlException, so a well-formed file of
					// unexpected shape is only retried.
					if (ex is XmlException)
					{
						if (tentativa >= tentativasMaximas - 2)
						{
							try
							{
								this.ResetaPadrao();
								LoggerApp.GeraLog("Arquivo de configuração de contingência danificado. Um novo foi criado.", CategoriaLogAplicacao.Erro, null, null, InformacoesMGV.CodigoUsuarioCorrente, true, true);
							}
							catch
							{
							}
						}
					}

					System.Threading.Thread.Sleep(100);
				}

				tentativa += 1;
			}
		}

		/// <summary>
		/// Accepts only a SOAP Envelope whose element children are Body elements. Each Body child
		/// must be either this type's element, in its CLR namespace/assembly URI (optionally
		/// continued after '%'), or a SOAP-encoded string. Only the type's element may have
		/// children, and each must be a leaf whose xsi:type, if present, uses a prefix bound to the
		/// XML Schema namespace. Anything else throws SerializationException; malformed text throws
		/// XmlException from LoadXml.
		/// </summary>
		private static void ValidaConteudoSoap(string conteudo)
		{
			const string soapEnv = "http://schemas.xmlsoap.org/soap/envelope/";
			const string soapEnc = "http://schemas.xmlsoap.org/soap/encoding/";
			const string xsi = "http://www.w3.org/2001/XMLSchema-instance";
			const string xsd = "http://www.w3.org/2001/XMLSchema";

			var tipo = typeof(ConfiguracaoContingencia);
			var espacoTipo = "http://schemas.microsoft.com/clr/nsassem/" + tipo.Namespace + "/" + tipo.Assembly.GetName().Name;
			var erro = new SerializationException("Conteúdo inesperado no arquivo de configuração de contingência.");

			var documento = new XmlDocument();
			// With no resolver, external resources referenced by the text are not fetched during
			// parsing.
			documento.XmlResolver = null;
			documento.LoadXml(conteudo);

			var envelope = documento.DocumentElement;

			if (envelope == null || envelope.LocalName != "Envelope" || envelope.NamespaceURI != soapEnv)
				throw erro;

			foreach (XmlNode corpo in envelope.ChildNodes)
			{
				if (!(corpo is XmlElement))
					continue;

				if (corpo.LocalName != "Body" || corpo.NamespaceURI != soapEnv)
					throw erro;

				foreach (XmlNode objeto in corpo.ChildNodes)
				{
					if (!(objeto is XmlElement))
						continue;

					var principal = objeto.LocalName == tipo.Name && (objeto.NamespaceURI == espacoTipo || objeto.NamespaceURI.StartsWith(espacoTipo + "%", StringComparison.Ordinal));
					var texto = objeto.LocalName == "string" && objeto.NamespaceURI == soapEnc;

					if (!principal && !texto)
						throw erro;

					foreach (XmlNode campo in objeto.ChildNodes)
					{
						if (!(campo is XmlElement))
							continue;

						if (!principal)
							throw erro;

						// A field holding a nested element, such as an object reference body, is
						// rejected.
						foreach (XmlNode filho in campo.ChildNodes)
						{
							if (filho is XmlElement)
								throw erro;
						}

						var tipoCampo = ((XmlElement)campo).GetAttribute("type", xsi);

						if (!string.IsNullOrEmpty(tipoCampo))
						{
							// For example, xsi:type="xsd:int" gives prefix xsd, which must map to
							// the XML Schema namespace; a value without a colon is checked against
							// the default namespace.
							var pos = tipoCampo.IndexOf(':');
							var prefixo = pos > 0 ? tipoCampo.Substring(0, pos) : string.Empty;

							if (campo.GetNamespaceOfPrefix(prefixo) != xsd)
								throw erro;
						}
					}
				}
			}
		}

		/// <summary>
		/// Sets all serialized fields plus PastaBackup2 and NivelCompactacao, then calls Salva, so
		/// every reset overwrites the saved file. PastaDados comes from the current database
		/// configuration.
		/// </summary>
		private void ResetaPadrao()
		{
			this.IntervaloBackup = 60;
			this.IPFtp = "localhost";
			this.ModoCom = "P";
			this.ModoContingencia = false;
			this.ModoOperacao = "O";
			this.PastaDados = Funcoes.RetornaDiretorioDeDadosServidor(new CheckBanco().ConfiguracaoAtual());
			this.PastaBackup = "c:\\backup";
			this.PastaRestore = "c:\\restore";
			this.PortaFtp = 21;
			this.SenhaFtp = string.Empty;
			var agora = DateTime.Today;
			// One day before today's midnight, so the next backup and restore checks see them as
			// already due.
			this.UltimoBackup = agora.AddDays(-1);
			this.UltimoRestore = agora.AddDays(-1);
			this.UsuarioFtp = string.Empty;
			this.UsuarioLogon = "LocalSystem";
			this.SenhaLogon = string.Empty;
			this.ServidorBD = ".\\SQL_MGV6";
			this.InformacoesAdicionais = string.Empty;
			this.HorariosBackup = string.Empty;

			this.PastaBackup2 = string.Empty;
			this.NivelCompactacao = CompactacaoEnum.Maxima;
			Salva();
		}

		/// <summary>
		/// Writes SenhaFtp encrypted and then restores the plain value on the property. It uses
		/// the same five-attempt, 100 ms retry as
		/// loading.
		/// </summary>
		public void Salva()
		{
			// Captured once so that each retry encrypts the plain value and not the ciphertext
			// left by an earlier attempt.
			var senhaOriginal = SenhaFtp;

			int tentativas = 1;

			while (tentativas <= 5)
			{
				try
				{
					SenhaFtp = CriptografiaMGV6.Criptografa(senhaOriginal);

					var areaDeSalvacao = InfoProduto.AreaSalvacaoDadosComum();

					using (Stream stream = File.Create(areaDeSalvacao + Path.DirectorySeparatorChar + "ConfiguracaoContingencia.xml"))
					{
						SoapFormatter formatter = new SoapFormatter();
						formatter.Serialize(stream, this);
					}

					break;
				}
				catch (Exception ex)
				{
					if (tentativas == 5)
						throw (ex);

					System.Threading.Thread.Sleep(100);
				}
				finally
				{
					SenhaFtp = senhaOriginal;
				}

				tentativas += 1;
			}
		}
	}
}
