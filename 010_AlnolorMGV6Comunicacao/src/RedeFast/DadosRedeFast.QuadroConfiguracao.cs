/*
 * Builds the configuration block sent to a scale on the fast network by filling a marshalled
 * PrixFrame struct from the scale parameters, application settings, security policy, operator list
 * and network data held by this partial class, then serialising it to bytes. Most settings become
 * single ASCII digit flags through ScaleFileLoader, while text fields are padded to fixed widths
 * before conversion. The struct starts from a buffer of repeated byte 48 so untouched fields read
 * as digit characters, and several areas are cleared before operators and addresses are written
 * over them. How much of the struct is serialised depends on whether the destination holds
 * flexible data, the 20000 block and operators. The bytes are handed to TryAppendData, and the
 * header records their length only when that call succeeds.
 */
using Alnolor.Componentes;
using Alnolor.MGV6.Comunicacao.Balancas;
using Alnolor.MGV6.Comuns;
using Alnolor.MGV6.Comuns.Enums;
using Alnolor.MGV6.Comuns.TOs;
using Alnolor.MGV6.Comuns.Utils;
using System;
using System.Runtime.InteropServices;

namespace Alnolor.MGV6.Comunicacao.RedeFast
{
    public partial class DadosRedeFast
    {
        /// <summary>
        /// Returns the serialised configuration bytes, or null if StructureToByteArray gave null;
        /// the same array is also passed to TryAppendData, and the header is updated only when that
        /// append succeeds.
        /// </summary>
        private byte[] BuildPrixFrame()
        {
            BalancaStructs.PrixFrame frame = default(BalancaStructs.PrixFrame);
            byte[] dados = null;
            int flagsEnvio; int indiceOperador; int indiceSenha; int indiceNome; int indiceNomeExtra;
            String nomeOperador; String tempoLogoff;
            // The buffer is sized with Marshal.SizeOf so it matches the unmanaged layout byte for
            // byte, then every byte is set to 48, the ASCII code of '0'.
            byte[] bufferInicial = new byte[Marshal.SizeOf(frame)];
            Metodos.MemSet(bufferInicial, (byte)48);
            DateTime dataHora; String senhaOperador; TipoOperador tipoOperador;
            // ByteArrayToStructure takes a ref object, so the struct is boxed, filled from the '0'
            // buffer and unboxed back; without this, fields not assigned below would keep zero
            // bytes instead of '0' characters.
            Object frameObj = frame;
            Metodos.ByteArrayToStructure(bufferInicial, ref frameObj);
            frame = (BalancaStructs.PrixFrame)frameObj;
            frame.amx.awp.afj = ScaleFileLoader.BoolToAsciiDigit(this.ParametrosBalanca.AtivaBeeper);
            frame.amx.awp.afk = ScaleFileLoader.BoolToAsciiDigit(this.ParametrosBalanca.AtivaComandoImpr);
            // The enum value is shifted down by one before conversion, so TipoDescritivo 1 is sent
            // as digit 0 and 2 as digit 1.
            frame.amx.awp.afl = ScaleFileLoader.IntToAsciiDigit((int)this.ParametrosBalanca.TipoDescritivo - 1);
            frame.amx.awp.afm = ScaleFileLoader.BoolToAsciiDigit(this.ParametrosBalanca.AtivaSupressao);
            // The flag is sent inverted: AtivaModoCodigo true is written as false.
            frame.amx.awp.afn = ScaleFileLoader.BoolToAsciiDigit(!this.ParametrosBalanca.AtivaModoCodigo);
            // The password is trimmed and left-padded with '0' to four characters, so "12" becomes
            // "0012"; PadLeft never truncates, so a longer password keeps its full length.
            String senha = this.ParametrosBalanca.Senha.Trim().PadLeft(4, '0');
            frame.amx.awp.afo = Metodos.ConvertStringToByteList(senha);
            frame.amx.awp.afp = Metodos.ConvertStringToByteList(EmbeddedTextResources.GetString(-1740984985));
            frame.amx.awp.afq = ScaleFileLoader.BoolToAsciiDigit(this.ParametrosBalanca.AtivaImprTextoGenerico);
            frame.amx.awp.afr = ScaleFileLoader.BoolToAsciiDigit(false);
            frame.amx.awp.afs = ScaleFileLoader.BoolToAsciiDigit(this.ParametrosBalanca.AtivaApresentacaoRelogio);
            frame.amx.awp.aft = ScaleFileLoader.IntToAsciiDigit((int)this.ParametrosBalanca.TempoVisualizacaoDescritivo);
            frame.amx.awp.afu = ScaleFileLoader.IntToAsciiDigit((int)this.ParametrosBalanca.TempoVisualizacaoPreco);
            // The check-digit flag is on when the application either uses check digits or computes
            // them on import.
            frame.amx.awp.afv = ScaleFileLoader.BoolToAsciiDigit(this.ConfiguracaoAplicacao.UtilizaDv || this.ConfiguracaoAplicacao.CalculaDvNaImportacao);
            frame.amx.awp.afw = ScaleFileLoader.BoolToAsciiDigit(this.ConfiguracaoAplicacao.DigitosCodigoEan13);
            frame.amx.awp.afx = ScaleFileLoader.IntToAsciiDigit((int)this.ConfiguracaoAplicacao.ApresentacaoEan13);
            // The currency text is right-aligned in four characters with spaces, so "R$" becomes "
            // R$".
            String unidade = this.UnidadeMonetaria.Trim().PadLeft(4, ' ');
            frame.amx.awp.afy = Metodos.ConvertStringToByteList(unidade);
            // The clock is taken from this machine and shifted by the configured hour difference,
            // so a value of -3 sends a time three hours earlier; zero leaves it unchanged.
            dataHora = DateTime.Now;
            if (this.ConfiguracaoAplicacao.DiferencadeHoraParaServidorGlobal != 0)
            {
                dataHora = dataHora.AddHours((double)this.ConfiguracaoAplicacao.DiferencadeHoraParaServidorGlobal);
            }
            frame.amx.awp.afz = Metodos.ConvertStringToByteList(this.FormatDateTime(dataHora));
            // The current department is written through a format string from the embedded
            // resources.
            frame.amx.awp.aga = Metodos.ConvertStringToByteList(String.Format(EmbeddedTextResources.GetString(-1740982105), (object)this.departamentoAtual));
            frame.amx.awp.agb = ScaleFileLoader.BoolToAsciiDigit(this.ParametrosBalanca.AtivaImprTara);
            frame.amx.awp.agc = ScaleFileLoader.IntToAsciiDigit((int)this.ParametrosBalanca.ControleSupervisao);
            frame.amx.awp.agd = ScaleFileLoader.BoolToAsciiDigit(this.ConfiguracaoAplicacao.ImprimeUltimoDigitoEan13);
            frame.amx.awp.age = ScaleFileLoader.BoolToAsciiDigit(this.ParametrosBalanca.AtivaImprImagemCabecalho);
            frame.amx.awp.agf = ScaleFileLoader.BoolToAsciiDigit(this.ParametrosBalanca.AtivaImprImagemRodape);
            frame.amx.awp.agg = ScaleFileLoader.BoolToAsciiDigit(this.ParametrosBalanca.InverteImprEtiqueta);
            // Sent inverted: the flag is true when the application does not work with cents.
            frame.amx.awp.agh = ScaleFileLoader.BoolToAsciiDigit(!this.ConfiguracaoAplicacao.TrabalharCentavos);
            frame.amx.awp.agi = ScaleFileLoader.BoolToAsciiDigit(this.ParametrosBalanca.AtivaImprPLU);
            frame.amx.awp.agj = ScaleFileLoader.BoolToAsciiDigit(this.ParametrosBalanca.AtivaImprLote);
            frame.amx.awp.agk = ScaleFileLoader.BoolToAsciiDigit(this.ParametrosBalanca.AtivaAcumulados);
            frame.amx.awp.agl = ScaleFileLoader.BoolToAsciiDigit(this.ParametrosBalanca.AtivaImprDataEmbalagem);
            frame.amx.awp.agm = ScaleFileLoader.BoolToAsciiDigit(this.ParametrosBalanca.AtivaImprDataValidade);
            frame.amx.awp.agn = ScaleFileLoader.BoolToAsciiDigit(this.ParametrosBalanca.AtivaImprInformacaoExtra);
            frame.amx.awp.ago = ScaleFileLoader.BoolToAsciiDigit(this.ParametrosBalanca.AtivaImprInformacaoNutricional);
            frame.amx.awp.agp = ScaleFileLoader.IntToAsciiDigit((int)this.ConfiguracaoAplicacao.ConfiguracaoEan13);
            frame.amx.awp.agq = ScaleFileLoader.BoolToAsciiDigit(this.ParametrosBalanca.AdiantaDataEmbalagem);
            frame.amx.awp.agr = ScaleFileLoader.BoolToAsciiDigit(this.ConfiguracaoAplicacao.UtilizaCadastroFornecedorLote);
            frame.amx.awp.ags = ScaleFileLoader.BoolToAsciiDigit(this.ParametrosBalanca.AtivaImprHora);
            frame.amx.awp.agt = ScaleFileLoader.BoolToAsciiDigit(this.ParametrosBalanca.DigitacaoLote);
            frame.amx.awp.agu = ScaleFileLoader.BoolToAsciiDigit(this.ParametrosBalanca.ContarDia);
            // From here the fields belong to amx outside awp, so they only reach the scale when
            // amx or the whole frame is serialised.
            frame.amx.awq = ScaleFileLoader.IntToAsciiDigit((int)this.ConfiguracaoAplicacao.TipoCode128);
            frame.amx.awr = ScaleFileLoader.BoolToAsciiDigit(this.ConfiguracaoAplicacao.Imprime13DigitosCode128);
            frame.amx.aws = ScaleFileLoader.BoolToAsciiDigit(this.ParametrosBalanca.AtivaTaraProgramada);
            frame.amx.awt = ScaleFileLoader.BoolToAsciiDigit(this.ParametrosBalanca.AtivaModoComunicaOpera);
            frame.amx.awu = ScaleFileLoader.BoolToAsciiDigit(this.ParametrosBalanca.AtivaDataRetroativa);
            frame.amx.awv = ScaleFileLoader.BoolToAsciiDigit(false);
            frame.amx.aww = ScaleFileLoader.BoolToAsciiDigit(this.ParametrosBalanca.SolicitaDataValidadeInvesDias);
            frame.amx.awy = ScaleFileLoader.BoolToAsciiDigit(false);
            frame.amx.awx = ScaleFileLoader.BoolToAsciiDigit(false);
            frame.amx.awz = ScaleFileLoader.IntToAsciiDigit((int)this.ParametrosBalanca.TipoLote);
            frame.amx.axa = ScaleFileLoader.BoolToAsciiDigit(this.ConfiguracaoAplicacao.UtilizaIndicadorUso);
            frame.amx.axb = ScaleFileLoader.BoolToAsciiDigit(this.ParametrosBalanca.AtivaTeclado);
            frame.amx.axc = ScaleFileLoader.BoolToAsciiDigit(this.ParametrosBalanca.AtivaTecla123);
            frame.amx.axd = ScaleFileLoader.BoolToAsciiDigit(this.ParametrosBalanca.AtivaTeclaLiga);
            frame.amx.axe = ScaleFileLoader.BoolToAsciiDigit(this.ParametrosBalanca.AtivaTeclaFixaPreco);
            frame.amx.axf = ScaleFileLoader.BoolToAsciiDigit(this.ParametrosBalanca.AtivaTeclaTara);
            frame.amx.axg = ScaleFileLoader.BoolToAsciiDigit(this.ParametrosBalanca.AtivaReimpressao);
            frame.amx.axh = ScaleFileLoader.BoolToAsciiDigit(this.ParametrosBalanca.AtivaTeclaImprimir);
            frame.amy = ScaleFileLoader.IntToAsciiDigit((int)this.ParametrosBalanca.ModoComanda);
            // Without access control both the audit flag and the management level are sent as
            // zero.
            if (!this.PoliticaSeguranca.UtilizaControleAcesso)
            {
                frame.anb = ScaleFileLoader.BoolToAsciiDigit(false);
                frame.ana = ScaleFileLoader.IntToAsciiDigit(0);
            }
            else
            {
                // The audit flag needs a sequence-based management level (Sequencia or
                // SequenciaLogin) and audit mode on for the main department; any other level sends
                // false.
                frame.anb = ScaleFileLoader.BoolToAsciiDigit((this.ConfiguracaoAplicacao.NivelGerenciamentoOperadores == NivelGerencOperadoresEnum.Sequencia || this.ConfiguracaoAplicacao.NivelGerenciamentoOperadores == NivelGerencOperadoresEnum.SequenciaLogin) && this.ModoAuditoriaLigadoDeptPrincipal);
                NivelGerencOperadoresEnum nivel = this.GetOperatorManagementLevel();
                frame.ana = ScaleFileLoader.IntToAsciiDigit((int)nivel);
            }
            // All operator name slots in ang and ani are cleared to twelve null characters first,
            // so slots with no active operator go out empty rather than as '0' characters.
            for (indiceNome = 0; indiceNome < frame.ang.Length; indiceNome++)
            {
                frame.ang[indiceNome].bzu = Metodos.ConvertStringToByteList(String.Empty.PadLeft(12, '\0'));
            }
            for (indiceNomeExtra = 0; indiceNomeExtra < frame.ani.Length; indiceNomeExtra++)
            {
                frame.ani[indiceNomeExtra].bzu = Metodos.ConvertStringToByteList(String.Empty.PadLeft(12, '\0'));
            }
            // Each login slot gets a null name and a password of four '$' characters, the same
            // filler that real passwords are padded with below.
            for (indiceSenha = 0; indiceSenha < frame.anw.Length; indiceSenha++)
            {
                frame.anw[indiceSenha].aju = Metodos.ConvertStringToByteList(String.Empty.PadLeft(12, '\0'));
                frame.anw[indiceSenha].ajv = Metodos.ConvertStringToByteList(String.Empty.PadLeft(4, '$'));
            }
            // A null operator list leaves every slot in its cleared state.
            if (this.OperadoresBalanca != null)
            {
                foreach (OperadorTO operador in this.OperadoresBalanca)
                {
                    // Blocked operators are skipped, so their slots stay cleared.
                    if (!operador.Bloqueado)
                    {
                        // The name is right-padded with spaces to twelve characters before accents
                        // are removed; names longer than twelve are not cut here.
                        nomeOperador = Funcoes.RemoverAcentos(operador.Operador.PadRight(12, ' '), this.TipoRemocaoAcentuacao);
                        // The password is trimmed and left-padded with '$', so "12" becomes
                        // "$$12".
                        senhaOperador = operador.Senha.Trim().PadLeft(4, '$');
                        // Operators without logoff get a formatted time of 0 instead of their
                        // configured TempoLogoff.
                        if (operador.Logoff)
                        {
                            tempoLogoff = String.Format(EmbeddedTextResources.GetString(-1740984962), (object)operador.TempoLogoff);
                        }
                        else
                        {
                            tempoLogoff = String.Format(EmbeddedTextResources.GetString(-1740984962), (object)0);
                        }
                        tipoOperador = (TipoOperador)operador.TipoUsuario;
                        // Only Gerente and Operador are handled; any other user type is ignored.
                        switch (tipoOperador)
                        {
                            // Managers go into the single set of manager fields, so when the list
                            // holds several unblocked managers the last one in enumeration order
                            // wins.
                            case TipoOperador.Gerente:
                                frame.ane = Metodos.ConvertStringToByteList(senhaOperador);
                                frame.anc = Metodos.ConvertStringToByteList(nomeOperador);
                                frame.anf = Metodos.ConvertStringToByteList(tempoLogoff);
                                break;
                            case TipoOperador.Operador:
                                // The operator code is converted to a zero-based slot, so code 1
                                // fills slot 0.
                                indiceOperador = System.Convert.ToInt32(((AbstractTO)operador).Codigo) - 1;
                                // Indexes past the end of ang continue in ani: with ang of length
                                // N, code N+1 lands in ani[0].
                                if (indiceOperador < frame.ang.Length)
                                {
                                    frame.ang[indiceOperador].bzu = Metodos.ConvertStringToByteList(nomeOperador);
                                }
                                else
                                {
                                    frame.ani[indiceOperador - frame.ang.Length].bzu = Metodos.ConvertStringToByteList(nomeOperador);
                                }
                                // The login table anw is indexed by the same zero-based code
                                // across both ranges, holding the name, password and logoff time
                                // together.
                                frame.anw[indiceOperador].aju = Metodos.ConvertStringToByteList(nomeOperador);
                                frame.anw[indiceOperador].ajv = Metodos.ConvertStringToByteList(senhaOperador);
                                frame.anw[indiceOperador].ajw = Metodos.ConvertStringToByteList(tempoLogoff);
                                break;
                        }
                    }
                }
            }
            // The store number is written through a format string from the embedded resources.
            frame.anh = Metodos.ConvertStringToByteList(String.Format(EmbeddedTextResources.GetString(-1740984890), (object)this.Loja));
            frame.anj = ScaleFileLoader.BoolToAsciiDigit(this.ParametrosBalanca.AvancaEtiqueta);
            frame.ank = ScaleFileLoader.IntToAsciiDigit((int)this.ConfiguracaoAplicacao.TipoGS1);
            frame.anl = ScaleFileLoader.IntToAsciiDigit((int)this.ConfiguracaoAplicacao.RegraArredondamentoPrecoTotal);
            frame.anm = ScaleFileLoader.BoolToAsciiDigit(this.GetAdditionalOption());
            frame.ann = ScaleFileLoader.BoolToAsciiDigit(this.ParametrosBalanca.PreTaraPermanentementeAtiva);
            frame.ano = ScaleFileLoader.BoolToAsciiDigit(this.PoliticaSeguranca.PermiteSolicitacaoTara);
            frame.anx = ScaleFileLoader.BoolToAsciiDigit(this.ConfiguracaoAplicacao.PrecoPromocional == PrecoPromocionalEnum.ModoFechado);
            frame.anz = ScaleFileLoader.BoolToAsciiDigit(this.ConfiguracaoAplicacao.UtilizaFundoReverso);
            // Unlike the flags, this byte is the raw numeric value of DigitoDestaqueCodeBar, not
            // an ASCII digit.
            frame.any = (byte)this.ConfiguracaoAplicacao.DigitoDestaqueCodeBar;
            frame.aoh = ScaleFileLoader.BoolToAsciiDigit(this.ParametrosBalanca.AtivaModoQuebra);
            frame.aoi = ScaleFileLoader.BoolToAsciiDigit(this.ParametrosBalanca.ImprimeDadosFlexiveis);
            frame.aoj = ScaleFileLoader.BoolToAsciiDigit(this.ParametrosBalanca.ImprimeEmPapelContinuo);
            frame.aok = ScaleFileLoader.BoolToAsciiDigit(this.ParametrosBalanca.AtivaDataSacrificio);
            frame.aol = ScaleFileLoader.IntToAsciiDigit((int)this.PadraoInformacaoNutricional);
            frame.aom = ScaleFileLoader.BoolToAsciiDigit(this.ParametrosBalanca.ConsideraImgItemParte2aEtq);
            frame.aon = ScaleFileLoader.BoolToAsciiDigit(this.DadosParaRedeFast.UtilizaLegendaPersonalisadaPesoLiquido);
            // The custom net-weight caption is trimmed at the end and padded with null characters
            // to fifteen.
            frame.aoo = Metodos.ConvertStringToByteList(this.DadosParaRedeFast.TextoLegendaPersonalizadaPesoLiquido.TrimEnd().PadRight(15, '\0'));
            frame.aop = ScaleFileLoader.BoolToAsciiDigit(this.ParametrosBalanca.AtivaModoProducao);
            frame.aoq = ScaleFileLoader.BoolToAsciiDigit(this.ParametrosBalanca.PermiteImpressaoPrecoUnitarioZerado);
            frame.aor = ScaleFileLoader.BoolToAsciiDigit(this.ParametrosBalanca.ModoAutoServico);
            frame.aos = ScaleFileLoader.BoolToAsciiDigit(this.ParametrosBalanca.ExibePrecoTecladoAcessoRapido);
            // The return-to-main-screen time is stored as a raw byte count of seconds, not as
            // ASCII digits.
            frame.aot = (byte)this.ParametrosBalanca.TempoEmSegundosParaRetornarTelaPrincipal;
            frame.aou = ScaleFileLoader.BoolToAsciiDigit(this.ParametrosBalanca.ExibeCodigoItemTecladoAcessoRapido);
            frame.aov = ScaleFileLoader.BoolToAsciiDigit(this.ObjetoBalanca.AplicaC13);
            frame.aow = ScaleFileLoader.BoolToAsciiDigit(this.ParametrosBalanca.BloqueiaImpressaoAtePesoRetornarZero);
            frame.aox = ScaleFileLoader.BoolToAsciiDigit(this.ParametrosBalanca.BloqueiaTecladoParaLogin);
            // The keyboard lock for login is forced off unless operators are identified with a
            // barcode reader, overriding the value set just above.
            if (!this.ConfiguracaoAplicacao.UtilizaLeitorCodigoBarrasParaOperador)
            {
                frame.aox = ScaleFileLoader.BoolToAsciiDigit(false);
            }
            frame.aoy = ScaleFileLoader.BoolToAsciiDigit(this.PoliticaSeguranca.PermiteImpressaoSemTampaImpressor);
            // An empty label field order is replaced by the default from the resources and stored
            // back on the property, so later calls see that default too.
            if (String.IsNullOrEmpty(this.OrdemCamposEtiqueta))
            {
                this.OrdemCamposEtiqueta = EmbeddedTextResources.GetString(-1740984942);
            }
            frame.aoz = Metodos.ConvertStringToByteList(this.OrdemCamposEtiqueta.TrimEnd().PadRight(15, '\0'));
            // Buffer.BlockCopy copies exactly the field length, so FormatIotField must return at
            // least that many bytes or the copy throws.
            Buffer.BlockCopy(this.FormatIotField(this.DadosParaRedeFast.IdDispositivoIOT, frame.aoa.Length), 0, frame.aoa, 0, frame.aoa.Length);
            Buffer.BlockCopy(this.FormatIotField(this.DadosParaRedeFast.IdDispositivoPaiIOT, frame.aob.Length), 0, frame.aob, 0, frame.aob.Length);
            Buffer.BlockCopy(this.FormatIotField(this.DadosParaRedeFast.ChaveDispositivoIOT, frame.aoc.Length), 0, frame.aoc, 0, frame.aoc.Length);
            Buffer.BlockCopy(this.FormatIotField(this.DadosParaRedeFast.NumeroSerie, frame.aod.Length), 0, frame.aod, 0, frame.aod.Length);
            Buffer.BlockCopy(this.FormatIotField(this.DadosParaRedeFast.LoteFabricacao, frame.aoe.Length), 0, frame.aoe, 0, frame.aoe.Length);
            Buffer.BlockCopy(this.FormatIotField(this.ConfiguracaoAplicacao.NomeCliente, frame.aof.Length), 0, frame.aof, 0, frame.aof.Length);
            // frame is a struct local, so it is passed by ref for FillFrameExtras' changes to
            // reach the copy serialised below.
            this.FillFrameExtras(ref frame);
            // Each enabled service sets its own bit value: GerWeb adds 1, MIT adds 4 and TCP Prix5
            // adds 16, so GerWeb plus Prix5 gives 17.
            flagsEnvio = 0;
            if (this.DadosParaRedeFast.EnviaDadosGerWeb)
            {
                flagsEnvio += 1;
            }
            if (this.DadosParaRedeFast.EnviadadosMIT)
            {
                flagsEnvio += 4;
            }
            if (this.DadosParaRedeFast.EnviaDadoTCPPrix5)
            {
                flagsEnvio += 16;
            }
            frame.anp = (byte)flagsEnvio;
            // Address and port fields are first filled with byte 32 (spaces); only those of
            // enabled services are overwritten below, and anq and ans stay blank.
            this.FillBytes(frame.anq, (byte)32);
            this.FillBytes(frame.anr, (byte)32);
            this.FillBytes(frame.ans, (byte)32);
            this.FillBytes(frame.ant, (byte)32);
            this.FillBytes(frame.anu, (byte)32);
            this.FillBytes(frame.anv, (byte)32);
            if (this.DadosParaRedeFast.EnviaDadosGerWeb)
            {
                Buffer.BlockCopy(this.ToFixedAsciiField(this.DadosParaRedeFast.IPGerWeb, frame.anr.Length), 0, frame.anr, 0, frame.anr.Length);
            }
            if (this.DadosParaRedeFast.EnviadadosMIT)
            {
                Buffer.BlockCopy(this.ToFixedAsciiField(this.DadosParaRedeFast.IpMITManager, frame.ant.Length), 0, frame.ant, 0, frame.ant.Length);
                int _porta = this.DadosParaRedeFast.PortaMitManager;
                // The MIT port is formatted through a number format string from the resources
                // before being fitted to the field width.
                Buffer.BlockCopy(this.ToFixedAsciiField(_porta.ToString(EmbeddedTextResources.GetString(-1740985012)), frame.anu.Length), 0, frame.anu, 0, frame.anu.Length);
            }
            if (this.DadosParaRedeFast.EnviaDadoTCPPrix5)
            {
                int _porta = this.DadosParaRedeFast.PortaTCPPrix5;
                Buffer.BlockCopy(this.ToFixedAsciiField(_porta.ToString(EmbeddedTextResources.GetString(-1740985012)), frame.anv.Length), 0, frame.anv, 0, frame.anv.Length);
            }
            // The amount sent depends on the destination: the whole frame when it has flexible or
            // 20000 data and operators, only amx when it has that data without operators, and only
            // the basic awp block otherwise, so fields outside the chosen part are built but not
            // sent.
            if (this.PossuiDadosFlex || this.PossuiDados20000)
            {
                if (this.PossuiOperadores)
                {
                    dados = Metodos.StructureToByteArray(frame);
                }
                else
                {
                    dados = Metodos.StructureToByteArray(frame.amx);
                }
            }
            else
            {
                dados = Metodos.StructureToByteArray(frame.amx.awp);
            }
            // ConfiguracaoTransmitir is set to the serialised length only after the data is
            // appended successfully; on failure the bytes are still returned.
            if (dados != null && this.TryAppendData(dados, false, 0))
            {
                this.HeaderFast.ConfiguracaoTransmitir = dados.Length;
            }
            return dados;
        }
    }
}
