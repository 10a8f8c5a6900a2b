/*
 * Builds a PesquisaAvancadaVO from an XML file found in the application's XML folder, or in its
 * base directory when that folder is absent. The root tabela element gives the query alias, each
 * campo element becomes a CampoVO filled property by property, and each consulta element becomes a
 * ConsultaVO keyed by its alias. Validation providers are created by reflection from a type name,
 * and Consulta-type fields fill their option lists by running queries through ObjetoNegocio, which
 * must be set first. Failures during traversal surface as XmlFormatoInvalidoException; a missing
 * file or unreadable XML surfaces as the loader's own exception.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Reflection;
using System.Xml;
using System.Xml.Schema;
using Alnolor.MGV6.Comuns.Exceptions;
using Alnolor.MGV6.Formularios.Controles.Enums;
using Alnolor.MGV6.Formularios.Controles.ProvedoresValidacao;
using Alnolor.MGV6.Formularios.Controles.VOs;
using Alnolor.MGV6.Formularios.Properties;
using Alnolor.MGV6.Negocio.Persistencia;

namespace Alnolor.MGV6.Formularios.Controles.Utils
{
    public class LeitorXmlPesquisaAvancada
    {
        /// <summary>
        /// Used only by MontaListaConsulta; it stays null with the parameterless constructor unless
        /// the property is set.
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

        /// <summary>
        /// Supplies the business object needed when any field has tipo Consulta.
        /// </summary>
        public LeitorXmlPesquisaAvancada(AbstractNegocio negocio)
        {
            FObjetoNegocio = negocio;
        }

        /// <summary>
        /// Método responsável por pegar a pesquisa avançada.
        /// </summary>
        /// <param name="arquivoXml">Arquivo xml</param>
        /// <returns>Value Object da pesquisa avançada.</returns>
        public PesquisaAvancadaVO ObtemPesquisaAvancada(string arquivoXml)
        {
            // The schema is attached to the document's Schemas collection before Load reads the
            // file. Errors from path resolution and from Load happen before Navega, so they reach
            // the caller unwrapped.
            XmlDocument documento = new XmlDocument();
            XmlSchema schema = ObtemSchemaXml();
            documento.Schemas.Add(schema);
            documento.Load(ObtemCaminhoCompleto(arquivoXml));
            PesquisaAvancadaVO pesquisaAvancada = Navega(documento);
            return pesquisaAvancada;
        }

        private PesquisaAvancadaVO Navega(XmlDocument documento)
        {
            // With no root tabela element, the VO comes back with its defaults and no fields.
            XmlNode nodeTabela = documento.SelectSingleNode("tabela");
            XmlNode nodeCampos;
            XmlNode nodeConsultas;
            XmlNodeList nodeList;
            PesquisaAvancadaVO pesquisaAvancada = new PesquisaAvancadaVO();
            try
            {
                if (nodeTabela != null)
                {
                    // If the root has any attribute, apelidoConsulta must be among them, or the
                    // null access is wrapped as a format error.
                    if (nodeTabela.Attributes.Count > 0)
                    {
                        pesquisaAvancada.ApelidoConsulta = nodeTabela.Attributes["apelidoConsulta"].Value;
                    }
                    // Replaces the list the VO already created, so only fields from this file
                    // remain.
                    pesquisaAvancada.ListaCampos = new List<CampoVO>();
                    // The campos element is required: without it SelectNodes runs on null and the
                    // failure is wrapped as a format error.
                    nodeCampos = nodeTabela.SelectSingleNode("campos");
                    nodeList = nodeCampos.SelectNodes("campo");
                    foreach (XmlNode node in nodeList)
                    {
                        CampoVO campo = new CampoVO();
                        // Every child element of campo is applied in order, so a repeated property
                        // keeps its last value, and unknown element names are ignored.
                        foreach (XmlNode propriedade in node.ChildNodes)
                        {
                            campo = DefinePropriedade(campo, propriedade);
                        }
                        pesquisaAvancada.ListaCampos.Add(campo);
                    }
                    nodeConsultas = nodeTabela.SelectSingleNode("consultas");
                    if (nodeConsultas != null)
                    {
                        // Without a consultas element the dictionary stays empty.
                        nodeList = nodeConsultas.SelectNodes("consulta");
                        foreach (XmlNode node in nodeList)
                        {
                            ConsultaVO consulta = new ConsultaVO();
                            // navegaConsulta fills and returns the same instance.
                            consulta = navegaConsulta(consulta, node);
                            // Assigning through the indexer means a later consulta with the same
                            // alias replaces the earlier one instead of throwing.
                            pesquisaAvancada.DicionarioConsultas[consulta.ApelidoConsulta] = consulta;
                        }
                    }
                }
                return pesquisaAvancada;
            }
            catch (XmlFormatoInvalidoException)
            {
                throw;
            }
            catch (Exception ex)
            {
                // Any other failure, such as a null node or a bad number, is wrapped with the
                // original exception passed in.
                throw new XmlFormatoInvalidoException(ex);
            }
        }

        /// <summary>
        /// Método que navega no nó consulta.
        /// </summary>
        /// <param name="consulta">consultaVo</param>
        /// <param name="node">nó consulta</param>
        /// <returns>consulta vo montado.</returns>
        private ConsultaVO navegaConsulta(ConsultaVO consulta, XmlNode node)
        {
            try
            {
                // A consulta with no attributes is rejected with 20006 as the message; one with
                // attributes but no apelidoConsulta fails on the null access and is wrapped
                // instead.
                if (node.Attributes.Count > 0)
                {
                    consulta.ApelidoConsulta = node.Attributes["apelidoConsulta"].Value;
                }
                else
                {
                    throw new XmlFormatoInvalidoException(20006.ToString());
                }
                // The element's full text, including the text of any nested elements, becomes the
                // query.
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

        /// <summary>
        /// Método que constroi o value object do campo da pesquisa avançada.
        /// </summary>
        /// <param name="campo">VO do campo da pesquisa avançada do componente.</param>
        /// <param name="propriedade">Nó do arquivo xml com a propriedade do campo.</param>
        /// <returns>.</returns>
        private CampoVO DefinePropriedade(CampoVO campo, XmlNode propriedade)
        {
            try
            {
                string valorDaPropriedade = propriedade.InnerText;
                // int.Parse and Enum.Parse failures here are wrapped as format errors; Enum.Parse
                // matches names case-sensitively and also accepts numeric text.
                switch (propriedade.Name)
                {
                    case "descricao":
                        campo.Descricao = valorDaPropriedade;
                        break;
                    case "tag":
                        // tag, tagErro and tamanhoMaximo must be whole numbers: "12" parses, while
                        // "12a" aborts the whole file.
                        campo.Tag = int.Parse(valorDaPropriedade);
                        break;
                    case "tagErro":
                        campo.TagErro = int.Parse(valorDaPropriedade);
                        break;
                    case "nomeCampo":
                        campo.NomeCampo = valorDaPropriedade;
                        break;
                    case "nomeCampoValor":
                        campo.NomeCampoValor = valorDaPropriedade;
                        break;
                    case "preset":
                        DefinePreset(campo, valorDaPropriedade);
                        break;
                    case "expressaoRegular":
                        campo.ExpressaoRegular = valorDaPropriedade;
                        break;
                    case "provedorValidacao":
                        // The text here is a full type name that is instantiated by reflection,
                        // unlike preset, which names an enum member.
                        DefineProvedorValidacao(campo, valorDaPropriedade);
                        break;
                    case "comparacao":
                        campo.Comparador = (ComparadoresEnum)Enum.Parse(typeof(ComparadoresEnum), propriedade.InnerText);
                        break;
                    case "tamanhoMaximo":
                        campo.TamanhoMaximo = int.Parse(valorDaPropriedade);
                        break;
                    case "tipoDeCampo":
                        // The node itself is passed, since its type comes from an attribute and
                        // its values come from child elements.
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

        /// <summary>
        /// Método que define o tipo de cada campo.
        /// </summary>
        /// <param name="campo">Campo a ser montado</param>
        /// <param name="propriedade">nó do xml</param>
        private void DefineTipoCampo(CampoVO campo, XmlNode propriedade)
        {
            TipoDeCampoEnum tipoCampo;
            TipoCampoVO tipo;
            string valorDaPropriedade = string.Empty;
            try
            {
                // Without attributes the text stays empty and Enum.Parse throws, so a tipoDeCampo
                // element must carry a tipo attribute.
                if (propriedade.Attributes != null && propriedade.Attributes.Count > 0)
                {
                    valorDaPropriedade = propriedade.Attributes["tipo"].InnerText;
                }
                tipoCampo = (TipoDeCampoEnum)Enum.Parse(typeof(TipoDeCampoEnum), valorDaPropriedade);
                tipo = new TipoCampoVO();
                tipo.TipoDeCampo = tipoCampo;
                // Only ListaOpcoes and Consulta fill the value list; every other type records just
                // the enum value.
                switch (tipoCampo)
                {
                    case TipoDeCampoEnum.ListaOpcoes:
                        MontaListaValores(tipo, propriedade);
                        break;
                    case TipoDeCampoEnum.Consulta:
                        MontaListaConsulta(tipo, propriedade);
                        break;
                }
                // Assigned only after the list is built, so a failure leaves the field's previous
                // TipoCampo in place.
                campo.TipoCampo = tipo;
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
        /// Método que define a lista de valores caso o tipo de campo seja listaOpcoes.
        /// </summary>
        /// <param name="tipoCampo">tipo de campo a ser montado</param>
        /// <param name="propriedade">nó do xml a ser extraído os valores do campo</param>
        private void MontaListaValores(TipoCampoVO tipoCampo, XmlNode propriedade)
        {
            ValorTipoCampoVO valor = null;
            try
            {
                foreach (XmlNode node in propriedade.SelectNodes("valor"))
                {
                    valor = new ValorTipoCampoVO();
                    // Attributes are read only when there are exactly two; otherwise an entry with
                    // Tag 0 and a null ValorReal is still added. These entries have no Descricao,
                    // so ValorTipoCampoVO.ToString shows the translation of Tag.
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

        /// <summary>
        /// Método que define a lista de valores caso o tipo de campo seja consulta.
        /// </summary>
        /// <param name="tipoCampo">tipo de campo a ser montado</param>
        /// <param name="propriedade">nó do xml a ser extraído os valores do campo</param>
        private void MontaListaConsulta(TipoCampoVO tipoCampo, XmlNode propriedade)
        {
            try
            {
                foreach (XmlNode node in propriedade.SelectNodes("valor"))
                {
                    // Each valor with attributes must have a query attribute. Its query runs
                    // through ObjetoNegocio, so a null ObjetoNegocio fails here and is wrapped.
                    if (node.Attributes != null)
                    {
                        string consultaPesquisa = node.Attributes["query"].InnerText;
                        ObjetoNegocio.AbreConexao();
                        DataSet rs = ObjetoNegocio.SelecionaPorQueryEstatica(consultaPesquisa, false);
                        // Only the first result table is read, and it must have CODIGO and
                        // DESCRICAO columns; each row becomes one value with those two texts.
                        // Several valor elements append to the same list.
                        if (rs.Tables.Count > 0)
                        {
                            foreach (DataRow row in rs.Tables[0].Rows)
                            {
                                ValorTipoCampoVO valor = new ValorTipoCampoVO();
                                // Column values are converted with ToString, so a database null
                                // becomes an empty string.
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
        /// Método que define o provededor de validação.
        /// </summary>
        /// <param name="campo">VO do campo para montar o objeto da pesquisa avançada.</param>
        /// <param name="nomeCompletoTipo">nome do tipo a ser instanciado.</param>
        private void DefineProvedorValidacao(CampoVO campo, string nomeCompletoTipo)
        {
            try
            {
                object objeto;
                // Tries this assembly first; a result that isn't a provider, including null, moves
                // on to the search of every loaded assembly.
                Assembly assembly = GetType().Assembly;
                // CreateInstance returns null for a type name it cannot find. The wider search
                // then runs.
                objeto = assembly.CreateInstance(nomeCompletoTipo);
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
                // Any failure here, such as a malformed type name, also falls back to the wider
                // search, whose own format errors propagate out of this handler.
                DefineProvedorValidacaoBuscaAssembly(campo, nomeCompletoTipo);
            }
        }

        /// <summary>
        /// Método que busca o tipo no assembly exportados.
        /// </summary>
        /// <param name="campo">campo a ser montado.</param>
        /// <param name="nomeCompletoTipo">nome completo do tipo a ser instanciado.</param>
        private void DefineProvedorValidacaoBuscaAssembly(CampoVO campo, string nomeCompletoTipo)
        {
            try
            {
                object objeto;
                // The first exported type whose full name matches and whose instance is a provider
                // wins; if none matches, ProvedorValidacao is left unchanged and no error is
                // raised.
                foreach (Assembly assembl in AppDomain.CurrentDomain.GetAssemblies())
                {
                    foreach (Type tipo in assembl.GetExportedTypes())
                    {
                        if (tipo.FullName == nomeCompletoTipo)
                        {
                            // CreateInstance runs the type's public parameterless constructor; a
                            // type without one throws, and the search ends as a format error.
                            objeto = assembl.CreateInstance(nomeCompletoTipo);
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


        /// <summary>
        /// Método que define os presets pré-definidos do campo.
        /// </summary>
        /// <param name="campo">Campo a ser montado o preset.</param>
        /// <param name="valor">valor do preset a ser dado no campo.</param>
        private void DefinePreset(CampoVO campo, string valor)
        {
            try
            {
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

        /// <summary>
        /// Método que retorna o caminho completo do arquivo xml.
        /// </summary>
        private string ObtemPastaXML()
        {
            // The folder name is appended to BaseDirectory with no separator added; if that folder
            // is missing, the base directory itself is used.
            string caminho = AppDomain.CurrentDomain.BaseDirectory;
            string caminhoPastaXML = string.Format("{0}{1}", caminho, "XML");
            if (Directory.Exists(caminhoPastaXML))
            {
                return caminhoPastaXML;
            }
            else
            {
                return caminho;
            }
        }

        /// <summary>
        /// Método que retorna o caminho completo do arquivo xml.
        /// </summary>
        /// <param name="nomeArquivo">nome do arquivo xml.</param>
        /// <returns>caminho completo + nome do arquivo.</returns>
        private string ObtemCaminhoCompleto(string nomeArquivo)
        {
            string caminho = ObtemPastaXML();
            // Joined with a backslash; a missing file throws FileNotFoundException with the full
            // path.
            caminho = string.Format(@"{0}\{1}", caminho, nomeArquivo);
            if (!File.Exists(caminho))
                throw new FileNotFoundException("File not found!", caminho);
            return caminho;
        }

        /// <summary>
        /// Método que retorna o schema do xml para validação do schema.
        /// </summary>
        private XmlSchema ObtemSchemaXml()
        {
            Assembly this_asm = Assembly.GetExecutingAssembly();
            // The schema text comes from the PesquisaAvancada resource bytes rather than from
            // disk.
            Stream stream = new MemoryStream(Resources.PesquisaAvancada);
            XmlSchema pesquisaAvancada = XmlSchema.Read(stream, null);
            return pesquisaAvancada;
        }
    }
}
