/*
 * Reads and writes advertising messages in two fixed-width layouts. LeLinha chooses between them
 * by line length and by the character that follows the 102-character header. One layout gives each
 * line a status, 150 characters of text and two hex colors. The other has one status for the whole
 * message and up to 600 characters cut into 60-character lines. Both parsers throw
 * ImportarException, which LeLinha logs through LogErro before returning null; EscreveLinha writes
 * only the first layout.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using Alnolor.MGV6.Comuns.Exceptions;
using System.IO;
using System.Text.RegularExpressions;
using Alnolor.MGV6.Negocio.Persistencia;
using Alnolor.MGV6.Comuns.TOs;

namespace Alnolor.MGV6.Negocio.Importacao
{
    internal class LayoutArquivoMensagens : ILayoutArquivo
    {
        LogErroImportacao FLogErro;
        SqlConnection conexaoBD;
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
        public SqlConnection ConexaoBD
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

        /// <summary>
        /// LogErro must be set before this runs, as every rejected line is logged through it.
        /// </summary>
        public AbstractTO LeLinha(string linha, int unidadeNegocio)
        {
            MensagemPublicitariaTO mensagemTO = new MensagemPublicitariaTO();

            try
            {
                int tamDescricaoLayout60 = 102;
                int tamDescricaoLayout150 = 163;

                // The 163-per-line layout has a 102-char header (2 code + 100 observation) and
                // 163-char blocks, each opening with its 0/1 status, e.g. length 428 = 102 + 2×163
                // selects it. A 60-layout line of such a length has the observation's last
                // character there instead, so it still goes to the 60 layout.
                if ((linha.Length - tamDescricaoLayout60) % tamDescricaoLayout150 == 0
                    && (linha.Length == tamDescricaoLayout60 || linha[tamDescricaoLayout60] == '0' || linha[tamDescricaoLayout60] == '1'))
                {
                    // A 102-character line, header only, also lands here and is rejected with
                    // 54504 for having no line blocks. Lines shorter than 102 can never pass the
                    // modulus test, so they fall to the 60 layout.
                    mensagemTO = LeLinhaLayout150(linha);

                }
                else
                {
                    mensagemTO = LeLinhaLayout60(linha);
                }
            }
            catch (ImportarException importe)
            {
                this.LogErro.GravaLogErro(importe.Message, importe.InfoAuxiliar);
                return null;
            }
            return mensagemTO;
        }

        private MensagemPublicitariaTO LeLinhaLayout60(string linha)
        {
            Regex regexNum = new Regex("^[0-9]+$");
            MensagemPublicitariaTO mensagemTO = new MensagemPublicitariaTO();
            // The code is the first two characters. After trimming it must be two digits and at
            // least 1; leading zeros are then dropped, so "07" becomes "7".
            mensagemTO.Codigo = linha.PadRight(2, ' ').Substring(0, 2).Trim();

            if (mensagemTO.Codigo.Length < 2)
            {
                throw new ImportarException("54501", mensagemTO.Codigo);
            }

            if (!regexNum.IsMatch(mensagemTO.Codigo))
            {
                throw new ImportarException("54502", mensagemTO.Codigo);
            }

            if (Convert.ToInt32(mensagemTO.Codigo) < 1)
            {
                throw new ImportarException("54503", mensagemTO.Codigo);
            }

            mensagemTO.Codigo = mensagemTO.Codigo.TrimStart(new char[] { '0' });

            // The status in this layout is the single character at index 2, right after the code.
            if (linha.Length > 100 + 2 + 600 + 1)//100 (observação) + 2 (código) + 600 (dados) + 1 (0 ou 1 - linha ativa?)
            {
                throw new ImportarException("54508", mensagemTO.Codigo);
            }

            MensagemLinhaTO mensagemLinhaTO;

            // Padding makes a line shorter than 3 yield a space, which the 0/1 check rejects with
            // 54509.
            string ativado = linha.PadRight(3, ' ').Substring(2, 1);

            if (string.IsNullOrEmpty(ativado))
            {
                throw new ImportarException("54509", mensagemTO.Codigo);
            }

            if (ativado != "1" && ativado != "0")
            {
                throw new ImportarException("54509", mensagemTO.Codigo);
            }

            mensagemTO.Observacao = linha.PadRight(3 + 100, ' ').Substring(3, 100).TrimEnd(new char[] { ' ' });
            // Data starts at 103 and only trailing spaces are trimmed, so spacing inside the text
            // is kept.
            string dadoMensagem = linha.PadRight(3 + 100 + 600, ' ').Substring(103, 600).TrimEnd(new char[] { ' ' });
            if (dadoMensagem.Length < 1)
                throw new ImportarException("54504", mensagemTO.Codigo);

            int qtdLinha;
            // Ceiling division: 130 characters give 3 lines of 60, 60 and 10, while 120 give
            // exactly 2.
            if (dadoMensagem.Length % 60 == 0)
                qtdLinha = dadoMensagem.Length / 60;
            else
                qtdLinha = (dadoMensagem.Length / 60) + 1;

            mensagemTO.ListaMensagemLinha = new List<MensagemLinhaTO>();
            for (int nroDaLinha = 0; nroDaLinha < qtdLinha; nroDaLinha++)
            {
                mensagemLinhaTO = new MensagemLinhaTO();
                mensagemLinhaTO.CodMsgPublicitaria = Convert.ToInt32(mensagemTO.Codigo);
                // Every line gets the message's single status, and no colors are set in this
                // layout.
                mensagemLinhaTO.Ativado = Convert.ToBoolean(Convert.ToInt32(ativado));
                mensagemLinhaTO.NumeroDaLinha = nroDaLinha;
                // The last partial chunk takes just the remainder; full chunks are trimmed of
                // trailing spaces.
                if (nroDaLinha + 1 == qtdLinha && dadoMensagem.Length % 60 != 0)
                    mensagemLinhaTO.Descricao = dadoMensagem.Substring(nroDaLinha * 60, dadoMensagem.Length % 60);
                else
                    mensagemLinhaTO.Descricao = dadoMensagem.Substring(nroDaLinha * 60, 60).TrimEnd(new char[] { ' ' });

                mensagemTO.ListaMensagemLinha.Add(mensagemLinhaTO);
            }
            return mensagemTO;
        }

        private MensagemPublicitariaTO LeLinhaLayout150(string linha)
        {
            Regex regexNum = new Regex("^[0-9]+$");
            Regex regexCor = new Regex("^#(?:[0-9a-fA-F]{3}){1,2}$");

            MensagemPublicitariaTO mensagemTO = new MensagemPublicitariaTO();

            // 1732 = 2 + 100 + 10 × 163, so at most ten lines are accepted.
            if (linha.Length > 2 + 100 + (1630))//2 (código) + 100 (Observação) + 1630 (10 linhas com 163 caracteres)
            {
                throw new ImportarException("54508", mensagemTO.Codigo);
            }

            mensagemTO.Codigo = linha.PadRight(2, ' ').Substring(0, 2).Trim();

            if (mensagemTO.Codigo.Length < 2)
            {
                throw new ImportarException("54501", mensagemTO.Codigo);
            }

            if (!regexNum.IsMatch(mensagemTO.Codigo))
            {
                throw new ImportarException("54502", mensagemTO.Codigo);
            }

            if (Convert.ToInt32(mensagemTO.Codigo) < 1)
            {
                throw new ImportarException("54503", mensagemTO.Codigo);
            }

            mensagemTO.Codigo = mensagemTO.Codigo.TrimStart(new char[] { '0' });
            // No padding is needed: LeLinha only sends lines of at least 102 characters here.
            mensagemTO.Observacao = linha.Substring(2, 100).TrimEnd(new char[] { ' ' });
            MensagemLinhaTO mensagemLinhaTO;
            string dadoMensagem = linha.PadRight(2 + 100 + (1630), ' ').Substring(102, 1630).TrimEnd(new char[] { ' ' });

            if (dadoMensagem.Length < 1)
                throw new ImportarException("54504", mensagemTO.Codigo);

            int qtdLinha;

            // Trailing spaces are trimmed first, so a last block with a blank background color is
            // shorter than 163 and is padded back to full width after counting.
            if (dadoMensagem.Length % 163 == 0)
                qtdLinha = dadoMensagem.Length / 163;
            else
                qtdLinha = (dadoMensagem.Length / 163) + 1;
            // Padding keeps every Substring below in range. For example, a trimmed length of 320
            // gives 2 blocks and is padded to 326.
            dadoMensagem = dadoMensagem.PadRight(qtdLinha * 163, ' ');

            mensagemTO.ListaMensagemLinha = new List<MensagemLinhaTO>();
            for (int nroDaLinha = 0; nroDaLinha < qtdLinha; nroDaLinha++)
            {
                mensagemLinhaTO = new MensagemLinhaTO();
                int posicaoInicial = nroDaLinha * 163;
                mensagemLinhaTO.NumeroDaLinha = nroDaLinha;
                mensagemLinhaTO.CodMsgPublicitaria = Convert.ToInt32(mensagemTO.Codigo);

                // Block offsets: status at 0, text at 1–150, font color at 151–156, background at
                // 157–162.
                string status = dadoMensagem.Substring(posicaoInicial, 1);

                if (string.IsNullOrEmpty(status))
                {
                    throw new ImportarException("54509", mensagemTO.Codigo);
                }

                if (status != "1" && status != "0")
                {
                    throw new ImportarException("54509", mensagemTO.Codigo);
                }

                mensagemLinhaTO.Ativado = Convert.ToBoolean(Convert.ToInt32(status));

                mensagemLinhaTO.Descricao = dadoMensagem.Substring(posicaoInicial + 1, 150).TrimEnd(new char[] { ' ' });


                string corFonte = dadoMensagem.Substring(posicaoInicial + 151, 6).TrimEnd(new char[] { ' ' });
                // Colors are hex without the '#' and must be 3 or 6 digits after trimming. A
                // blank, 4-digit or 5-digit value fails with 117063.
                if (!regexCor.IsMatch("#" + corFonte))
                {
                    throw new ImportarException("117063", mensagemTO.Codigo);
                }
                mensagemLinhaTO.MsgCorFonte = corFonte;

                string corFundo = dadoMensagem.Substring(posicaoInicial + 151 + 6, 6).TrimEnd(new char[] { ' ' });
                if (!regexCor.IsMatch("#" + corFundo))
                {
                    throw new ImportarException("117063", mensagemTO.Codigo);
                }
                mensagemLinhaTO.MsgCorFundo = corFundo;

                mensagemTO.ListaMensagemLinha.Add(mensagemLinhaTO);
            }

            return mensagemTO;
        }

        /// <summary>
        /// Output is 2 + 100 + 163 characters per line, which LeLinha reads back through the 163
        /// layout when the first status is 0 or 1. With no lines the result is 102 characters,
        /// which LeLinha rejects with 54504.
        /// </summary>
        public void EscreveLinha(AbstractTO TOParaTransformar, StreamWriter arquivoExportacao)
        {
            MensagemPublicitariaTO mensagem = (MensagemPublicitariaTO)TOParaTransformar;
            string linha = string.Empty;
            string codigo = Convert.ToInt32(mensagem.Codigo).ToString("00");
            // Only CRLF pairs are replaced here, and the value is padded, not cut, to 100.
            string observacao = mensagem.Observacao.Replace("\r\n", " ").PadRight(100);
            string dados = string.Empty;
            string status = string.Empty;
            string corFonte = string.Empty;
            string corFundo = string.Empty;
            foreach (MensagemLinhaTO mensagemLinha in mensagem.ListaMensagemLinha)
            {
                if (mensagemLinha != null)
                {
                    status = mensagemLinha.Ativado ? "1" : "0";
                    // Missing colors default to white text on black. The text is cut to exactly
                    // 150 characters so each block stays 163 wide.
                    corFonte = (string.IsNullOrEmpty(mensagemLinha.MsgCorFonte) ? "FFFFFF" : mensagemLinha.MsgCorFonte).PadRight(6, ' ');
                    corFundo = (string.IsNullOrEmpty(mensagemLinha.MsgCorFundo) ? "000000" : mensagemLinha.MsgCorFundo).PadRight(6, ' ');
                    dados = dados + status + mensagemLinha.Descricao.PadRight(150, ' ').Substring(0, 150) + corFonte + corFundo;
                }
                else
                {
                    // A null entry still takes up a block, written inactive and blank, so the
                    // lines after it keep their positions.
                    status = "0";
                    corFonte = "FFFFFF";
                    corFundo = "000000";
                    dados = dados + status + "".PadRight(150, ' ') + corFonte + corFundo;

                }
            }
            linha = codigo + observacao + dados;
            arquivoExportacao.WriteLine(linha);
        }
    }
}
