/*
 * Turns one fixed-width text line of scale parameters into a ParametroBalancaTO. LeLinha pads the
 * line and cuts each field by position, then checks the code with TestaCodigo. Every flag or
 * enumerated field goes through a ValorPadrao helper, which gives blank fields a default and
 * throws ImportarException with a message code for bad ones. LeLinha catches that exception,
 * writes it to LogErro and returns null, so LogErro must be set before reading. The description
 * mask and the supplier-lot setting load on first use and are cached per instance; the setting
 * needs ConexaoBD and NumeroUnidadeNegocio set before it is first read.
 */
using System;
using System.Data.SqlClient;
using System.IO;
using System.Text.RegularExpressions;
using Alnolor.Componentes;
using Alnolor.MGV7.Comuns.Enums;
using Alnolor.MGV7.Comuns.Exceptions;
using Alnolor.MGV7.Comuns.TOs;
using Alnolor.MGV7.Comuns.Utils;
using Alnolor.MGV7.Negocio.Persistencia;

namespace Alnolor.MGV7.Negocio.Importacao
{
    /// <summary>
    /// Scale parameter record, read-only. Layout: a 2-digit code at positions 0–1, a password at
    /// 2–5, then one-character flags at 6–19 and 21–41.
    /// </summary>
    class LayoutArquivoParametrosBalancaMGV5 : ILayoutArquivo
    {
        /// <summary>
        /// Used only when UtilizaCadastroFornecedorLote first loads its setting from the database.
        /// </summary>
        SqlConnection conexaoBD;
        /// <summary>
        /// Holds the translated mask; null or empty means it has not been fetched yet.
        /// </summary>
        string FTraducaoMascaraConfiguracao;
        /// <summary>
        /// Null means the setting has not been read yet. After the first read it keeps that value
        /// for the rest of this instance's life.
        /// </summary>
        bool? FUtilizaCadastroFornecedorLote = null;

        #region Construtores

        public SqlConnection ConexaoBD
        {
            get { return conexaoBD; }
            set { conexaoBD = value; }
        }

        public string TraducaoMascaraConfiguracao
        {
            get 
            {
                // The translated mask is fetched once per instance and reused for every line.
                if (string.IsNullOrEmpty(FTraducaoMascaraConfiguracao))
                {
                    // An empty translation is not kept, because the test above treats empty like
                    // null. The lookup then repeats on every access until it returns a non-empty
                    // string.
                    TraducaoAlnolor traducao = TraducaoAlnolor.ObtemInstancia();
                    FTraducaoMascaraConfiguracao = traducao.TraduzTag(Convert.ToInt32("61001"));
                }

                return FTraducaoMascaraConfiguracao;
            }
        }

        public bool UtilizaCadastroFornecedorLote
        {
            get 
            {
                // The setting is read from the database on first access and cached for the
                // lifetime of this instance. ConexaoBD must be set first.
                if (!FUtilizaCadastroFornecedorLote.HasValue)
                {
                    // The configuration is loaded for the business unit held at the time of first
                    // access. Changing NumeroUnidadeNegocio afterwards does not reload the cached
                    // value.
                    ConfiguracaoAplicacaoNegocio configuracaoAplicacao = new ConfiguracaoAplicacaoNegocio(this.NumeroUnidadeNegocio);
                    configuracaoAplicacao.Conexao = this.ConexaoBD;
                    configuracaoAplicacao.AtualizaDados(configuracaoAplicacao.Seleciona("selecionarTodos"));
                    FUtilizaCadastroFornecedorLote = configuracaoAplicacao.FConfiguracaoAplicacaoTO.UtilizaCadastroFornecedorLote;
                }

                return FUtilizaCadastroFornecedorLote.Value;
            }
        }

        /// <summary>
        /// The unit given here is the one the supplier-lot setting is looked up for, unless
        /// NumeroUnidadeNegocio is changed before that setting is first read.
        /// </summary>
        public LayoutArquivoParametrosBalancaMGV5(int unidadeNegocio)
        {
            _NumeroUnidadeNegocio = unidadeNegocio;
        }
        #endregion

