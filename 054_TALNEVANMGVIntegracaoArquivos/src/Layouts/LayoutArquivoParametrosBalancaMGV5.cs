/*
 * Turns one fixed-width text line of scale configuration into a ParametroBalancaTO. LeLinha slices
 * the line by column, running the two-character code through TestaCodigo and each later
 * single-character column through one of the ValorPadrao helpers. Those helpers map a blank column
 * to a default and throw ImportarException for a value outside the allowed set. Every slice first
 * pads the line with PadRight to the end of its field, so a short line yields blank fields and
 * therefore defaults instead of an out-of-range Substring. The first ImportarException stops
 * parsing; LeLinha logs it through LogErro and returns null, so LogErro must be set before
 * parsing.
 */
using System;
using System.Text.RegularExpressions;
using System.IO;
using System.Resources;
using TALNEVAN.MGV.Integracao.Arquivos.Log;
using TALNEVAN.MGV.Integracao.Arquivos.Exceptions;
using cloud.zalvivik.MGV.Shared.TO;
using cloud.zalvivik.MGV.Shared.Enum;

namespace TALNEVAN.MGV.Integracao.Arquivos.Layouts
{
    public class LayoutArquivoParametrosBalancaMGV5 : Interfaces.ILayoutArquivo
    {
        String _TraducaoMascaraConfiguracao;
        Boolean? _UtilizaCadastroFornecedorLote;

        public string TraducaoMascaraConfiguracao
        {
            get { return _TraducaoMascaraConfiguracao; }
        }

        private int _NumeroUnidadeNegocio;
        public int NumeroUnidadeNegocio
        {
            get { return _NumeroUnidadeNegocio; }
            set { _NumeroUnidadeNegocio = value; }
        }

        private LogErroImportacao FLogErro;

        public LogErroImportacao LogErro
        {
            get { return FLogErro; }
            set { FLogErro = value; }
        }

