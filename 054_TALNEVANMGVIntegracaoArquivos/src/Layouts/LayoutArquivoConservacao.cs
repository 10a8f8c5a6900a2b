/*
 * Reads and writes conservation records, made of a 4-digit code, a 100-character observation and
 * up to 560 characters of data, 664 in all. LeLinha validates the fields in order and throws
 * ImportarException at the first failure. The catch logs that exception through LogErro and
 * returns null. Valid data is split into ten lines of 56 characters. EscreveLinha writes the
 * fields back at the same widths, cutting observation and data to fit.
 */
using System;
using cloud.zalvivik.MGV.Shared.Static;
using cloud.zalvivik.MGV.Shared.TO;
using System.Text.RegularExpressions;
using System.Resources;
using cloud.zalvivik.comuns.portable;
using cloud.zalvivik.comuns.portable.Static;
using System.IO;
using TALNEVAN.MGV.Integracao.Arquivos.Interfaces;
using TALNEVAN.MGV.Integracao.Arquivos.Log;
using TALNEVAN.MGV.Integracao.Arquivos.Exceptions;

namespace TALNEVAN.MGV.Integracao.Arquivos.Layouts
{
    public class LayoutArquivoConservacao : ILayoutArquivo
    {
        #region Atributos

        /// <summary>
        /// Must be assigned before LeLinha meets a bad line, because the catch block calls it.
        /// </summary>
        private LogErroImportacao FLogErro;

        public LogErroImportacao LogErro
        {
            get { return FLogErro; }
            set { FLogErro = value; }
        }

        #endregion

        #region Metodos Públicos

        public AbstractTO LeLinha(string linha, int unidadeNegocio)
        {
            Regex regexInteiro = new Regex("^[0-9]+$");
            ConservacaoTO TO = new ConservacaoTO();

            try
            {
                // Padding keeps Substring valid on short lines; an empty line yields an empty code
                // and error 48502.
                TO.Codigo = linha.PadRight(4, ' ').Substring(0, 4).Trim();

                if (TO.Codigo.Length < 4)
                {
                    throw new ImportarException("48502", TO.Codigo);
                }
                if (!regexInteiro.IsMatch(TO.Codigo))
                {
                    throw new ImportarException("48503", TO.Codigo);
                }
                // Only "0000" reaches this check as a failure, so it rejects code zero.
                if (Convert.ToInt32(TO.Codigo) < 1)
                {
                    throw new ImportarException("48506", TO.Codigo);
                }

                TO.Codigo = TO.Codigo.TrimStart(new char[] { '0' });

                // Only trailing spaces are removed. A blank observation for code "0012" becomes
                // "CNS 12".
                TO.Observacao = linha.PadRight(104, ' ').Substring(4, 100).TrimEnd(new char[] { ' ' });
                if (TO.Observacao.Trim() == string.Empty) TO.Observacao = "CNS " + TO.Codigo;

                TO.Dados = linha.PadRight(664, ' ').Substring(104, 560).TrimEnd(new char[] { ' ' });

                // Trailing spaces are ignored here, so a line padded past 664 with spaces still
                // passes, while any other character after offset 663 logs 48508.
                if (linha.TrimEnd(new char[] { ' ' }).Length > 664)
                {
                    throw new ImportarException("48508", TO.Codigo);
                }

                // Data made only of spaces trims to empty and logs 48504.
                if (TO.Dados.Length == 0)
                {
                    throw new ImportarException("48504", TO.Codigo);
                }

                // Ten fixed slices of 56 cover the 560 data characters; unused slices are all
                // spaces.
                TO.NumeroLinhas = Formatacao.CalculaNumeroLinhas(56, TO.Dados);
                TO.Linha1 = TO.Dados.PadRight(56).Substring(0, 56);
                TO.Linha2 = TO.Dados.PadRight(112).Substring(56, 56);
                TO.Linha3 = TO.Dados.PadRight(168).Substring(112, 56);
                TO.Linha4 = TO.Dados.PadRight(224).Substring(168, 56);
                TO.Linha5 = TO.Dados.PadRight(280).Substring(224, 56);
                TO.Linha6 = TO.Dados.PadRight(336).Substring(280, 56);
                TO.Linha7 = TO.Dados.PadRight(392).Substring(336, 56);
                TO.Linha8 = TO.Dados.PadRight(448).Substring(392, 56);
                TO.Linha9 = TO.Dados.PadRight(504).Substring(448, 56);
                TO.Linha10 = TO.Dados.PadRight(560).Substring(504, 56);

            }
            catch (ImportarException ex)
            {
                LogErro.GravaLogErro(ex.Message, new string[] { ex.InfoAuxiliar });
                return null;
            }
            return TO;
        }

        public void EscreveLinha(AbstractTO TOParaTransformar, StreamWriter arquivoExportacao)
        {
            string LinhaArquivo = string.Empty;

            ConservacaoTO to = (ConservacaoTO)TOParaTransformar;

            // The code is held without leading zeros, so "12" is written as "0012".
            string codigo = Convert.ToInt32(to.Codigo).ToString("0000");
            // Only CR LF pairs are replaced with a space. The text is then padded and cut to
            // exactly 100 characters.
            string obs = MetodosShared.NullAsString(to.Observacao).Replace("\r\n", " ").PadRight(100, ' ').Substring(0, 100);
            string dados = to.Dados.PadRight(560, ' ').Substring(0, 560);

            // For a four-digit code this gives 4 + 100 + 560 = 664 characters, the limit LeLinha
            // enforces.
            LinhaArquivo = codigo + obs + dados;

            arquivoExportacao.WriteLine(LinhaArquivo);
        }

        #endregion
    }
}
