/*
 * Reads and writes fixed-width nutrition records of 45 columns that begin with the letter N.
 * LeLinha checks the code and then each numeric column in order. Portion columns become integers,
 * with a blank column read as zero. Nutrient columns become nullable values, where zero means null
 * and sets the matching "does not contain" flag; every nutrient except energy carries one implied
 * decimal place. EscreveLinha reverses this and pads each field back to its column width, while
 * any ImportarException raised during parsing is logged through LogErro and the line yields null.
 */
using System;
using System.Text.RegularExpressions;
using System.Data.SqlClient;
using Alnolor.MGV6.Comuns.TOs;
using System.IO;
using Alnolor.MGV6.Comuns.Exceptions;

namespace Alnolor.MGV6.Negocio.Importacao
{
    internal class LayoutArquivoInformacaoNutricional : ILayoutArquivo
    {
        private LogErroImportacao FLogErro;
        /// <summary>
        /// Must be assigned before LeLinha is called, because every validation failure is reported
        /// through it.
        /// </summary>
        public LogErroImportacao LogErro
        {
            get { return FLogErro; }
            set { FLogErro = value; }
        }

        private SqlConnection conexaoBD;
        public SqlConnection ConexaoBD
        {
            get { return conexaoBD; }
            set { conexaoBD = value; }
        }
             
        public AbstractTO LeLinha(string linha, int unidadeNegocio)
        {
            // Matches one or more ASCII digits 0-9 and nothing else; it is used for the code and
            // for the portion-type column.
            Regex rgx = new Regex("^[0-9]+$");
            InformacaoNutricionalTO info = new InformacaoNutricionalTO();

            try
            {
                // Padding to at least one character turns an empty line into a single space, so an
                // empty line fails the N check instead of throwing from Substring.
                string identificacao = linha.PadLeft(1, ' ').Substring(0, 1);
                if (!identificacao.Equals("N"))
                {
                    throw new ImportarException("52531", string.Empty);
                }

                // Columns 1-6 hold the code; padding to 7 keeps Substring in range for short
                // lines, which then fail the length check below.
                info.Codigo = linha.PadRight(7, ' ').Substring(1, 6).Trim();

                if (info.Codigo.Length < 6)
                {
                    throw new ImportarException("52502", info.Codigo);
                }

                if (!rgx.IsMatch(info.Codigo))
                {
                    throw new ImportarException("52503", info.Codigo);
                }

                // The digit check above guarantees this conversion succeeds; it rejects an
                // all-zero code such as 000000.
                if (Convert.ToInt32(info.Codigo) < 1)
                {
                    throw new ImportarException("52504", info.Codigo);
                }

                // The code is stored without leading zeros, e.g. 000123 becomes 123; EscreveLinha
                // pads it back to six digits.
                info.Codigo = info.Codigo.TrimStart('0');

                // This runs after the code checks, so a bad code is reported first. A trimmed
                // length of 45 also guarantees the line has at least 45 characters, which keeps
                // every fixed offset below in range.
                if (!(linha.Trim().Length == 45))
                {
                    throw new ImportarException("52506", info.Codigo);
                }

                // Column 7 must be a digit, but its value is not stored; EscreveLinha always
                // writes 0 there.
                string tipoPorcao = linha.Substring(7, 1);
                if (!rgx.IsMatch(tipoPorcao))
                {
                    throw new ImportarException("52532", info.Codigo);
                }

                // Columns 8-10. The portion fields treat a blank column as 0 and otherwise require
                // an integer, each with its own error code.
                string qtdPorcao = linha.Substring(8, 3).Trim();
                if (qtdPorcao == string.Empty)
                    info.QtdPorcao = 0;
                else
                    info.QtdPorcao = RetornaCampoInteiro(info.Codigo, qtdPorcao, "52507");

                string unidadePorcao = linha.Substring(11, 1).Trim();
                if (unidadePorcao == string.Empty)
                    info.UnidadePorcao = 0;
                else
                    info.UnidadePorcao = RetornaCampoInteiro(info.Codigo, unidadePorcao, "52508");

                string medidaCaseira = linha.Substring(12, 2).Trim();
                if (medidaCaseira == string.Empty)
                    info.MedidaCaseira = 0;
                else
                    info.MedidaCaseira = RetornaCampoInteiro(info.Codigo, medidaCaseira, "52509");

                string fracaoMedida = linha.Substring(14, 1).Trim();
                if (fracaoMedida == string.Empty)
                    info.FracaoMedidaCaseira = 0;
                else
                    info.FracaoMedidaCaseira = RetornaCampoInteiro(info.Codigo, fracaoMedida, "52510");

                string descMedida = linha.Substring(15, 2).Trim();
                if (descMedida == string.Empty)
                    info.DescricaoMedidaCaseira = 0;
                else
                    info.DescricaoMedidaCaseira = RetornaCampoInteiro(info.Codigo, descMedida, "52511");

                // Columns 17-20. Unlike the portion fields there is no blank check, so a blank
                // column fails TryParse and raises 52512.
                string valCalorico = linha.Substring(17, 4).Trim();
                // A value of 0 becomes null, which sets NaoContemValEnergetico to true.
                info.ValorEnergetico = AtribuirValorInteiroNulo(RetornaCampoInteiro(info.Codigo, valCalorico, "52512"));
                info.NaoContemValEnergetico = PopulaCampoNaoContem(info.ValorEnergetico);

                string carboidrato = linha.Substring(21, 4);
                // Columns 21-24 carry one implied decimal place: 0125 parses to 125 and becomes
                // 12.5, while 0000 becomes null and sets the NaoContem flag.
                info.Carboidrato = AtribuirValorDecimalNulo(RetornaCampoInteiro(info.Codigo, carboidrato, "52513"));
                info.NaoContemCarboidrato = PopulaCampoNaoContem(info.Carboidrato);

                string proteina = linha.Substring(25, 3).Trim();
                info.Proteina = AtribuirValorDecimalNulo(RetornaCampoInteiro(info.Codigo, proteina, "52514"));
                info.NaoContemProteina = PopulaCampoNaoContem(info.Proteina);

                string gorduraTotal = linha.Substring(28, 3).Trim();
                info.GorduraTotal = AtribuirValorDecimalNulo(RetornaCampoInteiro(info.Codigo, gorduraTotal, "52515"));
                info.NaoContemGorduraTotal = PopulaCampoNaoContem(info.GorduraTotal);

                string gorduraSaturada = linha.Substring(31, 3).Trim();
                info.GorduraSaturada = AtribuirValorDecimalNulo(RetornaCampoInteiro(info.Codigo, gorduraSaturada, "52516"));
                info.NaoContemGorduraSaturada = PopulaCampoNaoContem(info.GorduraSaturada);

                string gorduraTrans = linha.Substring(34, 3).Trim();
                info.GorduraTrans = AtribuirValorDecimalNulo(RetornaCampoInteiro(info.Codigo, gorduraTrans, "52517"));
                info.NaoContemGorduraTrans = PopulaCampoNaoContem(info.GorduraTrans);

                string FibraAlimentar = linha.Substring(37, 3).Trim();
                info.FibraAlimentar = AtribuirValorDecimalNulo(RetornaCampoInteiro(info.Codigo, FibraAlimentar, "52518"));
                info.NaoContemFibraAlimentar = PopulaCampoNaoContem(info.FibraAlimentar);

                // Columns 40-44, the last five of the 45-column line.
                string sodio = linha.Substring(40, 5).Trim();
                info.Sodio = AtribuirValorDecimalNulo(RetornaCampoInteiro(info.Codigo, sodio, "52519"));
                info.NaoContemSodio = PopulaCampoNaoContem(info.Sodio);
            }

            catch (ImportarException erroImportacao)
            {
                // Only ImportarException is caught here; any other exception reaches the caller.
                LogErro.GravaLogErro(erroImportacao.Message, erroImportacao.InfoAuxiliar);
                return null;
            }

            return info;
        }

