/*
 * Converts advertising message records between text lines and MensagemPublicitariaTO objects, with
 * one MensagemLinhaTO for each displayed line. LeLinha uses the line's length and one flag
 * position to tell the two layouts apart. In the 60-column layout, a single active flag applies to
 * a 600-character text that is split into 60-character lines. In the colour layout, each of up to
 * ten 163-character blocks carries its own flag, 150-character text and two hex colours. Both
 * readers validate the two-digit code first and raise ImportarException, which LeLinha logs
 * through LogErro before returning null; EscreveLinha always writes the colour layout.
 */
using System;
using System.Text.RegularExpressions;
using cloud.zalvivik.MGV.Shared.Enum;
using cloud.zalvivik.MGV.Shared.TO;
using TALNEVAN.MGV.Integracao.Arquivos.Exceptions;
using TALNEVAN.MGV.Integracao.Arquivos.Interfaces;
using TALNEVAN.MGV.Integracao.Arquivos.Log;
using TALNEVAN.MGV.Integracao.Arquivos.Services;
using System.IO;
using System.Collections.Generic;

namespace TALNEVAN.MGV.Integracao.Arquivos.Layouts
{
    /// <summary>
    /// Classe referente ao processamento de layout de arquivo(TXMENSAG.TXT).
    /// </summary>
    public class LayoutArquivoMensagens : ILayoutArquivo
    {
        private LogErroImportacao FLogErro;
        /// <summary>
        /// Must be assigned before LeLinha handles an invalid line, since its catch block calls
        /// this log directly.
        /// </summary>
        public LogErroImportacao LogErro
        {
            get { return FLogErro; }
            set { FLogErro = value; }
        }

        /// <summary>
        /// Chooses the layout from the length: 102 fixed characters plus a whole number of 163-char
        /// blocks, the first opening with its 0/1 flag, means the colour layout; anything else is
        /// read as the 60-column layout.
        /// </summary>
        public AbstractTO LeLinha(String linha, int unidadeNegocio)
        {
            MensagemPublicitariaTO mensagemPublicitariaTO = new MensagemPublicitariaTO();
            try
            {
                
                // 102 = 2-char code plus 100-char note; 163 = flag(1) + text(150) + text colour(6)
                // + background colour(6). A 60-column line of such a length has the note's last
                // character where the first flag goes, so it is read as the 60-column layout.
                int minLinhaLayout15 = 102;
                int comprimentoLinhaLayout16 = 163;

                // (Length − 102) % 163 is negative for any line under 102 characters, so only
                // lines of at least 102 can take the colour branch. A line of exactly 102
                // characters goes there and is then refused for having no message.
                if((linha.Length - minLinhaLayout15) % comprimentoLinhaLayout16 == 0
                    && (linha.Length == minLinhaLayout15 || linha[minLinhaLayout15] == '0' || linha[minLinhaLayout15] == '1'))
                {
                    mensagemPublicitariaTO = LeLinhaLayout150(linha);
                }
                else
                {
                    mensagemPublicitariaTO = LeLinhaLayout60(linha);
                }
            }
            catch (ImportarException ex)
            {
                LogErro.GravaLogErro(ex.Message, new String[] { ex.InfoAuxiliar });
                return null;
            }
            return mensagemPublicitariaTO;
        }

