/*
 * Builds the command text a label printer stores and runs: per-item value and text files,
 * nutrition data files, normal and reverse label layouts with a nutrition table, and a buffet
 * order slip with its barcode setup. Each builder either wraps its payload in delete, download and
 * finalizer commands for sending over USB through EnvioComandosTSPL, or writes the bare payload to
 * a file under pathSDCard. FormatarEtiquetaParaEnvio and EnviaEtiquetaComandaImpressor chain the
 * private builders in output order. Static fields are shared by all callers: two codes that
 * alternate successive fixed text blocks, and a cancel flag set from the progress display.
 */
#region usings

using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Text;
using System.Threading.Tasks;
using System.Windows.Forms;
using Alnolor.Componentes;
using Alnolor.Componentes.Atributos;
using Alnolor.MGV7.Comuns;
using Alnolor.MGV7.Comuns.Enums;
using Alnolor.MGV7.Comuns.TOs;
using Alnolor.MGV7.Comuns.Utils;
using Alnolor.MGV7.Comunicacao.RedeFast;
using cloud.zalvivik.MGV.Shared.Attributes;
using cloud.zalvivik.MGV.Shared.Enum;
using InformacaoNutricionalRDC429TO = cloud.zalvivik.MGV.Shared.TO.InformacaoNutricionalRDC429TO;

#endregion usings

namespace Alnolor.MGV7.Comunicacao.Impressor
{
    public partial class GeracaoCodigosTSPL
    {
        #region Constantes

        /// <summary>
        /// Struct contendo algumas constantes utilizadas pela classe de geração do código
        /// </summary>
        public partial struct CONSTANTES
        {
            /// <summary>
            /// Divisor used only by CalculaPosicaoX. A difference in label width therefore shifts X
            /// by half as many dots as the same difference in height shifts Y. With the converter
            /// of 8, each width unit moves X by 4 dots.
            /// </summary>
            public const int EQUIVALENCIA_CALCULO_SIZE = 2;
            /// <summary>
            /// Altura do rodapé da tabela nutricional
            /// </summary>
            public const int HEIGHT_RODAPE_TAB_NUTRICIONAL = 80;

            /// <summary>
            /// Altura do componente de código para redução e sua largura correspondente
            /// </summary>
            public const int TAMANHO_REFERENCIA_CABECOTE_VERTICAL = 60;

            /// <summary>
            /// Altura do componente de código para redução e sua largura correspondente
            /// </summary>
            public const int TAMANHO_REFERENCIA_CABECOTE_HORIZONTAL = 145;

            /// <summary>
            /// Valor de conversão de pixels para o padrão de tamanho por ponto da impressora
            /// </summary>
            public const int CONVERSOR_203DPI_IMPRESSOR = 8;

            /// <summary>
            /// Width da tabela nutricional
            /// </summary>
            public const int WIDTH_TABELA_NUTRICIONAL = 464;

            /// <summary>
            /// Height da linha de cabeçalho da tabela nutricional
            /// </summary>
            public const int HEIGHT_CABECALHO_TABELA_NUTRICIONAL = 134;

            /// <summary>
            /// Height de cada linha nas tabelas nutricionais
            /// </summary>
            public const int HEIGHT_LINHA_TAB_NUTRICIONAL = 30;

            /// <summary>
            /// Quantidade máxima de campos adicionais que a tabela nutricional RDC429 suporta
            /// </summary>
            public const int QTDE_MAX_CAMPO_ADICIONAL = 8;

            /// <summary>
            /// Tempo de espera para alguns cálculos.
            /// </summary>
            public const int DELAY_ITEM_CALCULO = 30;

            /// <summary>
            /// Parâmetros de posição referente ao reverso
            /// </summary>
            public const Double MARGEM_PARA_REVERSO = 4;

            /// <summary>
            /// Parâmetros de posição referente ao reverso
            /// </summary>
            public const Double ALTURA_PARA_REVERSO = 26;

            /// <summary>
            /// Tag do TAG_STATUS_COMPLETO para tradução na Memória.
            /// </summary>
            public const int TAG_STATUS_COMPLETO = 28058;

            /// <summary>
            /// Tag do TAG_STATUS_INCOMPLETO para tradução na Memória.
            /// </summary>
            public const int TAG_STATUS_INCOMPLETO = 28057;

            /// <summary>
            /// Tag do TAG_ERRO_ITENS_SELECIONADOS para tradução na Memória.
            /// </summary>
            public const int TAG_ERRO_ITENS_SELECIONADOS = 28099;

            /// <summary>
            /// Espessura das linhas da tabela nutricional
            /// </summary>
            public const int ESPESSURA_LINHA_INFORMACAO_NUTRICIONAL = 2;

            /// <summary>
            /// Altura do rodapé da tabela nutricional
            /// </summary>
            public const int ALTURA_RODAPE_INFORMACAO_NUTRICIONAL = 50;

            /// <summary>
            /// Height das linhas da comanda
            /// </summary>
            public const int HEIGHT_LINHA_TAB = 40;

            /// <summary>
            /// Height do cabecalho da comanda
            /// </summary>
            public const int HEIGHT_CABECALHO = 184;

            /// <summary>
            /// Height das informações da comanda
            /// </summary>
            public const int HEIGHT_INFORMACOES = 232;

            /// <summary>
            /// Height do rodape da comanda
            /// </summary>
            public const int HEIGHT_RODAPE = 184;

            /// <summary>
            /// Tag do TAG_FALHA_USB para tradução na Memória.
            /// </summary>
            public const int TAG_FALHA_USB = 28062;

            /// <summary>
            /// Tag do TAG_DADOS_ENVIADOS para tradução na Memória.
            /// </summary>
            public const int TAG_DADOS_ENVIADOS = 28039;

            /// <summary>
            /// Tag do TAG_SEM_IMPRESSOR para tradução na Memória.
            /// </summary>
            public const int TAG_SEM_IMPRESSOR = 28059;
            public const int TAG_EXCESSO_IMPRESSOR = 28061;
            public const int TAG_PREFIXO = 28086;
            public const int TAG_PRODUTO_COMANDA = 28087;
            public const int TAG_CABECALHO = 28088;
            public const int TAG_RODAPE = 28089;
            public const int TAG_CODIGO_BARRAS = 28090;
            public const int TAG_CENTAVOS = 28091;
            public const int TAG_SEQUENCIAL = 28092;
            public const int TAG_ADC_PRODUTO = 28093;
        }

        #endregion Constantes

        /// <summary>
        /// TcpCodigo of the last upper fixed text written: 51, 50, or 0 before any.
        /// MontaCamposTextoFixos reads it to pick which text of the pair to emit, and
        /// FormatarEtiquetaParaEnvio flips it between blocks. Being static, it carries over between
        /// labels and between instances until the USB branch of FormatarEtiquetaParaEnvio sets it
        /// back to 0.
        /// </summary>
        private static int _codigoTextoFixoSuperior;
        /// <summary>
        /// Lower counterpart of the field above, holding 49, 48 or 0. FormatarEtiquetaParaEnvio
        /// sets the two as pairs, 51 with 49 and 50 with 48, while MontaCamposTextoFixos sets each
        /// one on its own as it emits a text.
        /// </summary>
        private static int _codigoTextoFixoInferior;
        /// <summary>
        /// Cancel flag raised by BarraProgresso_OnCancelBarraProgresso and read through
        /// VerificaStatusCarga. It is static, so a cancel from any instance's progress display is
        /// seen by every load. FormatarItensParaEnvio clears it when its load ends, so the next
        /// load starts uncancelled.
        /// </summary>
        private static bool _cancelar;

        /// <summary>
        /// Holds no state of its own. All shared state lives in the static fields, so separate
        /// instances still see the same alternation codes and cancel flag.
        /// </summary>
        public GeracaoCodigosTSPL()
        {
        }

        /// <summary>
        /// Verifica se está é a carga atual e retorna false caso seja outra Thread de carga que esteja em execução neste momento.
        /// </summary>
        public static bool VerificaStatusCarga()
        {
            // Gives false from the moment the progress display is cancelled until a load clears
            // the flag again, and true otherwise.
            return !_cancelar;
        }

        /// <summary>
        /// Builds, on a background task, the lines that remove the stored files of the given items.
        /// For each name it adds the .OUT, .IN and .TXT files, the two bitmap variants, the
        /// nutrition bitmap and one ingredients delete line; when infoNutri is set, it adds the
        /// three nutrition configuration files once after the loop. The result is true only when
        /// the task body reaches its last statement.
        /// </summary>
        public Boolean FormatarItensParaRemocao(List<String> itensParaRemover, Boolean infoNutri = false)
        {
            Boolean status = false;
            try
            {
                var strinBuilder = new StringBuilder();
                status = false;
                var tarefaCarga = new Task(() =>
                {
                    // An empty list adds no per-item lines, but the nutrition lines below are
                    // still added when infoNutri is set.
                    foreach (string s in itensParaRemover)
                    {
                        strinBuilder.AppendLine(CONSTANTES.DELETAR_ARQUIVO_OUT + ProdutosDentroImpressor.DESTINO_CARGA_IMPRESSOR + "/" + s + CONSTANTES.ASPAS_FECHADA);
                        // Sibling names come from swapping the extension: "000123.OUT" gives
                        // "000123.IN" and "000123.TXT". A name without ".OUT" is left unchanged by
                        // Replace, so the same name repeats in all three lines.
                        strinBuilder.AppendLine(CONSTANTES.DELETAR_ARQUIVO_OUT + ProdutosDentroImpressor.DESTINO_CARGA_IMPRESSOR + "/" + s.Replace(".OUT", ".IN") + CONSTANTES.ASPAS_FECHADA);
                        strinBuilder.AppendLine(CONSTANTES.DELETAR_ARQUIVO_OUT + ProdutosDentroImpressor.DESTINO_CARGA_IMPRESSOR + "/" + s.Replace(".OUT", ".TXT") + CONSTANTES.ASPAS_FECHADA);

                        // The command constant plus the path forms the format string, and the base
                        // name without extension is the format argument. For "000123.OUT" the path
                        // ends in "000123.B.BMP" and the argument is "000123".
                        strinBuilder.AppendLine(String.Format(CONSTANTES.COMANDO_RM + ProdutosDentroImpressor.DESTINO_CARGA_IMPRESSOR + "/" + s.Replace(".OUT", ".B.BMP"), s.Replace(".OUT", string.Empty)));
                        strinBuilder.AppendLine(String.Format(CONSTANTES.COMANDO_RM + ProdutosDentroImpressor.DESTINO_CARGA_IMPRESSOR + "/" + s.Replace(".OUT", ".BMP"), s.Replace(".OUT", string.Empty)));
                        strinBuilder.AppendLine(String.Format(CONSTANTES.COMANDO_RM + ProdutosDentroImpressor.DESTINO_CARGA_IMPRESSOR + "/" + CONFIG_INFO_N + s.Replace(".OUT", ".B.BMP"), s.Replace(".OUT", string.Empty)));
                        // Added once per item with the same text each time, so n items give n
                        // copies of this line.
                        strinBuilder.AppendLine(CONSTANTES.COMANDO_DELETE_INGREDIENTES);
                    }
                    if (infoNutri)
                    {
                        strinBuilder.AppendLine(String.Format(CONSTANTES.COMANDO_RM + ProdutosDentroImpressor.DESTINO_CARGA_IMPRESSOR + "/" + CONFIG_INFO_N + RECUPERA_CONFIGURACOES_INFO_N_PATH, RECUPERA_CONFIGURACOES_INFO_N));
                        strinBuilder.AppendLine(String.Format(CONSTANTES.COMANDO_RM + ProdutosDentroImpressor.DESTINO_CARGA_IMPRESSOR + "/" + CONFIG_INFO_N + CONFIG_RO_N_RDC429, CONFIG_RO_N_RDC429));
                        strinBuilder.AppendLine(String.Format(CONSTANTES.COMANDO_RM + ProdutosDentroImpressor.DESTINO_CARGA_IMPRESSOR + "/" + CONFIG_INFO_N + CONFIG_RO_N_RDC429_FND, CONFIG_RO_N_RDC429_FND));
                    }

                    // Set as the task's last step, so it stays false if any earlier append throws.
                    // An exception inside the task does not reach the catch below; it only leaves
                    // the task completed with status still false.
                    status = true;
                });

                tarefaCarga.Start();

                // Polls the task and processes pending window messages between checks. The caller
                // blocks until the lines are built, while the form keeps repainting and handling
                // input.
                while (!tarefaCarga.IsCompleted)
                {
                    Application.DoEvents();
                }
                return status;
            }
            catch (Exception e)
            {
                LoggerApp.GeraLog(e.ToString(), Componentes.Logger.CategoriaLogAplicacao.APLICACAO, false, true);
                return false;
            }
        }

        /// <summary>
        /// Runs the item, nutrition and image generators, in that order, on a background task under
        /// an indeterminate progress display that can be cancelled, and returns their combined
        /// result. Each later step runs only when the earlier ones returned true. Before returning,
        /// it detaches the cancel handler, closes the progress display and clears the shared cancel
        /// flag.
        /// </summary>
        public bool FormatarItensParaEnvio(List<ItemImpressorTO> listaItens,
                                           String arquivosDentroImpressor, Boolean infoNutri = false, Boolean gravarDiretamenteNoSDCard = false, string pathSDCard = null)
        {
            bool status = false;
            bool enviadoBimapSucesso = false;
            try
            {
                // Subscribes before the progress display is shown, so a cancel pressed at once is
                // already caught. The handler only raises the static flag.
                BarraProgresso.OnCancelBarraProgresso += new EventHandler(BarraProgresso_OnCancelBarraProgresso);
                BarraProgresso.ExibeProgressoIndeterminado(CONSTANTES.TEXTO_SALVANDO_ITENS, this, true);

                var tarefaCarga = new Task(() =>
                {
                    status = GeraArquivosItens(listaItens, gravarDiretamenteNoSDCard, pathSDCard, arquivosDentroImpressor);

                    // The && short-circuits, so GeraArquivosInfonutri is not called at all when
                    // the item files failed, and the image step below is skipped too.
                    status = status && GeraArquivosInfonutri(infoNutri, gravarDiretamenteNoSDCard, pathSDCard);
                    
                    if (status)
                    {
                        status = status && GenerateFileImagens(listaItens, gravarDiretamenteNoSDCard, pathSDCard, arquivosDentroImpressor);
                    }
                    else
                    {
                        enviadoBimapSucesso = false;
                    }

                });

                tarefaCarga.Start();

                // The caller blocks here, but window messages keep being processed, including the
                // cancel click on the progress display; that is what lets the cancel handler run
                // during the load.
                while (!tarefaCarga.IsCompleted)
                {
                    Application.DoEvents();
                }

                // Removing a newly created delegate works because delegates compare equal by
                // target and method, so this detaches the handler added above. Without it, each
                // call would leave one more handler attached to the progress event.
                BarraProgresso.OnCancelBarraProgresso -= new EventHandler(BarraProgresso_OnCancelBarraProgresso);
                BarraProgresso.FinalizaProgresso(this);
                // Clears any cancel raised during this load, so VerificaStatusCarga reports true
                // for the next one.
                _cancelar = false;
                return status;
            }
            catch (Exception e)
            {
                LoggerApp.GeraLog(e.ToString(), Componentes.Logger.CategoriaLogAplicacao.APLICACAO, false, true);
                return false;
            }
        }

        /// <summary>
        /// Opens a USB connection under an indeterminate progress display and runs a background
        /// task while pumping window messages. It then detaches the cancel handler, closes the
        /// progress display and the connection, and clears the cancel flag.
        /// </summary>
        public bool FormatarImagensParaEnvio(List<ItemImpressorTO> listaItens,
                                             EtiquetaTO etiquetaTOSelecionadaParaEnvio, String arquivosDentroImpressor, Boolean gravarDiretamenteNoSDCard = false, string pathSDCard = null)
        {
            bool status = false;
            try
            {
                int larguraEtiqueta = etiquetaTOSelecionadaParaEnvio.LarguraImgItem;
                int alturaEtiqueta = etiquetaTOSelecionadaParaEnvio.AlturaImgItem;
                var itens = new StringBuilder();
                BarraProgresso.OnCancelBarraProgresso += new EventHandler(BarraProgresso_OnCancelBarraProgresso);

                BarraProgresso.ExibeProgressoIndeterminado(CONSTANTES.TEXTO_SALVANDO_ITENS, this, true);
                // A handle of 0 means the connection failed. Then nothing runs, the progress
                // display is closed, and the method returns false.
                UInt16 handle = EnvioComandosTSPL.AbreConexaoUSB();
                if (handle > 0)
                {
                    var tarefaCarga = new Task(() =>
                    {
                    });

                    tarefaCarga.Start();

                    while (!tarefaCarga.IsCompleted)
                    {
                        Application.DoEvents();
                    }

                    BarraProgresso.OnCancelBarraProgresso -= new EventHandler(BarraProgresso_OnCancelBarraProgresso);
                    BarraProgresso.FinalizaProgresso(this);
                    // Closed after the progress display, and only in the branch where the handle
                    // was opened.
                    EnvioComandosTSPL.FechaConexaoUSB(handle);
                    _cancelar = false;
                }
                else
                {
                    BarraProgresso.OnCancelBarraProgresso -= new EventHandler(BarraProgresso_OnCancelBarraProgresso);
                    BarraProgresso.FinalizaProgresso(this);
                }

                return status;
            }
            catch (Exception e)
            {
                LoggerApp.GeraLog(e.ToString(), Componentes.Logger.CategoriaLogAplicacao.APLICACAO, false, true);
                return false;
            }
        }

        #region Geração dos arquivos para enviar

        /// <summary>
        /// Gera o arquivo .txt de um CodigoEAN específico para envio para memória do impressor
        /// </summary>
        /// <param name="item"></param>
        /// <returns></returns>
        public static String GeraArquivoOUTItem(ItemTO item, Boolean gravarDiretamenteNoSDCard = false, string pathSDCard = null)
        {
            // Turns the price text into an integer by removing the comma and cutting off the
            // characters from index (original length − 3) onward. With a comma decimal separator
            // and four decimals, "12,3400" becomes "123400", and Remove(4) leaves "1234". The
            // result depends on the current culture and the value's scale. Text of three
            // characters or fewer makes Remove or the conversion throw.
            int preco = Convert.ToInt32(item.Preco.ToString().Replace(",", string.Empty)
                .Remove(item.Preco.ToString().Length - 3));
            // The promotional price goes through the same conversion, so it must be formatted the
            // same way as Preco.
            int precoPromocional = Convert.ToInt32(item.PrecoPromocional.ToString().Replace(",", string.Empty)
                .Remove(item.PrecoPromocional.ToString().Length - 3));

            var resultado = new StringBuilder();

            // USB mode deletes the old values file, opens a download under the same name, adds the
            // single values line and closes it with the finalizer. Card mode writes only the
            // values line to a file named from the code and EXTENSAO_ARQUIVOS_ENVIAR_IMPRESSOR,
            // and returns that same text.
            if (!gravarDiretamenteNoSDCard)
            {
                // The code is formatted with FORMATO_NUMERICO here and in the download line below,
                // so the file that is deleted is the one recreated.
                resultado.AppendLine(CONSTANTES.COMANDO_DELETE + EnvioComandosTSPL.DESTINO_CARGA_IMPRESSOR + CONSTANTES.CAMINHO_ITEM_VALORES + item.CodigoInt.ToString(CONSTANTES.FORMATO_NUMERICO) + CONSTANTES.EXTENSAO_ITEM_VALORES);

                resultado.AppendLine(CONSTANTES.COMANDO_DOWNLOAD + EnvioComandosTSPL.DESTINO_CARGA_IMPRESSOR + CONSTANTES.CAMINHO_DOWNLOAD_ITEM_VALORES + item.CodigoInt.ToString(CONSTANTES.FORMATO_NUMERICO) + CONSTANTES.EXTENSAO_ITEM_VALORES);

                // Fields in order: the sale type as its enum number and the price inside the DLBD
                // format, then the validity days, then the promotional price, closed by
                // FECHA_LINHA_VALORES. The card branch below writes the identical line.
                resultado.AppendLine(String.Format(CONSTANTES.COMANDO_DLBD, (Int32)item.TipoVenda, preco.ToString(CONSTANTES.FORMATO_NUMERICO))
                    + CONSTANTES.COMANDO_DLDV + item.DiasValidade.ToString(CONSTANTES.FORMATO_DIAS_VALIDADE)
                    + CONSTANTES.SEPARADOR_PRECO_PROMOCIONAL + precoPromocional.ToString(CONSTANTES.FORMATO_NUMERICO) + CONSTANTES.FECHA_LINHA_VALORES);

                resultado.AppendLine(CONSTANTES.FINALIZADOR_DLOUT);
            }
            else
            {
                resultado.AppendLine(String.Format(CONSTANTES.COMANDO_DLBD, (Int32)item.TipoVenda, preco.ToString(CONSTANTES.FORMATO_NUMERICO))
                    + CONSTANTES.COMANDO_DLDV + item.DiasValidade.ToString(CONSTANTES.FORMATO_DIAS_VALIDADE)
                    + CONSTANTES.SEPARADOR_PRECO_PROMOCIONAL + precoPromocional.ToString(CONSTANTES.FORMATO_NUMERICO) + CONSTANTES.FECHA_LINHA_VALORES);

                File.WriteAllText(Metodos.CompositeFullPath(pathSDCard, item.CodigoInt.ToString(CONSTANTES.FORMATO_NUMERICO) + CONSTANTES.EXTENSAO_ARQUIVOS_ENVIAR_IMPRESSOR), resultado.ToString());
            }

            return resultado.ToString();
        }

