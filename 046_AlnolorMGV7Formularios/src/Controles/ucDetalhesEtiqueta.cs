/*
 * Fills a designer-built two-column table of labels with a read-only summary of one EtiquetaTO:
 * text-field sizes, image dimensions, type, line counts and yes/no flags. Inicializa is the entry
 * point; it skips a repeated Codigo, clears everything on null, and otherwise calls PopulaCampos.
 * PopulaCampos fetches the etiqueta's detail codes through EtiquetaNegocio for the logged-in
 * store. It hands that list to ContaLinhasDetalhesEtiqueta, whose counts FormataDetalhesComLinha
 * turns into text, and to FormataDetalhesSemLinha for the yes/no rows. The formatters reuse texts
 * looked up once in the constructor, and results are read back by fixed list index, so the order
 * of the Add calls must match the indexes PopulaCampos reads.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

using Alnolor.MGV7.Comuns.Enums;
using Alnolor.MGV7.Comuns.TOs;
using Alnolor.MGV7.Comuns.Utils;
using Alnolor.MGV7.Negocio.Persistencia;

namespace Alnolor.MGV7.Formularios.Controles
{
    public partial class ucDetalhesEtiqueta : UserControl
    {
        #region Constants and Fields

        /// <summary>
        /// Returned by FormataStringDescritivo when both lines and characters are 0, and the
        /// default value of every row in FormataDetalhesComLinha.
        /// </summary>
        private string FTraducaoNaoUtiliza;

        /// <summary>
        /// Shown instead of any size or count when VerificaUsoDadoFlexivel reports the field as
        /// listed in the flexible-data configuration.
        /// </summary>
        private string FTraducaoUtilizaDadosFlexiveis;

        /// <summary>
        /// This and FTraducaoLinhaCom are the words placed after the character count and the line
        /// count in FormataStringDescritivo.
        /// </summary>
        private string FTraducaoCaractereCada;

        private string FTraducaoLinhaCom;

        /// <summary>
        /// This and FtextoTraduzidoSIM are the two values of the yes/no rows; NAO is also shown for
        /// images that are not printed.
        /// </summary>
        private string FtextoTraduzidoNAO;

        private string FtextoTraduzidoSIM;

        private string textoTraduzidoCaractereCada;

        private string textoTraduzidoLinhaCom;

        /// <summary>
        /// These three texts and textoTraduzidoNAO_UTILIZADO are picked in PopulaCampos from
        /// etiquetaTO.Tipo; NAO_UTILIZADO covers any Tipo outside the three compared values.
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
        /// Codigo of the EtiquetaTO currently shown; Inicializa compares against it to skip
        /// reloading, and resets it to empty when given null.
        /// </summary>
        private string ultimaEtqCarregada = string.Empty;

        #endregion

        #region Constructors and Destructors

        public ucDetalhesEtiqueta()
        {
            // Creates the controls and their placeholder texts; the value labels and lblEtiqueta
            // are overwritten once Inicializa loads an EtiquetaTO.
            InitializeComponent();

            // Lookups run once here, outside design mode, and are kept in fields so each later
            // load reuses them instead of calling TraducaoAlnolor again.
            if (!DesignMode)
            {
                FTraducaoNaoUtiliza = TraducaoAlnolor.TraduzTagCache("18077");
                FTraducaoUtilizaDadosFlexiveis = TraducaoAlnolor.TraduzTagCache("2002255");
                FTraducaoCaractereCada = TraducaoAlnolor.TraduzTagCache("18076");
                FTraducaoLinhaCom = TraducaoAlnolor.TraduzTagCache("18075");
                FtextoTraduzidoNAO = TraducaoAlnolor.TraduzTagCache("18071");
                FtextoTraduzidoSIM = TraducaoAlnolor.TraduzTagCache("18070");
                textoTraduzidoCaractereCada = TraducaoAlnolor.TraduzTagCache("18076");
                textoTraduzidoLinhaCom = TraducaoAlnolor.TraduzTagCache("18075");
                textoTraduzidoPRIMARIA = TraducaoAlnolor.TraduzTagCache("18078");
                textoTraduzidoPRIMARIA_DERIVACAO = TraducaoAlnolor.TraduzTagCache("18079");
                textoTraduzidoDERIVADO_ETIQUETA = TraducaoAlnolor.TraduzTagCache("18080");
                textoTraduzidoNAO_UTILIZADO = TraducaoAlnolor.TraduzTagCache("18077");
                textoTraduzidoLargura = TraducaoAlnolor.TraduzTagCache("18072");
                textoTraduzidoAltura = TraducaoAlnolor.TraduzTagCache("18073");
                textoTraduzidoLinhas = TraducaoAlnolor.TraduzTagCache("18075");
                textoTraduzidoCaracteres = TraducaoAlnolor.TraduzTagCache("18076");
            }
        }

        #endregion

        #region Methods

        /// <summary>
        /// Fills every value label for etiquetaTO; all steps run inside one EtiquetaNegocio scope
        /// opened for the logged-in store.
        /// </summary>
        private void PopulaCampos(EtiquetaTO etiquetaTO)
        {
            using (var etiquetaNegocio = new EtiquetaNegocio(InformacoesMGV.LojaLogada.CodigoInt))
            {
                // Codigo is a string, so a value that does not parse as an integer throws
                // FormatException here, before any label has changed.
                List<int> listaCodigosEtiquetas = etiquetaNegocio.SelecionaDetalhesEtiquetaPorEtiqueta(Convert.ToInt32(etiquetaTO.Codigo));

                //busca a configuração do campo
                var campoExtra1 = etiquetaTO?.CamposEtiqueta?.Cast<ConfCampoEtiquetaTO>()
                    .FirstOrDefault(c => c.TcpCodigo == 121);

                List<int> listaContadoresExistentes;
                List<string> listaFormatadaComLinha;
                List<string> listaFormatadaSemLinha;
                

                // Descritivo always passes false, so it never shows the flexible-data text;
                // Informação Extra and Texto Genérico check campoExtra1, which is the first
                // ConfCampoEtiquetaTO with TcpCodigo 121, or null when there is none or
                // CamposEtiqueta is null.
                lbDescritivoValor.Text = FormataStringDescritivo(etiquetaTO.LinhasDescritivo, etiquetaTO.TamDescritivo, false);
                lbInformacaoExtraValor.Text = FormataStringDescritivo(etiquetaTO.LinhasIe, etiquetaTO.TamIe, VerificaUsoDadoFlexivel(campoExtra1, TipoDadoEnum.Iextra));
                lbTextoGenericoValor.Text = FormataStringDescritivo(etiquetaTO.LinhasTextoGenerico, etiquetaTO.TamTextoGenerico, VerificaUsoDadoFlexivel(campoExtra1, TipoDadoEnum.TextoGenerico));

                // Each image row shows its dimensions only when VerificaSeImagemEUtilizada accepts
                // its print option and sizes; otherwise it shows the NAO text.
                if (VerificaSeImagemEUtilizada(etiquetaTO.OpcImpImgItem, etiquetaTO.AlturaImgItem, etiquetaTO.LarguraImgItem))
                {
                    lbImagemItemValor.Text = FormataStringDimensoesImagemEtiqueta(etiquetaTO.AlturaImgItem, etiquetaTO.LarguraImgItem);
                }
                else
                {
                    lbImagemItemValor.Text = FtextoTraduzidoNAO;
                }

                if (VerificaSeImagemEUtilizada(etiquetaTO.OpcImpImgRodape, etiquetaTO.AlturaImgRodape, etiquetaTO.LarguraImgRodape))
                {
                    lbImagemRodapeValor.Text = FormataStringDimensoesImagemEtiqueta(etiquetaTO.AlturaImgRodape, etiquetaTO.LarguraImgRodape);
                }
                else
                {
                    lbImagemRodapeValor.Text = FtextoTraduzidoNAO;
                }

                if (VerificaSeImagemEUtilizada(etiquetaTO.OpcImpImgCabecalho, etiquetaTO.AlturaImgCabecalho, etiquetaTO.LarguraImgCabecalho))
                {
                    lbImagemCabecalhoValor.Text = FormataStringDimensoesImagemEtiqueta(etiquetaTO.AlturaImgCabecalho, etiquetaTO.LarguraImgCabecalho);
                }
                else
                {
                    lbImagemCabecalhoValor.Text = FtextoTraduzidoNAO;
                }

                // Tipo is an int, so each enum value is converted before comparing; a Tipo of,
                // say, an unknown code falls through to the not-used text.
                if (etiquetaTO.Tipo == Convert.ToInt32(Alnolor.MGV7.Comuns.Enums.DetalhesEtiquetaEnum.Primaria))
                {
                    lbTipoEtiquetaValor.Text = textoTraduzidoPRIMARIA;
                }
                else if (etiquetaTO.Tipo == Convert.ToInt32(Alnolor.MGV7.Comuns.Enums.DetalhesEtiquetaEnum.PrimariaDerivacao))
                {
                    lbTipoEtiquetaValor.Text = textoTraduzidoPRIMARIA_DERIVACAO;
                }
                else if (etiquetaTO.Tipo == Convert.ToInt32(Alnolor.MGV7.Comuns.Enums.DetalhesEtiquetaEnum.Derivacao))
                {
                    lbTipoEtiquetaValor.Text = textoTraduzidoDERIVADO_ETIQUETA;
                }
                else
                {
                    lbTipoEtiquetaValor.Text = textoTraduzidoNAO_UTILIZADO;
                }

                // The counts must be built before FormataDetalhesComLinha, which reads exactly
                // five entries by index and throws ArgumentOutOfRangeException if fewer exist.
                listaContadoresExistentes = ContaLinhasDetalhesEtiqueta(etiquetaTO, listaCodigosEtiquetas);

                listaFormatadaComLinha = FormataDetalhesComLinha(listaContadoresExistentes, campoExtra1);

                listaFormatadaSemLinha = FormataDetalhesSemLinha(etiquetaTO, listaCodigosEtiquetas);                

                // Indexes 0 to 4 follow the Add order in FormataDetalhesComLinha: fornecedor,
                // fracionador, campo extra 1, campo extra 2, conservação.
                lbFornecedorValor.Text = listaFormatadaComLinha[0].ToString();
                lbFracionadorValor.Text = listaFormatadaComLinha[1].ToString();
                lbCampoExtra1Valor.Text = listaFormatadaComLinha[2].ToString();
                lbCampoExtra2Valor.Text = listaFormatadaComLinha[3].ToString();
                lbConservacaoValor.Text = listaFormatadaComLinha[4].ToString();
                
                // Indexes follow the Add order in FormataDetalhesSemLinha, which differs from its
                // declaration order: hora, departamento, endereço, informação nutricional, lote.
                lbImprimeHoraValor.Text = listaFormatadaSemLinha[0].ToString();
                lbImprimeDepartamentoValor.Text = listaFormatadaSemLinha[1].ToString();
                lbImprimeEnderecoValor.Text = listaFormatadaSemLinha[2].ToString();
                lbInformacaoNutricionalValor.Text = listaFormatadaSemLinha[3].ToString();
                lbImprimeLoteValor.Text = listaFormatadaSemLinha[4].ToString();                
            }
        }


        /// <summary>
        /// True only when at least one dimension is non-zero and the option is one of the three
        /// listed values; for example altura 0 and largura 96 with Sempre gives true, while 0 and 0
        /// gives false whatever the option.
        /// </summary>
        private bool VerificaSeImagemEUtilizada(OpcaoImpressaoImagemEnum opcaoImpressao, int altura, int largura)
        {
            return ((altura != 0 || largura != 0) 
                && (opcaoImpressao == OpcaoImpressaoImagemEnum.ApenasSeUsadaNaPLU || opcaoImpressao == OpcaoImpressaoImagemEnum.Sempre || opcaoImpressao == OpcaoImpressaoImagemEnum.SomenteNoPrimeiro));
        }

        private bool VerificaUsoDadoFlexivel(ConfCampoEtiquetaTO campoDadosFlexiveis, TipoDadoEnum tipoDado)
        {
            // A missing configuration or an empty Info means no field uses flexible data.
            if (campoDadosFlexiveis == null || string.IsNullOrEmpty(campoDadosFlexiveis.Info))
            {                
                return false;
            }

            // Info is read as integers separated by ';'; Any stops at the first match, so "3;7"
            // with tipoDado 3 returns true. A piece that is not an integer, including an empty one
            // from a trailing ';', makes Convert.ToInt32 throw FormatException once Any reaches
            // it.
            return campoDadosFlexiveis.Info.Split(';').Any(c => Convert.ToInt32(c) == (int)tipoDado);
        }


        /// <summary>
        /// Blanks all value labels and the header; Inicializa calls this when it receives null.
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
        /// Formata string dos campos relacionados a dimensões da imagem da etiqueta.
        /// </summary>
        /// <param name="altura">Valor inteiro da altura da imagem.</param>
        /// <param name="largura">Valor inteiro da largura da imagem.</param>
        /// <returns>String formatada segundo o padrão da label.</returns>
        private string FormataStringDimensoesImagemEtiqueta(int altura, int largura)
        {
            // Any exception from the lookups or the formatting yields an empty string, so the
            // image row is left blank instead of failing the whole load.
            try
            {

                // Looks the texts up on every call rather than using the cached
                // textoTraduzidoLargura and textoTraduzidoAltura fields.
                string labelLargura = TraducaoAlnolor.TraduzTagCache(Convert.ToInt32("18072"), "");
                string labelAltura = TraducaoAlnolor.TraduzTagCache(Convert.ToInt32("18073"), "");

                // Both values are divided by 8 with integer division and width comes first, with
                // no space before each unit text: largura 320 and altura 100 give "40" + width
                // text + " 12" + height text.
                return (largura / 8).ToString() + labelLargura + " " + (altura / 8).ToString() + labelAltura;
            }
            catch
            {
                return string.Empty;
            }
        }

        /// <summary>
        /// Formata as strings relacionados aos campos do tipo memo: Descritivo, Informação Extra e Texto Genérico.
        /// </summary>
        /// <param name="linhasInt">Número de linhas configuradas.</param>
        /// <param name="caracteresInt">Número de caracteres por linha configurados.</param>
        /// <param name="utilizaEmDadosFlexiveis">Booleano indicando se campo é utilizado em dado flexível.</param>
        /// <returns>String formatada de acordo com o padrão.</returns>
        private string FormataStringDescritivo(int linhasInt, int caracteresInt, bool utilizaEmDadosFlexiveis)
        {
            // Flexible-data use takes precedence over the configured lines and characters.
            if (utilizaEmDadosFlexiveis)
            {
                return FTraducaoUtilizaDadosFlexiveis;
            }

            // Only 0 and 0 counts as not used; if just one is zero the sizes are still formatted,
            // such as "0 ... 25 ...".
            if (linhasInt == 0 && caracteresInt == 0)
            {                
                return FTraducaoNaoUtiliza;                
            }
            else
            {
                // For 7 lines of 56 characters this yields "7", the line-count text, "56" and the
                // per-line text, separated by single spaces.
                string mascara = "{0} {1} {2} {3}";
                string linhas, caracteres, linhaCom, caracteresCada;

                caracteresCada = FTraducaoCaractereCada;
                linhaCom = FTraducaoLinhaCom;
                caracteres = caracteresInt.ToString();
                linhas = linhasInt.ToString();

                return string.Format(mascara, linhas, linhaCom, caracteres, caracteresCada);
            }
        }


        /// <summary>
        /// Formata strings dos campos que sejam linha de texto com 56 caracteres
        /// </summary>
        /// <param name="listaContadoresExistentes">Lista de contagem de ocorrencia do código de detalhe relacionado a campo linha de 56 caracteres.</param>
        /// <param name="configuracaoDadoFlexivel">Objeto de configuração dos dados flexíveis.</param>
        /// <returns>Lista formatada das configurações de campos que são linhas de 56 caracteres.</returns>
        private List<string> FormataDetalhesComLinha(List<int> listaContadoresExistentes, ConfCampoEtiquetaTO configuracaoDadoFlexivel)
        {
            // Builds one text per line field from the counts, always five entries in the order
            // PopulaCampos expects.
            List<string> listaRetorno = new List<string>();

            string labelNaoUtiliza = FTraducaoNaoUtiliza;
            string traducaoLinhaCom = TraducaoAlnolor.TraduzTagCache(Convert.ToInt32("18075"), "");
            string traducaoNumCaracteres = TraducaoAlnolor.TraduzTagCache(Convert.ToInt32("18076"), "");
            string textoFornecedor = labelNaoUtiliza;
            string textoFracionador = labelNaoUtiliza;
            string textoCampoExtra1 = labelNaoUtiliza;
            string textoCampoExtra2 = labelNaoUtiliza;
            string textoConservacao = labelNaoUtiliza;

            //fornecedor
            if (listaContadoresExistentes[0] != 0)
            {
                // A non-zero count wins over flexible data; a count of 2 gives "2" + the line text
                // + " 56" + the character text, with no space after the count, unlike
                // FormataStringDescritivo.
                textoFornecedor = listaContadoresExistentes[0].ToString() + traducaoLinhaCom + " " + 56.ToString() + traducaoNumCaracteres;
            }
            else if (VerificaUsoDadoFlexivel(configuracaoDadoFlexivel, TipoDadoEnum.FornecedorPv))
            {
                textoFornecedor = FTraducaoUtilizaDadosFlexiveis;
            }

            //fracionador
            if (listaContadoresExistentes[1] != 0)
            {
                textoFracionador = listaContadoresExistentes[1].ToString() + traducaoLinhaCom + " " + 56.ToString() + traducaoNumCaracteres;
            }
            else if (VerificaUsoDadoFlexivel(configuracaoDadoFlexivel, TipoDadoEnum.FracionadorPv))
            {
                textoFracionador = FTraducaoUtilizaDadosFlexiveis;
            }

            //Campo Extra 1 (linha de 56 caracteres)
            if (listaContadoresExistentes[2] != 0)
            {
                textoCampoExtra1 = listaContadoresExistentes[2].ToString() + traducaoLinhaCom + " " + 56.ToString() + traducaoNumCaracteres;
            }
            else if (VerificaUsoDadoFlexivel(configuracaoDadoFlexivel, TipoDadoEnum.CampoExtra1))
            {
                textoCampoExtra1 = FTraducaoUtilizaDadosFlexiveis;
            }

            //Campo Extra 2 (linha de 56 caracteres)
            if (listaContadoresExistentes[3] != 0)
            {
                textoCampoExtra2 = listaContadoresExistentes[3].ToString() + traducaoLinhaCom + " " + 56.ToString() + traducaoNumCaracteres;
            }
            else if (VerificaUsoDadoFlexivel(configuracaoDadoFlexivel, TipoDadoEnum.CampoExtra2))
            {
                textoCampoExtra2 = FTraducaoUtilizaDadosFlexiveis;
            }

            //Conservação (linha de 56 caracteres)
            if (listaContadoresExistentes[4] != 0)
            {
                textoConservacao = listaContadoresExistentes[4].ToString() + traducaoLinhaCom + " " + 56.ToString() + traducaoNumCaracteres;
            }
            else if (VerificaUsoDadoFlexivel(configuracaoDadoFlexivel, TipoDadoEnum.Conservacao))
            {
                textoConservacao = FTraducaoUtilizaDadosFlexiveis;
            }

            listaRetorno.Add(textoFornecedor);
            listaRetorno.Add(textoFracionador);
            listaRetorno.Add(textoCampoExtra1);
            listaRetorno.Add(textoCampoExtra2);
            listaRetorno.Add(textoConservacao);

            return listaRetorno;
        }

        /// <summary>
        /// Formata string do campos que não são linhas de 56 caracteres.
        /// </summary>
        /// <param name="listaCodigoDetalhes">Lista de códigos de detalhe respectivos a etiqueta.</param>
        /// <returns>Lista formatada dos campos que não são linhas de 56 caracteres.</returns>
        private List<string> FormataDetalhesSemLinha(EtiquetaTO etiquetaTO, List<int> listaCodigoDetalhes)
        {
            EtiquetaNegocio etiquetaNegocio = new EtiquetaNegocio(InformacoesMGV.LojaLogada.CodigoInt);
            etiquetaNegocio.Dispose();

            List<string> listaRetorno = new List<string>();

            string labelSIM = FtextoTraduzidoSIM;
            string labelNAO = FtextoTraduzidoNAO;

            // Every flag starts as NAO and only flips to SIM when its code appears in the list.
            string textoImprimeLote = labelNAO;
            string textoImprimeEndereco = labelNAO;
            string textoImprimeDepartamento = labelNAO;
            string textoImprimeHora = labelNAO;
            string textoPossuiInfoNutricional = labelNAO;         

            //-- Se o código do detalhe for referente aos campos abaixo, settar a variável da label correspondente de acordo com a string SIM/NÃO
            foreach (int itemDetalhe in listaCodigoDetalhes)
            {
                // Codes other than these five are ignored, and a code appearing twice just sets
                // SIM again.
                if (itemDetalhe == Convert.ToInt32(DetalhesEtiquetaEnum.ImprimeHora))
                {
                    textoImprimeHora = labelSIM;
                }

                if (itemDetalhe == Convert.ToInt32(DetalhesEtiquetaEnum.ImprimeDepartamento))
                {
                    textoImprimeDepartamento = labelSIM;
                }

                if (itemDetalhe == Convert.ToInt32(DetalhesEtiquetaEnum.ImprimeEndereco))
                {
                    textoImprimeEndereco = labelSIM;
                }

                if (itemDetalhe == Convert.ToInt32(DetalhesEtiquetaEnum.ImprimeLote))
                {
                    textoImprimeLote = labelSIM;
                }

                if (itemDetalhe == Convert.ToInt32(DetalhesEtiquetaEnum.PossuiInfoNutricional))
                {
                    textoPossuiInfoNutricional = labelSIM;
                }
            }


            // PopulaCampos reads these by index, so this Add order must stay in step with it.
            listaRetorno.Add(textoImprimeHora);
            listaRetorno.Add(textoImprimeDepartamento);
            listaRetorno.Add(textoImprimeEndereco);
            listaRetorno.Add(textoPossuiInfoNutricional);
            listaRetorno.Add(textoImprimeLote);

            return listaRetorno;
        }

        /// <summary>
        /// Conta número de ocorrências dos códigos de detalhe de cada campo linha da etiqueta.
        /// </summary>
        private List<int> ContaLinhasDetalhesEtiqueta(EtiquetaTO etiquetaTO, List<int> listaCodigoDetalhes)
        {
            EtiquetaNegocio etiquetaNegocio = new EtiquetaNegocio(InformacoesMGV.LojaLogada.CodigoInt);
            etiquetaNegocio.Dispose();

            // One counter per line field; each counts how many of that field's detail codes appear
            // in the list.
            int contadorIdFornecedor = 0;
            int contadorRtFracionador = 0;
            int contadorRtCampoExtra1 = 0;
            int contadorRtCampoExtra2 = 0;
            int contadorRtConservacao = 0;

            List<int> listaRetorno = new List<int>();

            //-- Itera por todos os códigos instanciados no campo Detalhe da entidade etiqueta.
            //-- Toda detectada aumenta variável de busca para saber posteriormente a quantidade de linhas por cada campo.
            foreach (int itemDetalhe in listaCodigoDetalhes)
            {
                // Each occurrence adds one, so a list holding Fornecedor and Fornecedor3 yields 2,
                // and a repeated code is counted twice.
                if (itemDetalhe == Convert.ToInt32(DetalhesEtiquetaEnum.Fornecedor) || itemDetalhe == Convert.ToInt32(DetalhesEtiquetaEnum.Fornecedor2) || itemDetalhe == Convert.ToInt32(DetalhesEtiquetaEnum.Fornecedor3) || itemDetalhe == Convert.ToInt32(DetalhesEtiquetaEnum.Fornecedor4) || itemDetalhe == Convert.ToInt32(DetalhesEtiquetaEnum.Fornecedor5))
                {
                    contadorIdFornecedor++;
                }

                if (itemDetalhe == Convert.ToInt32(DetalhesEtiquetaEnum.Fracionador) || itemDetalhe == Convert.ToInt32(DetalhesEtiquetaEnum.Fracionador2) || itemDetalhe == Convert.ToInt32(DetalhesEtiquetaEnum.Fracionador3))
                {
                    contadorRtFracionador++;
                }

                if (itemDetalhe == Convert.ToInt32(DetalhesEtiquetaEnum.CampoExtra1) || itemDetalhe == Convert.ToInt32(DetalhesEtiquetaEnum.CampoExtra12) || itemDetalhe == Convert.ToInt32(DetalhesEtiquetaEnum.CampoExtra13))
                {
                    contadorRtCampoExtra1++;
                }

                if (itemDetalhe == Convert.ToInt32(DetalhesEtiquetaEnum.CampoExtra2) || itemDetalhe == Convert.ToInt32(DetalhesEtiquetaEnum.CampoExtra22) || itemDetalhe == Convert.ToInt32(DetalhesEtiquetaEnum.CampoExtra23))
                {
                    contadorRtCampoExtra2++;
                }

                if (itemDetalhe == Convert.ToInt32(DetalhesEtiquetaEnum.Conservacao) || itemDetalhe == Convert.ToInt32(DetalhesEtiquetaEnum.Conservacao2) || itemDetalhe == Convert.ToInt32(DetalhesEtiquetaEnum.Conservacao3))
                {
                    contadorRtConservacao++;
                }
            }

            // Same five-entry order that FormataDetalhesComLinha reads by index: fornecedor,
            // fracionador, campo extra 1, campo extra 2, conservação.
            listaRetorno.Add(contadorIdFornecedor);
            listaRetorno.Add(contadorRtFracionador);
            listaRetorno.Add(contadorRtCampoExtra1);
            listaRetorno.Add(contadorRtCampoExtra2);
            listaRetorno.Add(contadorRtConservacao);

            return listaRetorno;
        }

        /// <summary>
        /// Loads etiquetaTO into the control, or clears the control when it is null; calling it
        /// again with the same Codigo changes nothing.
        /// </summary>
        public void Inicializa(EtiquetaTO etiquetaTO)
        {
            if (etiquetaTO != null)
            {
                // Skipping an unchanged Codigo avoids a new EtiquetaNegocio query and relabelling
                // on repeated selection.
                if (ultimaEtqCarregada != etiquetaTO.Codigo)
                {
                    // The Codigo is recorded before populating, so if PopulaCampos throws, a later
                    // call with the same Codigo returns without trying again.
                    ultimaEtqCarregada = etiquetaTO.Codigo;
                    PopulaCampos(etiquetaTO);
                    // The header is set after the fields, as a looked-up prefix, a space and
                    // DescricaoTO.
                    lblEtiqueta.Text = TraducaoAlnolor.TraduzTagCache(Convert.ToInt32("18106"), "") + " " + etiquetaTO.DescricaoTO;

                    return;
                }
            }
            else
            {
                // Resetting to empty makes the next non-null EtiquetaTO load even if its Codigo
                // matches the one shown before clearing.
                ultimaEtqCarregada = string.Empty;
                LimpaCampos();
            }
        }

        #endregion        
    }
}
