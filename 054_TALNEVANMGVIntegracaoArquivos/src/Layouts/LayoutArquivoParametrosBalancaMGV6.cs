/*
 * Reads columns 43 to 54 of a fixed-width scale-parameter line after the MGV5 base reader has run,
 * and writes the whole line back out. LeLinha lets the base class parse the line first and returns
 * null if the base returned null. Otherwise it fills the newer flags and enums from
 * single-character columns. An ImportarException raised while doing so is logged, and the line
 * also yields null. EscreveLinha rebuilds all 54 columns from a ParametroBalancaTO, one character
 * per flag, so its column comments are the map that the reader's offsets must match.
 */
using System;
using System.IO;
using System.Text;
using System.Text.RegularExpressions;
using cloud.zalvivik.MGV.Shared.Enum;
using cloud.zalvivik.MGV.Shared.TO;
using TALNEVAN.MGV.Integracao.Arquivos.Exceptions;

namespace TALNEVAN.MGV.Integracao.Arquivos.Layouts
{
    public class LayoutArquivoParametrosBalancaMGV6 : LayoutArquivoParametrosBalancaMGV5
    {
        public override AbstractTO LeLinha(string linha, int unidadeNegocio)
        {
            var regexInteiro = new Regex("^[0-9]+$");
            var objeto = new ParametroBalancaTO();
            try
            {
                // The base reader fills the earlier fields. A null result means it rejected the
                // line, so no further column is read and null is passed on.
                objeto = (ParametroBalancaTO)base.LeLinha(linha, unidadeNegocio);

                if (objeto is null)
                    return null;

                // PadRight(n).Substring(n - 1, 1) reads the single character at 1-based column n.
                // A line that ends before that column is padded with blanks, so it yields an empty
                // value instead of throwing. The trimmed character goes to the helper together
                // with the code and a message id.
                objeto.AtivaUsoEtiqueta = ValorPadraoFalso(linha.PadRight(43, ' ').Substring(42, 1).Trim(), objeto.Codigo, "61545");
                objeto.InverteImprEtiqueta = ValorPadraoFalso(linha.PadRight(44, ' ').Substring(43, 1).Trim(), objeto.Codigo, "61546");

                int iCadastrar = 0;
                // A blank or non-digit at column 45 makes TryParse fail and leaves iCadastrar at
                // 0. Only 1 and 2 become a supervision mode: "2" maps to enum value 2, while "0",
                // "7" or a blank all map to NAO_CONFERIR.
                Int32.TryParse(linha.PadRight(45, ' ').Substring(44, 1), out iCadastrar);
                if (iCadastrar == 1 || iCadastrar == 2)
                {
                    objeto.ControleSupervisao = (EnumTipoControleSupervisao)iCadastrar;
                }
                else
                {
                    objeto.ControleSupervisao = EnumTipoControleSupervisao.NAO_CONFERIR;
                }

                objeto.ContarDia = ValorPadraoFalso(linha.PadRight(46, ' ').Substring(45, 1).Trim(), objeto.Codigo, "61549");
                objeto.AtivaTeclaFixaPreco = ValorPadraoFalso(linha.PadRight(47, ' ').Substring(46, 1).Trim(), objeto.Codigo, "61550");

                int iModoComanda = 0;
                // Column 48 is cast straight to the enum. Any digit 0 to 9 is kept as its numeric
                // value, and a blank or letter gives 0.
                Int32.TryParse(linha.PadRight(48, ' ').Substring(47, 1), out iModoComanda);
                objeto.ModoComanda = (EnumTipoModoComanda)iModoComanda;

                objeto.AtivaGerenciamentoOperadores = ValorPadraoFalso(linha.PadRight(49, ' ').Substring(48, 1).Trim(), objeto.Codigo, "61553");
                objeto.SolicitaDataValidadeInvesDias = ValorPadraoFalso(linha.PadRight(50, ' ').Substring(49, 1).Trim(), objeto.Codigo, "61554");

                // Column 51 is not read. Columns 52 to 54 are read only when the line actually
                // reaches them, so a shorter line leaves these properties as the TO already holds
                // them. The first two go through ValorPadraoVerdadeiro rather than
                // ValorPadraoFalso.
                if (linha.Length >= 52)
                    objeto.AvancaEtiqueta = ValorPadraoVerdadeiro(linha.PadRight(52, ' ').Substring(51, 1).Trim(), objeto.Codigo, "117073");

                if (linha.Length >= 53)
                    objeto.ImprimeApenasPrimeiraParteEtq = ValorPadraoVerdadeiro(linha.PadRight(53, ' ').Substring(52, 1).Trim(), objeto.Codigo, "61555");

                if (linha.Length >= 54)
                    objeto.PreTaraPermanentementeAtiva = ValorPadraoFalso(linha.PadRight(54, ' ').Substring(53, 1).Trim(), objeto.Codigo, "61002");

            }
            catch (ImportarException ex)
            {
                // Any ImportarException from these columns is logged with its message and extra
                // info, and the whole line is dropped by returning null.
                LogErro.GravaLogErro(ex.Message, ex.InfoAuxiliar);
                return null;
            }

            return objeto;
        }