        /// <summary>
        /// Gera o arquivo .txt de um CodigoEAN específico para envio para memória do impressor
        /// </summary>
        /// <param name="item"></param>
        /// <returns></returns>
        public static String GeraDataFileItemImpressor(ItemImpressorTO item, Boolean gravarDiretamenteNoSDCard = false, string pathSDCard = null)
        {
            #region _Declaração_Inicial_

            // Builds the item's text file: eighteen entries in fixed order. They are the two
            // description lines, five label-1 fields, five extra fields, five label-2 fields and
            // the lot. Null fields become "0", so every position is filled and later entries keep
            // their place. USB mode wraps the payload in a delete, a sized download and the
            // finalizer; card mode writes it to a file named DLOUT plus the formatted code, and
            // returns it either way.
            string camposEtiqueta1Linha1 = item.CE1Linha1 == null ? "0" : item.CE1Linha1;
            string camposEtiqueta1Linha2 = item.CE1Linha2 == null ? "0" : item.CE1Linha2;
            string camposEtiqueta1Linha3 = item.CE1Linha3 == null ? "0" : item.CE1Linha3;
            string camposEtiqueta1Linha4 = item.CE1Linha4 == null ? "0" : item.CE1Linha4;
            string camposEtiqueta1Linha5 = item.CE1Linha5 == null ? "0" : item.CE1Linha5;

            // Extra fields stay "0" when the item has no infoExtra object, so the five positions
            // exist either way.
            string camposEtiqueta1Linha1Extra = "0";
            string camposEtiqueta1Linha2Extra = "0";
            string camposEtiqueta1Linha3Extra = "0";
            string camposEtiqueta1Linha4Extra = "0";
            string camposEtiqueta1Linha5Extra = "0";

            if (item.infoExtra != null)
            {
                camposEtiqueta1Linha1Extra = item.infoExtra.Linha1 == null ? "0" : item.infoExtra.Linha1;
                camposEtiqueta1Linha2Extra = item.infoExtra.Linha2 == null ? "0" : item.infoExtra.Linha2;
                camposEtiqueta1Linha3Extra = item.infoExtra.Linha3 == null ? "0" : item.infoExtra.Linha3;
                camposEtiqueta1Linha4Extra = item.infoExtra.Linha4 == null ? "0" : item.infoExtra.Linha4;
                camposEtiqueta1Linha5Extra = item.infoExtra.Linha5 == null ? "0" : item.infoExtra.Linha5;
            }

            string camposEtiqueta2Linha1 = item.CE2Linha1 == null ? "0" : item.CE2Linha1;
            string camposEtiqueta2Linha2 = item.CE2Linha2 == null ? "0" : item.CE2Linha2;
            string camposEtiqueta2Linha3 = item.CE2Linha3 == null ? "0" : item.CE2Linha3;
            string camposEtiqueta2Linha4 = item.CE2Linha4 == null ? "0" : item.CE2Linha4;
            string camposEtiqueta2Linha5 = item.CE2Linha5 == null ? "0" : item.CE2Linha5;

            string lote = item.Lote == null ? "0" : item.Lote;

            var strBuilderIn = new StringBuilder();

            if (!gravarDiretamenteNoSDCard)
            {
                strBuilderIn.AppendLine(CONSTANTES.COMANDO_DELETE + EnvioComandosTSPL.DESTINO_CARGA_IMPRESSOR + CONSTANTES.CAMINHO_ITEM_OUT + item.CodigoInt.ToString(CONSTANTES.FORMATO_NUMERICO) + CONSTANTES.FECHA_COMANDO);
            }

            #endregion

            #region _Informações_Gerais_

            var resultadoOut = new StringBuilder();
            // The first description becomes "0" only when null, so an empty string stays an empty
            // line. The second becomes "0" when null or empty.
            resultadoOut.AppendLine(item.Descritivo1aLinha != null ? item.Descritivo1aLinha.Trim() : "0");
            resultadoOut.AppendLine(!String.IsNullOrEmpty(item.Descritivo2aLinha) ? item.Descritivo2aLinha.Trim() : "0");
            resultadoOut.AppendLine(camposEtiqueta1Linha1.Trim());
            resultadoOut.AppendLine(camposEtiqueta1Linha2.Trim());
            resultadoOut.AppendLine(camposEtiqueta1Linha3.Trim());
            resultadoOut.AppendLine(camposEtiqueta1Linha4.Trim());
            resultadoOut.AppendLine(camposEtiqueta1Linha5.Trim());

            resultadoOut.AppendLine(camposEtiqueta1Linha1Extra.Trim());
            resultadoOut.AppendLine(camposEtiqueta1Linha2Extra.Trim());
            resultadoOut.AppendLine(camposEtiqueta1Linha3Extra.Trim());
            resultadoOut.AppendLine(camposEtiqueta1Linha4Extra.Trim());
            resultadoOut.AppendLine(camposEtiqueta1Linha5Extra.Trim());

            resultadoOut.AppendLine(camposEtiqueta2Linha1.Trim());
            resultadoOut.AppendLine(camposEtiqueta2Linha2.Trim());
            resultadoOut.AppendLine(camposEtiqueta2Linha3.Trim());
            resultadoOut.AppendLine(camposEtiqueta2Linha4.Trim());
            resultadoOut.AppendLine(camposEtiqueta2Linha5.Trim());
            // Append rather than AppendLine, so the payload has no trailing line break. Its length
            // is then the exact character count of the entries and their separators.
            resultadoOut.Append(lote.Trim());

            // The size passed to the download command is two more than the payload length: a
            // payload of 120 characters is announced as 122. Length counts characters, and it is
            // taken before the payload is placed in the format.
            int tamanhoBuffer = resultadoOut.Length + 2;
            #endregion

            #region _Geração_BufferOut_

            if (!gravarDiretamenteNoSDCard)
            {
                // Format arguments are the destination, the formatted code, the announced size and
                // the payload, in that order.
                strBuilderIn.AppendLine(string.Format(CONSTANTES.COMANDO_DOWNLOAD_ITEM_OUT, EnvioComandosTSPL.DESTINO_CARGA_IMPRESSOR, item.CodigoInt.ToString(CONSTANTES.FORMATO_NUMERICO), tamanhoBuffer, resultadoOut));

                strBuilderIn.AppendLine(CONSTANTES.FINALIZADOR_DLOUT);
            }
            else
            {
                // In card mode the builder is still empty here because the delete line was
                // skipped. The file therefore holds only the payload and one line break.
                strBuilderIn.AppendLine(resultadoOut.ToString());
                File.WriteAllText(Metodos.CompositeFullPath(pathSDCard, "DLOUT" + item.CodigoInt.ToString(CONSTANTES.FORMATO_NUMERICO)), strBuilderIn.ToString());
            }
            return strBuilderIn.ToString();
            #endregion
        }

        /// <summary>
        /// Gera o arquivo .in de um CodigoEAN específico para envio para memória do impressor
        /// </summary>
        /// <param name="item"></param>
        /// <returns></returns>
        public static String GeraDataFileIN(InformacaoNutricionalTO infoNutricional, String codItem, Boolean gravarDiretamenteNoSDCard = false, string pathSDCard = null)
        {
            // Builds the nutrition data file for one item, or returns null when the info or its
            // RDC429Data is missing. After the portion header, each nutrient gives one line: its
            // value per hundred units of portion, its value as given, and its daily value with or
            // without a percent mark. Flags and the additional fields follow. The wrapper is the
            // same delete, sized download and finalizer used for item files, or the DLIN card
            // file. A suppression byte of 0 means the percent mark is printed.
            byte suprimirSimboloPorcentagem = ConfiguracoesDeInformacaoNutricionalService.RecuperaConfiguracaoDeSupressaoSimboloDePorcentagem();
            var resultado = new StringBuilder();
            var stringIN = new StringBuilder();
            // Stays 0 when there is no list, which leads to the single "0" written in place of the
            // additional entries.
            int camposAdicionaisLenght = 0;
            if (infoNutricional != null && infoNutricional.CamposAdicionaisRDC429 != null)
            {
                camposAdicionaisLenght = infoNutricional.CamposAdicionaisRDC429.Count;
            }
            if (infoNutricional != null && infoNutricional.RDC429Data != null)
            {
                int qtdPorcao = infoNutricional.RDC429.QtdPorcao;
                // The portion unit is the translated text of the tag attribute on the
                // UnidadePorcaoEnum value, looked up in the translation cache with an empty
                // fallback.
                string descUnidPorcao = TraducaoAlnolor.TraduzTagCache(Enumerador.RecuperaTraducaoTagAttribute((UnidadePorcaoEnum)infoNutricional.RDC429.UnidadePorcao).Value, string.Empty);

                resultado = new StringBuilder();
                resultado.AppendLine(infoNutricional.RDC429.QtdPorcao.ToString());
                resultado.AppendLine(descUnidPorcao.ToString());
                resultado.AppendLine(infoNutricional.RDC429.CalculaPorcoesEmbalagem.ToString());
                resultado.AppendLine(infoNutricional.RDC429.QtdPorcaoEmbalagem.ToString());
                resultado.AppendLine(RecuperaFatorPorcaoDescUnidade(infoNutricional.RDC429));
                // The first column scales the value to a hundred units of portion: energy 50 with
                // a portion of 25 gives 100 × 50 / 25 = 200, printed as "200". The second column
                // is the raw energy value, not passed through the formatter as the other nutrients
                // are.
                resultado.Append(RetornaFatorPorcao(infoNutricional.RDC429.ValorEnergetico, Convert.ToInt32(qtdPorcao)) + CONSTANTES.ASPAS_FECHADA);
                resultado.Append(infoNutricional.RDC429.ValorEnergetico + CONSTANTES.ASPAS_FECHADA);
                // With suppression off, the daily value ends with ASPAS_PORCENTAGEM. With it on,
                // nothing is appended after the value.
                if (suprimirSimboloPorcentagem == 0)
                    resultado.AppendLine(infoNutricional.RDC429.Energetico_VD + CONSTANTES.ASPAS_PORCENTAGEM);
                else
                    resultado.AppendLine(infoNutricional.RDC429.Energetico_VD + "");

                resultado.Append(RetornaFatorPorcao(infoNutricional.RDC429.Carboidrato, Convert.ToInt32(qtdPorcao)) + CONSTANTES.ASPAS_FECHADA);
                resultado.Append(RetornaFatorPorcao(infoNutricional.RDC429.Carboidrato) + CONSTANTES.ASPAS_FECHADA);
                if (suprimirSimboloPorcentagem == 0)
                    resultado.AppendLine(infoNutricional.RDC429.Carboidratos_VD + CONSTANTES.ASPAS_PORCENTAGEM);
                else
                    resultado.AppendLine(infoNutricional.RDC429.Carboidratos_VD + "");


                resultado.Append(RetornaFatorPorcao(infoNutricional.RDC429.AcucaresTotais, Convert.ToInt32(qtdPorcao)) + CONSTANTES.ASPAS_FECHADA);
                resultado.Append(RetornaFatorPorcao(infoNutricional.RDC429.AcucaresTotais) + CONSTANTES.ASPAS_FECHADA);
                if (suprimirSimboloPorcentagem == 0)
                    resultado.AppendLine(infoNutricional.RDC429.AcucarTotal_VD + CONSTANTES.ASPAS_PORCENTAGEM);
                else
                    resultado.AppendLine(infoNutricional.RDC429.AcucarTotal_VD + "");

                resultado.Append(RetornaFatorPorcao(infoNutricional.RDC429.AcucaresAdicionados, Convert.ToInt32(qtdPorcao)) + CONSTANTES.ASPAS_FECHADA);
                resultado.Append(RetornaFatorPorcao(infoNutricional.RDC429.AcucaresAdicionados) + CONSTANTES.ASPAS_FECHADA);
                if (suprimirSimboloPorcentagem == 0)
                    resultado.AppendLine(infoNutricional.RDC429.AcucarAdicionado_VD + CONSTANTES.ASPAS_PORCENTAGEM);
                else
                    resultado.AppendLine(infoNutricional.RDC429.AcucarAdicionado_VD + "");

                // Lactose and galactose have no daily value column, so their second value closes
                // the line.
                resultado.Append(RetornaFatorPorcao(infoNutricional.RDC429.Lactose, Convert.ToInt32(qtdPorcao)) + CONSTANTES.ASPAS_FECHADA);
                resultado.AppendLine(RetornaFatorPorcao(infoNutricional.RDC429.Lactose) + CONSTANTES.ASPAS_FECHADA);
                resultado.Append(RetornaFatorPorcao(infoNutricional.RDC429.Galactose, Convert.ToInt32(qtdPorcao)) + CONSTANTES.ASPAS_FECHADA);
                resultado.AppendLine(RetornaFatorPorcao(infoNutricional.RDC429.Galactose) + CONSTANTES.ASPAS_FECHADA);

                resultado.Append(RetornaFatorPorcao(infoNutricional.RDC429.Proteina, Convert.ToInt32(qtdPorcao)) + CONSTANTES.ASPAS_FECHADA);
                resultado.Append(RetornaFatorPorcao(infoNutricional.RDC429.Proteina) + CONSTANTES.ASPAS_FECHADA);
                if (suprimirSimboloPorcentagem == 0)
                    resultado.AppendLine(infoNutricional.RDC429.Proteina_VD + CONSTANTES.ASPAS_PORCENTAGEM);
                else
                    resultado.AppendLine(infoNutricional.RDC429.Proteina_VD + "");

                resultado.Append(RetornaFatorPorcao(infoNutricional.RDC429.GorduraTotal, Convert.ToInt32(qtdPorcao)) + CONSTANTES.ASPAS_FECHADA);
                resultado.Append(RetornaFatorPorcao(infoNutricional.RDC429.GorduraTotal) + CONSTANTES.ASPAS_FECHADA);
                if (suprimirSimboloPorcentagem == 0)
                    resultado.AppendLine(infoNutricional.RDC429.GorduraTotal_VD + CONSTANTES.ASPAS_PORCENTAGEM);
                else
                    resultado.AppendLine(infoNutricional.RDC429.GorduraTotal_VD + "");

                resultado.Append(RetornaFatorPorcao(infoNutricional.RDC429.GorduraSaturada, Convert.ToInt32(qtdPorcao)) + CONSTANTES.ASPAS_FECHADA);
                resultado.Append(RetornaFatorPorcao(infoNutricional.RDC429.GorduraSaturada) + CONSTANTES.ASPAS_FECHADA);
                if (suprimirSimboloPorcentagem == 0)
                    resultado.AppendLine(infoNutricional.RDC429.GorduraSaturada_VD + CONSTANTES.ASPAS_PORCENTAGEM);
                else
                    resultado.AppendLine(infoNutricional.RDC429.GorduraSaturada_VD + "");


                resultado.Append(RetornaFatorPorcao(infoNutricional.RDC429.GorduraTrans, Convert.ToInt32(qtdPorcao)) + CONSTANTES.ASPAS_FECHADA);
                resultado.Append(RetornaFatorPorcao(infoNutricional.RDC429.GorduraTrans) + CONSTANTES.ASPAS_FECHADA);
                if (suprimirSimboloPorcentagem == 0)
                    resultado.AppendLine(infoNutricional.RDC429.GorduraTrans_VD + CONSTANTES.ASPAS_PORCENTAGEM);
                else
                    resultado.AppendLine(infoNutricional.RDC429.GorduraTrans_VD + "");

                resultado.Append(RetornaFatorPorcao(infoNutricional.RDC429.FibraAlimentar, Convert.ToInt32(qtdPorcao)) + CONSTANTES.ASPAS_FECHADA);
                resultado.Append(RetornaFatorPorcao(infoNutricional.RDC429.FibraAlimentar) + CONSTANTES.ASPAS_FECHADA);
                if (suprimirSimboloPorcentagem == 0)
                    resultado.AppendLine(infoNutricional.RDC429.Fibra_VD + CONSTANTES.ASPAS_PORCENTAGEM);
                else
                    resultado.AppendLine(infoNutricional.RDC429.Fibra_VD + "");

                resultado.Append(RetornaFatorPorcao(infoNutricional.RDC429.Sodio, Convert.ToInt32(qtdPorcao)) + CONSTANTES.ASPAS_FECHADA);
                resultado.Append(RetornaFatorPorcao(infoNutricional.RDC429.Sodio) + CONSTANTES.ASPAS_FECHADA);
                if (suprimirSimboloPorcentagem == 0)
                    resultado.AppendLine(infoNutricional.RDC429.Sodio_VD + CONSTANTES.ASPAS_PORCENTAGEM);
                else
                    resultado.AppendLine(infoNutricional.RDC429.Sodio_VD + "");

                // The three high-content flags and the lactose-galactose print flag follow, one
                // per line, in their ToString form.
                resultado.AppendLine(infoNutricional.RDC429.AltoAcucarAdicionado.ToString());
                resultado.AppendLine(infoNutricional.RDC429.AltoGorduraSaturada.ToString());
                resultado.AppendLine(infoNutricional.RDC429.AltoSodio.ToString());

                resultado.AppendLine(infoNutricional.RDC429.ImprimeLactoseEGalactose.ToString());
                

                // The count of additional fields comes before the entries. It is the list size,
                // not the number of entries written below.
                resultado.AppendLine(camposAdicionaisLenght.ToString());

                if (camposAdicionaisLenght > 0)
                {
                    // Output order follows the enum declaration and each value's CampoAdicional
                    // ids, not the list order. A list entry whose TipoCampo no enum value names is
                    // not written. FirstOrDefault takes only the first entry for a repeated
                    // TipoCampo.
                    foreach (EnumConfiguracaoInformacaoNutricionalRDC429 valores in Enum.GetValues(typeof(EnumConfiguracaoInformacaoNutricionalRDC429)))
                    {
                        int[] campoAdicional = CampoAdicionalAttribute.RecuperaAtributo(valores);
                        if (campoAdicional != null)
                        {
                            foreach (var campoAd in campoAdicional)
                            {
                                var cpm = infoNutricional.CamposAdicionaisRDC429.FirstOrDefault(ID => (int)ID.TipoCampo == campoAd);
                                if (cpm != null)
                                {
                                    // Each entry starts with the type code padded to three digits
                                    // (7 becomes "007"), then the separator, the per-hundred and
                                    // plain values, and the daily value in the percent or plain
                                    // format.
                                    resultado.Append(((Int16)cpm.TipoCampo).ToString("000") + CONSTANTES.TRACO);
                                    resultado.Append(RetornaFatorPorcao(cpm.Valor, Convert.ToInt32(qtdPorcao)) + CONSTANTES.ASPAS_FECHADA);
                                    resultado.Append(RetornaFatorPorcao(cpm.Valor) + CONSTANTES.ASPAS_FECHADA);
                                    if (suprimirSimboloPorcentagem == 0)
                                    {
                                        resultado.Append(String.Format(CONSTANTES.FORMATO_VD_PORCENTAGEM, cpm.ValorDiario));
                                    }
                                    else
                                    {
                                        resultado.Append(String.Format(CONSTANTES.FORMATO_VD, cpm.ValorDiario));
                                    }
                                }
                            }
                        }
                    }
                }
                else
                {
                    // A single "0" stands in for the additional section when there are none.
                    resultado.Append("0");
                }

                // The file ends with a marker chosen by the same suppression setting used for
                // every daily value above.
                if (suprimirSimboloPorcentagem == 0)
                    resultado.Append(CONSTANTES.SIMBOLO_PORCENTAGEM_HABILITADO);
                else
                    resultado.Append(CONSTANTES.SIMBOLO_PORCENTAGEM_DESABILITADO);

                stringIN = new StringBuilder();
                // Same sizing rule as the item files: payload length plus two.
                var tamanhoBuffer = resultado.Length + 2;

                if (!gravarDiretamenteNoSDCard)
                {
                    stringIN.AppendLine(CONSTANTES.COMANDO_DELETE + EnvioComandosTSPL.DESTINO_CARGA_IMPRESSOR + CONSTANTES.CAMINHO_ITEM_IN + codItem + CONSTANTES.FECHA_COMANDO);
                    stringIN.AppendLine(
                        string.Format(CONSTANTES.COMANDO_DOWNLOAD_ITEM_IN,
                            EnvioComandosTSPL.DESTINO_CARGA_IMPRESSOR, codItem, tamanhoBuffer, resultado));

                    stringIN.AppendLine(CONSTANTES.FINALIZADOR_DLOUT);
                }
                else
                {
                    stringIN.AppendLine(resultado.ToString());
                    // The card file is DLIN followed by the item code exactly as the caller passed
                    // it, with no numeric formatting.
                    File.WriteAllText(Metodos.CompositeFullPath(pathSDCard, "DLIN" + codItem), stringIN.ToString());
                }

                return stringIN.ToString();
            }

            return null;
        }

