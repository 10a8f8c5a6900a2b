/*
 * Converts advertising message records between text lines and MensagemPublicitariaTO objects.
 * LeLinha picks the layout: a line ending in '|' is dynamic; one whose length fits 102 + n × 163,
 * with a 0/1 status at 102, is the 150-layout; any other is the 60-layout. The 150-layout has a
 * 2-digit code, a 100-character remark and 163-character blocks of status, text and two colors.
 * The dynamic layout appends per-line parameters between '|' marks, and the 60-layout has one
 * status, a remark and text cut into 60-character lines. EscreveLinha writes only the 150-layout,
 * plus the dynamic section when needed.
 */
#region
using System;
using System.Text.RegularExpressions;
using Alnolor.MGV7.Comuns.Enums;
using Alnolor.MGV7.Comuns.Exceptions;
using Alnolor.MGV7.Comuns.TOs;
using System.Data.SqlClient;
using Alnolor.MGV7.Comuns.Utils;
using System.Collections.Generic;
using System.Linq;
using Alnolor.MGV7.Negocio.Persistencia;
#endregion
namespace Alnolor.MGV7.Negocio.Importacao
{
    class LayoutArquivoMensagens : ILayoutArquivo
    {
        #region Campos

        /// <summary>
        /// Width of each line's text in the 150 and dynamic layouts, also passed to the dynamic
        /// parser as its length limit.
        /// </summary>
        private const int C_MAXIMO_LENGTH_ABREVIADO_MSGPUB = 150;
        /// <summary>
        /// Separator between per-line blocks in the dynamic section.
        /// </summary>
        private const string C_TAG_MULTIPLA_MSGDINAMICA = "{:}";
        /// <summary>
        /// Marks the start and the end of the dynamic section.
        /// </summary>
        private const string C_TAG_MSGDINAMICA = "|";

        #region ILayoutArquivo

        private LogErroImportacao FLogErro;

        #endregion

        #endregion

        #region Propriedades

        #region ILayoutArquivo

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

        private System.Data.SqlClient.SqlConnection conexaoBD;

        public System.Data.SqlClient.SqlConnection ConexaoBD
        {
            get
            {
                return conexaoBD;
            }
            set
            {
                conexaoBD = value;
            }
        }

        #endregion

        #endregion

        #region Metodos

        #region ILayoutArquivo

        /// <summary>
        /// Only ImportarException is caught: its tag and the code are logged and null is returned,
        /// so the caller gets no record for the line.
        /// </summary>
        public AbstractTO LeLinha(string linha, int unidadeNegocio)
        {
            MensagemPublicitariaTO objeto = new MensagemPublicitariaTO();
            try
            {
                //Identifica se a mensagem é Dinamica
                if (linha[linha.Length - 1] != '|')
                {
                    //Identifica qual é o layout do arquivo
                    int tamanhoFixo = 102;
                    int tamanhoDinamico = 163;

                    // A 150-layout line is 102 header characters plus whole 163-character blocks,
                    // each opening with its 0/1 status. For example, 102 + 2×163 = 428 gives
                    // remainder 0. Any other length, or another character where the first status
                    // goes, is read as the 60-layout.
                    if ((linha.Length - tamanhoFixo) % tamanhoDinamico == 0
                        && (linha.Length == tamanhoFixo || linha[tamanhoFixo] == '0' || linha[tamanhoFixo] == '1'))
                    {
                        objeto = LeLinhaLayout150(linha);
                    }
                    else
                    {
                        // A 60-layout line of up to 703 characters usually fails the block test;
                        // for example, 703 − 102 = 601 leaves remainder 112.
                        objeto = LeLinhaLayout60(linha);
                    }
                }
                else
                {
                    // The final '|' of the dynamic section is what routes the line here.
                    objeto = LeLinhaLayoutMensagemDinamica(linha);
                }
            }
            catch (ImportarException ex)
            {
                LogErro.GravaLogErro(ex.Message, new string[] { ex.InfoAuxiliar });
                return null;
            }

            return objeto;
        }

        /// <summary>
        /// Método responsável por obter o Código e a Observacao
        /// </summary>
        private void GetCodigoAndObservacaoMensagemPublicitaria(string linha, MensagemPublicitariaTO objeto)
        {
            GetCodigoMensagemPublicitaria(linha, objeto);

            // The remark is read at positions 2–101 with no padding, so the line needs at least
            // 102 characters; the 150-layout test in LeLinha guarantees this on that path.
            objeto.Observacao = linha.Substring(2, 100).TrimEnd(' ');
        }