        private int _NumeroUnidadeNegocio;
        public int NumeroUnidadeNegocio
        {
            get
            {
                return _NumeroUnidadeNegocio;
            }
            set
            {
                _NumeroUnidadeNegocio = value;
            }
        }

        /// <summary>
        /// Receives every ImportarException raised while a line is read. If it is left null, the
        /// catch block in LeLinha throws a NullReferenceException of its own.
        /// </summary>
        private LogErroImportacao FLogErro;
        public LogErroImportacao LogErro
        {
            get { return FLogErro; }
            set { FLogErro = value; }
        }

        /// <summary>
        /// Each field is read by padding the line to the field's end before taking its characters,
        /// so a line of any length, even empty, is cut without an out-of-range error. A null line
        /// throws before any parsing. Only ImportarException is caught; other exceptions reach the
        /// caller. Example: the line "07" gives code "07", password "1234" and every flag and
        /// enumerated field its default.
        /// </summary>
        public virtual AbstractTO LeLinha(string linha, int unidadeNegocio)
        {
            ParametroBalancaTO TOParametroBalanca = new ParametroBalancaTO();
            string datarodape = string.Empty;
            try
            {
                // Each field is padded before it is cut, so a short line gives blank flags, and
                // blank flags take their defaults. A 1-digit code trims to length 1 and is
                // rejected by TestaCodigo.
                TOParametroBalanca.Codigo = linha.PadRight(2, ' ').Substring(0, 2).Trim();
                // This check must run before the description is built, because that step converts
                // the code to an integer and counts on it being two digits.
                TestaCodigo(TOParametroBalanca.Codigo);
                // The mask is used as a format string with the code in {0}. For example, code "05"
                // fills in "5".
                TOParametroBalanca.Descricao = string.Format(this.TraducaoMascaraConfiguracao, Convert.ToInt32(TOParametroBalanca.Codigo).ToString());

                // The password is read from positions 2 to 5. Trim removes the spaces around it,
                // so " 12 " becomes "12" and four spaces become empty, which leads to the default.
                datarodape = linha.PadRight(6, ' ').Substring(2, 4).Trim();

                // A blank password field defaults to "1234".
                if (string.IsNullOrEmpty(datarodape))
                    TOParametroBalanca.Senha = "1234";
                else
                    TOParametroBalanca.Senha = datarodape;

                // Each flag is one character, and the helper's name sets the default for a blank.
                // With "07ab  0", position 6 is "0", so AtivaImprTara is false; a space there
                // would trim to empty and give true. Any other character raises the message code
                // passed as the third argument, with the parameter code as detail.
                TOParametroBalanca.AtivaImprTara = ValorPadraoVerdadeiro(linha.PadRight(7, ' ').Substring(6, 1).Trim(), TOParametroBalanca.Codigo, "61516");
                TOParametroBalanca.AtivaImprDataEmbalagem = ValorPadraoVerdadeiro(linha.PadRight(8, ' ').Substring(7, 1).Trim(), TOParametroBalanca.Codigo, "61517");
                TOParametroBalanca.AtivaImprDataValidade = ValorPadraoVerdadeiro(linha.PadRight(9, ' ').Substring(8, 1).Trim(), TOParametroBalanca.Codigo, "61518");
                TOParametroBalanca.AdiantaDataEmbalagem = ValorPadraoFalso(linha.PadRight(10, ' ').Substring(9, 1).Trim(), TOParametroBalanca.Codigo, "61519");
                TOParametroBalanca.AtivaImprInformacaoExtra = ValorPadraoVerdadeiro(linha.PadRight(11, ' ').Substring(10, 1).Trim(), TOParametroBalanca.Codigo, "61520");
                TOParametroBalanca.AtivaImprInformacaoNutricional = ValorPadraoVerdadeiro(linha.PadRight(12, ' ').Substring(11, 1).Trim(), TOParametroBalanca.Codigo, "61521");
                TOParametroBalanca.AtivaImprTextoGenerico = ValorPadraoFalso(linha.PadRight(13, ' ').Substring(12, 1).Trim(), TOParametroBalanca.Codigo, "61522");
                TOParametroBalanca.AtivaImprImagemCabecalho = ValorPadraoFalso(linha.PadRight(14, ' ').Substring(13, 1).Trim(), TOParametroBalanca.Codigo, "61523");
                TOParametroBalanca.AtivaImprImagemRodape = ValorPadraoFalso(linha.PadRight(15, ' ').Substring(14, 1).Trim(), TOParametroBalanca.Codigo, "61524");
 
                TOParametroBalanca.AtivaImprLote = ValorPadraoFalso(linha.PadRight(16, ' ').Substring(15, 1).Trim(), TOParametroBalanca.Codigo, "61525");
                TOParametroBalanca.AtivaImprHora = ValorPadraoVerdadeiro(linha.PadRight(17, ' ').Substring(16, 1).Trim(), TOParametroBalanca.Codigo, "61526");
                TOParametroBalanca.AtivaComandoImpr = ValorPadraoVerdadeiro(linha.PadRight(18, ' ').Substring(17, 1).Trim(), TOParametroBalanca.Codigo, "61527");
                TOParametroBalanca.OtimizaImpr = ValorPadraoFalso(linha.PadRight(19, ' ').Substring(18, 1).Trim(), TOParametroBalanca.Codigo, "61528");
                TOParametroBalanca.AtivaSupressao = ValorPadraoVerdadeiro(linha.PadRight(20, ' ').Substring(19, 1).Trim(), TOParametroBalanca.Codigo, "61529");

                // The character at position 20 is not read.
                TOParametroBalanca.AtivaApresentacaoRelogio = ValorPadraoFalso(linha.PadRight(22, ' ').Substring(21, 1).Trim(), TOParametroBalanca.Codigo, "61530");
                TOParametroBalanca.AtivaBeeper = ValorPadraoVerdadeiro(linha.PadRight(23, ' ').Substring(22, 1).Trim(), TOParametroBalanca.Codigo, "61531");
                TOParametroBalanca.AtivaAcumulados = ValorPadraoVerdadeiro(linha.PadRight(24, ' ').Substring(23, 1).Trim(), TOParametroBalanca.Codigo, "61532");
                TOParametroBalanca.DigitacaoLote = ValorPadraoFalso(linha.PadRight(25, ' ').Substring(24, 1).Trim(), TOParametroBalanca.Codigo, "61533");
                TOParametroBalanca.AtivaModoCodigo = ValorPadraoVerdadeiro(linha.PadRight(26, ' ').Substring(25, 1).Trim(), TOParametroBalanca.Codigo, "61534");
                TOParametroBalanca.AtivaImprPLU = ValorPadraoVerdadeiro(linha.PadRight(27, ' ').Substring(26, 1).Trim(), TOParametroBalanca.Codigo, "61535");
                TOParametroBalanca.AtivaTaraProgramada = ValorPadraoFalso(linha.PadRight(28, ' ').Substring(27, 1).Trim(), TOParametroBalanca.Codigo, "61536");
                TOParametroBalanca.AtivaModoComunicaOpera = ValorPadraoFalso(linha.PadRight(29, ' ').Substring(28, 1).Trim(), TOParametroBalanca.Codigo, "61547");
                TOParametroBalanca.AtivaDataRetroativa = ValorPadraoFalso(linha.PadRight(30, ' ').Substring(29, 1).Trim(), TOParametroBalanca.Codigo, "61537");
                TOParametroBalanca.AtivaModuloSom = ValorPadraoFalso(linha.PadRight(31, ' ').Substring(30, 1).Trim(), TOParametroBalanca.Codigo, "61538");
                // These four fields are enumerated values, not 0/1 flags. Each has its own rules
                // and default.
                TOParametroBalanca.TipoLote = ValorPadraoTipoLote(linha.PadRight(32, ' ').Substring(31, 1).Trim(), TOParametroBalanca.Codigo);
                // Both display-time fields use the same helper, so both raise the same message
                // code with the parameter code as detail.
                TOParametroBalanca.TempoVisualizacaoPreco = ValorPadraoTempoVisPrecoEDescritivo(linha.PadRight(33, ' ').Substring(32, 1).Trim(), TOParametroBalanca.Codigo);
                TOParametroBalanca.TempoVisualizacaoDescritivo = ValorPadraoTempoVisPrecoEDescritivo(linha.PadRight(34, ' ').Substring(33, 1).Trim(), TOParametroBalanca.Codigo);
                TOParametroBalanca.TipoDescritivo = ValorPadraoTipoDescritivo(linha.PadRight(35, ' ').Substring(34, 1).Trim(), TOParametroBalanca.Codigo);

                TOParametroBalanca.AtivaTeclado = ValorPadraoFalso(linha.PadRight(36, ' ').Substring(35, 1).Trim(), TOParametroBalanca.Codigo, "61539");
                TOParametroBalanca.AtivaTecla123 = ValorPadraoFalso(linha.PadRight(37, ' ').Substring(36, 1).Trim(), TOParametroBalanca.Codigo, "61540");
                TOParametroBalanca.AtivaTeclaLiga = ValorPadraoFalso(linha.PadRight(38, ' ').Substring(37, 1).Trim(), TOParametroBalanca.Codigo, "61541");
                TOParametroBalanca.AtivaTeclaFixaPreco = ValorPadraoFalso(linha.PadRight(39, ' ').Substring(38, 1).Trim(), TOParametroBalanca.Codigo, "61542");
                TOParametroBalanca.AtivaTeclaTara = ValorPadraoFalso(linha.PadRight(40, ' ').Substring(39, 1).Trim(), TOParametroBalanca.Codigo, "61543");
                TOParametroBalanca.AtivaReimpressao = ValorPadraoVerdadeiro(linha.PadRight(41, ' ').Substring(40, 1).Trim(), TOParametroBalanca.Codigo, "61544");
                TOParametroBalanca.AtivaTeclaImprimir = ValorPadraoVerdadeiro(linha.PadRight(42, ' ').Substring(41, 1).Trim(), TOParametroBalanca.Codigo, "61544");


                ValidaCampos(TOParametroBalanca);

            }
            catch (ImportarException ex)
            {
                // The first bad field stops the line, so fields after it are not checked. The
                // exception's Message and InfoAuxiliar are logged before the partly filled TO is
                // dropped.
                LogErro.GravaLogErro(ex.Message, ex.InfoAuxiliar);
                // On any validation error, the partially filled TO is discarded and null is
                // returned.
                TOParametroBalanca = null;
            }

            return TOParametroBalanca;
        }