        /// <summary>
        /// Converte byte para image
        /// </summary>
        /// <param name="data"></param>
        /// <returns></returns>
        private static Image ByteToImage(byte[] data)
        {
            // Decodes image bytes into a standalone bitmap. Returns null, after logging, when the
            // bytes are not a readable image or the array is null.
            try
            {
                using (var m = new MemoryStream(data, 0, data.Length))
                {
                    // Image.FromStream needs its stream to stay open for the image's lifetime. A
                    // copy of the image is returned, so it stays valid after the stream is disposed.
                    using (var origem = Image.FromStream(m, true)) //true aquí es para utilizar la corrección de color ICC integrada
                    {
                        return new Bitmap(origem);
                    }
                }
            }
            catch (Exception ex)
            {
                LoggerApp.GeraLog(ex.ToString(), Componentes.Logger.CategoriaLogAplicacao.APLICACAO, false, true);
                return null;
            }
        }

        /// <summary>
        /// Converte Image para byte
        /// </summary>
        /// <param name="imagem"></param>
        /// <returns></returns>
        private static byte[] ImageToByte(Image imagem)
        {
            // Encodes the image as BMP. ToArray copies the stream contents, so the array stays
            // valid after the stream is disposed. Returns null after logging on failure.
            try
            {
                using (var m = new MemoryStream())
                {
                    imagem.Save(m, ImageFormat.Bmp);
                    return m.ToArray();
                }
            }
            catch (Exception ex)
            {
                LoggerApp.GeraLog(ex.ToString(), Componentes.Logger.CategoriaLogAplicacao.APLICACAO, false, true);
                return null;
            }
        }

        /// <summary>
        /// Redimensiona a imagem e a converte para preto e branco
        /// </summary>
        /// <param name="imagemBinaria"></param>
        /// <returns></returns>
        private static byte[] ConvertImageSoBranco(byte[] imagemBinaria, int width, int height)
        {
            // Stretches the image to exactly width × height with low-quality interpolation, then
            // converts it to 1 bit per pixel and returns it as BMP bytes. The aspect ratio is not
            // kept: a 400 × 100 logo sent to 200 × 100 is squeezed to half its width. Returns null
            // when decoding, drawing or encoding fails, including when ByteToImage returns null
            // and Width is then read.
            Image imagem;
            int originalLargura, originalAltura, novaLargura, novaAltura;

            try
            {
                imagem = ByteToImage(imagemBinaria);
                originalLargura = imagem.Width;
                originalAltura = imagem.Height;

                novaLargura = width;
                novaAltura = height;

                Bitmap bmp = new Bitmap(novaLargura, novaAltura, PixelFormat.Format24bppRgb);
                // Copies the source DPI, so the resized bitmap carries the same resolution
                // metadata as the original.
                bmp.SetResolution(imagem.HorizontalResolution, imagem.VerticalResolution);
                Graphics gfx = Graphics.FromImage(bmp);

                gfx.InterpolationMode = System.Drawing.Drawing2D.InterpolationMode.Low;
                gfx.DrawImage(imagem, new Rectangle(0, 0, novaLargura, novaAltura),
                    new Rectangle(0, 0, originalLargura, originalAltura), GraphicsUnit.Pixel);
                gfx.Dispose();

                // Disposes the decoded image, the 24-bit canvas and the 1-bit clone once the bytes
                // have been taken. The returned array does not depend on any of them.
                using (imagem)
                using (bmp)
                using (var imgRetorno = bmp.Clone(new Rectangle(0, 0, bmp.Width, bmp.Height), PixelFormat.Format1bppIndexed))
                {
                    return ImageToByte(imgRetorno);
                }
            }
            catch (Exception ex)
            {
                LoggerApp.GeraLog(ex.ToString(), Componentes.Logger.CategoriaLogAplicacao.APLICACAO, false, true);
                return null;
            }
        }

        /// <summary>
        /// Monta os arquivos da etiqueta (normal e reverso) e os envia ao impressor ou grava no cartão SD.
        /// </summary>
        public static bool FormatarEtiquetaParaEnvio(EtiquetaTO etiquetaTOSelecionadaParaEnvio, bool imprimeLoteData, ConfigSistemaImpressorTO cfgNgc, ConfiguracaoAplicacaoTO codEAN, bool gravarDiretamenteNoSDCard = false, string pathSDCard = null)
        {
            // Label fields are copied into a typed list and the number of fixed text blocks is
            // decided. The normal and reverse texts are then built side by side in the same order:
            // header, fixed texts, separator, variable fields.
            try
            {
                bool status = false;
                // Card mode needs a non-empty path. With a null or empty path the call falls back
                // to the USB branch.
                gravarDiretamenteNoSDCard = gravarDiretamenteNoSDCard && pathSDCard != null && pathSDCard.Length > 0;
                var camposEtiqueta = new List<ConfCampoEtiquetaTO>();
                int quantidadeTextosFixos = 0;

                foreach (AbstractTO campo in etiquetaTOSelecionadaParaEnvio.CamposEtiqueta)
                {
                    camposEtiqueta.Add(campo as ConfCampoEtiquetaTO);
                }

                // The number of alternating fixed text fields sets how many fixed text blocks are
                // built, capped at two. Three such fields still give two blocks, one gives one,
                // and none gives no block and no FIM_TEXTOS_FIXOS line.
                var camposAlternados = camposEtiqueta.Where(EhCampoTextoFixoAlternado).ToList();
                if (camposAlternados.Count > 2)
                {
                    quantidadeTextosFixos = 2;
                }
                else
                {
                    quantidadeTextosFixos = camposAlternados.Count;
                }

                var cabecalho = new StringBuilder();
                cabecalho.Append(MontaCabecalhoEtiqueta(etiquetaTOSelecionadaParaEnvio, camposEtiqueta, false, gravarDiretamenteNoSDCard, pathSDCard));
                var cabecalhoReverso = new StringBuilder();
                cabecalhoReverso.Append(MontaCabecalhoEtiqueta(etiquetaTOSelecionadaParaEnvio, camposEtiqueta, true, gravarDiretamenteNoSDCard, pathSDCard));

                var textosFixos = new StringBuilder();
                var textosFixosReverso = new StringBuilder();
                for (int i = 0; i < quantidadeTextosFixos; i++)
                {
                    // Both calls read and update the shared alternation codes, so the second call
                    // sees the state left by the first.
                    string textoFixo = MontaCamposTextoFixos(camposEtiqueta, etiquetaTOSelecionadaParaEnvio, false, etiquetaTOSelecionadaParaEnvio.Numero.ToString());
                    string textoFixoReverso = MontaCamposTextoFixos(camposEtiqueta, etiquetaTOSelecionadaParaEnvio, true, etiquetaTOSelecionadaParaEnvio.Numero.ToString());

                    if (camposAlternados.Count > 1)
                    {
                        // After each block the codes switch to the other pair. Start from 0 with
                        // fields in order 51, 50, 49, 48: the first block emits 51 and 49 and
                        // leaves the codes at 51/49. This test then sets 50/48, so the second
                        // block emits 50 and 48. With a single alternating field no switch
                        // happens.
                        if (_codigoTextoFixoSuperior == 51 || _codigoTextoFixoInferior == 49)
                        {
                            _codigoTextoFixoSuperior = 50;
                            _codigoTextoFixoInferior = 48;
                        }
                        else
                        {
                            _codigoTextoFixoSuperior = 51;
                            _codigoTextoFixoInferior = 49;
                        }
                    }

                    textosFixos.Append(textoFixo);
                    textosFixosReverso.Append(textoFixoReverso);
                }

                string camposVariaveis = MontaCamposEtiqueta(etiquetaTOSelecionadaParaEnvio, false, etiquetaTOSelecionadaParaEnvio.Numero.ToString(), imprimeLoteData, cfgNgc, codEAN);
                string camposVariaveisReverso = MontaCamposEtiqueta(etiquetaTOSelecionadaParaEnvio, true, etiquetaTOSelecionadaParaEnvio.Numero.ToString(), imprimeLoteData, cfgNgc, codEAN);

                // Append returns the same builder, so conteudo and cabecalho are one object from
                // here on, and likewise for the reverse pair.
                StringBuilder conteudo = cabecalho.Append(textosFixos);
                StringBuilder conteudoReverso = cabecalhoReverso.Append(textosFixosReverso);
                conteudo.AppendLine(CONSTANTES.SEPARADOR_CAMPOS_ETIQUETA);
                conteudo.Append(camposVariaveis);
                conteudoReverso.AppendLine(CONSTANTES.SEPARADOR_CAMPOS_ETIQUETA);
                conteudoReverso.Append(camposVariaveisReverso);

                if (!gravarDiretamenteNoSDCard)
                {
                    // USB mode closes each layout download with the finalizer and sends one
                    // string: normal layout, reverse layout, then the default and nutrition INI
                    // files in wrapped form. string.Concat calls ToString on each builder.
                    conteudo.AppendLine(CONSTANTES.FINALIZADOR_DLOUT);
                    conteudoReverso.AppendLine(CONSTANTES.FINALIZADOR_DLOUT);
                    string comandos = string.Concat(conteudo, conteudoReverso, GeraArquivoINIDefault(false), GeraArquivoINIInfonutri(false));
                    // Status comes only from the send; a connection handle of 0 leaves it false
                    // and nothing is sent. The alternation codes return to 0 after the send, so
                    // the next label starts from the first pair.
                    ushort handle = EnvioComandosTSPL.AbreConexaoUSB();
                    if (handle > 0)
                    {
                        status = EnvioComandosTSPL.EnviaComandosImpressor(comandos, handle);
                        _codigoTextoFixoSuperior = 0;
                        _codigoTextoFixoInferior = 0;
                        EnvioComandosTSPL.FechaConexaoUSB(handle);
                    }
                }
                else
                {
                    // Card mode writes four unwrapped files and reports true once all writes
                    // succeed. A write failure is logged by the catch and gives false.
                    File.WriteAllText(Metodos.CompositeFullPath(pathSDCard, CONSTANTES.ARQUIVO_SD_ETIQUETA), conteudo.ToString());
                    File.WriteAllText(Metodos.CompositeFullPath(pathSDCard, CONSTANTES.ARQUIVO_SD_ETIQUETA_REVERSO), conteudoReverso.ToString());
                    File.WriteAllText(Metodos.CompositeFullPath(pathSDCard, CONSTANTES.ARQUIVO_SD_INI_DEFAULT), GeraArquivoINIDefault(gravarDiretamenteNoSDCard).ToString());
                    File.WriteAllText(Metodos.CompositeFullPath(pathSDCard, CONSTANTES.ARQUIVO_SD_INI_INFONUTRI), GeraArquivoINIInfonutri(gravarDiretamenteNoSDCard).ToString());
                    status = true;
                }

                return status;
            }
            catch (Exception ex)
            {
                LoggerApp.GeraLog(ex.ToString(), Componentes.Logger.CategoriaLogAplicacao.APLICACAO, false, true);
                return false;
            }
        }

        /// <summary>
        /// Emits the fixed texts allowed by the current alternation state: upper text 51 or 50, and
        /// lower text 49 or 48. Each is emitted only when the state does not already belong to the
        /// other pair, and the static codes record what was written. A lower text also inserts its
        /// prefix constant at the very start of the builder, ahead of any upper text already
        /// appended. The block always ends with FIM_TEXTOS_FIXOS, even when nothing matched.
        /// </summary>
        private static string MontaCamposTextoFixos(List<ConfCampoEtiquetaTO> camposEtiqueta, EtiquetaTO etiqueta, bool reverso, string numeroEtiqueta)
        {
            int largura = 0;
            // Width codes 0, 1 and 2 map to 60, 40 and 30. Any other code leaves 0, which
            // CalculaPosicaoX turns into a shift of 240 dots.
            switch (etiqueta.Largura)
            {
                case 0:
                    largura = 60;
                    break;
                case 1:
                    largura = 40;
                    break;
                case 2:
                    largura = 30;
                    break;
            }

            var resultado = new StringBuilder();
            foreach (ConfCampoEtiquetaTO campo in camposEtiqueta)
            {
                if (CampoTextoFixoAttribute.RecuperaAtributo((EnumTipoCampoEtiqueta)campo.TcpCodigo))
                {
                    // From a zero state, whichever of 51 and 50 comes first in the list is
                    // written, because writing it sets the upper code and blocks the other one.
                    // Once an upper text is written, only the lower text of the same pair can
                    // follow.
                    if (campo.TcpCodigo == 51 && _codigoTextoFixoSuperior != 50 && _codigoTextoFixoInferior != 48)
                    {
                        resultado.AppendLine(MontaCampoTexto(campo, largura, etiqueta.Altura, false, string.Empty));
                        _codigoTextoFixoSuperior = campo.TcpCodigo;
                    }
                    else if (campo.TcpCodigo == 50 && _codigoTextoFixoSuperior != 51 && _codigoTextoFixoInferior != 49)
                    {
                        resultado.AppendLine(MontaCampoTexto(campo, largura, etiqueta.Altura, false, string.Empty));
                        _codigoTextoFixoSuperior = campo.TcpCodigo;
                    }
                    else if (campo.TcpCodigo == 49 && _codigoTextoFixoInferior != 48 && _codigoTextoFixoSuperior != 50)
                    {
                        resultado.Insert(0, CONSTANTES.TEXTO_FIXO_INFERIOR_1);
                        resultado.AppendLine(MontaCampoTexto(campo, largura, etiqueta.Altura, false, string.Empty));
                        _codigoTextoFixoInferior = campo.TcpCodigo;
                    }
                    else if (campo.TcpCodigo == 48 && _codigoTextoFixoInferior != 49 && _codigoTextoFixoSuperior != 51)
                    {
                        resultado.Insert(0, CONSTANTES.TEXTO_FIXO_INFERIOR_2);
                        resultado.AppendLine(MontaCampoTexto(campo, largura, etiqueta.Altura, false, string.Empty));
                        _codigoTextoFixoInferior = campo.TcpCodigo;
                    }
                }
            }
            resultado.AppendLine(CONSTANTES.FIM_TEXTOS_FIXOS);
            return resultado.ToString();
        }

        /// <summary>
        /// Moves a designer X position to printer dots relative to the 60-wide reference: posicao −
        /// (60 − largura) × 8 / 2. For largura 40 and posicao 100 the shift is 20 × 8 / 2 = 80,
        /// giving 20; for largura 60 there is no shift. The bracketed part is integer arithmetic
        /// and always even before the division, so nothing is truncated.
        /// </summary>
        private static double CalculaPosicaoX(double posicao, int largura)
        {
            return posicao - (CONSTANTES.TAMANHO_REFERENCIA_CABECOTE_VERTICAL - largura) * CONSTANTES.CONVERSOR_203DPI_IMPRESSOR / CONSTANTES.EQUIVALENCIA_CALCULO_SIZE;
        }

        /// <summary>
        /// Same idea for Y against the 145 reference, without halving: posicao − (145 − altura) ×
        /// 8. With altura 100 and posicao 400 the shift is 360, giving 40. A label taller than 145
        /// makes the shift negative and increases Y.
        /// </summary>
        private static double CalculaPosicaoY(double posicao, int altura)
        {
            return posicao - (CONSTANTES.TAMANHO_REFERENCIA_CABECOTE_HORIZONTAL - altura) * CONSTANTES.CONVERSOR_203DPI_IMPRESSOR;
        }

        /// <summary>
        /// Builds the print command for one text field. Field 55 uses the reduced font on models 2
        /// to 5 and field 52 on models 4 and 5; all other fields use the default font. The normal
        /// form is one format line with no line break. The reverse form adds a line holding the
        /// text between INICIO_TEXTO and FIM_TEXTO_REVERSO, and a reverse box whose X and Y start 4
        /// below the text's with height 26.
        /// </summary>
        private static string MontaCampoTexto(ConfCampoEtiquetaTO campo, int largura, int altura, bool reverso, string numeroEtiqueta)
        {
            string fonte = CONSTANTES.FONTE_PADRAO;
            if (campo.TcpCodigo == 55)
            {
                if (numeroEtiqueta == CONSTANTES.ETIQUETA_MODELO_2 || numeroEtiqueta == CONSTANTES.ETIQUETA_MODELO_3 || numeroEtiqueta == CONSTANTES.ETIQUETA_MODELO_4 || numeroEtiqueta == CONSTANTES.ETIQUETA_MODELO_5)
                {
                    fonte = CONSTANTES.FONTE_REDUZIDA;
                }
            }
            if (campo.TcpCodigo == 52)
            {
                if (numeroEtiqueta == CONSTANTES.ETIQUETA_MODELO_5 || numeroEtiqueta == CONSTANTES.ETIQUETA_MODELO_4)
                {
                    fonte = CONSTANTES.FONTE_REDUZIDA;
                }
            }

            var resultado = new StringBuilder();
            double posicaoX = CalculaPosicaoX(campo.PosicaoX, largura);
            double posicaoY = CalculaPosicaoY(campo.PosicaoY, altura);
            double yReverso = posicaoY - CONSTANTES.MARGEM_PARA_REVERSO;
            double xReverso = posicaoX - CONSTANTES.MARGEM_PARA_REVERSO;
            double alturaReverso = CONSTANTES.ALTURA_PARA_REVERSO;
            string texto = campo.Texto;

            if (!reverso)
            {
                resultado.Append(string.Format(CONSTANTES.TEXTO_CAMPO, posicaoX, posicaoY, fonte, campo.Texto));
            }
            else
            {
                // Per-model tweaks for the special text. Model 1 prefixes ESPACO_REVERSO, moves
                // the box right by 10 (for a text at X 100, from 96 to 106) and down by 2, and
                // trims the height to 25. Model 3 adds 2 to X and appends ASPAS_FECHADA. Model 2
                // adds 4 to X and writes COMANDO_REVERSO_MODELO_2 first. Any other model only
                // appends ASPAS_FECHADA.
                if (campo.Texto == CONSTANTES.TEXTO_REVERSO_ESPECIAL)
                {
                    if (numeroEtiqueta == CONSTANTES.ETIQUETA_MODELO_1)
                    {
                        texto = CONSTANTES.ESPACO_REVERSO + texto;
                        yReverso += 2;
                        xReverso += 10;
                        alturaReverso--;
                    }
                    else if (numeroEtiqueta == CONSTANTES.ETIQUETA_MODELO_3)
                    {
                        xReverso += 2;
                        texto += CONSTANTES.ASPAS_FECHADA;
                    }
                    else if (numeroEtiqueta == CONSTANTES.ETIQUETA_MODELO_2)
                    {
                        xReverso += 4;
                        resultado.AppendLine(CONSTANTES.COMANDO_REVERSO_MODELO_2);
                    }
                    else
                    {
                        texto += CONSTANTES.ASPAS_FECHADA;
                    }
                }

                // A text containing TEXTO_REVERSO_CONTEM gets further X nudges, and on model 1
                // also Y + 2 and one less height. If a text meets both tests, both sets of offsets
                // add up.
                if (campo.Texto.Contains(CONSTANTES.TEXTO_REVERSO_CONTEM))
                {
                    if (numeroEtiqueta == CONSTANTES.ETIQUETA_MODELO_1)
                    {
                        yReverso += 2;
                        alturaReverso--;
                        xReverso += 2;
                    }
                    else if (numeroEtiqueta == CONSTANTES.ETIQUETA_MODELO_3)
                    {
                        xReverso += 4;
                    }
                    else
                    {
                        xReverso += 2;
                    }
                }

                // The reverse form prints the possibly modified text, while the normal form above
                // prints campo.Texto unchanged.
                resultado.AppendLine(string.Format(CONSTANTES.TEXTO_CAMPO, posicaoX, posicaoY, fonte, texto));
                resultado.AppendLine(CONSTANTES.INICIO_TEXTO + texto + CONSTANTES.FIM_TEXTO_REVERSO);
                resultado.Append(string.Format(CONSTANTES.FORMATO_REVERSO, xReverso, yReverso, alturaReverso));
            }
            return resultado.ToString();
        }

        /// <summary>
        /// Builds the command for one variable field; TipoCaracter picks the size multiplier and
        /// font. 116 gives '0' with the small font, plus Y + 2 on model 3. 230 gives '2' with the
        /// default font, except '1' and X + 5 for the descriptive variable on models 4 and 5. 247
        /// gives '4' with the reduced font, and any other code gives '1' with the default font.
        /// Most callers pass an empty model, so the model tests apply only to extra fields 19 to 23
        /// and the descriptive field.
        /// </summary>
        private static string MontaCampoVariavel(ConfCampoEtiquetaTO campo, int largura, int altura, string variavel, string numeroEtiqueta)
        {
            double posicaoX = CalculaPosicaoX(campo.PosicaoX, largura);
            double posicaoY = CalculaPosicaoY(campo.PosicaoY, altura);
            string fonte = string.Empty;
            char multiplicador = ' ';

            switch (campo.TipoCaracter)
            {
                case 116:
                    if (numeroEtiqueta == CONSTANTES.ETIQUETA_MODELO_3)
                    {
                        posicaoY += 2;
                    }
                    multiplicador = '0';
                    fonte = CONSTANTES.FONTE_PEQUENA;
                    break;
                case 230:
                    if ((numeroEtiqueta == CONSTANTES.ETIQUETA_MODELO_4 || numeroEtiqueta == CONSTANTES.ETIQUETA_MODELO_5) && variavel == CONSTANTES.VARIAVEL_DESCRITIVO)
                    {
                        multiplicador = '1';
                        fonte = CONSTANTES.FONTE_PADRAO;
                        posicaoX += 5;
                        break;
                    }
                    multiplicador = '2';
                    fonte = CONSTANTES.FONTE_PADRAO;
                    break;
                case 247:
                    multiplicador = '4';
                    fonte = CONSTANTES.FONTE_REDUZIDA;
                    break;
                default:
                    multiplicador = '1';
                    fonte = CONSTANTES.FONTE_PADRAO;
                    break;
            }

            // Both price variables move up 8 dots, so Y 50 becomes 42.
            if (variavel == CONSTANTES.VARIAVEL_PRECO || variavel == CONSTANTES.VARIAVEL_PRECO_REVERSO)
            {
                posicaoY -= 8;
            }
            return string.Format(CONSTANTES.FORMATO_CAMPO_VARIAVEL, posicaoX, posicaoY, multiplicador, fonte, variavel);
        }