        /// <summary>
        /// Validates the 2-character code at positions 0–1: both characters present, digits only
        /// and not "00". Leading zeros are then dropped, so "05" becomes "5".
        /// </summary>
        private void GetCodigoMensagemPublicitaria(string linha, MensagemPublicitariaTO objeto)
        {
            Regex regex = new Regex(@"^[0-9]+$");

            // Padding lets a 1-character line fail the length check instead of making Substring
            // throw.
            objeto.Codigo = linha.PadRight(2, ' ').Substring(0, 2).Trim();

            if (objeto.Codigo.Length < 2)
            {
                throw new ImportarException("54501", objeto.Codigo);
            }

            if (!regex.IsMatch(objeto.Codigo))
            {
                throw new ImportarException("54502", objeto.Codigo);
            }

            if (Convert.ToInt32(objeto.Codigo) < 1)
            {
                throw new ImportarException("54503", objeto.Codigo);
            }

            objeto.Codigo = objeto.Codigo.TrimStart('0');
        }

        /// <summary>
        /// Reads the 60-layout: code at 0–1, status at 2, remark at 3–102 and text at 103–702. All
        /// the text shares the single status.
        /// </summary>
        private MensagemPublicitariaTO LeLinhaLayout60(string linha)
        {
            
            Regex regex = new Regex(@"^[0-9]+$");

            MensagemPublicitariaTO objeto = new MensagemPublicitariaTO();

            #region Codigo

            // The same code checks as GetCodigoMensagemPublicitaria, written inline.
            objeto.Codigo = linha.PadRight(2, ' ').Substring(0, 2).Trim();

            if (objeto.Codigo.Length < 2)
            {
                throw new ImportarException("54501", objeto.Codigo);
            }

            if (!regex.IsMatch(objeto.Codigo))
            {
                throw new ImportarException("54502", objeto.Codigo);
            }

            if (Convert.ToInt32(objeto.Codigo) < 1)
            {
                throw new ImportarException("54503", objeto.Codigo);
            }

            objeto.Codigo = objeto.Codigo.TrimStart('0');

            #endregion

            //validar
            if (linha.Length > 703)
            {
                // 703 = 2 code + 1 status + 100 remark + 600 text. A longer line is rejected
                // before any field after the code is read.
                throw new ImportarException("54508", objeto.Codigo);
            }

            #region Ativo

            int indiceIni = 2;
            int tamanhoDado = 1;

            MensagemLinhaTO linhaMensagemTemp;

            // Only "0" or "1" is accepted, and it becomes Ativado on every line built below.
            string ativo = linha.PadLeft(1, ' ').Substring(indiceIni, tamanhoDado); //2

            if (string.IsNullOrEmpty(ativo))
            {
                throw new ImportarException("54509", objeto.Codigo);
            }

            if (ativo != "1" && ativo != "0")
            {
                throw new ImportarException("54509", objeto.Codigo);
            }
            #endregion

            #region Observacao

            indiceIni = 3;
            tamanhoDado = 100;

            // A line shorter than 103 characters yields an empty or partial remark instead of
            // throwing.
            objeto.Observacao = linha.PadRight(103, ' ').Substring(indiceIni, tamanhoDado).TrimEnd(' ');

            #endregion

            #region Mensagem

            indiceIni = 103;
            tamanhoDado = 600;
            int tamanhoLinha = 60;

            // Trailing spaces are trimmed, so text made only of spaces counts as empty and is
            // rejected.
            string mensagem = linha.PadRight(703, ' ').Substring(indiceIni, tamanhoDado).TrimEnd(' ');

            if (mensagem.Length < 1)
            {
                throw new ImportarException("54504", objeto.Codigo);
            }

            int qtdLinhas;

            // Ceiling of length / 60. Example: 130 characters give 2 full lines plus 10
            // characters, so 3 lines.
            if (mensagem.Length % tamanhoLinha == 0)
            {
                qtdLinhas = mensagem.Length / tamanhoLinha;
            }
            else
            {
                qtdLinhas = (mensagem.Length / tamanhoLinha) + 1;
            }

            #endregion

            #region Cria Linhas

            objeto.ListaMensagemLinha = new List<MensagemLinhaTO>();

            for (int i = 0; i < qtdLinhas; i++)
            {
                linhaMensagemTemp = new MensagemLinhaTO();

                // The numeric code equals the string code because leading zeros were already
                // stripped.
                linhaMensagemTemp.CodMsgPublicitaria = Convert.ToInt32(objeto.Codigo);
                linhaMensagemTemp.Ativado = Convert.ToBoolean(Convert.ToInt32(ativo));
                linhaMensagemTemp.NumeroDaLinha = i;

                // Only the last, partial line takes the remainder length, and its end has no
                // spaces because the whole text was trimmed. Full lines are trimmed one by one, so
                // padding at their ends is dropped.
                if (i + 1 == qtdLinhas && mensagem.Length % tamanhoLinha != 0)
                {
                    linhaMensagemTemp.Descricao = mensagem.Substring(i * tamanhoLinha, mensagem.Length % tamanhoLinha);
                }
                else
                {
                    linhaMensagemTemp.Descricao = mensagem.Substring(i * tamanhoLinha, tamanhoLinha).TrimEnd(' ');
                }

                objeto.ListaMensagemLinha.Add(linhaMensagemTemp);
            }
            #endregion

            return objeto;
        }

