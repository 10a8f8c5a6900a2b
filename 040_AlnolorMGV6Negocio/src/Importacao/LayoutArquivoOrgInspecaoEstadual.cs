/*
 * Converts state inspection-agency records between fixed-width text lines and
 * OrgaoInspecaoEstadualTO objects. LeLinha accepts lines starting with "C" (composition defaulted
 * to Original) or "I" (a composition digit follows the indicator). It walks the fields with
 * ObterInformacao, which moves a shared index cursor forward by each width in CamposLayout.
 * EscreveLinha always writes the "I" form in the same field order, so exported files read back
 * through the "I" branch. Errors on either path are logged through LogErro, which must be set
 * before use.
 */
using Alnolor.Componentes;
using Alnolor.MGV6.Comuns;
using Alnolor.MGV6.Comuns.Exceptions;
using Alnolor.MGV6.Comuns.Enums;
using Alnolor.MGV6.Comuns.TOs;
using Alnolor.MGV6.Negocio.Persistencia;
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.IO;
using System.Text;

namespace Alnolor.MGV6.Negocio.Importacao
{
    public class LayoutArquivoOrgInspecaoEstadual : ILayoutArquivo
    {
        /// <summary>
        /// Holds the field widths in file order, plus the indicators and line lengths. One
        /// indicator, two 56-character lines, three 2-digit departments and nine 4-digit image
        /// codes add up to 155. The composition digit of the "I" form makes 156.
        /// </summary>
        private struct CamposLayout
        {
            public const string Indicador = "C";
            public const string IndicadorNovoOrgao = "I";
            public const int Linha4 = 56;
            public const int Linha5 = 56;
            public const int ImgCodGenericaPeixaria = 4;
            public const int ImgCodInspecionadoPeixaria = 4;
            public const int ImgCodReinspecionadoPeixaria = 4;
            public const int ImgCodGenericaAcougue = 4;
            public const int ImgCodInspecionadoAcougue = 4;
            public const int ImgCodReinspecionadoAcougue = 4;
            public const int ImgCodGenericaDeli = 4;
            public const int ImgCodInspecionadoDeli = 4;
            public const int ImgCodReinspecionadoDeli = 4;
            public const int DepartamentoPeixaria = 2;
            public const int DepartamentoAcougue = 2;
            public const int DepartamentoDeli = 2;
            public const int Composicao = 1;
            public const int TotalCaracteresModeloAntigo = 155;
            public const int TotalCaracteresModeloNovo = 156;
        }

        #region Construtores
        public LogErroImportacao LogErro { get; set; }
        public SqlConnection ConexaoBD { get; set; }
        #endregion

