/*
 * Reads and writes fixed-width extra-information records of 1226 characters: a 6-digit code, a
 * 100-character note and up to 1120 characters of text. LeLinha checks the code, derives a default
 * note, keeps the text, counts its lines and splits it into twenty 56-character lines. Unlike the
 * other layouts, it logs its own validation failures straight through LogErro and returns null
 * rather than throwing. EscreveLinha rebuilds the 6 + 100 + 1120 layout from the TO, so both
 * methods agree on field positions.
 */
using cloud.zalvivik.MGV.Shared;
using cloud.zalvivik.MGV.Shared.Static;
using cloud.zalvivik.MGV.Shared.TO;
using System;
using System.IO;
using System.Text.RegularExpressions;
using TALNEVAN.MGV.Integracao.Arquivos.Exceptions;
using TALNEVAN.MGV.Integracao.Arquivos.Interfaces;
using TALNEVAN.MGV.Integracao.Arquivos.Log;

namespace TALNEVAN.MGV.Integracao.Arquivos.Layouts
{
    /// <summary>
    /// Informações extras
    /// Existem aparas na linha de informacao extra
    /// Tamanho total, contando CRLF -> 1.228
    /// Adotaremos o tamanho padrao de 1226
    /// [POSIÇÕES 001 a 006] 006 Código
    ///										 Take Inteiro sem sinal zoneado.  
    /// [007 a 106] 100 A-N Observação
    /// [107 a 1.226] 1.120 Dados
    /// </summary>
    public class LayoutArquivoInformacaoExtra : ILayoutArquivo
    {
        #region Atributos

        /// <summary>
        /// Backing field for LogErro; it has to be set before LeLinha meets a bad line, because
        /// every failure path calls it.
        /// </summary>
        LogErroImportacao FLogErro;

        #endregion

        #region Propriedades

        public LogErroImportacao LogErro
        {
            get { return FLogErro; }
            set { FLogErro = value; }
        }

        #endregion

        #region Métodos