        /// <summary>
        /// Reads the dynamic layout. The part before the section start is parsed as 150-layout
        /// blocks, and the section then assigns parameters to those lines, so the lines must exist
        /// first.
        /// </summary>
        private MensagemPublicitariaTO LeLinhaLayoutMensagemDinamica(string linha)
        {
            Regex regex = new Regex(@"^[0-9]+$");
            Regex regexCor = new Regex(@"^#(?:[0-9a-fA-F]{3}){1,2}$");

            MensagemPublicitariaTO objeto = new MensagemPublicitariaTO();
            string mensagem = "";
            GetCodigoAndObservacaoMensagemPublicitaria(linha, objeto);

            //Remove os parametros dinamicos com o split no final da linha que é |
            string parametrosdinamicos;
            // The opening "|" stands where a 163-character block would start after the
            // 102-character header, so a "|" inside the text or remark does not cut the message.
            int iniSplit = linha.IndexOf("|");
            for (int inicioBloco = 102; inicioBloco < linha.Length; inicioBloco += 163)
            {
                if (linha[inicioBloco] == '|')
                {
                    iniSplit = inicioBloco;
                    break;
                }
            }
            // A '|' found at a block start wins over the first '|' anywhere; with no '|' at all
            // the line is rejected.
            if (iniSplit >= 0)
            {
                parametrosdinamicos = linha.Substring(iniSplit);
                // Example: a 102 + 163 + 12 = 277 character line with '|' at 265 gives a
                // 265-character message part and a 12-character section.
                mensagem = linha.Substring(0, linha.Length - parametrosdinamicos.Length);
                // Order matters: GetDadosLinhaMensagem builds ListaMensagemLinha, which
                // GetDadosMensagemDinamica then indexes.
                GetDadosLinhaMensagem(mensagem, objeto);
                GetDadosMensagemDinamica(parametrosdinamicos, objeto);
            }
            else
            {
                throw new ImportarException("2002757", objeto.Codigo);
            }
            
            return objeto;
        }

        //{0:@var}{str}{0:@ica}{:}{1:@var}{str}{0:@ica}
        private void GetDadosMensagemDinamica(string parametrosdinamicos, MensagemPublicitariaTO objeto)
        {
            // Every '|' is removed, not only the two markers, and the first remaining character is
            // the on/off flag.
            string dadosmensagemdinamica = parametrosdinamicos.Replace("|", "");
            string ativarmensagemdinamica = dadosmensagemdinamica[0].ToString();
            bool mensagemdinamica = false;
            // Any flag other than "1" leaves MensagemDinamica and all line data unset, so the
            // section is ignored.
            if (ativarmensagemdinamica == "1")
            {
                mensagemdinamica = true;
            }

            if (mensagemdinamica)
            {
                // Drops the flag so that the remaining text holds only the blocks.
                dadosmensagemdinamica = dadosmensagemdinamica.Substring(1);

                objeto.MensagemDinamica = mensagemdinamica;

                // Each block separated by "{:}" is matched by position to a message line, so there
                // must be no more blocks than lines, or the indexing throws. An empty block is a
                // line without dynamic data.
                string[] msgParsers = dadosmensagemdinamica.Split(new string[] { "{:}" }, StringSplitOptions.None);
                bool mensagemOK = false;
                string nome = "";
                for (int i = 0; i < msgParsers.Count(); i++)
                {
                    if (string.IsNullOrEmpty(msgParsers[i]))
                    {
                        continue;
                    }
                    //O construtor do Parser, já valida a estrutura da string como ... {0:@var}{str}{0:@ica} ...
                    ParserMensagemDinamica.StringMensagemDinamica(msgParsers[i], C_MAXIMO_LENGTH_ABREVIADO_MSGPUB, ref mensagemOK, ref nome);
                    
                    // StringMensagemDinamica reports through mensagemOK and nome. A failing block
                    // rejects the whole message, using the tag in nome when one is given.
                    if(mensagemOK)
                    {
                        objeto.ListaMensagemLinha[i].DadosMensagemDinamica = msgParsers[i];
                    }
                    else
                    {
                        if(!string.IsNullOrEmpty(nome))
                        {
                            throw new ImportarException(nome, objeto.Codigo);
                        }
                        else
                        {
                            throw new ImportarException("2002757", objeto.Codigo);
                        }
                    }
                }
            }

        }