        /// <summary>
        /// Returns null when any field fails validation; the unidadeNegocio argument is not read
        /// here, and being virtual a derived layout can replace the whole parse.
        /// </summary>
        public virtual AbstractTO LeLinha(string linha, int unidadeNegocio)
        {
            String lsValor = string.Empty;

            ParametroBalancaTO loParametroTO = new ParametroBalancaTO();

            try
            {
                // The code occupies columns 0-1 and is trimmed before TestaCodigo, so a
                // space-padded code such as " 7" becomes "7" and is refused for being shorter than
                // two characters.
                loParametroTO.Codigo = linha.PadRight(2, ' ').Substring(0, 2).Trim();

                TestaCodigo(loParametroTO.Codigo);
                // Convert.ToInt32 drops leading zeros, so code "07" gives the description suffix
                // 7.
                loParametroTO.Descricao = string.Format("Configuração {0}", Convert.ToInt32(loParametroTO.Codigo).ToString());     

                // The password is columns 2-5; PadRight(6) keeps Substring(2, 4) in range even for
                // a two-character line.
                lsValor = linha.PadRight(6, ' ').Substring(2, 4).Trim();
                // Se a senha estiver em branco, importa como 1234 (senha padrao da balança)
                if (String.IsNullOrEmpty(lsValor))
                    loParametroTO.Senha = "1234";
                else
                    loParametroTO.Senha = lsValor;

                // Columns 6 to 19 hold one flag each, in order; ValorPadraoVerdadeiro fields
                // default to true when blank, ValorPadraoFalso fields default to false, and each
                // call passes its own message code for the log.
                loParametroTO.AtivaImprTara = ValorPadraoVerdadeiro(linha.PadRight(7, ' ').Substring(6, 1).Trim(), loParametroTO.Codigo, "61516");

                loParametroTO.AtivaImprDataEmbalagem = ValorPadraoVerdadeiro(linha.PadRight(8, ' ').Substring(7, 1).Trim(), loParametroTO.Codigo, "61517");

                loParametroTO.AtivaImprDataValidade = ValorPadraoVerdadeiro(linha.PadRight(9, ' ').Substring(8, 1).Trim(), loParametroTO.Codigo, "61518");

                loParametroTO.AdiantaDataEmbalagem = ValorPadraoFalso(linha.PadRight(10, ' ').Substring(9, 1).Trim(), loParametroTO.Codigo, "61519");

                loParametroTO.AtivaImprInformacaoExtra = ValorPadraoVerdadeiro(linha.PadRight(11, ' ').Substring(10, 1).Trim(), loParametroTO.Codigo, "61520");

                loParametroTO.AtivaImprInformacaoNutricional = ValorPadraoVerdadeiro(linha.PadRight(12, ' ').Substring(11, 1).Trim(), loParametroTO.Codigo, "61521");

                loParametroTO.AtivaImprTextoGenerico = ValorPadraoFalso(linha.PadRight(13, ' ').Substring(12, 1).Trim(), loParametroTO.Codigo, "61522");

                loParametroTO.AtivaImprImagemCabecalho = ValorPadraoFalso(linha.PadRight(14, ' ').Substring(13, 1).Trim(), loParametroTO.Codigo, "61523");

                loParametroTO.AtivaImprImagemRodape = ValorPadraoFalso(linha.PadRight(15, ' ').Substring(14, 1).Trim(), loParametroTO.Codigo, "61524");

                loParametroTO.AtivaImprLote = ValorPadraoFalso(linha.PadRight(16, ' ').Substring(15, 1).Trim(), loParametroTO.Codigo, "61525");

                loParametroTO.AtivaImprHora = ValorPadraoVerdadeiro(linha.PadRight(17, ' ').Substring(16, 1).Trim(), loParametroTO.Codigo, "61526");

                loParametroTO.AtivaComandoImpr = ValorPadraoVerdadeiro(linha.PadRight(18, ' ').Substring(17, 1).Trim(), loParametroTO.Codigo, "61527");

                loParametroTO.OtimizaImpr = ValorPadraoFalso(linha.PadRight(19, ' ').Substring(18, 1).Trim(), loParametroTO.Codigo, "61528");

                loParametroTO.AtivaSupressao = ValorPadraoVerdadeiro(linha.PadRight(20, ' ').Substring(19, 1).Trim(), loParametroTO.Codigo, "61529");

                // Precisa inicializar isso separado pois a próxima vai em posição fora da anterior.
                // Sendo a ApresentacaoRelogio avulsa por ser um campo novo que foi criado seguindo o padrão antiga da Alnolor.

                loParametroTO.AtivaApresentacaoRelogio = ValorPadraoFalso(linha.PadRight(22, ' ').Substring(21, 1).Trim(), loParametroTO.Codigo, "61530");

                // From here the flags continue contiguously through column 41; column 20 is never
                // read, so whatever it holds is ignored.
                loParametroTO.AtivaBeeper = ValorPadraoVerdadeiro(linha.PadRight(23, ' ').Substring(22, 1).Trim(), loParametroTO.Codigo, "61531");

                loParametroTO.AtivaAcumulados = ValorPadraoVerdadeiro(linha.PadRight(24, ' ').Substring(23, 1).Trim(), loParametroTO.Codigo, "61532");

                loParametroTO.DigitacaoLote = ValorPadraoFalso(linha.PadRight(25, ' ').Substring(24, 1).Trim(), loParametroTO.Codigo, "61533");

                loParametroTO.AtivaModoCodigo = ValorPadraoVerdadeiro(linha.PadRight(26, ' ').Substring(25, 1).Trim(), loParametroTO.Codigo, "61534");

                loParametroTO.AtivaImprPLU = ValorPadraoVerdadeiro(linha.PadRight(27, ' ').Substring(26, 1).Trim(), loParametroTO.Codigo, "61535");

                loParametroTO.AtivaTaraProgramada = ValorPadraoFalso(linha.PadRight(28, ' ').Substring(27, 1).Trim(), loParametroTO.Codigo, "61536");

                loParametroTO.AtivaModoComunicaOpera = ValorPadraoFalso(linha.PadRight(29, ' ').Substring(28, 1).Trim(), loParametroTO.Codigo, "61547");

                loParametroTO.AtivaDataRetroativa = ValorPadraoFalso(linha.PadRight(30, ' ').Substring(29, 1).Trim(), loParametroTO.Codigo, "61537");

                loParametroTO.AtivaModuloSom = ValorPadraoFalso(linha.PadRight(31, ' ').Substring(30, 1).Trim(), loParametroTO.Codigo, "61538");

                // Columns 31 to 34 are not yes/no flags: lot type, price display time, description
                // display time and description type, each with its own default and validation
                // helper.
                loParametroTO.TipoLote = ValorPadraoTipoLote(linha.PadRight(32, ' ').Substring(31, 1).Trim(), loParametroTO.Codigo);

                loParametroTO.TempoVisualizacaoPreco = ValorPadraoTempoVisPrecoEDescritivo(linha.PadRight(33, ' ').Substring(32, 1).Trim(), loParametroTO.Codigo);

                loParametroTO.TempoVisualizacaoDescritivo = ValorPadraoTempoVisPrecoEDescritivo(linha.PadRight(34, ' ').Substring(33, 1).Trim(), loParametroTO.Codigo);

                loParametroTO.TipoDescritivo = ValorPadraoTipoDescritivo(linha.PadRight(35, ' ').Substring(34, 1).Trim(), loParametroTO.Codigo);

                loParametroTO.AtivaTeclado = ValorPadraoFalso(linha.PadRight(36, ' ').Substring(35, 1).Trim(), loParametroTO.Codigo, "61539");

                loParametroTO.AtivaTecla123 = ValorPadraoFalso(linha.PadRight(37, ' ').Substring(36, 1).Trim(), loParametroTO.Codigo, "61540");

                loParametroTO.AtivaTeclaLiga = ValorPadraoFalso(linha.PadRight(38, ' ').Substring(37, 1).Trim(), loParametroTO.Codigo, "61541");

                loParametroTO.AtivaTeclaFixaPreco = ValorPadraoFalso(linha.PadRight(39, ' ').Substring(38, 1).Trim(), loParametroTO.Codigo, "61542");

                loParametroTO.AtivaTeclaTara = ValorPadraoFalso(linha.PadRight(40, ' ').Substring(39, 1).Trim(), loParametroTO.Codigo, "61543");

                loParametroTO.AtivaReimpressao = ValorPadraoVerdadeiro(linha.PadRight(41, ' ').Substring(40, 1).Trim(), loParametroTO.Codigo, "61544");

                loParametroTO.AtivaTeclaImprimir = ValorPadraoVerdadeiro(linha.PadRight(42, ' ').Substring(41, 1).Trim(), loParametroTO.Codigo, "61544");

                ValidaCampos(loParametroTO);
            }
            catch (ImportarException loException)
            {
                // Only ImportarException is handled here; the log receives the exception message
                // plus its InfoAuxiliar, which the helpers build from the parameter code.
                LogErro.GravaLogErro(loException.Message, (new string[] { loException.InfoAuxiliar }));
                // Null tells the caller the line was rejected; a partially filled TO is never
                // returned.
                return null;
            }

            return loParametroTO;
        }

