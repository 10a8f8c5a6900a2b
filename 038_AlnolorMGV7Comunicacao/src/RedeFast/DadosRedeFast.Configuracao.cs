/*
 * Builds the scale's settings block as bytes. It fills one Estruturas.ConfiguracaoComOperador from
 * the scale's parameters (ParametrosBalanca), the application settings (ConfiguracaoAplicacao),
 * the security policy (PoliticaSeguranca) and DadosParaRedeFast, then serialises the whole
 * structure or only a nested part of it, depending on the flags. The bytes are queued through
 * AdicionaDados, and their length is recorded in HeaderFast. The private helpers below turn texts
 * into fixed-length fields, field lists into bit masks and a hex colour into RGB bytes. The build
 * also writes defaults back into shared state (display times, OrdemCamposEtiqueta,
 * SequencialCode128AlphaNumeric, the CamposCode128 list), so later reads of those members see the
 * adjusted values.
 */
using System;
using System.Linq;
using System.Runtime.InteropServices;
using System.Text;
using Alnolor.Componentes;
using Alnolor.MGV7.Comuns.Enums;
using Alnolor.MGV7.Comuns.TOs;
using Alnolor.MGV7.Comuns.Utils;
using PRIRALIX.MGV.Comunicacao.DesktopService;

namespace Alnolor.MGV7.Comunicacao.RedeFast
{
    public partial class DadosRedeFast
    {
        /// <summary>
        /// Fills every field of the settings structure and serialises it. It returns the serialised
        /// bytes whether or not AdicionaDados accepts them, but HeaderFast.ConfiguracaoTransmitir
        /// is set only on acceptance. Calling it again rebuilds the structure from scratch. The
        /// defaults it wrote into shared members on the first call are then already in place.
        /// </summary>
        private byte[] BytesDadosRedeFast()
        {
            Estruturas.ConfiguracaoComOperador dadosRedeFast = new Estruturas.ConfiguracaoComOperador();

            //Dados 1 - Parâmetros de Balança
            byte[] BytesDados = null;
            // The scratch buffer is exactly the marshalled size of the structure, so it maps
            // one-to-one onto every field, nested ones included.
            byte[] bufferSaida = new byte[Marshal.SizeOf(dadosRedeFast)];
            // Fills the buffer with '0' bytes and marshals it back into the structure. Every field
            // that is not set below therefore starts as ASCII '0', not binary zero. It also gives
            // the structure's array fields their marshalled lengths, which the .Length-based
            // copies further down depend on.
            Metodos.MemSet(bufferSaida, 0x30/*'0'*/);
            // ByteArrayToStructure takes a ref object, so the structure is boxed here and unboxed
            // on the next lines. Assigning from the boxed copy is what carries the '0' fill into
            // dadosRedeFast.
            object estruturaDados = dadosRedeFast;
            Metodos.ByteArrayToStructure(bufferSaida, ref estruturaDados);
            dadosRedeFast = (Estruturas.ConfiguracaoComOperador)estruturaDados;
            dadosRedeFast.CfgFlex.CfgGeral.Beeper = ScaleUtilities.ToDigitByte(ParametrosBalanca.AtivaBeeper);
            dadosRedeFast.CfgFlex.CfgGeral.ImpressaoAutomatica = ScaleUtilities.ToDigitByte(ParametrosBalanca.AtivaComandoImpr);
            // The enum's numbers are one higher than the values the scale expects, so the enum
            // value 1 goes out as 0.
            dadosRedeFast.CfgFlex.CfgGeral.TipoDescritivo = ScaleUtilities.ToDigitByte((int)ParametrosBalanca.TipoDescritivo - 1);
            dadosRedeFast.CfgFlex.CfgGeral.SupressaoDeZeros = ScaleUtilities.ToDigitByte(ParametrosBalanca.AtivaSupressao);
            // The flag is inverted: an active code mode is sent as false, and an inactive one as
            // true.
            dadosRedeFast.CfgFlex.CfgGeral.ModoCodigo = ScaleUtilities.ToDigitByte(!ParametrosBalanca.AtivaModoCodigo);

            //A senha no MGV é diferente do limite da senha apresentada para o operador, e hoje pode chegar até 7 dígitos no MGV na tela,
            //na balança aceita apenos 4 digitos,
            string senha = ParametrosBalanca.Senha.Trim().PadLeft(4, '0');


            // PadLeft only lengthens, so a password of "12" becomes "0012", while one longer than
            // 4 characters keeps all its characters.
            dadosRedeFast.CfgFlex.CfgGeral.Senha = Metodos.ConvertStringToByteList(senha);
            // The label code field always carries the fixed text "Barramento", whatever the
            // scale's settings.
            dadosRedeFast.CfgFlex.CfgGeral.CodigoDaEtiqueta = Metodos.ConvertStringToByteList("Barramento");
            dadosRedeFast.CfgFlex.CfgGeral.ImpressaoTextoGenerico = ScaleUtilities.ToDigitByte(ParametrosBalanca.AtivaImprTextoGenerico);
            dadosRedeFast.CfgFlex.CfgGeral.EtiquetaPersonalizada = ScaleUtilities.ToDigitByte(false);
            dadosRedeFast.CfgFlex.CfgGeral.MostraRelogio = ScaleUtilities.ToDigitByte(ParametrosBalanca.AtivaApresentacaoRelogio);



            // An Invalido display time is replaced by UmaHora inside ParametrosBalanca itself, not
            // only in the outgoing block. The parameter object keeps UmaHora after this call.
            if (ParametrosBalanca.TempoVisualizacaoDescritivo == TempoVisualizacaoDisplayEnum.Invalido)
            {
                ParametrosBalanca.TempoVisualizacaoDescritivo = TempoVisualizacaoDisplayEnum.UmaHora;
            }
            if (ParametrosBalanca.TempoVisualizacaoPreco == TempoVisualizacaoDisplayEnum.Invalido)
            {
                ParametrosBalanca.TempoVisualizacaoPreco = TempoVisualizacaoDisplayEnum.UmaHora;
            }

            dadosRedeFast.CfgFlex.CfgGeral.TempoVisualizacaoDescritivo = ScaleUtilities.ToDigitByte((int)ParametrosBalanca.TempoVisualizacaoDescritivo);
            dadosRedeFast.CfgFlex.CfgGeral.TempoVisualizacaoPreco = ScaleUtilities.ToDigitByte((int)ParametrosBalanca.TempoVisualizacaoPreco);
            // The check digit is enabled when either the application uses it or calculates it
            // during import.
            dadosRedeFast.CfgFlex.CfgGeral.DigitoVerificador = ScaleUtilities.ToDigitByte(ConfiguracaoAplicacao.UtilizaDv || ConfiguracaoAplicacao.CalculaDvNaImportacao);


            // The currency unit is right-aligned in at least 4 characters with leading spaces:
            // "R$" becomes "  R$". A longer unit is not shortened.
            string UN = UnidadeMonetaria.Trim().PadLeft(4, ' ');
            dadosRedeFast.CfgFlex.CfgGeral.UnidadeMonetaria = Metodos.ConvertStringToByteList(UN);
            DateTime dataHora = DateTime.Now;

            // The offset is in hours and may be negative to move the clock back. A value of 0
            // leaves the local time as it is.
            if (ConfiguracaoAplicacao.DiferencadeHoraParaServidorGlobal != 0)
            {
                dataHora = dataHora.AddHours(ConfiguracaoAplicacao.DiferencadeHoraParaServidorGlobal);
            }
            dadosRedeFast.CfgFlex.CfgGeral.DataHora = Metodos.ConvertStringToByteList(this.FormataDataHora(dataHora));

            int strSelecaoArquivosMensagens = SelecaoArquivosMensagens;
            // The messages file name goes into the department code field: SelecaoArquivosMensagens
            // = 3 gives "Mensagens3.msg".
            dadosRedeFast.CfgFlex.CfgGeral.CodigoDoDepartamento = Metodos.ConvertStringToByteList(string.Format("Mensagens{0}.msg", strSelecaoArquivosMensagens));

            dadosRedeFast.CfgFlex.CfgGeral.Tara = ScaleUtilities.ToDigitByte(ParametrosBalanca.AtivaImprTara);


            // Volume checking is sent as supervision type 1, whatever number ConferenciaVolume has
            // in its enum. Every other type is sent as its own enum number.
            // HabilitaSupervisaoAutomatica further down is derived from the same test.
            if (ParametrosBalanca.ControleSupervisao == TipoControleSupervisaoEnum.ConferenciaVolume)
            {
                dadosRedeFast.CfgFlex.CfgGeral.ControleDeSupervisao = ScaleUtilities.ToDigitByte(1);
            }
            else
            {
                dadosRedeFast.CfgFlex.CfgGeral.ControleDeSupervisao = ScaleUtilities.ToDigitByte((int)ParametrosBalanca.ControleSupervisao);
            }


            // Barcode and QR code settings come from the scale's own parameters only when both the
            // security policy and the scale allow it. Otherwise the application-wide settings are
            // used. Both branches fill the same set of fields in the same order, so a field added
            // to one must be added to the other.
            if (PoliticaSeguranca.HabilitaConfiguracaoCodigoBarrasEmParamBal && ParametrosBalanca.PermiteConfiguracaoCodigoBarras)
            {
                // Only the source of these values changes between the two branches. The encodings
                // (ToDigitByte, raw byte casts, Convert.ToByte) are the same on each side.
                dadosRedeFast.CfgFlex.CfgGeral.TipoPesoOuPreco = ScaleUtilities.ToDigitByte(ParametrosBalanca.ApresentacaoEAN13);
                dadosRedeFast.CfgFlex.CfgGeral.ImpressaoUltimoCodigoBarras = ScaleUtilities.ToDigitByte(ParametrosBalanca.ImprimeUltimoDigitoEAN13);
                dadosRedeFast.CfgFlex.CfgGeral.TipoCodigoDeBarras = ScaleUtilities.ToDigitByte((int)ParametrosBalanca.ConfiguracaoEAN13);
                dadosRedeFast.CfgFlex.UtilizaIU = ScaleUtilities.ToDigitByte(ParametrosBalanca.UtilizaIndicadorUso);
                dadosRedeFast.CfgFlex.CfgGeral.NumeroDeCaracteresCodigo = ScaleUtilities.ToDigitByte(ParametrosBalanca.NumeroDigitosCodigoEAN13);
                dadosRedeFast.TipoGS1 = ScaleUtilities.ToDigitByte(ParametrosBalanca.ConfiguracaoGS1);
                dadosRedeFast.DestaqueFundoReverso = ScaleUtilities.ToDigitByte(ParametrosBalanca.ImprimeFundoReverso);
                // DigitoDestacado and TipoCodigo2D are sent as raw enum/int bytes, not through
                // ToDigitByte like the flags around them.
                dadosRedeFast.DigitoDestacado = (byte)ParametrosBalanca.DigitoDestaque;
                // Each price legend is NUL-padded to at least 6 characters after trailing spaces
                // are trimmed. A null legend becomes six NULs, and a longer one is not cut here.
                dadosRedeFast.LegPreco1 = Metodos.ConvertStringToByteList(Metodos.NullAsString(ParametrosBalanca.LegendaPreco1).TrimEnd().PadRight(6, '\x0000'));
                dadosRedeFast.LegPreco2 = Metodos.ConvertStringToByteList(Metodos.NullAsString(ParametrosBalanca.LegendaPreco2).TrimEnd().PadRight(6, '\x0000'));
                dadosRedeFast.LegPreco3 = Metodos.ConvertStringToByteList(Metodos.NullAsString(ParametrosBalanca.LegendaPreco3).TrimEnd().PadRight(6, '\x0000'));
                dadosRedeFast.SolicitaPrecoNaOperacao = ScaleUtilities.ToDigitByte(ParametrosBalanca.PrecoSolicitado);
                dadosRedeFast.TipoCodigo2D = (byte)ParametrosBalanca.TipoQRCode;
                dadosRedeFast.ImprimeLegendaQRCode = Convert.ToByte(ParametrosBalanca.ImprimeLegendaQRCode);
                dadosRedeFast.ImprimeIADataMatrix = Convert.ToByte(ParametrosBalanca.ImprimeIdentificacaoAIQRCode);
                dadosRedeFast.MontaLinkQrCode = Convert.ToByte(ParametrosBalanca.MontaDigitalLinkQRCode);
                // The digital link URL is NUL-padded to at least 70 characters, and a null URL
                // becomes 70 NULs.
                dadosRedeFast.LinkQrCode = Metodos.ConvertStringToByteList(Metodos.NullAsString(ParametrosBalanca.UrlDigitalLink).TrimEnd().PadRight(70, '\x0000'));
                // The comma-separated field lists become bit masks sized to the structure's own
                // mask arrays (see CamposComoMascara).
                this.PreencheCamposQRCode(ref dadosRedeFast, ParametrosBalanca.CamposQRCode);
                this.PreencheCamposQRCodeLegenda(ref dadosRedeFast, ParametrosBalanca.CamposQRCodeLegenda);
                // The promotional price flag is true only for the Peso option. The price usage
                // option further down encodes the same setting in a different way.
                dadosRedeFast.ImprimePrecoPromoCodBarrasEtq = ScaleUtilities.ToDigitByte(ParametrosBalanca.PrecoPromocional == PrecoPromocionalEnum.Peso);
                dadosRedeFast.CfgFlex.TipoCode128 = ScaleUtilities.ToDigitByte((int)ParametrosBalanca.TipoCODE128);

                // The personalised Code 128 type P is sent only to a scale known to support it.
                // When the scale information is missing, or the scale is not compatible, type 0
                // goes out instead. The null check comes first, so the compatibility test is never
                // called without scale information.
                if (ParametrosBalanca.TipoCODE128 == TipoCode128Enum.P)
                {
                    if (ObjetoBalanca.InformacoesBalanca == null || !ObjetoBalanca.BalancaCompativelCom_Code128Personalizado())
                    {
                        dadosRedeFast.CfgFlex.TipoCode128 = ScaleUtilities.ToDigitByte(0);
                    }
                }

                // Pads the shared CamposCode128 list in place with zeros up to 20 entries. The
                // list itself stays padded after this call.
                for (int z = CamposCode128.Count; z < 20; z++)
                {
                    CamposCode128.Add(0);
                }
                // Take(20) drops anything past the twentieth entry, so the field always gets
                // exactly 20 bytes. Convert.ToByte throws an OverflowException for any entry
                // outside 0..255.
                dadosRedeFast.CamposCode128 = CamposCode128.ConvertAll(Convert.ToByte).Take(20).ToArray();
                dadosRedeFast.ValorDigito128Personalizavel = (byte)ParametrosBalanca.ValorDigito128Personalizavel;

                dadosRedeFast.CfgFlex.Imprime13DigitosCode128 = ScaleUtilities.ToDigitByte(ParametrosBalanca.Imprime13Digitos);
                dadosRedeFast.EspacamentoLegenda = Convert.ToByte(ParametrosBalanca.EspacamentoLegenda);
                dadosRedeFast.TamanhoLegenda = Convert.ToByte(ParametrosBalanca.TamanhoLegenda);
            }
            else
            {
                // Application-wide barcode settings, used when the scale may not configure its own
                // barcodes. The tests and encodings mirror the branch above.
                dadosRedeFast.CfgFlex.CfgGeral.TipoPesoOuPreco = ScaleUtilities.ToDigitByte((int)ConfiguracaoAplicacao.ApresentacaoEan13);
                dadosRedeFast.CfgFlex.CfgGeral.ImpressaoUltimoCodigoBarras = ScaleUtilities.ToDigitByte(ConfiguracaoAplicacao.ImprimeUltimoDigitoEan13);
                dadosRedeFast.CfgFlex.CfgGeral.TipoCodigoDeBarras = ScaleUtilities.ToDigitByte((int)ConfiguracaoAplicacao.ConfiguracaoEan13);
                dadosRedeFast.CfgFlex.UtilizaIU = ScaleUtilities.ToDigitByte(ConfiguracaoAplicacao.UtilizaIndicadorUso);
                dadosRedeFast.CfgFlex.CfgGeral.NumeroDeCaracteresCodigo = ScaleUtilities.ToDigitByte(ConfiguracaoAplicacao.DigitosCodigoEan13);
                dadosRedeFast.TipoGS1 = ScaleUtilities.ToDigitByte((int)ConfiguracaoAplicacao.TipoGS1);
                dadosRedeFast.DestaqueFundoReverso = ScaleUtilities.ToDigitByte(ConfiguracaoAplicacao.UtilizaFundoReverso);
                dadosRedeFast.DigitoDestacado = (byte)ConfiguracaoAplicacao.DigitoDestaqueCodeBar;
                dadosRedeFast.LegPreco1 = Metodos.ConvertStringToByteList(Metodos.NullAsString(ConfiguracaoAplicacao.LegendaPreco1).TrimEnd().PadRight(6, '\x0000'));
                dadosRedeFast.LegPreco2 = Metodos.ConvertStringToByteList(Metodos.NullAsString(ConfiguracaoAplicacao.LegendaPreco2).TrimEnd().PadRight(6, '\x0000'));
                dadosRedeFast.LegPreco3 = Metodos.ConvertStringToByteList(Metodos.NullAsString(ConfiguracaoAplicacao.LegendaPreco3).TrimEnd().PadRight(6, '\x0000'));
                dadosRedeFast.SolicitaPrecoNaOperacao = ScaleUtilities.ToDigitByte(ConfiguracaoAplicacao.PrecoSolicitado);
                dadosRedeFast.TipoCodigo2D = (byte)ConfiguracaoAplicacao.TipoQRCode;
                dadosRedeFast.ImprimeLegendaQRCode = Convert.ToByte(ConfiguracaoAplicacao.ImprimeLegendaQRCode);
                dadosRedeFast.ImprimeIADataMatrix = Convert.ToByte(ConfiguracaoAplicacao.ImprimeIdentificacaoAIQRCode);
                dadosRedeFast.MontaLinkQrCode = Convert.ToByte(ConfiguracaoAplicacao.MontaDigitalLinkQRCode);
                dadosRedeFast.LinkQrCode = Metodos.ConvertStringToByteList(Metodos.NullAsString(ConfiguracaoAplicacao.UrlDigitalLink).TrimEnd().PadRight(70, '\x0000'));
                this.PreencheCamposQRCode(ref dadosRedeFast, ConfiguracaoAplicacao.CamposQRCode);
                this.PreencheCamposQRCodeLegenda(ref dadosRedeFast, ConfiguracaoAplicacao.CamposQRCodeLegenda);
                dadosRedeFast.ImprimePrecoPromoCodBarrasEtq = ScaleUtilities.ToDigitByte(ConfiguracaoAplicacao.PrecoPromocional == PrecoPromocionalEnum.Peso);
                dadosRedeFast.CfgFlex.TipoCode128 = ScaleUtilities.ToDigitByte((int)ConfiguracaoAplicacao.TipoCode128);

                // Same downgrade as in the other branch: type P becomes 0 unless the scale
                // information exists and reports Code 128 personalisation support.
                if (ConfiguracaoAplicacao.TipoCode128 == TipoCode128Enum.P)
                {
                    if (ObjetoBalanca.InformacoesBalanca == null || !ObjetoBalanca.BalancaCompativelCom_Code128Personalizado())
                    {
                        dadosRedeFast.CfgFlex.TipoCode128 = ScaleUtilities.ToDigitByte(0);
                    }
                }

                // Same padding to 20 entries and truncation as in the other branch, applied to the
                // same shared list.
                for (int z = CamposCode128.Count; z < 20; z++)
                {
                    CamposCode128.Add(0);
                }
                dadosRedeFast.CamposCode128 = CamposCode128.ConvertAll(Convert.ToByte).Take(20).ToArray();
                dadosRedeFast.ValorDigito128Personalizavel = (byte)ConfiguracaoAplicacao.ValorDigito128Personalizavel;
                dadosRedeFast.CfgFlex.Imprime13DigitosCode128 = ScaleUtilities.ToDigitByte(ConfiguracaoAplicacao.Imprime13DigitosCode128);
                dadosRedeFast.EspacamentoLegenda = Convert.ToByte(ConfiguracaoAplicacao.EspacamentoLegenda);
                dadosRedeFast.TamanhoLegenda = Convert.ToByte(ConfiguracaoAplicacao.TamanhoLegenda);
            }
            // From here on, the fields no longer depend on which barcode source was chosen.
            dadosRedeFast.CfgFlex.CfgGeral.ImpressaoCabecalho = ScaleUtilities.ToDigitByte(ParametrosBalanca.AtivaImprImagemCabecalho);
            dadosRedeFast.CfgFlex.CfgGeral.ImpressaoRodape = ScaleUtilities.ToDigitByte(ParametrosBalanca.AtivaImprImagemRodape);
            dadosRedeFast.CfgFlex.CfgGeral.ImpressaoInvertida = ScaleUtilities.ToDigitByte(ParametrosBalanca.InverteImprEtiqueta);
            // Inverted: CasasDecimais is true when the application does not work with cents.
            dadosRedeFast.CfgFlex.CfgGeral.CasasDecimais = ScaleUtilities.ToDigitByte(!ConfiguracaoAplicacao.TrabalharCentavos);
            dadosRedeFast.CfgFlex.CfgGeral.ImpressaoAuto = ScaleUtilities.ToDigitByte(ParametrosBalanca.AtivaImprPLU);




            dadosRedeFast.CfgFlex.CfgGeral.HabilitaAcumulados = ScaleUtilities.ToDigitByte(ParametrosBalanca.AtivaAcumulados);
            dadosRedeFast.CfgFlex.CfgGeral.ImpressaoDataEmbalagem = ScaleUtilities.ToDigitByte(ParametrosBalanca.AtivaImprDataEmbalagem);
            dadosRedeFast.CfgFlex.CfgGeral.ImpressaoDataValidade = ScaleUtilities.ToDigitByte(ParametrosBalanca.AtivaImprDataValidade);
            dadosRedeFast.CfgFlex.CfgGeral.ImpressaoInformacaoExtra = ScaleUtilities.ToDigitByte(ParametrosBalanca.AtivaImprInformacaoExtra);
            dadosRedeFast.CfgFlex.CfgGeral.ImpressaoInformacaoNutricional = ScaleUtilities.ToDigitByte(ParametrosBalanca.AtivaImprInformacaoNutricional);

            dadosRedeFast.CfgFlex.CfgGeral.DiaSeguinte = ScaleUtilities.ToDigitByte(ParametrosBalanca.AdiantaDataEmbalagem);
            dadosRedeFast.CfgFlex.CfgGeral.UtilizaCadastroFornecedor = ScaleUtilities.ToDigitByte(ConfiguracaoAplicacao.UtilizaCadastroFornecedorLote);
            dadosRedeFast.CfgFlex.CfgGeral.ImprimeHora = ScaleUtilities.ToDigitByte(ParametrosBalanca.AtivaImprHora);
            dadosRedeFast.CfgFlex.CfgGeral.DigitaLote = ScaleUtilities.ToDigitByte(ParametrosBalanca.DigitacaoLote);
            dadosRedeFast.CfgFlex.CfgGeral.ContaDiaAtual = ScaleUtilities.ToDigitByte(ParametrosBalanca.ContarDia);


            // With automatic lot increment, printing the lot depends only on whether the scale
            // supports lot entry through a barcode reader. Otherwise the scale's own lot-printing
            // flag is used.
            if (ParametrosBalanca.TipoLote == TipoLoteEnum.IncrementarAuto)
            {
                dadosRedeFast.CfgFlex.CfgGeral.ImpressaoDataLote = ScaleUtilities.ToDigitByte(ObjetoBalanca.BalancaCompativelComLoteLeitorCodigoBarras());
            }
            else
            {
                dadosRedeFast.CfgFlex.CfgGeral.ImpressaoDataLote = ScaleUtilities.ToDigitByte(ParametrosBalanca.AtivaImprLote);
            }

            dadosRedeFast.CfgFlex.HABPRETARA = ScaleUtilities.ToDigitByte(ParametrosBalanca.AtivaTaraProgramada);
            dadosRedeFast.CfgFlex.COMUNICA_OPERA = ScaleUtilities.ToDigitByte(ParametrosBalanca.AtivaModoComunicaOpera);
            dadosRedeFast.CfgFlex.HABDATARETROATIVA = ScaleUtilities.ToDigitByte(ParametrosBalanca.AtivaDataRetroativa);
            // MP3, sales and operator mode are always sent as false, whatever the parameters hold.
            dadosRedeFast.CfgFlex.HABMP3 = ScaleUtilities.ToDigitByte(false);
            dadosRedeFast.CfgFlex.SOLICITA_DATA_INVES_DIAS = ScaleUtilities.ToDigitByte(ParametrosBalanca.SolicitaDataValidadeInvesDias);
            dadosRedeFast.CfgFlex.ATVENDA = ScaleUtilities.ToDigitByte(false);
            dadosRedeFast.CfgFlex.MODOOPERADOR = ScaleUtilities.ToDigitByte(false);
            // TipoLote goes out as its enum number, the same value tested above for automatic
            // increment.
            dadosRedeFast.CfgFlex.TipoLote = ScaleUtilities.ToDigitByte((int)ParametrosBalanca.TipoLote);
            dadosRedeFast.CfgFlex.UtilizaTeclado30teclas = ScaleUtilities.ToDigitByte(ParametrosBalanca.AtivaTeclado);
            dadosRedeFast.CfgFlex.UtilizaTeclado123 = ScaleUtilities.ToDigitByte(ParametrosBalanca.AtivaTecla123);
            dadosRedeFast.CfgFlex.UtilizaTeclaLiga = ScaleUtilities.ToDigitByte(ParametrosBalanca.AtivaTeclaLiga);
            dadosRedeFast.CfgFlex.UtilizaTeclaFxPreco = ScaleUtilities.ToDigitByte(ParametrosBalanca.AtivaTeclaFixaPreco);
            dadosRedeFast.CfgFlex.UtilizaTeclaTara = ScaleUtilities.ToDigitByte(ParametrosBalanca.AtivaTeclaTara);
            dadosRedeFast.CfgFlex.AtivaReimpressaoEtq = ScaleUtilities.ToDigitByte(ParametrosBalanca.AtivaReimpressao);
            dadosRedeFast.CfgFlex.UtilizaTeclaImprimir = ScaleUtilities.ToDigitByte(ParametrosBalanca.AtivaTeclaImprimir);
            // ModoComanda is sent as its enum number through ToDigitByte.
            dadosRedeFast.ModoComanda = ScaleUtilities.ToDigitByte((int)ParametrosBalanca.ModoComanda);

            // Without access control, contingency is off and the operator management level is 0.
            if (!PoliticaSeguranca.UtilizaControleAcesso)
            {
                dadosRedeFast.Contingencia = ScaleUtilities.ToDigitByte(false);
                dadosRedeFast.NivelGerenciamentoOperador = ScaleUtilities.ToDigitByte(0);
            }
            else
            {
                // Contingency is on only for the two audit levels (total or partial release), and
                // only while audit mode is on in the main department.
                dadosRedeFast.Contingencia = ScaleUtilities.ToDigitByte((ConfiguracaoAplicacao.NivelGerenciamentoOperadores == NivelGerencOperadoresEnum.AuditoriaLiberaTotal
                                        || ConfiguracaoAplicacao.NivelGerenciamentoOperadores == NivelGerencOperadoresEnum.AuditoriaLiberaParcial)
                                        && ModoAuditoriaLigadoDeptPrincipal);

                NivelGerencOperadoresEnum retorno = getNivelGerenciamentoOperadorBalanca();
                dadosRedeFast.NivelGerenciamentoOperador = ScaleUtilities.ToDigitByte((int)retorno);
            }



            // All operator name slots are first cleared to 12 NULs. In the full table, passwords
            // are set to "$$$$", so slots that receive no operator below are blank rather than
            // '0'-filled.
            for (int p = 0; p < dadosRedeFast.Operadores.Length; p++)
            {
                dadosRedeFast.Operadores[p].Nome = Metodos.ConvertStringToByteList(string.Empty.PadLeft(12, '\0'));
            }
            for (int p = 0; p < dadosRedeFast.OperadoresExtra.Length; p++)
            {
                dadosRedeFast.OperadoresExtra[p].Nome = Metodos.ConvertStringToByteList(string.Empty.PadLeft(12, '\0'));
            }
            for (int p = 0; p < (dadosRedeFast.OperadoresCompleto).Length; p++)
            {
                dadosRedeFast.OperadoresCompleto[p].Nome = Metodos.ConvertStringToByteList(string.Empty.PadLeft(12, '\0'));
                dadosRedeFast.OperadoresCompleto[p].Senha = Metodos.ConvertStringToByteList(string.Empty.PadLeft(4, '$'));
            }
            // When there is no operator list, every slot stays blank. Blocked operators are
            // skipped, so they leave blank slots too.
            if (OperadoresBalanca != null)
            {
                foreach (OperadorTO operador in OperadoresBalanca)
                {
                    if (!operador.Bloqueado)
                    {

                        // The name is right-padded with spaces to at least 12 characters before
                        // accents are removed. A longer name is not cut here.
                        string sOperador = Funcoes.RemoverAcentos(operador.Operador.PadRight(12, ' '), TipoRemocaoAcentuacao);
                        // The operator password is left-padded with '$' to 4 characters: "7"
                        // becomes "$$$7".
                        string sSenhaOperador = operador.Senha.Trim().PadLeft(4, '$');
                        string sTempoLogoff;
                        if (operador.Logoff)
                        {
                            // The logoff time goes out as 8 uppercase hex digits: 300 becomes
                            // "0000012C". When logoff is off, the value is always "00000000".
                            sTempoLogoff = string.Format("{0:X8}", operador.TempoLogoff);
                        }
                        else
                        {
                            sTempoLogoff = string.Format("{0:X8}", 0);
                        }
                        // Only common and master operators are written. Any other user type is
                        // skipped.
                        switch ((TipoOperador)operador.TipoUsuario)
                        {
                            case TipoOperador.Comum:
                                {
                                    // Operator codes start at 1: code 1 fills index 0. A code of
                                    // 0, or one past the full table, makes the array access throw.
                                    int indiCom = Convert.ToInt32(operador.Codigo) - 1;

                                    // The short table takes the first Operadores.Length codes, and
                                    // later codes continue in OperadoresExtra. If Operadores held
                                    // 10 slots, code 12 (index 11) would land in
                                    // OperadoresExtra[1]. The full table is indexed directly by
                                    // the same index.
                                    if (indiCom < dadosRedeFast.Operadores.Length)
                                    {
                                        dadosRedeFast.Operadores[indiCom].Nome = Metodos.ConvertStringToByteList(sOperador);
                                    }
                                    else
                                    {
                                        dadosRedeFast.OperadoresExtra[indiCom - dadosRedeFast.Operadores.Length].Nome = Metodos.ConvertStringToByteList(sOperador);
                                    }

                                    dadosRedeFast.OperadoresCompleto[indiCom].Nome = Metodos.ConvertStringToByteList(sOperador);
                                    dadosRedeFast.OperadoresCompleto[indiCom].Senha = Metodos.ConvertStringToByteList(sSenhaOperador);
                                    dadosRedeFast.OperadoresCompleto[indiCom].TempoTimeOut = Metodos.ConvertStringToByteList(sTempoLogoff);
                                }
                                break;
                            // A master operator fills the contingency login instead of a table
                            // slot. When several masters are present, the last one in the list
                            // wins.
                            case TipoOperador.Master:
                                {
                                    dadosRedeFast.SenhaContingencia = Metodos.ConvertStringToByteList(sSenhaOperador);
                                    dadosRedeFast.Logincontingencia = Metodos.ConvertStringToByteList(sOperador);
                                    dadosRedeFast.TempoLoginContingencia = Metodos.ConvertStringToByteList(sTempoLogoff);
                                }
                                break;
                        }
                    }
                }

            }

            // The store field carries "Loja" followed by the store number, for example "Loja5".
            dadosRedeFast.NumeroLoja = Metodos.ConvertStringToByteList(string.Format("Loja{0}", Loja));

            dadosRedeFast.AvancarEtiquetaIniciar = ScaleUtilities.ToDigitByte(ParametrosBalanca.AvancaEtiqueta);
            dadosRedeFast.RegraArredondamentoPrecoTotal = ScaleUtilities.ToDigitByte((int)ConfiguracaoAplicacao.RegraArredondamentoPrecoTotal);

            // getTipoArredondamentoBalanca reads the same RegraArredondamentoPrecoTotal as the
            // previous line, so both fields carry the same number.
            dadosRedeFast.TipoArredondamento = ScaleUtilities.ToDigitByte(getTipoArredondamentoBalanca());
            dadosRedeFast.PreTaraPermanentementeAtiva = ScaleUtilities.ToDigitByte(ParametrosBalanca.PreTaraPermanentementeAtiva);
            dadosRedeFast.SolicitarTaraNaOperacao = ScaleUtilities.ToDigitByte(PoliticaSeguranca.PermiteSolicitacaoTara);
            dadosRedeFast.AtivaModoQuebra = ScaleUtilities.ToDigitByte(ParametrosBalanca.AtivaModoQuebra);
            dadosRedeFast.AtivaImpressaoDadosFlexiveis = ScaleUtilities.ToDigitByte(ParametrosBalanca.ImprimeDadosFlexiveis);
            dadosRedeFast.AtivaImpressaoEmPapelContinuo = ScaleUtilities.ToDigitByte(ParametrosBalanca.ImprimeEmPapelContinuo);
            dadosRedeFast.AtivaDataSacrificio = ScaleUtilities.ToDigitByte(ParametrosBalanca.AtivaDataSacrificio);
            // This value decides, at the Chile test further down, which set of nutrition settings
            // is fetched.
            PadraoInformacaoNutricional = getPadraoInfoNutricionalBalanca();
            dadosRedeFast.PadraoInformacaoNutricional = ScaleUtilities.ToDigitByte((int)PadraoInformacaoNutricional);
            dadosRedeFast.ConsideraImgItemParte2aEtq = ScaleUtilities.ToDigitByte(ParametrosBalanca.ConsideraImgItemParte2aEtq);
            dadosRedeFast.UtilizaLegendaPersonalisadaPesoLiquido = ScaleUtilities.ToDigitByte(DadosParaRedeFast.UtilizaLegendaPersonalisadaPesoLiquido);
            // The custom net weight legend is trimmed at the end and NUL-padded to at least 15
            // characters.
            dadosRedeFast.TextoLegendaPersonalizadaPesoLiquido = Metodos.ConvertStringToByteList(DadosParaRedeFast.TextoLegendaPersonalizadaPesoLiquido.TrimEnd().PadRight(15, '\x0000'));
            dadosRedeFast.AtivaModoProducao = ScaleUtilities.ToDigitByte(ParametrosBalanca.AtivaModoProducao);
            dadosRedeFast.PermiteImpressaoPrecoUnitarioZerado = ScaleUtilities.ToDigitByte(ParametrosBalanca.PermiteImpressaoPrecoUnitarioZerado);
            dadosRedeFast.AtivaModoAutoServico = ScaleUtilities.ToDigitByte(ParametrosBalanca.ModoAutoServico);
            dadosRedeFast.ExibePrecoNoTeclado = ScaleUtilities.ToDigitByte(ParametrosBalanca.ExibePrecoTecladoAcessoRapido);
            // The self-service return time, in seconds, is sent as a raw byte, not through
            // ToDigitByte.
            dadosRedeFast.TempoParaRetornoNoModoAutoServico = (byte)ParametrosBalanca.TempoEmSegundosParaRetornarTelaPrincipal;
            dadosRedeFast.ExibeCodigoItemoNoTeclado = ScaleUtilities.ToDigitByte(ParametrosBalanca.ExibeCodigoItemTecladoAcessoRapido);
            dadosRedeFast.AplicaC13 = ScaleUtilities.ToDigitByte(ObjetoBalanca.AplicaC13);
            dadosRedeFast.BloqueiaImpressaoAteRetornarZero = ScaleUtilities.ToDigitByte(ParametrosBalanca.BloqueiaImpressaoAtePesoRetornarZero);
            dadosRedeFast.BloqueiaUsoTecladoLoginOperador = ScaleUtilities.ToDigitByte(ParametrosBalanca.BloqueiaTecladoParaLogin);
            // Blocking the keyboard for operator login is forced off when the application does not
            // log operators in with a barcode reader. This overrides the value just set from the
            // scale's parameters.
            if (!ConfiguracaoAplicacao.UtilizaLeitorCodigoBarrasParaOperador) { dadosRedeFast.BloqueiaUsoTecladoLoginOperador = ScaleUtilities.ToDigitByte(false); }
            dadosRedeFast.PermiteImpressaoSemTampaImpressor = ScaleUtilities.ToDigitByte(PoliticaSeguranca.PermiteImpressaoSemTampaImpressor);



            // An empty label field order defaults to "TPMCEP" and is written back to
            // OrdemCamposEtiqueta. It is sent NUL-padded to at least 15 characters.
            if (string.IsNullOrEmpty(this.OrdemCamposEtiqueta))
            {
                this.OrdemCamposEtiqueta = "TPMCEP";
            }
            dadosRedeFast.OrdemCamposEtiqueta = Metodos.ConvertStringToByteList(this.OrdemCamposEtiqueta.TrimEnd().PadRight(15, '\x0000'));
            // TextoParaBytes returns exactly the destination field's length, so each BlockCopy
            // fills the whole field: text is cut or NUL-padded to fit.
            Buffer.BlockCopy(this.TextoParaBytes(DadosParaRedeFast.IdDispositivoIOT, dadosRedeFast.IdDispositivoIOT.Length), 0, dadosRedeFast.IdDispositivoIOT, 0, dadosRedeFast.IdDispositivoIOT.Length);
            Buffer.BlockCopy(this.TextoParaBytes(DadosParaRedeFast.IdDispositivoPaiIOT, dadosRedeFast.IdDispositivoPaiIOT.Length), 0, dadosRedeFast.IdDispositivoPaiIOT, 0, dadosRedeFast.IdDispositivoPaiIOT.Length);
            Buffer.BlockCopy(this.TextoParaBytes(DadosParaRedeFast.ChaveDispositivoIOT, dadosRedeFast.ChaveDispositivoIOT.Length), 0, dadosRedeFast.ChaveDispositivoIOT, 0, dadosRedeFast.ChaveDispositivoIOT.Length);
            Buffer.BlockCopy(this.TextoParaBytes(DadosParaRedeFast.NumeroSerie, dadosRedeFast.NumeroSerie.Length), 0, dadosRedeFast.NumeroSerie, 0, dadosRedeFast.NumeroSerie.Length);
            Buffer.BlockCopy(this.TextoParaBytes(DadosParaRedeFast.LoteFabricacao, dadosRedeFast.LoteFabricacao.Length), 0, dadosRedeFast.LoteFabricacao, 0, dadosRedeFast.LoteFabricacao.Length);
            Buffer.BlockCopy(this.TextoParaBytes(ConfiguracaoAplicacao.NomeCliente, dadosRedeFast.DescricaoCliente.Length), 0, dadosRedeFast.DescricaoCliente, 0, dadosRedeFast.DescricaoCliente.Length);

            // Must run after the IoT copies above: it may overwrite IdDispositivoPaiIOT with the
            // monitor's device and sets the first IoT settings byte.
            this.AjustaDadosComplementares(ref dadosRedeFast);

            // The update type is a bit mask: the web manager adds 1, MIT adds 4 and the TCP
            // service adds 16. All three together give 21.
            int tipoAtualizacao = 0;

            if (DadosParaRedeFast.EnviaDadosGerWeb)
            {
                tipoAtualizacao += 1;
            }
            if (DadosParaRedeFast.EnviadadosMIT)
            {
                tipoAtualizacao += 4;
            }
            if (DadosParaRedeFast.EnviaDadoTCPPrix5)
            {
                tipoAtualizacao += 16;
            }
            dadosRedeFast.TipoAtualizacaoInformacoes = (byte)tipoAtualizacao;
            // These fields are filled with byte 32 (an ASCII space). ChaveCripto stays blank, and
            // each address or port stays blank unless its service is enabled below. This matches
            // the space padding used by EnderecoParaBytes.
            Metodos.MemSet(dadosRedeFast.ChaveCripto, 32);
            Metodos.MemSet(dadosRedeFast.IPGerenciadorWEB, 32);
            Metodos.MemSet(dadosRedeFast.PortaGerenciadorWEB, 32);
            Metodos.MemSet(dadosRedeFast.IPMitManager, 32);
            Metodos.MemSet(dadosRedeFast.PortaMitManager, 32);
            Metodos.MemSet(dadosRedeFast.PortaTCPPrix5, 32);
            // For the web manager only the address is written, and its port field stays blank.
            if (DadosParaRedeFast.EnviaDadosGerWeb)
            {
                Buffer.BlockCopy(this.EnderecoParaBytes(DadosParaRedeFast.IPGerWeb, dadosRedeFast.IPGerenciadorWEB.Length), 0, dadosRedeFast.IPGerenciadorWEB, 0, dadosRedeFast.IPGerenciadorWEB.Length);
            }
            if (DadosParaRedeFast.EnviadadosMIT)
            {
                Buffer.BlockCopy(this.EnderecoParaBytes(DadosParaRedeFast.IpMITManager, dadosRedeFast.IPMitManager.Length), 0, dadosRedeFast.IPMitManager, 0, dadosRedeFast.IPMitManager.Length);
                int porta = DadosParaRedeFast.PortaMitManager;
                // Ports go as decimal digits, zero-padded to the 5 bytes of their fields.
                Buffer.BlockCopy(this.EnderecoParaBytes(porta.ToString("D5"), dadosRedeFast.PortaMitManager.Length), 0, dadosRedeFast.PortaMitManager, 0, dadosRedeFast.PortaMitManager.Length);
            }
            if (DadosParaRedeFast.EnviaDadoTCPPrix5)
            {
                // The TCP port is written the same way as the MIT port: 8080 becomes "08080",
                // padded with spaces to the field's length if the field is longer.
                int porta = DadosParaRedeFast.PortaTCPPrix5;
                Buffer.BlockCopy(this.EnderecoParaBytes(porta.ToString("D5"), dadosRedeFast.PortaTCPPrix5.Length), 0, dadosRedeFast.PortaTCPPrix5, 0, dadosRedeFast.PortaTCPPrix5.Length);
            }

            // The scale's address goes out as one raw byte.
            dadosRedeFast.EnderecoBalanca = (byte)this.Balanca;

            // The in-XML promotional price option is sent as usage option 3. Every other option is
            // sent as its own enum number.
            if (ConfiguracaoAplicacao.PrecoPromocional == PrecoPromocionalEnum.DentroDoXML)
            {
                dadosRedeFast.OpcaoDeUsoDoPreco = ScaleUtilities.ToDigitByte(3);
            }
            else
            {
                dadosRedeFast.OpcaoDeUsoDoPreco = ScaleUtilities.ToDigitByte((int)ConfiguracaoAplicacao.PrecoPromocional);
            }

            dadosRedeFast.SelecionaEtiquetaNaPesagem = ScaleUtilities.ToDigitByte((int)ConfiguracaoAplicacao.OpcaoSelecaoEtiqueta);
            // The label legends and the glazed-product texts are NUL-padded to at least 6 and 11
            // characters respectively. Null texts become all NULs.
            dadosRedeFast.LegEtq1 = Metodos.ConvertStringToByteList(Metodos.NullAsString(ConfiguracaoAplicacao.LegendaEtq1).TrimEnd().PadRight(6, '\x0000'));
            dadosRedeFast.LegEtq2 = Metodos.ConvertStringToByteList(Metodos.NullAsString(ConfiguracaoAplicacao.LegendaEtq2).TrimEnd().PadRight(6, '\x0000'));
            dadosRedeFast.LegEtq3 = Metodos.ConvertStringToByteList(Metodos.NullAsString(ConfiguracaoAplicacao.LegendaEtq3).TrimEnd().PadRight(6, '\x0000'));
            dadosRedeFast.GlaciadosDescricaoEmbalagem = Metodos.ConvertStringToByteList(Metodos.NullAsString(ConfiguracaoAplicacao.GlaciadosDescricaoEmbalagem).TrimEnd().PadRight(11, '\x0000'));
            dadosRedeFast.GlaciadosDescricaoTeorAgua = Metodos.ConvertStringToByteList(Metodos.NullAsString(ConfiguracaoAplicacao.GlaciadosDescricaoTeorAgua).TrimEnd().PadRight(11, '\x0000'));
            dadosRedeFast.PermiteImprimirEmEtiquetaGrande = Convert.ToByte(ConfiguracaoAplicacao.PermiteImprimirEmEtiquetaGrande);
            // Both QR code values are fixed raw bytes, independent of any setting.
            dadosRedeFast.VersaoQrcode = 4;
            dadosRedeFast.RedundanciaQrcode = 76;
            dadosRedeFast.TipoReconhecimentoItem = Convert.ToByte(ParametrosBalanca.TipoReconhecimentoItem);
            dadosRedeFast.MetodoReconhecimentoItem = Convert.ToByte(ParametrosBalanca.MetodoReconhecimentoItem);
            dadosRedeFast.HabilitaFalaBalanca = Convert.ToByte(ParametrosBalanca.HabilitaFalaBalanca);
            dadosRedeFast.ColetaAutomaticaFotosTreinamento = Convert.ToByte(ParametrosBalanca.ColetaAutomaticaFotosTreinamento);
            dadosRedeFast.HabilitaReconhecimentoOperador = Convert.ToByte(ParametrosBalanca.HabilitaReconhecimentoOperador);
            dadosRedeFast.DesativarImpressao = Convert.ToByte(ParametrosBalanca.DesativarImpressao);
            dadosRedeFast.SuprimirRDC429_PorcaoEmbalagem = Convert.ToByte(ParametrosBalanca.SuprimirRDC429_PorcaoEmbalagem);
            dadosRedeFast.SuprimirRDC429_LinhaPorcao = Convert.ToByte(ParametrosBalanca.SuprimirRDC429_LinhaPorcao);
            dadosRedeFast.SuprimirRDC429_ColVD = Convert.ToByte(ParametrosBalanca.SuprimirRDC429_ColVD);
            dadosRedeFast.SuprimirRDC429_ColPorcao100g = Convert.ToByte(ParametrosBalanca.SuprimirRDC429_ColPorcao100g);
            dadosRedeFast.BloqueioImpressaoAbaixoPesoMinimo = Convert.ToByte(ParametrosBalanca.BloqueioImpressaoAbaixoPesoMinimo);
            // The minimum weight is formatted with three decimals using the current culture: 0.05
            // becomes "0.050", or "0,050" where the decimal separator is a comma.
            dadosRedeFast.PesoMinimoParaImpressao = Metodos.ConvertStringToByteList(string.Format("{0:0.000}", ParametrosBalanca.PesoMinimoParaImpressao));
            // The LED strip colour, parsed into its three RGB bytes.
            dadosRedeFast.RGBFitaLed = this.MontaConfiguracoesExtras(ParametrosBalanca);

            // The Chile standard uses its own nutrition settings. Every other standard gets the
            // RDC 429 settings, fetched according to whether the scale supports a personalised
            // household measure fraction.
            if (PadraoInformacaoNutricional == EnumPadraoInfoNutricional.Chile)
            {
                dadosRedeFast.ConfiguracoesDeInformacaoNutricional = ConfiguracoesDeInformacaoNutricionalService.RecuperaConfiguracaoInformacoesNutricionaisChile();
            }
            else
            {
                dadosRedeFast.ConfiguracoesDeInformacaoNutricional = ConfiguracoesDeInformacaoNutricionalService.RecuperaConfiguracoesDeInformacoesNutricionaisRDC429(ObjetoBalanca.BalancaCompativelComFracaoMedidaCaseiraPersonalizada());
            }

            dadosRedeFast.SuprimirRDC429_AltoEm = Convert.ToByte(ParametrosBalanca.SuprimirRDC429_AltoEm);
            dadosRedeFast.FlexibilizacaoGeralDados = Convert.ToByte(ParametrosBalanca.FlexibilizacaoGeralDados);
            // The total flexibility order of the first label that has one, in 100 bytes.
            dadosRedeFast.OrdemFlexibilizacaoTotal = this.MontaConfiguracaoComplementar();
            dadosRedeFast.ConfiguracaoSupressaoSimboloPorcentagem = ConfiguracoesDeInformacaoNutricionalService.RecuperaConfiguracaoDeSupressaoSimboloDePorcentagem();
            dadosRedeFast.DeclaracaoSimplificadaDeQtdsNaoSignificativasRDC429 = Convert.ToByte(ParametrosBalanca.DeclaracaoSimplificadaQtdsNaoSignificativasRDC429);
            dadosRedeFast.SolicitaNumeroEtiquetasAoImprimirItemEan13 = Convert.ToByte(ParametrosBalanca.SolicitaNumeroEtiquetasAoImprimirItemEan13);
            dadosRedeFast.HabilitarLed = Convert.ToByte(ParametrosBalanca.HabilitaFrisoLED);
            dadosRedeFast.ConfiguracaoSupressaoSimboloPorcentagem = ConfiguracoesDeInformacaoNutricionalService.RecuperaConfiguracaoDeSupressaoSimboloDePorcentagem();
            dadosRedeFast.HabilitaSupervisaoAutomatica = Convert.ToByte(ParametrosBalanca.ControleSupervisao == TipoControleSupervisaoEnum.ConferenciaVolume);
            dadosRedeFast.BloqueiaCadastroDeOperadorBalanca = Convert.ToByte(!PoliticaSeguranca.PermiteCadastroOperadorBalanca);
            // The tolerance in minutes goes through Convert.ToByte, which throws an
            // OverflowException for a value above 255.
            dadosRedeFast.TempoParaSupervisaoAutomaticaEmMinutos = Convert.ToByte(ParametrosBalanca.ToleranciaMinutosFalhaConexaoMGV);
            // The identifier of the application that sent the load is NUL-padded to at least 15
            // characters.
            dadosRedeFast.IdentificacaoMGVEnviouCarga = Metodos.ConvertStringToByteList(ConfiguracaoAplicacao.IdentificadorMGV.PadRight(15, '\0'));

            dadosRedeFast.IntegracaoMIT = Convert.ToByte(ParametrosBalanca.HabilitaIntegracaoMIT);
            dadosRedeFast.FormatoData = this.MontaConfiguracaoIntegracao(ParametrosBalanca);
            // The label lookup URL is a fixed text, NUL-padded to at least 70 characters.
            dadosRedeFast.URLConsultaEtiqueta = Metodos.ConvertStringToByteList("www.fabricante.example".PadRight(70, '\x0000'));
            dadosRedeFast.HabilitaImpressaoQRCodeNaInfNutricional = Convert.ToByte(ParametrosBalanca.ImprimeInformacaoNutricionalComoQRCode);

            // Price bands are enabled only when the promotional price comes inside the XML and the
            // scale has bands switched on.
            bool PrecoPromoPorFaixa = ConfiguracaoAplicacao.PrecoPromocional == PrecoPromocionalEnum.DentroDoXML;
            PrecoPromoPorFaixa = PrecoPromoPorFaixa && ParametrosBalanca.HabilitaPrecoPorFaixa;

            // Each band limit is multiplied by 1000 and formatted as 6 whole digits: 12.5 gives
            // 12500, then "012500", then the BCD bytes 01 25 00.
            byte[] Faixa1 = new byte[3];
            // Each band limit goes as 6 digits packed into 3 BCD bytes.
            Metodos.AsciiToBcd(Encoding.ASCII.GetBytes((ParametrosBalanca.Faixa1 * 1000d).ToString("000000")), 3, Faixa1);
            dadosRedeFast.ValorMaximoFaixaPreco1 = Faixa1;

            byte[] Faixa2 = new byte[3];
            Metodos.AsciiToBcd(Encoding.ASCII.GetBytes((ParametrosBalanca.Faixa2 * 1000d).ToString("000000")), 3, Faixa2);
            dadosRedeFast.ValorMaximoFaixaPreco2 = Faixa2;

            dadosRedeFast.HabilitaSelecaoFaixaDePreco = Convert.ToByte(PrecoPromoPorFaixa);
            dadosRedeFast.UtilizaEspacoEntrePesoEUnidade = Convert.ToByte(ConfiguracaoAplicacao.UtilizaEspacoEntrePesoEUnidade);
            dadosRedeFast.ReimpressaoViaLeitor = Convert.ToByte(ConfiguracaoAplicacao.HabilitaReimpressaoEtiquetaViaLeitorCodigoBarras);
            dadosRedeFast.TiposSolicitacaoTara = Convert.ToByte(ParametrosBalanca.TiposDeSolicitacaoTara);
            dadosRedeFast.PermissaoCriarAtualizarOperador = this.getConfigPermissaoCriarAtualizarOperador();

            // An empty Code 128 sequence defaults to "09AAAAAAAA" and is written back. It is sent
            // right-padded with '0' to at least 10 characters.
            if (string.IsNullOrEmpty(SequencialCode128AlphaNumeric))
            {
                SequencialCode128AlphaNumeric = "09AAAAAAAA";
            }

            dadosRedeFast.SequencialCode128 = Metodos.ConvertStringToByteList(SequencialCode128AlphaNumeric.PadRight(10, '0'));
            dadosRedeFast.SobrescreveSequencial128 = Convert.ToByte(BalancaDeveSobreescreverSequencial128AlphaNumeric);
            // The full-storage behaviour enum is converted to its number and then to one byte.
            dadosRedeFast.ComportamentoArmazenamentoCheio = Convert.ToByte(Convert.ToInt32(ParametrosBalanca.ComportamentoArmazenamentoTransacoesCheio));

            // Picks what is serialised. The whole structure goes only when there is flex or 20000
            // data and there are operators. Flex or 20000 data without operators sends just
            // CfgFlex. Otherwise only the general settings CfgGeral are sent.
            if (PossuiDadosFlex || PossuiDados20000)
            {
                if (PossuiOperadores)
                {
                    BytesDados = Metodos.StructureToByteArray(dadosRedeFast);
                }
                else
                {
                    BytesDados = Metodos.StructureToByteArray(dadosRedeFast.CfgFlex);
                }
            }
            else
            {
                BytesDados = Metodos.StructureToByteArray(dadosRedeFast.CfgFlex.CfgGeral);
            }
            if (BytesDados != null)
            {
                // The transmitted configuration length is recorded only when AdicionaDados accepts
                // the bytes. The bytes are returned either way.
                if (AdicionaDados(BytesDados, false, 0))
                {
                    HeaderFast.ConfiguracaoTransmitir = BytesDados.Length;
                }
            }
            return BytesDados;
        }