        /// <summary>
        /// Uses int.TryParse, so surrounding whitespace is accepted. Text that does not parse
        /// throws ImportarException with the field's error code and the item code, and LeLinha's
        /// catch logs it.
        /// </summary>
        private int RetornaCampoInteiro(string codigo, string textoCampo, string erroValorNumerico)
        {
            Regex rgx = new Regex("^[0-9]+$");

            int valorCampo;

            if (!int.TryParse(textoCampo, out valorCampo))
            {
                throw new ImportarException(erroValorNumerico, codigo);
            }

            return valorCampo;
        }

        /// <summary>
        /// Puts the current culture's decimal separator before the last digit and parses the result
        /// with Convert.ToDecimal, which also uses the current culture. For example, 125 gives "12"
        /// + separator + "5" = 12.5, and 7 takes the single-digit branch to give 0.7. Zero or a
        /// negative value gives null.
        /// </summary>
        private decimal? AtribuirValorDecimalNulo(int valor)
        {
            if (valor > 0)
            {

                if (valor.ToString().Length == 1)
                    return Convert.ToDecimal("0" + System.Globalization.NumberFormatInfo.CurrentInfo.NumberDecimalSeparator + valor.ToString());
                else
                    return Convert.ToDecimal(valor.ToString().Substring(0, valor.ToString().Length - 1) + System.Globalization.NumberFormatInfo.CurrentInfo.NumberDecimalSeparator + valor.ToString().Substring(valor.ToString().Length - 1, 1));
            }
            else
                return null;
        }

        /// <summary>
        /// Maps zero or a negative value to null and leaves positive values unchanged.
        /// </summary>
        private int? AtribuirValorInteiroNulo(int valor)
        {
            if (Convert.ToInt32(valor) > 0)
                return valor;
            else
                return null;
        }

        /// <summary>
        /// Returns true when the value is null, which LeLinha produces when the nutrient column was
        /// zero.
        /// </summary>
        private bool PopulaCampoNaoContem(int? valor)
        {
            if (valor != null)
                return false;
            else
                return true;
        }