        /// <summary>
        /// Receives the already trimmed code. Checks run in order (length, digits only, then value
        /// at least 1), so "5" fails with 61505, "A1" with 61506 and "00" with 61507; no upper
        /// bound is checked here.
        /// </summary>
        private void TestaCodigo(string codigo)
        {
            Regex regex = new Regex("^[0-9]+$");

            if (codigo.Length < 2)
            {
                throw new ImportarException("61505", codigo);
            }

            //Verifica se o codigo nao contem um caracter.
            if (!regex.IsMatch(codigo))
            {
                throw new ImportarException("61506", codigo);
            }

            //Verifica se o codigo nao contem um numero menor que 1
            if (Convert.ToInt32(codigo) < 1)
            {
                throw new ImportarException("61507", codigo);
            }
        }

        private EnumTipoLote ValorPadraoTipoLote(string campoArquivo, string codigoParametro)
        {
            Regex regex = new Regex("^[0-9]+$");

            if (String.IsNullOrEmpty(campoArquivo))
                return EnumTipoLote.Nenhum;

            // The regex runs first so Convert.ToInt32 only sees digits; a non-digit, or a digit
            // with no matching EnumTipoLote member, raises 61513.
            if (!regex.IsMatch(campoArquivo) || !Enum.IsDefined(typeof(EnumTipoLote), Convert.ToInt32(campoArquivo)))
            {
                throw new ImportarException("61513", codigoParametro);
            }
            return (EnumTipoLote)Convert.ToInt32(campoArquivo);
        }

