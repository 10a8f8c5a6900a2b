/*
 * Reads and writes one family registration record per fixed-width text line. LeLinha accepts a
 * line starting with R (older layout) or F (newer layout, which adds a second text line). It
 * checks the length and the four-digit code, then slices the fields in order through
 * ObterInformacao, which moves a shared cursor forward. An ImportarException is written to LogErro
 * and turns the result into null, so LogErro must be set before reading. EscreveLinha always
 * writes the F layout, so exported lines come back in through the F branch.
 */
using System;
using System.Data.SqlClient;
using System.IO;
using System.Text;
using System.Text.RegularExpressions;
using Alnolor.MGV7.Comuns.Exceptions;
using Alnolor.MGV7.Comuns.TOs;

namespace Alnolor.MGV7.Negocio.Importacao
{
    public class LayoutArquivoFamiliaRegistro : ILayoutArquivo
    {
        #region Estrutura para leitura do arquivo
        public LogErroImportacao LogErro { get; set; }
        public SqlConnection ConexaoBD { get; set; }

        private struct CamposLayout
        {
            public const string Indicador = "R";
            public const string IndicadorNovaFamilia = "F";
            public const int CodigoSISP = 4;
            public const int FamiliaProduto = 56;
            public const int Linha2 = 56;
            public const int NumeroRegistro = 9;
            public const int ImprimeReispecionado = 1;

            //estrutura antiga
            public const int TotalCaracteresVelho = CodigoSISP + FamiliaProduto + NumeroRegistro + ImprimeReispecionado + 1; //= 71
            public const int TotalCaracteresNovo = TotalCaracteresVelho + Linha2;     //= 127
        }
        #endregion

        #region LeLinha
        public AbstractTO LeLinha(string linha, int unidadeNegocio)
        {
            FamiliaRegistroTO familiaTO = null;

            // Only ImportarException is logged and swallowed. A null line (from Trim), a
            // non-numeric print flag or any other exception still reaches the caller.
            try
            {
                //validacao de registro inexistente
                if (string.IsNullOrEmpty(linha.Trim()))
                {
                    throw new ImportarException("117147", linha);
                }

                int startIndex = 0;
                // startIndex is passed by ref, so each ObterInformacao call returns its slice and
                // moves the cursor past it. After this call the cursor is at position 1, where the
                // code starts.
                string indicador = ObterInformacao<string>(linha, ref startIndex, CamposLayout.Indicador.Length);

                // Any other first character returns null without writing to the log.
                if (indicador == CamposLayout.Indicador || indicador == CamposLayout.IndicadorNovaFamilia)
                {
                    //verificacao de quantidade de caracteres fora do intervalo definido (71 a 127)
                    if (linha.Length < CamposLayout.TotalCaracteresVelho || linha.Length > CamposLayout.TotalCaracteresNovo)
                    {
                        throw new ImportarException("117148", linha);
                    }

                    Regex expNum = new Regex("^[0-9]+$");
                    familiaTO = new FamiliaRegistroTO();

                    familiaTO.Codigo = ObterInformacao<string>(linha, ref startIndex, CamposLayout.CodigoSISP);
                    if (familiaTO.Codigo.Length < 4)
                    {
                        throw new ImportarException("117144", familiaTO.Codigo);
                    }

                    // Only digits pass, so signs or embedded spaces are rejected before
                    // Convert.ToInt32 sees them. Four digits cannot overflow, and after this check
                    // only 0000 falls below 1.
                    if (!expNum.IsMatch(familiaTO.Codigo))
                    {
                        throw new ImportarException("117145", familiaTO.Codigo);
                    }

                    //Codigo SISP nao pode ser menor que 1:
                    if (Convert.ToInt32(familiaTO.Codigo) < 1)
                    {
                        throw new ImportarException("117146", familiaTO.Codigo);
                    }

                    familiaTO.FamiliaProduto = ObterInformacao<string>(linha, ref startIndex, CamposLayout.FamiliaProduto);
                    familiaTO.NumeroRegistro = ObterInformacao<string>(linha, ref startIndex, CamposLayout.NumeroRegistro);
                    // The flag is one character: T, F, or a digit read through ObterInformacao's
                    // numeric branch, where 0 is false and any other digit is true.
                    familiaTO.ImprimeRotulo = ObterInformacao<bool>(linha, ref startIndex, CamposLayout.ImprimeReispecionado);
                    // An R line of 72 to 127 characters passes the length check, but nothing after
                    // position 71 is read.
                    if (indicador == CamposLayout.IndicadorNovaFamilia)
                    {
                        // Padding to 127 still gives a 56-character Linha2 when the F line is
                        // short. An 80-character line yields its last 9 characters plus 47 spaces,
                        // and a 71-character line yields 56 spaces.
                        familiaTO.Linha2 = ObterInformacao<string>(linha.PadRight(CamposLayout.TotalCaracteresNovo), ref startIndex, CamposLayout.Linha2);
                    }
                    else // Importando Familia formato ANTIGO
                    {
                        familiaTO.Linha2 = string.Empty;
                    }
                }

            }
            catch (ImportarException err)
            {
                LogErro.GravaLogErro(err.Message, err.InfoAuxiliar);
                return null;
            }

            return familiaTO;
        }

