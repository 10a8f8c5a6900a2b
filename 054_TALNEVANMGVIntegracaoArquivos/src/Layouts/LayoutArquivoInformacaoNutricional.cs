/*
 * Reads and writes 45-character nutrition records. Each starts with 'N', followed by a 6-digit
 * product code, a one-digit indicator and fourteen numeric fields. LeLinha checks the marker, the
 * code and the trimmed length, then parses each field with RetornaCampoInteiro, which throws an
 * ImportarException carrying that field's own error code; the catch logs it through LogErro and
 * returns null. Portion fields default to 0 when blank. Nutrient values are stored as nullable
 * numbers in which 0 means absent, each paired with a flag set by PopulaCampoNaoContem.
 * EscreveLinha reverses these conversions and writes the fields back at the same widths.
 */
using cloud.zalvivik.MGV.Shared;
using cloud.zalvivik.MGV.Shared.TO;
using System;
using System.Globalization;
using System.IO;
using System.Text.RegularExpressions;
using TALNEVAN.MGV.Integracao.Arquivos.Exceptions;
using TALNEVAN.MGV.Integracao.Arquivos.Interfaces;
using TALNEVAN.MGV.Integracao.Arquivos.Log;

namespace TALNEVAN.MGV.Integracao.Arquivos.Layouts
{
    /// <summary>
    /// Informações nutricionais
    /// Existem aparas na linha de informação nutricional
    /// Tamanho total, contando CRLF -> 47
    /// Adotaremos o tamanho padrao de 45
    /// [POSIÇÕES 001 a 001] 001 Registro fixo com o caracter 'N'
    /// [POSIÇÕES 002 a 007] 006 Código do produto
    /// [POSIÇÕES 008 a 008] 001 Indicador que existe Informação Nutricional
    /// [POSIÇÕES 009 a 011] 003 Quantidade por Porção
    /// [POSIÇÕES 012 a 012] 001 Unidade por Porção
    /// [POSIÇÕES 013 a 014] 002 Medida Caseira
    /// [POSIÇÕES 015 a 015] 001 Fração da Medida Caseira
    /// [POSIÇÕES 016 a 017] 002 Descrição da Medida Caseira
    /// [POSIÇÕES 018 a 021] 004 Valor Energético
    /// [POSIÇÕES 022 a 025] 004 Carboidrato
    /// [POSIÇÕES 026 a 028] 003 Proteína
    /// [POSIÇÕES 029 a 031] 003 Gordura Total
    /// [POSIÇÕES 032 a 034] 003 Gordura Saturada
    /// [POSIÇÕES 035 a 037] 003 Gordura Trans
    /// [POSIÇÕES 038 a 040] 003 Fibra Alimentar
    /// [POSIÇÕES 041 a 045] 005 Sódio
    /// </summary>
    public class LayoutArquivoInformacaoNutricional : ILayoutArquivo
    {
        #region Atributos