        /// <summary>Selects the messages file named in the settings block (Mensagens0.msg unless set).</summary>
        public int SelecaoArquivosMensagens { get; set; }

        /// <summary>Clock of the settings block: day, month, year, hour, minute, second (ddMMyyHHmmss).</summary>
        private string FormataDataHora(DateTime dataHora)
        {
            return dataHora.ToString(CONSTANTES.FORMATO_DATA + CONSTANTES.FORMATO_HORA);
        }

        /// <summary>
        /// The QR code fields chosen (EnumMGVCamposQRCode numbers separated by commas, as the
        /// barcode settings save them) as a bit mask: field n sets bit n % 8 of byte n / 8.
        /// </summary>
        private static byte[] CamposComoMascara(string campos, int tamanho)
        {
            // The mask has tamanho bytes, each field number setting one bit. With tamanho 2, "0,
            // 9" gives byte 0 = 0x01 and byte 1 = 0x02. Entries that are not numbers, negative or
            // past tamanho*8-1 are ignored. Duplicates change nothing because bits are ORed in,
            // and a null list gives an all-zero mask.
            byte[] mascara = new byte[tamanho];
            foreach (string campo in Metodos.NullAsString(campos).Split(','))
            {
                int numero;
                if (int.TryParse(campo.Trim(), out numero) && numero >= 0 && numero < tamanho * 8)
                    mascara[numero / 8] |= (byte)(1 << (numero % 8));
            }
            return mascara;
        }

