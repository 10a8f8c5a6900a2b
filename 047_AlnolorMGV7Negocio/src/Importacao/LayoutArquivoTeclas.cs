/*
 * Imports and exports the keyboard file, which mixes several line kinds. On import, LeLinha sends
 * a line starting with "OBS" to FormataLayoutTeclado, which builds a TecladoTO with an observation
 * text. Any other line starting with something other than a digit is rejected. Digit-led lines go
 * to FormataLayoutTecla, which runs the Obtem* parsers in sequence over one TeclaTecladoTO. An
 * ImportarException from any of these is logged with the keyboard code and turns the result into
 * null. On export, EscreveLinha picks the line format from the runtime type: TecladoTO,
 * TeclaTecladoTO, TeclaTO or InfLayerTecladoTO. Key images are read from PastaUsadaNaImportacao on
 * import and saved as files in ExportacaoTemplateAbstract.FDiretorioDestino on export.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.IO;
using System.Text;
using System.Text.RegularExpressions;
using Alnolor.Componentes;
using Alnolor.MGV7.Comuns.Enums;
using Alnolor.MGV7.Comuns.Exceptions;
using Alnolor.MGV7.Comuns.TOs;
using Alnolor.MGV7.Comuns;

namespace Alnolor.MGV7.Negocio.Importacao
{
    class LayoutArquivoTeclas : ILayoutArquivo
    {
        /// <summary>
        /// Used only when writing TeclaTO lines, to look up layer information through
        /// InfLayerTecladoNegocio.
        /// </summary>
        private int NumeroUnidadeNegocio { get; set; }

        public LayoutArquivoTeclas(int numeroUnidadeNegocio)
        {
            this.NumeroUnidadeNegocio = numeroUnidadeNegocio;
        }
        /// <summary>
        /// The image file name is appended directly to this value, so it must end with a directory
        /// separator to form a valid path.
        /// </summary>
        public string PastaUsadaNaImportacao { get; set; }

        #region ILayoutArquivo Members

        private SqlConnection conexaoBD;
        private LogErroImportacao FLogErro;

        #region Propriedades

        public SqlConnection ConexaoBD { get { return this.conexaoBD; } set { this.conexaoBD = value; } }
        public LogErroImportacao LogErro
        {
            get { return this.FLogErro; }
            set { this.FLogErro = value; }
        }

        #endregion

        /// <summary>
        /// An empty line makes Substring throw ArgumentOutOfRangeException, which this catch does
        /// not handle. The OBS branch returns a TecladoTO; digit-led lines return a TeclaTecladoTO.
        /// </summary>
        public AbstractTO LeLinha(string linha, int unidadeNegocio)
        {
            Regex regexInteiro = new Regex(@"^[0-9]+$");
            TeclaTecladoTO objeto = new TeclaTecladoTO();
            string codTeclado = string.Empty;
            try
            {
                var primeiroCarac = linha.Substring(0, 1);
                if (!regexInteiro.IsMatch(primeiroCarac))
                {
                    if (LinhaDeTeclado(linha))
                    {
                        return FormataLayoutTeclado(linha);
                    }
                    else
                    {
                        // The keyboard code is still empty here, so this error, like any error
                        // raised inside FormataLayoutTeclado, is logged without one.
                        throw new ImportarException("57529", string.Empty);   
                    }
                }

                // CodTeclado no formato 2 caracteres --> XX
                codTeclado = linha.PadRight(2, ' ').Substring(0, 2);
                // This value is only used for the error log, and only numeric pairs are
                // normalised: "07" is logged as "7", while other text is logged as read.
                if (regexInteiro.IsMatch(codTeclado))
                {
                    codTeclado = Convert.ToInt32(codTeclado).ToString();
                }
                    
                // Formata Layout de Importação da Tecla Selecionada
                return FormataLayoutTecla(linha);
            }
            catch (ImportarException ex)
            {
                this.LogErro.GravaLogErro(ex.Message, ex.InfoAuxiliar, codTeclado);
                objeto = null;
            }
            return objeto;
        }


        /// <summary>
        /// The check is case-sensitive and looks only at the first three columns, so "obs" does not
        /// count as a keyboard line.
        /// </summary>
        private bool LinhaDeTeclado(string linha)
        {
            Regex regexInteiro = new Regex(@"^[0-9]+$");
            if (linha.PadRight(3, ' ').Substring(0, 3).Equals("OBS"))
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Column layout: 0-1 keyboard, 2 layer, 3-4 key, 5-10 item, 11 option, then texts, or an
        /// image path from column 36. ObtemTecla must run first because the later parsers report
        /// errors using Tecla. ObtemOpcao must run before ObtemTextosOuImagem because that method
        /// branches on Opcao.
        /// </summary>
        private TeclaTecladoTO FormataLayoutTecla(string linha)
        {
            TeclaTecladoTO objeto = new TeclaTecladoTO();

            objeto = ObtemTecla(linha, objeto);
            objeto = ObtemCodTeclado(linha, objeto);            
            objeto = ObtemLayerTeclado(linha, objeto);
            objeto = ObtemCodItem(linha, objeto);
            objeto = ObtemOpcao(linha, objeto);
            // Texto1, Texto2, Texto3 OU imagem
            objeto = ObtemTextosOuImagem(linha, objeto);
            
            return objeto;            
        }

        private TeclaTecladoTO ObtemCodTeclado(string linha, TeclaTecladoTO teclaTecladoTO)
        {
            Regex regexInteiro = new Regex(@"^[0-9]+$");
            // CodTeclado no formato 2 caracteres --> XX
            string codTeclado = linha.PadRight(2, ' ').Substring(0, 2).Trim();

            // LeLinha only gets here when the first character is a digit, so a line such as "7 "
            // trims to "7" and fails with 57502.
            if (codTeclado.Length < 2)
                throw new ImportarException("57502", teclaTecladoTO.Tecla.ToString());

            if (!regexInteiro.IsMatch(codTeclado))
                throw new ImportarException("57503", teclaTecladoTO.Tecla.ToString());

            teclaTecladoTO.CodTeclado = Convert.ToInt32(codTeclado);
            // "00" passes the digit check but is rejected here as code 0.
            if (teclaTecladoTO.CodTeclado < 1)
                throw new ImportarException("57506", teclaTecladoTO.Tecla.ToString());

            return teclaTecladoTO;
        }

        private TeclaTecladoTO ObtemLayerTeclado(string linha, TeclaTecladoTO teclaTecladoTO)
        {
            Regex regexInteiro = new Regex(@"^[0-9]+$");

            // The layer is one column, so the parsed value lies between 0 and 9. A blank or
            // non-digit column fails with 57509, and 0 fails the range check with 57519.
            var layer = linha.PadRight(3, ' ').Substring(2, 1).TrimEnd(' ');

            if (regexInteiro.IsMatch(layer))
                teclaTecladoTO.LayerTeclado = Convert.ToInt32(layer);
            else
                throw new ImportarException("57509", teclaTecladoTO.Tecla.ToString());

            if (teclaTecladoTO.LayerTeclado > 20 || teclaTecladoTO.LayerTeclado < 1)
                throw new ImportarException("57519", teclaTecladoTO.Tecla.ToString());

            return teclaTecladoTO;
        }

        private TeclaTecladoTO ObtemTecla(string linha, TeclaTecladoTO teclaTecladoTO)
        {
            Regex regexInteiro = new Regex(@"^[0-9]+$");
            // Only trailing spaces are trimmed. "5 " becomes "5" and fails with 57526, while " 5"
            // keeps its length and fails the digit check with 57511.
            string tecla = linha.PadRight(5, ' ').Substring(3, 2).TrimEnd(' ');
            if (tecla.Length < 2)
                throw new ImportarException("57526", tecla);
            if (regexInteiro.IsMatch(tecla))
            {
                teclaTecladoTO.Tecla = Convert.ToInt32(tecla);
            }
            else
                throw new ImportarException("57511", tecla);
            
            return teclaTecladoTO;
        }

        private TeclaTecladoTO ObtemCodItem(string linha, TeclaTecladoTO teclaTecladoTO)
        {
            Regex regexInteiro = new Regex(@"^[0-9]+$");
            // Six digits are required, so "000123" is accepted and stored as 123, while "123"
            // fails with 57527.
            string codItem = linha.PadRight(11, ' ').Substring(5, 6).TrimEnd(' ');
            if (codItem.Length < 6)
                throw new ImportarException("57527", teclaTecladoTO.Tecla.ToString());
            if (regexInteiro.IsMatch(codItem))
            {
                teclaTecladoTO.CodItem = Convert.ToInt32(codItem);
            }
            else
                throw new ImportarException("57507", teclaTecladoTO.Tecla.ToString());
            
            return teclaTecladoTO;
        }

        private TeclaTecladoTO ObtemOpcao(string linha, TeclaTecladoTO teclaTecladoTO)
        {
            Regex regexInteiro = new Regex(@"^[0-9]+$");
            string opcao = linha.PadRight(12, ' ').Substring(11, 1).TrimEnd(' ');

            if (regexInteiro.IsMatch(opcao))
            {
                teclaTecladoTO.Opcao = Convert.ToInt32(opcao);
            }
            else
                throw new ImportarException("57510", teclaTecladoTO.Tecla.ToString());

            // Option 0 means the key shows texts; option 1 means it shows an image.
            if ((teclaTecladoTO.Opcao != 1) && (teclaTecladoTO.Opcao != 0))
                throw new ImportarException("57518", teclaTecladoTO.Tecla.ToString());
            
            return teclaTecladoTO;
        }

        private TeclaTecladoTO ObtemTextosOuImagem(string linha, TeclaTecladoTO teclaTecladoTO)
        {
            Regex regexInteiro = new Regex(@"^[0-9]+$");

            if (teclaTecladoTO.Opcao == 0)
            {
                // The untrimmed line length picks the text width. Lines of up to 36 characters
                // hold three 8-character texts starting at columns 12, 20 and 28. Longer lines,
                // including ones made longer only by trailing spaces, hold three 10-character
                // texts at 12, 22 and 32.
                if (linha.Length <= 36)
                {
                    teclaTecladoTO.Texto1 = linha.PadRight(20, ' ').Substring(12, 8).TrimEnd(' ');
                    teclaTecladoTO.Texto2 = linha.PadRight(28, ' ').Substring(20, 8).TrimEnd(' ');
                    teclaTecladoTO.Texto3 = linha.PadRight(36, ' ').Substring(28, 8).TrimEnd(' ');
                }
                else
                {
                    teclaTecladoTO.Texto1 = linha.PadRight(22, ' ').Substring(12, 10).TrimEnd(' ');
                    teclaTecladoTO.Texto2 = linha.PadRight(32, ' ').Substring(22, 10).TrimEnd(' ');
                    teclaTecladoTO.Texto3 = linha.PadRight(42, ' ').Substring(32, 10).TrimEnd(' ');
                }
            }
            else if (teclaTecladoTO.Opcao == 1)
            {
                // The path is read from columns 36-290, but only its file name is kept and joined
                // to PastaUsadaNaImportacao, so any folder given in the line is ignored. The whole
                // file is loaded into Imagem; a missing file raises 57524.
                var imagem = PastaUsadaNaImportacao + System.IO.Path.GetFileName(linha.PadRight(291, ' ').Substring(36, 255).TrimEnd(' '));
                if (File.Exists(imagem))
                {
                    teclaTecladoTO.Imagem = File.ReadAllBytes(imagem);
                }
                else
                {
                    throw new ImportarException("57524", teclaTecladoTO.Tecla.ToString());
                }
            }
            
            return teclaTecladoTO;
        }

        /// <summary>
        /// Layout: "OBS", a two-digit code in columns 3-4, and up to 100 observation characters
        /// from column 5. Example: "OBS07Cold" gives code "7" and observation "Cold". A non-digit
        /// code fails with 57508, and "00" fails with 57522.
        /// </summary>
        private TecladoTO FormataLayoutTeclado(string linha)
        {
            TecladoTO objeto = new TecladoTO();
            Regex regexInteiro = new Regex(@"^[0-9]+$");

            objeto.Codigo = linha.PadRight(5, ' ').Substring(3, 2).Trim();
            if (objeto.Codigo.Length < 2)
                throw new ImportarException("57502", objeto.Codigo);
            if (!regexInteiro.IsMatch(objeto.Codigo))
                throw new ImportarException("57508", objeto.Codigo);
            if (Convert.ToInt32(objeto.Codigo) < 1)
                throw new ImportarException("57522", objeto.Codigo);
            objeto.Codigo = objeto.Codigo.TrimStart('0');
            objeto.Observacao = linha.PadRight(105, ' ').Substring(5, 100).TrimEnd(' ');

            return objeto;
        }

        /// <summary>
        /// The TO's runtime type chooses the layout. A type not handled here leaves linha empty, so
        /// an empty line is written.
        /// </summary>
        public void EscreveLinha(AbstractTO TOParaTransformar, StreamWriter arquivoExportacao)
        {
            var linha = string.Empty;
            if (TOParaTransformar is TecladoTO)
            {
                TecladoTO objeto = (TecladoTO)TOParaTransformar;

                // PadRight only pads, so an observation longer than 100 characters is written in
                // full.
                var cLinha = "OBS";
                var codigo = Convert.ToInt32(objeto.Codigo).ToString("00");
                var descricao = (objeto.Observacao ?? "").Replace("\r\n", " ").PadRight(100);
                
                linha = cLinha + codigo + descricao;                
            }           
            else if (TOParaTransformar is TeclaTecladoTO)
            {
                // Writes fields in the same order the importer reads them: keyboard, layer, key,
                // item, option, three 10-character texts, and then the image path.
                TeclaTecladoTO objeto = (TeclaTecladoTO)TOParaTransformar;
                var codTeclado = Convert.ToInt32(objeto.CodTeclado).ToString("00");
                var layer = objeto.LayerTeclado.ToString("0");
                var tecla = objeto.Tecla.ToString("00");
                var codItem = objeto.CodItem.ToString("000000");
                var opcao = objeto.Opcao.ToString("0");
                // The truncation changes the TO itself, so the caller's object keeps texts of at
                // most 10 characters after this call.
                if(objeto.Texto1?.Length > 10) objeto.Texto1 = objeto.Texto1.Substring(0, 10);
                if(objeto.Texto2?.Length > 10) objeto.Texto2 = objeto.Texto2.Substring(0, 10);
                if(objeto.Texto3?.Length > 10) objeto.Texto3 = objeto.Texto3.Substring(0, 10);
                var texto1 = (objeto.Texto1 ?? "").PadRight(10);
                var texto2 = (objeto.Texto2 ?? "").PadRight(10);
                var texto3 = (objeto.Texto3 ?? "").PadRight(10);

                var imagem = string.Empty;
                if (objeto.Imagem != null)
                {
                    // The image is saved as "ImagemTecla" followed by the TO's Codigo in the
                    // destination folder. The full path then goes at the end of the line; it stays
                    // empty when there is no image.
                    imagem = ExportacaoTemplateAbstract.FDiretorioDestino + "ImagemTecla" + objeto.Codigo;

                    //Converte bytes para string                    
                    var imagemString = Encoding.Default.GetString(objeto.Imagem);
                    //Pegar 20 bytes iniciais
                    if (imagemString.Length > 20)
                    {
                        //Verifica se contem JFIF ou Exif, se for jpeg, senao eh bmp
                        if ((imagemString.Substring(0, 20).ToLower().IndexOf("JFIF".ToLower()) > 0) || (imagemString.Substring(0, 20).ToLower().IndexOf("Exif".ToLower()) > 0))
                        {
                            imagem += ".jpg";
                        }
                        else
                        {
                            imagem += ".bmp";
                        }
                    }
                    else
                    {
                        imagem += ".bmp";
                    }

                    // FileMode.Create overwrites any existing file with the same name.
                    using (var fs = new FileStream(imagem, FileMode.Create, FileAccess.ReadWrite))
                    {
                        fs.Write(objeto.Imagem, 0, objeto.Imagem.Length);
                    }
                }
                linha = codTeclado + layer + tecla + codItem + opcao + texto1 + texto2 + texto3 + imagem;
            }
            else if (TOParaTransformar is TeclaTO)
            {
                // The grid line is six-digit layer, index and item code, a six-digit media id, a
                // one-digit most-sold flag, a two-digit key count and a 30-character description.
                // Layer data comes from a fresh lookup for each line written. If no layer is
                // found, the defaults stay: media 000000, flag 0, count 00 and a blank
                // description.
                TeclaTO objeto = (TeclaTO)TOParaTransformar;
                var cLayer = objeto.LayerTeclado.ToString("000000");
                var cCadastro = objeto.Indice.ToString("000000");
                var cPLU = objeto.CodItem.ToString("000000");
                var midia = new InfLayerTecladoNegocio(NumeroUnidadeNegocio);
                var layerInfo = midia.SelecionaPorTecladoELayer(objeto.CodTeclado, objeto.LayerTeclado);
                var cIdJpg = 0.ToString("000000");
                var maisVendido = "0";
                var descricao = string.Empty.PadRight(30);
                var qtdeTeclas = "00";
                if (layerInfo != null)
                {
                    if (layerInfo.CodigoMidia.HasValue) cIdJpg = layerInfo.CodigoMidia.Value.ToString("000000");
                    maisVendido = Convert.ToInt16(layerInfo.MaisVendidos).ToString();
                    descricao = layerInfo.Descricao.PadRight(30);
                    qtdeTeclas = layerInfo.QtdeTeclas.ToString("00");
                }
                // A blank description is replaced with text built by
                // InfLayerTecladoTO.MontaDescricaoTeclado from the layer number.
                if (Metodos.NullAsString(descricao).Trim().Length == 0)
                    descricao = InfLayerTecladoTO.MontaDescricaoTeclado(objeto.LayerTeclado).PadRight(30);

                // GRID DE TECLAS
                linha = cLayer + cCadastro + cPLU + cIdJpg + maisVendido + qtdeTeclas + descricao;

                // TEXTO EM MULTI-LINHA
                var descricaoMultiLinha = Metodos.NullAsString(objeto.Descricao);
                if (descricaoMultiLinha.Trim().Length > 0)
                {
                    // Line breaks become character 177 so the text can be split. Exactly three
                    // parts are padded or cut to 10 characters each, so "Rye\r\nBread\r\nkg"
                    // becomes a 30-character block. Any other number of parts is appended as it
                    // is, with character 177 in place of each break.
                    descricaoMultiLinha = descricaoMultiLinha.Replace("\r\n", Convert.ToChar(177).ToString());
                    var linhas = descricaoMultiLinha.Split(Convert.ToChar(177));
                    if (linhas.Length == 3)
                    {
                        descricaoMultiLinha = linhas[0].PadRight(10).Substring(0, 10) + linhas[1].PadRight(10).Substring(0, 10) + linhas[2].PadRight(10).Substring(0, 10);
                    }
                    linha += descricaoMultiLinha;
                }
            }
            else if (TOParaTransformar is InfLayerTecladoTO)
            {
                // Carries the same grid fields as a TeclaTO line, but prefixed with "L", without
                // index and item code, and read straight from the TO instead of a lookup.
                var objeto = (TOParaTransformar as InfLayerTecladoTO);
                var cLayer = objeto.NumeroLayerTeclado.ToString("000000");
                var cIdJpg = 0.ToString("000000");
                var maisVendido = "0";
                var descricao = string.Empty.PadRight(30);
                var qtdeTeclas = "00";
                if (objeto.CodigoMidia.HasValue) cIdJpg = objeto.CodigoMidia.Value.ToString("000000");
                maisVendido = Convert.ToInt16(objeto.MaisVendidos).ToString();
                descricao = objeto.Descricao.PadRight(30);
                qtdeTeclas = objeto.QtdeTeclas.ToString("00");
                if (Metodos.NullAsString(descricao).Trim().Length == 0)
                    descricao = InfLayerTecladoTO.MontaDescricaoTeclado(objeto.NumeroLayerTeclado).PadRight(30);

                // GRID DE TECLAS
                linha = "L" + cLayer + cIdJpg + maisVendido + qtdeTeclas + descricao;
            }
            //Escreve a linha
            arquivoExportacao.WriteLine(linha);
        }
        #endregion
    }
}
