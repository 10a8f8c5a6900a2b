/*
 * Reads and writes fixed-width keyboard files. Each imported line is either a keyboard observation
 * line starting with "OBS" or a key line starting with digits. LeLinha routes observation lines to
 * FormataLayoutTeclado and key lines to FormataLayoutTecla. FormataLayoutTecla runs a chain of
 * Obtem* steps, each validating one field, filling the same TeclaTecladoTO and throwing
 * ImportarException on failure. LeLinha logs that exception together with the keyboard code and
 * returns null. EscreveLinha picks a line format by the runtime type of the object; for TeclaTO it
 * also reads layer data through InfLayerTecladoNegocio for the business unit given to the
 * constructor.
 */
using System;
using System.Text.RegularExpressions;
using System.Data.SqlClient;
using System.IO;
using Alnolor.Componentes;
using Alnolor.MGV6.Comuns.Enums;
using Alnolor.MGV6.Comuns.Exceptions;
using Alnolor.MGV6.Comuns.TOs;
using Alnolor.MGV6.Comuns.Utils;
using Alnolor.MGV6.Comuns;


namespace Alnolor.MGV6.Negocio.Importacao
{
    /// <summary>
    /// classe usada para importar dados de um arquivo de teclas.
    /// </summary>
    internal class LayoutArquivoTeclas : ILayoutArquivo
    {
        //conexão usada pelos métodos de acesso ao banco de dados.
        private SqlConnection conexaoBD;
        //contém o log da linha que está sendo importada.
        private LogErroImportacao FLogErro;

        /// <summary>
        /// Used only when exporting a TeclaTO, to look up the layer data for that business unit.
        /// </summary>
        private int NumeroUnidadeNegocio { get; set; }

        public LayoutArquivoTeclas(int numeroUnidadeNegocio)
        {
            NumeroUnidadeNegocio = numeroUnidadeNegocio;
        }

        /// <summary>
        /// Prefixed to the image file name by plain concatenation, so it must already end with a
        /// path separator.
        /// </summary>
        public string PastaUsadaNaImportacao { get; set; }

        public SqlConnection ConexaoBD
        {
            set { conexaoBD = value; }
            get { return conexaoBD; }
        }

        public LogErroImportacao LogErro
        {
            set { FLogErro = value; }
            get { return FLogErro; }
        }

        #region ILayoutArquivo Members

        public AbstractTO LeLinha(string linha, int unidadeNegocio)
        {
            Regex regexInteiro = new Regex("^[0-9]+$");
            TeclaTecladoTO objeto = new TeclaTecladoTO();
            // A first character that is not a digit marks a possible observation line; a digit
            // marks a key line.
            string primeiroCaracter = linha.Substring(0, 1);
            string codTecla = string.Empty;
            try
            {
                if (!regexInteiro.IsMatch(primeiroCaracter))
                {
                    if (LinhaDeTeclado(linha))
                    {
                        return FormataLayoutTeclado(linha);
                    }
                    else
                    {
                        // A non-digit line that does not start with "OBS" is rejected as a whole.
                        throw new ImportarException("57529", string.Empty);
                    }
                }
                else
                {
                    // Columns 0 to 1 hold the keyboard code; when both are digits it is
                    // normalised, so "05" is logged as "5".
                    codTecla = linha.PadRight(2, ' ').Substring(0, 2);
                    if (regexInteiro.IsMatch(codTecla))
                    {
                        codTecla = Convert.ToInt32(codTecla).ToString();
                    }
                    return FormataLayoutTecla(linha);
                }
            }
            catch (ImportarException iEx)
            {
                // codTecla is the third log argument; it stays empty for observation lines.
                LogErro.GravaLogErro(iEx.Message, iEx.InfoAuxiliar, codTecla);
                return null;
            }
        }

        #endregion

        private bool LinhaDeTeclado(string linha)
        {
            Regex RegOnlyNumbers = new Regex("^[0-9]+$");

            // Lines shorter than 3 characters are padded, so they are not taken as "OBS".
            string indicadorObservacao = linha.PadRight(3, ' ').Substring(0, 3);
            // The comparison is case-sensitive, so "obs" is not an observation line.
            if (indicadorObservacao.Equals("OBS"))
            {
                return true;
            }
            else
                return false;
        }