        private void PreencheCamposQRCode(ref Estruturas.ConfiguracaoComOperador dados, string campos)
        {
            // The mask is sized from the array already in the structure, which exists once the '0'
            // buffer has been marshalled into it.
            dados.ConfiguracoesQrCode = CamposComoMascara(campos, dados.ConfiguracoesQrCode.Length);
        }

        private void PreencheCamposQRCodeLegenda(ref Estruturas.ConfiguracaoComOperador dados, string campos)
        {
            // Same mask building for the legend fields, sized to FlexibilizacaoLegenda2D.
            dados.FlexibilizacaoLegenda2D = CamposComoMascara(campos, dados.FlexibilizacaoLegenda2D.Length);
        }

        /// <summary>A text in exactly <paramref name="tamanho"/> bytes: cut, or NUL-padded.</summary>
        private byte[] TextoParaBytes(string texto, int tamanho)
        {
            texto = Metodos.NullAsString(texto);
            // A null text counts as empty. "ABC" with tamanho 5 becomes "ABC" plus two NULs, and
            // "ABCDEFG" becomes "ABCDE".
            return Metodos.ConvertStringToByteList((texto.Length > tamanho ? texto.Substring(0, tamanho) : texto).PadRight(tamanho, '\0'));
        }

        /// <summary>An address or port in exactly <paramref name="tamanho"/> bytes: cut, or padded with spaces as the field's fill.</summary>
        private byte[] EnderecoParaBytes(string endereco, int tamanho)
        {
            // Unlike TextoParaBytes, the value is trimmed first and padded with spaces: "08080"
            // with tamanho 7 becomes "08080" plus two spaces.
            endereco = Metodos.NullAsString(endereco).Trim();
            return Metodos.ConvertStringToByteList((endereco.Length > tamanho ? endereco.Substring(0, tamanho) : endereco).PadRight(tamanho, ' '));
        }