        /// <summary>
        /// Builds the variable part of a label, one block per field by TcpCodigo, for the normal
        /// side or, with reverso, for the reverse side, where most fields are left out. A second
        /// pass per field then adds the fixed texts marked by CampoTextoFixoAttribute. Some cases
        /// overwrite campo.Texto on the caller's field objects, so those changes persist in the
        /// EtiquetaTO after the call.
        /// </summary>
        private static string MontaCamposEtiqueta(EtiquetaTO etiqueta, bool reverso, string numeroEtiqueta, bool imprimeLoteData, ConfigSistemaImpressorTO configuracaoSistema, ConfiguracaoAplicacaoTO configuracaoAplicacao)
        {
            var camposEtiqueta = new List<ConfCampoEtiquetaTO>();
            foreach (AbstractTO campo in etiqueta.CamposEtiqueta)
            {
                camposEtiqueta.Add(campo as ConfCampoEtiquetaTO);
            }

            int largura = 0;
            switch (etiqueta.Largura)
            {
                case 0:
                    largura = 60;
                    break;
                case 1:
                    largura = 40;
                    break;
                case 2:
                    largura = 30;
                    break;
            }

            var resultado = new StringBuilder();
            // The item image placeholder goes only on the normal side, and only when both image
            // dimensions are non-zero.
            if (!reverso && etiqueta.AlturaImgItem != 0 && etiqueta.LarguraImgItem != 0)
            {
                double xImagem = CalculaPosicaoX(etiqueta.XImgItem, largura);
                double yImagem = CalculaPosicaoY(etiqueta.YImgItem, etiqueta.Altura);
                resultado.AppendLine(CONSTANTES.IMAGEM_ITEM);
                resultado.AppendLine(string.Format(CONSTANTES.FORMATO_IMAGEM_ITEM, xImagem, yImagem));
            }

            foreach (ConfCampoEtiquetaTO campo in camposEtiqueta)
            {
                switch (campo.TcpCodigo)
                {
                    case 0:
                        // Both barcode variants come from MontaCodigoBarrasEan13 and go into the
                        // two branches of the block opened by CODIGO_BARRAS_INICIO and split by
                        // CODIGO_BARRAS_SENAO. A configuration that makes it return null makes the
                        // index throw, and FormatarEtiquetaParaEnvio then returns false after
                        // logging.
                        List<string> codigos = MontaCodigoBarrasEan13(configuracaoAplicacao, reverso);
                        double xCodigo = CalculaPosicaoX(campo.PosicaoX, largura);
                        double yCodigo = CalculaPosicaoY(campo.PosicaoY, etiqueta.Altura);
                        // Model 1 shifts the barcode 14 dots right, and the rotated form adds
                        // another 80 to X.
                        if (numeroEtiqueta == CONSTANTES.ETIQUETA_MODELO_1)
                        {
                            xCodigo += 14;
                        }
                        if (!campo.ImprimeRotacionadoCodigoBarras)
                        {
                            resultado.AppendLine(CONSTANTES.CODIGO_BARRAS_INICIO);
                            resultado.AppendLine(string.Format(CONSTANTES.FORMATO_CODIGO_BARRAS, xCodigo, yCodigo, campo.AlturaCodigoBarras, codigos[0]));
                            resultado.AppendLine(CONSTANTES.CODIGO_BARRAS_SENAO);
                            resultado.AppendLine(string.Format(CONSTANTES.FORMATO_CODIGO_BARRAS, xCodigo, yCodigo, campo.AlturaCodigoBarras, codigos[1]));
                            resultado.AppendLine(CONSTANTES.FIM_BLOCO);
                        }
                        else
                        {
                            resultado.AppendLine(CONSTANTES.CODIGO_BARRAS_INICIO);
                            resultado.AppendLine(string.Format(CONSTANTES.FORMATO_CODIGO_BARRAS_ROTACIONADO, xCodigo + 80, yCodigo, campo.AlturaCodigoBarras, codigos[0]));
                            resultado.AppendLine(CONSTANTES.CODIGO_BARRAS_SENAO);
                            resultado.AppendLine(string.Format(CONSTANTES.FORMATO_CODIGO_BARRAS_ROTACIONADO, xCodigo + 80, yCodigo, campo.AlturaCodigoBarras, codigos[1]));
                            resultado.AppendLine(CONSTANTES.FIM_BLOCO);
                        }
                        break;
                    case 18:
                        // The nutrition table is drawn only on the normal side.
                        if (!reverso)
                        {
                            resultado = resultado.AppendLine(MontaTabelaNutricional(campo.PosicaoX, campo.PosicaoY, largura, etiqueta.Altura));
                        }
                        break;
                    case 60:
                        double xLinha = CalculaPosicaoX(campo.PosicaoX, largura);
                        double yLinha = CalculaPosicaoY(campo.PosicaoY, etiqueta.Altura);
                        string linha = null;
                        // Position 2 passes thickness before length; the other positions pass
                        // length before thickness, which swaps the bar's width and height.
                        // Thickness 2 and length 100 give a 2 × 100 bar instead of 100 × 2.
                        if (campo.PosicaoLinha.GetValueOrDefault() == 2)
                        {
                            linha = string.Format(CONSTANTES.FORMATO_BARRA, xLinha, yLinha, campo.EspessuraLinha, campo.TamanhoLinha);
                        }
                        else
                        {
                            linha = string.Format(CONSTANTES.FORMATO_BARRA, xLinha, yLinha, campo.TamanhoLinha, campo.EspessuraLinha);
                        }
                        // On model 3, a bar landing exactly at 188, 121 after conversion is left
                        // out.
                        if (numeroEtiqueta == CONSTANTES.ETIQUETA_MODELO_3 && xLinha == 188d && yLinha == 121d)
                        {
                            break;
                        }
                        resultado.AppendLine(linha);
                        break;
                    case 10:
                        string unidadeMonetaria = configuracaoSistema.UnidMonetaria;
                        // The currency text is written into campo.Texto: on model 1 between two
                        // ESPACO_REVERSO, otherwise between two ASPAS_FECHADA. The normal and
                        // reverse passes both set the same value.
                        if (numeroEtiqueta == CONSTANTES.ETIQUETA_MODELO_1)
                        {
                            campo.Texto = CONSTANTES.ESPACO_REVERSO + unidadeMonetaria + CONSTANTES.ESPACO_REVERSO;
                        }
                        else
                        {
                            campo.Texto = CONSTANTES.ASPAS_FECHADA + unidadeMonetaria + CONSTANTES.ASPAS_FECHADA;
                        }
                        // The model tweaks in MontaCampoTexto apply only when the field itself is
                        // marked reverse. Otherwise the default text form is used with no model.
                        string textoUnidade = campo.Reverso
                            ? MontaCampoTexto(campo, largura, etiqueta.Altura, true, numeroEtiqueta)
                            : MontaCampoTexto(campo, largura, etiqueta.Altura, false, string.Empty);
                        resultado.AppendLine(textoUnidade);
                        break;
                    case 17:
                        if (!reverso)
                        {
                            // The lot block appears on the normal side when lot and date printing
                            // is requested, and always on models 4 and 5. Field 13 below is its
                            // complement, written only when lot and date printing is off.
                            if (imprimeLoteData || numeroEtiqueta == CONSTANTES.ETIQUETA_MODELO_4 || numeroEtiqueta == CONSTANTES.ETIQUETA_MODELO_5)
                            {
                                resultado.AppendLine(CONSTANTES.CAMPO_LOTE_1);
                                resultado.AppendLine(CONSTANTES.CAMPO_LOTE_2);
                                resultado.AppendLine(MontaCampoVariavel(campo, largura, etiqueta.Altura, CONSTANTES.VARIAVEL_LOTE, string.Empty));
                                resultado.AppendLine(CONSTANTES.FIM_BLOCO);
                            }
                        }
                        break;
                    case 2:
                        // The normal side writes the two price setup lines before the field. The
                        // reverse side writes only the field, with the reverse price variable.
                        if (!reverso)
                        {
                            resultado.AppendLine(CONSTANTES.CAMPO_PRECO_1);
                            resultado.AppendLine(CONSTANTES.CAMPO_PRECO_2);
                            resultado.AppendLine(MontaCampoVariavel(campo, largura, etiqueta.Altura, CONSTANTES.VARIAVEL_PRECO, string.Empty));
                        }
                        else
                        {
                            resultado.AppendLine(MontaCampoVariavel(campo, largura, etiqueta.Altura, CONSTANTES.VARIAVEL_PRECO_REVERSO, string.Empty));
                        }
                        break;
                    case 3:
                        // Price per kilo uses the same price variable as field 2 and is left out
                        // of the reverse side.
                        if (!reverso)
                        {
                            resultado.AppendLine(CONSTANTES.CAMPO_PRECO_KG_1);
                            resultado.AppendLine(CONSTANTES.CAMPO_PRECO_KG_2);
                            resultado.AppendLine(MontaCampoVariavel(campo, largura, etiqueta.Altura, CONSTANTES.VARIAVEL_PRECO, string.Empty));
                        }
                        break;
                    case 19:
                        if (!reverso)
                        {
                            resultado.AppendLine(CONSTANTES.CAMPO_EXTRA_1_1);
                            resultado.AppendLine(CONSTANTES.CAMPO_EXTRA_1_2);
                            // Extra fields 19 to 23 pass the model number, so MontaCampoVariavel
                            // can apply its model rules. The other extra-style fields below pass
                            // an empty model.
                            resultado.AppendLine(MontaCampoVariavel(campo, largura, etiqueta.Altura, CONSTANTES.VARIAVEL_CAMPO_EXTRA, numeroEtiqueta));
                        }
                        break;
                    case 20:
                        if (!reverso)
                        {
                            resultado.AppendLine(CONSTANTES.CAMPO_EXTRA_2_1);
                            resultado.AppendLine(CONSTANTES.CAMPO_EXTRA_2_2);
                            resultado.AppendLine(MontaCampoVariavel(campo, largura, etiqueta.Altura, CONSTANTES.VARIAVEL_CAMPO_EXTRA, numeroEtiqueta));
                        }
                        break;
                    case 21:
                        if (!reverso)
                        {
                            resultado.AppendLine(CONSTANTES.CAMPO_EXTRA_3_1);
                            resultado.AppendLine(CONSTANTES.CAMPO_EXTRA_3_2);
                            resultado.AppendLine(MontaCampoVariavel(campo, largura, etiqueta.Altura, CONSTANTES.VARIAVEL_CAMPO_EXTRA, numeroEtiqueta));
                        }
                        break;
                    case 22:
                        if (!reverso)
                        {
                            resultado.AppendLine(CONSTANTES.CAMPO_EXTRA_4_1);
                            resultado.AppendLine(CONSTANTES.CAMPO_EXTRA_4_2);
                            resultado.AppendLine(MontaCampoVariavel(campo, largura, etiqueta.Altura, CONSTANTES.VARIAVEL_CAMPO_EXTRA, numeroEtiqueta));
                        }
                        break;
                    case 23:
                        if (!reverso)
                        {
                            resultado.AppendLine(CONSTANTES.CAMPO_EXTRA_5_1);
                            resultado.AppendLine(CONSTANTES.CAMPO_EXTRA_5_2);
                            resultado.AppendLine(MontaCampoVariavel(campo, largura, etiqueta.Altura, CONSTANTES.VARIAVEL_CAMPO_EXTRA, numeroEtiqueta));
                        }
                        break;
                    case 69:
                        if (!reverso)
                        {
                            resultado.AppendLine(CONSTANTES.CAMPO_69_1);
                            resultado.AppendLine(CONSTANTES.CAMPO_69_2);
                            resultado.AppendLine(MontaCampoVariavel(campo, largura, etiqueta.Altura, CONSTANTES.VARIAVEL_CAMPO_EXTRA, string.Empty));
                        }
                        break;
                    case 70:
                        if (!reverso)
                        {
                            resultado.AppendLine(CONSTANTES.CAMPO_70_1);
                            resultado.AppendLine(CONSTANTES.CAMPO_70_2);
                            resultado.AppendLine(MontaCampoVariavel(campo, largura, etiqueta.Altura, CONSTANTES.VARIAVEL_CAMPO_EXTRA, string.Empty));
                        }
                        break;
                    case 71:
                        if (!reverso)
                        {
                            resultado.AppendLine(CONSTANTES.CAMPO_71_1);
                            resultado.AppendLine(CONSTANTES.CAMPO_71_2);
                            resultado.AppendLine(MontaCampoVariavel(campo, largura, etiqueta.Altura, CONSTANTES.VARIAVEL_CAMPO_EXTRA, string.Empty));
                        }
                        break;
                    case 101:
                        if (!reverso)
                        {
                            resultado.AppendLine(CONSTANTES.CAMPO_101_1);
                            resultado.AppendLine(CONSTANTES.CAMPO_101_2);
                            resultado.AppendLine(MontaCampoVariavel(campo, largura, etiqueta.Altura, CONSTANTES.VARIAVEL_CAMPO_EXTRA, string.Empty));
                        }
                        break;
                    case 102:
                        if (!reverso)
                        {
                            resultado.AppendLine(CONSTANTES.CAMPO_102_1);
                            resultado.AppendLine(CONSTANTES.CAMPO_102_2);
                            resultado.AppendLine(MontaCampoVariavel(campo, largura, etiqueta.Altura, CONSTANTES.VARIAVEL_CAMPO_EXTRA, string.Empty));
                        }
                        break;
                    case 72:
                        if (!reverso)
                        {
                            resultado.AppendLine(CONSTANTES.CAMPO_72_1);
                            resultado.AppendLine(CONSTANTES.CAMPO_72_2);
                            resultado.AppendLine(MontaCampoVariavel(campo, largura, etiqueta.Altura, CONSTANTES.VARIAVEL_CAMPO_EXTRA, string.Empty));
                        }
                        break;
                    case 73:
                        if (!reverso)
                        {
                            resultado.AppendLine(CONSTANTES.CAMPO_73_1);
                            resultado.AppendLine(CONSTANTES.CAMPO_73_2);
                            resultado.AppendLine(MontaCampoVariavel(campo, largura, etiqueta.Altura, CONSTANTES.VARIAVEL_CAMPO_EXTRA, string.Empty));
                        }
                        break;
                    case 74:
                        if (!reverso)
                        {
                            resultado.AppendLine(CONSTANTES.CAMPO_74_1);
                            resultado.AppendLine(CONSTANTES.CAMPO_74_2);
                            resultado.AppendLine(MontaCampoVariavel(campo, largura, etiqueta.Altura, CONSTANTES.VARIAVEL_CAMPO_EXTRA, string.Empty));
                        }
                        break;
                    case 103:
                        if (!reverso)
                        {
                            resultado.AppendLine(CONSTANTES.CAMPO_103_1);
                            resultado.AppendLine(CONSTANTES.CAMPO_103_2);
                            resultado.AppendLine(MontaCampoVariavel(campo, largura, etiqueta.Altura, CONSTANTES.VARIAVEL_CAMPO_EXTRA, string.Empty));
                        }
                        break;
                    case 104:
                        if (!reverso)
                        {
                            resultado.AppendLine(CONSTANTES.CAMPO_104_1);
                            resultado.AppendLine(CONSTANTES.CAMPO_104_2);
                            resultado.AppendLine(MontaCampoVariavel(campo, largura, etiqueta.Altura, CONSTANTES.VARIAVEL_CAMPO_EXTRA, string.Empty));
                        }
                        break;
                    case 12:
                        // Field 12 is wrapped in CONDICAO_CAMPO_12, the same condition field 55
                        // uses in the second pass below.
                        resultado.AppendLine(CONSTANTES.CONDICAO_CAMPO_12);
                        resultado.AppendLine(MontaCampoVariavel(campo, largura, etiqueta.Altura, CONSTANTES.VARIAVEL_CAMPO_12, string.Empty));
                        resultado.AppendLine(CONSTANTES.FIM_BLOCO);
                        break;
                    case 7:
                        // Fields 7, 8, 37 and 38 are written on both sides with no condition
                        // block.
                        resultado.AppendLine(MontaCampoVariavel(campo, largura, etiqueta.Altura, CONSTANTES.VARIAVEL_CAMPO_7, string.Empty));
                        break;
                    case 14:
                        resultado.AppendLine(CONSTANTES.CONDICAO_CAMPO_14);
                        resultado.AppendLine(MontaCampoVariavel(campo, largura, etiqueta.Altura, CONSTANTES.VARIAVEL_CAMPO_14, string.Empty));
                        resultado.AppendLine(CONSTANTES.FIM_BLOCO);
                        break;
                    case 13:
                        if (!imprimeLoteData)
                        {
                            resultado.AppendLine(CONSTANTES.CONDICAO_CAMPO_13);
                            resultado.AppendLine(MontaCampoVariavel(campo, largura, etiqueta.Altura, CONSTANTES.VARIAVEL_CAMPO_13, string.Empty));
                            resultado.AppendLine(CONSTANTES.FIM_BLOCO);
                        }
                        break;
                    case 8:
                        resultado.AppendLine(MontaCampoVariavel(campo, largura, etiqueta.Altura, CONSTANTES.VARIAVEL_CAMPO_8, string.Empty));
                        break;
                    case 1:
                        // The descriptive field writes two conditional blocks before the variable
                        // itself; the first is guarded by the same condition as field 14.
                        resultado.AppendLine(CONSTANTES.CAMPO_DESCRITIVO_1);
                        resultado.AppendLine(CONSTANTES.CONDICAO_CAMPO_14);
                        resultado.AppendLine(CONSTANTES.CAMPO_DESCRITIVO_2);
                        resultado.AppendLine(CONSTANTES.FIM_BLOCO);
                        resultado.AppendLine(CONSTANTES.CAMPO_DESCRITIVO_3);
                        resultado.AppendLine(CONSTANTES.CAMPO_DESCRITIVO_4);
                        resultado.AppendLine(CONSTANTES.FIM_BLOCO);
                        resultado.AppendLine(MontaCampoVariavel(campo, largura, etiqueta.Altura, CONSTANTES.VARIAVEL_DESCRITIVO, numeroEtiqueta));
                        break;
                    case 38:
                        resultado.AppendLine(MontaCampoVariavel(campo, largura, etiqueta.Altura, CONSTANTES.VARIAVEL_CAMPO_38, string.Empty));
                        break;
                    case 37:
                        resultado.AppendLine(MontaCampoVariavel(campo, largura, etiqueta.Altura, CONSTANTES.VARIAVEL_CAMPO_37, string.Empty));
                        break;
                    case 9:
                        string unidade = configuracaoSistema.UnidMonetaria;
                        // The weight unit text is the currency plus SUFIXO_UNIDADE_PESO. Unlike
                        // field 10, it always passes an empty model, so the model tweaks in
                        // MontaCampoTexto do not apply.
                        campo.Texto = CONSTANTES.ESPACO_REVERSO + unidade + CONSTANTES.SUFIXO_UNIDADE_PESO;
                        string textoUnidadePeso = campo.Reverso
                            ? MontaCampoTexto(campo, largura, etiqueta.Altura, true, string.Empty)
                            : MontaCampoTexto(campo, largura, etiqueta.Altura, false, string.Empty);
                        resultado.AppendLine(textoUnidadePeso);
                        break;
                }

                // Second pass for fixed texts. General fixed texts outside the listed codes print
                // plainly unless marked reverse. 59 uses reverse handling only when its text
                // contains TEXTO_REVERSO_ESPECIAL, and 53 follows the lot block's rule. Any other
                // reverse-marked field prints reversed, and because that test comes before 55, 52
                // and 54, a reverse-marked field with one of those codes skips their conditions.
                // Codes 48 to 51 and 58 print nothing here unless marked reverse.
                if (CampoTextoFixoAttribute.RecuperaAtributo((EnumTipoCampoEtiqueta)campo.TcpCodigo))
                {
                    if (campo.TcpCodigo != 51 && campo.TcpCodigo != 50 && campo.TcpCodigo != 48 && campo.TcpCodigo != 49 && campo.TcpCodigo != 55
                        && campo.TcpCodigo != 54 && campo.TcpCodigo != 58 && campo.TcpCodigo != 52 && campo.TcpCodigo != 53 && campo.TcpCodigo != 59 && !campo.Reverso)
                    {
                        resultado.AppendLine(MontaCampoTexto(campo, largura, etiqueta.Altura, false, string.Empty));
                    }
                    else if (campo.TcpCodigo == 59)
                    {
                        if (!campo.Texto.Contains(CONSTANTES.TEXTO_REVERSO_ESPECIAL))
                        {
                            resultado.AppendLine(MontaCampoTexto(campo, largura, etiqueta.Altura, false, string.Empty));
                        }
                        else
                        {
                            resultado.AppendLine(MontaCampoTexto(campo, largura, etiqueta.Altura, campo.Reverso, numeroEtiqueta));
                        }
                    }
                    else if (campo.TcpCodigo == 53)
                    {
                        if (imprimeLoteData || numeroEtiqueta == CONSTANTES.ETIQUETA_MODELO_4 || numeroEtiqueta == CONSTANTES.ETIQUETA_MODELO_5)
                        {
                            resultado.AppendLine(MontaCampoTexto(campo, largura, etiqueta.Altura, false, string.Empty));
                        }
                    }
                    else if (campo.Reverso)
                    {
                        resultado.AppendLine(MontaCampoTexto(campo, largura, etiqueta.Altura, true, string.Empty));
                    }
                    else if (campo.TcpCodigo == 55)
                    {
                        resultado.AppendLine(CONSTANTES.CONDICAO_CAMPO_12);
                        resultado.AppendLine(MontaCampoTexto(campo, largura, etiqueta.Altura, campo.Reverso, numeroEtiqueta));
                        resultado.AppendLine(CONSTANTES.FIM_BLOCO);
                    }
                    else if (campo.TcpCodigo == 52)
                    {
                        // Field 52 is written only when lot and date printing is off, inside
                        // CONDICAO_CAMPO_52.
                        if (!imprimeLoteData)
                        {
                            resultado.AppendLine(CONSTANTES.CONDICAO_CAMPO_52);
                            resultado.AppendLine(MontaCampoTexto(campo, largura, etiqueta.Altura, campo.Reverso, numeroEtiqueta));
                            resultado.AppendLine(CONSTANTES.FIM_BLOCO);
                        }
                    }
                    else if (campo.TcpCodigo == 54)
                    {
                        resultado.AppendLine(CONSTANTES.CONDICAO_CAMPO_14);
                        resultado.AppendLine(MontaCampoTexto(campo, largura, etiqueta.Altura, false, string.Empty));
                        resultado.AppendLine(CONSTANTES.FIM_BLOCO);
                    }
                }
            }

            // Model-specific closing lines. Model 3 gets its closing line twice, and models other
            // than 1, 2 and 3 get none.
            if (numeroEtiqueta == CONSTANTES.ETIQUETA_MODELO_1)
            {
                resultado.AppendLine(CONSTANTES.FINAL_ETIQUETA_MODELO_1);
            }
            else if (numeroEtiqueta == CONSTANTES.ETIQUETA_MODELO_2)
            {
                resultado.AppendLine(CONSTANTES.FINAL_ETIQUETA_MODELO_2);
            }
            else if (numeroEtiqueta == CONSTANTES.ETIQUETA_MODELO_3)
            {
                resultado.AppendLine(CONSTANTES.FINAL_ETIQUETA_MODELO_3);
                resultado.AppendLine(CONSTANTES.FINAL_ETIQUETA_MODELO_3);
            }
            return resultado.ToString();
        }

