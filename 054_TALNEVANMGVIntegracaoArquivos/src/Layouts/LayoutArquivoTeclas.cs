/*
 * Reads a keyboard text file line by line into transfer objects and writes those objects back as
 * fixed-width lines. LeLinha sends a line that starts with a non-digit to FormataLayoutTeclado
 * only if it begins with "OBS", giving a TecladoTO. A line starting with a digit goes through
 * FormataLayoutTecla, whose Obtem methods each slice fixed columns into one TeclaTecladoTO and
 * throw ImportarException with an error code on bad data. LeLinha logs those through LogErro and
 * returns null. EscreveLinha picks one of four formats by the object's runtime type, reading layer
 * data from TecladoIntegracao's cache for TeclaTO.
 */
using System;
using System.Collections.Generic;
using System.Text.RegularExpressions;
using TALNEVAN.MGV.Integracao.Arquivos.Exceptions;
using TALNEVAN.MGV.Integracao.Arquivos.Interfaces;
using TALNEVAN.MGV.Integracao.Arquivos.Log;
using cloud.zalvivik.MGV.Shared.TO;
using TALNEVAN.MGV.Integracao.Arquivos.Exportacao;
using System.IO;
using TALNEVAN.MGV.Integracao.Arquivos.Services;

namespace TALNEVAN.MGV.Integracao.Arquivos.Layouts
{
    public class LayoutArquivoTeclas : ILayoutArquivo
    {
        /// <summary>
        /// Backing field exposed through LogErro; it must be assigned before LeLinha meets an
        /// invalid line, since every rejection is logged through it.
        /// </summary>
        private LogErroImportacao FLogErro;
        /// <summary>
        /// Prefixed directly to the image file name read from a line with option 1, so it needs a
        /// trailing directory separator to form a valid path.
        /// </summary>
        public string PastaUsadaNaImportacao { get; set; }

        public LogErroImportacao LogErro
        {
            get
            {
                return FLogErro;
            }
            set
            {
                FLogErro = value;
            }
        }

        /// <summary>
        /// Assinatura, Loja and Balanca are used here only as part of the key for
        /// TecladoIntegracao.GetCache when a TeclaTO is written.
        /// </summary>
        public int Assinatura { get; set; }
        public int Loja { get; set; }
        public int Balanca { get; set; }

        /// <summary>
        /// Expects a non-empty line. Returns a TecladoTO, a TeclaTecladoTO, or null after logging
        /// when the line fails validation.
        /// </summary>
        public AbstractTO LeLinha(string linha, int unidadeNegocio)
        {
            Regex regex = new Regex("^[0-9]+$");

            TeclaTecladoTO teclaTecladoTO = new TeclaTecladoTO();
            
            string primeiroCaractereLinha = linha.Substring(0, 1);
            // Declared outside the try so the catch can add it to the log; it stays empty for
            // lines that do not start with a digit.
            string codTeclado = string.Empty;

            try
            {
                if (!regex.IsMatch(primeiroCaractereLinha))
                {
                    if (LinhaDeTeclado(linha))
                    {
                        return FormataLayoutTeclado(linha);
                    }
                    else
                    {
                        // A non-digit first character that does not begin an "OBS" header is
                        // rejected with code 57529.
                        throw new ImportarException("57529", string.Empty);
                    }
                }
                else
                {
                    // Only feeds the error log: the first two characters, with leading zeros
                    // dropped when both are digits, e.g. "05" becomes "5" while "5A" is kept as
                    // is.
                    codTeclado = linha.PadRight(2, ' ').Substring(0, 2);

                    if (regex.IsMatch(codTeclado))
                        codTeclado = Convert.ToInt32(codTeclado).ToString();
                }
                
                return FormataLayoutTecla(linha);
            }
            catch (ImportarException impEx)
            {
                // Logs the exception's message and auxiliary text together with the keyboard code;
                // returning null lets the caller skip this line and go on.
                LogErro.GravaLogErro(impEx.Message, new string[] { impEx.InfoAuxiliar, codTeclado });
                return null;
            }
        }