        /// <summary>
        /// Cuts lenght characters at the cursor and converts them to T. Convert.ChangeType cannot
        /// turn "T", "F" or "1" into a bool, so the letters are mapped directly and anything else
        /// goes through Int16. For example "1" becomes 1 and then true, "0" becomes false, and "X"
        /// throws FormatException.
        /// </summary>
        private T ObterInformacao<T>(string linha, ref int startIndex, int lenght)
        {
            int start = startIndex;
            startIndex += lenght;

            object result = linha.Substring(start, lenght);
            if (typeof(T) == typeof(bool))
            {
                object boolObject;
                switch ((string)result)
                {
                    case "T":
                        boolObject = true;
                        break;
                    case "F":
                        boolObject = false;
                        break;
                    default:
                        boolObject = Convert.ToInt16(result);
                        break;
                }

                return (T)Convert.ChangeType(boolObject, typeof(T));
            }

            return (T)Convert.ChangeType(result, typeof(T));
        }

        #endregion

        #region EscreveLinha
        /// <summary>
        /// Code is left-padded with zeros (12 becomes 0012) and text fields are right-padded with
        /// spaces. Padding never truncates, so a value longer than its width makes the line longer
        /// than 127, and LeLinha rejects such a line.
        /// </summary>
        public void EscreveLinha(AbstractTO TOParaTransformar, StreamWriter arquivoExportacao)
        {
            try
            {
                string LinhaExportacao = string.Empty;
                FamiliaRegistroTO familia = (FamiliaRegistroTO)TOParaTransformar;

                //DECLARAÇÃO DOS CAMPOS
                StringBuilder linha = new StringBuilder();
                linha.Append(CamposLayout.IndicadorNovaFamilia);
                linha.Append(familia.Codigo.PadLeft(CamposLayout.CodigoSISP, '0'));
                linha.Append(familia.FamiliaProduto.PadRight(CamposLayout.FamiliaProduto, ' '));
                linha.Append(familia.NumeroRegistro.ToString().PadRight(CamposLayout.NumeroRegistro, ' '));
                // Convert.ToByte writes the bool as 1 or 0, which LeLinha reads back through its
                // numeric branch.
                linha.Append(Convert.ToByte(familia.ImprimeRotulo).ToString());
                linha.Append(familia.Linha2.PadRight(CamposLayout.Linha2, ' '));
                arquivoExportacao.WriteLine(linha.ToString());
            }
            catch (Exception e)
            {
                // Any failure, such as a TO of another type, is logged with its full text and not
                // rethrown, so the caller moves on to the next record.
                LogErro.GravaLogErro(e.ToString());
            }
        }
        #endregion

    }
}