        /// <summary>
        /// Lays out the nutrition table from its converted origin. The header starts 56 dots below
        /// the origin, the value rows start 134 dots below the header, and text sits 4 dots right
        /// of the table edge. The portion, per-hundred and daily value columns sit at +272, +336
        /// and +400: with xTabela 20 and yTabela 100, the header is at 156, the rows at 290 and the
        /// columns at 292, 356 and 420. The local functions append to the same builder, so call
        /// order is output order.
        /// </summary>
        private static string MontaTabelaNutricional(double posicaoX, double posicaoY, int largura, int altura)
        {
            var resultado = new StringBuilder();
            double xTabela = CalculaPosicaoX(posicaoX, largura);
            double yTabela = CalculaPosicaoY(posicaoY, altura);
            double yCabecalho = yTabela + 56;
            double yLinhas = yCabecalho + CONSTANTES.HEIGHT_CABECALHO_TABELA_NUTRICIONAL;
            double xTexto = xTabela + 4;

            void InicioLinha()
            {
                resultado.AppendLine(CONSTANTES.TN_LINHA_VALOR_1);
                resultado.AppendLine(CONSTANTES.TN_LINHA_VALOR_2);
            }

            void InicioColuna(double xColuna)
            {
                resultado.AppendLine(CONSTANTES.TN_COLUNA_INICIO);
                resultado.AppendLine(CONSTANTES.TN_COLUNA_VALOR);
                resultado.AppendLine(string.Format(CONSTANTES.TN_FORMATO_COLUNA_X, xColuna));
            }

            void BlocoValorDiario()
            {
                resultado.AppendLine(CONSTANTES.TN_LINHA_VD_1);
                resultado.AppendLine(CONSTANTES.TN_LINHA_VD_2);
                resultado.AppendLine(CONSTANTES.TN_LINHA_VD_3);
                resultado.AppendLine(CONSTANTES.TN_LINHA_VD_4);
                resultado.AppendLine(CONSTANTES.TN_LINHA_VD_5);
                resultado.AppendLine(CONSTANTES.TN_LINHA_VD_6);
                resultado.AppendLine(CONSTANTES.TN_LINHA_VD_7);
            }

            // Standard row: label, two label lines, the portion column with its value lines and
            // daily value block, then the per-hundred and daily value columns. Its format calls
            // receive the base yLinhas together with the row height 30, unlike the first six rows,
            // which get explicit offsets of 6, 36, 66 and so on.
            void LinhaCompleta(string rotulo, object xRotulo, string linha1, string linha2, string linha3, string linha4)
            {
                resultado.AppendLine(string.Format(rotulo, xRotulo, CONSTANTES.HEIGHT_LINHA_TAB_NUTRICIONAL, yLinhas));
                resultado.AppendLine(linha1);
                resultado.AppendLine(linha2);
                InicioLinha();
                InicioColuna(xTabela + 272);
                resultado.AppendLine(string.Format(CONSTANTES.TN_FORMATO_PORCAO_LINHA, CONSTANTES.HEIGHT_LINHA_TAB_NUTRICIONAL, yLinhas));
                resultado.AppendLine(linha3);
                resultado.AppendLine(linha4);
                BlocoValorDiario();
                InicioColuna(xTabela + 336);
                resultado.AppendLine(string.Format(CONSTANTES.TN_FORMATO_100G_LINHA, CONSTANTES.HEIGHT_LINHA_TAB_NUTRICIONAL, yLinhas));
                resultado.AppendLine(CONSTANTES.TN_LINHA_VD_FIM);
                InicioColuna(xTabela + 400);
                resultado.AppendLine(string.Format(CONSTANTES.TN_FORMATO_VD_LINHA, CONSTANTES.HEIGHT_LINHA_TAB_NUTRICIONAL, yLinhas));
            }

            resultado.AppendLine(CONSTANTES.TN_CABECALHO_01);
            resultado.AppendLine(CONSTANTES.TN_CABECALHO_02);
            resultado.AppendLine(CONSTANTES.TN_CABECALHO_03);
            resultado.AppendLine(CONSTANTES.TN_CABECALHO_04);
            resultado.AppendLine(CONSTANTES.TN_CABECALHO_05);
            resultado.AppendLine(CONSTANTES.TN_CABECALHO_06);
            resultado.AppendLine(string.Format(CONSTANTES.TN_FORMATO_DIMENSOES_1, 30, 360, 134));
            resultado.AppendLine(CONSTANTES.TN_CABECALHO_07);
            resultado.AppendLine(string.Format(CONSTANTES.TN_FORMATO_DIMENSOES_2, 30, 300, 134));
            resultado.AppendLine(CONSTANTES.TN_CABECALHO_08);
            // Outer box of the header: 464 wide and 50 tall from the header top, with line
            // thickness 2.
            resultado.AppendLine(string.Format(CONSTANTES.TN_FORMATO_CAIXA, xTabela, yCabecalho, xTabela + CONSTANTES.WIDTH_TABELA_NUTRICIONAL, yCabecalho + CONSTANTES.ALTURA_RODAPE_INFORMACAO_NUTRICIONAL, CONSTANTES.ESPESSURA_LINHA_INFORMACAO_NUTRICIONAL));
            resultado.AppendLine(CONSTANTES.TN_CABECALHO_09);
            resultado.AppendLine(CONSTANTES.TN_CABECALHO_10);
            resultado.AppendLine(CONSTANTES.TN_CABECALHO_11);
            resultado.AppendLine(CONSTANTES.TN_CABECALHO_12);
            resultado.AppendLine(CONSTANTES.TN_CABECALHO_13);
            resultado.AppendLine(CONSTANTES.TN_CABECALHO_14);
            resultado.AppendLine(CONSTANTES.TN_CABECALHO_15);
            resultado.AppendLine(string.Format(CONSTANTES.TN_FORMATO_POSICAO_Y, yTabela));
            resultado.AppendLine(string.Format(CONSTANTES.TN_FORMATO_TITULO, yCabecalho + 7));
            resultado.AppendLine(string.Format(CONSTANTES.FORMATO_BARRA, xTabela, yCabecalho + 48, 464, 2));
            resultado.AppendLine(string.Format(CONSTANTES.FORMATO_BARRA, xTabela, yCabecalho + 104, 464, 6));
            // Ten horizontal rules at yLinhas + 0, 30, …, 270. More rules follow at +300, +330 and
            // +360.
            for (int linha = 0; linha <= 270; linha += 30)
            {
                resultado.AppendLine(string.Format(CONSTANTES.FORMATO_BARRA, xTabela, yLinhas + linha, 464, 2));
            }
            resultado.AppendLine(CONSTANTES.TN_CABECALHO_16);
            resultado.AppendLine(string.Format(CONSTANTES.TN_FORMATO_LINHA_A, xTabela, yLinhas + 300, 464, 2));
            resultado.AppendLine(string.Format(CONSTANTES.TN_FORMATO_LINHA_B, xTabela, yLinhas + 300, 464, 4));
            resultado.AppendLine(CONSTANTES.FIM_BLOCO);
            resultado.AppendLine(string.Format(CONSTANTES.TN_FORMATO_LINHA_C, xTabela, yLinhas + 300, 464, 2));
            resultado.AppendLine(CONSTANTES.TN_CABECALHO_17);
            resultado.AppendLine(string.Format(CONSTANTES.FORMATO_BARRA, xTabela, yLinhas + 330, 464, 2));
            resultado.AppendLine(string.Format(CONSTANTES.TN_FORMATO_LINHA_A, xTabela, yLinhas + 360, 464, 2));
            resultado.AppendLine(string.Format(CONSTANTES.TN_FORMATO_LINHA_B, xTabela, yLinhas + 360, 464, 4));
            resultado.AppendLine(CONSTANTES.FIM_BLOCO);
            resultado.AppendLine(CONSTANTES.TN_CABECALHO_18);
            resultado.AppendLine(CONSTANTES.TN_CABECALHO_19);
            resultado.AppendLine(CONSTANTES.TN_CABECALHO_20);
            resultado.AppendLine(CONSTANTES.TN_CABECALHO_21);
            resultado.AppendLine(CONSTANTES.TN_CABECALHO_22);
            resultado.AppendLine(string.Format(CONSTANTES.TN_FORMATO_LINHA_D, xTabela, yLinhas, 30, 464, 4));
            resultado.AppendLine(string.Format(CONSTANTES.TN_FORMATO_LINHA_E, xTabela, yLinhas, 30, 464, 2));
            resultado.AppendLine(CONSTANTES.TN_CABECALHO_23);
            // Vertical separators for the three value columns, each 104 dots tall, starting 104
            // below the header top.
            resultado.AppendLine(string.Format(CONSTANTES.TN_FORMATO_COLUNA, xTabela + 400, yCabecalho + 104, 104));
            resultado.AppendLine(string.Format(CONSTANTES.TN_FORMATO_COLUNA, xTabela + 336, yCabecalho + 104, 104));
            resultado.AppendLine(string.Format(CONSTANTES.TN_FORMATO_COLUNA, xTabela + 272, yCabecalho + 104, 104));
            resultado.AppendLine(CONSTANTES.TN_CABECALHO_24);
            resultado.AppendLine(CONSTANTES.TN_CABECALHO_25);
            resultado.AppendLine(CONSTANTES.TN_CABECALHO_26);
            resultado.AppendLine(CONSTANTES.TN_CABECALHO_27);
            resultado.AppendLine(CONSTANTES.TN_CABECALHO_28);
            resultado.AppendLine(CONSTANTES.TN_CABECALHO_29);
            resultado.AppendLine(CONSTANTES.TN_CABECALHO_30);
            resultado.AppendLine(CONSTANTES.TN_CABECALHO_31);
            resultado.AppendLine(CONSTANTES.TN_CABECALHO_32);
            resultado.AppendLine(CONSTANTES.TN_CABECALHO_33);
            resultado.AppendLine(CONSTANTES.TN_CABECALHO_34);
            resultado.AppendLine(CONSTANTES.TN_CABECALHO_35);
            resultado.AppendLine(CONSTANTES.TN_CABECALHO_36);
            resultado.AppendLine(CONSTANTES.TN_CABECALHO_37);
            resultado.AppendLine(CONSTANTES.TN_CABECALHO_38);
            resultado.AppendLine(CONSTANTES.TN_CABECALHO_39);
            resultado.AppendLine(CONSTANTES.TN_CABECALHO_40);
            resultado.AppendLine(CONSTANTES.TN_CABECALHO_41);
            resultado.AppendLine(CONSTANTES.TN_CABECALHO_42);
            resultado.AppendLine(CONSTANTES.TN_CABECALHO_43);
            resultado.AppendLine(CONSTANTES.TN_CABECALHO_44);
            resultado.AppendLine(string.Format(CONSTANTES.TN_FORMATO_TEXTO_1, xTexto, yCabecalho + 48));
            resultado.AppendLine(string.Format(CONSTANTES.TN_FORMATO_TEXTO_2, xTexto + 230, yCabecalho + 48));
            resultado.AppendLine(string.Format(CONSTANTES.TN_FORMATO_TEXTO_3, xTexto, yCabecalho + 80));
            resultado.AppendLine(string.Format(CONSTANTES.TN_FORMATO_TEXTO_4, xTexto + 80, yCabecalho + 80));
            resultado.AppendLine(CONSTANTES.TN_CABECALHO_45);

            // Column titles sit at the same +272, +336 and +400 positions, 112 dots below the
            // header top.
            resultado.AppendLine(CONSTANTES.TN_COLUNA_INICIO);
            resultado.AppendLine(CONSTANTES.TN_COLUNA_TITULO);
            resultado.AppendLine(string.Format(CONSTANTES.TN_FORMATO_COLUNA_X_TITULO, xTabela + 272));
            resultado.AppendLine(string.Format(CONSTANTES.TN_FORMATO_TITULO_PORCAO, yCabecalho + 112));
            resultado.AppendLine(CONSTANTES.TN_CABECALHO_46);
            resultado.AppendLine(CONSTANTES.TN_CABECALHO_47);
            resultado.AppendLine(CONSTANTES.TN_COLUNA_INICIO);
            resultado.AppendLine(CONSTANTES.TN_COLUNA_TITULO);
            resultado.AppendLine(string.Format(CONSTANTES.TN_FORMATO_COLUNA_X_TITULO, xTabela + 336));
            resultado.AppendLine(string.Format(CONSTANTES.TN_FORMATO_TITULO_100G, yCabecalho + 112));
            resultado.AppendLine(CONSTANTES.TN_CABECALHO_48);
            resultado.AppendLine(CONSTANTES.TN_COLUNA_INICIO);
            resultado.AppendLine(CONSTANTES.TN_COLUNA_TITULO);
            resultado.AppendLine(string.Format(CONSTANTES.TN_FORMATO_COLUNA_X_TITULO_VD, xTabela + 400));
            resultado.AppendLine(string.Format(CONSTANTES.TN_FORMATO_TITULO_VD, yCabecalho + 112));

            // Valor energético
            resultado.AppendLine(string.Format(CONSTANTES.TN_ENERGIA_ROTULO, xTexto, yLinhas + 6));
            resultado.AppendLine(CONSTANTES.TN_ENERGIA_1);
            resultado.AppendLine(CONSTANTES.TN_ENERGIA_2);
            InicioLinha();
            InicioColuna(xTabela + 272);
            resultado.AppendLine(string.Format(CONSTANTES.TN_FORMATO_VALOR_PORCAO, yLinhas + 6));
            resultado.AppendLine(CONSTANTES.TN_ENERGIA_3);
            resultado.AppendLine(CONSTANTES.TN_ENERGIA_4);
            BlocoValorDiario();
            InicioColuna(xTabela + 336);
            resultado.AppendLine(string.Format(CONSTANTES.TN_FORMATO_VALOR_100G, yLinhas + 6));
            resultado.AppendLine(CONSTANTES.TN_LINHA_VD_FIM);
            InicioColuna(xTabela + 400);
            resultado.AppendLine(string.Format(CONSTANTES.TN_FORMATO_VALOR_VD, yLinhas + 6));

            // Carboidratos
            resultado.AppendLine(string.Format(CONSTANTES.TN_CARBOIDRATOS_ROTULO, xTexto, yLinhas + 30 + 6));
            resultado.AppendLine(CONSTANTES.TN_CARBOIDRATOS_1);
            resultado.AppendLine(CONSTANTES.TN_CARBOIDRATOS_2);
            InicioLinha();
            InicioColuna(xTabela + 272);
            resultado.AppendLine(string.Format(CONSTANTES.TN_FORMATO_VALOR_PORCAO, yLinhas + 30 + 6));
            resultado.AppendLine(CONSTANTES.TN_CARBOIDRATOS_3);
            resultado.AppendLine(CONSTANTES.TN_CARBOIDRATOS_4);
            BlocoValorDiario();
            InicioColuna(xTabela + 336);
            resultado.AppendLine(string.Format(CONSTANTES.TN_FORMATO_VALOR_100G, yLinhas + 30 + 6));
            resultado.AppendLine(CONSTANTES.TN_LINHA_VD_FIM);
            InicioColuna(xTabela + 400);
            resultado.AppendLine(string.Format(CONSTANTES.TN_FORMATO_VALOR_VD, yLinhas + 30 + 6));

            // Açúcares totais
            resultado.AppendLine(string.Format(CONSTANTES.TN_ACUCARES_TOTAIS_ROTULO, xTexto + 10, yLinhas + 60 + 6));
            // The totals row is indented 10 dots, and the added sugars, lactose and galactose rows
            // 20.
            resultado.AppendLine(CONSTANTES.TN_ACUCARES_TOTAIS_1);
            resultado.AppendLine(CONSTANTES.TN_ACUCARES_TOTAIS_2);
            InicioLinha();
            InicioColuna(xTabela + 272);
            resultado.AppendLine(string.Format(CONSTANTES.TN_FORMATO_VALOR_PORCAO, yLinhas + 60 + 6));
            resultado.AppendLine(CONSTANTES.TN_ACUCARES_TOTAIS_3);
            resultado.AppendLine(CONSTANTES.TN_ACUCARES_TOTAIS_4);
            BlocoValorDiario();
            InicioColuna(xTabela + 336);
            resultado.AppendLine(string.Format(CONSTANTES.TN_FORMATO_VALOR_100G, yLinhas + 60 + 6));
            resultado.AppendLine(CONSTANTES.TN_LINHA_VD_FIM);
            InicioColuna(xTabela + 400);
            resultado.AppendLine(string.Format(CONSTANTES.TN_FORMATO_VALOR_VD, yLinhas + 60 + 6));

            // Açúcares adicionados
            resultado.AppendLine(string.Format(CONSTANTES.TN_ACUCARES_ADICIONADOS_ROTULO, xTexto + 20, yLinhas + 90 + 6));
            resultado.AppendLine(CONSTANTES.TN_ACUCARES_ADICIONADOS_1);
            resultado.AppendLine(CONSTANTES.TN_ACUCARES_ADICIONADOS_2);
            InicioLinha();
            InicioColuna(xTabela + 272);
            resultado.AppendLine(string.Format(CONSTANTES.TN_FORMATO_VALOR_PORCAO, yLinhas + 90 + 6));
            resultado.AppendLine(CONSTANTES.TN_ACUCARES_ADICIONADOS_3);
            resultado.AppendLine(CONSTANTES.TN_ACUCARES_ADICIONADOS_4);
            BlocoValorDiario();
            InicioColuna(xTabela + 336);
            resultado.AppendLine(string.Format(CONSTANTES.TN_FORMATO_VALOR_100G, yLinhas + 90 + 6));
            resultado.AppendLine(CONSTANTES.TN_LINHA_VD_FIM);
            InicioColuna(xTabela + 400);
            resultado.AppendLine(string.Format(CONSTANTES.TN_FORMATO_VALOR_VD, yLinhas + 90 + 6));

            // Lactose
            resultado.AppendLine(string.Format(CONSTANTES.TN_LACTOSE_ROTULO, xTexto + 20, yLinhas + 120 + 6));
            // Lactose and galactose rows have no daily value column. The portion column ends with
            // TN_LINHA_SEM_VD, and the per-hundred column is the last.
            resultado.AppendLine(CONSTANTES.TN_LACTOSE_1);
            resultado.AppendLine(CONSTANTES.TN_LACTOSE_2);
            InicioLinha();
            InicioColuna(xTabela + 272);
            resultado.AppendLine(string.Format(CONSTANTES.TN_FORMATO_VALOR_PORCAO_SEM_VD, yLinhas + 120 + 6));
            resultado.AppendLine(CONSTANTES.TN_LACTOSE_3);
            resultado.AppendLine(CONSTANTES.TN_LACTOSE_4);
            resultado.AppendLine(CONSTANTES.TN_LINHA_SEM_VD);
            resultado.AppendLine(CONSTANTES.TN_LINHA_VD_7);
            InicioColuna(xTabela + 336);
            resultado.AppendLine(string.Format(CONSTANTES.TN_FORMATO_VALOR_100G_SEM_VD, yLinhas + 120 + 6));

            // Galactose
            resultado.AppendLine(string.Format(CONSTANTES.TN_GALACTOSE_ROTULO, xTexto + 20, yLinhas + 150 + 6));
            resultado.AppendLine(CONSTANTES.TN_GALACTOSE_1);
            resultado.AppendLine(CONSTANTES.TN_GALACTOSE_2);
            InicioLinha();
            InicioColuna(xTabela + 272);
            resultado.AppendLine(string.Format(CONSTANTES.TN_FORMATO_VALOR_PORCAO_SEM_VD, yLinhas + 150 + 6));
            resultado.AppendLine(CONSTANTES.TN_GALACTOSE_3);
            resultado.AppendLine(CONSTANTES.TN_GALACTOSE_4);
            resultado.AppendLine(CONSTANTES.TN_LINHA_SEM_VD);
            resultado.AppendLine(CONSTANTES.TN_LINHA_VD_7);
            InicioColuna(xTabela + 336);
            resultado.AppendLine(string.Format(CONSTANTES.TN_FORMATO_VALOR_100G_SEM_VD, yLinhas + 150 + 6));

            LinhaCompleta(CONSTANTES.TN_PROTEINAS_ROTULO, xTexto, CONSTANTES.TN_PROTEINAS_1, CONSTANTES.TN_PROTEINAS_2, CONSTANTES.TN_PROTEINAS_3, CONSTANTES.TN_PROTEINAS_4);
            resultado.AppendLine(CONSTANTES.TN_LINHA_FIM);

            LinhaCompleta(CONSTANTES.TN_GORDURAS_TOTAIS_ROTULO, xTexto, CONSTANTES.TN_GORDURAS_TOTAIS_1, CONSTANTES.TN_GORDURAS_TOTAIS_2, CONSTANTES.TN_GORDURAS_TOTAIS_3, CONSTANTES.TN_GORDURAS_TOTAIS_4);
            resultado.AppendLine(CONSTANTES.TN_LINHA_FIM);

            LinhaCompleta(CONSTANTES.TN_GORDURAS_SATURADAS_ROTULO, xTexto + 10, CONSTANTES.TN_GORDURAS_SATURADAS_1, CONSTANTES.TN_GORDURAS_SATURADAS_2, CONSTANTES.TN_GORDURAS_SATURADAS_3, CONSTANTES.TN_GORDURAS_SATURADAS_4);
            resultado.AppendLine(CONSTANTES.TN_LINHA_FIM);

            LinhaCompleta(CONSTANTES.TN_GORDURAS_TRANS_ROTULO, xTexto + 10, CONSTANTES.TN_GORDURAS_TRANS_1, CONSTANTES.TN_GORDURAS_TRANS_2, CONSTANTES.TN_GORDURAS_TRANS_3, CONSTANTES.TN_GORDURAS_TRANS_4);
            resultado.AppendLine(CONSTANTES.TN_LINHA_FIM);

            // The optional fat and cholesterol rows come between trans fat and fiber, in this
            // fixed order. Each call wraps its rows in a condition built from the field id.
            resultado.Append(MontaLinhaExtraInfoNutriRDC429(EnumConfiguracaoInformacaoNutricionalRDC429.GordurasMonoinsaturadas, xTexto, yLinhas, xTabela));
            resultado.Append(MontaLinhaExtraInfoNutriRDC429(EnumConfiguracaoInformacaoNutricionalRDC429.Omega9, xTexto, yLinhas, xTabela));
            resultado.Append(MontaLinhaExtraInfoNutriRDC429(EnumConfiguracaoInformacaoNutricionalRDC429.AcidoOleico, xTexto, yLinhas, xTabela));
            resultado.Append(MontaLinhaExtraInfoNutriRDC429(EnumConfiguracaoInformacaoNutricionalRDC429.GordurasPoliInsaturadas, xTexto, yLinhas, xTabela));
            resultado.Append(MontaLinhaExtraInfoNutriRDC429(EnumConfiguracaoInformacaoNutricionalRDC429.Omega6, xTexto, yLinhas, xTabela));
            resultado.Append(MontaLinhaExtraInfoNutriRDC429(EnumConfiguracaoInformacaoNutricionalRDC429.AcidoLinoleico, xTexto, yLinhas, xTabela));
            resultado.Append(MontaLinhaExtraInfoNutriRDC429(EnumConfiguracaoInformacaoNutricionalRDC429.ARA, xTexto, yLinhas, xTabela));
            resultado.Append(MontaLinhaExtraInfoNutriRDC429(EnumConfiguracaoInformacaoNutricionalRDC429.Omega3, xTexto, yLinhas, xTabela));
            resultado.Append(MontaLinhaExtraInfoNutriRDC429(EnumConfiguracaoInformacaoNutricionalRDC429.AcidoLinolenico, xTexto, yLinhas, xTabela));
            resultado.Append(MontaLinhaExtraInfoNutriRDC429(EnumConfiguracaoInformacaoNutricionalRDC429.EPA, xTexto, yLinhas, xTabela));
            resultado.Append(MontaLinhaExtraInfoNutriRDC429(EnumConfiguracaoInformacaoNutricionalRDC429.DHA, xTexto, yLinhas, xTabela));
            resultado.Append(MontaLinhaExtraInfoNutriRDC429(EnumConfiguracaoInformacaoNutricionalRDC429.Colesterol, xTexto, yLinhas, xTabela));

            LinhaCompleta(CONSTANTES.TN_FIBRA_ROTULO, xTexto, CONSTANTES.TN_FIBRA_1, CONSTANTES.TN_FIBRA_2, CONSTANTES.TN_FIBRA_3, CONSTANTES.TN_FIBRA_4);
            resultado.AppendLine(CONSTANTES.TN_LINHA_FIM);

            LinhaCompleta(CONSTANTES.TN_SODIO_ROTULO, xTexto, CONSTANTES.TN_SODIO_1, CONSTANTES.TN_SODIO_2, CONSTANTES.TN_SODIO_3, CONSTANTES.TN_SODIO_4);
            // The footer texts are placed relative to the header, 5 and 27 dots below its top, not
            // below the last row.
            resultado.AppendLine(string.Format(CONSTANTES.TN_FORMATO_RODAPE_1, xTexto, yCabecalho + 5));
            resultado.AppendLine(string.Format(CONSTANTES.TN_FORMATO_RODAPE_2, xTexto, yCabecalho + 27));
            resultado.AppendLine(CONSTANTES.TN_LINHA_FIM);

            // DemaisConstituintes comes last, after sodium and the footer, followed by the closing
            // TN_FIM.
            resultado.Append(MontaLinhaExtraInfoNutriRDC429(EnumConfiguracaoInformacaoNutricionalRDC429.DemaisConstituintes, xTexto, yLinhas, xTabela));
            resultado.AppendLine(CONSTANTES.TN_FIM);
            return resultado.ToString();
        }