        /// <summary>
        /// A line shorter than three characters is padded, so it is not taken as "OBS".
        /// </summary>
        private bool LinhaDeTeclado(string linha)
        {
            Regex regex = new Regex("^[0-9]+$");

            string primeiroCaracter = linha.PadRight(3, ' ').Substring(0, 3);
            // The comparison is case-sensitive, so "obs" does not mark a keyboard line.
            if (primeiroCaracter.Equals("OBS"))
            {
                return true;
            }
            else
                return false;
        }

        /// <summary>
        /// Key line layout: columns 0-1 keyboard code, 2 layer, 3-4 key, 5-10 item code, 11 option,
        /// then texts or an image name. ObtemTecla runs first because the later steps put Tecla
        /// into their error messages, and ObtemOpcao must precede ObtemTextosOuImagem, which
        /// branches on Opcao.
        /// </summary>
        private TeclaTecladoTO FormataLayoutTecla(string linha)
        {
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
            Regex regex = new Regex("^[0-9]+$");

            // Trim followed by a length check rejects blank or one-digit codes with 57502, e.g. "
            // 5" trims to "5"; "00" passes the digit check but fails the minimum with 57506.
            string codTeclado = linha.PadRight(2, ' ').Substring(0, 2).Trim();

            if (codTeclado.Length < 2)
            {
                throw new ImportarException("57502", teclaTecladoTO.Tecla.ToString());
            }

            if (!regex.IsMatch(codTeclado))
            {
                throw new ImportarException("57503", teclaTecladoTO.Tecla.ToString());
            }
            else
            {
                teclaTecladoTO.CodTeclado = Convert.ToInt32(codTeclado);
            }

            if (teclaTecladoTO.CodTeclado < 1)
            {
                throw new ImportarException("57506", teclaTecladoTO.Tecla.ToString());
            }
            
            return teclaTecladoTO;
        }

