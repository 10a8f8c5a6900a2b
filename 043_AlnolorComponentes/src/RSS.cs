/*
 * Downloads a feed from URL with WebClient, optionally through a proxy with credentials, decodes
 * it with the given encoding and parses it into an XmlDocument. FazLeitura keeps the child nodes
 * of channel elements under top-level rss elements in Noticias. Callers then walk Noticias, keep
 * the nodes that pass NodeNoticia and read them with ObtemTitulo and ObtemDescricao. URL and any
 * proxy settings must be set before FazLeitura runs.
 */
namespace Alnolor.Componentes {
	using System;
	using System.IO;
	using System.Net;
	using System.Text;
	using System.Xml;

	public class RSS {
		private string _URL;
		private bool _UtilizaProxy;
		private string _ProxyServer;
		private int _ProxyPort;
		private string _ProxyUser;
		private string _ProxyPassword;

		private XmlNodeList _Noticias;

		public RSS() {
		}

		public string URL {
			get { return this._URL; }
			set { this._URL = value; }
		}

		public bool UtilizaProxy {
			get { return this._UtilizaProxy; }
			set { this._UtilizaProxy = value; }
		}

		public string ProxyServer {
			get { return this._ProxyServer; }
			set { this._ProxyServer = value; }
		}

		public int ProxyPort {
			get { return this._ProxyPort; }
			set { this._ProxyPort = value; }
		}

		public string ProxyUser {
			get { return this._ProxyUser; }
			set { this._ProxyUser = value; }
		}

		public string ProxyPassword {
			get { return this._ProxyPassword; }
			set { this._ProxyPassword = value; }
		}

		public XmlNodeList Noticias {
			get { return this._Noticias; }
			set { this._Noticias = value; }
		}

		/// <summary>
		/// A channel's children also include other nodes, so only nodes named item count as news
		/// entries.
		/// </summary>
		public bool NodeNoticia(XmlNode nodeLido) {
			return nodeLido.Name == "item";

		}

		/// <summary>
		/// XmlNode's string indexer returns null when there is no title child, so such a node
		/// throws NullReferenceException here.
		/// </summary>
		public string ObtemTitulo(XmlNode nodeLido) {
			return nodeLido["title"].InnerText;
		}

		public string ObtemDescricao(XmlNode nodeLido) {
			return nodeLido["description"].InnerText;
		}

		/// <summary>
		/// Returns true on success. On any failure it returns false, or rethrows when geraException
		/// is true.
		/// </summary>
		public bool FazLeitura(Encoding encoding, bool geraException = false) {
			bool retorno = true;

			int i, x;
			XmlDocument objXml;
			XmlNode canal;

			try {

				using ( WebClient objWC = new WebClient() ) {

				if (this.UtilizaProxy) {
					WebProxy theProxy = new WebProxy(this.ProxyServer, this.ProxyPort);
					theProxy.GetProxy(new Uri(this.URL));
					objWC.Proxy = theProxy;
					objWC.Proxy.Credentials = new NetworkCredential(this.ProxyUser, this.ProxyPassword);

				}
				using ( Stream objStream = objWC.OpenRead(this.URL) ) {
					using ( StreamReader objSR = new StreamReader(objStream, encoding) ) {
						objXml = new XmlDocument();
						objXml.Load(objSR);

						for (i = 0; i < objXml.ChildNodes.Count; i++) {
							if (objXml.ChildNodes[i].Name == "rss")
                            {
								canal = objXml.ChildNodes[i];
								for (x = 0; x < canal.ChildNodes.Count; x++) {
									if (canal.ChildNodes[x].Name == "channel") //Canal
                                    {
										// If there are several channel elements, the last one
										// wins. If there are none, Noticias keeps its previous
										// value.
										this._Noticias = canal.ChildNodes[x].ChildNodes;
									}
								}
							}
						}
					}
				}
				}
			}
			catch(Exception exp) {
				retorno = false;
				if ( geraException ) {
					throw exp;
				}
			}
			return retorno;
		}

	}
}
