/*
 * Reads and writes one fixed-width line of scale parameters in the MGV6 layout by extending the
 * MGV5 parameters layout. LeLinha lets the base class parse the leading columns into a
 * ParametroBalancaTO, then fills the fields found from index 42 onward, one character per field.
 * EscreveLinha builds the whole line itself, so its write order must keep every field at the index
 * LeLinha reads it from. An ImportarException raised while reading is logged through the inherited
 * LogErro, and that line's result becomes null.
 */
using System;
using System.Text;
using System.Data.SqlClient;
using System.IO;

using Alnolor.Componentes;
using Alnolor.MGV6.Comuns.Enums;
using Alnolor.MGV6.Comuns.TOs;
using Alnolor.MGV6.Negocio.Persistencia;
using System.Text.RegularExpressions;
using Alnolor.MGV6.Comuns.Exceptions;
using Alnolor.MGV6.Comuns.Utils;

namespace Alnolor.MGV6.Negocio.Importacao
{
    class LayoutArquivoParametrosBalancaMGV6 : LayoutArquivoParametrosBalancaMGV5
    {
        /// <summary>
        /// Returns null when the base parse returns null or when an ImportarException occurs; any
        /// other exception reaches the caller.
        /// </summary>
        public override AbstractTO LeLinha(string linha, int unidadeNegocio)
        {
            Regex validaNumero = new Regex("^[0-9]+$");

            ParametroBalancaTO paramBalancaTO = new ParametroBalancaTO();
            try
            {
                // The base class parses the shared leading columns, and the object it returns is
                // completed below.
                paramBalancaTO = (ParametroBalancaTO)base.LeLinha(linha, unidadeNegocio);
                if (paramBalancaTO == null)
                    return null;
                // Each single-character column is padded first, so a short line yields a blank
                // instead of an exception. For a 40-character line, PadRight(43) leaves a space at
                // index 42, which Trim turns into an empty string. The trimmed text, the parameter
                // code and a message tag go to the inherited ValorPadraoFalso helper.
                paramBalancaTO.AtivaUsoEtiqueta = ValorPadraoFalso(linha.PadRight(43, ' ').Substring(42, 1).Trim(), paramBalancaTO.Codigo, "61545");
                paramBalancaTO.InverteImprEtiqueta = ValorPadraoFalso(linha.PadRight(44, ' ').Substring(43, 1).Trim(), paramBalancaTO.Codigo, "61546");
                int controleSupervisao = Metodos.TryConvert(linha.PadRight(45, ' ').Substring(44, 1), 0);
                // Only the two keyboard supervision values are kept; any other converted value is
                // stored as CONTROLADO_SUPERVISAO_TECLADO_1_3.
                if (controleSupervisao != (int)TipoControleSupervisaoEnum.CONTROLADO_SUPERVISAO_TECLADO_1_3 &&
                    controleSupervisao != (int)TipoControleSupervisaoEnum.CONTROLADO_SUPERVISAO_TECLADO_2_3)
                    paramBalancaTO.ControleSupervisao = TipoControleSupervisaoEnum.CONTROLADO_SUPERVISAO_TECLADO_1_3;
                else
                    paramBalancaTO.ControleSupervisao = (TipoControleSupervisaoEnum)controleSupervisao;
                paramBalancaTO.ContarDia = ValorPadraoFalso(linha.PadRight(46, ' ').Substring(45, 1).Trim(), paramBalancaTO.Codigo, "61549");
                paramBalancaTO.AtivaTeclaFixaPreco = ValorPadraoFalso(linha.PadRight(47, ' ').Substring(46, 1).Trim(), paramBalancaTO.Codigo, "61550");
                Int32 modoComanda = Metodos.TryConvert(linha.PadRight(48, ' ').Substring(47, 1), 0);
                // Unlike the supervision field, this value is cast to the enum without being
                // checked against its members.
                paramBalancaTO.ModoComanda = (TipoModoComandaEnum)modoComanda;
                paramBalancaTO.AtivaGerenciamentoOperadores = ValorPadraoFalso(linha.PadRight(49, ' ').Substring(48, 1).Trim(), paramBalancaTO.Codigo, "61553");
                paramBalancaTO.SolicitaDataValidadeInvesDias = ValorPadraoFalso(linha.PadRight(50, ' ').Substring(49, 1).Trim(), paramBalancaTO.Codigo, "61554");

                // The last three columns are optional. Each is read only when the line reaches it;
                // otherwise the property keeps whatever the base parse or the TO left there.
                // Because the length is checked first, PadRight adds nothing here.
                if (linha.Length >= 52)
                    paramBalancaTO.AvancaEtiqueta = ValorPadraoVerdadeiro(linha.PadRight(52, ' ').Substring(51, 1).Trim(), paramBalancaTO.Codigo, "117073");
                if (linha.Length >= 53)
                    paramBalancaTO.ImprimeApenasPrimeiraParteEtq = ValorPadraoVerdadeiro(linha.PadRight(53, ' ').Substring(52, 1).Trim(), paramBalancaTO.Codigo, "61555");
                if (linha.Length >= 54)
                    paramBalancaTO.PreTaraPermanentementeAtiva = ValorPadraoFalso(linha.PadRight(54, ' ').Substring(53, 1).Trim(), paramBalancaTO.Codigo, "61002");
            }
            catch (ImportarException qe)
            {
                LogErro.GravaLogErro(qe.Message, qe.InfoAuxiliar);
                return null;
            }
            return paramBalancaTO;
        }

        public LayoutArquivoParametrosBalancaMGV6(int unidadeNegocio) : base(unidadeNegocio) { }

