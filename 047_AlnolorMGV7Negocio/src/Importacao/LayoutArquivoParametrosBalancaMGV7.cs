/*
 * Parses and rebuilds one line of the fixed-width scale parameter file, adding the columns that
 * come after the ones read by the MGV5 base layout. LeLinha first lets base.LeLinha build the
 * ParametroBalancaTO. It then reads each later column by its zero-based character index, guarded
 * by the line length, so a shorter line leaves those properties as the base returned them. From
 * index 132 the line becomes '|'-separated text: three barcode field lists, then a fourth segment
 * that LeCamposDepoisCodigoBarras reads by position. Any ImportarException raised while reading is
 * logged and turns the whole line into null, while EscreveLinha writes the same positions back in
 * the same order, using BoolParaString for every flag.
 */
using Alnolor.MGV7.Comuns.Enums;
using Alnolor.MGV7.Comuns.Exceptions;
using Alnolor.MGV7.Comuns.TOs;
using Alnolor.MGV7.Negocio.Persistencia;
using System;
using System.IO;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using cloud.zalvivik.comuns.Enums;
using Alnolor.MGV7.Comuns;
using EnumTiposSolicitacoesTara = cloud.zalvivik.MGV.Shared.Enum.EnumTiposSolicitacoesTara;

namespace Alnolor.MGV7.Negocio.Importacao
{
    /// <summary>
    /// Reading and writing are both overridden here and share one column map. A column added, moved
    /// or widened in LeLinha or LeCamposDepoisCodigoBarras needs the matching change in
    /// EscreveLinha, and the other way round.
    /// </summary>
    class LayoutArquivoParametrosBalancaMGV7 : LayoutArquivoParametrosBalancaMGV5
    {
        /// <summary>
        /// Returns the filled ParametroBalancaTO, or null when the base layout returns null or when
        /// any column fails with ImportarException. Indexes 42 to 49 are read on every line. Each
        /// column after that is read only when the line holds at least the first character of that
        /// column, so shorter lines still import.
        /// </summary>
        public override AbstractTO LeLinha(string linha, int unidadeNegocio)
        {
            var regexConversor = new Regex("^[0-9]+$");
            var objeto = new ParametroBalancaTO();

            try
            {
                // The cast assumes the base layout produced a ParametroBalancaTO. A null from the
                // base is passed back unchanged, and none of the columns below are read.
                objeto = (ParametroBalancaTO) base.LeLinha(linha, unidadeNegocio);
                if (objeto == null)
                {
                    return null;
                }

                // PadRight before each Substring keeps Substring from throwing on a short line.
                // For example, a 40-character line pads to 43, index 42 is a space, and Trim hands
                // "" to ValorPadraoFalso together with objeto.Codigo and a code string for that
                // column.
                objeto.AtivaUsoEtiqueta = ValorPadraoFalso(linha.PadRight(43, ' ').Substring(42, 1).Trim(),
                    objeto.Codigo, "61545");
                objeto.InverteImprEtiqueta = ValorPadraoFalso(linha.PadRight(44, ' ').Substring(43, 1).Trim(),
                    objeto.Codigo, "61546");
                // Index 44 holds one digit. The number from TryConvert is kept only if
                // TipoControleSupervisaoEnum defines it; otherwise Check is stored, so an unknown
                // digit never rejects the line here.
                var tipoSupervisao = Alnolor.Componentes.Metodos.TryConvert(linha.PadRight(45, ' ').Substring(44, 1), 0);
                if (Enum.IsDefined(typeof(TipoControleSupervisaoEnum), tipoSupervisao))
                {
                    objeto.ControleSupervisao = (TipoControleSupervisaoEnum) tipoSupervisao;
                }
                else
                {
                    objeto.ControleSupervisao = TipoControleSupervisaoEnum.Check;
                }

                // Indexes 45 and 46 are plain flags. EscreveLinha writes ContarDia back at index
                // 45 but puts a fixed 0 at index 46, as it does at index 42, so
                // AtivaTeclaFixaPreco and AtivaUsoEtiqueta are read but not exported.
                objeto.ContarDia = ValorPadraoFalso(linha.PadRight(46, ' ').Substring(45, 1).Trim(), objeto.Codigo,
                    "61549");
                objeto.AtivaTeclaFixaPreco = ValorPadraoFalso(linha.PadRight(47, ' ').Substring(46, 1).Trim(),
                    objeto.Codigo, "61550");
                var tipoModoComandaEnum =
                    Alnolor.Componentes.Metodos.TryConvert(linha.PadRight(48, ' ').Substring(47, 1), 0);
                // Index 47 is cast straight to TipoModoComandaEnum with no Enum.IsDefined check. A
                // digit with no matching member is stored as its raw number and written back
                // unchanged by EscreveLinha.
                objeto.ModoComanda = (TipoModoComandaEnum) (tipoModoComandaEnum);
                objeto.AtivaGerenciamentoOperadores = ValorPadraoFalso(linha.PadRight(49, ' ').Substring(48, 1).Trim(),
                    objeto.Codigo, "61553");
                objeto.SolicitaDataValidadeInvesDias = ValorPadraoFalso(linha.PadRight(50, ' ').Substring(49, 1).Trim(),
                    objeto.Codigo, "61554");
                // From index 51 on, each column sits behind a length test, so a line that stops
                // early keeps the values base.LeLinha set for everything further right. Index 50
                // is not read at all, and EscreveLinha fills it with 0.
                if (linha.Length >= 52)
                {
                    // AvancaEtiqueta and ImprimeApenasPrimeiraParteEtq are the only flags in this
                    // method read through ValorPadraoVerdadeiro instead of ValorPadraoFalso.
                    objeto.AvancaEtiqueta = ValorPadraoVerdadeiro(linha.PadRight(52, ' ').Substring(51, 1).Trim(),
                        objeto.Codigo, "117073");
                }

                if (linha.Length >= 53)
                {
                    objeto.ImprimeApenasPrimeiraParteEtq = ValorPadraoVerdadeiro(
                        linha.PadRight(53, ' ').Substring(52, 1).Trim(), objeto.Codigo, "61555");
                }

                if (linha.Length >= 54)
                {
                    objeto.PreTaraPermanentementeAtiva = ValorPadraoFalso(
                        linha.PadRight(54, ' ').Substring(53, 1).Trim(), objeto.Codigo, "61002");
                }

                if (linha.Length >= 55)
                {
                    objeto.ImprimeEmPapelContinuo = ValorPadraoFalso(linha.PadRight(55, ' ').Substring(54, 1).Trim(),
                        objeto.Codigo, "123183");
                }

                if (linha.Length >= 56)
                {
                    objeto.ImprimeDadosFlexiveis = ValorPadraoFalso(linha.PadRight(56, ' ').Substring(55, 1).Trim(),
                        objeto.Codigo, "123184");
                }

                if (linha.Length >= 57)
                {
                    // Index 56 is one digit. The converted number is accepted only if it appears
                    // among the values of SolicitacaoFornecedorEnum; otherwise NaoConsiderar is
                    // stored instead of rejecting the line.
                    var solicitacaoFornecedorConvertido = Alnolor.Componentes.Metodos
                        .TryConvert(linha.PadRight(57, ' ')
                            .Substring(56, 1), 0);
                    if (Enum.GetValues(typeof(SolicitacaoFornecedorEnum)).Cast<int>().ToList()
                        .Contains(solicitacaoFornecedorConvertido))
                    {
                        objeto.SolicitacaoFornecedor = (SolicitacaoFornecedorEnum) solicitacaoFornecedorConvertido;
                    }
                    else
                    {
                        objeto.SolicitacaoFornecedor = SolicitacaoFornecedorEnum.NaoConsiderar;
                    }
                }

                if (linha.Length >= 58)
                {
                    objeto.ConsideraImgItemParte2aEtq = ValorPadraoFalso(
                        linha.PadRight(58, ' ').Substring(57, 1).Trim(), objeto.Codigo, "123187");
                }

                if (linha.Length >= 59)
                {
                    objeto.PermiteImpressaoPrecoUnitarioZerado = ValorPadraoFalso(
                        linha.PadRight(59, ' ').Substring(58, 1).Trim(), objeto.Codigo, "123188");
                }

                if (linha.Length >= 60)
                {
                    objeto.BloqueiaImpressaoAtePesoRetornarZero = ValorPadraoFalso(
                        linha.PadRight(60, ' ').Substring(59, 1).Trim(), objeto.Codigo, "123189");
                }

                if (linha.Length >= 61)
                {
                    objeto.AtivaDataSacrificio = ValorPadraoFalso(linha.PadRight(61, ' ').Substring(60, 1).Trim(),
                        objeto.Codigo, "123191");
                }

                if (linha.Length >= 62)
                {
                    objeto.ModoAutoServico = ValorPadraoFalso(linha.PadRight(62, ' ').Substring(61, 1).Trim(),
                        objeto.Codigo, "123190");
                }

                if (linha.Length >= 63)
                {
                    objeto.ExibeCodigoItemTecladoAcessoRapido = ValorPadraoFalso(
                        linha.PadRight(63, ' ').Substring(62, 1).Trim(), objeto.Codigo, "123192");
                }

                if (linha.Length >= 64)
                {
                    objeto.ExibePrecoTecladoAcessoRapido = ValorPadraoFalso(
                        linha.PadRight(64, ' ').Substring(63, 1).Trim(), objeto.Codigo, "123193");
                }

                if (linha.Length >= 65)
                {
                    // Indexes 64 and 65 hold a two-digit number, and a 65-character line reads one
                    // digit plus padding. A value that does not parse after Trim rejects the line:
                    // "07" gives 7, but two blanks give "", TryParse fails, and the
                    // ImportarException thrown here is caught at the end of LeLinha, which logs it
                    // and returns null.
                    int tempoEmSegundos;
                    if (int.TryParse(linha.PadRight(66, ' ').Substring(64, 2).Trim(), out tempoEmSegundos))
                    {
                        objeto.TempoEmSegundosParaRetornarTelaPrincipal = tempoEmSegundos;
                    }
                    else
                    {
                        throw new ImportarException("123194", objeto.Codigo);
                    }
                }

                if (linha.Length >= 67)
                {
                    objeto.BloqueiaTecladoParaLogin = ValorPadraoFalso(linha.PadRight(67, ' ').Substring(66, 1).Trim(),
                        objeto.Codigo, "123195");
                }

                if (linha.Length >= 68)
                {
                    objeto.AtivaModoQuebra = ValorPadraoFalso(linha.PadRight(68, ' ').Substring(67, 1).Trim(),
                        objeto.Codigo, "123196");
                }

                if (linha.Length >= 69)
                {
                    objeto.AtivaModoProducao = ValorPadraoFalso(linha.PadRight(69, ' ').Substring(68, 1).Trim(),
                        objeto.Codigo, "123197");
                }

                if (linha.Length >= 70)
                {
                    objeto.DesativarImpressao = ValorPadraoFalso(linha.PadRight(70, ' ').Substring(69, 1).Trim(),
                        objeto.Codigo, "123249");
                }

                if (linha.Length >= 71)
                {
                    objeto.SuprimirRDC429_ColPorcao100g = ValorPadraoFalso(
                        linha.PadRight(71, ' ').Substring(70, 1).Trim(), objeto.Codigo, "123249");
                }

                if (linha.Length >= 72)
                {
                    objeto.SuprimirRDC429_ColVD = ValorPadraoFalso(linha.PadRight(72, ' ').Substring(71, 1).Trim(),
                        objeto.Codigo, "123249");
                }

                if (linha.Length >= 73)
                {
                    objeto.SuprimirRDC429_LinhaPorcao = ValorPadraoFalso(linha.PadRight(73, ' ').Substring(72, 1).Trim(),
                        objeto.Codigo, "123249");
                }

                if (linha.Length >= 74)
                {
                    objeto.SuprimirRDC429_PorcaoEmbalagem = ValorPadraoFalso(
                        linha.PadRight(74, ' ').Substring(73, 1).Trim(), objeto.Codigo, "123249");
                }

                if (linha.Length >= 75)
                {
                    objeto.BloqueioImpressaoAbaixoPesoMinimo = ValorPadraoFalso(
                        linha.PadRight(75, ' ').Substring(74, 1).Trim(), objeto.Codigo, "27530");
                }

                if (linha.Length >= 76)
                {
                    // Indexes 75 to 79 hold five digits, matching the "00000" format EscreveLinha
                    // uses for PesoMinimoParaImpressao. For example, "00250" parses to 250, while
                    // non-numeric text in the slot rejects the line.
                    int pesoMinimoParaImpressaoConvertido;
                    if (int.TryParse(linha.PadRight(80, ' ').Substring(75, 5).Trim(),
                        out pesoMinimoParaImpressaoConvertido))
                    {
                        objeto.PesoMinimoParaImpressao = pesoMinimoParaImpressaoConvertido;
                    }
                    else
                    {
                        throw new ImportarException("27531", objeto.Codigo);
                    }
                }

                if (linha.Length >= 81)
                {
                    // The columns at indexes 80 and 81 must each be a single digit. The parsed
                    // numbers are cast to their enums without a range check, so only non-numeric
                    // text is rejected.
                    int reconhecimentoItemConvertido;
                    if (int.TryParse(linha.PadRight(81, ' ').Substring(80, 1).Trim(), out reconhecimentoItemConvertido))
                    {
                        objeto.TipoReconhecimentoItem = (ReconhecimentoItemEnum) (reconhecimentoItemConvertido);
                    }
                    else
                    {
                        throw new ImportarException("27560", objeto.Codigo);
                    }
                }

                if (linha.Length >= 82)
                {
                    int metodoReconhecimentoItemConvertido;
                    if (int.TryParse(linha.PadRight(82, ' ').Substring(81, 1).Trim(),
                        out metodoReconhecimentoItemConvertido))
                    {
                        objeto.MetodoReconhecimentoItem =
                            (MetodoReconhecimentoItemEnum) (metodoReconhecimentoItemConvertido);
                    }
                    else
                    {
                        throw new ImportarException("27561", objeto.Codigo);
                    }
                }

                if (linha.Length >= 83)
                {
                    objeto.HabilitaFalaBalanca = ValorPadraoFalso(linha.PadRight(83, ' ').Substring(82, 1).Trim(),
                        objeto.Codigo, "27562");
                }

                if (linha.Length >= 84)
                {
                    objeto.HabilitaReconhecimentoOperador = ValorPadraoFalso(
                        linha.PadRight(84, ' ').Substring(83, 1).Trim(), objeto.Codigo, "27563");
                }

                if (linha.Length >= 85)
                {
                    objeto.SuprimirRDC429_AltoEm = ValorPadraoFalso(linha.PadRight(85, ' ').Substring(84, 1).Trim(),
                        objeto.Codigo, "27564");
                }

                if (linha.Length >= 86)
                {
                    objeto.HabilitaFrisoLED = ValorPadraoFalso(linha.PadRight(86, ' ').Substring(85, 1).Trim(),
                        objeto.Codigo, "27583");
                }

                if (linha.Length >= 87)
                {
                    // PadRight(92) covers Substring(86, 6). A line of 87 to 91 characters reads a
                    // partly blank value, which is then trimmed.
                    objeto.CorFrisoLED = linha.PadRight(92, ' ').Substring(86, 6).Trim();
                }
                else
                {
                    // Lines shorter than 87 characters get this fixed text. EscreveLinha appends
                    // CorFrisoLED exactly as it is, and every later column assumes six characters
                    // here, so a shorter or longer value moves all later positions in the exported
                    // line.
                    objeto.CorFrisoLED = "0b3359";
                }

                if (linha.Length >= 93)
                {
                    objeto.FlexibilizacaoGeralDados = ValorPadraoFalso(linha.PadRight(93, ' ').Substring(92, 1).Trim(),
                        objeto.Codigo, "27591");
                }

                if (linha.Length >= 94)
                {
                    objeto.DeclaracaoSimplificadaQtdsNaoSignificativasRDC429 = ValorPadraoFalso(
                        linha.PadRight(94, ' ').Substring(93, 1).Trim(), objeto.Codigo, "2002235");
                }

                if (linha.Length >= 95)
                {
                    objeto.SolicitaNumeroEtiquetasAoImprimirItemEan13 = ValorPadraoFalso(
                        linha.PadRight(95, ' ').Substring(94, 1).Trim(), objeto.Codigo, "2002238");
                }

                if (linha.Length >= 96)
                {
                    // This is the only two-digit column past index 64 that is read through
                    // TryConvert instead of int.TryParse with an ImportarException on failure.
                    objeto.ToleranciaMinutosFalhaConexaoMGV =
                        Alnolor.Componentes.Metodos.TryConvert(linha.PadRight(97, ' ').Substring(95, 2), 0);
                }

                if (linha.Length >= 98)
                {
                    objeto.ImprimeInformacaoNutricionalComoQRCode = ValorPadraoFalso(
                        linha.PadRight(98, ' ').Substring(97, 1).Trim(), objeto.Codigo, "2002463");
                }

                if (linha.Length >= 99)
                {
                    // Indexes 98 to 103 hold three two-digit settings read one after another. The
                    // length guards differ (99, 101 and 104), but PadRight always covers the two
                    // characters taken, so a line ending inside a column yields one digit, as "3 "
                    // trimming to 3.
                    int configuracaoFormatoDataConvertida;
                    if (int.TryParse(linha.PadRight(101, ' ').Substring(98, 2).Trim(), out configuracaoFormatoDataConvertida))
                    {
                        objeto.ConfiguracaoFormatoData = configuracaoFormatoDataConvertida;
                    }
                    else
                    {
                        throw new ImportarException("37004", objeto.Codigo);
                    }
                }

                if (linha.Length >= 101)
                {
                    int configuracaoFormatoDataValidadeConvertida;
                    if (int.TryParse(linha.PadRight(103, ' ').Substring(100, 2).Trim(), out configuracaoFormatoDataValidadeConvertida))
                    {
                        objeto.ConfiguracaoFormatoDataValidade = configuracaoFormatoDataValidadeConvertida;
                    }
                    else
                    {
                        throw new ImportarException("37004", objeto.Codigo);
                    }
                }

                if (linha.Length >= 104)
                {
                    int configuracaoFormatoDataSacrificioConvertida;
                    if (int.TryParse(linha.PadRight(104, ' ').Substring(102, 2).Trim(),
                        out configuracaoFormatoDataSacrificioConvertida))
                    {
                        objeto.ConfiguracaoFormatoDataSacrificio = configuracaoFormatoDataSacrificioConvertida;
                    }
                    else
                    {
                        throw new ImportarException("37004", objeto.Codigo);
                    }
                }

                if (linha.Length >= 106)
                {
                    // Indexes 104 to 116 hold two-digit numbers at 104, 107, 110, 112 and 114,
                    // with flags at 106, 109 and 116. These match the "00" formats and flags that
                    // EscreveLinha writes in the same order.
                    int apresentacaoEAN13Convertida;
                    if (int.TryParse(linha.PadRight(106, ' ').Substring(104, 2).Trim(), out apresentacaoEAN13Convertida))
                    {
                        objeto.ApresentacaoEAN13 = apresentacaoEAN13Convertida;
                    }
                    else
                    {
                        throw new ImportarException("37007", objeto.Codigo);
                    }
                }

                if (linha.Length >= 107)
                {
                    objeto.UtilizaIndicadorUso =
                        ValorPadraoFalso(linha.PadRight(107, ' ').Substring(106, 1).Trim(), objeto.Codigo, "37007");
                }

                if (linha.Length >= 109)
                {
                    int numeroDigitosCodigoEAN13Convertido;
                    if (int.TryParse(linha.PadRight(109, ' ').Substring(107, 2).Trim(),
                        out numeroDigitosCodigoEAN13Convertido))
                    {
                        objeto.NumeroDigitosCodigoEAN13 = numeroDigitosCodigoEAN13Convertido;
                    }
                    else
                    {
                        throw new ImportarException("37007", objeto.Codigo);
                    }
                }

                if (linha.Length >= 110)
                {
                    objeto.ImprimeUltimoDigitoEAN13 = ValorPadraoFalso(
                        linha.PadRight(110, ' ').Substring(109, 1).Trim(), objeto.Codigo, "37007");
                }

                if (linha.Length >= 112)
                {
                    int tipoCODE128Convertido;
                    if (int.TryParse(linha.PadRight(112, ' ').Substring(110, 2).Trim(), out tipoCODE128Convertido))
                    {
                        objeto.TipoCODE128 = (TipoCode128Enum) tipoCODE128Convertido;
                    }
                    else
                    {
                        throw new ImportarException("37007", objeto.Codigo);
                    }
                }

                if (linha.Length >= 114)
                {
                    int configuracaoGS1;
                    if (int.TryParse(linha.PadRight(114, ' ').Substring(112, 2).Trim(), out configuracaoGS1))
                    {
                        objeto.ConfiguracaoGS1 = configuracaoGS1;
                    }
                    else
                    {
                        throw new ImportarException("37007", objeto.Codigo);
                    }
                }

                if (linha.Length >= 116)
                {
                    int digitoDestaqueConvertido;
                    if (int.TryParse(linha.PadRight(116, ' ').Substring(114, 2).Trim(), out digitoDestaqueConvertido))
                    {
                        objeto.DigitoDestaque = digitoDestaqueConvertido;
                    }
                    else
                    {
                        throw new ImportarException("37007", objeto.Codigo);
                    }
                }

                if (linha.Length >= 117)
                {
                    objeto.ImprimeFundoReverso =
                        ValorPadraoFalso(linha.PadRight(117, ' ').Substring(116, 1).Trim(), objeto.Codigo, "37007");
                }

                if (linha.Length >= 123)
                {
                    // Indexes 117 to 122 form a six-character field, parsed as an integer and cast
                    // to PrecoPromocionalEnum without a range check. EscreveLinha writes it back
                    // with the "000000" format, so 3 becomes "000003".
                    int precoPromocionalConvertido;
                    if (int.TryParse(linha.PadRight(123, ' ').Substring(117, 6).Trim(), out precoPromocionalConvertido))
                    {
                        objeto.PrecoPromocional = (PrecoPromocionalEnum)precoPromocionalConvertido;
                    }
                    else
                    {
                        throw new ImportarException("37007", objeto.Codigo);
                    }
                }

                if (linha.Length >= 124)
                {
                    objeto.PrecoSolicitado =
                        ValorPadraoFalso(linha.PadRight(124, ' ').Substring(123, 1).Trim(), objeto.Codigo, "37007");
                }

                if (linha.Length >= 126)
                {
                    int tipoQRCode;
                    if (int.TryParse(linha.PadRight(126, ' ').Substring(124, 2).Trim(), out tipoQRCode))
                    {
                        objeto.TipoQRCode = (EnumMGVTiposQRCode) tipoQRCode;
                    }
                    else
                    {
                        throw new ImportarException("37007", objeto.Codigo);
                    }
                }

                if (linha.Length >= 127)
                {
                    objeto.ImprimeLegendaQRCode =
                        ValorPadraoFalso(linha.PadRight(127, ' ').Substring(126, 1).Trim(), objeto.Codigo, "37007");
                }

                if (linha.Length >= 128)
                {
                    objeto.ImprimeIdentificacaoAIQRCode =
                        ValorPadraoFalso(linha.PadRight(128, ' ').Substring(127, 1).Trim(), objeto.Codigo, "37007");
                }

                if (linha.Length >= 129)
                {

                    objeto.MontaDigitalLinkQRCode = ValorPadraoFalso(linha.PadRight(129, ' ').Substring(128, 1).Trim(), objeto.Codigo, "37007");
                }

                if (linha.Length >= 131)
                {
                    int codigoBarras;
                    if (int.TryParse(linha.PadRight(131, ' ').Substring(129, 2).Trim(), out codigoBarras))
                    {
                        objeto.ConfiguracaoEAN13 = (TipoCodigoBarrasEnum)codigoBarras;
                    }
                    else
                    {
                        throw new ImportarException("37007", objeto.Codigo);
                    }
                }

                if (linha.Length >= 132)
                {
                    objeto.PermiteConfiguracaoCodigoBarras = ValorPadraoFalso(linha.PadRight(132, ' ').Substring(131, 1).Trim(), objeto.Codigo, "37007");
                }

                if (linha.Length >= 133)
                {
                    // From index 132 the rest of the line is split on '|', and the first three
                    // pieces become CamposCode128, CamposQRCode and CamposQRCodeLegenda.
                    // ElementAtOrDefault returns null for a missing piece and ?? turns that into
                    // "", so "ABC|DEF" gives "ABC", "DEF" and "", each trimmed.
                    var camposCodigoBarras = linha.Substring(132).Split('|');
                    objeto.CamposCode128 = camposCodigoBarras.ElementAtOrDefault(0)?.Trim() ?? string.Empty;
                    objeto.CamposQRCode = camposCodigoBarras.ElementAtOrDefault(1)?.Trim() ?? string.Empty;
                    objeto.CamposQRCodeLegenda = camposCodigoBarras.ElementAtOrDefault(2)?.Trim() ?? string.Empty;
                }

                // Called even when the line is too short for the barcode section; a line with
                // fewer than three '|' has no fourth segment, so that method returns at once. It
                // sits inside the try, so an ImportarException it throws also ends in the catch
                // below.
                LeCamposDepoisCodigoBarras(linha, objeto);
            }

            catch (ImportarException ie)
            {
                // Only ImportarException is handled here; any other exception leaves LeLinha to
                // its caller. The message and InfoAuxiliar go to LogErro.GravaLogErro, and the
                // method returns null instead of a partly filled object.
                LogErro.GravaLogErro(ie.Message, new[] { ie.InfoAuxiliar });
                return null;
            }

            // Reached only when every column the line is long enough to hold was read without an
            // ImportarException.
            return objeto;
        }

