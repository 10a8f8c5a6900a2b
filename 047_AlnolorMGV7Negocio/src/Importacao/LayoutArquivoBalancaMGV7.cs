/*
 * Reads and writes scale records in a fixed-width text layout, extending the MGV5 layout.
 * MontaBalancaTO pads an input line to 154 characters, slices fixed columns and passes each field
 * to a validator that logs errors through GravaLogErro, then parses an optional "|...|" media list
 * and two extra label numbers after it. Only when the inherited FOcorreuErro flag is false does it
 * convert the fields and return a BalancaTO; otherwise it returns null. EscreveLinha goes the
 * other way, formatting each BalancaTO field to its column width and looking up RAM, label, image
 * and media codes through business classes. The header and footer image lists are loaded on first
 * use and then reused by this instance for every later line.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using Alnolor.MGV7.Comuns.Enums;
using Alnolor.MGV7.Comuns.Exceptions;
using Alnolor.MGV7.Comuns.TOs;
using Alnolor.MGV7.Comuns.Utils;
using Alnolor.MGV7.Comunicacao;
using Alnolor.MGV7.Negocio.Persistencia;

namespace Alnolor.MGV7.Negocio.Importacao
{
    public class LayoutArquivoBalancaMGV7 : LayoutArquivoBalancaMGV5
    {
        /// <summary>
        /// Cached header-image associations for this business unit; null means not loaded yet, and
        /// ListaImagensCabecalhoAssoc fills it on first read.
        /// </summary>
        private IList<AbstractTO> FListaImagensCabecalhoAssoc;
        /// <summary>
        /// Cached footer-image associations, filled the same way by ListaImagensRodapeAssoc.
        /// </summary>
        private IList<AbstractTO> FListaImagensRodapeAssoc;
        public LayoutArquivoBalancaMGV7(int numeroUnidadeNegocio)
            : base(numeroUnidadeNegocio)
        {
        }

        /// <summary>
        /// Columns read: 0-1 scale, 2-3 department, 4-5 type, 6-20 IP, 21-22 parameter, 23-27 RAM,
        /// 28 sound card, 29-32 label, 33-34 message, 35-40 text, 41-42 keyboard, 43-46 header
        /// image, 47-50 footer image, 51-150 observation, 151-152 communication, 153 active. Every
        /// field is validated before any is converted, so the Convert calls at the end run only
        /// when the error flag is still false.
        /// </summary>
        protected override AbstractTO MontaBalancaTO(string linha)
        {
            int TamanhoNovoLayout = 154;
            BalancaTO balancaTo = new BalancaTO();
            Regex validaInteiro = new Regex(@"^[0-9]+$");

            // Padding keeps every fixed Substring below in range; a 40-character line gets spaces
            // in columns 40-153, and those blank fields then go to their validators.
            linha = linha.PadRight(TamanhoNovoLayout, ' ');
            balancaTo.Codigo = linha.Substring(0, 2).Trim();
            this.ValidaCodBalanca(balancaTo, validaInteiro);
            // Leading zeros are dropped only after validation, so "05" becomes "5" in later log
            // messages and in the TO, and "00" becomes an empty string.
            balancaTo.Codigo = balancaTo.Codigo.TrimStart(new char[] { '0' });
            string codDepartamento = linha.Substring(2, 2).Trim();
            this.ValidaCodDepartamento(balancaTo.Codigo, validaInteiro, codDepartamento);
            string tipoBalanca = linha.Substring(4, 2).Trim();
            this.ValidaTipoBalanca(balancaTo.Codigo, validaInteiro, tipoBalanca);
            string codParametro = linha.Substring(21, 2).Trim();
            this.ValidaCodConfiguracao(balancaTo.Codigo, validaInteiro, codParametro);
            string qtdMemoriaRAM = linha.Substring(23, 5).Trim();
            this.ValidaCapacidadeMemoria(balancaTo.Codigo, validaInteiro, qtdMemoriaRAM);
            string cartaoSom = linha.Substring(28, 1).Trim();
            this.ValidaCartaoSom(balancaTo.Codigo, validaInteiro, cartaoSom);
            string numeroEtiqueta = linha.Substring(29, 4).Trim();
            this.ValidaCodEtiqueta(balancaTo.Codigo, validaInteiro, numeroEtiqueta);
            string msgPublicitaria = linha.Substring(33, 2).Trim();
            this.ValidaMsgPublicitaria(balancaTo.Codigo, validaInteiro, msgPublicitaria);

            string textoGenerico = linha.Substring(35, 6).Trim();
            this.ValidaTextoGenerico(balancaTo.Codigo, validaInteiro, textoGenerico);

            string codigoTeclado = linha.Substring(41, 2).Trim();
            this.ValidaCodTeclado(balancaTo.Codigo, validaInteiro, codigoTeclado);

            string imgCabecalho = linha.Substring(43, 4).Trim();
            this.ValidaImagemCabecalho(balancaTo.Codigo, validaInteiro, imgCabecalho);

            string imgRodape = linha.Substring(47, 4).Trim();
            this.ValidaImagemRodape(balancaTo.Codigo, validaInteiro, imgRodape);

            // The communication medium sits right after the 100-character observation in columns
            // 51-150.
            string meioComunicacao = linha.Substring(151, 2).Trim();
            this.ValidaMeioComunicacao(balancaTo.Codigo, validaInteiro, meioComunicacao);

            //Status
            string strAtivo = linha.Substring(153, 1).Trim();
            this.ValidaAtivo(balancaTo.Codigo, strAtivo);

            List<int> lstCodigoMidia = new List<int>();
            string strEtiquetaLoja2 = "";
            string strEtiquetaLoja3 = "";
            // Takes whatever follows the fixed 154 columns, trimmed, so leading spaces before the
            // opening bar are dropped.
            string restoDaLinha = linha.PadRight(2000, ' ').Substring(TamanhoNovoLayout).Trim();
            if (restoDaLinha.IndexOf('|') > -1)
            {
                // Searching from index 1 skips the opening bar, so this finds the closing bar of
                // "|...|" and the text between them is the media list.
                // With a single bar, an error is logged and the rest of the text is read.
                int ultimoPlingIndex = restoDaLinha.IndexOf('|', 1);
                if (ultimoPlingIndex < 0)
                {
                    this.ValidaMidiaAssociada(restoDaLinha, balancaTo.Codigo, validaInteiro);
                    ultimoPlingIndex = restoDaLinha.Length;
                }
                // Keeps the text between the bars; for "|000012000034|" the closing bar is at
                // index 13, leaving "000012000034", which the loop reads as media 12 and 34. With
                // no closing bar it keeps everything after the opening bar.
                restoDaLinha = restoDaLinha.Substring(1, ultimoPlingIndex -1);
                while (restoDaLinha.Length > 0)
                {
                    // A final chunk shorter than six characters is padded with spaces and logged
                    // as invalid.
                    string midiaStr = restoDaLinha.PadRight(6, ' ').Substring(0, 6);
                    this.ValidaMidiaAssociada(midiaStr, balancaTo.Codigo, validaInteiro);
                    int midiaInt;
                    // TryParse allows surrounding whitespace, so a padded chunk such as "12    "
                    // fails the regex and is logged but still adds 12 to the list.
                    if (Int32.TryParse(midiaStr, out midiaInt))
                    {
                        lstCodigoMidia.Add(midiaInt);
                    }
                    // Removes at most six characters so a short final chunk does not overrun, and
                    // the Trim skips spaces placed between codes.
                    restoDaLinha = restoDaLinha.Remove(0, Math.Min(6, restoDaLinha.Length)).Trim();
                }

                // Begin: Pega etiquetas 2 e 3
                int primeiroPlingIndex = linha.IndexOf('|', TamanhoNovoLayout + 1);
                if (primeiroPlingIndex != -1)
                {
                    // Padding to the bar position plus nine leaves at least eight characters after
                    // the bar, so both four-character Substring calls below stay in range.
                    string strRestoLinha = linha.PadRight(primeiroPlingIndex + 9).Substring(primeiroPlingIndex + 1);
                    if (!string.IsNullOrEmpty(strRestoLinha.Trim()))
                    {
                        strEtiquetaLoja2 = strRestoLinha.Substring(0, 4);
                        // "0000" means no second label and is not validated; any other text,
                        // blanks included, goes through the same check as the main label.
                        if (strEtiquetaLoja2 != "0000")
                            this.ValidaCodEtiqueta(balancaTo.Codigo, validaInteiro, strEtiquetaLoja2);
                        strEtiquetaLoja3 = strRestoLinha.Substring(4, 4);
                        if (strEtiquetaLoja3 != "0000")
                            this.ValidaCodEtiqueta(balancaTo.Codigo, validaInteiro, strEtiquetaLoja3);
                    }
                }
                // End
            }

            // With any error flagged, no conversion runs and the method returns null, so the line
            // produces no TO.
            if (!this.FOcorreuErro)
            {
                balancaTo.CodDepartamento = Convert.ToInt32(codDepartamento);
                balancaTo.CodTipoBalanca = Convert.ToInt32(tipoBalanca);
                balancaTo.EnderecoIP = linha.Substring(6, 15).Trim();
                balancaTo.CodParametro = Convert.ToInt32(codParametro);
                // Stores the code LocalizaCodQtdMemoriaRAM returns for the RAM size read from the
                // file together with the scale type.
                balancaTo.CodQtdMemoriaRAM = LocalizaCodQtdMemoriaRAM(Convert.ToInt32(qtdMemoriaRAM), balancaTo.CodTipoBalanca);

                // Zero means no sound card and is stored as null; message, text and keyboard below
                // follow the same rule.
                if (Convert.ToInt32(cartaoSom) == 0)
                    balancaTo.CodCartaoSom = null;
                else
                    balancaTo.CodCartaoSom = Convert.ToInt32(cartaoSom);

                balancaTo.NumeroEtiqueta = Convert.ToInt32(numeroEtiqueta);
                // NumeroEtiqueta keeps the number as written in the file, while CodEtiquetLoja
                // holds what LocalizaCodigoEtiqueta returns for it.
                balancaTo.CodEtiquetLoja = LocalizaCodigoEtiqueta(Convert.ToInt32(numeroEtiqueta));
                int numEtiqueta2;
                // Label 2 is set only when it was read, parses and is positive; "0000", blanks or
                // no media block give number 0 and a null code.
                if (!string.IsNullOrEmpty(strEtiquetaLoja2) &&
                    Int32.TryParse(strEtiquetaLoja2, out numEtiqueta2) &&
                    numEtiqueta2 > 0)
                {
                    balancaTo.NumeroEtiqueta2 = numEtiqueta2;
                    balancaTo.CodEtiqueta2 = LocalizaCodigoEtiqueta(numEtiqueta2);
                }
                else
                {
                    balancaTo.NumeroEtiqueta2 = 0;
                    balancaTo.CodEtiqueta2 = null;
                }
                int numEtiqueta3;
                if (!string.IsNullOrEmpty(strEtiquetaLoja3) &&
                    Int32.TryParse(strEtiquetaLoja3, out numEtiqueta3) &&
                    numEtiqueta3 > 0)
                {
                    balancaTo.NumeroEtiqueta3 = numEtiqueta3;
                    balancaTo.CodEtiqueta3 = LocalizaCodigoEtiqueta(numEtiqueta3);
                }
                else
                {
                    balancaTo.NumeroEtiqueta3 = 0;
                    balancaTo.CodEtiqueta3 = null;
                }

                if (Convert.ToInt32(msgPublicitaria) == 0)
                    balancaTo.CodMsgPublicitaria = null;
                else
                    balancaTo.CodMsgPublicitaria = Convert.ToInt32(msgPublicitaria);

                if (Convert.ToInt32(textoGenerico) == 0)
                    balancaTo.CodTexto = null;
                else
                    balancaTo.CodTexto = Convert.ToInt32(textoGenerico);

                if (Convert.ToInt32(codigoTeclado) == 0)
                    balancaTo.CodTeclado = null;
                else
                    balancaTo.CodTeclado = Convert.ToInt32(codigoTeclado);

                // Unlike the sound card or keyboard, a zero image number is stored as zero rather
                // than null.
                balancaTo.CodImagemCabecalho = Convert.ToInt32(imgCabecalho);
                balancaTo.CodImagemRodape = Convert.ToInt32(imgRodape);
                balancaTo.Observacao = linha.Substring(51, 100).Trim();
                balancaTo.MeioComunicacao = Convert.ToInt32(meioComunicacao);

                // "0" and "1" become false and true through Int16; ValidaAtivo has already logged
                // any other value.
                balancaTo.Ativa = Convert.ToBoolean(Convert.ToInt16(strAtivo));
                balancaTo.MidiasInt = lstCodigoMidia;

                return balancaTo;
            }
            return null;
        }

        /// <summary>
        /// Logs error 116784 with the scale code and the chunk when the chunk is not made only of
        /// digits.
        /// </summary>
        private void ValidaMidiaAssociada(string codigoMidia, string codBalanca, Regex regexInteiro)
        {
            bool ret = regexInteiro.IsMatch(codigoMidia);
            if (!ret)
                GravaLogErro("116784", new string[] { codBalanca, codigoMidia });
        }

        /// <summary>
        /// The two checks are independent: a one-digit value such as "5" logs 60545 but passes the
        /// digit check, and an empty value logs both.
        /// </summary>
        private void ValidaMeioComunicacao(string codBalanca, Regex regexInteiro, string strMeioComunicacao)
        {
            if (strMeioComunicacao.Length < 2)
                GravaLogErro("60545", new string[] { codBalanca, strMeioComunicacao });
            bool ret = regexInteiro.IsMatch(strMeioComunicacao);
            if (!ret)
                GravaLogErro("60546", new string[] { codBalanca, strMeioComunicacao });
        }

        /// <summary>
        /// Accepts exactly "0" or "1"; a blank column 153 is logged.
        /// </summary>
        private void ValidaAtivo(string codBalanca, string valor)
        {
            if (valor != "0" && valor != "1")
                GravaLogErro("110229", new string[] { codBalanca, valor });
        }

        #region Propriedades

        /// <summary>
        /// Loads the header-image associations for this business unit once and returns the cached
        /// list on later reads.
        /// </summary>
        protected IList<AbstractTO> ListaImagensCabecalhoAssoc
        {
            get
            {
                if (FListaImagensCabecalhoAssoc == null)
                {
                    BalancaImagemNegocio BalancaImagemNegocio = new BalancaImagemNegocio(FNumeroUnidaNegocio);
                    FListaImagensCabecalhoAssoc = BalancaImagemNegocio.SelecionaImagemAssociada(PosicionamentoImagemEnum.Cabecalho);
                }
                return FListaImagensCabecalhoAssoc;
            }
        }

        /// <summary>
        /// Footer counterpart of the header list, loaded once for this business unit.
        /// </summary>
        public IList<AbstractTO> ListaImagensRodapeAssoc
        {
            get
            {
                if (FListaImagensRodapeAssoc == null)
                {
                    BalancaImagemNegocio BalancaImagemNegocio = new BalancaImagemNegocio(FNumeroUnidaNegocio);
                    FListaImagensRodapeAssoc = BalancaImagemNegocio.SelecionaImagemAssociada(PosicionamentoImagemEnum.Rodape);
                }
                return FListaImagensRodapeAssoc;
            }
        }
        #endregion

        /// <summary>
        /// Writes fields in the order MontaBalancaTO reads them; when each value fits its width the
        /// fixed part is 2+2+2+15+2+5+1+4+2+6+2+4+4+100+2+1 = 154 characters, followed by the media
        /// block and labels 2 and 3.
        /// </summary>
        public override void EscreveLinha(AbstractTO TOParaTransformar, StreamWriter arquivoExportacao)
        {
            StringBuilder linhaArquivo = new StringBuilder();
            BalancaTO balancaTo = (BalancaTO)TOParaTransformar;
            string codigo;
            string codigoDepartamento;
            string tipoBalanca;
            string enderecoIP;
            string parametro;
            string valorMemoriaRAM;
            string valorCartaoSom;
            string valorEtiquetaLoja;
            string msgPublicitaria;
            string textoGenerico;
            string codigoTeclado;
            bool imagemCabAssoc = false;
            string imagemCabecalho;
            bool imagemRodAssoc = false;
            string imagemRodape;
            string observacao;
            string meioComunicacao;
            string estaAtiva;

            // The code is parsed back to a number and given at least two digits, so "5" is written
            // as "05"; "00" is a minimum width, so larger values are not cut.
            codigo = Convert.ToInt32(balancaTo.Codigo).ToString("00");
            codigoDepartamento = balancaTo.CodDepartamento.ToString("00");
            tipoBalanca = balancaTo.CodTipoBalanca.ToString("00");
            // The IP is padded with spaces to the 15-character column.
            enderecoIP = (balancaTo.EnderecoIP.PadRight(15, ' ') != null ? balancaTo.EnderecoIP.ToString().PadRight(15, ' ') : string.Empty.PadRight(15, ' '));
            parametro = balancaTo.CodParametro.ToString("00");

            // A positive RAM code is turned back into its size through RAMNegocio and written as
            // five digits; otherwise the column is "00000".
            if (balancaTo.CodQtdMemoriaRAM > 0)
            {
                RAMNegocio nRAM = new RAMNegocio(FNumeroUnidaNegocio);
                valorMemoriaRAM = Convert.ToInt32(nRAM.SelecionaPorCodigo((int)balancaTo.CodQtdMemoriaRAM).Valor).ToString("00000");
            }
            else
                valorMemoriaRAM = string.Empty.PadRight(5, '0');

            if (balancaTo.CodCartaoSom != null)
                valorCartaoSom = Convert.ToInt32(balancaTo.CodCartaoSom).ToString("0");
            else
                valorCartaoSom = string.Empty.PadRight(1, '0');

            // Maps the store-label code to its label number through two lists; when nothing
            // matches the field stays zeros, so the line keeps its width.
            if (balancaTo.CodEtiquetLoja != null)
            {
                valorEtiquetaLoja = string.Empty.PadRight(4, '0');
                foreach (EtiquetaLojaTO item in ListaEtiquetaLojaCadastradas)
                {
                    if (item.Codigo == balancaTo.CodEtiquetLoja.ToString())
                    {
                        foreach (EtiquetaTO itemEtiqueta in ListaEtiquetasCadastradas)
                        {
                            if (itemEtiqueta.Codigo == item.CodigoEtiqueta.ToString())
                            {
                                valorEtiquetaLoja = itemEtiqueta.Numero.ToString("0000");
                                break;
                            }
                        }
                    }
                }
            }
            else
            {
                valorEtiquetaLoja = string.Empty.PadRight(4, '0');
            }

            if (balancaTo.CodMsgPublicitaria != null)
                msgPublicitaria = Convert.ToInt32(balancaTo.CodMsgPublicitaria).ToString("00");
            else
                msgPublicitaria = string.Empty.PadRight(2, '0');
            if (balancaTo.CodTexto != null)
                textoGenerico = Convert.ToInt32(balancaTo.CodTexto).ToString("000000");
            else
                textoGenerico = string.Empty.PadRight(6, '0');
            if (balancaTo.CodTeclado != null)
                codigoTeclado = Convert.ToInt32(balancaTo.CodTeclado).ToString("00");
            else
                codigoTeclado = string.Empty.PadRight(2, '0');

            imagemCabecalho = string.Empty;
            // Keeps the entity code of the association whose scale matches this record; the loop
            // does not break, so with several matches the last one is written.
            foreach (BalancaImagemTO item in this.ListaImagensCabecalhoAssoc) //Itera sobre lista de Imagem de Cabecalho que Associou
            {
                if (item.CodBalanca == Convert.ToInt32(balancaTo.Codigo))
                {
                    imagemCabAssoc = true;
                    imagemCabecalho = item.CodEntidade.ToString("0000");
                }
            }

            if (!imagemCabAssoc)
                imagemCabecalho = string.Empty.PadRight(4, '0');

            imagemRodape = string.Empty;
            foreach (BalancaImagemTO item in this.ListaImagensRodapeAssoc) //Itera sobre lista de Imagem de Rodape que Associou
            {
                if (item.CodBalanca == Convert.ToInt32(balancaTo.Codigo))
                {
                    imagemRodAssoc = true;
                    imagemRodape = item.CodEntidade.ToString("0000");
                }
            }

            if (!imagemRodAssoc)
                imagemRodape = string.Empty.PadRight(4, '0');


            observacao = balancaTo.Observacao;
            // Line breaks become spaces so the observation cannot split the record across lines,
            // then it is padded or cut to exactly 100 characters.
            observacao = observacao.Replace("\r\n", " ").Replace('\r', ' ').Replace('\n', ' ');
            observacao = observacao.PadRight(100, ' ').Substring(0, 100);
            meioComunicacao = balancaTo.MeioComunicacao.ToString("00");
            // The flag is written as "1" or "0", the values ValidaAtivo accepts.
            estaAtiva = Convert.ToInt16(balancaTo.Ativa).ToString();

            // An empty media block stays as "||" so the reader still finds a closing bar at column
            // 155 and the eight label characters after it.
            string codigosMidias = "||";
            using (MidiaNegocio midiaNegocio = new MidiaNegocio(FNumeroUnidaNegocio))
            {
                // Uses the formatted two-digit code converted back to a number to find the media
                // linked to this scale.
                var midias = midiaNegocio.ConsultaMidiasAssociadasBalanca(Convert.ToInt32(codigo));
                if (midias != null && midias.Any())
                {
                    // Each media code is written as six digits with no separator, the chunk size
                    // MontaBalancaTO splits on.
                    var retorno = midias.Select(p => Convert.ToInt32(p.Codigo).ToString("000000"));
                    codigosMidias = String.Format("|{0}|", string.Join(string.Empty, retorno));
                }
            }

            string strNumEtiqueta2;
            // Same two-step lookup as the main store label: the store-label entry gives the label
            // code, and that label gives the four-digit number, with "0000" when nothing matches.
            if (balancaTo.CodEtiqueta2 != null)
            {
                strNumEtiqueta2 = string.Empty.PadRight(4, '0');
                foreach (EtiquetaLojaTO item in ListaEtiquetaLojaCadastradas)
                {
                    if (item.Codigo == balancaTo.CodEtiqueta2.ToString())
                    {
                        foreach (EtiquetaTO itemEtiqueta in ListaEtiquetasCadastradas)
                        {
                            if (itemEtiqueta.Codigo == item.CodigoEtiqueta.ToString())
                            {
                                strNumEtiqueta2 = itemEtiqueta.Numero.ToString("0000");
                                break;
                            }
                        }
                    }
                }
            }
            else
            {
                strNumEtiqueta2 = string.Empty.PadRight(4, '0');
            }

            string strNumEtiqueta3;
            // Label 3 uses the same lookup and the same "0000" default as label 2.
            if (balancaTo.CodEtiqueta3 != null)
            {
                strNumEtiqueta3 = string.Empty.PadRight(4, '0');
                foreach (EtiquetaLojaTO item in ListaEtiquetaLojaCadastradas)
                {
                    if (item.Codigo == balancaTo.CodEtiqueta3.ToString())
                    {
                        foreach (EtiquetaTO itemEtiqueta in ListaEtiquetasCadastradas)
                        {
                            if (itemEtiqueta.Codigo == item.CodigoEtiqueta.ToString())
                            {
                                strNumEtiqueta3 = itemEtiqueta.Numero.ToString("0000");
                                break;
                            }
                        }
                    }
                }
            }
            else
            {
                strNumEtiqueta3 = string.Empty.PadRight(4, '0');
            }

            linhaArquivo.Append(codigo);                           //Código da Balança
            linhaArquivo.Append(codigoDepartamento);               //Código do Departamento
            linhaArquivo.Append(tipoBalanca);                      //Código do Tipo da Balança
            linhaArquivo.Append(enderecoIP);                       //Endereço IP
            linhaArquivo.Append(parametro);                        //Código do Parametro
            linhaArquivo.Append(valorMemoriaRAM);                  //Código da memória RAM
            linhaArquivo.Append(valorCartaoSom);                   //Código do Cartão de Som
            linhaArquivo.Append(valorEtiquetaLoja);                //Código do Número da Etiqueta
            linhaArquivo.Append(msgPublicitaria);                  //Código de Mensagem publicitária
            linhaArquivo.Append(textoGenerico);                    //Código de TextoGenerico
            linhaArquivo.Append(codigoTeclado);                    //Código de Teclado
            linhaArquivo.Append(imagemCabecalho);                  //Código de Imagem de Cabeçalho
            linhaArquivo.Append(imagemRodape);                     //Código de Imagem de Rodape
            linhaArquivo.Append(observacao);                       //Observação
            linhaArquivo.Append(meioComunicacao);                  //Meio de Comunicação
            linhaArquivo.Append(estaAtiva);                        //Ativa
            linhaArquivo.Append(codigosMidias);                    //Códigos das Midias associadas
            linhaArquivo.Append(strNumEtiqueta2);                  //Código das Etiquetas 2
            linhaArquivo.Append(strNumEtiqueta3);                  //Código das Etiquetas 3

            // WriteLine ends the record, which is why line breaks were removed from the
            // observation.
            arquivoExportacao.WriteLine(linhaArquivo.ToString());
        }
    }
}