        /// <summary>
        /// The IoT fields the store's monitor holds: the monitor's device is the scale's parent
        /// device when none is given, and the first IoT byte says whether its IoT is on.
        /// </summary>
        private void AjustaDadosComplementares(ref Estruturas.ConfiguracaoComOperador dados)
        {
            // Without a monitor configuration, nothing changes: the parent device stays as copied
            // from DadosParaRedeFast, and the first IoT byte keeps its initial fill.
            ConfiguracaoMonitorTO monitor = DadosParaRedeFast.ConfiguracaoMonitor;
            if (monitor == null)
                return;
            // The monitor's device id replaces the parent device only when DadosParaRedeFast gives
            // none. It overwrites the NUL-filled field copied earlier.
            if (string.IsNullOrEmpty(DadosParaRedeFast.IdDispositivoPaiIOT))
                Buffer.BlockCopy(TextoParaBytes(monitor.DeviceId, dados.IdDispositivoPaiIOT.Length), 0, dados.IdDispositivoPaiIOT, 0, dados.IdDispositivoPaiIOT.Length);
            dados.ConfiguracoesIoT[0] = ScaleUtilities.ToDigitByte(monitor.CfgIoTAtiva);
        }

        /// <summary>The LED strip colour (CorFrisoLED, RRGGBB in hexadecimal) as its red, green and blue bytes.</summary>
        private byte[] MontaConfiguracoesExtras(ParametroBalancaTO parametros)
        {
            // The colour must be exactly 6 characters, or all three bytes stay 0. "FF8000" gives
            // 255, 128, 0. A pair that is not hex leaves its byte at 0, because TryParse outputs 0
            // on failure.
            byte[] rgb = new byte[3];
            string cor = Metodos.NullAsString(parametros.CorFrisoLED);
            for (int i = 0; i < rgb.Length && cor.Length == 6; i++)
                byte.TryParse(cor.Substring(i * 2, 2), System.Globalization.NumberStyles.HexNumber, null, out rgb[i]);
            return rgb;
        }

