using System;
using System.Linq;
using System.Runtime.InteropServices;
using System.Text;
using Alnolor.Componentes;
using Alnolor.MGV7.Comuns.Enums;
using Alnolor.MGV7.Comuns.TOs;
using Alnolor.MGV7.Comuns.Utils;

namespace Alnolor.MGV7.Comunicacao.RedeFast
{
    public partial class DadosRedeFast
    {
        /// <summary>
        /// Builds the settings block for the scale and returns it; the length returned depends on
        /// the flags checked at the end (full structure, basic configuration only, or only the
        /// basic parameters).
        /// </summary>
        private byte[] BytesDadosRedeFast()
        {
            EstruturasRedeFast.ConfiguracaoBalanca dadosRedeFast = new EstruturasRedeFast.ConfiguracaoBalanca();

            //Dados 1 - Parâmetros de Balança
            byte[] BytesDados = null;
            // The buffer is sized from the marshalled structure, so every fixed-size array field
            // is allocated by the round trip below instead of one by one.
            byte[] bufferSaida = new byte[Marshal.SizeOf(dadosRedeFast)];
            // Every byte starts as the ASCII character '0', so any field not set later goes to the
            // scale as '0' instead of a binary zero.
            Metodos.MemSet(bufferSaida, 0x30/*'0'*/);
            object estruturaDados = dadosRedeFast;
            // Loading the structure from the filled buffer gives it arrays of the right length,
            // which the Buffer.BlockCopy calls further down rely on.
            Metodos.ByteArrayToStructure(bufferSaida, ref estruturaDados);
            dadosRedeFast = (EstruturasRedeFast.ConfiguracaoBalanca)estruturaDados;
            dadosRedeFast.ConfiguracaoBasica.Parametros.AtivaBeeper = ConversorAscii.ParaByte(ParametrosBalanca.AtivaBeeper);
            dadosRedeFast.ConfiguracaoBasica.Parametros.AtivaComandoImpr = ConversorAscii.ParaByte(ParametrosBalanca.AtivaComandoImpr);
            // The enum is shifted down by one before it is sent, so its first member goes out as
            // 0.
            dadosRedeFast.ConfiguracaoBasica.Parametros.TipoDescritivo = ConversorAscii.ParaByte((int)ParametrosBalanca.TipoDescritivo - 1);
            dadosRedeFast.ConfiguracaoBasica.Parametros.AtivaSupressao = ConversorAscii.ParaByte(ParametrosBalanca.AtivaSupressao);
            // The scale field is the negation of the setting: when code mode is active, '0' is
            // sent.
            dadosRedeFast.ConfiguracaoBasica.Parametros.ModoCodigoDesativado = ConversorAscii.ParaByte(!ParametrosBalanca.AtivaModoCodigo);

            //A senha no MGV é diferente do limite da senha apresentada para o operador, e hoje pode chegar até 7 dígitos no MGV na tela,
            //na balança aceita apenos 4 digitos,
            string senha = ParametrosBalanca.Senha.Trim().PadLeft(4, '0');


            // The password has already been left-padded with '0' to at least 4 characters, so "12"
            // is sent as "0012"; a longer password is not cut here.
            dadosRedeFast.ConfiguracaoBasica.Parametros.Senha = Metodos.ConvertStringToByteList(senha);
            dadosRedeFast.ConfiguracaoBasica.Parametros.Barramento = Metodos.ConvertStringToByteList("Barramento");
            dadosRedeFast.ConfiguracaoBasica.Parametros.AtivaImprTextoGenerico = ConversorAscii.ParaByte(ParametrosBalanca.AtivaImprTextoGenerico);
            dadosRedeFast.ConfiguracaoBasica.Parametros.FlagReservada = ConversorAscii.ParaByte(false);
            dadosRedeFast.ConfiguracaoBasica.Parametros.AtivaApresentacaoRelogio = ConversorAscii.ParaByte(ParametrosBalanca.AtivaApresentacaoRelogio);



            // An invalid display time is replaced with one hour. The replacement is written back
            // into ParametrosBalanca, so the caller sees the change.
            if (ParametrosBalanca.TempoVisualizacaoDescritivo == TempoVisualizacaoDisplayEnum.Invalido)
            {
                ParametrosBalanca.TempoVisualizacaoDescritivo = TempoVisualizacaoDisplayEnum.UmaHora;
            }
            if (ParametrosBalanca.TempoVisualizacaoPreco == TempoVisualizacaoDisplayEnum.Invalido)
            {
                ParametrosBalanca.TempoVisualizacaoPreco = TempoVisualizacaoDisplayEnum.UmaHora;
            }

            dadosRedeFast.ConfiguracaoBasica.Parametros.TempoVisualizacaoDescritivo = ConversorAscii.ParaByte((int)ParametrosBalanca.TempoVisualizacaoDescritivo);
            dadosRedeFast.ConfiguracaoBasica.Parametros.TempoVisualizacaoPreco = ConversorAscii.ParaByte((int)ParametrosBalanca.TempoVisualizacaoPreco);
            // The check digit flag is on when either application setting asks for it.
            dadosRedeFast.ConfiguracaoBasica.Parametros.UtilizaDv = ConversorAscii.ParaByte(ConfiguracaoAplicacao.UtilizaDv || ConfiguracaoAplicacao.CalculaDvNaImportacao);


            // The currency unit is right-aligned in 4 characters, so "R$" becomes "  R$".
            string UN = UnidadeMonetaria.Trim().PadLeft(4, ' ');
            dadosRedeFast.ConfiguracaoBasica.Parametros.UnidadeMonetaria = Metodos.ConvertStringToByteList(UN);
            DateTime dataHora = DateTime.Now;

            // The clock sent to the scale is local time shifted by the configured hour offset; an
            // offset of -3 sends a time three hours earlier.
            if (ConfiguracaoAplicacao.DiferencadeHoraParaServidorGlobal != 0)
            {
                dataHora = dataHora.AddHours(ConfiguracaoAplicacao.DiferencadeHoraParaServidorGlobal);
            }
            dadosRedeFast.ConfiguracaoBasica.Parametros.DataHora = Metodos.ConvertStringToByteList(this.FormataDataHora(dataHora));

            int strSelecaoArquivosMensagens = SelecaoArquivosMensagens;
            dadosRedeFast.ConfiguracaoBasica.Parametros.ArquivoMensagens = Metodos.ConvertStringToByteList(string.Format("Mensagens{0}.msg", strSelecaoArquivosMensagens));

            dadosRedeFast.ConfiguracaoBasica.Parametros.AtivaImprTara = ConversorAscii.ParaByte(ParametrosBalanca.AtivaImprTara);


            // Volume checking goes to the scale as supervision code 1, whatever the enum value
            // behind it. The separate ConferenciaVolume flag further down also records it.
            if (ParametrosBalanca.ControleSupervisao == TipoControleSupervisaoEnum.ConferenciaVolume)
            {
                dadosRedeFast.ConfiguracaoBasica.Parametros.ControleSupervisao = ConversorAscii.ParaByte(1);
            }
            else
            {
                dadosRedeFast.ConfiguracaoBasica.Parametros.ControleSupervisao = ConversorAscii.ParaByte((int)ParametrosBalanca.ControleSupervisao);
            }


            // Barcode and QR code options come from the per-scale parameters only when the
            // security policy and the scale both allow it; otherwise the application-wide values
            // are used. The two branches fill the same fields and must be kept in step.
            if (PoliticaSeguranca.HabilitaConfiguracaoCodigoBarrasEmParamBal && ParametrosBalanca.PermiteConfiguracaoCodigoBarras)
            {
                dadosRedeFast.ConfiguracaoBasica.Parametros.ApresentacaoEAN13 = ConversorAscii.ParaByte(ParametrosBalanca.ApresentacaoEAN13);
                dadosRedeFast.ConfiguracaoBasica.Parametros.ImprimeUltimoDigitoEAN13 = ConversorAscii.ParaByte(ParametrosBalanca.ImprimeUltimoDigitoEAN13);
                dadosRedeFast.ConfiguracaoBasica.Parametros.ConfiguracaoEAN13 = ConversorAscii.ParaByte((int)ParametrosBalanca.ConfiguracaoEAN13);
                dadosRedeFast.ConfiguracaoBasica.UtilizaIndicadorUso = ConversorAscii.ParaByte(ParametrosBalanca.UtilizaIndicadorUso);
                dadosRedeFast.ConfiguracaoBasica.Parametros.NumeroDigitosEAN13 = ConversorAscii.ParaByte(ParametrosBalanca.NumeroDigitosCodigoEAN13);
                dadosRedeFast.ConfiguracaoGS1 = ConversorAscii.ParaByte(ParametrosBalanca.ConfiguracaoGS1);
                dadosRedeFast.ImprimeFundoReverso = ConversorAscii.ParaByte(ParametrosBalanca.ImprimeFundoReverso);
                dadosRedeFast.DigitoDestaque = (byte)ParametrosBalanca.DigitoDestaque;
                // Legends are trimmed at the end and padded with NUL to 6 characters; a longer
                // legend is not cut here.
                dadosRedeFast.LegendaPreco1 = Metodos.ConvertStringToByteList(Metodos.NullAsString(ParametrosBalanca.LegendaPreco1).TrimEnd().PadRight(6, '\x0000'));
                dadosRedeFast.LegendaPreco2 = Metodos.ConvertStringToByteList(Metodos.NullAsString(ParametrosBalanca.LegendaPreco2).TrimEnd().PadRight(6, '\x0000'));
                dadosRedeFast.LegendaPreco3 = Metodos.ConvertStringToByteList(Metodos.NullAsString(ParametrosBalanca.LegendaPreco3).TrimEnd().PadRight(6, '\x0000'));
                dadosRedeFast.PrecoSolicitado = ConversorAscii.ParaByte(ParametrosBalanca.PrecoSolicitado);
                dadosRedeFast.TipoQRCode = (byte)ParametrosBalanca.TipoQRCode;
                dadosRedeFast.ImprimeLegendaQRCode = Convert.ToByte(ParametrosBalanca.ImprimeLegendaQRCode);
                dadosRedeFast.ImprimeIdentificacaoAIQRCode = Convert.ToByte(ParametrosBalanca.ImprimeIdentificacaoAIQRCode);
                dadosRedeFast.MontaDigitalLinkQRCode = Convert.ToByte(ParametrosBalanca.MontaDigitalLinkQRCode);
                dadosRedeFast.UrlDigitalLink = Metodos.ConvertStringToByteList(Metodos.NullAsString(ParametrosBalanca.UrlDigitalLink).TrimEnd().PadRight(70, '\x0000'));
                this.PreencheCamposQRCode(ref dadosRedeFast, ParametrosBalanca.CamposQRCode);
                this.PreencheCamposQRCodeLegenda(ref dadosRedeFast, ParametrosBalanca.CamposQRCodeLegenda);
                dadosRedeFast.PrecoPromocionalPorPeso = ConversorAscii.ParaByte(ParametrosBalanca.PrecoPromocional == PrecoPromocionalEnum.Peso);
                dadosRedeFast.ConfiguracaoBasica.TipoCode128 = ConversorAscii.ParaByte((int)ParametrosBalanca.TipoCODE128);

                // A custom Code128 type is replaced with type 0 when the scale's details are
                // unknown or the scale does not support it.
                if (ParametrosBalanca.TipoCODE128 == TipoCode128Enum.P)
                {
                    if (ObjetoBalanca.InformacoesBalanca == null || !ObjetoBalanca.BalancaCompativelCom_Code128Personalizado())
                    {
                        dadosRedeFast.ConfiguracaoBasica.TipoCode128 = ConversorAscii.ParaByte(0);
                    }
                }

                // CamposCode128 is padded with zeros to 20 entries, and only the first 20 are
                // sent. The padding changes the shared list itself.
                for (int z = CamposCode128.Count; z < 20; z++)
                {
                    CamposCode128.Add(0);
                }
                dadosRedeFast.CamposCode128 = CamposCode128.ConvertAll(Convert.ToByte).Take(20).ToArray();
                dadosRedeFast.ValorDigito128Personalizavel = (byte)ParametrosBalanca.ValorDigito128Personalizavel;

                dadosRedeFast.ConfiguracaoBasica.Imprime13DigitosCode128 = ConversorAscii.ParaByte(ParametrosBalanca.Imprime13Digitos);
                dadosRedeFast.EspacamentoLegenda = Convert.ToByte(ParametrosBalanca.EspacamentoLegenda);
                dadosRedeFast.TamanhoLegenda = Convert.ToByte(ParametrosBalanca.TamanhoLegenda);
            }
            else
            {
                dadosRedeFast.ConfiguracaoBasica.Parametros.ApresentacaoEAN13 = ConversorAscii.ParaByte((int)ConfiguracaoAplicacao.ApresentacaoEan13);
                dadosRedeFast.ConfiguracaoBasica.Parametros.ImprimeUltimoDigitoEAN13 = ConversorAscii.ParaByte(ConfiguracaoAplicacao.ImprimeUltimoDigitoEan13);
                dadosRedeFast.ConfiguracaoBasica.Parametros.ConfiguracaoEAN13 = ConversorAscii.ParaByte((int)ConfiguracaoAplicacao.ConfiguracaoEan13);
                dadosRedeFast.ConfiguracaoBasica.UtilizaIndicadorUso = ConversorAscii.ParaByte(ConfiguracaoAplicacao.UtilizaIndicadorUso);
                dadosRedeFast.ConfiguracaoBasica.Parametros.NumeroDigitosEAN13 = ConversorAscii.ParaByte(ConfiguracaoAplicacao.DigitosCodigoEan13);
                dadosRedeFast.ConfiguracaoGS1 = ConversorAscii.ParaByte((int)ConfiguracaoAplicacao.TipoGS1);
                dadosRedeFast.ImprimeFundoReverso = ConversorAscii.ParaByte(ConfiguracaoAplicacao.UtilizaFundoReverso);
                dadosRedeFast.DigitoDestaque = (byte)ConfiguracaoAplicacao.DigitoDestaqueCodeBar;
                dadosRedeFast.LegendaPreco1 = Metodos.ConvertStringToByteList(Metodos.NullAsString(ConfiguracaoAplicacao.LegendaPreco1).TrimEnd().PadRight(6, '\x0000'));
                dadosRedeFast.LegendaPreco2 = Metodos.ConvertStringToByteList(Metodos.NullAsString(ConfiguracaoAplicacao.LegendaPreco2).TrimEnd().PadRight(6, '\x0000'));
                dadosRedeFast.LegendaPreco3 = Metodos.ConvertStringToByteList(Metodos.NullAsString(ConfiguracaoAplicacao.LegendaPreco3).TrimEnd().PadRight(6, '\x0000'));
                dadosRedeFast.PrecoSolicitado = ConversorAscii.ParaByte(ConfiguracaoAplicacao.PrecoSolicitado);
                dadosRedeFast.TipoQRCode = (byte)ConfiguracaoAplicacao.TipoQRCode;
                dadosRedeFast.ImprimeLegendaQRCode = Convert.ToByte(ConfiguracaoAplicacao.ImprimeLegendaQRCode);
                dadosRedeFast.ImprimeIdentificacaoAIQRCode = Convert.ToByte(ConfiguracaoAplicacao.ImprimeIdentificacaoAIQRCode);
                dadosRedeFast.MontaDigitalLinkQRCode = Convert.ToByte(ConfiguracaoAplicacao.MontaDigitalLinkQRCode);
                dadosRedeFast.UrlDigitalLink = Metodos.ConvertStringToByteList(Metodos.NullAsString(ConfiguracaoAplicacao.UrlDigitalLink).TrimEnd().PadRight(70, '\x0000'));
                this.PreencheCamposQRCode(ref dadosRedeFast, ConfiguracaoAplicacao.CamposQRCode);
                this.PreencheCamposQRCodeLegenda(ref dadosRedeFast, ConfiguracaoAplicacao.CamposQRCodeLegenda);
                dadosRedeFast.PrecoPromocionalPorPeso = ConversorAscii.ParaByte(ConfiguracaoAplicacao.PrecoPromocional == PrecoPromocionalEnum.Peso);
                dadosRedeFast.ConfiguracaoBasica.TipoCode128 = ConversorAscii.ParaByte((int)ConfiguracaoAplicacao.TipoCode128);

                if (ConfiguracaoAplicacao.TipoCode128 == TipoCode128Enum.P)
                {
                    if (ObjetoBalanca.InformacoesBalanca == null || !ObjetoBalanca.BalancaCompativelCom_Code128Personalizado())
                    {
                        dadosRedeFast.ConfiguracaoBasica.TipoCode128 = ConversorAscii.ParaByte(0);
                    }
                }

                for (int z = CamposCode128.Count; z < 20; z++)
                {
                    CamposCode128.Add(0);
                }
                dadosRedeFast.CamposCode128 = CamposCode128.ConvertAll(Convert.ToByte).Take(20).ToArray();
                dadosRedeFast.ValorDigito128Personalizavel = (byte)ConfiguracaoAplicacao.ValorDigito128Personalizavel;
                dadosRedeFast.ConfiguracaoBasica.Imprime13DigitosCode128 = ConversorAscii.ParaByte(ConfiguracaoAplicacao.Imprime13DigitosCode128);
                dadosRedeFast.EspacamentoLegenda = Convert.ToByte(ConfiguracaoAplicacao.EspacamentoLegenda);
                dadosRedeFast.TamanhoLegenda = Convert.ToByte(ConfiguracaoAplicacao.TamanhoLegenda);
            }
            dadosRedeFast.ConfiguracaoBasica.Parametros.AtivaImprImagemCabecalho = ConversorAscii.ParaByte(ParametrosBalanca.AtivaImprImagemCabecalho);
            dadosRedeFast.ConfiguracaoBasica.Parametros.AtivaImprImagemRodape = ConversorAscii.ParaByte(ParametrosBalanca.AtivaImprImagemRodape);
            dadosRedeFast.ConfiguracaoBasica.Parametros.InverteImprEtiqueta = ConversorAscii.ParaByte(ParametrosBalanca.InverteImprEtiqueta);
            dadosRedeFast.ConfiguracaoBasica.Parametros.SemCentavos = ConversorAscii.ParaByte(!ConfiguracaoAplicacao.TrabalharCentavos);
            dadosRedeFast.ConfiguracaoBasica.Parametros.AtivaImprPLU = ConversorAscii.ParaByte(ParametrosBalanca.AtivaImprPLU);




            dadosRedeFast.ConfiguracaoBasica.Parametros.AtivaAcumulados = ConversorAscii.ParaByte(ParametrosBalanca.AtivaAcumulados);
            dadosRedeFast.ConfiguracaoBasica.Parametros.AtivaImprDataEmbalagem = ConversorAscii.ParaByte(ParametrosBalanca.AtivaImprDataEmbalagem);
            dadosRedeFast.ConfiguracaoBasica.Parametros.AtivaImprDataValidade = ConversorAscii.ParaByte(ParametrosBalanca.AtivaImprDataValidade);
            dadosRedeFast.ConfiguracaoBasica.Parametros.AtivaImprInformacaoExtra = ConversorAscii.ParaByte(ParametrosBalanca.AtivaImprInformacaoExtra);
            dadosRedeFast.ConfiguracaoBasica.Parametros.AtivaImprInformacaoNutricional = ConversorAscii.ParaByte(ParametrosBalanca.AtivaImprInformacaoNutricional);

            dadosRedeFast.ConfiguracaoBasica.Parametros.AdiantaDataEmbalagem = ConversorAscii.ParaByte(ParametrosBalanca.AdiantaDataEmbalagem);
            dadosRedeFast.ConfiguracaoBasica.Parametros.UtilizaFornecedorLote = ConversorAscii.ParaByte(ConfiguracaoAplicacao.UtilizaCadastroFornecedorLote);
            dadosRedeFast.ConfiguracaoBasica.Parametros.AtivaImprHora = ConversorAscii.ParaByte(ParametrosBalanca.AtivaImprHora);
            dadosRedeFast.ConfiguracaoBasica.Parametros.DigitacaoLote = ConversorAscii.ParaByte(ParametrosBalanca.DigitacaoLote);
            dadosRedeFast.ConfiguracaoBasica.Parametros.ContarDia = ConversorAscii.ParaByte(ParametrosBalanca.ContarDia);


            // With automatic lot increment, lot printing depends on whether the scale supports
            // lots from the barcode reader, not on the printing setting.
            if (ParametrosBalanca.TipoLote == TipoLoteEnum.IncrementarAuto)
            {
                dadosRedeFast.ConfiguracaoBasica.Parametros.AtivaImprLote = ConversorAscii.ParaByte(ObjetoBalanca.BalancaCompativelComLoteLeitorCodigoBarras());
            }
            else
            {
                dadosRedeFast.ConfiguracaoBasica.Parametros.AtivaImprLote = ConversorAscii.ParaByte(ParametrosBalanca.AtivaImprLote);
            }

            dadosRedeFast.ConfiguracaoBasica.AtivaTaraProgramada = ConversorAscii.ParaByte(ParametrosBalanca.AtivaTaraProgramada);
            dadosRedeFast.ConfiguracaoBasica.AtivaModoComunicaOpera = ConversorAscii.ParaByte(ParametrosBalanca.AtivaModoComunicaOpera);
            dadosRedeFast.ConfiguracaoBasica.AtivaDataRetroativa = ConversorAscii.ParaByte(ParametrosBalanca.AtivaDataRetroativa);
            dadosRedeFast.ConfiguracaoBasica.AtivaDigitacaoData = ConversorAscii.ParaByte(false);
            dadosRedeFast.ConfiguracaoBasica.SolicitaDataValidade = ConversorAscii.ParaByte(ParametrosBalanca.SolicitaDataValidadeInvesDias);
            dadosRedeFast.ConfiguracaoBasica.FlagReservada = ConversorAscii.ParaByte(false);
            dadosRedeFast.ConfiguracaoBasica.UtilizaCalendarioZebra = ConversorAscii.ParaByte(false);
            dadosRedeFast.ConfiguracaoBasica.TipoLote = ConversorAscii.ParaByte((int)ParametrosBalanca.TipoLote);
            dadosRedeFast.ConfiguracaoBasica.AtivaTeclado = ConversorAscii.ParaByte(ParametrosBalanca.AtivaTeclado);
            dadosRedeFast.ConfiguracaoBasica.AtivaTecla123 = ConversorAscii.ParaByte(ParametrosBalanca.AtivaTecla123);
            dadosRedeFast.ConfiguracaoBasica.AtivaTeclaLiga = ConversorAscii.ParaByte(ParametrosBalanca.AtivaTeclaLiga);
            dadosRedeFast.ConfiguracaoBasica.AtivaTeclaFixaPreco = ConversorAscii.ParaByte(ParametrosBalanca.AtivaTeclaFixaPreco);
            dadosRedeFast.ConfiguracaoBasica.AtivaTeclaTara = ConversorAscii.ParaByte(ParametrosBalanca.AtivaTeclaTara);
            dadosRedeFast.ConfiguracaoBasica.AtivaReimpressao = ConversorAscii.ParaByte(ParametrosBalanca.AtivaReimpressao);
            dadosRedeFast.ConfiguracaoBasica.AtivaTeclaImprimir = ConversorAscii.ParaByte(ParametrosBalanca.AtivaTeclaImprimir);
            dadosRedeFast.ModoComanda = ConversorAscii.ParaByte((int)ParametrosBalanca.ModoComanda);

            // Without access control, audit mode is off and the operator management level is 0.
            if (!PoliticaSeguranca.UtilizaControleAcesso)
            {
                dadosRedeFast.ModoAuditoria = ConversorAscii.ParaByte(false);
                dadosRedeFast.NivelGerenciamentoOperadores = ConversorAscii.ParaByte(0);
            }
            else
            {
                dadosRedeFast.ModoAuditoria = ConversorAscii.ParaByte((ConfiguracaoAplicacao.NivelGerenciamentoOperadores == NivelGerencOperadoresEnum.AuditoriaLiberaTotal
                                        || ConfiguracaoAplicacao.NivelGerenciamentoOperadores == NivelGerencOperadoresEnum.AuditoriaLiberaParcial)
                                        && ModoAuditoriaLigadoDeptPrincipal);

                NivelGerencOperadoresEnum retorno = getNivelGerenciamentoOperadorBalanca();
                dadosRedeFast.NivelGerenciamentoOperadores = ConversorAscii.ParaByte((int)retorno);
            }



            // Every operator slot is cleared first: names become NUL and passwords become "$$$$".
            // Slots with no active operator are sent that way.
            for (int p = 0; p < dadosRedeFast.Operadores.Length; p++)
            {
                dadosRedeFast.Operadores[p].Nome = Metodos.ConvertStringToByteList(string.Empty.PadLeft(12, '\0'));
            }
            for (int p = 0; p < dadosRedeFast.OperadoresAdicionais.Length; p++)
            {
                dadosRedeFast.OperadoresAdicionais[p].Nome = Metodos.ConvertStringToByteList(string.Empty.PadLeft(12, '\0'));
            }
            for (int p = 0; p < (dadosRedeFast.SenhasOperadores).Length; p++)
            {
                dadosRedeFast.SenhasOperadores[p].Nome = Metodos.ConvertStringToByteList(string.Empty.PadLeft(12, '\0'));
                dadosRedeFast.SenhasOperadores[p].Senha = Metodos.ConvertStringToByteList(string.Empty.PadLeft(4, '$'));
            }
            if (OperadoresBalanca != null)
            {
                foreach (OperadorTO operador in OperadoresBalanca)
                {
                    // Blocked operators are skipped, so their slots stay cleared.
                    if (!operador.Bloqueado)
                    {

                        // The name is padded to 12 characters before accents are removed; a longer
                        // name is not cut here.
                        string sOperador = Funcoes.RemoverAcentos(operador.Operador.PadRight(12, ' '), TipoRemocaoAcentuacao);
                        string sSenhaOperador = operador.Senha.Trim().PadLeft(4, '$');
                        string sTempoLogoff;
                        if (operador.Logoff)
                        {
                            // The logoff time is sent as 8 uppercase hex digits; 300 becomes
                            // "0000012C". When logoff is off, the value is zero.
                            sTempoLogoff = string.Format("{0:X8}", operador.TempoLogoff);
                        }
                        else
                        {
                            sTempoLogoff = string.Format("{0:X8}", 0);
                        }
                        switch ((TipoOperador)operador.TipoUsuario)
                        {
                            case TipoOperador.Comum:
                                {
                                    // Operator codes start at 1 and map to index 0. Codes past the
                                    // main array go into the additional array, but
                                    // SenhasOperadores is always indexed with the full value, so
                                    // it must hold all the slots.
                                    int indiCom = Convert.ToInt32(operador.Codigo) - 1;

                                    if (indiCom < dadosRedeFast.Operadores.Length)
                                    {
                                        dadosRedeFast.Operadores[indiCom].Nome = Metodos.ConvertStringToByteList(sOperador);
                                    }
                                    else
                                    {
                                        dadosRedeFast.OperadoresAdicionais[indiCom - dadosRedeFast.Operadores.Length].Nome = Metodos.ConvertStringToByteList(sOperador);
                                    }

                                    dadosRedeFast.SenhasOperadores[indiCom].Nome = Metodos.ConvertStringToByteList(sOperador);
                                    dadosRedeFast.SenhasOperadores[indiCom].Senha = Metodos.ConvertStringToByteList(sSenhaOperador);
                                    dadosRedeFast.SenhasOperadores[indiCom].TempoLogoff = Metodos.ConvertStringToByteList(sTempoLogoff);
                                }
                                break;
                            case TipoOperador.Master:
                                {
                                    dadosRedeFast.SenhaOperadorMaster = Metodos.ConvertStringToByteList(sSenhaOperador);
                                    dadosRedeFast.NomeOperadorMaster = Metodos.ConvertStringToByteList(sOperador);
                                    dadosRedeFast.TempoLogoffMaster = Metodos.ConvertStringToByteList(sTempoLogoff);
                                }
                                break;
                        }
                    }
                }

            }

            dadosRedeFast.Loja = Metodos.ConvertStringToByteList(string.Format("Loja{0}", Loja));

            dadosRedeFast.AvancaEtiqueta = ConversorAscii.ParaByte(ParametrosBalanca.AvancaEtiqueta);
            dadosRedeFast.RegraArredondamentoPrecoTotal = ConversorAscii.ParaByte((int)ConfiguracaoAplicacao.RegraArredondamentoPrecoTotal);

            dadosRedeFast.TipoArredondamento = ConversorAscii.ParaByte(getTipoArredondamentoBalanca());
            dadosRedeFast.PreTaraPermanente = ConversorAscii.ParaByte(ParametrosBalanca.PreTaraPermanentementeAtiva);
            dadosRedeFast.PermiteSolicitacaoTara = ConversorAscii.ParaByte(PoliticaSeguranca.PermiteSolicitacaoTara);
            dadosRedeFast.AtivaModoQuebra = ConversorAscii.ParaByte(ParametrosBalanca.AtivaModoQuebra);
            dadosRedeFast.ImprimeDadosFlexiveis = ConversorAscii.ParaByte(ParametrosBalanca.ImprimeDadosFlexiveis);
            dadosRedeFast.ImprimeEmPapelContinuo = ConversorAscii.ParaByte(ParametrosBalanca.ImprimeEmPapelContinuo);
            dadosRedeFast.AtivaDataSacrificio = ConversorAscii.ParaByte(ParametrosBalanca.AtivaDataSacrificio);
            PadraoInformacaoNutricional = getPadraoInfoNutricionalBalanca();
            dadosRedeFast.PadraoInformacaoNutricional = ConversorAscii.ParaByte((int)PadraoInformacaoNutricional);
            dadosRedeFast.ConsideraImgItemParte2aEtq = ConversorAscii.ParaByte(ParametrosBalanca.ConsideraImgItemParte2aEtq);
            dadosRedeFast.UtilizaLegendaPesoLiquido = ConversorAscii.ParaByte(DadosParaRedeFast.UtilizaLegendaPersonalisadaPesoLiquido);
            dadosRedeFast.TextoLegendaPesoLiquido = Metodos.ConvertStringToByteList(DadosParaRedeFast.TextoLegendaPersonalizadaPesoLiquido.TrimEnd().PadRight(15, '\x0000'));
            dadosRedeFast.AtivaModoProducao = ConversorAscii.ParaByte(ParametrosBalanca.AtivaModoProducao);
            dadosRedeFast.PermiteImpressaoPrecoZerado = ConversorAscii.ParaByte(ParametrosBalanca.PermiteImpressaoPrecoUnitarioZerado);
            dadosRedeFast.ModoAutoServico = ConversorAscii.ParaByte(ParametrosBalanca.ModoAutoServico);
            dadosRedeFast.ExibePrecoTecladoAcessoRapido = ConversorAscii.ParaByte(ParametrosBalanca.ExibePrecoTecladoAcessoRapido);
            dadosRedeFast.TempoRetornoTelaPrincipal = (byte)ParametrosBalanca.TempoEmSegundosParaRetornarTelaPrincipal;
            dadosRedeFast.ExibeCodigoItemTecladoAcessoRapido = ConversorAscii.ParaByte(ParametrosBalanca.ExibeCodigoItemTecladoAcessoRapido);
            dadosRedeFast.AplicaC13 = ConversorAscii.ParaByte(ObjetoBalanca.AplicaC13);
            dadosRedeFast.BloqueiaImpressaoAtePesoZero = ConversorAscii.ParaByte(ParametrosBalanca.BloqueiaImpressaoAtePesoRetornarZero);
            dadosRedeFast.BloqueiaTecladoParaLogin = ConversorAscii.ParaByte(ParametrosBalanca.BloqueiaTecladoParaLogin);
            // Blocking the keyboard for login is forced off unless operators log in with the
            // barcode reader.
            if (!ConfiguracaoAplicacao.UtilizaLeitorCodigoBarrasParaOperador) { dadosRedeFast.BloqueiaTecladoParaLogin = ConversorAscii.ParaByte(false); }
            dadosRedeFast.PermiteImpressaoSemTampa = ConversorAscii.ParaByte(PoliticaSeguranca.PermiteImpressaoSemTampaImpressor);



            // An empty field order falls back to the default "TPMCEP", and this default is stored
            // on the instance.
            if (string.IsNullOrEmpty(this.OrdemCamposEtiqueta))
            {
                this.OrdemCamposEtiqueta = "TPMCEP";
            }
            dadosRedeFast.OrdemCamposEtiqueta = Metodos.ConvertStringToByteList(this.OrdemCamposEtiqueta.TrimEnd().PadRight(15, '\x0000'));
            // Each text is converted to exactly the length of its target field before the copy; a
            // shorter source array would make BlockCopy throw.
            Buffer.BlockCopy(this.TextoParaBytes(DadosParaRedeFast.IdDispositivoIOT, dadosRedeFast.IdDispositivoIOT.Length), 0, dadosRedeFast.IdDispositivoIOT, 0, dadosRedeFast.IdDispositivoIOT.Length);
            Buffer.BlockCopy(this.TextoParaBytes(DadosParaRedeFast.IdDispositivoPaiIOT, dadosRedeFast.IdDispositivoPaiIOT.Length), 0, dadosRedeFast.IdDispositivoPaiIOT, 0, dadosRedeFast.IdDispositivoPaiIOT.Length);
            Buffer.BlockCopy(this.TextoParaBytes(DadosParaRedeFast.ChaveDispositivoIOT, dadosRedeFast.ChaveDispositivoIOT.Length), 0, dadosRedeFast.ChaveDispositivoIOT, 0, dadosRedeFast.ChaveDispositivoIOT.Length);
            Buffer.BlockCopy(this.TextoParaBytes(DadosParaRedeFast.NumeroSerie, dadosRedeFast.NumeroSerie.Length), 0, dadosRedeFast.NumeroSerie, 0, dadosRedeFast.NumeroSerie.Length);
            Buffer.BlockCopy(this.TextoParaBytes(DadosParaRedeFast.LoteFabricacao, dadosRedeFast.LoteFabricacao.Length), 0, dadosRedeFast.LoteFabricacao, 0, dadosRedeFast.LoteFabricacao.Length);
            Buffer.BlockCopy(this.TextoParaBytes(ConfiguracaoAplicacao.NomeCliente, dadosRedeFast.NomeCliente.Length), 0, dadosRedeFast.NomeCliente, 0, dadosRedeFast.NomeCliente.Length);

            this.AjustaDadosComplementares(ref dadosRedeFast);

            // Data sending flags are bits: 1 for GerWeb, 4 for MIT, 16 for TCP. With all three on,
            // the value is 21.
            int num = 0;

            if (DadosParaRedeFast.EnviaDadosGerWeb)
            {
                num += 1;
            }
            if (DadosParaRedeFast.EnviadadosMIT)
            {
                num += 4;
            }
            if (DadosParaRedeFast.EnviaDadoTCPPrix5)
            {
                num += 16;
            }
            dadosRedeFast.FlagsEnvioDados = (byte)num;
            // Address and port fields are filled first, so services that are turned off still go
            // out with a defined content.
            this.PreencheBytes(dadosRedeFast.EnderecoReservado1, 32);
            this.PreencheBytes(dadosRedeFast.IPGerWeb, 32);
            this.PreencheBytes(dadosRedeFast.EnderecoReservado2, 32);
            this.PreencheBytes(dadosRedeFast.IpMITManager, 32);
            this.PreencheBytes(dadosRedeFast.PortaMITManager, 32);
            this.PreencheBytes(dadosRedeFast.PortaTCPPrix5, 32);
            if (DadosParaRedeFast.EnviaDadosGerWeb)
            {
                Buffer.BlockCopy(this.EnderecoParaBytes(DadosParaRedeFast.IPGerWeb, dadosRedeFast.IPGerWeb.Length), 0, dadosRedeFast.IPGerWeb, 0, dadosRedeFast.IPGerWeb.Length);
            }
            if (DadosParaRedeFast.EnviadadosMIT)
            {
                Buffer.BlockCopy(this.EnderecoParaBytes(DadosParaRedeFast.IpMITManager, dadosRedeFast.IpMITManager.Length), 0, dadosRedeFast.IpMITManager, 0, dadosRedeFast.IpMITManager.Length);
                int num2 = DadosParaRedeFast.PortaMitManager;
                // The custom format "{0:D8}" on an int is taken literally by .NET, apart from the
                // 0 placeholder; the result is that text, not an 8-digit number.
                Buffer.BlockCopy(this.EnderecoParaBytes(num2.ToString("{0:D8}"), dadosRedeFast.PortaMITManager.Length), 0, dadosRedeFast.PortaMITManager, 0, dadosRedeFast.PortaMITManager.Length);
            }
            if (DadosParaRedeFast.EnviaDadoTCPPrix5)
            {
                int num2 = DadosParaRedeFast.PortaTCPPrix5;
                Buffer.BlockCopy(this.EnderecoParaBytes(num2.ToString("{0:D8}"), dadosRedeFast.PortaTCPPrix5.Length), 0, dadosRedeFast.PortaTCPPrix5, 0, dadosRedeFast.PortaTCPPrix5.Length);
            }

            // The scale number is cut to one byte; a number above 255 wraps around.
            dadosRedeFast.NumeroBalanca = (byte)this.Balanca;

            // Promotional prices defined inside the XML go to the scale as code 3.
            if (ConfiguracaoAplicacao.PrecoPromocional == PrecoPromocionalEnum.DentroDoXML)
            {
                dadosRedeFast.PrecoPromocional = ConversorAscii.ParaByte(3);
            }
            else
            {
                dadosRedeFast.PrecoPromocional = ConversorAscii.ParaByte((int)ConfiguracaoAplicacao.PrecoPromocional);
            }

            dadosRedeFast.OpcaoSelecaoEtiqueta = ConversorAscii.ParaByte((int)ConfiguracaoAplicacao.OpcaoSelecaoEtiqueta);
            dadosRedeFast.LegendaEtq1 = Metodos.ConvertStringToByteList(Metodos.NullAsString(ConfiguracaoAplicacao.LegendaEtq1).TrimEnd().PadRight(6, '\x0000'));
            dadosRedeFast.LegendaEtq2 = Metodos.ConvertStringToByteList(Metodos.NullAsString(ConfiguracaoAplicacao.LegendaEtq2).TrimEnd().PadRight(6, '\x0000'));
            dadosRedeFast.LegendaEtq3 = Metodos.ConvertStringToByteList(Metodos.NullAsString(ConfiguracaoAplicacao.LegendaEtq3).TrimEnd().PadRight(6, '\x0000'));
            dadosRedeFast.GlaciadosDescricaoEmbalagem = Metodos.ConvertStringToByteList(Metodos.NullAsString(ConfiguracaoAplicacao.GlaciadosDescricaoEmbalagem).TrimEnd().PadRight(11, '\x0000'));
            dadosRedeFast.GlaciadosDescricaoTeorAgua = Metodos.ConvertStringToByteList(Metodos.NullAsString(ConfiguracaoAplicacao.GlaciadosDescricaoTeorAgua).TrimEnd().PadRight(11, '\x0000'));
            dadosRedeFast.PermiteEtiquetaGrande = Convert.ToByte(ConfiguracaoAplicacao.PermiteImprimirEmEtiquetaGrande);
            // These two values are fixed constants in the block.
            dadosRedeFast.ParametroFixo1 = 4;
            dadosRedeFast.ParametroFixo2 = 76;
            dadosRedeFast.TipoReconhecimentoItem = Convert.ToByte(ParametrosBalanca.TipoReconhecimentoItem);
            dadosRedeFast.MetodoReconhecimentoItem = Convert.ToByte(ParametrosBalanca.MetodoReconhecimentoItem);
            dadosRedeFast.HabilitaFalaBalanca = Convert.ToByte(ParametrosBalanca.HabilitaFalaBalanca);
            dadosRedeFast.ColetaAutomaticaFotos = Convert.ToByte(ParametrosBalanca.ColetaAutomaticaFotosTreinamento);
            dadosRedeFast.HabilitaReconhecimentoOperador = Convert.ToByte(ParametrosBalanca.HabilitaReconhecimentoOperador);
            dadosRedeFast.DesativarImpressao = Convert.ToByte(ParametrosBalanca.DesativarImpressao);
            dadosRedeFast.SuprimirPorcaoEmbalagem = Convert.ToByte(ParametrosBalanca.SuprimirRDC429_PorcaoEmbalagem);
            dadosRedeFast.SuprimirLinhaPorcao = Convert.ToByte(ParametrosBalanca.SuprimirRDC429_LinhaPorcao);
            dadosRedeFast.SuprimirColVD = Convert.ToByte(ParametrosBalanca.SuprimirRDC429_ColVD);
            dadosRedeFast.SuprimirColPorcao100g = Convert.ToByte(ParametrosBalanca.SuprimirRDC429_ColPorcao100g);
            dadosRedeFast.BloqueioAbaixoPesoMinimo = Convert.ToByte(ParametrosBalanca.BloqueioImpressaoAbaixoPesoMinimo);
            // The minimum weight uses three decimals and the current culture's decimal separator.
            dadosRedeFast.PesoMinimoImpressao = Metodos.ConvertStringToByteList(string.Format("{0:0.000}", ParametrosBalanca.PesoMinimoParaImpressao));
            dadosRedeFast.ConfiguracoesExtras = this.MontaConfiguracoesExtras(ParametrosBalanca);

            // The Chile standard uses its own nutrition configuration; every other standard uses
            // the RDC429 one, with the household measure fraction option for scales that support
            // it.
            if (PadraoInformacaoNutricional == EnumPadraoInfoNutricional.RDC359Chile)
            {
                dadosRedeFast.ConfiguracaoInformacaoNutricional = ConfiguracoesDeInformacaoNutricionalService.RecuperaConfiguracaoInformacoesNutricionaisChile();
            }
            else
            {
                dadosRedeFast.ConfiguracaoInformacaoNutricional = ConfiguracoesDeInformacaoNutricionalService.RecuperaConfiguracoesDeInformacoesNutricionaisRDC429(ObjetoBalanca.BalancaCompativelComFracaoMedidaCaseiraPersonalizada());
            }

            dadosRedeFast.SuprimirAltoEm = Convert.ToByte(ParametrosBalanca.SuprimirRDC429_AltoEm);
            dadosRedeFast.FlexibilizacaoGeralDados = Convert.ToByte(ParametrosBalanca.FlexibilizacaoGeralDados);
            dadosRedeFast.ConfiguracaoComplementar = this.MontaConfiguracaoComplementar();
            dadosRedeFast.SupressaoSimboloPorcentagem = ConfiguracoesDeInformacaoNutricionalService.RecuperaConfiguracaoDeSupressaoSimboloDePorcentagem();
            dadosRedeFast.DeclaracaoSimplificada = Convert.ToByte(ParametrosBalanca.DeclaracaoSimplificadaQtdsNaoSignificativasRDC429);
            dadosRedeFast.SolicitaNumeroEtiquetasEan13 = Convert.ToByte(ParametrosBalanca.SolicitaNumeroEtiquetasAoImprimirItemEan13);
            dadosRedeFast.HabilitaFrisoLED = Convert.ToByte(ParametrosBalanca.HabilitaFrisoLED);
            dadosRedeFast.SupressaoSimboloPorcentagem = ConfiguracoesDeInformacaoNutricionalService.RecuperaConfiguracaoDeSupressaoSimboloDePorcentagem();
            dadosRedeFast.ConferenciaVolume = Convert.ToByte(ParametrosBalanca.ControleSupervisao == TipoControleSupervisaoEnum.ConferenciaVolume);
            dadosRedeFast.BloqueiaCadastroOperador = Convert.ToByte(!PoliticaSeguranca.PermiteCadastroOperadorBalanca);
            dadosRedeFast.ToleranciaFalhaConexao = Convert.ToByte(ParametrosBalanca.ToleranciaMinutosFalhaConexaoMGV);
            dadosRedeFast.IdentificadorMGV = Metodos.ConvertStringToByteList(ConfiguracaoAplicacao.IdentificadorMGV.PadRight(15, '\0'));

            dadosRedeFast.HabilitaIntegracaoMIT = Convert.ToByte(ParametrosBalanca.HabilitaIntegracaoMIT);
            dadosRedeFast.ConfiguracaoIntegracao = this.MontaConfiguracaoIntegracao(ParametrosBalanca);
            dadosRedeFast.UrlFabricante = Metodos.ConvertStringToByteList("www.fabricante.example".PadRight(70, '\x0000'));
            dadosRedeFast.InfoNutricionalQRCode = Convert.ToByte(ParametrosBalanca.ImprimeInformacaoNutricionalComoQRCode);

            // Price bands are sent only when promotional prices are inside the XML and bands are
            // enabled on the scale.
            bool PrecoPromoPorFaixa = ConfiguracaoAplicacao.PrecoPromocional == PrecoPromocionalEnum.DentroDoXML;
            PrecoPromoPorFaixa = PrecoPromoPorFaixa && ParametrosBalanca.HabilitaPrecoPorFaixa;

            byte[] Faixa1 = new byte[3];
            // A custom format like "{0:d3}" on a double is mostly literal text, not 3 digits; the
            // ASCII result is packed into 3 BCD bytes.
            Metodos.AsciiToBcd(Encoding.ASCII.GetBytes((ParametrosBalanca.Faixa1 * 1000d).ToString("{0:d3}")), 3, Faixa1);
            dadosRedeFast.Faixa1 = Faixa1;

            byte[] Faixa2 = new byte[3];
            Metodos.AsciiToBcd(Encoding.ASCII.GetBytes((ParametrosBalanca.Faixa2 * 1000d).ToString("{0:d3}")), 3, Faixa2);
            dadosRedeFast.Faixa2 = Faixa2;

            dadosRedeFast.PrecoPorFaixa = Convert.ToByte(PrecoPromoPorFaixa);
            dadosRedeFast.EspacoEntrePesoEUnidade = Convert.ToByte(ConfiguracaoAplicacao.UtilizaEspacoEntrePesoEUnidade);
            dadosRedeFast.ReimpressaoViaLeitor = Convert.ToByte(ConfiguracaoAplicacao.HabilitaReimpressaoEtiquetaViaLeitorCodigoBarras);
            dadosRedeFast.TiposSolicitacaoTara = Convert.ToByte(ParametrosBalanca.TiposDeSolicitacaoTara);
            dadosRedeFast.PermissaoCriarAtualizarOperador = this.getConfigPermissaoCriarAtualizarOperador();

            // An empty Code128 sequence gets a default value, stored on the instance. A value
            // shorter than 10 characters is padded with '0'.
            if (string.IsNullOrEmpty(SequencialCode128AlphaNumeric))
            {
                SequencialCode128AlphaNumeric = "09AAAAAAAA";
            }

            dadosRedeFast.SequencialCode128 = Metodos.ConvertStringToByteList(SequencialCode128AlphaNumeric.PadRight(10, '0'));
            dadosRedeFast.SobrescreveSequencial128 = Convert.ToByte(BalancaDeveSobreescreverSequencial128AlphaNumeric);
            dadosRedeFast.ComportamentoArmazenamentoCheio = Convert.ToByte(Convert.ToInt32(ParametrosBalanca.ComportamentoArmazenamentoTransacoesCheio));

            // The scale's capabilities decide how much is sent: the whole structure when it has
            // flex or 20000 data and operators, the basic configuration when it has no operators,
            // and only the basic parameters otherwise.
            if (PossuiDadosFlex || PossuiDados20000)
            {
                if (PossuiOperadores)
                {
                    BytesDados = Metodos.StructureToByteArray(dadosRedeFast);
                }
                else
                {
                    BytesDados = Metodos.StructureToByteArray(dadosRedeFast.ConfiguracaoBasica);
                }
            }
            else
            {
                BytesDados = Metodos.StructureToByteArray(dadosRedeFast.ConfiguracaoBasica.Parametros);
            }
            if (BytesDados != null)
            {
                // The transmit length is recorded only when preparation succeeds, but the bytes
                // are returned either way.
                if (PreparaTransmissao(BytesDados, false, 0))
                {
                    HeaderFast.ConfiguracaoTransmitir = BytesDados.Length;
                }
            }
            return BytesDados;
        }

    }
}
