/*
 * Reads a two-line load-request file into ConfiguracaoComunicacaoTO objects, one per call to
 * LeLinha, and writes nothing. The first line is a string of 0/1 flags, where each position
 * switches one data type on for a full or a selective send. The second line lists scale codes as
 * two-digit pairs. A per-instance counter decides which rule applies, so lines must be fed in file
 * order to a fresh instance, and any line after the second yields a TO whose option and code
 * collections are empty.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.IO;
using Alnolor.MGV6.Comuns.Enums;
using Alnolor.MGV6.Comuns.TOs;

namespace Alnolor.MGV6.Negocio.Importacao
{
    internal class LayoutArquivoLog : ILayoutArquivo
    {
        /// <summary>
        /// Counts LeLinha calls on this instance and is never reset, so only the first two calls
        /// parse anything.
        /// </summary>
        private int linhaCorrente = 0;

        #region ILayoutArquivo Members

        private LogErroImportacao FLogErro;

        /// <summary>
        /// Must be assigned before any line fails to parse, because both catch blocks in LeLinha
        /// write to it.
        /// </summary>
        public LogErroImportacao LogErro
        {
            get { return FLogErro; }
            set { FLogErro = value; }
        }

        /// <summary>
        /// Conexão do banco de dados
        /// </summary>
        private SqlConnection conexaoBD;
        public SqlConnection ConexaoBD
        {
            get
            {
                return this.conexaoBD;
            }
            set
            {
                this.conexaoBD = value;
            }
        }

        /// <summary>
        /// Returns a new TO on each call, or null when a flag is not 0/1 or a code pair is not a
        /// number; the failure is logged and nothing read from that line is kept.
        /// </summary>
        public AbstractTO LeLinha(string linha, int unidadeNegocio)
        {
            // Trimming keeps leading or trailing blanks from shifting the flag positions or the
            // code pairs.
            linha = linha.Trim();
            ConfiguracaoComunicacaoTO to = new ConfiguracaoComunicacaoTO();
            // Both collections are created even when the line adds nothing, so a successful read
            // returns a TO with non-null collections.
            to.ListaOpcoesComunicacao = new Dictionary<TipoDadoEnum, OpcoesComunicacaoEnum>();
            to.ListaCodigosBalancas = new List<int>();

            // Incremented before parsing, so a line that fails still uses up its slot and the next
            // call moves on to the following rule.
            linhaCorrente++;
            try
            {
                string dados = "";
                // Positions in line one, counted from 0 after trimming: 0 ItemBalanca (1 its
                // Seletiva), 2 DeletarItensBalanca, 3 FontesBalanca, 4 DepartamentoBalanca, 5
                // GrupoBalanca, 6 Historico, 7 MensagemPLU, 8/9 TabelaDecomposicao, 10/11
                // ApelidosBalanca, 12/13 InfoNutricional, 14 MensagemANVISA, 15/16 InfoReceita,
                // 17/18 AtualizaDadosOperador, 19/20 LoteBalanca, 21/22 Fracionador, 23/24
                // Conservacao, 25/26 CampoExtra, 27 MidiaSonora; a pair gives AlemDaSeveral on its
                // first position and Seletiva on its second.
                if (linhaCorrente == 1)
                {
                    // Each length check lets a short line leave its missing trailing flags off
                    // instead of throwing.
                    if (linha.Length >= 1)
                    {
                        // Mapping 0 to false and 1 to true lets bool.Parse read the flag; any
                        // other character, such as 2 or a space inside the line, makes bool.Parse
                        // throw FormatException, and the whole line returns null.
                        dados = linha.Substring(0, 1).Replace("0", "false").Replace("1", "true");
                        // In each pair the first flag wins: for "11" only AlemDaSeveral is added
                        // and the second character is not parsed at all. Each key therefore
                        // appears at most once, so Dictionary.Add never meets a duplicate.
                        if (bool.Parse(dados))
                            to.ListaOpcoesComunicacao.Add(TipoDadoEnum.ItemBalanca, OpcoesComunicacaoEnum.AlemDaSeveral);
                        else if (linha.Length >= 2)
                        {
                            // The Seletiva flag is read only when the full-send flag is 0, so "01"
                            // gives Seletiva for ItemBalanca.
                            dados = linha.Substring(1, 1).Replace("0", "false").Replace("1", "true");
                            if (bool.Parse(dados))
                                to.ListaOpcoesComunicacao.Add(TipoDadoEnum.ItemBalanca, OpcoesComunicacaoEnum.Seletiva);
                        }
                    }

                    // Single flags like this one have no selective alternative: a 1 adds the
                    // AlemDaSeveral option and a 0 adds nothing.
                    if (linha.Length >= 3)
                    {
                        dados = linha.Substring(2, 1).Replace("0", "false").Replace("1", "true");
                        if (bool.Parse(dados))
                            to.ListaOpcoesComunicacao.Add(TipoDadoEnum.DeletarItensBalanca, OpcoesComunicacaoEnum.AlemDaSeveral);
                    }

                    if (linha.Length >= 4)
                    {
                        dados = linha.Substring(3, 1).Replace("0", "false").Replace("1", "true");
                        if (bool.Parse(dados))
                            to.ListaOpcoesComunicacao.Add(TipoDadoEnum.FontesBalanca, OpcoesComunicacaoEnum.AlemDaSeveral);
                    }

                    if (linha.Length >= 5)
                    {
                        dados = linha.Substring(4, 1).Replace("0", "false").Replace("1", "true");
                        if (bool.Parse(dados))
                            to.ListaOpcoesComunicacao.Add(TipoDadoEnum.DepartamentoBalanca, OpcoesComunicacaoEnum.AlemDaSeveral);
                    }

                    if (linha.Length >= 6)
                    {
                        dados = linha.Substring(5, 1).Replace("0", "false").Replace("1", "true");
                        if (bool.Parse(dados))
                            to.ListaOpcoesComunicacao.Add(TipoDadoEnum.GrupoBalanca, OpcoesComunicacaoEnum.AlemDaSeveral);
                    }

                    if (linha.Length >= 7)
                    {
                        dados = linha.Substring(6, 1).Replace("0", "false").Replace("1", "true");
                        if (bool.Parse(dados))
                            to.ListaOpcoesComunicacao.Add(TipoDadoEnum.Historico, OpcoesComunicacaoEnum.AlemDaSeveral);
                    }

                    if (linha.Length >= 8)
                    {
                        dados = linha.Substring(7, 1).Replace("0", "false").Replace("1", "true");
                        if (bool.Parse(dados))
                            to.ListaOpcoesComunicacao.Add(TipoDadoEnum.MensagemPLU, OpcoesComunicacaoEnum.AlemDaSeveral);
                    }

                    if (linha.Length >= 9)
                    {
                        dados = linha.Substring(8, 1).Replace("0", "false").Replace("1", "true");
                        // Example: with characters 8 and 9 set to "01", TabelaDecomposicao is
                        // added as Seletiva; with "10" or "11", it is added as AlemDaSeveral.
                        if (bool.Parse(dados))
                            to.ListaOpcoesComunicacao.Add(TipoDadoEnum.TabelaDecomposicao, OpcoesComunicacaoEnum.AlemDaSeveral);
                        else if (linha.Length >= 10)
                        {
                            dados = linha.Substring(9, 1).Replace("0", "false").Replace("1", "true");
                            if (bool.Parse(dados))
                                to.ListaOpcoesComunicacao.Add(TipoDadoEnum.TabelaDecomposicao, OpcoesComunicacaoEnum.Seletiva);
                        }
                    }

                    if (linha.Length >= 11)
                    {
                        dados = linha.Substring(10, 1).Replace("0", "false").Replace("1", "true");
                        if (bool.Parse(dados))
                            to.ListaOpcoesComunicacao.Add(TipoDadoEnum.ApelidosBalanca, OpcoesComunicacaoEnum.AlemDaSeveral);
                        else if (linha.Length >= 12)
                        {
                            dados = linha.Substring(11, 1).Replace("0", "false").Replace("1", "true");
                            if (bool.Parse(dados))
                                to.ListaOpcoesComunicacao.Add(TipoDadoEnum.ApelidosBalanca, OpcoesComunicacaoEnum.Seletiva);
                        }
                    }

                    if (linha.Length >= 13)
                    {
                        dados = linha.Substring(12, 1).Replace("0", "false").Replace("1", "true");
                        if (bool.Parse(dados))
                            to.ListaOpcoesComunicacao.Add(TipoDadoEnum.InfoNutricional, OpcoesComunicacaoEnum.AlemDaSeveral);
                        else if (linha.Length >= 14)
                        {
                            dados = linha.Substring(13, 1).Replace("0", "false").Replace("1", "true");
                            if (bool.Parse(dados))
                                to.ListaOpcoesComunicacao.Add(TipoDadoEnum.InfoNutricional, OpcoesComunicacaoEnum.Seletiva);
                        }
                    }

                    if (linha.Length >= 15)
                    {
                        dados = linha.Substring(14, 1).Replace("0", "false").Replace("1", "true");
                        if (bool.Parse(dados))
                            to.ListaOpcoesComunicacao.Add(TipoDadoEnum.MensagemANVISA, OpcoesComunicacaoEnum.AlemDaSeveral);
                    }

                    if (linha.Length >= 16)
                    {
                        dados = linha.Substring(15, 1).Replace("0", "false").Replace("1", "true");
                        if (bool.Parse(dados))
                            to.ListaOpcoesComunicacao.Add(TipoDadoEnum.InfoReceita, OpcoesComunicacaoEnum.AlemDaSeveral);
                        else if (linha.Length >= 17)
                        {
                            dados = linha.Substring(16, 1).Replace("0", "false").Replace("1", "true");
                            if (bool.Parse(dados))
                                to.ListaOpcoesComunicacao.Add(TipoDadoEnum.InfoReceita, OpcoesComunicacaoEnum.Seletiva);
                        }
                    }

                    if (linha.Length >= 18)
                    {
                        dados = linha.Substring(17, 1).Replace("0", "false").Replace("1", "true");
                        if (bool.Parse(dados))
                            to.ListaOpcoesComunicacao.Add(TipoDadoEnum.AtualizaDadosOperador, OpcoesComunicacaoEnum.AlemDaSeveral);
                        else if (linha.Length >= 19)
                        {
                            dados = linha.Substring(18, 1).Replace("0", "false").Replace("1", "true");
                            if (bool.Parse(dados))
                                to.ListaOpcoesComunicacao.Add(TipoDadoEnum.AtualizaDadosOperador, OpcoesComunicacaoEnum.Seletiva);
                        }
                    }

                    if (linha.Length >= 20)
                    {
                        dados = linha.Substring(19, 1).Replace("0", "false").Replace("1", "true");
                        if (bool.Parse(dados))
                            to.ListaOpcoesComunicacao.Add(TipoDadoEnum.LoteBalanca, OpcoesComunicacaoEnum.AlemDaSeveral);
                        else if (linha.Length >= 21)
                        {
                            dados = linha.Substring(20, 1).Replace("0", "false").Replace("1", "true");
                            if (bool.Parse(dados))
                                to.ListaOpcoesComunicacao.Add(TipoDadoEnum.LoteBalanca, OpcoesComunicacaoEnum.Seletiva);
                        }
                    }

                    if (linha.Length >= 22)
                    {
                        dados = linha.Substring(21, 1).Replace("0", "false").Replace("1", "true");
                        if (bool.Parse(dados))
                            to.ListaOpcoesComunicacao.Add(TipoDadoEnum.Fracionador, OpcoesComunicacaoEnum.AlemDaSeveral);
                        else if (linha.Length >= 23)
                        {
                            dados = linha.Substring(22, 1).Replace("0", "false").Replace("1", "true");
                            if (bool.Parse(dados))
                                to.ListaOpcoesComunicacao.Add(TipoDadoEnum.Fracionador, OpcoesComunicacaoEnum.Seletiva);
                        }
                    }

                    if (linha.Length >= 24)
                    {
                        dados = linha.Substring(23, 1).Replace("0", "false").Replace("1", "true");
                        if (bool.Parse(dados))
                            to.ListaOpcoesComunicacao.Add(TipoDadoEnum.Conservacao, OpcoesComunicacaoEnum.AlemDaSeveral);
                        else if (linha.Length >= 25)
                        {
                            dados = linha.Substring(24, 1).Replace("0", "false").Replace("1", "true");
                            if (bool.Parse(dados))
                                to.ListaOpcoesComunicacao.Add(TipoDadoEnum.Conservacao, OpcoesComunicacaoEnum.Seletiva);
                        }
                    }

                    if (linha.Length >= 26)
                    {
                        dados = linha.Substring(25, 1).Replace("0", "false").Replace("1", "true");
                        if (bool.Parse(dados))
                            to.ListaOpcoesComunicacao.Add(TipoDadoEnum.CampoExtra, OpcoesComunicacaoEnum.AlemDaSeveral);
                        else if (linha.Length >= 27)
                        {
                            dados = linha.Substring(26, 1).Replace("0", "false").Replace("1", "true");
                            if (bool.Parse(dados))
                                to.ListaOpcoesComunicacao.Add(TipoDadoEnum.CampoExtra, OpcoesComunicacaoEnum.Seletiva);
                        }
                    }

                    if (linha.Length >= 28)
                    {
                        dados = linha.Substring(27, 1).Replace("0", "false").Replace("1", "true");
                        // Position 27 is the last flag read, so a 28-character line covers every
                        // option and any further characters are ignored.
                        if (bool.Parse(dados))
                            to.ListaOpcoesComunicacao.Add(TipoDadoEnum.MidiaSonora, OpcoesComunicacaoEnum.AlemDaSeveral);
                    }
                }
                else if (linhaCorrente == 2)
                {
                    // Codes are read two digits at a time: "010312" gives 1, 3 and 12. With an odd
                    // length such as "01031", the last single digit is skipped, and an empty line
                    // gives an empty list. "00" alone gives [0], which ImportacaoReqStatus expands
                    // to every stored scale.
                    for (int i = 0; i <= linha.Length - 2; i += 2)
                    {
                        // A non-numeric pair makes int.Parse throw, so the line returns null
                        // rather than a partial list.
                        to.ListaCodigosBalancas.Add(int.Parse(linha.Substring(i, 2)));
                    }
                }
            }
            catch (Comuns.Exceptions.ImportarException ex)
            {
                // ImportarException carries its own auxiliary detail, which is passed to the log.
                LogErro.GravaLogErro(ex.Message, ex.InfoAuxiliar);
                return null;
            }
            catch (Exception ex)
            {
                // Any other exception logs its message as both the text and the detail.
                LogErro.GravaLogErro(ex.Message, ex.Message);
                return null;
            }
            // Reached for line one, for line two and for any later line; later lines get a TO with
            // empty collections.
            return to;
        }

        /// <summary>
        /// Writing does nothing: this layout is used only for reading, so a call leaves the stream
        /// unchanged.
        /// </summary>
        public void EscreveLinha(AbstractTO TOParaTransformar, StreamWriter arquivoExportacao)
        {
        }

        #endregion
    }
}