        /// <summary>
        /// Writes 54 characters when every enum value has one digit: a 2-digit code, a 4-character
        /// password, then one character per field. AtivaUsoEtiqueta lands at index 42 and
        /// PreTaraPermanentementeAtiva at index 53, as LeLinha expects. An enum value with two
        /// digits would shift every later column.
        /// </summary>
        public override void EscreveLinha(AbstractTO TOParaTransformar, StreamWriter arquivoExportacao)
        {
            ParametroBalancaTO paramBalancaTO = (ParametroBalancaTO)TOParaTransformar;

            StringBuilder linha = new StringBuilder();

            // Codigo is parsed as an integer and zero-padded, so "7" becomes "07"; values above 99
            // print more than two digits.
            linha.Append(Convert.ToInt32(paramBalancaTO.Codigo).ToString("00"));
            // Pads or cuts the password to exactly four characters.
            linha.Append(paramBalancaTO.Senha.PadRight(4, ' ').Substring(0, 4));
            linha.Append(BoolParaString(paramBalancaTO.AtivaImprTara));
            linha.Append(BoolParaString(paramBalancaTO.AtivaImprDataEmbalagem));
            linha.Append(BoolParaString(paramBalancaTO.AtivaImprDataValidade));
            linha.Append(BoolParaString(paramBalancaTO.AdiantaDataEmbalagem));
            linha.Append(BoolParaString(paramBalancaTO.AtivaImprInformacaoExtra));
            linha.Append(BoolParaString(paramBalancaTO.AtivaImprInformacaoNutricional));
            linha.Append(BoolParaString(paramBalancaTO.AtivaImprTextoGenerico));
            linha.Append(BoolParaString(paramBalancaTO.AtivaImprImagemCabecalho));
            linha.Append(BoolParaString(paramBalancaTO.AtivaImprImagemRodape));
            linha.Append(BoolParaString(paramBalancaTO.AtivaImprLote));
            linha.Append(BoolParaString(paramBalancaTO.AtivaImprHora));
            linha.Append(BoolParaString(paramBalancaTO.AtivaComandoImpr));
            linha.Append(BoolParaString(paramBalancaTO.OtimizaImpr));
            linha.Append(BoolParaString(paramBalancaTO.AtivaSupressao));

            // A fixed "0" at index 20 fills a column that has no property behind it.
            linha.Append("0");

            linha.Append(BoolParaString(paramBalancaTO.AtivaApresentacaoRelogio));
            linha.Append(BoolParaString(paramBalancaTO.AtivaBeeper));
            linha.Append(BoolParaString(paramBalancaTO.AtivaAcumulados));
            linha.Append(BoolParaString(paramBalancaTO.DigitacaoLote));
            linha.Append(BoolParaString(paramBalancaTO.AtivaModoCodigo));
            linha.Append(BoolParaString(paramBalancaTO.AtivaImprPLU));
            linha.Append(BoolParaString(paramBalancaTO.AtivaTaraProgramada));
            linha.Append(BoolParaString(paramBalancaTO.AtivaModoComunicaOpera));
            linha.Append(BoolParaString(paramBalancaTO.AtivaDataRetroativa));


            // A fixed "0" at index 30.
            linha.Append(BoolParaString(false));

            // These four enum values occupy indices 31 to 34, one digit each.
            linha.Append(((Int32)paramBalancaTO.TipoLote).ToString());
            linha.Append(((Int32)paramBalancaTO.TempoVisualizacaoPreco).ToString());
            linha.Append(((Int32)paramBalancaTO.TempoVisualizacaoDescritivo).ToString());
            linha.Append(((Int32)paramBalancaTO.TipoDescritivo).ToString());

            linha.Append(BoolParaString(paramBalancaTO.AtivaTeclado));
            linha.Append(BoolParaString(paramBalancaTO.AtivaTecla123));
            linha.Append(BoolParaString(paramBalancaTO.AtivaTeclaLiga));
            // This writes AtivaTeclaFixaPreco at index 38; the same property is written again at
            // index 46, the index LeLinha reads it from.
            linha.Append(BoolParaString(paramBalancaTO.AtivaTeclaFixaPreco));
            linha.Append(BoolParaString(paramBalancaTO.AtivaTeclaTara));
            linha.Append(BoolParaString(paramBalancaTO.AtivaReimpressao));
            linha.Append(BoolParaString(paramBalancaTO.AtivaTeclaImprimir));
            linha.Append(BoolParaString(paramBalancaTO.AtivaUsoEtiqueta));
            linha.Append(BoolParaString(paramBalancaTO.InverteImprEtiqueta));
            linha.Append(((Int32)paramBalancaTO.ControleSupervisao).ToString());
            linha.Append(BoolParaString(paramBalancaTO.ContarDia));

            linha.Append(BoolParaString(paramBalancaTO.AtivaTeclaFixaPreco));

            linha.Append(((Int32)paramBalancaTO.ModoComanda).ToString());
            linha.Append(BoolParaString(paramBalancaTO.AtivaGerenciamentoOperadores));
            linha.Append(BoolParaString(paramBalancaTO.SolicitaDataValidadeInvesDias));
            // Index 50 is written as "0", and LeLinha does not read it back.
            linha.Append(BoolParaString(false));
            linha.Append(BoolParaString(paramBalancaTO.AvancaEtiqueta));
            linha.Append(BoolParaString(paramBalancaTO.ImprimeApenasPrimeiraParteEtq));
            linha.Append(BoolParaString(paramBalancaTO.PreTaraPermanentementeAtiva));
            arquivoExportacao.WriteLine(linha.ToString());
        }

        /// <summary>
        /// Encodes a flag as "1" for true and "0" for false, the one-character form every flag
        /// column above uses.
        /// </summary>
        private string BoolParaString(bool valor)
        {
            if (valor)
                return "1";
            else
                return "0";
        }
    }
}
