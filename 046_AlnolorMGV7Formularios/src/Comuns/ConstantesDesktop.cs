/*
 * Holds the named constant values that the desktop forms use: special scale codes, numeric and
 * text defaults, file-dialog filters, report parameter names, a report rendering device-info
 * string and report names. Every member is a compile-time constant, so its value is copied into
 * each caller when that caller is built. A caller in another assembly keeps the old value until it
 * is rebuilt. The private constructor stops anyone creating an instance, so the values are reached
 * only through the class name.
 */
namespace Alnolor.MGV7.Formularios.Comuns
{
    /// <summary>
    /// Contem todas as constantes utilizadas no desktop
    /// </summary>
    public class ConstantesDesktop
    {
        #region CONSTANTES
        /// <summary>
        /// frConsultarDetalhesHistoricoBalancas.RecuperarCodigoBalancaMGVIII returns -1 or -2 when
        /// a scale code matches one of two translated labels. It returns 0 for any other code.
        /// </summary>
        public const int INT_UM_NEGATIVO = -1;
        public const int INT_DOIS_NEGATIVO = -2;
        public const int INT_TAG_MAIS_INFORMACOES = 86520;

        public const string STR_PADRAO_ZERO = "0";
        public const string STR_PADRAO_UM = "1";
        public const string STR_PADRAO_DECIMAL_DUAS_CASAS = "0,00";
        public const string STR_PADRAO_DECIMAL_TRES_CASAS = "0,000";
        public const string STR_GERAL = "GERAL";

        //filtros filedialog
        public const string STR_FILTRO_EXTENSOES_IMPORTACAO = "(*.txt ou *.cad)|*.txt;*.cad";
        /// <summary>
        /// Filters follow the OpenFileDialog/SaveFileDialog format: descriptions and patterns
        /// alternate, separated by '|', and several patterns in one entry are separated by ';'. The
        /// CRIPT variants use .mim where the others use .cad.
        /// </summary>
        public const string STR_FILTRO_EXTENSOES_IMPORTACAO_CRIPT = "(*.mim ou *.txt)|*.mim;*.txt";
        /// <summary>
        /// The export filters add a second "(*.*)|*.*" entry, so the dialog also offers all files.
        /// The number of '|'-separated parts must stay even, or the dialog rejects the filter.
        /// </summary>
        public const string STR_FILTRO_EXTENSOES_EXPORTACAO = "(*.txt ou *.cad)|*.txt;*.cad|(*.*)|*.*";
        public const string STR_FILTRO_EXTENSOES_EXPORTACAO_CRIPT = "(*.mim ou *.txt)|*.mim;*.txt|(*.*)|*.*";

        //CONSTANTES UTILIZADAS NO PARAMETRO DO RELATORIO
        public const string STR_DEPARTAMENTO_PARAMETRO_REL = "Departamento";
        public const string STR_BALANCA_PARAMETRO_REL = "Balanca";
        public const string STR_DATA_PARAMETRO_REL = "Data";
        public const string STR_TRANSACOES_PARAMETRO_REL = "Transacoes";
        public const string STR_HORA_PARAMETRO_REL = "Hora";
        /// <summary>
        /// Device-info XML that asks for TIFF output at 300 dpi in both directions. The value
        /// 0.393700787in equals 1 cm (0.393700787 × 2.54 ≈ 1.0) and is used for the top, left and
        /// bottom margins; the right margin is 0. The runs of spaces between elements are only
        /// whitespace inside the XML.
        /// </summary>
        public const string STR_DEVICE_INFO = "<DeviceInfo>     "+
                                                    "<OutputFormat>TIFF</OutputFormat>     "+
                                                    "<DpiX>300</DpiX><DpiY>300</DpiY>     "+
                                                    "<MarginTop>0.393700787in</MarginTop><MarginLeft>0.393700787in</MarginLeft>"+
                                                    "<MarginRight>0in</MarginRight><MarginBottom>0.393700787in</MarginBottom>"+
                                                    "</DeviceInfo>";