        /// <summary>
        /// Reads the code (columns 0–1), the active flag (2), the note (3–102) and the message text
        /// (103–702); the single flag is copied to every line produced.
        /// </summary>
        private MensagemPublicitariaTO LeLinhaLayout60(String linha)
        {
            Regex regexNumerico = new Regex("^[0-9]+$");
            
            MensagemPublicitariaTO mensagemPublicitariaTO = new MensagemPublicitariaTO();
            mensagemPublicitariaTO.Codigo = linha.PadRight(2, ' ').Substring(0, 2).Trim();            

            if (mensagemPublicitariaTO.Codigo.Length < 2)
                throw new ImportarException("54501", mensagemPublicitariaTO.Codigo);

            if (!regexNumerico.IsMatch(mensagemPublicitariaTO.Codigo))
                throw new ImportarException("54502", mensagemPublicitariaTO.Codigo);

            // "00" passes the digit check but is refused here.
            if (Convert.ToInt32(mensagemPublicitariaTO.Codigo) < 1)
                throw new ImportarException("54503", mensagemPublicitariaTO.Codigo);

            // Leading zeros are dropped, so "07" becomes "7", and the errors raised after this
            // point report the shortened code.
            mensagemPublicitariaTO.Codigo = mensagemPublicitariaTO.Codigo.TrimStart(new Char[] { '0' });

            // 703 = 2 code + 1 flag + 100 note + 600 text.
            if (linha.Length > 703)
                throw new ImportarException("54508", mensagemPublicitariaTO.Codigo);

            // Padding to three characters keeps Substring(2, 1) in range for a line holding only
            // the code; a blank flag is then rejected below.
            string minBuyer = linha.PadRight(3, ' ').Substring(2, 1);
            if (String.IsNullOrEmpty(minBuyer))
                throw new ImportarException("54509", mensagemPublicitariaTO.Codigo);
            if (minBuyer != "1" && minBuyer != "0") throw new ImportarException("54509", mensagemPublicitariaTO.Codigo);

            mensagemPublicitariaTO.Observacao = linha.PadRight(103, ' ').Substring(3, 100).TrimEnd(new Char[] { ' ' });
            string msgFull = linha.PadRight(703, ' ').Substring(103, 600).TrimEnd(new Char[] { ' ' });

            // Only trailing spaces are removed, so a text made entirely of spaces counts as
            // missing.
            if (msgFull.Length < 1)
                throw new ImportarException("54504", mensagemPublicitariaTO.Codigo);

            int numeroLinhasMsg;
            // The line count is the length divided by 60, rounded up: 130 characters give 3 lines
            // of 60, 60 and 10, and 600 gives at most 10.
            if(msgFull.Length % 60 == 0)
                numeroLinhasMsg = msgFull.Length / 60;
            else
                numeroLinhasMsg = (msgFull.Length / 60) + 1;

            mensagemPublicitariaTO.ListaMensagemLinha = new List<MensagemLinhaTO>();

            MensagemLinhaTO mensagemLinhaTO;
            for (int i = 0; i < numeroLinhasMsg; i++)
            {
                mensagemLinhaTO = new MensagemLinhaTO();
                mensagemLinhaTO.CodMsgPublicitaria = Convert.ToInt32(mensagemPublicitariaTO.Codigo);
                mensagemLinhaTO.Ativado = Convert.ToBoolean(Convert.ToInt32(minBuyer));
                // NumeroDaLinha is zero-based.
                mensagemLinhaTO.NumeroDaLinha = i;

                // A partial last line is taken exactly to the end, which the earlier TrimEnd
                // already cleared of spaces; full lines have their own trailing spaces trimmed.
                if (i+1 == numeroLinhasMsg && msgFull.Length % 60 != 0)
                    mensagemLinhaTO.Descricao = msgFull.Substring((i * 60), (msgFull.Length % 60));
                else
                    mensagemLinhaTO.Descricao = msgFull.Substring((i * 60), 60).TrimEnd(new Char[] { ' ' });

                mensagemPublicitariaTO.ListaMensagemLinha.Add(mensagemLinhaTO);
            }

            return mensagemPublicitariaTO;
        }

        /// <summary>
        /// Reads the code (0–1), the note (2–101) and up to ten 163-character blocks from 102 to
        /// 1731, and each block gives one line with its own flag, text and colours.
        /// </summary>
        private MensagemPublicitariaTO LeLinhaLayout150(String linha)
        {
            Regex regexNumerico = new Regex("^[0-9]+$");
            Regex corHex = new Regex("^#(?:[0-9a-fA-F]{3}){1,2}$"); //NOVO REGEX PARA HEXADECIMAL        
            MensagemPublicitariaTO mensagemPublicitariaTO = new MensagemPublicitariaTO();

            // 1732 = 102 + 10 × 163. This check runs before the code is read, so the error carries
            // the new TO's initial Codigo.
            if (linha.Length > 1732)
                throw new ImportarException("54508", mensagemPublicitariaTO.Codigo);

            mensagemPublicitariaTO.Codigo = linha.PadRight(2, ' ').Substring(0, 2).Trim();            

            if (mensagemPublicitariaTO.Codigo.Length < 2)
                throw new ImportarException("54501", mensagemPublicitariaTO.Codigo);

            if (!regexNumerico.IsMatch(mensagemPublicitariaTO.Codigo))
                throw new ImportarException("54502", mensagemPublicitariaTO.Codigo);

            if (Convert.ToInt32(mensagemPublicitariaTO.Codigo) < 1)
                throw new ImportarException("54503", mensagemPublicitariaTO.Codigo);

            mensagemPublicitariaTO.Codigo = mensagemPublicitariaTO.Codigo.TrimStart(new Char[] { '0' });
            // No padding is needed here, because LeLinha sends only lines of at least 102
            // characters.
            mensagemPublicitariaTO.Observacao = linha.Substring(2, 100).TrimEnd(new Char[] { ' ' });
            // Trailing spaces are trimmed, so a last block whose background colour ends in spaces
            // becomes shorter than 163 and is padded back to full width after counting.
            string msgFull = linha.PadRight(1732, ' ').Substring(102, 1630).TrimEnd(new Char[] { ' ' });

            if (msgFull.Length < 1)
                throw new ImportarException("54504", mensagemPublicitariaTO.Codigo);
            
            int contadorLinhasPublicidade;

            // For example, 320 trimmed characters give 2 blocks, and the text is padded back to
            // 326 so that every Substring below stays in range.
            if (msgFull.Length % 163 == 0)
                contadorLinhasPublicidade = msgFull.Length / 163;
            else
                contadorLinhasPublicidade = (msgFull.Length / 163) + 1;
            msgFull = msgFull.PadRight(contadorLinhasPublicidade * 163, ' ');

            mensagemPublicitariaTO.ListaMensagemLinha = new List<MensagemLinhaTO>();

            MensagemLinhaTO mensagemLinhaTO;
            for (int i = 0; i < contadorLinhasPublicidade; i++)
            {
                mensagemLinhaTO = new MensagemLinhaTO();

                int auxSubstr = i * 163;
                mensagemLinhaTO.NumeroDaLinha = i; 
                mensagemLinhaTO.CodMsgPublicitaria = Convert.ToInt32(mensagemPublicitariaTO.Codigo);
                

                // The flag is the first character of each block and must be 0 or 1; a space there
                // is refused with 54509.
                string minBuyer = msgFull.Substring(auxSubstr, 1);
                if (String.IsNullOrEmpty(minBuyer))
                    throw new ImportarException("54509", mensagemPublicitariaTO.Codigo);
                if (minBuyer != "1" && minBuyer != "0")
                    throw new ImportarException("54509", mensagemPublicitariaTO.Codigo);
                mensagemLinhaTO.Ativado = Convert.ToBoolean(Convert.ToInt32(minBuyer));

                mensagemLinhaTO.Descricao = msgFull.Substring(auxSubstr + 1, 150).TrimEnd(new Char[] { ' ' });

                // Colours are trimmed and checked with a leading "#". Three or six hex digits pass
                // ("FFF" or "FFFFFF"), while a blank, four- or five-digit value fails with 117063.
                // The value is stored without the "#".
                string textHex = msgFull.Substring(auxSubstr + 151, 6).TrimEnd(new Char[] { ' ' }); //COR TEXTO
                if (!corHex.IsMatch("#" + textHex)) throw new ImportarException("117063", mensagemPublicitariaTO.Codigo); // VERIFICA SE A COR PASSADA É UM HEXADECIMAL VÁLIDO                
                mensagemLinhaTO.MsgCorFonte = textHex;

                // The same check refuses a block whose background colour was all spaces and was
                // padded back.
                string bgHex = msgFull.Substring(auxSubstr + 157, 6).TrimEnd(new Char[] { ' ' }); //COR FUNDO
                if (!corHex.IsMatch("#" + bgHex)) throw new ImportarException("117063", mensagemPublicitariaTO.Codigo); // VERIFICA SE A COR PASSADA É UM HEXADECIMAL VÁLIDO
                mensagemLinhaTO.MsgCorFundo = bgHex;

                mensagemPublicitariaTO.ListaMensagemLinha.Add(mensagemLinhaTO);
            }

            return mensagemPublicitariaTO;
        }