        /// <summary>
        /// Backing field for LogErro; it has to be set before a failing line is read, since the
        /// catch calls it.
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
        /// unidadeNegocio is not used. The positions below are zero-based indexes into linha.
        /// </summary>
        public AbstractTO LeLinha(string linha, int unidadeNegocio)
        {
            Regex regex = new Regex(@"^[0-9]+$");

            InformacaoNutricionalTO informacaoNutricional = new InformacaoNutricionalTO();

            try
            {
                // PadLeft(1) turns an empty line into one space. Substring(0, 1) then still works,
                // and the line fails the 'N' test instead of throwing.
                string registroFixo = linha.PadLeft(1, ' ').Substring(0, 1);

                /// Verificando se o registro fixo é inválido
                if (!registroFixo.Equals("N"))
                {
                    // No code has been read yet, so the logged detail is empty.
                    throw new ImportarException("52531", string.Empty);
                }

                //  Recupera o campo numérico de 6 caracteres
                informacaoNutricional.Codigo = linha.PadRight(7).Substring(1, 6).Trim();

                /// Campo vazio, sem o código do informacaoNutricional
                if (informacaoNutricional.Codigo.Length < 6)
                {
                    // The code at index 1 to 6 is trimmed before this test, so a short line or
                    // blanks inside the code end here.
                    throw new ImportarException("52502", informacaoNutricional.Codigo);
                }

                /// Checagem se o campo é numérico
                if (!regex.IsMatch(informacaoNutricional.Codigo))
                {
                    throw new ImportarException("52503", informacaoNutricional.Codigo);
                }

                /// Checa se o campo é menor que 1
                if (Convert.ToInt32(informacaoNutricional.Codigo) < 1)
                {
                    // Only "000000" reaches this test after the digit check, because codes start
                    // at 1.
                    throw new ImportarException("52504", informacaoNutricional.Codigo);
                }

                /// A partir desse ponto, os zeros foram removidos à esquerda
                informacaoNutricional.Codigo = informacaoNutricional.Codigo.TrimStart('0');

                /// Verificar o tamanho da linha
                if (!(linha.Trim().Length == 45))
                {
                    // This runs after the code checks, so a wrong-length line with a bad code
                    // reports the code error instead. Trim drops trailing spaces, and the first
                    // character is already 'N'. A line that passes therefore holds at least 45
                    // characters, and the fixed Substring calls below stay inside it.
                    throw new ImportarException("52506", informacaoNutricional.Codigo);
                }

                /// Indicador de Informação Nutricional (numérico)
                string possuiInfNut = linha.Substring(7, 1);
                // The indicator is only checked for being a digit. Its value is not stored, and
                // EscreveLinha writes 0 in this position.
                if (!regex.IsMatch(possuiInfNut))
                {
                    throw new ImportarException("52532", informacaoNutricional.Codigo);
                }

                //  Quantidade por Porção
                string qtdPorcao = linha.Substring(8, 3).Trim();
                // A blank portion field becomes 0 rather than an error. Any other text has to
                // parse as an integer, or the field's own code is raised.
                if (qtdPorcao == String.Empty)
                    informacaoNutricional.QtdPorcao = 0;
                else
                    informacaoNutricional.QtdPorcao = RetornaCampoInteiro(informacaoNutricional.Codigo, qtdPorcao, "52507");

                /// Unidade da Porção
                string unidPorcao = linha.Substring(11, 1).Trim();
                if (unidPorcao == String.Empty)
                    informacaoNutricional.UnidadePorcao = 0;
                else
                    informacaoNutricional.UnidadePorcao = RetornaCampoInteiro(informacaoNutricional.Codigo, unidPorcao, "52508");

                /// Medida Caseira
                string medidaCaseira = linha.Substring(12, 2).Trim();
                if (medidaCaseira == String.Empty)
                    informacaoNutricional.MedidaCaseira = 0;
                else
                    informacaoNutricional.MedidaCaseira = RetornaCampoInteiro(informacaoNutricional.Codigo, medidaCaseira, "52509");

                /// Fracao da Medida Caseira
                string fracaoMedidaCaseira = linha.Substring(14, 1).Trim();
                if (fracaoMedidaCaseira == String.Empty)
                    informacaoNutricional.FracaoMedidaCaseira = 0;
                else
                    informacaoNutricional.FracaoMedidaCaseira = RetornaCampoInteiro(informacaoNutricional.Codigo, fracaoMedidaCaseira, "52510");

                /// Descrição da Medida Caseira
                string descMedidaCaseira = linha.Substring(15, 2).Trim();
                if (descMedidaCaseira == String.Empty)
                    informacaoNutricional.DescricaoMedidaCaseira = 0;
                else
                    informacaoNutricional.DescricaoMedidaCaseira = RetornaCampoInteiro(informacaoNutricional.Codigo, descMedidaCaseira, "52511");

                /// Valor Energético
                string valorEnergetico = linha.Substring(17, 4).Trim();
                // Nutrient fields do not allow blanks: an empty string fails TryParse in
                // RetornaCampoInteiro and raises 52512. Energy stays an integer, so "0150" becomes
                // 150, while 0 becomes null and sets NaoContemValEnergetico.
                informacaoNutricional.ValorEnergetico = AtribuirValorInteiroNulo(RetornaCampoInteiro(informacaoNutricional.Codigo, valorEnergetico, "52512"));
                informacaoNutricional.NaoContemValEnergetico = PopulaCampoNaoContem(informacaoNutricional.ValorEnergetico);

                /// Carboidrato
                string carboidrato = linha.Substring(21, 4);
                // Carboidrato is not trimmed, but Int32.TryParse with default styles ignores
                // surrounding white space. The value is read with one implied decimal place:
                // "0125" gives 125, stored as 12.5.
                informacaoNutricional.Carboidrato = AtribuirValorDecimalNulo(RetornaCampoInteiro(informacaoNutricional.Codigo, carboidrato, "52513"));
                informacaoNutricional.NaoContemCarboidrato = PopulaCampoNaoContem(informacaoNutricional.Carboidrato);

                //  Proteina
                string proteina = linha.Substring(25, 3).Trim();
                // The remaining nutrients follow the same steps. Each is parsed, shifted one
                // decimal place, set to null when 0, and its flag is true when the value is null.
                informacaoNutricional.Proteina = AtribuirValorDecimalNulo(RetornaCampoInteiro(informacaoNutricional.Codigo, proteina, "52514"));
                informacaoNutricional.NaoContemProteina = PopulaCampoNaoContem(informacaoNutricional.Proteina);

                //  Gordura Total
                string gorduraTotal = linha.Substring(28, 3).Trim();
                informacaoNutricional.GorduraTotal = AtribuirValorDecimalNulo(RetornaCampoInteiro(informacaoNutricional.Codigo, gorduraTotal, "52515"));
                informacaoNutricional.NaoContemGorduraTotal = PopulaCampoNaoContem(informacaoNutricional.GorduraTotal);

                //  Gordura Saturada
                string gordurasaturada = linha.Substring(31, 3).Trim();
                informacaoNutricional.GorduraSaturada = AtribuirValorDecimalNulo(RetornaCampoInteiro(informacaoNutricional.Codigo, gordurasaturada, "52516"));
                informacaoNutricional.NaoContemGorduraSaturada = PopulaCampoNaoContem(informacaoNutricional.GorduraSaturada);

                //  Gordura Trans
                string gorduraTrans = linha.Substring(34, 3).Trim();
                informacaoNutricional.GorduraTrans = AtribuirValorDecimalNulo(RetornaCampoInteiro(informacaoNutricional.Codigo, gorduraTrans, "52517"));
                informacaoNutricional.NaoContemGorduraTrans = PopulaCampoNaoContem(informacaoNutricional.GorduraTrans);

                //  Fibra Alimentar
                string fibraAlimentar = linha.Substring(37, 3).Trim();
                informacaoNutricional.FibraAlimentar = AtribuirValorDecimalNulo(RetornaCampoInteiro(informacaoNutricional.Codigo, fibraAlimentar, "52518"));
                informacaoNutricional.NaoContemFibraAlimentar = PopulaCampoNaoContem(informacaoNutricional.FibraAlimentar);

                //  Sódio
                string sodio = linha.Substring(40, 5).Trim();
                // Sodium has five digits, so "00042" gives 4.2.
                informacaoNutricional.Sodio = AtribuirValorDecimalNulo(RetornaCampoInteiro(informacaoNutricional.Codigo, sodio, "52519"));
                informacaoNutricional.NaoContemSodio = PopulaCampoNaoContem(informacaoNutricional.Sodio);
            }
            catch (ImportarException ex)
            {
                LogErro.GravaLogErro(ex.Message, new string[1] { ex.InfoAuxiliar });
                return null;
            }

            return informacaoNutricional;
        }