        /// <summary>
        /// Decimal counterpart of the overload above, with the same rule.
        /// </summary>
        private bool PopulaCampoNaoContem(decimal? valor)
        {
            if (valor != null)
                return false;
            else
                return true;
        }

        /// <summary>
        /// Writes one 45-column line per TO. The cast throws InvalidCastException if the TO is not
        /// an InformacaoNutricionalTO.
        /// </summary>
        public void EscreveLinha(AbstractTO TOParaTransformar, StreamWriter arquivoExportacao)
        {
            try
            {
                // The number separator, the one decimal.ToString prints in the current culture.
                string ponto = System.Globalization.CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator.ToString();
                string linhaExportada = string.Empty;
                InformacaoNutricionalTO info = (InformacaoNutricionalTO)TOParaTransformar;

                string identificacao = "N";
                // Parses the stored code back to an int and pads it to six digits, e.g. 123
                // becomes 000123, reversing LeLinha's TrimStart.
                string codigo = Convert.ToInt32(info.Codigo).ToString("000000");
                // The portion-type column is written as 0 whatever the source line held.
                string tipoPorcao = 0.ToString();
                string qtd = info.QtdPorcao.ToString("000");
                // Unidade and fracao are written without padding, so each fills its one-column
                // slot only while it is a single digit.
                string unidade = info.UnidadePorcao.ToString();
                string medidaCaseira = info.MedidaCaseira.ToString("00");
                string fracao = info.FracaoMedidaCaseira.ToString();
                string desMedida = info.DescricaoMedidaCaseira.ToString("00");
                // A null nullable prints as an empty string, so the else branch writes 0000 for a
                // missing value.
                string calorico = info.ValorEnergetico.ToString();
                if (!string.IsNullOrEmpty(calorico))
                {
                    calorico = Convert.ToInt32(calorico).ToString("0000");
                }
                else
                {
                    calorico = "0000";
                }
                string carboidrato = info.Carboidrato.ToString();
                if (!string.IsNullOrEmpty(carboidrato))
                {
                    // Removing the separator undoes the implied decimal: 12.5, printed in the
                    // current culture, becomes 125 and is then padded to 0125.
                    carboidrato = carboidrato.Replace(ponto, string.Empty);
                    carboidrato = Convert.ToInt32(carboidrato).ToString("0000");
                }
                else
                {
                    carboidrato = "0000";
                }
                string proteina = info.Proteina.ToString();
                if (!string.IsNullOrEmpty(proteina))
                {
                    proteina = proteina.Replace(ponto, string.Empty);
                    proteina = Convert.ToInt32(proteina).ToString("000");
                }
                else
                {
                    proteina = "000";
                }
                string gorduraTotal = info.GorduraTotal.ToString();
                if (!string.IsNullOrEmpty(gorduraTotal))
                {
                    gorduraTotal = gorduraTotal.Replace(ponto, string.Empty);
                    gorduraTotal = Convert.ToInt32(gorduraTotal).ToString("000");
                }
                else
                {
                    gorduraTotal = "000";
                }
                string gorduraSaturada = info.GorduraSaturada.ToString();
                if (!string.IsNullOrEmpty(gorduraSaturada))
                {
                    gorduraSaturada = gorduraSaturada.Replace(ponto, string.Empty);
                    gorduraSaturada = Convert.ToInt32(gorduraSaturada).ToString("000");
                }
                else
                {
                    gorduraSaturada = "000";
                }
                string gorduraTrans = info.GorduraTrans.ToString();
                if (!string.IsNullOrEmpty(gorduraTrans))
                {
                    gorduraTrans = gorduraTrans.Replace(ponto, string.Empty);
                    gorduraTrans = Convert.ToInt32(gorduraTrans).ToString("000");
                }
                else
                {
                    gorduraTrans = "000";
                }
                string fibraAlimentar = info.FibraAlimentar.ToString();
                if (!string.IsNullOrEmpty(fibraAlimentar))
                {
                    fibraAlimentar = fibraAlimentar.Replace(ponto, string.Empty);
                    fibraAlimentar = Convert.ToInt32(fibraAlimentar).ToString("000");
                }
                else
                {
                    fibraAlimentar = "000";
                }
                string sodio = info.Sodio.ToString();
                if (!string.IsNullOrEmpty(sodio))
                {
                    sodio = sodio.Replace(ponto, string.Empty);
                    // Sodium is padded to five digits, matching its five-column slot.
                    sodio = Convert.ToInt32(sodio).ToString("00000");
                }
                else
                {
                    sodio = "00000";
                }

                // The widths 1+6+1+3+1+2+1+2+4+4+3+3+3+3+3+5 add up to 45, the length LeLinha
                // requires.
                linhaExportada = identificacao + codigo + tipoPorcao + qtd + unidade + medidaCaseira + fracao + desMedida + calorico + carboidrato + proteina + gorduraTotal + gorduraSaturada + gorduraTrans + fibraAlimentar + sodio;

                arquivoExportacao.WriteLine(linhaExportada);
            }
            

            catch (Exception erroImportacao)
            {
                throw erroImportacao;
            }
        }
    }
}