        /// <summary>
        /// Writes the colour layout: the two-digit code, the note padded to 100, then one
        /// 163-character block for each list entry. Every flag is 0 or 1, so when the note fits in
        /// 100 characters LeLinha reads the result back as the colour layout. An empty list gives a
        /// 102-character line, which LeLinha refuses for having no message.
        /// </summary>
        public void EscreveLinha(AbstractTO TOParaTransformar, StreamWriter arquivoExportacao)
        {
            MensagemPublicitariaTO mensagemPublicitariaTO = (MensagemPublicitariaTO)TOParaTransformar;
            String linha = String.Empty;

            // Codigo must parse as an integer; "7" is written as "07".
            string codMensagem = Convert.ToInt32(mensagemPublicitariaTO.Codigo).ToString("00");
            // Line breaks become spaces so the record stays on one line; a note over 100
            // characters is not cut and shifts every block.
            string propMensagem = mensagemPublicitariaTO.Observacao.Replace("\r\n", " ").PadRight(100);
            string mensagem = String.Empty;
            string ativado = String.Empty;

            // layout do 16 foi alterado
            string fgColor = String.Empty;
            string colorText = String.Empty;            

            foreach (MensagemLinhaTO msg in mensagemPublicitariaTO.ListaMensagemLinha)
            {
                if (msg != null) // layout 16
                {
                    ativado = (msg.Ativado ? "1" : "0");                    
                    // Missing colours default to white text "FFFFFF" and a black background
                    // "000000", and fgColor carries MsgCorFundo. Values are padded to 6 but not
                    // cut.
                    colorText = (String.IsNullOrEmpty(msg.MsgCorFonte) ? "FFFFFF" : msg.MsgCorFonte).PadRight(6, ' ');
                    fgColor = (String.IsNullOrEmpty(msg.MsgCorFundo) ? "000000" : msg.MsgCorFundo).PadRight(6, ' ');
                    // The text is cut or padded to exactly 150 characters, keeping each block at
                    // 163.
                    mensagem = mensagem + ativado + msg.Descricao.PadRight(150, ' ').Substring(0, 150) + colorText + fgColor;
                }
                else
                {
                    // A null entry still takes a block, written as an inactive blank line with the
                    // default colours, so block positions match list positions.
                    ativado = "0";                 
                    colorText = "FFFFFF";
                    fgColor = "000000";
                    mensagem = mensagem + ativado + "".PadRight(150, ' ') + colorText + fgColor;
                }                
            }
            linha = codMensagem + propMensagem + mensagem;

            arquivoExportacao.WriteLine(linha);
        }
    }
}
