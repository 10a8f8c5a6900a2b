/*
 * Builds a PesquisaAvancadaVO from an XML file found in the application's XML folder or base
 * folder. ObtemPesquisaAvancada loads the document with the embedded schema attached, then Navega
 * walks tabela/campos/campo into CampoVO objects and tabela/consultas/consulta into a dictionary
 * of ConsultaVO. Each field's child elements are mapped by name, with type, preset and
 * validation-provider elements handed to dedicated helpers. Failures while walking the document
 * are rethrown as XmlFormatoInvalidoException, an existing one passing through unwrapped.
 * ObjetoNegocio must be set before reading files with Consulta-type fields, since their options
 * come from the database.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Reflection;
using System.Xml;
using System.Xml.Schema;
using Alnolor.Componentes;
using Alnolor.MGV7.Comuns.Exceptions;
using Alnolor.MGV7.Comuns.Utils;
using Alnolor.MGV7.Formularios.Controles.Enums;
using Alnolor.MGV7.Formularios.Controles.ProvedoresValidacao;
using Alnolor.MGV7.Formularios.Controles.VOs;
using Alnolor.MGV7.Formularios.Properties;
using Alnolor.MGV7.Negocio.Persistencia;

namespace Alnolor.MGV7.Formularios.Controles.Utils
{
	public class LeitorXmlPesquisaAvancada
	{
		/// <summary>
		/// Business object used only to run the queries that fill Consulta-type fields.
		/// </summary>
		private AbstractNegocio FObjetoNegocio;

		public AbstractNegocio ObjetoNegocio
		{
			get { return FObjetoNegocio; }
			set { FObjetoNegocio = value; }
		}

		public LeitorXmlPesquisaAvancada()
		{
		}

		public LeitorXmlPesquisaAvancada(AbstractNegocio negocio)
		{
			this.FObjetoNegocio = negocio;
		}

		public PesquisaAvancadaVO ObtemPesquisaAvancada(string arquivoXml)
		{
			XmlDocument documento = new XmlDocument();
			// With no resolver, external DTDs or entities referenced by the file are not fetched.
			documento.XmlResolver = null;
			XmlSchema schema = ObtemSchemaXml();

			documento.Schemas.Add(schema);
			// Throws FileNotFoundException before any parsing if the file is absent.
			documento.Load(ObtemCaminhoCompleto(arquivoXml));

			return Navega(documento);
		}


		private PesquisaAvancadaVO Navega(XmlDocument documento)
		{
			// A missing tabela root returns a result with empty collections instead of failing.
			XmlNode tabelaNode = documento.SelectSingleNode("tabela");
			PesquisaAvancadaVO pesquisa = new PesquisaAvancadaVO();

			try
			{
				if (tabelaNode != null)
				{
					// Any attribute on tabela requires apelidoConsulta as well; otherwise the null
					// lookup throws and is wrapped.
					if (tabelaNode.Attributes.Count > 0)
					{
						pesquisa.ApelidoConsulta = tabelaNode.Attributes["apelidoConsulta"].Value;
					}
					pesquisa.ListaCampos = new List<CampoVO>();

					// A missing campos element makes this throw NullReferenceException, reported
					// as invalid format.
					foreach (XmlNode camposGrupoNode in tabelaNode.SelectSingleNode("campos").SelectNodes("campo"))
					{
						CampoVO campo = new CampoVO();

						foreach (XmlNode cadaPropriedade in camposGrupoNode.ChildNodes)
						{
							campo = DefinePropriedade(campo, cadaPropriedade);
						}

						pesquisa.ListaCampos.Add(campo);
					}

					XmlNode consultas = tabelaNode.SelectSingleNode("consultas");

					if (consultas != null)
					{
						foreach (XmlNode consulta in consultas.SelectNodes("consulta"))
						{
							ConsultaVO consultaVO = new ConsultaVO();
							consultaVO = navegaConsulta(consultaVO, consulta);

							// Indexer assignment lets a later consulta with the same alias replace
							// an earlier one.
							pesquisa.DicionarioConsultas[consultaVO.ApelidoConsulta] = consultaVO;
						}
					}
				}

				return pesquisa;
			}
			catch (XmlFormatoInvalidoException)
			{
				throw;
			}
			catch (Exception ex)
			{
				throw new XmlFormatoInvalidoException(ex);
			}
		}

		private ConsultaVO navegaConsulta(ConsultaVO consulta, XmlNode node)
		{
			try
			{
				// A consulta with no attributes is rejected with a translated message.
				if (node.Attributes.Count > 0)
				{
					consulta.ApelidoConsulta = node.Attributes["apelidoConsulta"].Value;
				}
				else
				{
					throw new XmlFormatoInvalidoException(TraducaoAlnolor.TraduzTagCache(20006));
				}
				// The element's text is the query itself.
				consulta.Consulta = node.InnerText;

				return consulta;
			}
			catch (XmlFormatoInvalidoException)
			{
				throw;
			}
			catch (Exception ex)
			{
				throw new XmlFormatoInvalidoException(ex);
			}
		}

		private CampoVO DefinePropriedade(CampoVO campo, XmlNode propriedade)
		{
			try
			{
				string valor = propriedade.InnerText;

				// Element names are case-sensitive, and unknown names are ignored, leaving the
				// field unchanged.
				switch (propriedade.Name)
				{
					case "descricao":
						campo.Descricao = valor;
						break;

					case "tag":
						campo.Tag = int.Parse(valor);
						break;

					case "tagErro":
						campo.TagErro = int.Parse(valor);
						break;

					case "nomeCampo":
						campo.NomeCampo = valor;
						break;

					case "nomeCampoValor":
						campo.NomeCampoValor = valor;
						break;

					case "preset":
						DefinePreset(campo, valor);
						break;

					case "expressaoRegular":
						campo.ExpressaoRegular = valor;
						break;

					case "provedorValidacao":
						DefineProvedorValidacao(campo, valor);
						break;

					case "comparacao":
						// Enum.Parse accepts member names or numeric strings; anything else throws
						// and is wrapped.
						campo.Comparador = (ComparadoresEnum)Enum.Parse(typeof(ComparadoresEnum), propriedade.InnerText);
						break;

					case "tamanhoMaximo":
						campo.TamanhoMaximo = int.Parse(valor);
						break;

					case "tipoDeCampo":
						DefineTipoCampo(campo, propriedade);
						break;

					case "teclaAtalho":
						campo.PermiteTeclasAtalho = (PermiteTeclasAtalhoEnum)Enum.Parse(typeof(PermiteTeclasAtalhoEnum), propriedade.InnerText);
						break;

					case "pesquisaMostra":
						campo.PesquisaMostra = (PesquisaMostraEnum)Enum.Parse(typeof(PesquisaMostraEnum), propriedade.InnerText);
						break;

					case "campoObrigatorio":
						campo.PermiteCampoObrigatorio = (PermiteCampoObrigatorioEnum)Enum.Parse(typeof(PermiteCampoObrigatorioEnum), propriedade.InnerText);
						break;

				}
				return campo;
			}
			catch (XmlFormatoInvalidoException)
			{
				throw;
			}
			catch (Exception ex)
			{
				throw new XmlFormatoInvalidoException(ex);
			}
		}

		private void DefineTipoCampo(CampoVO campo, XmlNode propriedade)
		{
			TipoDeCampoEnum tipoCampoEnum;
			TipoCampoVO tipoCampoVO;
			string tipoCampo = string.Empty;

			try
			{
				// Without attributes the type stays empty, so Enum.Parse throws and the field is
				// reported invalid.
				if (propriedade.Attributes != null && propriedade.Attributes.Count > 0)
				{
					tipoCampo = propriedade.Attributes["tipo"].InnerText;
				}

				tipoCampoEnum = (TipoDeCampoEnum)Enum.Parse(typeof(TipoDeCampoEnum), tipoCampo);
				tipoCampoVO = new TipoCampoVO();
				tipoCampoVO.TipoDeCampo = tipoCampoEnum;

				// Only ListaOpcoes and Consulta fill the option list; other types keep it empty.
				switch (tipoCampoEnum)
				{
					case TipoDeCampoEnum.ListaOpcoes:
						MontaListaValores(tipoCampoVO, propriedade);
						break;

					case TipoDeCampoEnum.Consulta:
						MontaListaConsulta(tipoCampoVO, propriedade);
						break;
				}

				campo.TipoCampo = tipoCampoVO;
			}
			catch (XmlFormatoInvalidoException)
			{
				throw;
			}
			catch (Exception ex)
			{
				throw new XmlFormatoInvalidoException(ex);
			}
		}

		private void MontaListaValores(TipoCampoVO tipoCampo, XmlNode propriedade)
		{
			ValorTipoCampoVO valor = null;
			try
			{
				foreach (XmlNode node in propriedade.SelectNodes("valor"))
				{
					valor = new ValorTipoCampoVO();

					// Tag and valorReal are read only when exactly two attributes exist; otherwise
					// an empty option is still added and later displays the translation of tag 0.
					if (node.Attributes != null && node.Attributes.Count == 2)
					{
						valor.Tag = int.Parse(node.Attributes["tag"].InnerText);
						valor.ValorReal = node.Attributes["valorReal"].InnerText;
					}

					tipoCampo.ListaValorTipoCampo.Add(valor);
				}
			}
			catch (XmlFormatoInvalidoException)
			{
				throw;
			}
			catch (Exception ex)
			{
				throw new XmlFormatoInvalidoException(ex);
			}
		}

		private void MontaListaConsulta(TipoCampoVO tipoCampo, XmlNode propriedade)
		{
			try
			{
				foreach (XmlNode node in propriedade.SelectNodes("valor"))
				{
					if (node.Attributes != null)
					{
						// The query attribute is passed to SelecionaPorQueryEstatica;
						// ObjetoNegocio must be an AcessoBanco, or the cast throws and is wrapped.
						string apelidoConsulta = node.Attributes["query"].InnerText;
						((AcessoBanco)this.ObjetoNegocio).AbreConexao();
						DataSet dataSet = this.ObjetoNegocio.SelecionaPorQueryEstatica(apelidoConsulta, false);

						if (dataSet.Tables.Count > 0)
						{
							// Only the first table is used, and it must have CODIGO and DESCRICAO
							// columns; Descricao set here means no translation happens on display.
							foreach (DataRow row in dataSet.Tables[0].Rows)
							{
								ValorTipoCampoVO valor = new ValorTipoCampoVO();
								valor.ValorReal = row["CODIGO"].ToString();
								valor.Descricao = row["DESCRICAO"].ToString();

								tipoCampo.ListaValorTipoCampo.Add(valor);
							}

						}
					}
				}
			}
			catch (XmlFormatoInvalidoException)
			{
				throw;
			}
			catch (Exception ex)
			{
				throw new XmlFormatoInvalidoException(ex);
			}
		}

		/// <summary>
		/// Tries this assembly first. The wider search runs when creation throws or yields no provider.
		/// </summary>
		private void DefineProvedorValidacao(CampoVO campo, string nomeCompletoTipo)
		{
			try
			{
				// CreateInstance returns null when the type is not in this assembly, which also
				// leads to the wider search.
				object objeto = GetType().Assembly.CreateInstance(nomeCompletoTipo);

				if (objeto is AbstractProvedorValidacao)
				{
					campo.ProvedorValidacao = (AbstractProvedorValidacao)objeto;
				}
				else
				{
					DefineProvedorValidacaoBuscaAssembly(campo, nomeCompletoTipo);
				}

			}
			catch (XmlFormatoInvalidoException)
			{
				throw;
			}
			catch (Exception)
			{
				DefineProvedorValidacaoBuscaAssembly(campo, nomeCompletoTipo);
			}
		}

		private void DefineProvedorValidacaoBuscaAssembly(CampoVO campo, string nomeCompletoTipo)
		{
			try
			{

				// Scans every loaded assembly's public types; the first match that is a provider
				// wins, and if none matches the field keeps its current provider without error.
				foreach (Assembly current in AppDomain.CurrentDomain.GetAssemblies())
				{
					foreach (Type t in current.GetExportedTypes())
					{
						if (t.FullName == nomeCompletoTipo)
						{
							object objeto = current.CreateInstance(nomeCompletoTipo);
							if (objeto is AbstractProvedorValidacao)
							{
								campo.ProvedorValidacao = (AbstractProvedorValidacao)objeto;
								return;
							}
						}
					}
				}
			}
			catch (XmlFormatoInvalidoException)
			{
				throw;
			}
			catch (Exception ex)
			{
				throw new XmlFormatoInvalidoException(ex);
			}
		}

		private void DefinePreset(CampoVO campo, string valor)
		{
			try
			{
				// Parsing is case-sensitive; an unknown preset name is reported as invalid format.
				campo.Preset = (PresetProvedorValidacaoEnum)Enum.Parse(typeof(PresetProvedorValidacaoEnum), valor);
			}
			catch (XmlFormatoInvalidoException)
			{
				throw;
			}
			catch (Exception ex)
			{
				throw new XmlFormatoInvalidoException(ex);
			}
		}

		private string ObtemPastaXML()
		{
			string pastaUm = AppDomain.CurrentDomain.BaseDirectory;
			// "XML" is appended straight onto the base directory path, and the base directory
			// itself is used when that folder does not exist.
			string pastaSub = string.Format("{0}{1}", pastaUm, "XML");

			if (Directory.Exists(pastaSub))
			{
				return pastaSub;
			}

			return pastaUm;
		}

		private string ObtemCaminhoCompleto(string nomeArquivo)
		{
			string caminho = ObtemPastaXML();

			// Joined with a backslash separator.
			caminho = string.Format(@"{0}\{1}", caminho, nomeArquivo);

			if (!File.Exists(caminho))
			{
				throw new FileNotFoundException("File not found!", caminho);
			}

			return caminho;
		}

		private XmlSchema ObtemSchemaXml()
		{
			// The schema comes from the embedded PesquisaAvancada resource; with no handler,
			// schema errors throw XmlSchemaException.
			XmlSchema xsd = XmlSchema.Read(new MemoryStream(Resources.PesquisaAvancada), null);
			return xsd;
		}
	}
}