        /// <summary>
        /// The code must be exactly two digits with a value of at least 1, so valid codes run from
        /// 01 to 99.
        /// </summary>
        private void TestaCodigo(string codigo)
        {
            // The checks run in order (length, digits, then value), so the message code names the
            // first rule broken. " 5" trims to "5" and fails the length test, "0A" fails the digit
            // test, and "00" passes both but fails the minimum.
            Regex integerRegex = new Regex("^[0-9]+$");

            if (codigo.Length < 2)
            {
                throw new ImportarException("61505", codigo);
            }
            if (!integerRegex.IsMatch(codigo))
            {
                throw new ImportarException("61506", codigo);
            }
            // At this point the code is exactly two digits, so it is at most 99 and the conversion
            // cannot overflow.
            if (Convert.ToInt32(codigo) < 1)
            {
                throw new ImportarException("61507", codigo);
            }
        }

        private TipoLoteEnum ValorPadraoTipoLote(string campoArquivo, string codigoParametro)
        {
            Regex integerRegex = new Regex("^[0-9]+$");
            if(string.IsNullOrEmpty(campoArquivo))
            {
                return TipoLoteEnum.NaoUtiliza;
            }
            else
            {
                // A blank field means NaoUtiliza. Any digit string that is not a defined
                // TipoLoteEnum value is rejected.
                if (!integerRegex.IsMatch(campoArquivo) ||
                    !Enum.IsDefined(typeof(TipoLoteEnum), Convert.ToInt32(campoArquivo)))
                {
                    throw new ImportarException("61513", codigoParametro);
                }
                // The || short-circuits, so a non-digit such as "x" fails the regex and is never
                // passed to Convert.ToInt32. A digit such as "9" is converted and rejected if
                // TipoLoteEnum has no member with that value; otherwise it is cast here.
                return (TipoLoteEnum)Convert.ToInt32(campoArquivo);
            }
        }
        