        /// <summary>
        /// The line is built purely by position. Every Append adds exactly one character, except
        /// the two-digit code and the four-character password, so a missing or extra character
        /// shifts every later column. The trailing comments give the 1-based columns.
        /// </summary>
        public void EscreveLinha(AbstractTO TOParaTransformar, StreamWriter arquivoExportacao)
        {
            ParametroBalancaTO objeto = (ParametroBalancaTO)TOParaTransformar;
            StringBuilder linhaExportada = new StringBuilder();

            // Codigo is parsed to an int and written with at least two digits, so "5" becomes
            // "05".
            linhaExportada.Append(Convert.ToInt32(objeto.Codigo).ToString("00"));    //01 à 02
            // The password is padded with blanks or cut to exactly four characters, so "12"
            // becomes "12" followed by two blanks.
            linhaExportada.Append(objeto.Senha.PadRight(4, ' ').Substring(0, 4));    //03 à 06
            linhaExportada.Append(BoolParaString(objeto.AtivaImprTara));   //07
            linhaExportada.Append(BoolParaString(objeto.AtivaImprDataEmbalagem));   //08
            linhaExportada.Append(BoolParaString(objeto.AtivaImprDataValidade));   //09
            linhaExportada.Append(BoolParaString(objeto.AdiantaDataEmbalagem));   //10
            linhaExportada.Append(BoolParaString(objeto.AtivaImprInformacaoExtra));   //11
            linhaExportada.Append(BoolParaString(objeto.AtivaImprInformacaoNutricional));   //12
            linhaExportada.Append(BoolParaString(objeto.AtivaImprTextoGenerico));   //13
            linhaExportada.Append(BoolParaString(objeto.AtivaImprImagemCabecalho));   //14
            linhaExportada.Append(BoolParaString(objeto.AtivaImprImagemRodape));   //15
            linhaExportada.Append(BoolParaString(objeto.AtivaImprLote));   //16
            linhaExportada.Append(BoolParaString(objeto.AtivaImprHora));   //17
            linhaExportada.Append(BoolParaString(objeto.AtivaComandoImpr));   //18
            linhaExportada.Append(BoolParaString(objeto.OtimizaImpr));   //19
            linhaExportada.Append(BoolParaString(objeto.AtivaSupressao));   //20
            // Columns 21, 31 and 51 are written as a constant 0, not from the TO.
            linhaExportada.Append("0");   //21 
            linhaExportada.Append(BoolParaString(objeto.AtivaApresentacaoRelogio));   //22
            linhaExportada.Append(BoolParaString(objeto.AtivaBeeper));   //23
            linhaExportada.Append(BoolParaString(objeto.AtivaAcumulados));   //24
            linhaExportada.Append(BoolParaString(objeto.DigitacaoLote));   //25 
            linhaExportada.Append(BoolParaString(objeto.AtivaModoCodigo));   //26 
            linhaExportada.Append(BoolParaString(objeto.AtivaImprPLU));   //27
            linhaExportada.Append(BoolParaString(objeto.AtivaTaraProgramada));   //28
            linhaExportada.Append(BoolParaString(objeto.AtivaModoComunicaOpera));   //29
            linhaExportada.Append(BoolParaString(objeto.AtivaDataRetroativa));   //30
            linhaExportada.Append(BoolParaString(false));   //31
            // Enum fields are written as their integer value in a single column, which holds one
            // character only for values 0 to 9.
            linhaExportada.Append(((int)objeto.TipoLote).ToString());   //32
            linhaExportada.Append(((int)objeto.TempoVisualizacaoPreco).ToString());   //33
            linhaExportada.Append(((int)objeto.TempoVisualizacaoDescritivo).ToString());   //34
            linhaExportada.Append(((int)objeto.TipoDescritivo).ToString());   //35 
            linhaExportada.Append(BoolParaString(objeto.AtivaTeclado));   //36 
            linhaExportada.Append(BoolParaString(objeto.AtivaTecla123));   //37
            linhaExportada.Append(BoolParaString(objeto.AtivaTeclaLiga));   //38
            linhaExportada.Append(BoolParaString(objeto.AtivaTeclaFixaPreco));   //39
            linhaExportada.Append(BoolParaString(objeto.AtivaTeclaTara));   //40
            linhaExportada.Append(BoolParaString(objeto.AtivaReimpressao));   //41
            linhaExportada.Append(BoolParaString(objeto.AtivaTeclaImprimir));   //42
            linhaExportada.Append(BoolParaString(objeto.AtivaUsoEtiqueta));   //43
            linhaExportada.Append(BoolParaString(objeto.InverteImprEtiqueta));   //44
            linhaExportada.Append(((int)objeto.ControleSupervisao).ToString());   //45
            linhaExportada.Append(BoolParaString(objeto.ContarDia));   //46
            linhaExportada.Append(BoolParaString(objeto.AtivaTeclaFixaPreco));   //47
            linhaExportada.Append(((int)objeto.ModoComanda).ToString());   //48
            linhaExportada.Append(BoolParaString(objeto.AtivaGerenciamentoOperadores));   //49
            linhaExportada.Append(BoolParaString(objeto.SolicitaDataValidadeInvesDias));   //50
            linhaExportada.Append(BoolParaString(false));   //51
            linhaExportada.Append(BoolParaString(objeto.AvancaEtiqueta));   //52
            linhaExportada.Append(BoolParaString(objeto.ImprimeApenasPrimeiraParteEtq));   //53
            linhaExportada.Append(BoolParaString(objeto.PreTaraPermanentementeAtiva));   //54

            // WriteLine adds the writer's newline after the 54 characters.
            arquivoExportacao.WriteLine(linhaExportada.ToString());
        }

        /// <summary>
        /// Maps true to "1" and false to "0", the one-character form used in every flag column.
        /// </summary>
        private string BoolParaString(bool valor)
        {
            if (valor)
                return 1.ToString();
            else
                return 0.ToString();
        }
    }
}