        public const string STR_VISUALIZACAO_PARAMETRO_REL = "Visualizacao";

        public const string STR_REL_DIARIO = "Diário";
        public const string STR_REL_MENSAL = "Mensal";  
        public const string STR_IMAGE = "Image";
        public const string STR_ITEM_PARAMETRO_REL = "Item";

        /// <summary>
        /// There is one name string per report. Each TRANSACOES name combines a period (Diario or
        /// Mensal), an optional Hora breakdown and a layout (Tabular or Grafico), which gives eight
        /// combinations.
        /// </summary>
        public const string STR_NOME_RELATORIO_FRACIONADORES = "RelatorioFracionadores";
        public const string STR_NOME_RELATORIO_CONSERVACOES = "RelatorioConservações";
        public const string STR_NOME_RELATORIO_TECLADOS = "RelatorioTeclados";
        public const string STR_NOME_RELATORIO_TRANSACOES_DIARIO_TABULAR = "RelatorioTransacoesDiarioTabular";
        public const string STR_NOME_RELATORIO_TRANSACOES_DIARIO_GRAFICO = "RelatorioTransacoesDiarioGrafico";
        public const string STR_NOME_RELATORIO_TRANSACOES_MENSAL_TABULAR = "RelatorioTransacoesMensalTabular";
        public const string STR_NOME_RELATORIO_TRANSACOES_MENSAL_GRAFICO = "RelatorioTransacoesMensalGrafico";
        public const string STR_NOME_RELATORIO_TRANSACOES_DIARIO_HORA_TABULAR = "RelatorioTransacoesDiarioHoraTabular";
        public const string STR_NOME_RELATORIO_TRANSACOES_DIARIO_HORA_GRAFICO = "RelatorioTransacoesDiarioHoraGrafico";
        public const string STR_NOME_RELATORIO_TRANSACOES_MENSAL_HORA_TABULAR = "RelatorioTransacoesMensalHoraTabular";
        public const string STR_NOME_RELATORIO_TRANSACOES_MENSAL_HORA_GRAFICO = "RelatorioTransacoesMensalHoraGrafico";  
        public const string STR_NOME_RELATORIO_ITEM = "RelatorioItens";

        public const string STR_NOME_RELATORIO_INFORMACAO_NUTRICIONAL = "RelatorioInformacoesNutricionais";     
        public const string STR_NOME_RELATORIO_FORNECEDOR = "RelatorioFornecedores";
        public const string STR_NOME_RELATORIO_TEXTO_GENERICO = "RelatorioTextosGenericos";
        public const string STR_NOME_RELATORIO_BALANCA = "RelatorioBalancas";
        public const string STR_NOME_RELATORIO_CAMPO_EXTRA1 = "RelatorioCamposExtras1";
        public const string STR_NOME_RELATORIO_INFORMACAO_EXTRA = "RelatorioInformacaoExtra";
        public const string STR_NOME_RELATORIO_INFORMACAO_EXTRA_ITEM = "RelatorioInformacaoExtraItens";
        public const string STR_NOME_RELATORIO_MENSAGEM = "RelatorioMensagens";
        public const string STR_NOME_RELATORIO_CAMPO_EXTRA2 = "RelatorioCamposExtras2";
        public const string STR_NOME_RELATORIO_CAMPO_EXTRA3 = "RelatorioCamposExtras3";
        public const string STR_NOME_RELATORIO_CAMPO_EXTRA4 = "RelatorioCamposExtras4";
        public const string STR_NOME_RELATORIO_TARA = "RelatorioTaras";        

        public const string STR_NOME_RELATORIO_OPERADORES_DETALHADO = "RelatorioOperadoresDetalhadoTabular";
        public const string STR_NOME_RELATORIO_OPERADORES_RESUMIDO = "RelatorioOperadoresResumidoTabular";
        #endregion

        private ConstantesDesktop()
        {
        }
    }
}