        /// <summary>
        /// Reads up to ten 163-character blocks starting at position 102. Each block holds the
        /// status at 0, text at 1–150, font color at 151–156 and background color at 157–162.
        /// </summary>
        private void GetDadosLinhaMensagem(string linha, MensagemPublicitariaTO objeto)
        {
            Regex regexCor = new Regex(@"^#(?:[0-9a-fA-F]{3}){1,2}$");

            MensagemLinhaTO linhaMensagemTemp;

            int sequencial = 0;
            int qtdLinhas;

            #region Mensagem
            // 1630 = 10 × 163, and 102 + 1630 = 1732.
            int tamanhoDado = 1630;
            // 163 = 1 status + 150 text + 6 font color + 6 background color.
            int tamanhoLinha = (1 + C_MAXIMO_LENGTH_ABREVIADO_MSGPUB + 6 + 6);

            // Text beyond 1732 characters is ignored here, and trailing spaces are trimmed, so the
            // last block may be shorter than 163; it is padded back to full width after counting.
            string mensagem = linha.PadRight(1732, ' ').Substring(102, tamanhoDado).TrimEnd(' ');

            if (mensagem.Length < 1)
            {
                throw new ImportarException("54504", objeto.Codigo);
            }

            // Example: 300 characters after trimming give 300 / 163 = 1, remainder 137, so 2
            // lines, padded to 326 characters.
            if (mensagem.Length % tamanhoLinha == 0)
            {
                qtdLinhas = mensagem.Length / tamanhoLinha;
            }
            else
            {
                qtdLinhas = (mensagem.Length / tamanhoLinha) + 1;
            }
            mensagem = mensagem.PadRight(qtdLinhas * tamanhoLinha, ' ');

            #endregion

            #region Cria Linhas

            objeto.ListaMensagemLinha = new List<MensagemLinhaTO>();

            for (int i = 0; i < qtdLinhas; i++)
            {
                linhaMensagemTemp = new MensagemLinhaTO();

                // Offset of block i within the text; for example, block 1 starts at 163.
                sequencial = (i) * tamanhoLinha;
                linhaMensagemTemp.NumeroDaLinha = i;
                linhaMensagemTemp.CodMsgPublicitaria = Convert.ToInt32(objeto.Codigo);

                //Ativo

                string ativo = mensagem.Substring(sequencial, 1);

                if (string.IsNullOrEmpty(ativo))
                {
                    throw new ImportarException("54509", objeto.Codigo);
                }

                // Each block's status must be "0" or "1", so a block left blank in the file fails
                // here.
                if (ativo != "1" && ativo != "0")
                {
                    throw new ImportarException("54509", objeto.Codigo);
                }

                linhaMensagemTemp.Ativado = Convert.ToBoolean(Convert.ToInt32(ativo));

                //mensagem

                linhaMensagemTemp.Descricao = mensagem.Substring(sequencial + 1, C_MAXIMO_LENGTH_ABREVIADO_MSGPUB).TrimEnd(' ');

                //MsgCorFonte

                string msgCorFonte = mensagem.Substring(sequencial + 151, 6).TrimEnd(' ');

                // Colors are trimmed and checked as 3 or 6 hex digits with "#" prefixed for the
                // regex, so "FFF" and "FFFFFF" pass and a blank color fails.
                if (!regexCor.IsMatch("#" + msgCorFonte))
                {
                    throw new ImportarException("117063", objeto.Codigo);
                }

                linhaMensagemTemp.MsgCorFonte = msgCorFonte;

                string msgCorFundo = mensagem.Substring(sequencial + 157, 6).TrimEnd(' ');

                if (!regexCor.IsMatch("#" + msgCorFundo))
                {
                    throw new ImportarException("117063", objeto.Codigo);
                }

                linhaMensagemTemp.MsgCorFundo = msgCorFundo;

                //add

                objeto.ListaMensagemLinha.Add(linhaMensagemTemp);
            }
            #endregion
        }