        /// <summary>
        /// Formata a tecla de acordo com o layout
        /// </summary>
        /// <param name="linha">Linha importada</param>
        /// <returns>retorna a tecla</returns>
        private TeclaTecladoTO FormataLayoutTecla(string linha)
        {
            // ObtemTecla runs first because the later steps put the key number into their error
            // info; ObtemTextosOuImagem runs last because it branches on the option set by
            // ObtemOpcao.
            TeclaTecladoTO teclaTecladoTO = new TeclaTecladoTO();
            teclaTecladoTO = ObtemTecla(linha, teclaTecladoTO);
            teclaTecladoTO = ObtemCodTeclado(linha, teclaTecladoTO);
            teclaTecladoTO = ObtemLayerTeclado(linha, teclaTecladoTO);
            teclaTecladoTO = ObtemCodItem(linha, teclaTecladoTO);
            teclaTecladoTO = ObtemOpcao(linha, teclaTecladoTO);
            teclaTecladoTO = ObtemTextosOuImagem(linha, teclaTecladoTO);
            return teclaTecladoTO;
        }

        private TeclaTecladoTO ObtemCodTeclado(string linha, TeclaTecladoTO teclaTecladoTO)
        {
            Regex RegOnlyNumbers = new Regex("^[0-9]+$");
            // Two digits from columns 0 to 1 are required, and "00" is rejected after conversion.
            string termStr = linha.PadRight(2, ' ').Substring(0, 2).Trim();
            if (termStr.Length < 2)
            {
                throw new ImportarException("57502", teclaTecladoTO.Tecla.ToString());
            }
            if (!RegOnlyNumbers.IsMatch(termStr))
            {
                throw new ImportarException("57503", teclaTecladoTO.Tecla.ToString());
            }
            teclaTecladoTO.CodTeclado = Convert.ToInt32(termStr);
            if (teclaTecladoTO.CodTeclado < 1)
            {
                throw new ImportarException("57506", teclaTecladoTO.Tecla.ToString());
            }

            return teclaTecladoTO;
        }

        private TeclaTecladoTO ObtemLayerTeclado(string linha, TeclaTecladoTO teclaTecladoTO)
        {
            Regex RegOnlyNumbers = new Regex("^[0-9]+$");
            // Column 2 is a single digit, so the value that actually fails the 1 to 20 range is
            // "0"; a space fails the digit check instead.
            string LayerStr = linha.PadRight(3, ' ').Substring(2, 1).TrimEnd(' ');
            if (RegOnlyNumbers.IsMatch(LayerStr))
            {
                teclaTecladoTO.LayerTeclado = Convert.ToInt32(LayerStr);
            }
            else
            {
                throw new ImportarException("57509", teclaTecladoTO.Tecla.ToString());
            }
            if (teclaTecladoTO.LayerTeclado > 20 || teclaTecladoTO.LayerTeclado < 1)
            {
                throw new ImportarException("57519", teclaTecladoTO.Tecla.ToString());
            }

            return teclaTecladoTO;
        }

        private TeclaTecladoTO ObtemTecla(string linha, TeclaTecladoTO teclaTecladoTO)
        {
            Regex RegOnlyNumbers = new Regex("^[0-9]+$");
            // Columns 3 to 4 must be two digits. Errors here carry the raw text because the key
            // number is not set yet.
            string Tecla = linha.PadRight(5, ' ').Substring(3, 2).TrimEnd(' ');
            if (Tecla.Length < 2)
            {
                throw new ImportarException("57526", Tecla);
            }
            if (RegOnlyNumbers.IsMatch(Tecla))
            {
                teclaTecladoTO.Tecla = Convert.ToInt32(Tecla);
            }
            else
            {
                throw new ImportarException("57511", Tecla);
            }

            return teclaTecladoTO;
        }

        private TeclaTecladoTO ObtemCodItem(string linha, TeclaTecladoTO teclaTecladoTO)
        {
            Regex RegOnlyNumbers = new Regex("^[0-9]+$");
            // The item code is exactly six digits in columns 5 to 10; shorter or blank fields
            // raise 57527 before the digit check.
            string ItemCommand = linha.PadRight(11, ' ').Substring(5, 6).TrimEnd(' ');
            if (ItemCommand.Length < 6)
            {
                throw new ImportarException("57527", teclaTecladoTO.Tecla.ToString());
            }
            else if (RegOnlyNumbers.IsMatch(ItemCommand))
            {
                teclaTecladoTO.CodItem = Convert.ToInt32(ItemCommand);
            }
            else
            {
                throw new ImportarException("57507", teclaTecladoTO.Tecla.ToString());
            }

            return teclaTecladoTO;
        }

