/*
 * Fills the field tokens of an HTML poster file with values of database items and rewrites the
 * file in place. AtualizaDadosVariaveis reads the file and hands its text to ReplaceDados.
 * ReplaceDados finds each "#XX_digits#" token, looks the item up by its number and formats the
 * field chosen through TiposDeCampo with ObtemValorDoItem. When any lookup finds no item, the
 * whole content is swapped for the fixed page from ObtemModeloSemItensCadastrados. Otherwise a
 * script tag is appended, and its presence makes later calls on the same file return without
 * changes. The constructor sets the thread culture to pt-BR, which the price formatting then uses.
 */
using System;
using System.Collections.Generic;
using System.Text.RegularExpressions;
using System.Threading;
using System.Text;
using System.IO;
using Alnolor.Componentes;
using Alnolor.MIT.Comuns.VO;
using Alnolor.MIT.Comuns.Enumerates;

namespace Alnolor.MIT.Comuns
{
    public class CartazReplace
    {
        /// <summary>
        /// Maps each placeholder text of EnumCampoCartaz, as returned by
        /// Enumerador.RecuperaPlaceHolder, to its enum value; ReplaceDados checks keys of the form
        /// "#XX#" against it. It is built on first access and kept for the life of the instance,
        /// and Dictionary.Add throws ArgumentException if two enum values return the same
        /// placeholder.
        /// </summary>
        public Dictionary<string, EnumCampoCartaz> TiposDeCampo
        {
            get
            {
                if (_tiposDeCampos == null)
                {
                    _tiposDeCampos = new Dictionary<string, EnumCampoCartaz>();
                    var campos = Enumerador.GetValues<EnumCampoCartaz>();
                    foreach (var campo in campos)
                    {
                        var placeHolder = Enumerador.RecuperaPlaceHolder(campo);
                        _tiposDeCampos.Add(placeHolder, campo);
                    }
                }
                return _tiposDeCampos;
            }
        }

        private string _caminhoArquivo = string.Empty;
        /// <summary>
        /// Connection string given to the Item that ReplaceDados uses for every lookup.
        /// </summary>
        private string _stringConexao;
        private Dictionary<string, EnumCampoCartaz> _tiposDeCampos = null;

        public CartazReplace(string stringConexao)
        {
            // This changes the culture of the calling thread, not only of this object, so later
            // formatting and parsing on that thread also follow pt-BR; with it, the "#,#0.00"
            // pattern gives 1.234,50 for 1234.5.
            Thread.CurrentThread.CurrentCulture = new System.Globalization.CultureInfo("pt-BR");
            _stringConexao = stringConexao;
        }

        /// <summary>
        /// Throws a plain Exception when the file is missing or its name does not end in ".html" or
        /// ".htm"; the check is case-sensitive, so "PAGE.HTML" is rejected.
        /// </summary>
        public void AtualizaDadosVariaveis(string arquivo)
        {
            if ((System.IO.File.Exists(arquivo)) && (arquivo.EndsWith(".html") || arquivo.EndsWith(".htm")))
            {
                var textoArquivo = string.Empty;
                using (StreamReader sr = new StreamReader(arquivo))
                {
                    textoArquivo = sr.ReadToEnd();
                }
                // This exact tag works as a processed marker: it is appended after a successful
                // fill, and a file already containing it is left untouched, so tokens are replaced
                // only once. Any change in spacing or quotes of this string stops it from matching
                // files written by earlier runs.
                string funcaoJs = "<script src ='js/atualiza_variaveis.js' type = 'text/javascript' ></script>";
                if (textoArquivo.Contains(funcaoJs))
                    return;
                var retorno = ReplaceDados(textoArquivo, _stringConexao, out bool? excluiuItemNoBanco);
                // A missing item discards the filled text: Clear empties the builder and the fixed
                // no-items page is written in its place. That page has no marker tag, so a later
                // call processes it again, and with no tokens left that call only appends the tag.
                if (excluiuItemNoBanco.GetValueOrDefault())
                {
                    retorno.Clear();
                    retorno = ObtemModeloSemItensCadastrados(retorno);
                }
                else
                    retorno.AppendLine(funcaoJs);
                // Passing false overwrites the whole file with the new text.
                using (StreamWriter sr = new StreamWriter(arquivo, false))
                {
                    sr.Write(retorno.ToString());
                }
            }
            else
                throw new Exception("Arquivo não encontrado ou formato incorreto.");
        }

