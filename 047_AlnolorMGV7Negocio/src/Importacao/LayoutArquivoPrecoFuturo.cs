/*
 * Reads and writes future-price records as an 80-character fixed-width line. The fields are a
 * 4-digit price code, a 6-digit item code, a ddMMyyyy start date, a 6-digit price, a 6-digit
 * promotional price and a 50-character description. LeLinha calls one Valida method per field in
 * that order; each reads its slice at the shared offset and advances it only on success.
 * Validation failures raise ImportarException, which LeLinha logs through LogErro before returning
 * null. EscreveLinha produces the same zero-padded layout, so its output can be read back by
 * LeLinha.
 */
using System;
using System.Data.SqlClient;
using System.IO;
using System.Text.RegularExpressions;
using Alnolor.MGV7.Comuns.Enums;
using Alnolor.MGV7.Comuns.Exceptions;
using Alnolor.MGV7.Comuns.TOs;
using Alnolor.MGV7.Negocio.Importacao;
using Alnolor.MGV7.Negocio.Persistencia;

namespace Alnolor.MGV7.Negocio.Importacao
{
    class LayoutArquivoPrecoFuturo : ILayoutArquivo
    {
        #region ILayoutArquivo Members

        private LogErroImportacao FLogErro;
        public LogErroImportacao LogErro { get { return FLogErro; } set { FLogErro = value; } }
        private SqlConnection conexaoBD;
        public SqlConnection ConexaoBD
        {
            get { return conexaoBD; }
            set { conexaoBD = value; }
        }

        private string ValidaCodigoPrecoFuturo(string linha, ref int offset)
        {
            Regex regex = new Regex(@"^[0-9]+$");
            // Blanks or a short line trim to fewer than 4 characters and raise 2002766. Non-digits
            // raise 2002767, and 0000 raises 2002768.
            string codigo = linha.PadRight(4, ' ').Substring(offset, 4).Trim();
            if (codigo.Length < 4)
            {
                throw new ImportarException("2002766", codigo);
            }
            if (!regex.IsMatch(codigo))
            {
                throw new ImportarException("2002767", codigo);
            }
            if (Convert.ToInt32(codigo) < 1)
            {
                throw new ImportarException("2002768", codigo);
            }
            offset += 4;
            // Leading zeros are dropped from the returned code; for example, 0042 becomes 42.
            codigo = codigo.TrimStart('0');
            return codigo;
        }
        private int ValidaCodigoItem(string linha, ref int offset)
        {
            // Padding keeps Substring in range on a short line, and trailing spaces are removed.
            // So 12 followed by four spaces is accepted as 12, while a blank field fails the
            // digits-only check with 55501.
            string codigoItem = linha.PadRight(offset + 6, ' ').Substring(offset, 6).TrimEnd(' ');
            Regex regex = new Regex(@"^[0-9]+$");
            if (!regex.IsMatch(codigoItem))
            {
                throw new ImportarException("55501", codigoItem);
            }
            offset += 6;
            return Convert.ToInt32(codigoItem);
        }
        private DateTime ValidaDataVigencia(string linha, ref int offset)
        {
            string dataVigencia = linha.PadRight(offset + 8, ' ').Substring(offset, 8).TrimEnd(' ');
            // The date is parsed with the current culture. Any failure is mapped to
            // DateTime.MinValue, which then raises 2002769.
            DateTime resultado = (DateTime.TryParseExact(dataVigencia, "ddMMyyyy", null, System.Globalization.DateTimeStyles.None, out resultado)) ? resultado : DateTime.MinValue;
            if (resultado == DateTime.MinValue)
            {
                throw new ImportarException("2002769", dataVigencia);
            }
            offset += 8;
            return resultado;
        }
        private decimal ValidaPreco(string linha, string codigo, ref int offset)
        {
            Regex regex = new Regex(@"^[0-9]+$");
            string preco = linha.PadRight(offset + 6, ' ').Substring(offset, 6).TrimEnd(' ');
            // All six characters must be digits. A trailing space shortens the text and raises
            // 2002770, and other non-digits raise 2002771; the price code is passed for the log.
            if (preco == null || preco.Length < 6)
            {
                throw new ImportarException("2002770", codigo);
            }
            if (!regex.IsMatch(preco))
            {
                throw new ImportarException("2002771", codigo);
            }
            offset += 6;
            // The digits are taken as a whole number; for example, 001250 becomes 1250.
            return Convert.ToDecimal(preco);
        }
        private decimal ValidaPrecoPromocional(string linha, string codigo, ref int offset)
        {
            Regex regex = new Regex(@"^[0-9]+$");
            // Same checks as ValidaPreco, but with the promotional error codes 2002772 and
            // 2002773.
            string preco = linha.PadRight(offset + 6, ' ').Substring(offset, 6).TrimEnd(' ');
            if (preco == null || preco.Length < 6)
            {
                throw new ImportarException("2002772", codigo);
            }
            if (!regex.IsMatch(preco))
            {
                throw new ImportarException("2002773", codigo);
            }
            offset += 6;
            return Convert.ToDecimal(preco);
        }
        private string ValidarDescricao(string linha, ref int offset)
        {
            string descricao = linha.PadRight(offset + 50, ' ').Substring(offset, 50).TrimEnd(' ');
            // The offset moves past the description even when it is blank, and a blank description
            // is returned as null.
            offset += 50;
            if (string.IsNullOrEmpty(descricao.Trim()))
            {
                return null;
            }
            return descricao;
        }