        /// <summary>
        /// unidadeNegocio is not used by this layout.
        /// </summary>
        public AbstractTO LeLinha( string linha, int unidadeNegocio )
        {
            Regex regex = new Regex(@"^[0-9]+$");

            InformacaoExtraTO informacaoExtra = new InformacaoExtraTO();
            try
            {
                informacaoExtra.Codigo = linha.PadRight(6).Substring(0, 6).Trim();

                /// Campo vazio, sem o código do informacaoExtra
                if (informacaoExtra.Codigo.Length < 6)
                {
                    // The code is trimmed before the length test. A short line, or blanks inside
                    // the six positions, ends here, and the partial code is logged as the detail.
                    LogErro.GravaLogErro("53502", new string[1] { informacaoExtra.Codigo });
                    return null;
                }

                /// Checagem se o campo é numérico
                if (!regex.IsMatch(informacaoExtra.Codigo))
                {
                    LogErro.GravaLogErro("53503", new string[1] { informacaoExtra.Codigo });
                    return null;
                }

                /// Checa se o campo é menor que 1
                if (Convert.ToInt32(informacaoExtra.Codigo) < 1)
                {
                    // Only "000000" reaches this test after the digit check. Past it, "000042" is
                    // stored as "42".
                    LogErro.GravaLogErro("53506", new string[1] { informacaoExtra.Codigo });
                    return null;
                }

                /// A partir desse ponto, os zeros foram removidos à esquerda
                informacaoExtra.Codigo = informacaoExtra.Codigo.TrimStart('0');

                // The note is read from index 6 to 105. A blank note becomes a label from the
                // stripped code, for example "IE 42".
                informacaoExtra.Observacao = linha.PadRight(106).Substring(6, 100).TrimEnd(' ');
                if (informacaoExtra.Observacao.Trim() == String.Empty)
                    informacaoExtra.Observacao = "IE " + informacaoExtra.Codigo;

                /// Maior tamanho possível
                int maxInformacaoExtra = 1120;
                // Everything from index 106 on is taken, whatever its length, then padded to 1120
                // and cut at 1120. Text past position 1226 is dropped without an error, and short
                // lines get spaces.
                string dados = linha.PadRight(106).Substring(106).PadRight(maxInformacaoExtra);
                informacaoExtra.InformacaoExtra = dados.Substring(0, maxInformacaoExtra).TrimEnd(' ');
                // Trailing spaces are already gone, so a record with no text after the note is
                // rejected with 53504.
                if (informacaoExtra.InformacaoExtra.Length < 1)
                {
                    LogErro.GravaLogErro("53504", new string[1] { informacaoExtra.Codigo });
                    return null;
                }

                // A shared helper computes the count from the 56-character line width and the
                // text.
                informacaoExtra.NumeroLinhas = Formatacao.CalculaNumeroLinhas(56, informacaoExtra.InformacaoExtra);

                // Each slice pads the text far enough to be cut, so all twenty lines are exactly
                // 56 characters. Since 20 × 56 = 1120, they cover the whole field, and lines past
                // the end of the text are all spaces.
                informacaoExtra.Linha1 = informacaoExtra.InformacaoExtra.PadRight(56).Substring(0, 56);
                informacaoExtra.Linha2 = informacaoExtra.InformacaoExtra.PadRight(112).Substring(56, 56);
                informacaoExtra.Linha3 = informacaoExtra.InformacaoExtra.PadRight(168).Substring(112, 56);
                informacaoExtra.Linha4 = informacaoExtra.InformacaoExtra.PadRight(224).Substring(168, 56);
                informacaoExtra.Linha5 = informacaoExtra.InformacaoExtra.PadRight(280).Substring(224, 56);
                informacaoExtra.Linha6 = informacaoExtra.InformacaoExtra.PadRight(336).Substring(280, 56);
                informacaoExtra.Linha7 = informacaoExtra.InformacaoExtra.PadRight(392).Substring(336, 56);
                informacaoExtra.Linha8 = informacaoExtra.InformacaoExtra.PadRight(448).Substring(392, 56);
                informacaoExtra.Linha9 = informacaoExtra.InformacaoExtra.PadRight(504).Substring(448, 56);
                informacaoExtra.Linha10 = informacaoExtra.InformacaoExtra.PadRight(560).Substring(504, 56);
                informacaoExtra.Linha11 = informacaoExtra.InformacaoExtra.PadRight(616).Substring(560, 56);
                informacaoExtra.Linha12 = informacaoExtra.InformacaoExtra.PadRight(672).Substring(616, 56);
                informacaoExtra.Linha13 = informacaoExtra.InformacaoExtra.PadRight(728).Substring(672, 56);
                informacaoExtra.Linha14 = informacaoExtra.InformacaoExtra.PadRight(784).Substring(728, 56);
                informacaoExtra.Linha15 = informacaoExtra.InformacaoExtra.PadRight(840).Substring(784, 56);
                informacaoExtra.Linha16 = informacaoExtra.InformacaoExtra.PadRight(896).Substring(840, 56);
                informacaoExtra.Linha17 = informacaoExtra.InformacaoExtra.PadRight(952).Substring(896, 56);
                informacaoExtra.Linha18 = informacaoExtra.InformacaoExtra.PadRight(1008).Substring(952, 56);
                informacaoExtra.Linha19 = informacaoExtra.InformacaoExtra.PadRight(1064).Substring(1008, 56);
                informacaoExtra.Linha20 = informacaoExtra.InformacaoExtra.PadRight(1120).Substring(1064, 56);
            }
            catch (ImportarException ex)
            {
                // Reached only for an ImportarException raised from a call inside the block, since
                // the checks above log and return on their own.
                LogErro.GravaLogErro(ex.Message, new string[1] { ex.InfoAuxiliar });
                return null;
            }

            return informacaoExtra;
        }

        public void EscreveLinha(AbstractTO TOParaTransformar, StreamWriter arquivoExportacao)
        {
            string linha = string.Empty;

            InformacaoExtraTO informacaoExtra = (InformacaoExtraTO)TOParaTransformar;

            // The stripped code is padded back to six digits, for example "42" to "000042".
            string codigo = Convert.ToInt32(informacaoExtra.Codigo).ToString("000000");
            string observacao = string.Empty;
            
            // Line breaks in the note become spaces, so the record stays on one output line. A
            // null note becomes 100 spaces.
            if (informacaoExtra.Observacao != null)
                observacao = informacaoExtra.Observacao.Replace("\r\n", " ").Replace('\r', ' ').Replace('\n', ' ').PadRight(100);
            else
                observacao = observacao.PadRight(100, ' ');

            int maxInformacaoExtra = 1120;
            // The text is padded to 1120, so a note of at most 100 characters yields the
            // 1226-character record LeLinha reads.
            string dados = informacaoExtra.InformacaoExtra.PadRight(maxInformacaoExtra);

            linha = codigo + observacao + dados;

            arquivoExportacao.WriteLine(linha);
        } 

        #endregion
    }
}