        private TempoVisualizacaoDisplayEnum ValorPadraoTempoVisPrecoEDescritivo(string campoArquivo, string codigoParametro)
        {
            Regex integerRegex = new Regex("^[0-9]+$");
            
            if(string.IsNullOrEmpty(campoArquivo))
            {
                return TempoVisualizacaoDisplayEnum.Segundos;
            }
            else
            {
                // Values 0 through 6 are accepted, and a blank field means Segundos. Because the
                // regex admits only digits, the lower-bound test can never fail.
                if (!integerRegex.IsMatch(campoArquivo) ||
                    ! (Convert.ToInt32(campoArquivo) >= 0) ||
                    Convert.ToInt32(campoArquivo) > 6)
                {
                    throw new ImportarException("61512", codigoParametro);
                }
                // Example: "4" passes and is cast to the enum member with value 4; "7" or "a"
                // raise 61512 with the parameter code.
                return (TempoVisualizacaoDisplayEnum)Convert.ToInt32(campoArquivo);
            }
        }

        private TipoDescritivoItemEnum ValorPadraoTipoDescritivo(string campoArquivo, string codigoParametro)
        {
            if (string.IsNullOrEmpty(campoArquivo))
            {
                return TipoDescritivoItemEnum.UmaLinha;
            }
            else
            {
                // Only the numeric values of UmaLinha and DuasLinhas are accepted, and a blank field
                // means UmaLinha.
                if (campoArquivo != ((int)TipoDescritivoItemEnum.UmaLinha).ToString() && campoArquivo != ((int)TipoDescritivoItemEnum.DuasLinhas).ToString())
                {
                    throw new ImportarException("61511", codigoParametro);
                }
                // The string comparison above already limits the field to the digit strings of
                // those two members, so this conversion cannot fail.
                return (TipoDescritivoItemEnum)Convert.ToInt32(campoArquivo);
            }
        }