        /// <summary>
        /// Lists the values of an enum type with their display text. The text is the translated tag
        /// when the value carries a translation tag attribute, otherwise its Description attribute.
        /// Values whose upper-cased text equals NENHUMA_CASA_DECIMAL_NUTRICIONAL are left out. A
        /// null type gives an empty list; any exception, including a missing text, is logged and
        /// gives null.
        /// </summary>
        public static System.Collections.Generic.List<CamposAdicionaisTraduzidoImpressorTO> MontaListaTraduzidaCloud(Type enumerador)
        {
            string descTraduzida;
            try
            {
                var camposAdTraduzido = new System.Collections.Generic.List<CamposAdicionaisTraduzidoImpressorTO>();

                // The translator instance is fetched once and reused for every value.
                Alnolor.MGV7.Comuns.Utils.TraducaoAlnolor traducao = Alnolor.MGV7.Comuns.Utils.TraducaoAlnolor.ObtemInstancia();

                if (enumerador != null)
                {
                    foreach (Enum item in Enum.GetValues(enumerador))
                    {
                        object ID = RecuperaTipoCampoAdicional(item);

                        if (ID != null)
                        {
                            descTraduzida = traducao.TraduzTag(Convert.ToInt32(ID));
                        }
                        else
                        {
                            descTraduzida = LeitorAtributo.RecuperaDescriptionAttribute(item); 
                        }

                        if (descTraduzida.ToUpper() != CONSTANTES.NENHUMA_CASA_DECIMAL_NUTRICIONAL)
                        {
                            camposAdTraduzido.Add(new CamposAdicionaisTraduzidoImpressorTO(descTraduzida, item));
                        }
                    }
                }
                return camposAdTraduzido;

            }
            catch (Exception ex)
            {
                LoggerApp.GeraLog(ex.ToString(), Componentes.Logger.CategoriaLogAplicacao.APLICACAO, false, true);

                return null;
            }
        }

        /// <summary>
        /// Scales a nutrient value to a hundred units of portion: 100 × value / portion, rounded as
        /// RecuperaFatorPorcao does with its flag set. A portion of 0 gives 0 instead of dividing
        /// by zero. 3.5 in a portion of 30 gives 11.67, rounded to 12.
        /// </summary>
        private static Double CalculaPorcao(Double valorOriginal, int qtdPorcao)
        {
            if (qtdPorcao == 0)
            {
                return 0;
            }

            return RecuperaFatorPorcao(100.0 * (valorOriginal / Convert.ToDouble(qtdPorcao)), true);
        }

        /// <summary>
        /// Values under 10 pass through unchanged. At 10 or above, a fractional part below 0.5 is
        /// truncated and anything else is rounded away from zero; with the flag off, exactly 0.5 is
        /// also truncated. So 12.5 gives 13 with the flag and 12 without, and 12.4 gives 12 either
        /// way.
        /// </summary>
        private static Double RecuperaFatorPorcao(Double valorOriginal, Boolean suprimirSimboloPorcentagem)
        {
            if (valorOriginal >= 10)
            {
                if (suprimirSimboloPorcentagem)
                {
                    if (valorOriginal % 1 < 0.5)
                    {
                        return Math.Truncate(valorOriginal);
                    }
                    return Math.Round(valorOriginal, MidpointRounding.AwayFromZero);
                }

                if (valorOriginal % 1 <= 0.5)
                {
                    return Math.Truncate(valorOriginal);
                }
                return Math.Round(valorOriginal, MidpointRounding.AwayFromZero);
            }

            return valorOriginal;
        }

        /// <summary>
        /// Formats a per-hundred value; a null value gives "0". A value of 10 or more is already
        /// whole after CalculaPorcao and prints as an integer. Below 10 the decision rests on the
        /// current culture's text: if it contains a comma, the part from the comma on is compared
        /// with CALCULO_DECIMAL_DECIMAIS_SUPERIOR to choose between rounding and the
        /// STR_DECIMAIS_SUPERIOR format. Text without a comma, such as "4" or any value under a
        /// dot-separated culture, is rounded to a whole number.
        /// </summary>
        private static string RetornaFatorPorcao(Decimal? valorOriginal, Int32 qtdPorcao)
        {
            if (valorOriginal != null)
            {
                Double valorProporcionalPorcao = CalculaPorcao(Convert.ToDouble(valorOriginal), Convert.ToInt32(qtdPorcao));

                if (valorProporcionalPorcao >= 10)
                {
                    return Math.Round(valorProporcionalPorcao).ToString();
                }
                if (valorProporcionalPorcao < 10)
                {
                    if (valorProporcionalPorcao.ToString().Contains(","))
                    {
                        if (valorProporcionalPorcao.ToString().Substring(valorProporcionalPorcao.ToString().IndexOf(','))
                            .Equals(CONSTANTES.CALCULO_DECIMAL_DECIMAIS_SUPERIOR))
                            return Math.Round(valorProporcionalPorcao).ToString();
                        return valorProporcionalPorcao.ToString(CONSTANTES.STR_DECIMAIS_SUPERIOR);
                    }
                    return Math.Round(valorProporcionalPorcao).ToString();

                }
                return valorProporcionalPorcao.ToString(CONSTANTES.STR_DECIMAIS_SUPERIOR);
            }

            return "0";
        }

        private static String RetornaFatorPorcao(Decimal? valorOriginal)
        {
            if (valorOriginal >= 10)
            {
                return Math.Round(Convert.ToDouble(valorOriginal)).ToString();
            }
            if (valorOriginal < 10)
            {
                if (valorOriginal.ToString().Contains(","))
                {
                    if (valorOriginal.ToString().Substring(valorOriginal.ToString().IndexOf(','))
                    .Equals(CONSTANTES.CALCULO_DECIMAL_DECIMAIS_SUPERIOR))
                        return Math.Round(Convert.ToDouble(valorOriginal)).ToString();
                    return Convert.ToDouble(valorOriginal).ToString(CONSTANTES.STR_DECIMAIS_SUPERIOR);
                }
                return Convert.ToDouble(valorOriginal).ToString(CONSTANTES.STR_DECIMAIS_SUPERIOR);
            }
            return Convert.ToDouble(valorOriginal).ToString(CONSTANTES.STR_DECIMAIS_SUPERIOR);
        }

        /// <summary>
        /// Método que recupera a descrição da unidade de porção.
        /// </summary>
        /// <param name="infoNutricional"></param>
        /// <returns></returns>
        private static string RecuperaFatorPorcaoDescUnidade(InformacaoNutricionalRDC429TO infoNutricional)
        {
            // Builds the portion description field: quantity and translated unit, then the
            // household measure, its fraction and its translated description. Each part is closed
            // by ASPAS_FECHADA and the last by ASPAS_FINAL_UNIDADE. A custom fraction is written
            // as numerator/denominator (1 and 2 give "1/2"); otherwise the fraction enum's
            // translated text is used.
            string unidadeMedida = string.Empty;
            unidadeMedida += infoNutricional.QtdPorcao.ToString();
            unidadeMedida += TraducaoAlnolor.TraduzTagCache(Enumerador.RecuperaTraducaoTagAttribute((UnidadePorcaoEnum)infoNutricional.UnidadePorcao).Value, string.Empty);
            unidadeMedida += CONSTANTES.ASPAS_FECHADA;
            unidadeMedida += CONSTANTES.ASPAS_ABERTA;
            unidadeMedida += infoNutricional.MedidaCaseira.ToString();
            unidadeMedida += CONSTANTES.ASPAS_FECHADA;

            if (infoNutricional.UtilizaFracaoMedidaCaseiraPersonalizada)
            {
                unidadeMedida += infoNutricional.NumeradorFracaoMedidaCaseiraPersonalizada + "/" + infoNutricional.DenominadorFracaoMedidaCaseiraPersonalizada;
            }
            else
            {
                unidadeMedida += TraducaoAlnolor.TraduzTagCache(Enumerador.RecuperaTraducaoTagAttribute((FracaoMedidaCaseiraEnum)infoNutricional.FracaoMedidaCaseira).Value, string.Empty);
            }
            unidadeMedida += CONSTANTES.ASPAS_FECHADA;
            unidadeMedida += TraducaoAlnolor.TraduzTagCache(Enumerador.RecuperaTraducaoTagAttribute((DescMedidaCaseiraEnum)infoNutricional.DescricaoMedidaCaseira).Value, string.Empty);
            unidadeMedida += CONSTANTES.ASPAS_FINAL_UNIDADE;

            return unidadeMedida;
        }