        private TeclaTecladoTO ObtemOpcao(string linha, TeclaTecladoTO teclaTecladoTO)
        {
            Regex RegOnlyNumbers = new Regex("^[0-9]+$");
            // Column 11 must be 0 or 1; 0 selects three texts and 1 selects an image.
            string Opcao = linha.PadRight(12, ' ').Substring(11, 1).TrimEnd(' ');
            if (RegOnlyNumbers.IsMatch(Opcao))
            {
                teclaTecladoTO.Opcao = Convert.ToInt32(Opcao);
            }
            else
            {
                throw new ImportarException("57510", teclaTecladoTO.Tecla.ToString());
            }
            if (teclaTecladoTO.Opcao != 1 && teclaTecladoTO.Opcao != 0)
            {
                throw new ImportarException("57518", teclaTecladoTO.Tecla.ToString());
            }

            return teclaTecladoTO;
        }

        private TeclaTecladoTO ObtemTextosOuImagem(string linha, TeclaTecladoTO teclaTecladoTO)
        {
            Regex RegOnlyNumbers = new Regex("^[0-9]+$");
            if (teclaTecladoTO.Opcao == 0)  //BK2_Text
            {
                // Lines longer than 36 characters carry three 10-character texts at columns 12, 22
                // and 32. Shorter lines carry three 8-character texts at columns 12, 20 and 28, so
                // a 42-character line uses the 10-character layout.
                if (linha.Length > 36)
                {
                    teclaTecladoTO.Texto1 = linha.PadRight(22, ' ').Substring(12, 10).TrimEnd(' ');
                    teclaTecladoTO.Texto2 = linha.PadRight(32, ' ').Substring(22, 10).TrimEnd(' ');
                    teclaTecladoTO.Texto3 = linha.PadRight(42, ' ').Substring(32, 10).TrimEnd(' ');
                }
                else
                {
                    teclaTecladoTO.Texto1 = linha.PadRight(20, ' ').Substring(12, 8).TrimEnd(' ');
                    teclaTecladoTO.Texto2 = linha.PadRight(28, ' ').Substring(20, 8).TrimEnd(' ');
                    teclaTecladoTO.Texto3 = linha.PadRight(36, ' ').Substring(28, 8).TrimEnd(' ');
                }
            }
            else if (teclaTecladoTO.Opcao == 1)
            {   //BK2_Image
                // Columns 36 to 290 name the image, but only its file-name part is kept and looked
                // up in the import folder. The file's bytes are loaded into the TO; a missing file
                // rejects the line.
                string ImageName = PastaUsadaNaImportacao + Path.GetFileName(linha.PadRight(291, ' ').Substring(36, 255).TrimEnd(' '));
                if (File.Exists(ImageName))
                    teclaTecladoTO.Imagem = File.ReadAllBytes(ImageName);
                else
                    throw new ImportarException("57524", teclaTecladoTO.Tecla.ToString());
            }
            return teclaTecladoTO;
        }

        /// <summary>
        /// Formata o teclado de acordo com o layout
        /// </summary>
        /// <param name="linha">Linha importada</param>
        /// <returns>retorna o teclado</returns>
        private TecladoTO FormataLayoutTeclado(string linha)
        {
            TecladoTO teclado = new TecladoTO();
            Regex RegOnlyNumbers = new Regex("^[0-9]+$");

            // Observation line: "OBS", the keyboard code in columns 3 to 4 (two digits, at least
            // 1, zeros stripped), then observation text in columns 5 to 104.
            teclado.Codigo = linha.PadRight(5, ' ').Substring(3, 2).Trim();
            if (teclado.Codigo.Length < 2)
            {
                throw new ImportarException("57502", teclado.Codigo);
            }
            if (!RegOnlyNumbers.IsMatch(teclado.Codigo))
            {
                throw new ImportarException("57508", teclado.Codigo);
            }
            if (Convert.ToInt32(teclado.Codigo) < 1)
            {
                throw new ImportarException("57522", teclado.Codigo);
            }
            teclado.Codigo = teclado.Codigo.TrimStart('0');
            teclado.Observacao = linha.PadRight(105, ' ').Substring(5, 100).TrimEnd(' ');

            return teclado;
        }