        /// <summary>
        /// A blank field means true. Only "0" or "1" are accepted; anything else raises the given
        /// message with the parameter code.
        /// </summary>
        protected bool ValorPadraoVerdadeiro(string campoArquivo, string codigoParametro, string mensagem)
        {
            if (string.IsNullOrEmpty(campoArquivo))
            {
                return true;
            }
            else
            {
                // The field is compared as a string, so "01", "y" or "true" is rejected; only "0"
                // and "1" reach the conversion below.
                if (campoArquivo != ((int)0).ToString() && campoArquivo != ((int)1).ToString())
                {
                    throw new ImportarException(mensagem, codigoParametro);
                }
                // Convert.ToBoolean on an integer gives true for any nonzero value, so "1" yields
                // true and "0" yields false.
                return Convert.ToBoolean(Convert.ToInt32(campoArquivo));
            }
        }

        /// <summary>
        /// This is the same rule as ValorPadraoVerdadeiro, except that a blank field means false.
        /// </summary>
        protected bool ValorPadraoFalso(string campoArquivo, string codigoParametro, string mensagem)
        {
            if(string.IsNullOrEmpty(campoArquivo))
            {
                return false;
            }
            else
            {
                // As in ValorPadraoVerdadeiro, only "0" and "1" pass this test, so a field here is
                // either blank (false) or one of those two strings.
                if (campoArquivo != ((int)0).ToString() && campoArquivo != ((int)1).ToString())
                {
                    throw new ImportarException(mensagem, codigoParametro);
                }
                // "1" converts to true and "0" to false, the same as in ValorPadraoVerdadeiro.
                return Convert.ToBoolean(Convert.ToInt32(campoArquivo));
            }
        } 

        private void ValidaCampos(ParametroBalancaTO objeto)
        {
        }

        #region ILayoutArquivo Members

        /// <summary> Metodo que escreve uma linha no arquivo </summary>
        public virtual void EscreveLinha(AbstractTO TOParaTransformar, StreamWriter arquivoExportacao)
        {
            throw new Exception("Este método deve ser implementado ainda");
        }

        #endregion
    }
}