        /// <summary>
        /// Builds the buffet order slip. Its height is (products + 1) × 40 for the list plus header
        /// and footer areas. Each area is 232, or 168 without a barcode, plus 184 when that header
        /// or footer is printed. With header, footer, barcode and 3 products: 160 + 416 + 416 = 992
        /// dots, or 124 after dividing by 8. Header items go above posicaoInicialHeight, the list
        /// starts at heightRelativo, and the footer follows the list.
        /// </summary>
        private static string MontaComandaDLCMD(ComandaImpressorTO info, bool isTara, bool montaroDLCMD, string A)
        {
            #region _Declaração_Inicial_

            var resultado = new StringBuilder();

            int heightConteudoCompletoInfo = (info.NomesProdutos.Count + 1) * CONSTANTES.HEIGHT_LINHA_TAB;
            var heightRelativo = 0;
            var heightRodape = 0;
            var heightCabecalho = CONSTANTES.HEIGHT_INFORMACOES;

            // Without a barcode, the area added to both the header and footer heights shrinks from
            // 232 to 168.
            if (!info.CodigoBarras.ImprimeCodigoDeBarras) heightCabecalho = 168;

            if (info.Cabecalho.ImprimeCabecalho)
            {
                heightRelativo = CONSTANTES.HEIGHT_CABECALHO + heightCabecalho;
            }
            else
            {
                heightRelativo = heightCabecalho;
            }

            if (info.Rodape.ImprimeRodape)
            {
                heightRodape = CONSTANTES.HEIGHT_RODAPE + heightCabecalho;
            }
            else
            {
                heightRodape = heightCabecalho;
            }

            // All operands are int, so the division truncates before the result becomes a double.
            // 996 / 8 gives 124, not 124.5, and the Math.Round below changes nothing.
            Double heightTotalLabel = (heightConteudoCompletoInfo + heightRelativo + heightRodape) / CONSTANTES.CONVERSOR_203DPI_IMPRESSOR;

            // The values labels sit 12 dots below the list start, and the title rule 40 dots below
            // it.
            var posLabelValoresbuffet = heightRelativo + 12;
            var posLabelPrecoKgbuffet = heightRelativo + 40;
            // 184 when the header is printed and 0 otherwise. With the header, its image goes at
            // 184 − 180 = 4 and its two lines at 109 and 144.
            var posicaoInicialHeight = heightRelativo - heightCabecalho;

            #endregion

            #region _COMANDO_DELETE_E_DLCMD_

            // Callers pass the card flag here. True skips the delete and download wrapper and the
            // finalizer at the end, leaving only the slip commands.
            if (!montaroDLCMD)
            {
                resultado.AppendLine(CONSTANTES.COMANDO_DELETE + EnvioComandosTSPL.DESTINO_CARGA_IMPRESSOR + CONSTANTES.ARQUIVO_COMANDA);
                resultado.AppendLine(CONSTANTES.COMANDO_DOWNLOAD + EnvioComandosTSPL.DESTINO_CARGA_IMPRESSOR + CONSTANTES.ARQUIVO_COMANDA);
            }

            resultado.AppendLine(CONSTANTES.RESET);
            resultado.AppendLine(CONSTANTES.BUFFER);
            resultado.AppendLine(CONSTANTES.BUFFER_COMANDA);
            resultado.AppendLine(string.Format(CONSTANTES.EDITAR_TAMANHO, Math.Round(heightTotalLabel)));
            resultado.AppendLine(CONSTANTES.SETGAP);
            resultado.AppendLine(CONSTANTES.RESTORE_DEFAULTS);
            resultado.AppendLine(CONSTANTES.LIMPAR_BUFFER);
            resultado.AppendLine(CONSTANTES.LIMPAR_TELA_COMANDA);
            #endregion

            #region _Geração_Cabeçalho_

            if (info.Cabecalho.ImprimeCabecalho)
            {
                if (info.Cabecalho.Imagem)
                {
                    resultado.AppendLine(string.Format(CONSTANTES.CABECALHO_COMANDA_BMP, (posicaoInicialHeight - 180)));
                }
                if (!String.IsNullOrEmpty(info.Cabecalho.Linha1))
                {
                    resultado.AppendLine(CONSTANTES.INICIO_TEXTO + info.Cabecalho.Linha1 + CONSTANTES.FIM_TEXTO_COMANDA);
                    resultado.AppendLine(CONSTANTES.TAMANHO_FONTE);
                    resultado.AppendLine(CONSTANTES.COMBINACOES_TAMANHO_FONTE);
                    resultado.AppendLine(String.Format(CONSTANTES.TEXT, (posicaoInicialHeight - 75), info.Cabecalho.Linha1));
                }
                if (!String.IsNullOrEmpty(info.Cabecalho.Linha2))
                {
                    resultado.AppendLine(CONSTANTES.INICIO_TEXTO + info.Cabecalho.Linha2 + CONSTANTES.FIM_TEXTO_COMANDA);
                    resultado.AppendLine(CONSTANTES.TAMANHO_FONTE);
                    resultado.AppendLine(CONSTANTES.COMBINACOES_TAMANHO_FONTE);
                    resultado.AppendLine(String.Format(CONSTANTES.TEXT, (posicaoInicialHeight - 40), info.Cabecalho.Linha2));
                }
            }

            #endregion

            #region Geração_Etiquetas

            // Column titles and the price, per-kilo and optional tare lines sit at fixed offsets
            // of 0, 28, 56 and 90 from posicaoInicialHeight.
            resultado.AppendLine(string.Format(CONSTANTES.DESENHAR_LINHA, (posicaoInicialHeight + 28)));
            resultado.AppendLine(string.Format(CONSTANTES.COMANDO_DESCRICAO_ITEM, (posicaoInicialHeight + 90)));
            resultado.AppendLine(string.Format(CONSTANTES.COMANDO_THEAD, posicaoInicialHeight));
            resultado.AppendLine(string.Format(CONSTANTES.COMANDO_TBODY, (posicaoInicialHeight + 28)));
            resultado.AppendLine(string.Format(CONSTANTES.COMANDO_DESCRICAOPRECO, (posicaoInicialHeight + 28)));
            if (isTara)
            {
                resultado.AppendLine(string.Format(CONSTANTES.COMANDO_PRODUTO_TARA, (posicaoInicialHeight + 56)));
            }

            resultado.AppendLine(CONSTANTES.LINHA_TAB);
            resultado.AppendLine(string.Format(CONSTANTES.COMANDO_DESCRICAOKG, posicaoInicialHeight));
            resultado.AppendLine(CONSTANTES.FIM_BLOCO);
            resultado.AppendLine(string.Format(CONSTANTES.B_MINIMA, posicaoInicialHeight));
            resultado.AppendLine(CONSTANTES.LINHA_TAB);
            resultado.AppendLine(string.Format(CONSTANTES.B_LIVRE_BUFFET, posicaoInicialHeight));
            resultado.AppendLine(CONSTANTES.FIM_BLOCO);
            resultado.AppendLine(string.Format(CONSTANTES.COMANDO_PRECO_PRODUTO, (posicaoInicialHeight + 28)));
            resultado.AppendLine(string.Format(CONSTANTES.COMANDO_PRECO_KG, (posicaoInicialHeight + 28)));
            if (isTara)
            {
                resultado.AppendLine(string.Format(CONSTANTES.COMANDO_PRECO_TARA, (posicaoInicialHeight + 56)));
            }

            resultado.AppendLine(CONSTANTES.SEPARADOR_COMANDA);
            // The barcode line and its B_CODIGOBARRAS value, 8 dots higher, are written whether or
            // not the barcode itself is printed.
            resultado.AppendLine(string.Format(CONSTANTES.LINHA_CODIGO_BARRAS_COMANDA, (posicaoInicialHeight + 100)));
            resultado.AppendLine(string.Format(CONSTANTES.B_CODIGOBARRAS, posicaoInicialHeight + 100 - CONSTANTES.CONVERSOR_203DPI_IMPRESSOR));

            if (info.CodigoBarras.ImprimeCodigoDeBarras)
            {
                // The barcode type text from TipoCodigoBarras is printed 140 dots below
                // posicaoInicialHeight, after the fixed barcode block.
                string tipoCdBarras = TipoCodigoBarras(info.CodigoBarras);
                resultado.AppendLine(CONSTANTES.CODIGO_BARRAS_COMANDA_01);
                resultado.AppendLine(CONSTANTES.CODIGO_BARRAS_COMANDA_02);
                resultado.AppendLine(CONSTANTES.CODIGO_BARRAS_COMANDA_03);
                resultado.AppendLine(CONSTANTES.CODIGO_BARRAS_COMANDA_04);
                resultado.AppendLine(CONSTANTES.CODIGO_BARRAS_COMANDA_05);
                resultado.AppendLine(CONSTANTES.CODIGO_BARRAS_COMANDA_06);
                resultado.AppendLine(CONSTANTES.CODIGO_BARRAS_COMANDA_07);
                resultado.AppendLine(CONSTANTES.CODIGO_BARRAS_COMANDA_08);
                resultado.AppendLine(CONSTANTES.CODIGO_BARRAS_COMANDA_09);
                resultado.AppendLine(CONSTANTES.CODIGO_BARRAS_COMANDA_10);
                resultado.AppendLine(CONSTANTES.CODIGO_BARRAS_COMANDA_11);
                resultado.AppendLine(CONSTANTES.CODIGO_BARRAS_COMANDA_12);
                resultado.AppendLine(CONSTANTES.CODIGO_BARRAS_COMANDA_13);
                resultado.AppendLine(CONSTANTES.CODIGO_BARRAS_COMANDA_14);
                resultado.AppendLine(CONSTANTES.CODIGO_BARRAS_COMANDA_15);
                resultado.AppendLine(CONSTANTES.CODIGO_BARRAS_COMANDA_16);
                resultado.AppendLine(CONSTANTES.CODIGO_BARRAS_COMANDA_17);
                resultado.AppendLine(CONSTANTES.CODIGO_BARRAS_COMANDA_18);
                resultado.AppendLine(CONSTANTES.FIM_BLOCO);
                resultado.AppendLine(CONSTANTES.CODIGO_BARRAS_COMANDA_19);
                resultado.AppendLine(CONSTANTES.CODIGO_BARRAS_COMANDA_20);
                resultado.AppendLine(CONSTANTES.CODIGO_BARRAS_COMANDA_21);
                resultado.AppendLine(CONSTANTES.CODIGO_BARRAS_COMANDA_22);
                resultado.AppendLine(CONSTANTES.CODIGO_BARRAS_COMANDA_23);
                resultado.AppendLine(CONSTANTES.FIM_BLOCO);
                resultado.AppendLine(CONSTANTES.CODIGO_BARRAS_COMANDA_24);
                resultado.AppendLine(string.Format(CONSTANTES.TEXT_CDBARRAS, posicaoInicialHeight + 140, tipoCdBarras));
            }

            #endregion

            #region _Geração_Valores_Bufet_

            // The product area spans from heightRelativo to heightRelativo plus the list height.
            resultado.AppendLine(string.Format(CONSTANTES.AREA_PRODUTOS_COMANDA, heightRelativo, (heightRelativo + heightConteudoCompletoInfo)));
            resultado.AppendLine(string.Format(CONSTANTES.AREA_PRODUTOS_COMANDA_2, heightRelativo, heightConteudoCompletoInfo));
            resultado.AppendLine(string.Format(CONSTANTES.AREA_PRODUTOS_COMANDA_3, heightRelativo, heightConteudoCompletoInfo));
            resultado.AppendLine(string.Format(CONSTANTES.VALORES_BUFFET_1, posLabelValoresbuffet));
            resultado.AppendLine(string.Format(CONSTANTES.VALORES_BUFFET_2, posLabelValoresbuffet));
            resultado.AppendLine(string.Format(CONSTANTES.VALORES_BUFFET_3, posLabelValoresbuffet));
            resultado.AppendLine(string.Format(CONSTANTES.DESENHAR_LINHA_PRODUTO, posLabelPrecoKgbuffet));

            #endregion

            #region _Montagem_Conteudo_Produtos_ComandaBuffet_

            // Products are written last to first: row i gets name Count − 1 − i, its rule at
            // heightRelativo + 40 × (i + 2) and its text 30 dots above. With heightRelativo 416
            // the first rule is at 496 and its text at 466. The last rule lands at heightRelativo
            // + (Count + 1) × 40, the end of the list area.
            for (int i = 0; i < info.NomesProdutos.Count; i++)
            {
                int posicao = i + 2;
                var valor = heightRelativo + (CONSTANTES.HEIGHT_LINHA_TAB * posicao);
                resultado.AppendLine(string.Format(CONSTANTES.TEXTO_PRODUTO, valor - 30, info.NomesProdutos[info.NomesProdutos.Count - 1 - i]));
                resultado.AppendLine(string.Format(CONSTANTES.DESENHAR_LINHA_PRODUTO, valor));
            }

            #endregion

            #region _Geração_Rodape_

            if (info.Rodape.ImprimeRodape)
            {
                if (info.Rodape.Imagem)
                {
                    // Footer items are placed below the end of the list: the image at +80, the
                    // lines at +15 and +50.
                    resultado.AppendLine(string.Format(CONSTANTES.RODAPE_COMANDA_BMP, (heightRelativo + heightConteudoCompletoInfo + 80)));
                }
                if (!String.IsNullOrEmpty(info.Rodape.Linha1))
                {
                    resultado.AppendLine(CONSTANTES.INICIO_TEXTO + info.Rodape.Linha1 + CONSTANTES.FIM_TEXTO_COMANDA);
                    resultado.AppendLine(CONSTANTES.TAMANHO_FONTE);
                    resultado.AppendLine(CONSTANTES.COMBINACOES_TAMANHO_FONTE);
                    resultado.AppendLine(String.Format(CONSTANTES.TEXT, (heightRelativo + heightConteudoCompletoInfo + 15), info.Rodape.Linha1));
                }
                if (!String.IsNullOrEmpty(info.Rodape.Linha2))
                {
                    resultado.AppendLine(CONSTANTES.INICIO_TEXTO + info.Rodape.Linha2 + CONSTANTES.FIM_TEXTO_COMANDA);
                    resultado.AppendLine(CONSTANTES.TAMANHO_FONTE);
                    resultado.AppendLine(CONSTANTES.COMBINACOES_TAMANHO_FONTE);
                    resultado.AppendLine(String.Format(CONSTANTES.TEXT, (heightRelativo + heightConteudoCompletoInfo + 50), info.Rodape.Linha2));
                }
            }

            #endregion

            #region _Montagem_Final_Comanda_

            if (!montaroDLCMD)
            {
                resultado.AppendLine(CONSTANTES.FINALIZADOR_DLOUT);
            }

            #endregion

            return resultado.ToString();
        }


        /// <summary>
        /// Returns the text printed under the slip barcode, or null when no barcode is printed or
        /// no type flag is set. Flags are tested in the order PSTP, PSP, PCTP, PCP, and the first
        /// one set wins. The two P*P forms use PC_PSP with the prefix. The two PC forms join
        /// FECHA_COMANDO, prefix, formatted content and PC_SUFIXO; content that is not an int
        /// leaves that part empty, since concatenating null adds nothing.
        /// </summary>
        private static string TipoCodigoBarras(CodigoEANComandaImpressorTO codigoBarras)
        {
            if (codigoBarras.ImprimeCodigoDeBarras)
            {
                string conteudo = null;

                if (codigoBarras.TipoPCTP || codigoBarras.TipoPCP)
                {
                    conteudo = ValidaEntradaNumeroCodigoBarras(codigoBarras.Conteudo);
                }
                if (codigoBarras.TipoPSTP)
                {
                    return string.Format(CONSTANTES.PC_PSP, codigoBarras.Prefixo);
                }
                else if (codigoBarras.TipoPSP)
                {
                    return string.Format(CONSTANTES.PC_PSP, codigoBarras.Prefixo);
                }
                else if (codigoBarras.TipoPCTP)
                {
                    return CONSTANTES.FECHA_COMANDO + codigoBarras.Prefixo.ToString() + conteudo + CONSTANTES.PC_SUFIXO;
                }
                else if (codigoBarras.TipoPCP)
                {
                    return CONSTANTES.FECHA_COMANDO + codigoBarras.Prefixo.ToString() + conteudo + CONSTANTES.PC_SUFIXO;
                }
            }
            return null;
        }

        private static string ValidaEntradaNumeroCodigoBarras(string input)
        {
            // Reformats the content only if it parses as an int. Empty text, non-digits or values
            // past Int32.MaxValue give null.
            if (int.TryParse(input, out var codigoBarras))
            {
                return codigoBarras.ToString(CONSTANTES.FORMATO_CONTEUDO_CODIGO_BARRAS);
            }
            return null;
        }

        /// <summary>
        /// Turns a price text into digits: a comma becomes a dot, the first dot is removed, and a
        /// leading TEXTO_REVERSO_CONTEM drops the first two characters. Digits are kept as typed,
        /// so "12,50" gives 1250 and "12,5" gives 125. Text that still does not parse returns the
        /// FORMATO_NUMERICO text itself; for example, "1.234,56" becomes "1234.56" and takes this
        /// path.
        /// </summary>
        private static string ValidaPreco(string input)
        {
            if (input.IndexOf(',') != -1)
            {
                input = input.Replace(',', '.');
            }
            if (input.IndexOf('.') != -1)
            {
                input = input.Remove(input.IndexOf('.'), 1);
            }

            if (input.StartsWith(CONSTANTES.TEXTO_REVERSO_CONTEM))
            {
                input = input.Substring(2);
            }
            if (int.TryParse(input, out var preco))
            {
                return preco.ToString(CONSTANTES.FORMATO_NUMERICO);
            }
            return CONSTANTES.FORMATO_NUMERICO;
        }

        /// <summary>
        /// Values file for the slip: the minimum order value and the free buffet value, both passed
        /// through ValidaPreco. Wrapped for USB, bare for the card.
        /// </summary>
        private static string GeraArquivoDLCMD(string precoPeso, string precoTara, Boolean montaroDLCMD)
        {
            var resultado = new StringBuilder();
            if (!montaroDLCMD)
            {
                resultado.AppendLine(CONSTANTES.COMANDO_DELETE + EnvioComandosTSPL.DESTINO_CARGA_IMPRESSOR + CONSTANTES.ARQUIVO_VALORES_COMANDA);
                resultado.AppendLine(CONSTANTES.COMANDO_DOWNLOAD + EnvioComandosTSPL.DESTINO_CARGA_IMPRESSOR + CONSTANTES.ARQUIVO_VALORES_COMANDA_DOWNLOAD);
                resultado.AppendLine(CONSTANTES.COMANDO_GET_VALUE + ValidaPreco(precoPeso) + CONSTANTES.SEPARADOR_GET_VALUE + ValidaPreco(precoTara) + CONSTANTES.FECHA_LINHA_VALORES);
                resultado.AppendLine(CONSTANTES.FINALIZADOR_DLOUT);
            }
            else
            {
                resultado.AppendLine(CONSTANTES.COMANDO_GET_VALUE + ValidaPreco(precoPeso) + CONSTANTES.SEPARADOR_GET_VALUE + ValidaPreco(precoTara) + CONSTANTES.FECHA_LINHA_VALORES);
            }
            return resultado.ToString();
        }

        /// <summary>
        /// Same wrapper pattern, around the single RESET_SEQUENCIAL line.
        /// </summary>
        private static string GeraArquivoResetSequencial(bool gravarDiretamenteNoSDCard)
        {
            var resultado = new StringBuilder();
            if (!gravarDiretamenteNoSDCard)
            {
                resultado.AppendLine(CONSTANTES.COMANDO_DELETE + EnvioComandosTSPL.DESTINO_CARGA_IMPRESSOR + CONSTANTES.ARQUIVO_SEQUENCIAL);
                resultado.AppendLine(CONSTANTES.COMANDO_DOWNLOAD + EnvioComandosTSPL.DESTINO_CARGA_IMPRESSOR + CONSTANTES.ARQUIVO_SEQUENCIAL_DOWNLOAD);
                resultado.AppendLine(CONSTANTES.RESET_SEQUENCIAL);
                resultado.AppendLine(CONSTANTES.FINALIZADOR_DLOUT);
            }
            else
            {
                resultado.AppendLine(CONSTANTES.RESET_SEQUENCIAL);
            }
            return resultado.ToString();
        }

        /// <summary>
        /// The download size here is the plain length of the type text, without the extra two
        /// characters used for item files.
        /// </summary>
        private static string GeraArquivoConfiguracaoCodigoBarras(string tipoCodigoBarras, bool gravarDiretamenteNoSDCard)
        {
            var resultado = new StringBuilder();
            if (!gravarDiretamenteNoSDCard)
            {
                resultado.AppendLine(CONSTANTES.COMANDO_DELETE + EnvioComandosTSPL.DESTINO_CARGA_IMPRESSOR + CONSTANTES.ARQUIVO_CODIGO_BARRAS_COMANDA);
                resultado.AppendLine(string.Format(CONSTANTES.DOWNLOAD_CODIGO_BARRAS_COMANDA, EnvioComandosTSPL.DESTINO_CARGA_IMPRESSOR, tipoCodigoBarras.Length, tipoCodigoBarras));
                resultado.AppendLine(CONSTANTES.FINALIZADOR_DLOUT);
            }
            else
            {
                resultado.AppendLine(tipoCodigoBarras);
            }
            return resultado.ToString();
        }

        /// <summary>
        /// Monta a comanda de buffet e a envia ao impressor ou grava no cartão SD.
        /// </summary>
        public static bool EnviaEtiquetaComandaImpressor(ComandaImpressorTO comandaImpressor, byte[] imgCab = null, byte[] imgRod = null, bool gravarDiretamenteNoSDCard = false, string pathSDCard = null)
        {
            // Sends or writes every slip file. The barcode setup type follows the flags: price for
            // PCP or PSP, price and tare for PCTP or PSTP, default otherwise. Header and footer
            // images go first, squeezed to 200 × 100 one-bit bitmaps. Over USB, the setup, values,
            // slip and optional sequence reset are sent on one connection, and the result is the
            // slip's send. The card branch writes four files and returns true.
            try
            {
                bool status = false;
                string configuracaoCodigoBarras = null;
                if (comandaImpressor.CodigoBarras.TipoPCP || comandaImpressor.CodigoBarras.TipoPSP)
                {
                    configuracaoCodigoBarras = GeraArquivoConfiguracaoCodigoBarras(CONSTANTES.TIPO_CODIGO_BARRAS_PRECO, gravarDiretamenteNoSDCard);
                }
                else if (comandaImpressor.CodigoBarras.TipoPCTP || comandaImpressor.CodigoBarras.TipoPSTP)
                {
                    configuracaoCodigoBarras = GeraArquivoConfiguracaoCodigoBarras(CONSTANTES.TIPO_CODIGO_BARRAS_PRECO_TARA, gravarDiretamenteNoSDCard);
                }
                else
                {
                    configuracaoCodigoBarras = GeraArquivoConfiguracaoCodigoBarras(CONSTANTES.TIPO_CODIGO_BARRAS_PADRAO, gravarDiretamenteNoSDCard);
                }

                var imagens = new List<ImagemImpressorTO>();
                if (imgCab != null)
                {
                    var imagemCabecalho = new ImagemImpressorTO();
                    imagemCabecalho.NomeImagem = CONSTANTES.IMAGEM_CABECALHO_COMANDA;
                    imagemCabecalho.Imagem = ConvertImageSoBranco(imgCab, 200, 100);
                    // A failed conversion leaves Imagem null, so Length throws and the catch
                    // returns false before anything is sent.
                    imagemCabecalho.TamanhoImagem = imagemCabecalho.Imagem.Length;
                    imagens.Add(imagemCabecalho);
                }
                if (imgRod != null)
                {
                    var imagemRodape = new ImagemImpressorTO();
                    imagemRodape.NomeImagem = CONSTANTES.IMAGEM_RODAPE_COMANDA;
                    imagemRodape.Imagem = ConvertImageSoBranco(imgRod, 200, 100);
                    imagemRodape.TamanhoImagem = imagemRodape.Imagem.Length;
                    imagens.Add(imagemRodape);
                }
                // Images are sent before the slip in both modes, using the same card flag and
                // path.
                if (imagens.Count != 0)
                {
                    EnvioComandosTSPL.EnviaImagensImpressor(imagens, gravarDiretamenteNoSDCard, pathSDCard);
                }

                string comanda = MontaComandaDLCMD(comandaImpressor, comandaImpressor.ImprimirTara, gravarDiretamenteNoSDCard, null);
                // An empty slip text ends the call with false, after any images have already been
                // sent.
                if (string.IsNullOrEmpty(comanda))
                {
                    return false;
                }

                if (!gravarDiretamenteNoSDCard)
                {
                    ushort handle = EnvioComandosTSPL.AbreConexaoUSB();
                    // A handle of 0 skips every send and returns false.
                    if (handle > 0)
                    {
                        EnvioComandosTSPL.EnviaComandosImpressor(configuracaoCodigoBarras, handle);
                        EnvioComandosTSPL.EnviaComandosImpressor(GeraArquivoDLCMD(comandaImpressor.ValorMinimoComanda, comandaImpressor.ValorLivreBuffet, gravarDiretamenteNoSDCard), handle);
                        // Only the slip's send decides the result. Failures of the setup, values
                        // or reset sends are not reflected in it.
                        status = EnvioComandosTSPL.EnviaComandosImpressor(comanda, handle);
                        if (comandaImpressor.ResetarSequencial)
                        {
                            EnvioComandosTSPL.EnviaComandosImpressor(GeraArquivoResetSequencial(gravarDiretamenteNoSDCard), handle);
                        }
                        EnvioComandosTSPL.FechaConexaoUSB(handle);
                    }
                    return status;
                }

                File.WriteAllText(Metodos.CompositeFullPath(pathSDCard, CONSTANTES.ARQUIVO_SD_CODIGO_BARRAS_COMANDA), configuracaoCodigoBarras);
                File.WriteAllText(Metodos.CompositeFullPath(pathSDCard, CONSTANTES.ARQUIVO_SD_VALORES_COMANDA), GeraArquivoDLCMD(comandaImpressor.ValorMinimoComanda, comandaImpressor.ValorLivreBuffet, gravarDiretamenteNoSDCard));
                File.WriteAllText(Metodos.CompositeFullPath(pathSDCard, CONSTANTES.ARQUIVO_SD_COMANDA), comanda);
                File.WriteAllText(Metodos.CompositeFullPath(pathSDCard, CONSTANTES.ARQUIVO_SD_SEQUENCIAL), GeraArquivoResetSequencial(gravarDiretamenteNoSDCard));
                return true;
            }
            catch (Exception ex)
            {
                LoggerApp.GeraLog(ex.ToString(), Componentes.Logger.CategoriaLogAplicacao.APLICACAO, false, true);
                return false;
            }
        }