        /// <summary>
        /// Code and remark come from positions 0–101, and the blocks from 102 onward.
        /// </summary>
        private MensagemPublicitariaTO LeLinhaLayout150(string linha)
        {
            Regex regex = new Regex(@"^[0-9]+$");
            Regex regexCor = new Regex(@"^#(?:[0-9a-fA-F]{3}){1,2}$");

            MensagemPublicitariaTO objeto = new MensagemPublicitariaTO();

            GetCodigoAndObservacaoMensagemPublicitaria(linha, objeto);

            GetDadosLinhaMensagem(linha, objeto);

            return objeto;
        }

        /// <summary>
        /// Writes the 150-layout: a 2-digit code, the remark with CRLF turned into spaces and
        /// padded to 100, one 163-character block per line, then the dynamic section if there is
        /// one.
        /// </summary>
        public void EscreveLinha(AbstractTO TOParaTransformar, System.IO.StreamWriter arquivoExportacao)
        {
            MensagemPublicitariaTO objTO = (MensagemPublicitariaTO)TOParaTransformar;

            string linha = string.Empty;

            // codigo
            string codigo = Convert.ToInt32(objTO.Codigo).ToString("00");

            // observacao 
            string observacao = objTO.Observacao.Replace("\r\n", " ").PadRight(100);

            string mensagem = string.Empty;
            string ativoString = string.Empty;
            string corString = string.Empty;
            string corFundoString = string.Empty;

            string msgDinamica = string.Empty;
            string ativarMsgDinamica = string.Empty;

            string dadosmsgDinamica = string.Empty;
            // Lines passed since the last dynamic data: each gets an empty block, so the data
            // keeps the position of its line.
            int blocosVazios = 0;
            foreach (MensagemLinhaTO linhaMsg in objTO.ListaMensagemLinha)
            {
                if (linhaMsg != null)
                {
                    // Missing colors default to FFFFFF for the font and 000000 for the background,
                    // padded to 6 characters.
                    ativoString = linhaMsg.Ativado == true ? "1" : "0";
                    corString = (string.IsNullOrEmpty(linhaMsg.MsgCorFonte) ? "FFFFFF" : linhaMsg.MsgCorFonte).PadRight(6, ' ');
                    corFundoString = (string.IsNullOrEmpty(linhaMsg.MsgCorFundo) ? "000000" : linhaMsg.MsgCorFundo).PadRight(6, ' ');

                    // A description longer than 150 characters is cut, so the block keeps its width.
                    mensagem = mensagem + ativoString + linhaMsg.Descricao.PadRight(150, ' ').Substring(0, 150) + corString + corFundoString;
                    if(!string.IsNullOrEmpty(linhaMsg.DadosMensagemDinamica))
                    {
                        dadosmsgDinamica += string.Concat(Enumerable.Repeat(C_TAG_MULTIPLA_MSGDINAMICA, blocosVazios)) + linhaMsg.DadosMensagemDinamica;
                        blocosVazios = 0;
                    }
                }
                else
                {
                    //Se a linha estiver vazia entao seu valor será o padrao  
                    ativoString = "0";
                    // A null line still takes a full inactive block with default colors, so later
                    // blocks keep their positions.
                    corString = "FFFFFF";
                    corFundoString = "000000";

                    mensagem = mensagem + ativoString + "".PadRight(150, ' ') + corString + corFundoString;

                }
                // Counted for every line, null ones included, so the dynamic blocks stay aligned
                // with the message blocks.
                blocosVazios++;
            }

            // The section is written only when the message is flagged dynamic and at least one
            // line carried data. It is then "|1" + data + "|", the form LeLinha routes to the
            // dynamic reader.
            if (objTO.MensagemDinamica  && !string.IsNullOrEmpty(dadosmsgDinamica))
            {
                ativarMsgDinamica = "1";
                linha = codigo + observacao + mensagem + C_TAG_MSGDINAMICA + ativarMsgDinamica + dadosmsgDinamica + C_TAG_MSGDINAMICA;
            }
            else
            {
                ativarMsgDinamica = string.Empty;
                dadosmsgDinamica = string.Empty;
                linha = codigo + observacao + mensagem;
            }

            arquivoExportacao.WriteLine(linha);
        }
        #endregion
        #endregion
    }
}