        public AbstractTO LeLinha(string linha, int unidadeNegocio)
        {
            Regex FRegExNumerico = new Regex(@"^[0-9]+$");
            PrecoFuturoTO precoFuturoTO = new PrecoFuturoTO();
            try
            {
                int offset = 0;
                precoFuturoTO.Codigo = ValidaCodigoPrecoFuturo(linha, ref offset);
                precoFuturoTO.CodigoItem = ValidaCodigoItem(linha, ref offset);
                precoFuturoTO.DataVigencia = ValidaDataVigencia(linha, ref offset);
                precoFuturoTO.Preco = ValidaPreco(linha, precoFuturoTO.Codigo, ref offset);
                precoFuturoTO.PrecoPromocional = ValidaPrecoPromocional(linha, precoFuturoTO.Codigo, ref offset);
                precoFuturoTO.Descricao = ValidarDescricao(linha, ref offset);
            }
            catch (ImportarException importarException)
            {
                // Only ImportarException is caught here; other exceptions reach the caller.
                LogErro.GravaLogErro(importarException.Message, importarException.InfoAuxiliar);
                return null;
            }
            return precoFuturoTO;
        }

        public void EscreveLinha(AbstractTO TOParaTransformar, StreamWriter arquivoExportacao)
        {
            String linhaArquivoExportacao = String.Empty;
            // Obtém a TO
            PrecoFuturoTO precoFuturoTO = (PrecoFuturoTO)TOParaTransformar;


            // Preenche as informações das posições da TO
            string codigoPrecoFuturo = Convert.ToInt32(precoFuturoTO.Codigo).ToString("0000");
            string codigoItem = Convert.ToInt32(precoFuturoTO.CodigoItem).ToString("000000");
            string dataVigencia = precoFuturoTO.DataVigencia.ToString("ddMMyyyy");
            // Format 000000 pads with zeros and writes no decimal places, matching the six digits
            // LeLinha expects.
            string preco = Convert.ToDecimal(precoFuturoTO.Preco).ToString("000000");
            string precoPromocaional = Convert.ToDecimal(precoFuturoTO.PrecoPromocional).ToString("000000");
            // A null description becomes 50 spaces, which ValidarDescricao reads back as null.
            string descricao = (precoFuturoTO.Descricao ?? string.Empty).PadRight(50,' ');
            

            // Concatena as informações (de acordo com o layout para exportação)
            linhaArquivoExportacao = codigoPrecoFuturo + codigoItem + dataVigencia + preco + precoPromocaional + descricao;

            // Escreve a linha no arquivo de exportação
            arquivoExportacao.WriteLine(linhaArquivoExportacao);
        }

        #endregion
    }
}