        /// <summary>
        /// Reads the block after the third '|' by fixed positions inside that block. Index 0 is a
        /// flag, 1 to 5 and 6 to 10 are Faixa1 and Faixa2, 11 to 12 is TiposDeSolicitacaoTara, 13
        /// is a flag, and 14, 15 and 16 are single digits, mirroring the last eight appends of
        /// EscreveLinha. It splits the full line, not the text after index 132, so it relies on no
        /// '|' appearing in the fixed-width part.
        /// </summary>
        private void LeCamposDepoisCodigoBarras(string linhaCompleta, ParametroBalancaTO objeto)
        {
            // Index 3 of the split is the text after the third '|'; ElementAtOrDefault yields null
            // when the line has fewer pieces.
            var objetoConcatenado = linhaCompleta.Split('|').ElementAtOrDefault(3);

            // A null segment, or an empty one when the line ends right after the third '|', leaves
            // all these properties as they were.
            if (string.IsNullOrEmpty(objetoConcatenado))
            {
                return;
            }

            if (objetoConcatenado.Length >= 1)
            {
                objeto.HabilitaPrecoPorFaixa = ValorPadraoFalso(objetoConcatenado.PadRight(1, ' ')
                    .Substring(0, 1).Trim(),
                    objeto.Codigo, "37008");
            }

            if (objetoConcatenado.Length >= 6)
            {
                // Faixa1 and Faixa2 are parsed with double.TryParse, which follows the current
                // culture. EscreveLinha formats them with "00000", which drops any fraction by
                // rounding and pads to five digits, so 12.4 is exported as "00012" and read back
                // as 12.
                double faixa1Tratada;
                if (double.TryParse(objetoConcatenado.PadRight(6, ' ')
                    .Substring(1, 5).Trim(), out faixa1Tratada))
                {
                    objeto.Faixa1 = faixa1Tratada;
                }
                else
                {
                    throw new ImportarException("2002529", objeto.Codigo);
                }
            }

            if (objetoConcatenado.Length >= 11)
            {
                double faixa2Tratada;
                if (double.TryParse(objetoConcatenado.PadRight(11, ' ')
                    .Substring(6, 5).Trim(), out faixa2Tratada))
                {
                    objeto.Faixa2 = faixa2Tratada;
                }
                else
                {
                    throw new ImportarException("2002529", objeto.Codigo);
                }
            }

            if (objetoConcatenado.Length >= 12)
            {
                int tipoDeSolicitacaoTara;
                // Indexes 11 and 12 are parsed as a number. A number that
                // EnumTiposSolicitacoesTara does not define falls back to Todas, while text that
                // is not a number throws ImportarException and rejects the whole line in LeLinha.
                // With a 12-character segment only index 11 exists, so one digit is read.
                if (int.TryParse(objetoConcatenado.PadRight(13, ' ')
                    .Substring(11, 2).Trim(), out tipoDeSolicitacaoTara))
                {
                    if (Enum.IsDefined(typeof(EnumTiposSolicitacoesTara), tipoDeSolicitacaoTara))
                    {
                        objeto.TiposDeSolicitacaoTara = (EnumTiposSolicitacoesTara) tipoDeSolicitacaoTara;
                    }
                    else
                    {
                        objeto.TiposDeSolicitacaoTara = EnumTiposSolicitacoesTara.Todas;
                    }
                }
                else
                {
                    throw new ImportarException("55538", objeto.Codigo);
                }
            }

            if (objetoConcatenado.Length >= 14)
            {
                // AtivaTaraProgramada is also written at index 27 of the fixed-width part. When
                // this segment is long enough, the value read here replaces any value base.LeLinha
                // set.
                objeto.AtivaTaraProgramada =
                    ValorPadraoFalso(objetoConcatenado.PadRight(14, ' ').Substring(13, 1).Trim(),
                        objeto.Codigo, "55538");
            }

            if (objetoConcatenado.Length >= 15)
            {
                int configuracaoLegendaEspacamento;
                
                // Indexes 14 and 15 both use ConfiguracaoLegendaEnum and fall back to Medio for an
                // undefined digit. A blank or a non-digit throws ImportarException and rejects the
                // line.
                if (int.TryParse(objetoConcatenado.PadRight(15, ' ').Substring(14, 1).Trim(),
                    out configuracaoLegendaEspacamento))
                {
                    if (Enum.IsDefined(typeof(ConfiguracaoLegendaEnum), configuracaoLegendaEspacamento))
                    {
                        objeto.EspacamentoLegenda = (ConfiguracaoLegendaEnum)configuracaoLegendaEspacamento;
                    }
                    else
                    {
                        objeto.EspacamentoLegenda= ConfiguracaoLegendaEnum.Medio;
                    }
                }
                else
                {
                    throw new ImportarException("37046", objeto.Codigo);
                }
            }

            if (objetoConcatenado.Length >= 16)
            {
                int tamanhoLegendaConvertido;

                if (int.TryParse(objetoConcatenado.PadRight(16, ' ').Substring(15, 1).Trim(),
                    out tamanhoLegendaConvertido))
                {
                    if (Enum.IsDefined(typeof(ConfiguracaoLegendaEnum), tamanhoLegendaConvertido))
                    {
                        objeto.TamanhoLegenda = (ConfiguracaoLegendaEnum)tamanhoLegendaConvertido;
                    }
                    else
                    {
                        objeto.TamanhoLegenda = ConfiguracaoLegendaEnum.Medio;
                    }
                }
                else
                {
                    throw new ImportarException("37046", objeto.Codigo);
                }
            }

            if (objetoConcatenado.Length >= 17)
            {
                int comportamentoArmazenamentoTransacoesCheio;
                // An undefined digit at index 16 falls back to ApagarTodasTransacoes, while a
                // non-digit rejects the line.
                if (int.TryParse(objetoConcatenado.PadRight(17, ' ').Substring(16, 1).Trim(), out comportamentoArmazenamentoTransacoesCheio))
                {
                    if (Enum.IsDefined(typeof(ComportamentoArmazenamentoTransacoesCheioEnum), comportamentoArmazenamentoTransacoesCheio))
                    {
                        objeto.ComportamentoArmazenamentoTransacoesCheio = (ComportamentoArmazenamentoTransacoesCheioEnum)comportamentoArmazenamentoTransacoesCheio;
                    }
                    else
                    {
                        objeto.ComportamentoArmazenamentoTransacoesCheio = ComportamentoArmazenamentoTransacoesCheioEnum.ApagarTodasTransacoes;
                    }
                }
                else
                {
                    throw new ImportarException("37007", objeto.Codigo);
                }
            }
        }