        /// <summary>
        /// Int32.TryParse under its default rules allows surrounding white space and a leading
        /// sign, so "-5" parses as -5. Any other non-integer text throws ImportarException, with
        /// the field's error code and the product code as detail.
        /// </summary>
        private Int32 RetornaCampoInteiro(string codigo, string textoCampo, string erroValorNumerico)
        {
            Regex regex = new Regex(@"^[0-9]+$");

            /// Checagem se o campo é numérico
            if (!Int32.TryParse(textoCampo, out int valorInteiro))
            {
                throw new ImportarException(erroValorNumerico, codigo);
            }

            /// Retornando valor do campo em inteiro
            return valorInteiro;
        }

        /// <summary>
        /// Método que atribui o valor decimal retornado na linha do arquivo.
        /// Caso o mesmo seja zerado, o valor retornado se torna nulo.
        /// </summary>
        /// <param name="valor"></param>
        /// <returns></returns>
        private decimal? AtribuirValorDecimalNulo(int valor)
        {
            // Zero and negative values fall through to null. Positive values get the current
            // culture's decimal separator before their last digit, because
            // Convert.ToDecimal(string) parses with the current culture. So 125 becomes "12" +
            // separator + "5" = 12.5, and a single digit 7 becomes "0" + separator + "7" = 0.7.
            if (valor > 0)
            {
                if (valor.ToString().Length == 1)
                    return Convert.ToDecimal("0" + NumberFormatInfo.CurrentInfo.NumberDecimalSeparator + valor.ToString());
                else
                    return Convert.ToDecimal(valor.ToString().Substring(0, valor.ToString().Length - 1) + NumberFormatInfo.CurrentInfo.NumberDecimalSeparator + valor.ToString().Substring(valor.ToString().Length - 1, 1));
            }

            return null;
        }