        /// <summary>
        /// Este metodo é responsavel por escrever dentro do arquivo a ser gerado
        /// a linha correspondente ao objeto recebido.
        /// </summary>
        /// <param name="TOParaTransformar">Objeto a ser convertido em linha</param>
        /// <param name="arquivoExportacao">objeto que grava a linha dentro do arquivo</param>
        public void EscreveLinha(AbstractTO TOParaTransformar, StreamWriter arquivoExportacao)
        {
            // For an object of any type not listed here, the line stays empty and an empty line is
            // written.
            string linhaSerEscrita = string.Empty;
            if (TOParaTransformar is TecladoTO)
            {
                TecladoTO TecladoTO = (TecladoTO)TOParaTransformar;
                string indicadorObs = "OBS";
                // Produces "OBS", the two-digit code and the observation padded to 100, matching
                // FormataLayoutTeclado.
                string codTeclado = Convert.ToInt32(TecladoTO.Codigo).ToString("00");
                string obsTeclado = TecladoTO.Observacao.Replace("\r\n", " ").PadRight(100);

                linhaSerEscrita = indicadorObs + codTeclado + obsTeclado;
            }
            else if (TOParaTransformar is TeclaTecladoTO)
            {
                TeclaTecladoTO inftecladoTO = (TeclaTecladoTO)TOParaTransformar;
                string CodigoTeclado = Convert.ToInt32(inftecladoTO.CodTeclado).ToString("00");
                string Layer = inftecladoTO.LayerTeclado.ToString("0");
                string NumTecla = inftecladoTO.Tecla.ToString("00");
                string CodItem = inftecladoTO.CodItem.ToString("000000");
                string OpcaoTecla = inftecladoTO.Opcao.ToString("0");

                // The texts are shortened on the TO itself, so the caller's object keeps the
                // truncated values.
                if (inftecladoTO.Texto1.Length > 10)
                    inftecladoTO.Texto1 = inftecladoTO.Texto1.Substring(0, 10);
                if (inftecladoTO.Texto2.Length > 10)
                    inftecladoTO.Texto2 = inftecladoTO.Texto2.Substring(0, 10);
                if (inftecladoTO.Texto3.Length > 10)
                    inftecladoTO.Texto3 = inftecladoTO.Texto3.Substring(0, 10);

                // Each text is then exactly 10 characters, making the fixed part 42 characters,
                // which the reader's longer-than-36 rule reads back as 10-character texts.
                string Texto1 = inftecladoTO.Texto1.PadRight(10);
                string Texto2 = inftecladoTO.Texto2.PadRight(10);
                string Texto3 = inftecladoTO.Texto3.PadRight(10);

                string BK2_Image = string.Empty;
                if (inftecladoTO.Imagem != null)
                {
                    // The image is saved beside the export as "ImagemTecla" plus the key code.
                    BK2_Image = ExportacaoTemplateAbstract.FDiretorioDestino + "ImagemTecla" + inftecladoTO.Codigo;
                    string conteudoImagem = System.Text.Encoding.Default.GetString(inftecladoTO.Imagem);
                    // The first 20 decoded characters are searched for "jfif" or "exif", the tags
                    // near the start of JPEG files. A match saves the image as .jpg, and anything
                    // else, including images of 20 bytes or fewer, as .bmp.
                    if (conteudoImagem.Length > 20 && (conteudoImagem.Substring(0, 20).ToLower().IndexOf("JFIF".ToLower()) > 0 || conteudoImagem.Substring(0, 20).ToLower().IndexOf("Exif".ToLower()) > 0))
                    {
                        BK2_Image += ".jpg";
                    }
                    else
                    {
                        BK2_Image += ".bmp";
                    }
                    // FileMode.Create replaces any existing file with the same name.
                    using (FileStream fs = new FileStream(BK2_Image, FileMode.Create))
                    {
                        fs.Write(inftecladoTO.Imagem, 0, inftecladoTO.Imagem.Length);
                    }
                }

                linhaSerEscrita = CodigoTeclado +  //2 posições
                                    Layer +     //1 posição
                                    NumTecla +  //2 posições
                                    CodItem +   //6 posições
                                    OpcaoTecla + //1 posições
                                    Texto1 +    //10 posições
                                    Texto2 +    //10 posições
                                    Texto3 +    //10 posições
                                    BK2_Image;

            }
            else if (TOParaTransformar is TeclaTO)
            {
                TeclaTO teclaTO = (TeclaTO)TOParaTransformar;
                // Layer, key index and item are each written as six digits.
                string layer = teclaTO.LayerTeclado.ToString("000000");
                string tecla = teclaTO.Indice.ToString("000000");
                string codItem = teclaTO.CodItem.ToString("000000");
                InfLayerTecladoNegocio infLayerTecladoNegocio = new InfLayerTecladoNegocio(NumeroUnidadeNegocio);
                // Layer details come from a lookup per key. Without a match, the defaults below
                // give media "000000", "0", "00" and a blank 30-character title.
                InfLayerTecladoTO infLayerTecladoTO = infLayerTecladoNegocio.SelecionaPorTecladoELayer(teclaTO.CodTeclado, teclaTO.LayerTeclado);

                string codMidia = 0.ToString("000000");
                string maisVendido = "0";
                string tituloTeclado = String.Empty.PadRight(30);
                string qtdTeclas = "00";

                if (infLayerTecladoTO != null)
                {
                    if (infLayerTecladoTO.CodigoMidia.HasValue)
                        codMidia = infLayerTecladoTO.CodigoMidia.Value.ToString("000000");
                    maisVendido = Convert.ToInt16(infLayerTecladoTO.MaisVendidos).ToString();
                    tituloTeclado = infLayerTecladoTO.Descricao.PadRight(30);
                    qtdTeclas = infLayerTecladoTO.QtdeTeclas.ToString("00");
                }
                // A blank title is replaced by the one built from the layer number, so the title
                // field is not left empty.
                if (Metodos.NullAsString(tituloTeclado).Trim().Length == 0)
                    tituloTeclado = InfLayerTecladoTO.MontaDescricaoTeclado(teclaTO.LayerTeclado).PadRight(30);
                // Fixed part: 6 + 6 + 6 + 6 + 1 + 2 + 30 = 57 characters, followed by the
                // description when there is one.
                linhaSerEscrita = layer + tecla + codItem + codMidia + maisVendido + qtdTeclas + tituloTeclado;

                string Descricao = Metodos.NullAsString(teclaTO.Descricao);
                if (Descricao.Trim().Length != 0)
                {
                    // CRLF breaks become character 177 so the text can be split. Exactly three
                    // parts are laid out as three 10-character fields, so "A\r\nB\r\nC" gives "A",
                    // "B" and "C" each padded to 10. Any other count is written with the 177
                    // characters left in.
                    Descricao = Descricao.Replace("\r\n", Convert.ToChar(177).ToString());
                    string[] Texto = Descricao.Split(Convert.ToChar(177));
                    if (Texto.Length == 3)
                    {
                        Descricao = Texto[0].PadRight(10).Substring(0, 10) + Texto[1].PadRight(10).Substring(0, 10) + Texto[2].PadRight(10).Substring(0, 10);
                    }
                    linhaSerEscrita += Descricao;
                }
            }
            else if (TOParaTransformar is InfLayerTecladoTO)
            {
                InfLayerTecladoTO infLayerTecladoTO = TOParaTransformar as InfLayerTecladoTO;
                string layer = infLayerTecladoTO.NumeroLayerTeclado.ToString("000000");
                string codMidia = 0.ToString("000000");
                string maisVendido = "0";
                string tituloTeclado = String.Empty.PadRight(30);
                string qtdTeclas = "00";

                if (infLayerTecladoTO.CodigoMidia.HasValue)
                    codMidia = infLayerTecladoTO.CodigoMidia.Value.ToString("000000");
                maisVendido = Convert.ToInt16(infLayerTecladoTO.MaisVendidos).ToString();
                tituloTeclado = infLayerTecladoTO.Descricao.PadRight(30);
                qtdTeclas = infLayerTecladoTO.QtdeTeclas.ToString("00");

                if (Metodos.NullAsString(tituloTeclado).Trim().Length == 0)
                    tituloTeclado = InfLayerTecladoTO.MontaDescricaoTeclado(infLayerTecladoTO.NumeroLayerTeclado).PadRight(30);
                // Layer line: "L" plus 6 + 6 + 1 + 2 + 30 characters, using the same fallback
                // title as the key branch.
                linhaSerEscrita = "L" + layer + codMidia + maisVendido + qtdTeclas + tituloTeclado;
            }

            arquivoExportacao.WriteLine(linhaSerEscrita);
        }
    }
}
