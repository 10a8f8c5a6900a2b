namespace Alnolor.MGV7.Negocio.Exportacao {
    using System.Data.SqlClient;
    using System.IO;
    using System.Text.RegularExpressions;
    using Alnolor.MGV7.Comuns.Exceptions;
    using Alnolor.MGV7.Comuns.TOs;
    using Alnolor.MGV7.Negocio.Importacao;

    /// <summary>
    /// Fixed-width storage-note layout: 4-digit code, 100-character note, then 560 characters of
    /// data, 664 characters in all.
    /// </summary>
    internal class LayoutArquivoConservacao : ILayoutArquivo {
        /// <summary>
        /// Referencia do log de erro
        /// </summary>
        private LogErroImportacao FLogErro;
        public LogErroImportacao LogErro {
            get {
                return this.FLogErro;
            }
            set {
                this.FLogErro = value;
            }
        }

        private SqlConnection conexaoBD;
        public SqlConnection ConexaoBD {
            get {
                return conexaoBD;
            }
            set {
                conexaoBD = value;
            }
        }

        /// <summary>
        /// Realiza a leitura da linha, passando diferentes strings dentro da linha para os atributos do TO de Conservacao
        /// </summary>
        /// <param name="linha">Linha a ser lida</param>
        /// <param name="unidadeNegocio">Unidade de Negócio da filial</param>
        /// <returns>TO de Conservacao com os valores da linha ou nulo em caso de erro</returns>
        public AbstractTO LeLinha(string linha, int unidadeNegocio) {

            Regex regex = new Regex(@"^[0-9]+$");
            ConservacaoTO conservacao = new ConservacaoTO();

            try {
                // Padding first keeps Substring from throwing on short lines; a code shorter than
                // 4 characters after trimming is then rejected.
                conservacao.Codigo = linha.PadRight(4, ' ').Substring(0, 4).Trim();
                if (conservacao.Codigo.Length < 4) {
                    throw new ImportarException("48502", conservacao.Codigo);
                }
                if (!regex.IsMatch(conservacao.Codigo)) {
                    throw new ImportarException("48503", conservacao.Codigo);
                }
                // The code must be at least 1, so "0000" is rejected.
                if (System.Convert.ToInt32(conservacao.Codigo) < 1) {
                    throw new ImportarException("48506", conservacao.Codigo);
                }
                // Leading zeros are stripped, so "0042" is stored as "42"; EscreveLinha pads it
                // back to four digits.
                conservacao.Codigo = conservacao.Codigo.TrimStart('0');

                conservacao.Observacao = linha.PadRight(104, ' ').Substring(4, 100).TrimEnd(' ');
                conservacao.Dados = linha.PadRight(664, ' ').Substring(104, 560).TrimEnd(' ');

                // Content past character 664 is an error, but trailing spaces are allowed.
                if (linha.TrimEnd(' ').Length > 664) {
                    throw new ImportarException("48508", conservacao.Codigo);
                }

                if (conservacao.Dados.Length == 0) {
                    throw new ImportarException("48504", conservacao.Codigo);
                }
            } catch (ImportarException importEx) {
                // Any validation failure is logged and null is returned, so the caller skips the
                // line and no exception escapes.
                LogErro.GravaLogErro(importEx.Message, importEx.InfoAuxiliar);
                return null;
            }
            return conservacao;
        }

        /// <summary>
        /// Realiza a escrita de Conservacao de acordo com o layout.
        /// </summary>
        /// <param name="TOParaTransformar">TOConservacao escritas no arquivo</param>
        /// <param name="arquivoExportacao">Objeto que sera escrito no arquivo</param>
        public void EscreveLinha(AbstractTO TOParaTransformar, StreamWriter arquivoExportacao) {
            string linhaEscrita = string.Empty;
            ConservacaoTO conservacao = (ConservacaoTO)TOParaTransformar;
            string codigo = System.Convert.ToInt32(conservacao.Codigo).ToString("0000");
            // The CRLF replacement runs before padding and truncation to 100 characters, so the
            // note field is always exactly 100 characters long.
            string observacao = conservacao.Observacao.Replace("\r\n", " ").PadRight(100, ' ').Substring(0, 100);
            // Data is padded or cut to exactly 560 characters, so every line written is 664
            // characters long.
            string dados = conservacao.Dados.PadRight(560, ' ').Substring(0, 560);
            linhaEscrita = codigo + observacao + dados;

            arquivoExportacao.WriteLine(linhaEscrita);

        }
    }
}