        private static String GeraArquivoINIDefault(Boolean montaroDLCMD)
        {
            var resultado = new StringBuilder();
            // Default INI content: wrapped in delete, download and finalizer when the flag is
            // false, bare when it is true.
            if (!montaroDLCMD)
            {
                resultado.AppendLine(CONSTANTES.COMANDO_DELETE + EnvioComandosTSPL.DESTINO_CARGA_IMPRESSOR + CONSTANTES.ARQUIVO_INI_DEFAULT);
                resultado.AppendLine(CONSTANTES.COMANDO_DOWNLOAD + EnvioComandosTSPL.DESTINO_CARGA_IMPRESSOR + CONSTANTES.ARQUIVO_INI_DEFAULT_DOWNLOAD);
                resultado.AppendLine(CONSTANTES.CONTEUDO_INI_DEFAULT);
                resultado.AppendLine(CONSTANTES.FINALIZADOR_DLOUT);
            }
            else
            {
                resultado.AppendLine(CONSTANTES.CONTEUDO_INI_DEFAULT);
            }
            return resultado.ToString();
        }

        /// <summary>
        /// Recupera conteudo para dentro do arquivo .IN
        /// </summary>
        /// <returns></returns>
        private static String GeraArquivoINIInfonutri(Boolean gravarDiretamenteNoSDCard)
        {
            var resultado = new StringBuilder();
            // Same pattern for the nutrition INI. The delete and download commands both use
            // ARQUIVO_INI_INFONUTRI.
            if (!gravarDiretamenteNoSDCard)
            {
                resultado.AppendLine(CONSTANTES.COMANDO_DELETE + EnvioComandosTSPL.DESTINO_CARGA_IMPRESSOR + CONSTANTES.ARQUIVO_INI_INFONUTRI);
                resultado.AppendLine(CONSTANTES.COMANDO_DOWNLOAD + EnvioComandosTSPL.DESTINO_CARGA_IMPRESSOR + CONSTANTES.ARQUIVO_INI_INFONUTRI);
                resultado.AppendLine(CONSTANTES.CONTEUDO_INI_INFONUTRI);
                resultado.AppendLine(CONSTANTES.FINALIZADOR_DLOUT);
            }
            else
            {
                resultado.AppendLine(CONSTANTES.CONTEUDO_INI_INFONUTRI);
            }
            return resultado.ToString();
        }

        /// <summary>
        /// Builds the primary and secondary barcode strings from the EAN-13 settings, with parts
        /// joined by '+'. Configuration 0 yields one string used for both. Configurations 1 and 3
        /// yield distinct strings; the secondary starts with EAN_MEIO for 1 and
        /// EAN_INICIO_SECUNDARIO for 3. Any other configuration returns null. The ending depends on
        /// the presentation (0 or 1) and on whether six digits are used; other presentations leave
        /// the ending null, which concatenates as nothing.
        /// </summary>
        private static List<string> MontaCodigoBarrasEan13(ConfiguracaoAplicacaoTO configuracao, bool reverso)
        {
            var codigos = new List<string>();
            string linha = null;
            string linhaSecundaria = null;
            string inicio, inicioSecundario, final, finalSecundario, codigo, codigoSecundario;

            switch ((int)configuracao.ConfiguracaoEan13)
            {
                case 0:
                    final = null;
                    codigo = null;
                    inicio = CONSTANTES.EAN_INICIO;
                    if (configuracao.ApresentacaoEan13 == (ApresentacaoEAN13Enum)0)
                    {
                        final = configuracao.DigitosCodigoEan13 != 6 ? CONSTANTES.EAN_FIM_1 : CONSTANTES.EAN_FIM_2;
                    }
                    else if (configuracao.ApresentacaoEan13 == (ApresentacaoEAN13Enum)1)
                    {
                        final = configuracao.DigitosCodigoEan13 != 6 ? CONSTANTES.EAN_FIM_3 : CONSTANTES.EAN_FIM_4;
                    }

                    switch (configuracao.DigitosCodigoEan13)
                    {
                        // Four digits add the EAN_MEIO part between code and ending. Digit counts
                        // other than 4, 5 or 6 leave both strings null.
                        case 4:
                            codigo = !reverso ? CONSTANTES.EAN_CAMPO_A : CONSTANTES.EAN_CAMPO_B;
                            linha = inicio + '+' + codigo + '+' + CONSTANTES.EAN_MEIO + '+' + final;
                            linhaSecundaria = linha;
                            break;
                        case 5:
                            codigo = !reverso ? CONSTANTES.EAN_CAMPO_C : CONSTANTES.EAN_CAMPO_D;
                            linha = inicio + '+' + codigo + '+' + final;
                            linhaSecundaria = linha;
                            break;
                        case 6:
                            codigo = !reverso ? CONSTANTES.EAN_CAMPO_E : CONSTANTES.EAN_CAMPO_F;
                            linha = inicio + '+' + codigo + '+' + final;
                            linhaSecundaria = linha;
                            break;
                    }
                    codigos.Add(linha);
                    codigos.Add(linhaSecundaria);
                    return codigos;

                case 1:
                case 3:
                    final = null;
                    finalSecundario = null;
                    codigo = null;
                    codigoSecundario = null;
                    inicio = CONSTANTES.EAN_INICIO;
                    inicioSecundario = (int)configuracao.ConfiguracaoEan13 == 1 ? CONSTANTES.EAN_MEIO : CONSTANTES.EAN_INICIO_SECUNDARIO;

                    if (configuracao.ApresentacaoEan13 == (ApresentacaoEAN13Enum)0)
                    {
                        final = configuracao.DigitosCodigoEan13 != 6 ? CONSTANTES.EAN_FIM_1 : CONSTANTES.EAN_FIM_2;
                        finalSecundario = !reverso ? CONSTANTES.EAN_CAMPO_E : CONSTANTES.EAN_CAMPO_F;
                    }
                    else if (configuracao.ApresentacaoEan13 == (ApresentacaoEAN13Enum)1)
                    {
                        final = configuracao.DigitosCodigoEan13 != 6 ? CONSTANTES.EAN_FIM_3 : CONSTANTES.EAN_FIM_4;
                        finalSecundario = !reverso ? CONSTANTES.EAN_CAMPO_E : CONSTANTES.EAN_CAMPO_F;
                    }

                    bool configuracaoUm = (int)configuracao.ConfiguracaoEan13 == 1;
                    switch (configuracao.DigitosCodigoEan13)
                    {
                        case 4:
                            codigo = !reverso ? CONSTANTES.EAN_CAMPO_G : CONSTANTES.EAN_CAMPO_H;
                            // The secondary code is D for configuration 1 or the reverse side, and
                            // C otherwise. Its ending is E, or F on the reverse side.
                            codigoSecundario = configuracaoUm || reverso ? CONSTANTES.EAN_CAMPO_D : CONSTANTES.EAN_CAMPO_C;
                            break;
                        case 5:
                            codigo = !reverso ? CONSTANTES.EAN_CAMPO_C : CONSTANTES.EAN_CAMPO_D;
                            codigoSecundario = configuracaoUm || reverso ? CONSTANTES.EAN_CAMPO_D : CONSTANTES.EAN_CAMPO_C;
                            break;
                        case 6:
                            codigo = !reverso ? CONSTANTES.EAN_CAMPO_E : CONSTANTES.EAN_CAMPO_F;
                            codigoSecundario = configuracaoUm || reverso ? CONSTANTES.EAN_CAMPO_D : CONSTANTES.EAN_CAMPO_C;
                            break;
                    }

                    // With an unsupported digit count, code stays null and both list entries are
                    // null.
                    if (codigo != null)
                    {
                        linha = inicio + '+' + codigo + '+' + final;
                        linhaSecundaria = inicioSecundario + '+' + codigoSecundario + '+' + finalSecundario;
                    }
                    codigos.Add(linha);
                    codigos.Add(linhaSecundaria);
                    return codigos;

                default:
                    return null;
            }
        }

        private static void EnviaImagensTabelaNutricional()
        {
            // Reads seven table images from the shared data area and sends them over USB in one
            // call, with names upper-cased. Any read failure is logged and nothing is sent, since
            // the send comes after the loop.
            try
            {
                string[] nomesImagens = new string[]
                {
                    CONSTANTES.IMAGEM_TABELA_1, CONSTANTES.IMAGEM_TABELA_2, CONSTANTES.IMAGEM_TABELA_3, CONSTANTES.IMAGEM_TABELA_4,
                    CONSTANTES.IMAGEM_TABELA_5, CONSTANTES.IMAGEM_TABELA_6, CONSTANTES.IMAGEM_TABELA_7
                };
                var imagens = new List<ImagemImpressorTO>();
                foreach (string nomeImagem in nomesImagens)
                {
                    var imagem = new ImagemImpressorTO();
                    byte[] conteudo = File.ReadAllBytes(InfoProduto.AreaSalvacaoDadosComumInterop() + CONSTANTES.PASTA_IMAGENS_TABELA + nomeImagem);
                    imagem.Imagem = conteudo;
                    imagem.NomeImagem = nomeImagem.ToUpper();
                    imagem.TamanhoImagem = imagem.Imagem.Length;
                    imagens.Add(imagem);
                }
                EnvioComandosTSPL.EnviaImagensImpressor(imagens, false, null);
            }
            catch (Exception ex)
            {
                LoggerApp.GeraLog(ex.ToString(), Componentes.Logger.CategoriaLogAplicacao.APLICACAO, false, true);
            }
        }

        private static string MontaCabecalhoEtiqueta(EtiquetaTO etiqueta, List<ConfCampoEtiquetaTO> camposEtiqueta, bool reverso, bool gravarDiretamenteNoSDCard, string pathSDCard)
        {
            // Builds the start of a label layout. In USB mode it first writes the delete and
            // download for the normal or reverse layout file, then reset, buffer and the side's
            // declaration. On the normal side, a nutrition table field sends the table images as a
            // side effect and writes the table declarations, passing 80 and 30 to
            // ETIQUETA_FORMATO_TABELA, then the label height and mapped width. Without such a
            // field, only the size is declared, as the reverse side always does; the shared setup
            // lines follow in every case.
            int largura = 0;
            switch (etiqueta.Largura)
            {
                case 0:
                    largura = 60;
                    break;
                case 1:
                    largura = 40;
                    break;
                case 2:
                    largura = 30;
                    break;
            }

            var resultado = new StringBuilder();
            if (!gravarDiretamenteNoSDCard)
            {
                if (!reverso)
                {
                    resultado.AppendLine(CONSTANTES.COMANDO_DELETE + EnvioComandosTSPL.DESTINO_CARGA_IMPRESSOR + CONSTANTES.ARQUIVO_ETIQUETA);
                    resultado.AppendLine(CONSTANTES.COMANDO_DOWNLOAD + EnvioComandosTSPL.DESTINO_CARGA_IMPRESSOR + CONSTANTES.ARQUIVO_ETIQUETA);
                }
                else
                {
                    resultado.AppendLine(CONSTANTES.COMANDO_DELETE + EnvioComandosTSPL.DESTINO_CARGA_IMPRESSOR + CONSTANTES.ARQUIVO_ETIQUETA_REVERSO);
                    resultado.AppendLine(CONSTANTES.COMANDO_DOWNLOAD + EnvioComandosTSPL.DESTINO_CARGA_IMPRESSOR + CONSTANTES.ARQUIVO_ETIQUETA_REVERSO);
                }
            }

            resultado.AppendLine(CONSTANTES.RESET);
            resultado.AppendLine(CONSTANTES.BUFFER);
            if (!reverso)
            {
                resultado.AppendLine(CONSTANTES.DECLARACAO_ETIQUETA);
            }
            else
            {
                resultado.AppendLine(CONSTANTES.DECLARACAO_ETIQUETA_REVERSO);
            }

            if (!reverso)
            {
                if (camposEtiqueta.Any(EhCampoTabelaNutricional))
                {
                    EnviaImagensTabelaNutricional();
                    resultado.AppendLine(CONSTANTES.TN_CABECALHO_02);
                    resultado.AppendLine(CONSTANTES.TN_CABECALHO_05);
                    resultado.AppendLine(CONSTANTES.ETIQUETA_TABELA_1);
                    resultado.AppendLine(CONSTANTES.ETIQUETA_TABELA_2);
                    resultado.AppendLine(CONSTANTES.ETIQUETA_TABELA_3);
                    resultado.AppendLine(CONSTANTES.TN_CABECALHO_01);
                    resultado.AppendLine(CONSTANTES.ETIQUETA_DECLARACAO_1);
                    resultado.AppendLine(CONSTANTES.TN_CABECALHO_05);
                    resultado.AppendLine(CONSTANTES.ETIQUETA_DECLARACAO_2);
                    resultado.AppendLine(string.Format(CONSTANTES.ETIQUETA_FORMATO_TABELA, 80, 30));
                    resultado.AppendLine(string.Format(CONSTANTES.ETIQUETA_FORMATO_ALTURA, etiqueta.Altura));
                    resultado.AppendLine(string.Format(CONSTANTES.ETIQUETA_FORMATO_LARGURA, largura));
                }
                else
                {
                    resultado.AppendLine(CONSTANTES.ETIQUETA_DECLARACAO_1);
                    resultado.AppendLine(CONSTANTES.TN_CABECALHO_05);
                    resultado.AppendLine(CONSTANTES.ETIQUETA_DECLARACAO_2);
                    resultado.AppendLine(string.Format(CONSTANTES.ETIQUETA_FORMATO_TAMANHO, largura, etiqueta.Altura));
                }
            }
            else
            {
                resultado.AppendLine(string.Format(CONSTANTES.ETIQUETA_FORMATO_TAMANHO, largura, etiqueta.Altura));
            }

            resultado.AppendLine(CONSTANTES.SETGAP);
            resultado.AppendLine(CONSTANTES.RESTORE_DEFAULTS);
            resultado.AppendLine(CONSTANTES.ETIQUETA_CONFIGURACAO_1);
            resultado.AppendLine(CONSTANTES.ETIQUETA_CONFIGURACAO_2);
            resultado.AppendLine(CONSTANTES.ETIQUETA_CONFIGURACAO_3);
            resultado.AppendLine(CONSTANTES.ETIQUETA_CONFIGURACAO_4);
            resultado.AppendLine(CONSTANTES.ETIQUETA_CONFIGURACAO_5);
            return resultado.ToString();
        }

        private static object RecuperaTipoCampoAdicional(Enum enumerador)
        {
            try
            {

                // Reads the Tag of the first translation tag attribute on the enum value's field,
                // or null when there is none. A value with no field of its name, such as an
                // undefined number, makes GetField return null; the resulting exception is logged
                // and null is returned.
                object tag = null;

                var tagsRetornadas = enumerador.GetType().GetField(enumerador.ToString()).GetCustomAttributes(typeof(cloud.zalvivik.comuns.portable.Traducao.TraducaoTagAttribute), false) as cloud.zalvivik.comuns.portable.Traducao.TraducaoTagAttribute[];
                return tagsRetornadas.Length == 0 ? tag : tagsRetornadas[0].Tag;
            }
            catch (Exception ex)
            {
                LoggerApp.GeraLog(ex.ToString(), Componentes.Logger.CategoriaLogAplicacao.APLICACAO, false, true);
                return null;
            }

        }

        private static string MontaLinhaExtraInfoNutriRDC429(EnumConfiguracaoInformacaoNutricionalRDC429 campo, double posicaoX, double posicaoLinha, double xTabela)
        {
            // Builds the conditional rows for one optional nutrition field, one block for each id
            // in its CampoAdicional attribute. Each block is guarded by the id padded to three
            // digits (12 becomes "012"). It holds the translated label, indented by the field's
            // NivelIdentacao level, and the portion, per-hundred and daily value columns at +272,
            // +336 and +400.
            var stringBuilder = new StringBuilder();
            // The translated list is rebuilt on every call, so the thirteen calls from
            // MontaTabelaNutricional build it thirteen times.
            var listaCampoAd = MontaListaTraduzidaCloud(typeof(cloud.zalvivik.comuns.Enums.EnumINCampoAdicional)).ToList();
            int fator = cloud.zalvivik.comuns.Attributes.NivelIdentacaoAttribute.RecuperaAtributo(campo);
            int[] campoAdicional = Alnolor.MGV7.Comunicacao.RedeFast.CampoAdicionalAttribute.RecuperaAtributo(campo);
            stringBuilder = new StringBuilder();
            foreach (int valoresRDC61 in campoAdicional)
            {
                var campoAd = listaCampoAd.FirstOrDefault(ID => ID.Tag == valoresRDC61);

                // DHA, ARA and EPA replace the translated text with their abbreviation. The change
                // lands on an object of the list rebuilt on each call, so it does not persist.
                if (campo == EnumConfiguracaoInformacaoNutricionalRDC429.DHA)
                {
                    campoAd.Texto = "DHA";
                }
                else if (campo == EnumConfiguracaoInformacaoNutricionalRDC429.ARA)
                {
                    campoAd.Texto = "ARA";
                }
                else if (campo == EnumConfiguracaoInformacaoNutricionalRDC429.EPA)
                {
                    campoAd.Texto = "EPA";
                }

                stringBuilder.AppendLine(CONSTANTES.ABRE_ID);
                stringBuilder.AppendLine(CONSTANTES.IF_N_NUTRICIONAL);
                stringBuilder.AppendLine(CONSTANTES.ELSE_NUTRI + valoresRDC61.ToString("000") + CONSTANTES.C_HABILITADO);
                stringBuilder.AppendLine(CONSTANTES.TN_EXTRA_1);
                stringBuilder.AppendLine(CONSTANTES.TN_EXTRA_2);
                stringBuilder.AppendLine(CONSTANTES.TN_EXTRA_3);
                stringBuilder.AppendLine(CONSTANTES.TN_EXTRA_4);
                stringBuilder.AppendLine(CONSTANTES.TN_EXTRA_5);
                stringBuilder.AppendLine(CONSTANTES.TN_EXTRA_6);
                stringBuilder.AppendLine(CONSTANTES.TN_EXTRA_7);
                stringBuilder.AppendLine(string.Format(CONSTANTES.TN_EXTRA_FORMATO_ROTULO, posicaoX, fator, 30, posicaoLinha, campoAd.Texto));
                stringBuilder.AppendLine(CONSTANTES.TN_LINHA_VALOR_1);
                stringBuilder.AppendLine(CONSTANTES.TN_LINHA_VALOR_2);
                stringBuilder.AppendLine(CONSTANTES.TN_COLUNA_INICIO);
                stringBuilder.AppendLine(CONSTANTES.TN_COLUNA_VALOR);
                stringBuilder.AppendLine(string.Format(CONSTANTES.TN_FORMATO_COLUNA_X, xTabela + 272));
                stringBuilder.AppendLine(string.Format(CONSTANTES.TN_EXTRA_FORMATO_PORCAO, 30, posicaoLinha));
                stringBuilder.AppendLine(CONSTANTES.TN_EXTRA_8);
                stringBuilder.AppendLine(CONSTANTES.TN_EXTRA_9);
                stringBuilder.AppendLine(CONSTANTES.TN_LINHA_VD_1);
                stringBuilder.AppendLine(CONSTANTES.TN_LINHA_VD_2);
                stringBuilder.AppendLine(CONSTANTES.TN_LINHA_VD_3);
                stringBuilder.AppendLine(CONSTANTES.TN_LINHA_VD_4);
                stringBuilder.AppendLine(CONSTANTES.TN_LINHA_VD_5);
                stringBuilder.AppendLine(CONSTANTES.TN_LINHA_VD_6);
                stringBuilder.AppendLine(CONSTANTES.TN_LINHA_VD_7);
                stringBuilder.AppendLine(CONSTANTES.TN_COLUNA_INICIO);
                stringBuilder.AppendLine(CONSTANTES.TN_COLUNA_VALOR);
                stringBuilder.AppendLine(string.Format(CONSTANTES.TN_FORMATO_COLUNA_X, xTabela + 336));
                stringBuilder.AppendLine(string.Format(CONSTANTES.TN_EXTRA_FORMATO_100G, 30, posicaoLinha));
                stringBuilder.AppendLine(CONSTANTES.TN_LINHA_VD_FIM);
                stringBuilder.AppendLine(CONSTANTES.TN_COLUNA_INICIO);
                stringBuilder.AppendLine(CONSTANTES.TN_COLUNA_VALOR);
                stringBuilder.AppendLine(string.Format(CONSTANTES.TN_FORMATO_COLUNA_X, xTabela + 400));
                stringBuilder.AppendLine(string.Format(CONSTANTES.TN_EXTRA_FORMATO_VD, 30, posicaoLinha));
                stringBuilder.AppendLine(CONSTANTES.ENDIF);
                stringBuilder.AppendLine(CONSTANTES.FECHA_ID);
            }
            return stringBuilder.ToString();
        }

        #region Eventos e Tarefas

        private void BarraProgresso_OnCancelBarraProgresso(object sender, EventArgs e)
        {
            // Raises the static cancel flag. The load methods attach this handler while their
            // progress display is shown and detach it when the load ends.
            _cancelar = true;
        }

        #endregion

        #endregion
    }
}