        private EnumTempoVisualizacaoDisplay ValorPadraoTempoVisPrecoEDescritivo(string campoArquivo, string codigoParametro)
        {
            Regex regex = new Regex("^[0-9]+$");

            if (String.IsNullOrEmpty(campoArquivo))
                return EnumTempoVisualizacaoDisplay.Dois_Segundos;

            // Accepts 0 to 6 inclusive and casts directly without checking that the number names
            // an EnumTempoVisualizacaoDisplay member; for example "7" is refused with 61512 and
            // "3" becomes value 3.
            if (!regex.IsMatch(campoArquivo) || (Convert.ToInt32(campoArquivo) < 0 || Convert.ToInt32(campoArquivo) > 6))
            {
                throw new ImportarException("61512", codigoParametro);
            }
            return (EnumTempoVisualizacaoDisplay)Convert.ToInt32(campoArquivo);
        }

        private EnumTipoDescritivoItem ValorPadraoTipoDescritivo(string campoArquivo, string codigoParametro)
        {
            if (String.IsNullOrEmpty(campoArquivo))
                return EnumTipoDescritivoItem.Generico;

            // Compares text, so only the integer strings of Generico and DescricaoPLU pass;
            // anything else raises 61511.
            if ((campoArquivo != ((int)EnumTipoDescritivoItem.Generico).ToString()) &&
                (campoArquivo != ((int)EnumTipoDescritivoItem.DescricaoPLU).ToString()))
            {
                throw new ImportarException("61511", codigoParametro);
            }
            return (EnumTipoDescritivoItem)Convert.ToInt32(campoArquivo);
        }

        /// <summary>
        /// Blank means true; otherwise the character must equal the integer text of EnumSimNao.NAO
        /// or EnumSimNao.SIM, and the result is true for any nonzero value. The mensagem argument
        /// chooses the error code logged for that column.
        /// </summary>
        protected Boolean ValorPadraoVerdadeiro(string campoArquivo, string codigoParametro, string mensagem)
        {
            if (String.IsNullOrEmpty(campoArquivo))
                return true;

            if ((campoArquivo != ((Int16)EnumSimNao.NAO).ToString()) &&
                (campoArquivo != ((Int16)EnumSimNao.SIM).ToString()))
            {
                throw new ImportarException(mensagem, codigoParametro);
            }
            return Convert.ToBoolean(Convert.ToInt32(campoArquivo));
        }

        /// <summary>
        /// Same check as ValorPadraoVerdadeiro, differing only in the blank default, which is false
        /// here.
        /// </summary>
        protected Boolean ValorPadraoFalso(string campoArquivo, string codigoParametro, string mensagem)
        {
            if (String.IsNullOrEmpty(campoArquivo))
                return false;

            if ((campoArquivo != ((Int16)EnumSimNao.NAO).ToString()) &&
                (campoArquivo != ((Int16)EnumSimNao.SIM).ToString()))
            {
                throw new ImportarException(mensagem, codigoParametro);
            }
            return Convert.ToBoolean(Convert.ToInt32(campoArquivo));
        }

        private void ValidaCampos(ParametroBalancaTO objeto)
        {
        }


        public void EscreveLinha(AbstractTO TOParaTransformar, StreamWriter arquivoExportacao)
        {
            throw new Exception("Este método deve ser implementado ainda");
        }
    }
}