        /// <summary>
        /// Metodo que le uma linha do arquivo
        /// </summary>
        /// <returns>Retorna o objeto com os dados do registro</returns>
        public AbstractTO LeLinha(string linha, int unidadeNegocio)
        {
            // This stays null when the indicator is neither "C" nor "I", so such lines return null
            // with no log entry.
            OrgaoInspecaoEstadualTO orgaoInspecaoEstadualTO = null;
            try
            {
                if (string.IsNullOrEmpty(linha.Trim()))
                    throw new ImportarException("117149", string.Empty);

                // The Trim above only tests for blankness and linha itself is unchanged, so a
                // leading space puts the line outside both branches.
                string indicador = linha.Substring(0, 1);

                if (indicador == CamposLayout.Indicador || indicador == CamposLayout.IndicadorNovoOrgao)
                {
                    // The length check accepts 155 or 156 for a "C" line and requires 156 for an
                    // "I" line, which reads through position 156. A "C" line reads only the first
                    // 155.
                    if (linha.Length < (indicador == CamposLayout.IndicadorNovoOrgao ? CamposLayout.TotalCaracteresModeloNovo : CamposLayout.TotalCaracteresModeloAntigo) || linha.Length > CamposLayout.TotalCaracteresModeloNovo)
                        throw new ImportarException("117150", string.Empty);

                    orgaoInspecaoEstadualTO = new OrgaoInspecaoEstadualTO();

                    List<string> listaAuxLinhaDados = new List<string>();

                    // The cursor starts just after the one-character indicator. Each
                    // ObterInformacao call below reads at it and moves it past its field.
                    int auxIndiceLinha = 1;

                    if (indicador == CamposLayout.IndicadorNovoOrgao)
                    {
                        // Any digit 0-9 is cast to the enum as is. A non-digit throws
                        // FormatException, which is logged as 900.
                        orgaoInspecaoEstadualTO.ComposicaoFamProd = (EnumComposicaoFamProd)Convert.ToInt32(linha.Substring(auxIndiceLinha, CamposLayout.Composicao));
                        auxIndiceLinha += CamposLayout.Composicao;
                    }
                    else
                        orgaoInspecaoEstadualTO.ComposicaoFamProd = EnumComposicaoFamProd.Original;

                    // Both 56-character lines are trimmed before ConcatenaLinhas joins them. On an
                    // "I" line they occupy indices 2-57 and 58-113; on a "C" line, 1-56 and
                    // 57-112.
                    listaAuxLinhaDados.Add(ObterInformacao<string>(linha, ref auxIndiceLinha, CamposLayout.Linha4).Trim());
                    listaAuxLinhaDados.Add(ObterInformacao<string>(linha, ref auxIndiceLinha, CamposLayout.Linha5).Trim());
                    orgaoInspecaoEstadualTO.DescricaoDados = OrgaoInspecaoEstadualNegocio.ConcatenaLinhas(listaAuxLinhaDados);

                    // The numeric fields follow the file order: the acougue and peixaria
                    // departments, the peixaria images, the acougue images, the deli department
                    // and images, and only then the reinspected peixaria and deli images.
                    // Reordering these calls shifts every later field.
                    orgaoInspecaoEstadualTO.CodDepartamentoAcougue = ObterInformacao<int>(linha, ref auxIndiceLinha, CamposLayout.DepartamentoAcougue);
                    orgaoInspecaoEstadualTO.CodDepartamentoPeixaria = ObterInformacao<int>(linha, ref auxIndiceLinha, CamposLayout.DepartamentoPeixaria);
                    orgaoInspecaoEstadualTO.CodImgGenericaPeixaria = ObterInformacao<int>(linha, ref auxIndiceLinha, CamposLayout.ImgCodGenericaPeixaria);
                    orgaoInspecaoEstadualTO.CodImgInspecionadoPeixaria = ObterInformacao<int>(linha, ref auxIndiceLinha, CamposLayout.ImgCodInspecionadoPeixaria);
                    orgaoInspecaoEstadualTO.CodImgGenericaAcougue = ObterInformacao<int>(linha, ref auxIndiceLinha, CamposLayout.ImgCodGenericaAcougue);
                    orgaoInspecaoEstadualTO.CodImgInspecionadoAcougue = ObterInformacao<int>(linha, ref auxIndiceLinha, CamposLayout.ImgCodInspecionadoAcougue);
                    orgaoInspecaoEstadualTO.CodImgReinspecionadoAcougue = ObterInformacao<int>(linha, ref auxIndiceLinha, CamposLayout.ImgCodReinspecionadoAcougue);
                    orgaoInspecaoEstadualTO.CodDepartamentoDeli = ObterInformacao<int>(linha, ref auxIndiceLinha, CamposLayout.DepartamentoDeli);
                    orgaoInspecaoEstadualTO.CodImgGenericaDeli = ObterInformacao<int>(linha, ref auxIndiceLinha, CamposLayout.ImgCodGenericaDeli);
                    orgaoInspecaoEstadualTO.CodImgInspecionadoDeli = ObterInformacao<int>(linha, ref auxIndiceLinha, CamposLayout.ImgCodInspecionadoDeli);
                    orgaoInspecaoEstadualTO.CodImgReinspecionadoPeixaria = ObterInformacao<int>(linha, ref auxIndiceLinha, CamposLayout.ImgCodReinspecionadoPeixaria);
                    // On an "I" line this read ends at index 156, the line's full length. On a "C"
                    // line it ends at 155, so a 156-character "C" line leaves its last character
                    // unread.
                    orgaoInspecaoEstadualTO.CodImgReinspecionadoDeli = ObterInformacao<int>(linha, ref auxIndiceLinha, CamposLayout.ImgCodReinspecionadoDeli);
                }
            }
            catch (ImportarException ex)
            {
                LogErro.GravaLogErro(ex.Message, ex.InfoAuxiliar);
                return null;
            }
            catch (FormatException)
            {
                // A non-numeric field or composition digit lands here, and only the generic code
                // 900 is logged, without the offending text.
                LogErro.GravaLogErro("900");
                return null;
            }

            return orgaoInspecaoEstadualTO;
        }