        private TeclaTecladoTO ObtemLayerTeclado(string linha, TeclaTecladoTO teclaTecladoTO)
        {
            Regex regex = new Regex("^[0-9]+$");

            // The layer is the single character at column 2; a blank gives an empty string, which
            // fails the digit check with 57509, and "0" fails the range check with 57519.
            string layerTeclado = linha.PadRight(3, ' ').Substring(2, 1).TrimEnd(new char[] { ' ' });

            if (regex.IsMatch(layerTeclado))
            {
                teclaTecladoTO.LayerTeclado = Convert.ToInt32(layerTeclado);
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
            Regex regex = new Regex("^[0-9]+$");

            // Only trailing spaces are trimmed: "5 " becomes "5" and fails the length check with
            // 57526, while " 5" keeps length 2 and fails the digit check with 57511. The raw text
            // is logged because Tecla is not set yet.
            string tecla = linha.PadRight(5, ' ').Substring(3, 2).TrimEnd(new char[] { ' ' });

            if (tecla.Length < 2)
            {
                throw new ImportarException("57526", tecla);
            }

            if (regex.IsMatch(tecla))
            {
                teclaTecladoTO.Tecla = Convert.ToInt32(tecla);
            }
            else
            {
                throw new ImportarException("57511", tecla);
            }

            return teclaTecladoTO;
        }

        private TeclaTecladoTO ObtemCodItem(string linha, TeclaTecladoTO teclaTecladoTO)
        {
            Regex regex = new Regex("^[0-9]+$");

            // The item code must fill all six columns with digits, e.g. "000123" gives 123; "123"
            // followed by spaces trims to length 3 and fails with 57527.
            string codItem = linha.PadRight(11, ' ').Substring(5, 6).TrimEnd(new char[] { ' ' });

            if (codItem.Length < 6)
            {
                throw new ImportarException("57527", teclaTecladoTO.Tecla.ToString());
            }

            if (regex.IsMatch(codItem))
            {
                teclaTecladoTO.CodItem = Convert.ToInt32(codItem);
            }
            else
            {
                throw new ImportarException("57507", teclaTecladoTO.Tecla.ToString());
            }
            
            return teclaTecladoTO;
        }

        private TeclaTecladoTO ObtemOpcao(string linha, TeclaTecladoTO teclaTecladoTO)
        {
            Regex regex = new Regex("^[0-9]+$");

            // The option at column 11 selects texts (0) or an image (1); a blank gives 57510 and
            // any other digit gives 57518.
            string opcao = linha.PadRight(12, ' ').Substring(11, 1).TrimEnd(new char[] { ' ' });

            if (regex.IsMatch(opcao))
            {
                teclaTecladoTO.Opcao = Convert.ToInt32(opcao);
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
            Regex regex = new Regex("^[0-9]+$");

            if (teclaTecladoTO.Opcao == 0)
            {
                // Lines of up to 36 characters carry three 8-character texts at columns 12, 20 and
                // 28; longer lines carry three 10-character texts at 12, 22 and 32. A 42-character
                // line, the length EscreveLinha produces for a key without an image, therefore
                // takes the 10-character form.
                if (linha.Length <= 36)
                {
                    teclaTecladoTO.Texto1 = linha.PadRight(20, ' ').Substring(12, 8).TrimEnd(new char[] { ' ' });
                    teclaTecladoTO.Texto2 = linha.PadRight(28, ' ').Substring(20, 8).TrimEnd(new char[] { ' ' });
                    teclaTecladoTO.Texto3 = linha.PadRight(36, ' ').Substring(28, 8).TrimEnd(new char[] { ' ' });
                }
                else
                {
                    teclaTecladoTO.Texto1 = linha.PadRight(22, ' ').Substring(12, 10).TrimEnd(new char[] { ' ' });
                    teclaTecladoTO.Texto2 = linha.PadRight(30, ' ').Substring(22, 10).TrimEnd(new char[] { ' ' });
                    teclaTecladoTO.Texto3 = linha.PadRight(42, ' ').Substring(32, 10).TrimEnd(new char[] { ' ' });
                }
            }
            else if (teclaTecladoTO.Opcao == 1)
            {
                // Columns 36-290 hold an image path; Path.GetFileName keeps only its file name,
                // which is looked up in PastaUsadaNaImportacao. A missing file raises 57524,
                // otherwise its bytes are loaded into Imagem.
                string caminhoImagem = PastaUsadaNaImportacao + Path.GetFileName(linha.PadRight(291, ' ').Substring(36, 255).TrimEnd(new char[] { ' ' }));
                if (File.Exists(caminhoImagem))
                    teclaTecladoTO.Imagem = File.ReadAllBytes(caminhoImagem);
                else
                    throw new ImportarException("57524", teclaTecladoTO.Tecla.ToString());
            }

            return teclaTecladoTO;
        }

        /// <summary>
        /// Header layout: "OBS", columns 3-4 keyboard code, columns 5-104 observation. The code
        /// must be two digits and at least 1, so "00" raises 57522.
        /// </summary>
        private TecladoTO FormataLayoutTeclado(string linha)
        {
            TecladoTO tecladoTO = new TecladoTO();

            Regex regex = new Regex("^[0-9]+$");

            tecladoTO.Codigo = linha.PadRight(5, ' ').Substring(3, 2).Trim();

            if (tecladoTO.Codigo.Length < 2)
            {
                throw new ImportarException("57502", tecladoTO.Codigo);
            }

            if (!regex.IsMatch(tecladoTO.Codigo))
            {
                throw new ImportarException("57508", tecladoTO.Codigo);
            }

            if(Convert.ToInt32(tecladoTO.Codigo) < 1)
            {
                throw new ImportarException("57522", tecladoTO.Codigo);
            }

            // Leading zeros are stored stripped, e.g. "07" becomes "7"; EscreveLinha pads it back
            // to two digits.
            tecladoTO.Codigo = tecladoTO.Codigo.TrimStart(new char[] { '0' });

            tecladoTO.Observacao = linha.PadRight(105, ' ').Substring(5, 100).TrimEnd(new char[] { ' ' });

            return tecladoTO;
        }

        /// <summary>
        /// Chooses the format by the runtime type of the object; any other type leaves linha empty,
        /// so a blank line is written.
        /// </summary>
        public void EscreveLinha(AbstractTO TOParaTransformar, StreamWriter arquivoExportacao)
        {
            string linha = string.Empty;
            if (TOParaTransformar is TecladoTO)
            {
                TecladoTO tecladoTO = (TecladoTO)TOParaTransformar;
                string identificador        = "OBS";
                string codigo               = Convert.ToInt32(tecladoTO.Codigo).ToString("00");
                // Line breaks become spaces so the record stays on one line.
                string descricao            = tecladoTO.Observacao.Replace("\r\n", " ").PadRight(100);

                linha = identificador + codigo + descricao; 
            }
            else if (TOParaTransformar is TeclaTecladoTO)
            {
                TeclaTecladoTO teclaTecladoTO   = (TeclaTecladoTO)TOParaTransformar;
                // Writes the key layout that FormataLayoutTecla reads, always with the
                // 10-character text fields.
                string codTeclado               = Convert.ToInt32(teclaTecladoTO.CodTeclado).ToString("00");
                string layerTeclado             = teclaTecladoTO.LayerTeclado.ToString("0");
                string tecla                    = teclaTecladoTO.Tecla.ToString("00");
                string codItem                  = teclaTecladoTO.CodItem.ToString("000000");
                string opcao                    = teclaTecladoTO.Opcao.ToString("0");
                // The truncation is assigned back to the TO's properties, so the object passed in
                // is changed as well.
                if(teclaTecladoTO.Texto1.Length > 10)
                    teclaTecladoTO.Texto1 = teclaTecladoTO.Texto1.Substring(0, 10);
                if (teclaTecladoTO.Texto2.Length > 10)
                    teclaTecladoTO.Texto2 = teclaTecladoTO.Texto2.Substring(0, 10);
                if (teclaTecladoTO.Texto3.Length > 10)
                    teclaTecladoTO.Texto3 = teclaTecladoTO.Texto3.Substring(0, 10);
                string texto1                   = teclaTecladoTO.Texto1.PadRight(10);
                string texto2                   = teclaTecladoTO.Texto2.PadRight(10);
                string texto3                   = teclaTecladoTO.Texto3.PadRight(10);
                string imagem                   = string.Empty;
                // The image is saved as a file named from FDiretorioDestino, "ImagemTecla" and
                // Codigo, overwriting any existing one, and that path is appended after the texts.
                // The extension is .jpg when the first 20 characters decoded with Encoding.Default
                // contain "jfif" or "exif", case-insensitively, at a position above 0; a buffer of
                // 20 bytes or fewer, or one without these markers, gets .bmp.
                if (teclaTecladoTO.Imagem != null)
                {
                    imagem = ExportacaoTemplateAbstract.FDiretorioDestino + "ImagemTecla" + teclaTecladoTO.Codigo;
                    string img = System.Text.Encoding.Default.GetString(teclaTecladoTO.Imagem);
                    if (img.Length > 20 && (img.Substring(0, 20).ToLower().IndexOf("JFIF".ToLower()) > 0 || img.Substring(0, 20).ToLower().IndexOf("Exif".ToLower()) > 0))
                    {
                        imagem += ".jpg";
                    }
                    else
                    {
                        imagem += ".bmp";
                    }

                    using (FileStream arq = new FileStream(imagem, FileMode.Create))
                    {
                        arq.Write(teclaTecladoTO.Imagem, 0, teclaTecladoTO.Imagem.Length);
                    }
                }
                linha                           = codTeclado + layerTeclado + tecla + codItem + opcao + texto1 + texto2 + texto3 + imagem;

            }
            else if (TOParaTransformar is TeclaTO)
            {
                // Field order is layer, index, item code, media code, most-sold flag and key
                // count, each padded as shown, then the 30-character description; media defaults
                // to 000000, the flag to "0" and the count to "00".
                TeclaTO tecla = (TeclaTO)TOParaTransformar;
                string codigoTeclado            = tecla.LayerTeclado.ToString("000000");
                string codigoTecla              = tecla.Indice.ToString("000000");
                string codigoItem               = tecla.CodItem.ToString("000000");
                string codigoMidia              = 0.ToString("000000");
                string maisVendidos             = "0";
                string descricaoTeclado         = string.Empty.PadRight(30);
                string qtdeTeclas               = "00";

                InfLayerTecladoTO infLayerTeclado = null;
                // Layer data comes from the cache keyed by Assinatura, Loja, Balanca and the key's
                // keyboard code; a null cache or no entry for this layer keeps the defaults.
                List<InfLayerTecladoTO> cacheLayerTeclado = TecladoIntegracao.GetCache(Assinatura, Loja, Balanca, tecla.CodTeclado);
                if (cacheLayerTeclado != null)
                {
                    infLayerTeclado = cacheLayerTeclado.Find(l => l.NumeroLayerTeclado == tecla.LayerTeclado);
                }

                if (infLayerTeclado != null)
                {
                    if(infLayerTeclado.CodigoMidia.HasValue)
                        codigoMidia = infLayerTeclado.CodigoMidia.Value.ToString("000000");
                    // Written as its Int16 value via Convert.ToInt16.
                    maisVendidos = Convert.ToInt16(infLayerTeclado.MaisVendidos).ToString();
                    descricaoTeclado = infLayerTeclado.Descricao.PadRight(30);
                    qtdeTeclas = infLayerTeclado.QtdeTeclas.ToString("00");
                }

                // PadRight never returns an empty string, so a description that is blank after
                // padding falls back to the generated default description.
                if (string.IsNullOrEmpty(descricaoTeclado.Trim()))
                    descricaoTeclado = InfLayerTecladoTO.MontaDescricaoTeclado(tecla.LayerTeclado).PadRight(30);
                
                linha = codigoTeclado + codigoTecla + codigoItem + codigoMidia + maisVendidos + qtdeTeclas + descricaoTeclado;

                string textoLayout = string.Empty;

                // Text lines are split at line breaks, which are first turned into character 177.
                // With exactly three parts each is cut or padded to 10, e.g. "AB\r\nCD\r\nEF"
                // becomes three 10-character fields; any other count appends the text with
                // character 177 in place of each break. A blank description adds nothing.
                if (!string.IsNullOrEmpty(tecla.Descricao))
                    textoLayout = tecla.Descricao;

                if (textoLayout.Trim().Length != 0)
                {
                    textoLayout = textoLayout.Replace("\r\n", Convert.ToChar(177).ToString());
                    string[] linhaDividida = textoLayout.Split(Convert.ToChar(177));
                    if (linhaDividida.Length == 3)
                    {
                        textoLayout = linhaDividida[0].PadRight(10).Substring(0, 10)
                            + linhaDividida[1].PadRight(10).Substring(0, 10)
                            + linhaDividida[2].PadRight(10).Substring(0, 10);
                    }
                    linha += textoLayout;
                }
            }
            else if (TOParaTransformar is InfLayerTecladoTO)
            {
                // Layer record: "L", six-digit layer number, media code, most-sold flag, two-digit
                // key count and 30-character description. Values come from the TO itself, without
                // the cache, but the fallback for a blank description is the same.
                InfLayerTecladoTO infLayerTeclado = TOParaTransformar as InfLayerTecladoTO;
                string numeroLayeTeclado        = infLayerTeclado.NumeroLayerTeclado.ToString("000000");
                string codigoMidia              = 0.ToString("000000");
                string maisVendidos             = "0";
                string descricaoTeclado         = string.Empty.PadRight(30);
                string qtdeTeclas               = "00";

                if (infLayerTeclado.CodigoMidia.HasValue)
                    codigoMidia = infLayerTeclado.CodigoMidia.Value.ToString("000000");
                maisVendidos = Convert.ToInt16(infLayerTeclado.MaisVendidos).ToString();
                descricaoTeclado = infLayerTeclado.Descricao.PadRight(30);
                qtdeTeclas = infLayerTeclado.QtdeTeclas.ToString("00");

                if (string.IsNullOrEmpty(descricaoTeclado.Trim()))
                    descricaoTeclado = InfLayerTecladoTO.MontaDescricaoTeclado(infLayerTeclado.NumeroLayerTeclado).PadRight(30);

                linha = "L" + numeroLayeTeclado + codigoMidia + maisVendidos + qtdeTeclas + descricaoTeclado;
            }


            arquivoExportacao.WriteLine(linha);
        }
    }
}
