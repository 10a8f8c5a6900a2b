/*
 * Reads and writes family-registration records as fixed-width text lines. LeLinha accepts lines
 * starting with "R" (the 71-character layout) or "F" (up to 127 characters, adding a 56-character
 * second line) and validates the four-digit code. Any ImportarException is logged to LogErro and
 * LeLinha returns null; a line with any other indicator also yields null, but without logging.
 * ObterInformacao reads fields one after another by advancing a shared start index, and
 * EscreveLinha always writes the "F" layout.
 */
using System;
using System.Data.SqlClient;
using System.IO;
using System.Text.RegularExpressions;
using Alnolor.MGV6.Comuns.Exceptions;
using Alnolor.MGV6.Comuns.TOs;
using Alnolor.MGV6.Negocio.Persistencia;

namespace Alnolor.MGV6.Negocio.Importacao
{
    public class LayoutArquivoFamiliaRegistro : ILayoutArquivo
    {
        #region Propriedades

        #region ILayoutArquivo implementation

        public LogErroImportacao LogErro { get; set; }
        public SqlConnection ConexaoBD { get; set; }

        #endregion

        #endregion

        #region ILayoutArquivo implementation

        public AbstractTO LeLinha(string linha, int unidadeNegocio)
        {
            FamiliaRegistroTO famReg = null;

            try
            {
                // A blank or whitespace-only line is rejected before any field is read.
                if (string.IsNullOrEmpty(linha.Trim()))
                    throw new ImportarException("117147", string.Empty);

                int startIndex = 0;
                // startIndex moves past the one-character indicator, so the code field starts at
                // offset 1.
                string indicador = ObterInformacao<string>(linha, ref startIndex, CamposLayout.Indicador.Length);

                if (indicador == CamposLayout.IndicadorNovaFamilia || indicador == CamposLayout.Indicador)
                {
                    //Valida quantidade de caracteres. Pode ser um arquivo antigo ou novo
                    if (linha.Length < CamposLayout.TotalCaracteresVelho || linha.Length > CamposLayout.TotalCaracteresNovo)
                        throw new ImportarException("117148", string.Empty);

                    Regex regexNumerico = new Regex(@"^[0-9]+$");
                    //Construção da Entidade de acordo com o layout      
                    famReg = new FamiliaRegistroTO();

                    // Field offsets are: code 1-4, family 5-60, registration 61-69 and print flag
                    // 70. An "F" line adds the second line at 71-126.
                    famReg.Codigo = ObterInformacao<string>(linha, ref startIndex, CamposLayout.CodigoSISP);

                    if (famReg.Codigo.Length < CamposLayout.CodigoSISP)
                        throw new ImportarException("117144", famReg.Codigo);

                    if (!regexNumerico.IsMatch(famReg.Codigo))
                        throw new ImportarException("117145", famReg.Codigo);

                    // The regex has already ensured only digits, so this conversion succeeds and
                    // rejects a code of "0000".
                    if (Convert.ToInt32(famReg.Codigo) < 1)
                        throw new ImportarException("117146", famReg.Codigo);

                    famReg.FamiliaProduto = ObterInformacao<string>(linha, ref startIndex, CamposLayout.FamiliaProduto);

                    famReg.NumeroRegistro = ObterInformacao<string>(linha, ref startIndex, CamposLayout.NumeroRegistro);
                    // The print flag accepts "T", "F" or a digit; any nonzero digit becomes true.
                    famReg.ImprimeRotulo = ObterInformacao<bool>(linha, ref startIndex, CamposLayout.ImprimeReispecionado);

                    // An old-layout line of 71 characters would make this read fail, so only "F"
                    // lines read the second-line field. A shorter "F" line is padded with blanks.
                    if (indicador == CamposLayout.IndicadorNovaFamilia)
                        famReg.Linha2 = ObterInformacao<string>(linha.PadRight(CamposLayout.TotalCaracteresNovo), ref startIndex, CamposLayout.Linha2);
                    else
                        famReg.Linha2 = string.Empty;
                }
            }
            catch (ImportarException importarException)
            {
                //se pega alguma excecao do tipo ImportarException, sem
                //repassar para que alguem a capture, grava o log imediatamente
                LogErro.GravaLogErro(importarException.Message, importarException.InfoAuxiliar);
                return null;
            }

            return famReg;
        }

        /// <summary>
        /// Reads lenght characters starting at startIndex and advances startIndex by the same
        /// amount before converting. If the line is too short, Substring throws
        /// ArgumentOutOfRangeException, which is not an ImportarException and so propagates out of
        /// LeLinha.
        /// </summary>
        private T ObterInformacao<T>(string linha, ref int startIndex, int lenght)
        {
            int index = startIndex;
            startIndex += lenght;

            object valor = linha.Substring(index, lenght);

            Type resultType = typeof(T);

            if (resultType == typeof(bool))
            {
                object resultado;
                switch (valor as string)
                {
                    case "T":
                        resultado = true;
                        break;
                    case "F":
                        resultado = false;
                        break;
                    default:
                        // For "1", Convert.ToInt16 gives 1 and ChangeType to bool gives true; "0"
                        // gives false, and a non-numeric character throws FormatException.
                        resultado = Convert.ToInt16(valor);
                        break;
                }
                return (T)Convert.ChangeType(resultado, typeof(T));
            }
            else
            {
                return (T)Convert.ChangeType(valor, typeof(T));
            }
        }

        public void EscreveLinha(AbstractTO TOParaTransformar, StreamWriter arquivoExportacao)
        {
            try
            {
                string linha = string.Empty;
                FamiliaRegistroTO famReg = (FamiliaRegistroTO)TOParaTransformar;

                System.Text.StringBuilder sb = new System.Text.StringBuilder();

                // Produces F, the code zero-padded to 4, the family padded to 56, the registration
                // padded to 9, the flag as 1 or 0, and the second line padded to 56. That is 127
                // characters when no value exceeds its width.
                sb.Append(CamposLayout.IndicadorNovaFamilia);
                sb.Append(famReg.Codigo.PadLeft(4, '0'));
                sb.Append(famReg.FamiliaProduto.PadRight(56, ' '));
                sb.Append(famReg.NumeroRegistro.ToString().PadRight(9, ' '));
                sb.Append(Convert.ToByte(famReg.ImprimeRotulo).ToString());
                sb.Append(famReg.Linha2.PadRight(56, ' '));
                arquivoExportacao.WriteLine(sb.ToString());
            }
            catch (Exception)
            {
                // Any failure, such as a null field or a TO of another type, is logged with code
                // 900. The stream receives nothing, because the line is written only after it is
                // fully built.
                LogErro.GravaLogErro("900");
            }
        }

        #endregion

        #region Tamanho de campos/Indicadores do Layout

        /// <summary>
        /// Widths are in characters. TotalCaracteresVelho is 1+4+56+9+1 for indicator, code,
        /// family, registration and flag, and TotalCaracteresNovo adds Linha2, giving 71+56.
        /// </summary>
        private struct CamposLayout
        {
            public const string Indicador = "R";
            public const string IndicadorNovaFamilia = "F";
            public const int CodigoSISP = 4;
            public const int FamiliaProduto = 56;
            public const int Linha2 = 56;
            public const int NumeroRegistro = 9;
            public const int ImprimeReispecionado = 1;
            public const int TotalCaracteresVelho = 71;
            public const int TotalCaracteresNovo = 127;
        }

        #endregion
    }
}