        /// <summary>
        /// Appends a fixed page saying that no items are registered to the given builder and
        /// returns that same builder, so the caller must pass an empty one to get only this page.
        /// </summary>
        private StringBuilder ObtemModeloSemItensCadastrados(StringBuilder sb)
        {
            sb.AppendLine("<!DOCTYPE html>");
            sb.AppendLine("<html lang=\"en\" xmlns=\"http://www.w3.org/1999/xhtml\" versaoCartaz=\"2\" mantemitemselecionado=\"1\">");
            sb.AppendLine("<head>");
            sb.AppendLine("    <meta charset=\"utf-8\" />");
            sb.AppendLine("    <meta http-equiv=\"X-UA-Compatible\" content=\"IE=edge,chrome=1\" />");
            sb.AppendLine("    <link href=\"css/animate.min.css\" rel=\"stylesheet\"></link>");
            sb.AppendLine("    <link rel=\"stylesheet\" type=\"text/css\" href=\"css/modelo.css\"></link>");
            sb.AppendLine("    <script src=\"lib/jquery/dist/jquery.min.js\" type=\"text/javascript\"></script>");
            sb.AppendLine("    <script src=\"js/modelo.js\" type=\"text/javascript\"></script>");
            sb.AppendLine("    <style type=\"text/css\">");
            sb.AppendLine("        @font-face {");
            sb.AppendLine("            font-family: \"letraDeMao\";");
            sb.AppendLine("            src: url(\"Modelo1/ChelseaMarket-Regular1.woff\") format('woff');");
            sb.AppendLine("        }");
            sb.AppendLine("        body { width:100%; height:100%; background-color:#00008B; font-family:Arial, sans-serif; color:white; }");
            sb.AppendLine("        p { padding:0.5%; }");
            sb.AppendLine("        #corpo { position:absolute; top:0; left: 0; width:100%; height:100%; }");
            sb.AppendLine("        #cabecalho { position:absolute; top: 0; left: 0; width:100%; height:12%; background-color:#00008B; text-align:center; display:table; }");
            sb.AppendLine("        #conteudo { position:absolute; top:12%; left: 0; width:100%; height:85%; background-color:#00008B; text-align:center; display:table; }");
            sb.AppendLine("        #rodape { position:absolute; top:97%; left: 0; width:100%; height:3%; background-color:#00008B; text-align:center; display:table; }");
            sb.AppendLine("        .linha { display: table-row; height:20%; }");
            sb.AppendLine("        .coluna { display:table-cell; vertical-align:middle; }");
            sb.AppendLine("        .titulo { font-size: 72px; font-weight:bold; color:white; }");
            sb.AppendLine("        .descricao { font-size: 32px; font-weight:bold; color:white; }");
            sb.AppendLine("        .centralizada { text-align:center; }");
            sb.AppendLine("    </style>");
            sb.AppendLine("    <title></title>");
            sb.AppendLine("</head>");
            sb.AppendLine("<body>");
            sb.AppendLine("    <div id=\"corpo\">");
            sb.AppendLine("        <div id=\"cabecalho\">");
            sb.AppendLine("            <div class=\"linha\">");
            sb.AppendLine("                <div class=\"coluna c20 titulo\">");
            sb.AppendLine("                </div>");
            sb.AppendLine("            </div>");
            sb.AppendLine("        </div>");
            sb.AppendLine("        <div id=\"conteudo\">");
            sb.AppendLine("            <div class=\"linha\">");
            sb.AppendLine("                <div class=\"coluna c20 descricao centralizada\">");
            sb.AppendLine("                    <img src=\"C:\\Program Files (x86)\\Alnolor do Brasil\\MIT_MANAGER\\WEB_SITES\\wwwroot\\images\\sem_rede.png\" alt=\"Sem Itens\" />");
            sb.AppendLine("                    <p>Não há itens cadastrados.</p>");
            sb.AppendLine("                </div>");
            sb.AppendLine("            </div>");
            sb.AppendLine("        </div>");
            sb.AppendLine("        <div id=\"rodape\">");
            sb.AppendLine("            <div class=\"linha\"></div>");
            sb.AppendLine("        </div>");
            sb.AppendLine("    </div>");
            sb.AppendLine("</body>");
            sb.AppendLine("</html>");
            return sb;
        }