        /// <summary>
        /// The cursor advances before conversion, so the caller's index already points past this
        /// field if conversion throws. A non-numeric field raises FormatException, which LeLinha
        /// logs before skipping the line.
        /// </summary>
        private T ObterInformacao<T>(string linha, ref int startIndex, int lenght)
        {
            int indexInicialLinha = startIndex;
            startIndex += lenght;
            object retorno = linha.Substring(indexInicialLinha, lenght);

            // With T = int, a field such as "0012" converts to 12. With T = string, the slice is
            // returned as cut.
            return (T)Convert.ChangeType(retorno, typeof(T));
        }

        /// <summary>
        /// Metodo que escreve uma linha no arquivo
        /// </summary>
        public void EscreveLinha(AbstractTO TOParaTransformar, StreamWriter arquivoExportacao)
        {
            try
            {
                string linha = string.Empty;
                OrgaoInspecaoEstadualTO orgaoInspecao = (OrgaoInspecaoEstadualTO)TOParaTransformar;

                StringBuilder sbLinha = new StringBuilder();
                string auxLinha4 = string.Empty;
                string auxLinha5 = string.Empty;

                // Only the first two description lines are written. When there is no second line,
                // it becomes 56 spaces.
                string[] auxLinhaDados = OrgaoInspecaoEstadualNegocio.ObtemDadosDeLinha(orgaoInspecao);
                auxLinha4 = auxLinhaDados[0];
                auxLinha5 = (auxLinhaDados.Length > 1) ? auxLinhaDados[1] : string.Empty;

                sbLinha.Append(CamposLayout.IndicadorNovoOrgao);
                // The composition is written as its integer value. It fits the one-character slot
                // that LeLinha reads back only while that value is a single digit.
                sbLinha.Append((int)orgaoInspecao.ComposicaoFamProd);
                // PadRight never truncates, so text longer than 56 characters lengthens the line
                // and misaligns every numeric field after it.
                sbLinha.Append(auxLinha4.PadRight(56, ' '));
                sbLinha.Append(auxLinha5.PadRight(56, ' '));
                // Numbers are zero-padded on the left, so department 7 becomes "07" and image 45
                // becomes "0045". A value wider than its slot is written in full.
                sbLinha.Append(orgaoInspecao.CodDepartamentoAcougue.ToString().PadLeft(2, '0'));
                sbLinha.Append(orgaoInspecao.CodDepartamentoPeixaria.ToString().PadLeft(2, '0'));
                sbLinha.Append(orgaoInspecao.CodImgGenericaPeixaria.ToString().PadLeft(4, '0'));
                sbLinha.Append(orgaoInspecao.CodImgInspecionadoPeixaria.ToString().PadLeft(4, '0'));
                sbLinha.Append(orgaoInspecao.CodImgGenericaAcougue.ToString().PadLeft(4, '0'));
                sbLinha.Append(orgaoInspecao.CodImgInspecionadoAcougue.ToString().PadLeft(4, '0'));
                sbLinha.Append(orgaoInspecao.CodImgReinspecionadoAcougue.ToString().PadLeft(4, '0'));
                sbLinha.Append(orgaoInspecao.CodDepartamentoDeli.ToString().PadLeft(2, '0'));
                sbLinha.Append(orgaoInspecao.CodImgGenericaDeli.ToString().PadLeft(4, '0'));
                sbLinha.Append(orgaoInspecao.CodImgInspecionadoDeli.ToString().PadLeft(4, '0'));
                sbLinha.Append(orgaoInspecao.CodImgReinspecionadoPeixaria.ToString().PadLeft(4, '0'));
                sbLinha.Append(orgaoInspecao.CodImgReinspecionadoDeli.ToString().PadLeft(4, '0'));

                // The line is written only after every field is appended, so a failure midway logs
                // 900 and leaves no partial line in the file.
                arquivoExportacao.WriteLine(sbLinha.ToString());
            }
            catch (Exception)
            {
                LogErro.GravaLogErro("900");
            }
        }
    }
}
