/*
 * Shows a read-only summary of a label's layout settings as a header line above a two-column grid
 * of captions and values. Callers pass a label transfer object to Inicializa. When its code
 * differs from the last one shown, PopulaCampos fetches the detail codes linked to that label from
 * the business layer and fills the value labels; a null argument clears them instead. Line and
 * character counts come from FormataStringDescritivo, and image sizes come from
 * FormataStringDimensoesImagemEtiqueta. The detail codes become per-line counters and yes/no texts
 * through ContaLinhasDetalhesEtiqueta, FormataDetalhesComLinha and FormataDetalhesSemLinha.
 * Translated words are read from the translation cache once, at construction, and reused by these
 * formatters.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Alnolor.MGV6.Comuns.Enums;
using Alnolor.MGV6.Comuns.TOs;
using Alnolor.MGV6.Comuns.Utils;
using Alnolor.MGV6.Negocio.Persistencia;

namespace Alnolor.MGV6.Formularios.Controles
{
    public partial class ucDetalhesEtiqueta : UserControl
    {
        #region Membros
        /// <summary>
        /// Translated words cached at construction and reused by the formatting methods, so each
        /// refresh of the control avoids new lookups for these texts.
        /// </summary>
        private string FTraducaoNaoUtiliza;
        private string FTraducaoCaractereCada;
        private string FTraducaoLinhaCom;
        private string FtextoTraduzidoNAO;
        private string FtextoTraduzidoSIM;
        private string textoTraduzidoCaractereCada;
        private string textoTraduzidoLinhaCom;

        /// <summary>
        /// Texts for the label type shown in lbTipoEtiquetaValor, chosen in PopulaCampos by
        /// comparing Tipo with DetalhesEtiquetaEnum members.
        /// </summary>
        private string textoTraduzidoPRIMARIA;
        private string textoTraduzidoPRIMARIA_DERIVACAO;
        private string textoTraduzidoDERIVADO_ETIQUETA;
        private string textoTraduzidoNAO_UTILIZADO;
        private string textoTraduzidoAltura;
        private string textoTraduzidoLargura;
        private string textoTraduzidoLinhas;
        private string textoTraduzidoCaracteres;
        /// <summary>
        /// Code of the label currently displayed; Inicializa compares against it to skip reloading
        /// and resets it to empty when given a null argument.
        /// </summary>
        private string ultimaEtqCarregada = string.Empty;
        #endregion

        #region Construtor
        /// <summary>
        /// Realiza a inicialização dos componentes de interface do controle de detalhes de Etiqueta
        /// </summary>
        public ucDetalhesEtiqueta()
        {
            //Inicializa todos os componentes e traduções do Controle
            InitializeComponent();

            // Translation lookups run only outside design mode; otherwise every text field keeps
            // its null default.
            if (!this.DesignMode)
            {

                #region Definição de Textos

                // Each field is filled from the translation cache by its tag code, and several
                // tags are read into more than one field.
                FTraducaoNaoUtiliza = TraducaoAlnolor.TraduzTagCache("18077");
                FTraducaoCaractereCada = TraducaoAlnolor.TraduzTagCache("18076");
                FTraducaoLinhaCom = TraducaoAlnolor.TraduzTagCache("18075");
                FtextoTraduzidoNAO = TraducaoAlnolor.TraduzTagCache("18071");
                FtextoTraduzidoSIM = TraducaoAlnolor.TraduzTagCache("18070");
                textoTraduzidoCaractereCada = TraducaoAlnolor.TraduzTagCache("18076");
                textoTraduzidoLinhaCom = TraducaoAlnolor.TraduzTagCache("18075");

                textoTraduzidoPRIMARIA = TraducaoAlnolor.TraduzTagCache("18078");
                textoTraduzidoPRIMARIA_DERIVACAO = TraducaoAlnolor.TraduzTagCache("18079");
                textoTraduzidoDERIVADO_ETIQUETA = TraducaoAlnolor.TraduzTagCache("18080");
                textoTraduzidoNAO_UTILIZADO =  TraducaoAlnolor.TraduzTagCache("18077");

                textoTraduzidoLargura = TraducaoAlnolor.TraduzTagCache("18072");
                textoTraduzidoAltura = TraducaoAlnolor.TraduzTagCache("18073");
                textoTraduzidoLinhas = TraducaoAlnolor.TraduzTagCache("18075");
                textoTraduzidoCaracteres = TraducaoAlnolor.TraduzTagCache("18076");
                #endregion
            }
        }
        #endregion

        #region Métodos Privados

        /// <summary>
        /// Popula os campos com informações da etiqueta
        /// </summary>
        /// <param name="etiquetaTO"></param>
        private void PopulaCampos(EtiquetaTO etiquetaTO)
        {
            // A business object bound to the logged-in store's code supplies the detail codes; it
            // is disposed right after the query, so every later step works only on the returned
            // list.
            EtiquetaNegocio etiquetaControlador = new EtiquetaNegocio(InformacoesMGV.LojaLogada.CodigoInt);

            // Codigo is held as a string and converted here, so a non-numeric code makes
            // Convert.ToInt32 throw FormatException before any label is changed.
            List<int> lstDetalhesEtiqueta = etiquetaControlador.SelecionaDetalhesEtiquetaPorEtiqueta(Convert.ToInt32(etiquetaTO.Codigo));
            etiquetaControlador.Dispose();
            List<int> listaContadorLinhas = new List<int>();
            List<string> listaDetalhesComLinha = new List<string>();
            List<string> listaDetalhesSemLinha = new List<string>();

            lbDescritivoValor.Text = FormataStringDescritivo(etiquetaTO.LinhasDescritivo, etiquetaTO.TamDescritivo);
            lbInformacaoExtraValor.Text = FormataStringDescritivo(etiquetaTO.LinhasIe, etiquetaTO.TamIe);
            lbTextoGenericoValor.Text = FormataStringDescritivo(etiquetaTO.LinhasTextoGenerico, etiquetaTO.TamTextoGenerico);

            // Dimensions are shown only for the three listed image options; any other option value
            // shows the FtextoTraduzidoNAO text. The same rule is repeated for the footer and
            // header images below.
            if (etiquetaTO.OpcImpImgItem == OpcaoImpressaoImagemEnum.ImagensPadrao || etiquetaTO.OpcImpImgItem == OpcaoImpressaoImagemEnum.ImagensAlnolor || etiquetaTO.OpcImpImgItem == OpcaoImpressaoImagemEnum.ImagensParticulares)
            {
                lbImagemItemValor.Text = FormataStringDimensoesImagemEtiqueta(etiquetaTO.AlturaImgItem, etiquetaTO.LarguraImgItem);
            }
            else
            {
                lbImagemItemValor.Text = FtextoTraduzidoNAO;
            }

            if (etiquetaTO.OpcImpImgRodape == OpcaoImpressaoImagemEnum.ImagensPadrao || etiquetaTO.OpcImpImgRodape == OpcaoImpressaoImagemEnum.ImagensAlnolor || etiquetaTO.OpcImpImgRodape == OpcaoImpressaoImagemEnum.ImagensParticulares)
            {
                lbImagemRodapeValor.Text = FormataStringDimensoesImagemEtiqueta(etiquetaTO.AlturaImgRodape, etiquetaTO.LarguraImgRodape);
            }
            else
            {
                lbImagemRodapeValor.Text = FtextoTraduzidoNAO;
            }

            if (etiquetaTO.OpcImpImgCabecalho == OpcaoImpressaoImagemEnum.ImagensPadrao || etiquetaTO.OpcImpImgCabecalho == OpcaoImpressaoImagemEnum.ImagensAlnolor || etiquetaTO.OpcImpImgCabecalho == OpcaoImpressaoImagemEnum.ImagensParticulares)
            {
                lbImagemCabecalhoValor.Text = FormataStringDimensoesImagemEtiqueta(etiquetaTO.AlturaImgCabecalho, etiquetaTO.LarguraImgCabecalho);
            }
            else
            {
                lbImagemCabecalhoValor.Text = FtextoTraduzidoNAO;
            }

            // Tipo is an int, so each enum member is converted for the comparison; a value that
            // matches none of the three falls back to textoTraduzidoNAO_UTILIZADO.
            if (etiquetaTO.Tipo == Convert.ToInt32(DetalhesEtiquetaEnum.ETIQUETA_PRIMARIA)) { lbTipoEtiquetaValor.Text = textoTraduzidoPRIMARIA; }
            else if (etiquetaTO.Tipo == Convert.ToInt32(DetalhesEtiquetaEnum.ETIQUETA_PRIMARIA_DERIVACAO)) { lbTipoEtiquetaValor.Text = textoTraduzidoPRIMARIA_DERIVACAO; }
            else if (etiquetaTO.Tipo == Convert.ToInt32(DetalhesEtiquetaEnum.ETIQUETA_DERIVADA)) { lbTipoEtiquetaValor.Text = textoTraduzidoDERIVADO_ETIQUETA; }
            else { lbTipoEtiquetaValor.Text = textoTraduzidoNAO_UTILIZADO; }

            // One detail-code list feeds both the line counters and the yes/no texts;
            // ContaLinhasDetalhesEtiqueta runs first because FormataDetalhesComLinha reads the
            // counters it returns.
            listaContadorLinhas = ContaLinhasDetalhesEtiqueta(etiquetaTO, lstDetalhesEtiqueta);
            listaDetalhesComLinha = FormataDetalhesComLinha(listaContadorLinhas);
            listaDetalhesSemLinha = FormataDetalhesSemLinha(etiquetaTO, lstDetalhesEtiqueta);

            // Fixed indexes 0 to 4 depend on both formatters returning exactly five entries; a
            // shorter list would throw ArgumentOutOfRangeException here.
            lbFornecedorValor.Text = listaDetalhesComLinha[0].ToString();
            lbFracionadorValor.Text = listaDetalhesComLinha[1].ToString();
            lbCampoExtra1Valor.Text = listaDetalhesComLinha[2].ToString();
            lbCampoExtra2Valor.Text = listaDetalhesComLinha[3].ToString();
            lbConservacaoValor.Text = listaDetalhesComLinha[4].ToString();
            
            lbImprimeHoraValor.Text = listaDetalhesSemLinha[0].ToString();
            lbImprimeDepartamentoValor.Text = listaDetalhesSemLinha[1].ToString();
            lbImprimeEnderecoValor.Text = listaDetalhesSemLinha[2].ToString();
            lbInformacaoNutricionalValor.Text = listaDetalhesSemLinha[3].ToString();
            lbImprimeLoteValor.Text = listaDetalhesSemLinha[4].ToString();
        }

        /// <summary>
        /// Empties the value labels and the header so that a null selection shows no stale data; in
        /// this class it is called only from Inicializa.
        /// </summary>
        private void LimpaCampos()
        {
            lbCampoExtra1Valor.Text = string.Empty;
            lbCampoExtra2Valor.Text = string.Empty;
            lbConservacaoValor.Text = string.Empty;
            lbDescritivoValor.Text = string.Empty;
            lbDescritivoValor.Text = string.Empty;
            lbFornecedorValor.Text = string.Empty;
            lbFracionadorValor.Text = string.Empty;
            lbImagemCabecalhoValor.Text = string.Empty;
            lbImagemItemValor.Text = string.Empty;
            lbImagemRodapeValor.Text = string.Empty;
            lbImprimeDepartamentoValor.Text = string.Empty;
            lbImprimeEnderecoValor.Text = string.Empty;
            lbImprimeHoraValor.Text = string.Empty;
            lbImprimeLoteValor.Text = string.Empty;
            lbInformacaoExtraValor.Text = string.Empty;
            lbInformacaoNutricionalValor.Text = string.Empty;
            lbTextoGenericoValor.Text = string.Empty;
            lbTipoEtiquetaValor.Text = string.Empty;
            lblEtiqueta.Text = string.Empty;
        }

        /// <summary>
        /// Formata a saída das dimensões da imagem impressa na etiqueta
        /// </summary>
        /// <param name="altura">Altura Zpl da imagem</param>
        /// <param name="largura">Largura Zpl da imagem</param>
        /// <returns>String formatada com as dimensões</returns>
        private string FormataStringDimensoesImagemEtiqueta(int altura, int largura)
        {
            try
            {
                // The unit words are read from the cache on every call, using the overload that
                // takes an integer tag and a string argument.
                string larguraTrans = TraducaoAlnolor.TraduzTagCache(Convert.ToInt32("18072"), "");
                string alturaTrans = TraducaoAlnolor.TraduzTagCache(Convert.ToInt32("18073"), "");
                // Width comes first, then height, each divided by 8 with integer division: largura
                // 400 and altura 241 give 50, larguraTrans, a space, 30 and alturaTrans.
                string alturaEtq = (largura / 8) + larguraTrans + " "
                    + (altura / 8) + alturaTrans;
                return alturaEtq;
            }
            catch
            {
                // Any exception from the lookups or the formatting yields an empty string, so the
                // label stays blank instead of the whole load failing.
                return string.Empty;
            }
        }
        
        /// <summary>
        /// Formata as informações de Descritivo, Informações Extras e Textos Generico da etiqueta
        /// </summary>
        /// <param name="linhasInt">Quantidade de Linhas</param>
        /// <param name="caracteresInt">Quantidade de Caracteres</param>
        /// <returns>Retorna o formato dos dados da tela</returns>
        private string FormataStringDescritivo(int linhasInt, int caracteresInt)
        {
            // The field is reported as unused only when both counts are zero; a single zero is
            // still formatted, e.g. 0 lines with 25 characters.
            if (linhasInt == 0 && caracteresInt == 0)
            {
                return FTraducaoNaoUtiliza;
            }
            else
            {
                string numeroLinhas, numeroCaracteres, tradLinhaCom, tradCaracterCada;
                // Example: linhasInt 7 and caracteresInt 56 give "7", FTraducaoLinhaCom, "56" and
                // FTraducaoCaractereCada joined by single spaces.
                string strFormato = "{0} {1} {2} {3}";
                tradCaracterCada = FTraducaoCaractereCada;
                tradLinhaCom = FTraducaoLinhaCom;
                numeroCaracteres = caracteresInt.ToString();
                numeroLinhas = linhasInt.ToString();
                return string.Format(strFormato, numeroLinhas, tradLinhaCom, numeroCaracteres, tradCaracterCada);
            }
        }

        /// <summary>
        /// Formata os detalhes que exibem as opções de linha
        /// </summary>
        /// <param name="listaContadoresExistentes">Lista de Inteiros com a quantidade de linhas de cada detalhe de etiqueta</param>
        /// <returns></returns>
        private List<string> FormataDetalhesComLinha(List<int> listaContadoresExistentes)
        {
            List<string> listaDetalhes = new List<string>();
            // Every counted detail is reported with a fixed width of 56 characters per line,
            // whatever the label's own settings.
            const int qtdeCaracteresPadrao = 56;
            string textoNaoUtilizado = FTraducaoNaoUtiliza;
            string textoLinhaCom = TraducaoAlnolor.TraduzTagCache(Convert.ToInt32("18075"), "");
            string textoCaracteresCada = TraducaoAlnolor.TraduzTagCache(Convert.ToInt32("18076"), "");
            string detalhesFornecedor = textoNaoUtilizado;
            string detalhesFracionador = textoNaoUtilizado;
            string detalhesCampoExtra1 = textoNaoUtilizado;
            string detalhesCampoExtra2 = textoNaoUtilizado;
            string detalhesConservacao = textoNaoUtilizado;
            // The list must hold at least five counters. A zero counter keeps the unused text, and
            // a counter of 3 gives "3" + textoLinhaCom + " 56" + textoCaracteresCada, with no
            // space between the count and the word after it.
            if (listaContadoresExistentes[0] != 0) { detalhesFornecedor = listaContadoresExistentes[0].ToString() + textoLinhaCom + " " + qtdeCaracteresPadrao.ToString() + textoCaracteresCada; }
            if (listaContadoresExistentes[1] != 0) { detalhesFracionador = listaContadoresExistentes[1].ToString() + textoLinhaCom + " " + qtdeCaracteresPadrao.ToString() + textoCaracteresCada; }
            if (listaContadoresExistentes[2] != 0) { detalhesCampoExtra1 = listaContadoresExistentes[2].ToString() + textoLinhaCom + " " + qtdeCaracteresPadrao.ToString() + textoCaracteresCada; }
            if (listaContadoresExistentes[3] != 0) { detalhesCampoExtra2 = listaContadoresExistentes[3].ToString() + textoLinhaCom + " " + qtdeCaracteresPadrao.ToString() + textoCaracteresCada; }
            if (listaContadoresExistentes[4] != 0) { detalhesConservacao = listaContadoresExistentes[4].ToString() + textoLinhaCom + " " + qtdeCaracteresPadrao.ToString() + textoCaracteresCada; }
            // Entries are added in fixed positions that PopulaCampos reads by index.
            listaDetalhes.Add(detalhesFornecedor);
            listaDetalhes.Add(detalhesFracionador);
            listaDetalhes.Add(detalhesCampoExtra1);
            listaDetalhes.Add(detalhesCampoExtra2);
            listaDetalhes.Add(detalhesConservacao);
            return listaDetalhes;
        }

        /// <summary>
        /// Formata os detalhes que não exibem as opções de linha
        /// </summary>
        /// <param name="listaCodigoDetalhes">Lista de Inteiros com os Codigos dos detalhes de etiqueta vinculados </param>
        /// <returns></returns>
        private List<string> FormataDetalhesSemLinha(EtiquetaTO etiquetaTO, List<int> listaCodigoDetalhes)
        {
            EtiquetaNegocio etiquetaControlador = new EtiquetaNegocio(InformacoesMGV.LojaLogada.CodigoInt);
            etiquetaControlador.Dispose();
            List<string> listaDetalhes = new List<string>();
            string textoSim = FtextoTraduzidoSIM;
            string textoNao = FtextoTraduzidoNAO;
            // Each text starts as "no" and becomes "yes" once a matching code is seen. Duplicate
            // codes change nothing and unknown codes are ignored, so an empty list yields five
            // "no" entries.
            string detalhesTimestamp = textoNao;
            string detalhesDepartamento = textoNao;
            string detalhesEndereco = textoNao;
            string detalhesInformacaoNutricional = textoNao;
            string detalhesLote = textoNao;
            foreach (int detalheAtual in listaCodigoDetalhes)
            {
                if (detalheAtual == Convert.ToInt32(DetalhesEtiquetaEnum.IMPRIMIR_TIMESTAMP)) { detalhesTimestamp = textoSim; }
                if (detalheAtual == Convert.ToInt32(DetalhesEtiquetaEnum.IMPRIMIR_DEPARTAMENTO)) { detalhesDepartamento = textoSim; }
                if (detalheAtual == Convert.ToInt32(DetalhesEtiquetaEnum.IMPRIMIR_ENDERECAMENTO)) { detalhesEndereco = textoSim; }
                if (detalheAtual == Convert.ToInt32(DetalhesEtiquetaEnum.IMPRIMIR_INFO_NUTRICIONAL)) { detalhesInformacaoNutricional = textoSim; }
                if (detalheAtual == Convert.ToInt32(DetalhesEtiquetaEnum.IMPRIMIR_LOTE)) { detalhesLote = textoSim; }
            }
            // Positions in this list are fixed and PopulaCampos reads them by index, so changing
            // the Add order changes which label shows which value.
            listaDetalhes.Add(detalhesTimestamp);
            listaDetalhes.Add(detalhesDepartamento);
            listaDetalhes.Add(detalhesEndereco);
            listaDetalhes.Add(detalhesLote);
            listaDetalhes.Add(detalhesInformacaoNutricional);
            return listaDetalhes;
        }

        /// <summary>
        /// Verifica quantas vezes um detalhe de etiqueta se repete. TRATAR APENAS DETALHES DE COMPOSTO COM LINHA OU NÃO.
        /// </summary>
        /// <param name="etiquetaTO"></param>
        /// <param name="listaCodigoDetalhes">Lista com os códigos dos detalhes de etiqueta vinculado a etiqueta</param>
        /// <returns></returns>
        private List<int> ContaLinhasDetalhesEtiqueta(EtiquetaTO etiquetaTO, List<int> listaCodigoDetalhes)
        {
            EtiquetaNegocio etiquetaControlador = new EtiquetaNegocio(InformacoesMGV.LojaLogada.CodigoInt);
            etiquetaControlador.Dispose();
            // Counters start at zero, so a group with no matching codes comes out as unused in
            // FormataDetalhesComLinha.
            int contadorFornecedor = 0;
            int contadorCampoExtra1 = 0;
            int contadorCampoExtra2 = 0;
            int contadorFracionador = 0;
            int contadorConservacao = 0;
            List<int> contadorLinhasEtiqueta = new List<int>();
            // Every occurrence is counted, so a repeated code adds one per repetition. The five
            // if-blocks are independent, and a code that matches none of them is ignored.
            foreach (int detalheAtual in listaCodigoDetalhes)
            {
                // The five top-level line codes all count toward contadorFornecedor: a list
                // holding IMPRIMIR_LINHA1, IMPRIMIR_LINHA3 and IMPRIMIR_LINHA2_2 gives
                // contadorFornecedor 2 and contadorCampoExtra1 1.
                if (detalheAtual == Convert.ToInt32(DetalhesEtiquetaEnum.IMPRIMIR_LINHA1) ||
                    detalheAtual == Convert.ToInt32(DetalhesEtiquetaEnum.IMPRIMIR_LINHA2) ||
                    detalheAtual == Convert.ToInt32(DetalhesEtiquetaEnum.IMPRIMIR_LINHA3) ||
                    detalheAtual == Convert.ToInt32(DetalhesEtiquetaEnum.IMPRIMIR_LINHA4) ||
                    detalheAtual == Convert.ToInt32(DetalhesEtiquetaEnum.IMPRIMIR_LINHA5))
                {
                    contadorFornecedor += 1;
                }
                if (detalheAtual == Convert.ToInt32(DetalhesEtiquetaEnum.IMPRIMIR_LINHA2_1) ||
                    detalheAtual == Convert.ToInt32(DetalhesEtiquetaEnum.IMPRIMIR_LINHA2_2) ||
                    detalheAtual == Convert.ToInt32(DetalhesEtiquetaEnum.IMPRIMIR_LINHA2_3))
                {
                    contadorCampoExtra1 += 1;
                }
                if (detalheAtual == Convert.ToInt32(DetalhesEtiquetaEnum.IMPRIMIR_LINHA3_1) ||
                    detalheAtual == Convert.ToInt32(DetalhesEtiquetaEnum.IMPRIMIR_LINHA3_2) ||
                    detalheAtual == Convert.ToInt32(DetalhesEtiquetaEnum.IMPRIMIR_LINHA3_3))
                {
                    contadorCampoExtra2 += 1;
                }
                if (detalheAtual == Convert.ToInt32(DetalhesEtiquetaEnum.IMPRIMIR_LINHA4_1) ||
                    detalheAtual == Convert.ToInt32(DetalhesEtiquetaEnum.IMPRIMIR_LINHA4_2) ||
                    detalheAtual == Convert.ToInt32(DetalhesEtiquetaEnum.IMPRIMIR_LINHA4_3))
                {
                    contadorFracionador += 1;
                }
                if (detalheAtual == Convert.ToInt32(DetalhesEtiquetaEnum.IMPRIMIR_LINHA5_1) ||
                    detalheAtual == Convert.ToInt32(DetalhesEtiquetaEnum.IMPRIMIR_LINHA5_2) ||
                    detalheAtual == Convert.ToInt32(DetalhesEtiquetaEnum.IMPRIMIR_LINHA5_3))
                {
                    contadorConservacao += 1;
                }
            }
            // Exactly five counters are returned, which FormataDetalhesComLinha relies on when it
            // reads indexes 0 to 4; the Add order here fixes each counter's position.
            contadorLinhasEtiqueta.Add(contadorFornecedor);
            contadorLinhasEtiqueta.Add(contadorCampoExtra1);
            contadorLinhasEtiqueta.Add(contadorFracionador);
            contadorLinhasEtiqueta.Add(contadorConservacao);
            contadorLinhasEtiqueta.Add(contadorCampoExtra2);
            return contadorLinhasEtiqueta;
        }
        #endregion

        #region Métodos Públicos
        /// <summary>
        /// Inicializa os campos com os dados das etiquetas
        /// </summary>
        /// <param name="etiquetaTO"></param>
        public void Inicializa(EtiquetaTO etiquetaTO)
        {
            // A null argument resets the cache key and clears the display, so a following non-null
            // label is loaded even if it was the one shown before.
            if (etiquetaTO != null)
            {
                // The reload is skipped when the code matches the last one shown. Repeated calls
                // therefore make no business-layer query, but new data for the same code is not
                // read again until a null call or a different code comes first.
                if (ultimaEtqCarregada != etiquetaTO.Codigo)
                {
                    ultimaEtqCarregada = etiquetaTO.Codigo;
                    PopulaCampos(etiquetaTO);
                    // The header joins a translated caption and the label's DescricaoTO, and it is
                    // set only after the fields have been filled.
                    lblEtiqueta.Text = TraducaoAlnolor.TraduzTagCache(Convert.ToInt32("18106"), "") + " " + etiquetaTO.DescricaoTO;
                }
            }
            else
            {
                ultimaEtqCarregada = string.Empty;
                LimpaCampos();
            }
        }
        #endregion
    }
}