        /// <summary>
        /// Método que atribui o valor inteiro retornado na linha do arquivo.
        /// Caso o mesmo seja zerado, o valor retornado se torna nulo.
        /// </summary>
        /// <param name="valor"></param>
        /// <returns></returns>
        private int? AtribuirValorInteiroNulo(int valor)
        {
            // Same rule as the decimal version, without the implied decimal place: 150 stays 150,
            // and 0 or less becomes null.
            if (Convert.ToInt32(valor) > 0)
                return valor;

            return null;
        }

        /// <summary>
        /// Método que popula os campos 'não contém', caso o valor passado seja 'nulo'
        /// </summary>
        /// <param name="valor"></param>
        /// <returns></returns>
        private bool PopulaCampoNaoContem(int? valor)
        {
            // True when the value is null, which is what LeLinha produces for a field read as 0 or
            // less.
            return !valor.HasValue;
        }

        /// <summary>
        /// Método que popula os campos 'não contém', caso o valor passado seja 'nulo'
        /// </summary>
        /// <param name="valor"></param>
        /// <returns></returns>
        private bool PopulaCampoNaoContem(decimal? valor)
        {
            // Decimal overload of the same rule, used for every nutrient except energy.
            return !valor.HasValue;
        }

        /// <summary>
        /// Writes the fields back at the widths LeLinha reads: 1 + 6 + 1 + 3 + 1 + 2 + 1 + 2 + 4 +
        /// 4 + 3 × 5 + 5 = 45 characters.
        /// </summary>
        public void EscreveLinha(AbstractTO TOParaTransformar, StreamWriter arquivoExportacao)
        {
            try
            {
                // Decimals are rendered with the current culture, so this is the separator removed
                // below to undo the implied decimal place.
                string separadorDecimal = System.Globalization.CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator.ToString();
                string linha = string.Empty;

                InformacaoNutricionalTO informacaoNutricional = (InformacaoNutricionalTO)TOParaTransformar;

                //  O registro fixo sempre será N
                string possuiInfNut = "N";
                // The stripped code goes back to six digits, for example "42" to "000042".
                string codigo = Convert.ToInt32(informacaoNutricional.Codigo).ToString("000000");
                // The indicator position is always written as 0.
                string falta = 0.ToString();
                string qtdporcao = informacaoNutricional.QtdPorcao.ToString("000");
                string unidPorcao = informacaoNutricional.UnidadePorcao.ToString();
                string medidaCaseira = informacaoNutricional.MedidaCaseira.ToString("00");
                string fracaoMedidaCaseira = informacaoNutricional.FracaoMedidaCaseira.ToString();
                string descMedidaCaseira = informacaoNutricional.DescricaoMedidaCaseira.ToString("00");
                // Nullable ToString gives an empty string for null. That is how the null case is
                // detected here, and it is written as zeros.
                string valorEnergetico = informacaoNutricional.ValorEnergetico.ToString();
                if (!string.IsNullOrEmpty(valorEnergetico))
                {
                    valorEnergetico = Convert.ToInt32(valorEnergetico).ToString("0000");
                }
                else
                {
                    valorEnergetico = "0000";
                }
                string carboidrato = informacaoNutricional.Carboidrato.ToString();
                if (!string.IsNullOrEmpty(carboidrato))
                {
                    // Removing the separator undoes the one-decimal shift from import. For
                    // example, 12.5 becomes "125" and is written as "0125", and 0.7 becomes "07"
                    // and is written as "0007".
                    carboidrato = carboidrato.Replace(separadorDecimal, string.Empty);
                    carboidrato = Convert.ToInt32(carboidrato).ToString("0000");
                }
                else
                {
                    carboidrato = "0000";
                }
                string proteina = informacaoNutricional.Proteina.ToString();
                if (!string.IsNullOrEmpty(proteina))
                {
                    proteina = proteina.Replace(separadorDecimal, string.Empty);
                    // Protein and the fat and fibre fields follow the same steps at three digits,
                    // so 25.3 is written as "253".
                    proteina = Convert.ToInt32(proteina).ToString("000");
                }
                else
                {
                    proteina = "000";
                }
                string gorduraTotal = informacaoNutricional.GorduraTotal.ToString();
                if (!string.IsNullOrEmpty(gorduraTotal))
                {
                    gorduraTotal = gorduraTotal.Replace(separadorDecimal, string.Empty);
                    gorduraTotal = Convert.ToInt32(gorduraTotal).ToString("000");
                }
                else
                {
                    gorduraTotal = "000";
                }
                string gorduraSaturada = informacaoNutricional.GorduraSaturada.ToString();
                if (!string.IsNullOrEmpty(gorduraSaturada))
                {
                    gorduraSaturada = gorduraSaturada.Replace(separadorDecimal, string.Empty);
                    gorduraSaturada = Convert.ToInt32(gorduraSaturada).ToString("000");
                }
                else
                {
                    gorduraSaturada = "000";
                }
                string gorduraTrans = informacaoNutricional.GorduraTrans.ToString();
                if (!string.IsNullOrEmpty(gorduraTrans))
                {
                    gorduraTrans = gorduraTrans.Replace(separadorDecimal, string.Empty);
                    gorduraTrans = Convert.ToInt32(gorduraTrans).ToString("000");
                }
                else
                {
                    gorduraTrans = "000";
                }
                string fibraAlimentar = informacaoNutricional.FibraAlimentar.ToString();
                if (!string.IsNullOrEmpty(fibraAlimentar))
                {
                    fibraAlimentar = fibraAlimentar.Replace(separadorDecimal, string.Empty);
                    fibraAlimentar = Convert.ToInt32(fibraAlimentar).ToString("000");
                }
                else
                {
                    fibraAlimentar = "000";
                }
                string sodio = informacaoNutricional.Sodio.ToString();
                if (!string.IsNullOrEmpty(sodio))
                {
                    sodio = sodio.Replace(separadorDecimal, string.Empty);
                    // Sodium uses five digits, so 4.2 is written as "00042".
                    sodio = Convert.ToInt32(sodio).ToString("00000");
                }
                else
                {
                    sodio = "00000";
                }

                // The concatenation order matches the read positions. possuiInfNut holds the fixed
                // 'N' marker, not the indicator, which comes from falta.
                linha = possuiInfNut + codigo + falta + qtdporcao + unidPorcao + medidaCaseira + fracaoMedidaCaseira + descMedidaCaseira + valorEnergetico + carboidrato + proteina + gorduraTotal +
                        gorduraSaturada + gorduraTrans + fibraAlimentar + sodio;

                arquivoExportacao.WriteLine(linha);
            }
            catch (Exception ex)
            {
                // Any exception from a conversion or from the writer is passed on to the caller.
                throw ex;
            }
        } 

        #endregion
    }
}