        /// <summary>
        /// Passes unidadeNegocio straight to the MGV5 base constructor; this class declares no
        /// state of its own.
        /// </summary>
        public LayoutArquivoParametrosBalancaMGV7(int unidadeNegocio) : base(unidadeNegocio)
        {
        }

        /// <summary>
        /// Rebuilds the line in the column order LeLinha reads, writing one WriteLine per call.
        /// Unpadded numbers such as TipoLote, TipoDescritivo, ControleSupervisao and ModoComanda
        /// must stay single digits for that order to hold. Under that condition the fixed zeros
        /// land on indexes LeLinha skips or overrides, such as 42, 46 and 50.
        /// </summary>
        public override void EscreveLinha(AbstractTO TOParaTransformar, StreamWriter arquivoExportacao)
        {
            var parametro = (ParametroBalancaTO) TOParaTransformar;
            var linhaGerada = new StringBuilder();
            // Convert.ToInt32 plus "00" gives at least two digits, so 7 becomes "07". A code of
            // 100 or more produces three characters and pushes every later column one place right.
            linhaGerada.Append((Convert.ToInt32(parametro.Codigo).ToString("00")));
            // Senha always takes exactly four characters at indexes 2 to 5: "12" is padded to "12
            // " and "123456" is cut to "1234".
            linhaGerada.Append(parametro.Senha.PadRight(4, ' ').Substring(0, 4));
            linhaGerada.Append(BoolParaString(parametro.AtivaImprTara));
            linhaGerada.Append(BoolParaString(parametro.AtivaImprDataEmbalagem));
            linhaGerada.Append(BoolParaString(parametro.AtivaImprDataValidade));
            linhaGerada.Append(BoolParaString(parametro.AdiantaDataEmbalagem));
            linhaGerada.Append(BoolParaString(parametro.AtivaImprInformacaoExtra));
            linhaGerada.Append(BoolParaString(parametro.AtivaImprInformacaoNutricional));
            linhaGerada.Append(BoolParaString(parametro.AtivaImprTextoGenerico));
            linhaGerada.Append(BoolParaString(parametro.AtivaImprImagemCabecalho));
            linhaGerada.Append(BoolParaString(parametro.AtivaImprImagemRodape));
            linhaGerada.Append(BoolParaString(parametro.AtivaImprLote));
            linhaGerada.Append(BoolParaString(parametro.AtivaImprHora));
            linhaGerada.Append(BoolParaString(parametro.AtivaComandoImpr));
            // Indexes 18 to 20 are written as fixed values regardless of the object.
            linhaGerada.Append(BoolParaString(false)); // Planilha de pre tara
            linhaGerada.Append(BoolParaString(false)); // Tecla de impressão
            linhaGerada.Append("0"); // Métodos de seleção do item
            linhaGerada.Append(BoolParaString(parametro.AtivaApresentacaoRelogio));
            linhaGerada.Append(BoolParaString(parametro.AtivaBeeper));
            linhaGerada.Append(BoolParaString(parametro.AtivaAcumulados));
            linhaGerada.Append(BoolParaString(parametro.DigitacaoLote));
            linhaGerada.Append(BoolParaString(parametro.AtivaModoCodigo));
            linhaGerada.Append(BoolParaString(parametro.AtivaImprPLU));
            linhaGerada.Append(BoolParaString(parametro.AtivaTaraProgramada));
            linhaGerada.Append(BoolParaString(parametro.AtivaModoComunicaOpera));
            // AtivaDataRetroativa is exported only when FuncionalidadeAtiva reports Balconista as
            // active. Otherwise index 29 is written as 0, whatever the object holds.
            linhaGerada.Append(
                BoolParaString(FuncionalidadesSistemaNegocio.FuncionalidadeAtiva(FuncionalidadesSistemaEnum.Balconista)
                    ? parametro.AtivaDataRetroativa
                    : false));
            linhaGerada.Append(BoolParaString(false)); // Peso minimo para padronizacao
            // TipoLote and TipoDescritivo use plain ToString with no padding, so each fills one
            // character only while its value is between 0 and 9.
            linhaGerada.Append(((int) parametro.TipoLote).ToString());
            linhaGerada.Append(0.ToString()); // número do lote
            linhaGerada.Append(0.ToString());
            linhaGerada.Append(((int) parametro.TipoDescritivo).ToString()); // Número de descritivos
            // Indexes 35 to 39 are filler zeros, as are the fixed appends at 41, 42, 46 and 50
            // further down.
            linhaGerada.Append(BoolParaString(false));
            linhaGerada.Append(BoolParaString(false));
            linhaGerada.Append(BoolParaString(false));
            linhaGerada.Append(BoolParaString(false));
            linhaGerada.Append(BoolParaString(false));
            linhaGerada.Append(BoolParaString(parametro.AtivaReimpressao));
            linhaGerada.Append(BoolParaString(false));
            linhaGerada.Append(BoolParaString(false));
            linhaGerada.Append(BoolParaString(parametro.InverteImprEtiqueta));
            linhaGerada.Append(((int) parametro.ControleSupervisao).ToString());
            linhaGerada.Append(BoolParaString(parametro.ContarDia));
            linhaGerada.Append(BoolParaString(false));
            linhaGerada.Append(((int) parametro.ModoComanda).ToString());
            linhaGerada.Append(BoolParaString(parametro.AtivaGerenciamentoOperadores));
            linhaGerada.Append(BoolParaString(parametro.SolicitaDataValidadeInvesDias));
            linhaGerada.Append(BoolParaString(false));
            linhaGerada.Append(BoolParaString(parametro.AvancaEtiqueta));
            linhaGerada.Append(BoolParaString(parametro.ImprimeApenasPrimeiraParteEtq));
            linhaGerada.Append(BoolParaString(parametro.PreTaraPermanentementeAtiva));
            linhaGerada.Append(BoolParaString(parametro.ImprimeEmPapelContinuo));
            linhaGerada.Append(BoolParaString(parametro.ImprimeDadosFlexiveis));
            linhaGerada.Append(((int) parametro.SolicitacaoFornecedor).ToString());
            linhaGerada.Append(BoolParaString(parametro.ConsideraImgItemParte2aEtq));
            linhaGerada.Append(BoolParaString(parametro.PermiteImpressaoPrecoUnitarioZerado));
            linhaGerada.Append(BoolParaString(parametro.BloqueiaImpressaoAtePesoRetornarZero));
            linhaGerada.Append(BoolParaString(parametro.AtivaDataSacrificio));
            linhaGerada.Append(BoolParaString(parametro.ModoAutoServico));
            linhaGerada.Append(BoolParaString(parametro.ExibeCodigoItemTecladoAcessoRapido));
            linhaGerada.Append(BoolParaString(parametro.ExibePrecoTecladoAcessoRapido));
            // Two-digit fields use "00", matching the two characters LeLinha takes at indexes 64
            // and 65; 5 is written as "05".
            linhaGerada.Append(parametro.TempoEmSegundosParaRetornarTelaPrincipal.ToString("00"));
            linhaGerada.Append(BoolParaString(parametro.BloqueiaTecladoParaLogin));
            linhaGerada.Append(BoolParaString(parametro.AtivaModoQuebra));
            linhaGerada.Append(BoolParaString(parametro.AtivaModoProducao));
            linhaGerada.Append(BoolParaString(parametro.DesativarImpressao));
            linhaGerada.Append(BoolParaString(parametro.SuprimirRDC429_ColPorcao100g));
            linhaGerada.Append(BoolParaString(parametro.SuprimirRDC429_ColVD));
            linhaGerada.Append(BoolParaString(parametro.SuprimirRDC429_LinhaPorcao));
            linhaGerada.Append(BoolParaString(parametro.SuprimirRDC429_PorcaoEmbalagem));
            linhaGerada.Append(BoolParaString(parametro.BloqueioImpressaoAbaixoPesoMinimo));
            // Five digits fill indexes 75 to 79, the slot LeLinha parses for
            // PesoMinimoParaImpressao.
            linhaGerada.Append(parametro.PesoMinimoParaImpressao.ToString("00000"));
            linhaGerada.Append(((int) parametro.TipoReconhecimentoItem).ToString());
            linhaGerada.Append(((int) parametro.MetodoReconhecimentoItem).ToString());
            linhaGerada.Append(BoolParaString(parametro.HabilitaFalaBalanca));
            linhaGerada.Append(BoolParaString(parametro.HabilitaReconhecimentoOperador));
            linhaGerada.Append(BoolParaString(parametro.SuprimirRDC429_AltoEm));
            linhaGerada.Append(BoolParaString(parametro.HabilitaFrisoLED));
            // Written as it is, with no padding or cut, unlike Senha. The next flag lands at index
            // 92 only when CorFrisoLED is exactly six characters.
            linhaGerada.Append(parametro.CorFrisoLED);
            linhaGerada.Append(BoolParaString(parametro.FlexibilizacaoGeralDados));
            linhaGerada.Append(BoolParaString(parametro.DeclaracaoSimplificadaQtdsNaoSignificativasRDC429));
            linhaGerada.Append(BoolParaString(parametro.SolicitaNumeroEtiquetasAoImprimirItemEan13));
            linhaGerada.Append(parametro.ToleranciaMinutosFalhaConexaoMGV.ToString("00"));
            linhaGerada.Append(BoolParaString(parametro.ImprimeInformacaoNutricionalComoQRCode));
            linhaGerada.Append(parametro.ConfiguracaoFormatoData.ToString("00"));
            linhaGerada.Append(parametro.ConfiguracaoFormatoDataValidade.ToString("00"));
            linhaGerada.Append(parametro.ConfiguracaoFormatoDataSacrificio.ToString("00"));
            linhaGerada.Append(parametro.ApresentacaoEAN13.ToString("00"));
            linhaGerada.Append(BoolParaString(parametro.UtilizaIndicadorUso));
            linhaGerada.Append(parametro.NumeroDigitosCodigoEAN13.ToString("00"));
            linhaGerada.Append(BoolParaString(parametro.ImprimeUltimoDigitoEAN13));
            linhaGerada.Append(((int) parametro.TipoCODE128).ToString("00"));
            linhaGerada.Append(parametro.ConfiguracaoGS1.ToString("00"));
            linhaGerada.Append(parametro.DigitoDestaque.ToString("00"));
            linhaGerada.Append(BoolParaString(parametro.ImprimeFundoReverso));
            // Six digits fill indexes 117 to 122, the width LeLinha parses for PrecoPromocional.
            linhaGerada.Append(((int)parametro.PrecoPromocional).ToString("000000"));
            linhaGerada.Append(BoolParaString(parametro.PrecoSolicitado));
            linhaGerada.Append(((int) parametro.TipoQRCode).ToString("00"));
            linhaGerada.Append(BoolParaString(parametro.ImprimeLegendaQRCode));
            linhaGerada.Append(BoolParaString(parametro.ImprimeIdentificacaoAIQRCode));
            linhaGerada.Append(BoolParaString(parametro.MontaDigitalLinkQRCode));
            linhaGerada.Append(((int) parametro.ConfiguracaoEAN13).ToString("00"));
            linhaGerada.Append(BoolParaString(parametro.PermiteConfiguracaoCodigoBarras));
            // Each list is followed by '|', so the tail block starts after the third '|', which is
            // where LeCamposDepoisCodigoBarras looks for it. A '|' inside any of these lists would
            // shift that block.
            linhaGerada.Append(parametro.CamposCode128).Append('|');
            linhaGerada.Append(parametro.CamposQRCode).Append('|');
            linhaGerada.Append(parametro.CamposQRCodeLegenda).Append('|');
            linhaGerada.Append(BoolParaString(parametro.HabilitaPrecoPorFaixa));
            // The "00000" custom format pads but never truncates. A value of 123456 is written as
            // six digits and moves TiposDeSolicitacaoTara and every field after it one place
            // right.
            linhaGerada.Append(parametro.Faixa1.ToString("00000"));
            linhaGerada.Append(parametro.Faixa2.ToString("00000"));
            linhaGerada.Append(((int) parametro.TiposDeSolicitacaoTara).ToString("00"));
            linhaGerada.Append(BoolParaString(parametro.AtivaTaraProgramada));
            linhaGerada.Append(((int) parametro.EspacamentoLegenda).ToString());
            linhaGerada.Append(((int) parametro.TamanhoLegenda).ToString());
            // For values 0 to 9, the "0" format gives the same single digit as plain ToString. The
            // tail ends here, and WriteLine adds the line terminator.
            linhaGerada.Append(((int) parametro.ComportamentoArmazenamentoTransacoesCheio).ToString("0"));
            arquivoExportacao.WriteLine(linhaGerada.ToString());
        }

        /// <summary>
        /// Encodes a flag as the single character "1" for true or "0" for false, the one-character
        /// width every flag column in this layout assumes.
        /// </summary>
        private string BoolParaString(bool valor)
        {
            return (valor ? 1 : 0).ToString();
        }
    }
}