        /// <summary>
        /// The total flexibility order (OrdemFlexibilizacaoTotal) of the first of the scale's labels
        /// that has one, NUL-padded to the 100 bytes of its field.
        /// </summary>
        private byte[] MontaConfiguracaoComplementar()
        {
            // Entries that are not EtiquetaTO are skipped. When there are no labels, or none has
            // an order, the field is 100 NULs.
            string ordem = string.Empty;
            if (EtiquetasBalanca != null)
                ordem = EtiquetasBalanca.OfType<EtiquetaTO>().Select(e => e.OrdemFlexibilizacaoTotal).FirstOrDefault(o => !string.IsNullOrEmpty(o)) ?? string.Empty;
            return TextoParaBytes(ordem, 100);
        }

        /// <summary>The three date formats of the scale's parameter (date, expiry date, slaughter date), one digit each.</summary>
        private byte[] MontaConfiguracaoIntegracao(ParametroBalancaTO parametros)
        {
            // The three date format settings, in the order date, expiry date and slaughter date,
            // one ToDigitByte each.
            return new[] { ScaleUtilities.ToDigitByte(parametros.ConfiguracaoFormatoData), ScaleUtilities.ToDigitByte(parametros.ConfiguracaoFormatoDataValidade), ScaleUtilities.ToDigitByte(parametros.ConfiguracaoFormatoDataSacrificio) };
        }

        /// <summary>Whether operators may be created or changed on the scale, as the security policy allows.</summary>
        private byte getConfigPermissaoCriarAtualizarOperador()
        {
            return ScaleUtilities.ToDigitByte(PoliticaSeguranca.PermiteCadastroOperadorBalanca);
        }

        /// <summary>The operator management level of the application, when access control is on.</summary>
        private NivelGerencOperadoresEnum getNivelGerenciamentoOperadorBalanca()
        {
            return ConfiguracaoAplicacao.NivelGerenciamentoOperadores;
        }

        /// <summary>The total price rounding rule of the application.</summary>
        private int getTipoArredondamentoBalanca()
        {
            return (int)ConfiguracaoAplicacao.RegraArredondamentoPrecoTotal;
        }

        /// <summary>The nutrition standard of the store, as the store's controller gives it.</summary>
        private EnumPadraoInfoNutricional getPadraoInfoNutricionalBalanca()
        {
            return PadraoInformacaoNutricional;
        }
    }
}