        /// <summary>
        /// Replaces each "#XX_digits#" token for a known field type with that item's value. The out
        /// flag stays null when there is no token or the field type is unknown, becomes false once
        /// an item is found, and becomes true, and then stays true, once any lookup returns null.
        /// </summary>
        private StringBuilder ReplaceDados(string texto, string stringConexao, out bool? excluiuItemNoBanco)
        {
            StringBuilder sb = new StringBuilder(texto);
            // The lookbehind and lookahead keep the # signs out of the match, so "#AB_42#" yields
            // "AB_42"; the lazy digits still run to the closing # because the lookahead requires
            // it.
            string pattern = @"(?<=#)([A-Z]{2}_)(\d+?)(?=#)";
            Regex regex = new Regex(pattern);
            var retorno = regex.Matches(texto);
            excluiuItemNoBanco = null;
            using (Item item = new Item())
            {
                item.StringConexao = _stringConexao;
                item.Chave = "ITN_CODIGO";
                if (retorno.Count > 0)
                {
                    foreach (Match match in retorno)
                    {
                        // Splitting "AB_42" on '_' gives "AB" and "42", and the key checked next
                        // is "#AB#". Tokens whose key is not in TiposDeCampo are left in the text
                        // and do not change the flag.
                        var itemEncontrado = match.ToString().Split('_');
                        var tipoItem = itemEncontrado[0];
                        var codigoItem = itemEncontrado[1];
                        var tipoCampo = string.Format("#{0}#", tipoItem);
                        if (TiposDeCampo.ContainsKey(tipoCampo))
                        {
                            // Convert.ToInt32 throws OverflowException when the digits exceed the
                            // int range, which ends the whole replacement.
                            var itemEncontradoBanco = item.SelecionaPeloCodigo(Convert.ToInt32(codigoItem));
                            if (itemEncontradoBanco != null)
                            {
                                excluiuItemNoBanco = excluiuItemNoBanco ?? false;
                                // StringBuilder.Replace changes every occurrence of the token at
                                // once, so a repeated token is looked up again but finds nothing
                                // more to replace.
                                sb.Replace(string.Format("#{0}#", match), ObtemValorDoItem(itemEncontradoBanco, TiposDeCampo[tipoCampo]));
                            }
                            else
                                excluiuItemNoBanco = true;
                        }
                    }
                }
                // Writes the log only when any lookup that reached the database found
                // nothing.
                if (excluiuItemNoBanco.GetValueOrDefault())
                    LoggerApp.GeraLogBD(InformacoesMIT.LojaLogadaConnectionString,
                    InformacoesMIT.LojaLogada,
                    System.Reflection.MethodBase.GetCurrentMethod().Name,
                    "Não há itens cadastrados no banco.",
                    Componentes.Logger.CategoriaLogAplicacao.LogAplicacaoIntegracao);
            }
            return sb;
        }

        /// <summary>
        /// Returns the text for one field; field types not listed return an empty string, which
        /// removes the token. Prices use "#,#0.00" with the thread culture, so 0 gives 0,00 under
        /// pt-BR. PrecoVigente picks the promotional price only when Promocao is true.
        /// </summary>
        private string ObtemValorDoItem(ItemVO item, EnumCampoCartaz tipoCampo)
        {
            var padraoMoeda = "#,#0.00";
            var valor = string.Empty;
            switch (tipoCampo)
            {
                case EnumCampoCartaz.Descricao:
                    valor = item.Descricao;
                    break;
                case EnumCampoCartaz.Preco:
                    valor = item.Preco.ToString(padraoMoeda);
                    break;
                case EnumCampoCartaz.PrecoPromocional:
                    valor = item.PrecoPromocao.ToString(padraoMoeda);
                    break;
                case EnumCampoCartaz.PrecoVigente:
                    valor = item.Promocao ? item.PrecoPromocao.ToString(padraoMoeda) : item.Preco.ToString(padraoMoeda);
                    break;
                default:
                    break;
            }
            return valor;
        }
    }
}
