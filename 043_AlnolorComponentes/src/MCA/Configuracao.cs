using System;
using System.Xml.Serialization;
using System.Management;  
using Alnolor.Componentes.MCA.Configuracoes;


namespace Alnolor.Componentes.MCA
{
    /// <summary>
    /// Sections are public fields, so callers read and write them in place; several frame builders
    /// also write back into them, replacing a null IP with an empty string before padding.
    /// </summary>
    public class Configuracao
    {      
        /// <summary>
        /// General options read by the first block and by every versioned suffix; CarregaDefault
        /// writes its members directly from the constructor without creating it first.
        /// </summary>
        public ConfiguracaoGeral Geral;
        /// <summary>
        /// Scale link settings written by FrameConfigGeral_InterfaceBalanca; its EnderecoIp is set
        /// to empty in place when found null while a frame is built.
        /// </summary>
        public ConfiguracaoBalanca ConfiguracaoBalanca;
        public Alnolor.Componentes.MCA.Configuracoes.ConfiguracaoSensores ConfiguracaoSensores;
        public Alnolor.Componentes.MCA.Configuracoes.ConfiguracaoEntradasGenericas ConfiguracaoEntradasGenericas;
        public Alnolor.Componentes.MCA.Configuracoes.ConfiguracaoSaidasGenericas ConfiguracaoSaidasGenericas;
        /// <summary>
        /// Dosing flags, written only through FrameConfiguracaoGeralUltimosCampos, so only the
        /// general frames from FrameConfiguracaoGeralVersao717 on carry them.
        /// </summary>
        public ConfiguracaoDosagem ConfiguracaoDosagem;
        /// <summary>
        /// Modbus settings, also sent only in the tail block; FrameConfigGeral_Modbus stores an
        /// empty master IP back here when it is null.
        /// </summary>
        public Alnolor.Componentes.MCA.Configuracoes.ConfiguracaoModbus ConfiguracaoModbus;
        /// <summary>
        /// CSE emulation settings: enable flags, ports and serial interface types, written in the
        /// tail block in a fixed order.
        /// </summary>
        public Alnolor.Componentes.MCA.Configuracoes.ConfiguracaoInterfaceEmulacaoCSE ConfiguracaoInterfaceEmulacaoCSE;
        /// <summary>
        /// Network link settings for the remote displays, used by FrameConfigGeralDisplayRemoto
        /// with A first and then B; these are separate from Geral.ModeloDisplayRemotoA/B, which go
        /// in the first block.
        /// </summary>
        public ConfiguracaoDisplay ConfiguracaoDisplayA;
        public ConfiguracaoDisplay ConfiguracaoDisplayB;
        /// <summary>
        /// Log categories written in FrameConfigGeral_OpcoesLog, which only the general frames from
        /// FrameConfiguracaoGeralVersao400 on include.
        /// </summary>
        public ConfiguracaoLog Log;
        /// <summary>
        /// Four serial channels written one after another by FrameCanaisSerial in the order 1 to 4;
        /// CarregaDefault gives each the same defaults.
        /// </summary>
        public ConfiguracaoSerial CanalSerial1;
        public ConfiguracaoSerial CanalSerial2;
        public ConfiguracaoSerial CanalSerial3;
        public ConfiguracaoSerial CanalSerial4;
        /// <summary>
        /// Indexed by (int)evento - 1 through GetAcoes and SetAcoes; each entry is the action set
        /// that FrameEvento turns into text.
        /// </summary>
        private ConfiguracaoAcoes[] m_arrConfigAcoes; //Event configurations
        /// <summary>
        /// Indexed the same way as m_arrConfigAcoes but read by the general configuration frame
        /// rather than FrameEvento: FrameConfigGeral_SeriaisETempoRetardo and
        /// FrameConfiguracaoTempoRetardoEventos write entries as three digits.
        /// </summary>
        public int[] TempoRetardoEvento;        // Delayed Event time

        /// <summary>
        /// Shared instance created lazily by Atual; instances built with new are independent of it.
        /// </summary>
        static Configuracao v_configGuardada;

        //==============================================================================
        //                       ** CONSTRUTOR E INICIALIZADOR **
        //==============================================================================
        public Configuracao()
        {
            // Both arrays get one slot per EventosMCA member and must exist before CarregaDefault,
            // which writes every slot; event values are expected to run from 1 to the member count
            // so that (int)evento - 1 stays inside them.
            m_arrConfigAcoes = new ConfiguracaoAcoes[(int)System.Enum.GetValues(typeof(EventosMCA)).Length];
            TempoRetardoEvento = new int[(int)System.Enum.GetValues(typeof(EventosMCA)).Length];
            // Defaults run on every construction, so a new instance can build frames for the
            // fields CarregaDefault covers; fields it does not set keep their type's default
            // values.
            CarregaDefault();
        }

        /// <summary>
        /// Layout: 2-digit event number, 3-digit delay, nine one-character codes (gates A/B, inner
        /// lights A/B, outer lights A/B, panels A/B, display A), display A message cut or
        /// NUL-padded to 40 plus ';', 3-digit display time, post-message code, display B code,
        /// display B message to 40 plus ';', 3-digit time, post-message code, then the version
        /// tail. With one-digit codes and times under 1000 that is 105 characters plus 0 or 9.
        /// </summary>
        public string FrameEvento(EventosMCA evento, string versaoMCA = "7.65")
        {
            // GetAcoes indexes by (int)evento - 1, so an event outside 1 to the member count
            // throws before any text is built.
            ConfiguracaoAcoes cfg = GetAcoes(evento);

            // Concatena cada parte do comando com a informação da configuração
            string frame = string.Format("{0:00}", this.RetornaPosicaoArray_M(evento) + 1)
                          + string.Format("{0:000}", cfg.TempoRetardo)
                          + ((int)cfg.CancelaA).ToString()
                          + ((int)cfg.CancelaB).ToString()
                          + ((int)cfg.SemaforoInternoA).ToString()
                          + ((int)cfg.SemaforoInternoB).ToString()
                          + ((int)cfg.SemaforoExternoA).ToString()
                          + ((int)cfg.SemaforoExternoB).ToString()
                          + ((int)cfg.PainelA).ToString()
                          + ((int)cfg.PainelB).ToString()
                          + ((int)cfg.DisplayA).ToString()
                          + Metodos.TruncString(cfg.MensagemDisplayA, 40).PadRight(40, (char)0x00)
                          + ";"
                          // Tempo de Apresentacao da mensagem do DisplayA, antes de voltar a mensagem de Background
                          + string.Format("{0:000}", cfg.TempoApresentacaoMensagemDisplayA)
                          + ((int)cfg.PosMensagemDisplayA).ToString()
                          + ((int)cfg.DisplayB).ToString()
                          + Metodos.TruncString(cfg.MensagemDisplayB, 40).PadRight(40, (char)0x00)
                          + ";"
                          // Tempo de Apresentacao da mensagem do DisplayB, antes de voltar a mensagem de Background
                          + string.Format("{0:000}", cfg.TempoApresentacaoMensagemDisplayB)
                          + ((int)cfg.PosMensagemDisplayB).ToString()
            // Verifica Versão para incluir nova informação no frame 
                          + FrameEventoVersoesNovasMCA(versaoMCA, cfg);

            return frame;
        }

        /// <summary>
        /// Returns the optional 9-character tail of an event frame: it is sent for versions from
        /// VERSAO_7_09003 up to but excluding VERSAO_7_09Superior, and for any version from
        /// VERSAO_7_09072 on; every other version gets an empty string. The ranges order correctly
        /// only when versaoMCA is written in the same format as the constants.
        /// </summary>
        public string FrameEventoVersoesNovasMCA(string versaoMCA, ConfiguracaoAcoes cfgAtual)
        {
            string frame = string.Empty;
            if ((String.Compare(versaoMCA, Constantes.VersaoMCA.VERSAO_7_09003) >= 0 && String.Compare(versaoMCA, Constantes.VersaoMCA.VERSAO_7_09Superior) < 0) || String.Compare(versaoMCA, Constantes.VersaoMCA.VERSAO_7_09072) >= 0)
            {
                // Null, empty or all-blank commands become nine NUL characters; any other command
                // is padded with NULs as given, untrimmed, and since PadRight never shortens, a
                // command over nine characters is sent whole and widens the frame.
                frame += cfgAtual.ComandoAcionarSaidasGenericasEventos == null || cfgAtual.ComandoAcionarSaidasGenericasEventos.Trim().Equals(String.Empty) ? String.Empty.PadRight(9, (char)0x00) : cfgAtual.ComandoAcionarSaidasGenericasEventos.PadRight(9, (char)0x00);
            }
            return frame;
        }


        /// <summary>
        /// Shortest general frame: first block, serial channels and event delays, without the
        /// collector box, log, segment and dosing-timeout blocks that the Versao builders insert
        /// between them.
        /// </summary>
        public string FrameConfiguracaoGeral(string versaoMCA)
        {
            string frame = FrameConfiguracaoGeral_1(versaoMCA)
                           + FrameCanaisSerial()
                           + FrameConfigGeral_SeriaisETempoRetardo(versaoMCA);
            return frame;
        }

        /// <summary>
        /// Leading block shared by every general frame. Counts and times use zero-padded fixed
        /// widths, weights are right-aligned in 8 spaces using the current culture's number text,
        /// messages are NUL-padded to 40 and closed by ';', and the control number is right-aligned
        /// in 20 spaces. A zero-padded field widens when its value exceeds its digit count,
        /// shifting every later field.
        /// </summary>
        private string FrameConfiguracaoGeral_1(string versaoMCA)
        {
            // FIXO Caracteres fixo que indica o inicio da string de configuração
            string Frame = Constantes.StringDivisao.FIXO_6;
            // PESO MINIMO
            Frame += string.Format(Geral.PesoMinimo.ToString()).PadLeft(8);
           
            // Each reader model becomes one digit, or for enum values above 9 a substitute string;
            // MCAs below VERSAO_7_09 get 0 for AcuraPA and IntermecGEN2.
            Frame += FrameConfigGeral_AjustaModeloLeitorDeAcordoComVersaoMCA(versaoMCA, Geral.ModeloLeitorA);	
            Frame += FrameConfigGeral_AjustaModeloLeitorDeAcordoComVersaoMCA(versaoMCA, Geral.ModeloLeitorB);

            // Display model and background type take one character each only while their enum
            // values stay between 0 and 9.
            Frame += ((int)Geral.ModeloDisplayRemotoA).ToString();
            Frame += ((int)Geral.TipoMensagemBackgroundA).ToString();
            // Unlike FrameEvento, the background message is not truncated: text over 40 characters
            // stays whole, and a null message throws NullReferenceException.
            Frame += Geral.MensagemBackgroundA.PadRight(40, (char)0x00) + ";";
            
            Frame += ((int)Geral.ModeloDisplayRemotoB).ToString();
            Frame += ((int)Geral.TipoMensagemBackgroundB).ToString();
            Frame += Geral.MensagemBackgroundB.PadRight(40, (char)0x00) + ";";

            Frame += ((int)Geral.ModeloBalanca).ToString();
            Frame += ((int)Geral.ModeloImpressor).ToString();
            Frame += ((int)Geral.CancelaA).ToString();
            Frame += ((int)Geral.CancelaB).ToString();

            Frame += ((int)Geral.SemaforoInternoA).ToString();
            Frame += ((int)Geral.SemaforoInternoB).ToString();
            Frame += ((int)Geral.SemaforoExternoA).ToString();
            Frame += ((int)Geral.SemaforoExternoB).ToString();

            // Cabeceira and lateral sensor states follow the four traffic lights; each is its enum
            // value as text.
            Frame += ((int)Geral.SensorCabeceira).ToString();
            Frame += ((int)Geral.SensorLateral).ToString();

            // The gate action timeout takes three digits while the sensor and guardian timeouts
            // take two; the guardian value is capped or zeroed by version before formatting.
            Frame += string.Format("{0:000}", Geral.TimeoutAcaoAbrirFecharCancela);
            Frame += string.Format("{0:00}", Geral.TimeoutAcaoVerificarSensores);
            Frame += string.Format("{0:00}", TimeoutGuardianServiceDeAcordoComVersaoMCA(versaoMCA));

            // NUMERO DE CONTROLE DA CONFIGURACAO                                          
            Frame += Constantes.StringDivisao.FIXO_17;

            // A null control number is sent as 20 spaces so the fields after it keep their
            // offsets; a value longer than 20 is not cut.
            if (Geral.NumeroControleConfiguracao == null)
            {
                Frame += string.Empty.PadLeft(20, (char)0x20);
            }
            else
            {
                Frame += Geral.NumeroControleConfiguracao.PadLeft(20, (char)0x20);
            }

            Frame += string.Format("{0:00}", Geral.TempoPulsoCancelaA);
            Frame += string.Format("{0:00}", Geral.TentativaAcionamentoCancelaA);
            Frame += string.Format("{0:00}", Geral.TempoPulsoCancelaB);
            Frame += string.Format("{0:00}", Geral.TentativaAcionamentoCancelaB);
            // This two-digit slot carries 99 or 0 from
            // TimeoutDesarmeIdentificacaoDeAcordoComVersaoMCA, not the configured timeout; frames
            // from FrameConfiguracaoGeralVersao538 on send the full value in three digits through
            // FrameConfigGeral_DosagemVersao538.
            Frame += string.Format("{0:00}", TimeoutDesarmeIdentificacaoDeAcordoComVersaoMCA(versaoMCA));
            Frame += string.Format("{0:00}", Geral.TempoObstrucaoSensoresAcesso);
            Frame += string.Format("{0:00}", Geral.TempoDesobstrucaoSensoresAcesso);
            Frame += string.Format("{0:000}", Geral.TempoMaximoSensorObstruido);
            Frame += Convert.ToInt32(Geral.VerificaSensoresIdentificacao).ToString();
            Frame += Convert.ToInt32(Geral.VerificaPesoZeroIdVeiculo).ToString();

            //Faixa de peso para id veiculo
            Frame += string.Format(Geral.FaixaZeroIdVeiculo.ToString()).PadLeft(8);

            //Numero leituras estaveis
            Frame += string.Format("{0:00}", Geral.NumeroLeiturasEstaveis);

            //Janela de Motion
            Frame += string.Format(Geral.JanelaMotion.ToString()).PadLeft(8);

            // The block ends with the stable-reading count in two digits and the motion window
            // right-aligned in 8 spaces.
            return Frame;
        }

        /// <summary>
        /// Metodo existente pois precisa verificar a versao do MCA para alterar o modelo a ser considerado
        /// </summary>
        private static ModeloLeitorEthernet AjustaModeloLeitorDeAcordoComVersaoMCA(string VersaoCfg, ModeloLeitorEthernet modeloLeitor)
        {
            // Returns Desligado in place of AcuraPA or IntermecGEN2 when VersaoCfg sorts below
            // VERSAO_7_09; every other model, and these two on newer versions, is returned
            // unchanged.
            if (modeloLeitor == ModeloLeitorEthernet.AcuraPA || modeloLeitor == ModeloLeitorEthernet.IntermecGEN2)
            {
                if (String.Compare(VersaoCfg, Constantes.VersaoMCA.VERSAO_7_09) < 0)
                {
                    modeloLeitor = ModeloLeitorEthernet.Desligado;
                }
            }

            return modeloLeitor;
        }

        /// <summary>
        /// Retorna Frame correspondente ao modelo do leitor, 
        /// faz Checagem para garantir compatibilidade do modelo do Leitor com a versao de MCAs anteriores 
        /// </summary>
        private static string FrameConfigGeral_AjustaModeloLeitorDeAcordoComVersaoMCA(string VersaoMCA, ModeloLeitorEthernet e)
        {
            // Starts as "0"; values above 9 are replaced by the equivalence table entry, values 0
            // to 9 by their own digit.
            string leitor = ((int)0).ToString();

            // Models numbered above 9 would take two or more characters, so their text comes from
            // ModeloLeitorEthernetEnumStringEquivalente instead of their number.
            if ((int)e > 9)
            {
                ModeloLeitorEthernetConstantesEquivalentes.ModeloLeitorEthernetEnumStringEquivalente.TryGetValue(e, out leitor);
            }
            else
            {
                leitor = ((int)e).ToString();

                // AcuraPA and IntermecGEN2 are sent as "0" to MCAs below VERSAO_7_09; at or above
                // that constant they are sent as their own digit.
                if (e == ModeloLeitorEthernet.AcuraPA || e == ModeloLeitorEthernet.IntermecGEN2)
                {
                    if (String.Compare(VersaoMCA, Constantes.VersaoMCA.VERSAO_7_09) < 0)
                    {
                        leitor = ((int)0).ToString();
                    }
                }
            }

            return leitor;
        }
        
        /// <summary>
        /// Writes the scale link as interface digit, IP padded with NULs to 15 characters (the
        /// length of the longest dotted IPv4 address), ';' and a 5-digit port; port 502 is written
        /// as "00502".
        /// </summary>
        private string FrameConfigGeral_InterfaceBalanca()
        {
            string frame = string.Empty;

            // A null IP is replaced in the configuration itself, not only in the frame, so the
            // change persists after this call.
            if (this.ConfiguracaoBalanca.EnderecoIp == null)
            {
                this.ConfiguracaoBalanca.EnderecoIp = string.Empty;
            }

            frame += ((int)this.ConfiguracaoBalanca.TipoInterface).ToString();
            frame += this.ConfiguracaoBalanca.EnderecoIp.PadRight(15, (char)0x00);
            frame += ";";
            frame += string.Format("{0:00000}", this.ConfiguracaoBalanca.Porta);
      
            return frame;
        }

        /// <summary>
        /// Frame que representa em que lado a CCT esta instalada
        /// </summary>
        private string FrameConfigGeral_LadoTransversalCCT()
        {
            string frame = string.Empty;
           
            // Each sensor flag becomes 0 or 1, in the order side A, side B, middle side A, middle
            // side B.
            frame += Convert.ToInt32(ConfiguracaoSensores.TransversalLadoA).ToString();
            frame += Convert.ToInt32(ConfiguracaoSensores.TransversalLadoB).ToString();
            frame += Convert.ToInt32(ConfiguracaoSensores.TransversalMeioLadoA).ToString();
            frame += Convert.ToInt32(ConfiguracaoSensores.TransversalMeioLadoB).ToString();

            return frame;
        }

        private string FrameConfigGeral_EntradasGenericas()
        {
            string frame = string.Empty;

            // Formatted with "0" and not cast to int as the outputs are, so each input takes one
            // character only while its value is 0 to 9.
            frame += string.Format("{0:0}", this.ConfiguracaoEntradasGenericas.FuncaoEntrada_0);
            frame += string.Format("{0:0}", this.ConfiguracaoEntradasGenericas.FuncaoEntrada_1);
            frame += string.Format("{0:0}", this.ConfiguracaoEntradasGenericas.FuncaoEntrada_2);
            frame += string.Format("{0:0}", this.ConfiguracaoEntradasGenericas.FuncaoEntrada_3);
            frame += string.Format("{0:0}", this.ConfiguracaoEntradasGenericas.FuncaoEntrada_4);
            frame += string.Format("{0:0}", this.ConfiguracaoEntradasGenericas.FuncaoEntrada_5);

            return frame;
        }

        private string FrameConfigGeral_SaidasGenericas()
        {
            string frame = string.Empty;

            // Five function codes, then five states, then five 3-digit times, each in slot order 0
            // to 4; a time of 1000 or more widens its field.
            frame += string.Format("{0:0}", (int)this.ConfiguracaoSaidasGenericas.FuncaoSaida_0);
            frame += string.Format("{0:0}", (int)this.ConfiguracaoSaidasGenericas.FuncaoSaida_1);
            frame += string.Format("{0:0}", (int)this.ConfiguracaoSaidasGenericas.FuncaoSaida_2);
            frame += string.Format("{0:0}", (int)this.ConfiguracaoSaidasGenericas.FuncaoSaida_3);
            frame += string.Format("{0:0}", (int)this.ConfiguracaoSaidasGenericas.FuncaoSaida_4);

            frame += string.Format("{0:0}", this.ConfiguracaoSaidasGenericas.EstadoSaida_0);
            frame += string.Format("{0:0}", this.ConfiguracaoSaidasGenericas.EstadoSaida_1);
            frame += string.Format("{0:0}", this.ConfiguracaoSaidasGenericas.EstadoSaida_2);
            frame += string.Format("{0:0}", this.ConfiguracaoSaidasGenericas.EstadoSaida_3);
            frame += string.Format("{0:0}", this.ConfiguracaoSaidasGenericas.EstadoSaida_4);
 
            frame += string.Format("{0:000}", this.ConfiguracaoSaidasGenericas.TempoSaida_0);
            frame += string.Format("{0:000}", this.ConfiguracaoSaidasGenericas.TempoSaida_1);
            frame += string.Format("{0:000}", this.ConfiguracaoSaidasGenericas.TempoSaida_2);
            frame += string.Format("{0:000}", this.ConfiguracaoSaidasGenericas.TempoSaida_3);
            frame += string.Format("{0:000}", this.ConfiguracaoSaidasGenericas.TempoSaida_4);

            return frame;
        }

        private string FrameConfigGeral_Dosagem()
        {
            string frame = string.Empty;

            // Four dosing flags, each as 0 or 1.
            frame += System.Convert.ToInt32(this.ConfiguracaoDosagem.HabilitaDosagem).ToString();
            frame += System.Convert.ToInt32(this.ConfiguracaoDosagem.AguardaBotaoTerminarFinalizarDosagem).ToString();
            frame += System.Convert.ToInt32(this.ConfiguracaoDosagem.PermiteTerminarDosagemAntesPesoCorte).ToString();
            frame += System.Convert.ToInt32(this.ConfiguracaoDosagem.AceitaComandosRedeModbus).ToString();
            return frame;
        }

        private string FrameConfigGeral_Modbus()
        {
            string frame = string.Empty;

            // Layout: enable flag, 5-digit port, 3-digit terminal address, byte order digit, then
            // the master IP NUL-padded to 15 and ';'.
            frame += Convert.ToInt32(ConfiguracaoModbus.HabilitaModbus).ToString();
            frame += string.Format("{0:00000}", ConfiguracaoModbus.PortaComunicacao);
            frame += string.Format("{0:000}", ConfiguracaoModbus.EnderecoTerminalRede);
            frame += string.Format("{0:0}", (int)ConfiguracaoModbus.OrdemBytes);

            // Like the scale IP, a null master IP is stored back as empty before padding.
            if (ConfiguracaoModbus.EnderecoIpMaster == null)
            {
                ConfiguracaoModbus.EnderecoIpMaster = string.Empty;
            }

            frame += ConfiguracaoModbus.EnderecoIpMaster.PadRight(15, (char)0x00);
            frame += ";";

            return frame;
        }

        private string FrameConfigGeral_InterfaceEmulacaoCSE()
        {
            string frame = string.Empty;

            // Five enable flags, six 5-digit ports (control, serial A to D, input-state commands)
            // and four serial interface type digits, in that fixed order.
            frame += System.Convert.ToInt32(ConfiguracaoInterfaceEmulacaoCSE.HabilitaIODigitaisGenericas).ToString();
            frame += System.Convert.ToInt32(ConfiguracaoInterfaceEmulacaoCSE.HabilitaPortaSerialAGenerica).ToString();
            frame += System.Convert.ToInt32(ConfiguracaoInterfaceEmulacaoCSE.HabilitaPortaSerialBGenerica).ToString();
            frame += System.Convert.ToInt32(ConfiguracaoInterfaceEmulacaoCSE.HabilitaPortaSerialCGenerica).ToString();
            frame += System.Convert.ToInt32(ConfiguracaoInterfaceEmulacaoCSE.HabilitaPortaSerialDGenerica).ToString();

            frame += string.Format("{0:00000}", ConfiguracaoInterfaceEmulacaoCSE.PortaControle);
            frame += string.Format("{0:00000}", ConfiguracaoInterfaceEmulacaoCSE.PortaSerialA);
            frame += string.Format("{0:00000}", ConfiguracaoInterfaceEmulacaoCSE.PortaSerialB);
            frame += string.Format("{0:00000}", ConfiguracaoInterfaceEmulacaoCSE.PortaSerialC);
            frame += string.Format("{0:00000}", ConfiguracaoInterfaceEmulacaoCSE.PortaSerialD);
            frame += string.Format("{0:00000}", ConfiguracaoInterfaceEmulacaoCSE.PortaComandosEstadoEntrada);

            frame += string.Format("{0:0}", (int)ConfiguracaoInterfaceEmulacaoCSE.TipoInterfaceSerialA);
            frame += string.Format("{0:0}", (int)ConfiguracaoInterfaceEmulacaoCSE.TipoInterfaceSerialB);
            frame += string.Format("{0:0}", (int)ConfiguracaoInterfaceEmulacaoCSE.TipoInterfaceSerialC);
            frame += string.Format("{0:0}", (int)ConfiguracaoInterfaceEmulacaoCSE.TipoInterfaceSerialD);

            return frame;
        }

        /// <summary>
        /// Ultimos parametros do Frame da configuração geral
        /// </summary>
        private string FrameConfiguracaoGeralUltimosCampos()
        {
            // Tail block from FrameConfiguracaoGeralVersao717 on: the interface blocks in fixed
            // order, then the WIM-plus maximum weighing time in five digits and maximum speed in
            // three.
            string frame = FrameConfigGeral_InterfaceBalanca()
                           + FrameConfigGeral_LadoTransversalCCT()
                           + FrameConfigGeral_EntradasGenericas()
                           + FrameConfigGeral_SaidasGenericas()
                           + FrameConfigGeral_Dosagem()
                           + FrameConfigGeral_Modbus()
                           + FrameConfigGeral_InterfaceEmulacaoCSE()
                           + string.Format("{0:00000}", Geral.TempoMaximoPesagemWimPlus)
                           + string.Format("{0:000}", Geral.VelocidadeMaximaWimPlus);
            
            return frame;
        }

        /// <summary>
        /// Propriedade que trata valores do Timeout de acordo com o MCA, quando deve aceitar 100 ou 103 segundos de tempo de TimeoutValidacaoGuardianService
        /// </summary>
        private int TimeoutGuardianServiceDeAcordoComVersaoMCA(string versaoMCA)
        {
            // Feeds the two-digit guardian slot of the first block. Below VERSAO_8_05 the value is
            // capped at 99 so it fits; from VERSAO_8_05 on the slot is sent as 0. Examples: 120 on
            // an older version gives 99, 45 gives 45, any value on a newer version gives 0. The
            // full value still goes in three digits through FrameConfigGeral_DosagemVersao538.
            int tempoRetornado = Geral.TimeoutValidacaoGuardianService;

            if (String.Compare(versaoMCA, Constantes.VersaoMCA.VERSAO_8_05) < 0)
            {       
                if (Geral.TimeoutValidacaoGuardianService > 99)        
                {
                    tempoRetornado = 99;
                }
            }
            else
            {
                tempoRetornado = 0;
            }

            return tempoRetornado;
        }

        /// <summary>
        /// Propriedade que trata valores do Timeout de acordo com o MCA, quando deve aceitar 100 ou 103 segundos de tempo de GuardianService
        /// </summary>
        private int TimeoutDesarmeIdentificacaoDeAcordoComVersaoMCA(string versaoMCA)
        {
            // Yields only 0 or 99: 99 when the version sorts below VERSAO_8_05 and
            // TimeoutDesarmeIdentificacao is over 99, otherwise 0. Examples: 150 on an older
            // version gives 99; 50 on an older version gives 0; any value on VERSAO_8_05 or later
            // gives 0.
            int tempoRetornado = 0;

            if (String.Compare(versaoMCA, Constantes.VersaoMCA.VERSAO_8_05) < 0
                    && Geral.TimeoutDesarmeIdentificacao > 99)
            {               
                tempoRetornado = tempoRetornado + 99;
            }
            
            return tempoRetornado;
        }
               
        /// <summary>
        /// Serial
        /// </summary>
        private string FrameCanaisSerial()
        {
            // Each channel is baud rate in six digits, parity code, data-bits code and stop-bits
            // value, channels 1 to 4 in order; with the defaults each channel starts with "115200"
            // and ends with "2".
            string frame = string.Empty;

            // Canal 1
            frame += string.Format("{0:000000}", CanalSerial1.TaxaTransmissao);
            frame += ((int)CanalSerial1.Paridade).ToString();
            frame += ((int)CanalSerial1.BitsDados).ToString();
            // BitsParada is written with its own ToString rather than an int cast, so a value of
            // 10 or more takes extra characters.
            frame += CanalSerial1.BitsParada.ToString();

            // Canal 2
            frame += string.Format("{0:000000}", CanalSerial2.TaxaTransmissao);
            frame += ((int)CanalSerial2.Paridade).ToString();
            frame += ((int)CanalSerial2.BitsDados).ToString();
            frame += CanalSerial2.BitsParada.ToString();

            // Canal 3
            frame += string.Format("{0:000000}", CanalSerial3.TaxaTransmissao);
            frame += ((int)CanalSerial3.Paridade).ToString();
            frame += ((int)CanalSerial3.BitsDados).ToString();
            frame += CanalSerial3.BitsParada.ToString();

            // Canal 4
            frame += string.Format("{0:000000}", CanalSerial4.TaxaTransmissao);
            frame += ((int)CanalSerial4.Paridade).ToString();
            frame += ((int)CanalSerial4.BitsDados).ToString();
            frame += CanalSerial4.BitsParada.ToString();

            return frame;
        }

        // Tempo de rertado de cada evento (para Simular a velocidade/Tempo que um evento levaria para Ocorrer, remove delay tempo de processamento, serial, etc)
        private string FrameConfigGeral_SeriaisETempoRetardo(string versaoMCA)
        {
            // Appends one 3-digit delay per included event from TempoRetardoEvento; which events
            // are included depends on the MCA version.
            string frame = string.Empty;
            for (int i = 0; i < (int)System.Enum.GetValues(typeof(EventosMCA)).Length; i++)
            {
                // The slot whose index equals the numeric value of FimAutomacao is never written,
                // for any version.
                if (i != (int)EventosMCA.FimAutomacao)
                {
                    //Verifica a versao do MCA para saber qual delay desconsiderar senão for usar
                    if (String.Compare(versaoMCA, Constantes.VersaoMCA.VERSAO_7_09Superior) < 0)
                    {
                        // Below VERSAO_7_09Superior, a slot is sent only if
                        // Metodos.RecuperaEventosDeAcordoComVersaoMCA returns, for event i + 1, a
                        // version that sorts below VERSAO_7_09Superior.
                        if (String.Compare(Metodos.RecuperaEventosDeAcordoComVersaoMCA((EventosMCA)(i + 1)), Constantes.VersaoMCA.VERSAO_7_09Superior) < 0)
                        {
                            frame += string.Format("{0:000}", TempoRetardoEvento[i]);
                        }
                    }
                    else
                    {
                        // From VERSAO_7_09Superior on, every slot whose event number i + 1 is
                        // below FimAutomacao is sent, and events numbered from FimAutomacao upward
                        // are left out of this block.
                        if ((i + 1) < (int)EventosMCA.FimAutomacao)
                        {
                            frame += string.Format("{0:000}", TempoRetardoEvento[i]);
                        }
                    }
                }

            }
            return frame;
        }

        #region Tempo de retardo Eventos - Versão 7.0.087

        /// <summary>
        /// Retorna os tempos de retardo dos eventos entre o evento inicial e o evento final
        /// </summary>
        private string FrameConfiguracaoTempoRetardoEventos(EventosMCA eventoFim, EventosMCA eventoInicio)
        {
            // The end event comes first in the argument list and the start second. Walks event
            // numbers from start to end inclusive and writes TempoRetardoEvento[number - 1] in
            // three digits, skipping numbers up to and including CfgQuantidadeEventos; a start
            // above the end gives an empty string. Example: three events above
            // CfgQuantidadeEventos with delays 5, 0 and 120 give "005000120".
            string frame = string.Empty;

            for (int i = (int)eventoInicio; i <= (int)eventoFim; i++)
            {
                // Only the CfgQuantidadeEventos test can exclude a number inside the loop range,
                // so a range starting at CfgQuantidadeEventos, as in FrameConfiguracaoGeral780,
                // begins with the following event.
                if (i > (int)EventosMCA.CfgQuantidadeEventos && i >= (int)eventoInicio && i <= (int)eventoFim)
                {
                    frame += string.Format("{0:000}", TempoRetardoEvento[i-1]);
                }
            }

            return frame;
        }

        #endregion

        //==============================================================================
        //                       ** TRATAMENTO DOS COMANDOS **
        //==============================================================================

        #region Frame do Comando - Versão 3.00.002

        public string FrameConfiguracaoGeralVersao300(string versaoMCA)
        {
            // General frame for 3.00: the collector box block sits between the first block and the
            // serial channels; the builders up to 7.26 below repeat this order in full and insert
            // their own blocks into it.
            string frame = FrameConfiguracaoGeral_1(versaoMCA) +
                           FrameConfigGeral_CaixaColetora() +
                           FrameCanaisSerial() +
                           FrameConfigGeral_SeriaisETempoRetardo(versaoMCA);

            return frame;
        }

        #endregion

        #region Frame do Comando - Versão 4.00.009

        public string FrameConfiguracaoGeralVersao400(string versaoMCA)
        {
            // Adds the log options right after the collector box.
            string frame = FrameConfiguracaoGeral_1(versaoMCA) +
                           FrameConfigGeral_CaixaColetora() +
                           FrameConfigGeral_OpcoesLog() +
                           FrameCanaisSerial() +
                           FrameConfigGeral_SeriaisETempoRetardo(versaoMCA);
            return frame;         
        }

        #endregion

        #region Frame do Comando - Versão 5.01.012

        public string FrameConfiguracaoGeralVersao500(string versaoMCA)
        {
            // Adds the segment count after the log options.
            string frame = FrameConfiguracaoGeral_1(versaoMCA) +
                           FrameConfigGeral_CaixaColetora() +
                           FrameConfigGeral_OpcoesLog() +
                           FrameConfigGeral_Segmentos() +
                           FrameCanaisSerial() +
                           FrameConfigGeral_SeriaisETempoRetardo(versaoMCA);

            return frame;         
        }

        #endregion

        #region Frame do Comando - Versão 5.38.009

        public string FrameConfiguracaoGeralVersao538(string versaoMCA)
        {
            // Adds the three-digit guardian, disarm and gate-cycle timeouts and the restart flag
            // before the serial channels.
            string frame = FrameConfiguracaoGeral_1(versaoMCA) +
                           FrameConfigGeral_CaixaColetora() +
                           FrameConfigGeral_OpcoesLog() +
                           FrameConfigGeral_Segmentos() +
                           FrameConfigGeral_DosagemVersao538(versaoMCA) +
                           FrameCanaisSerial() +
                           FrameConfigGeral_SeriaisETempoRetardo(versaoMCA);

            return frame;
        }

        #endregion

        #region Frame do Comando - Versão 7.17.003

        public string FrameConfiguracaoGeralVersao717(string versaoMCA)
        {
            // Appends the tail from FrameConfiguracaoGeralUltimosCampos after the event delays.
            string frame = FrameConfiguracaoGeral_1(versaoMCA) +
                           FrameConfigGeral_CaixaColetora() +
                           FrameConfigGeral_OpcoesLog() +
                           FrameConfigGeral_Segmentos() +
                           FrameConfigGeral_DosagemVersao538(versaoMCA) +
                           FrameCanaisSerial() +
                           FrameConfigGeral_SeriaisETempoRetardo(versaoMCA) +
                           FrameConfiguracaoGeralUltimosCampos();

            return frame;
        }

        #endregion        

        #region Frame do Comando - Versão 7.26.018

        public string FrameConfiguracaoGeralVersao726(string versaoMCA)
        {
            // Appends the remote display block last; every later version builder calls this one,
            // directly or through the chain, and adds only new fields at the end.
            string frame = FrameConfiguracaoGeral_1(versaoMCA) +
                           FrameConfigGeral_CaixaColetora() +
                           FrameConfigGeral_OpcoesLog() +
                           FrameConfigGeral_Segmentos() +
                           FrameConfigGeral_DosagemVersao538(versaoMCA) +
                           FrameCanaisSerial() +
                           FrameConfigGeral_SeriaisETempoRetardo(versaoMCA) +
                           FrameConfiguracaoGeralUltimosCampos() +
                           FrameConfigGeral_Visrtco(versaoMCA);

            return frame;  
        }

        #endregion

        #region Frame do Comando - Versão 7.30.008

        public string FrameConfiguracaoGeralVersao730(string versaoMCA)
        {
            // The 7.30 frame is the 7.26 frame with one more field, so any change to an earlier
            // block shifts every field appended after it.
            string frame = FrameConfiguracaoGeralVersao726(versaoMCA) + 
                           FrameConfigGeralCampoEspecifico730(versaoMCA);
            return frame;
        }

        /// <summary>
        /// Método que acrescenta nova informação na configuração geral 
        /// Enviado a partir da 0730, campo permite que CCT envie evento estado plataforma mesmo que nao inicie pesagem
        /// </summary>
        private string FrameConfigGeralCampoEspecifico730(string versaoMCA)
        {
            // Below VERSAO_7_30 the slot carries the FIXO_17 constant instead of the flag; from
            // VERSAO_7_30 on it carries 0 or 1.
            string retorno = Constantes.StringDivisao.FIXO_17;
            if (String.Compare(versaoMCA, Constantes.VersaoMCA.VERSAO_7_30) >= 0)
            {
                retorno = Convert.ToInt32(Geral.PermiteIdentificarVeiculoSemAguardarSaidaPlataforma).ToString();
            }            
            return retorno;
        }

        #endregion

        #region Frame do Comando - Versão 7.35.005

        public string FrameConfiguracaoGeralVersao735(string versaoMCA)
        {
            //ADICIONA NOVO CAMPOS
            string frame = FrameConfiguracaoGeralVersao730(versaoMCA) +
                            FrameConfiguracaoGeral735(versaoMCA);
            return frame;
        }

        /// <summary>
        /// Método que acrescenta nova informação na configuração geral 
        /// Enviado a partir da 0735
        /// </summary>
        public string FrameConfiguracaoGeral735(string versaoMCA)
        {
            // Six user-area flags for reading, clearing and format, each for side A then side B,
            // as 0 or 1.
            string frame = Convert.ToInt32(Geral.HabilitaLeituraAreaUsuarioLadoA).ToString() +
                            Convert.ToInt32(Geral.HabilitaLeituraAreaUsuarioLadoB).ToString() +
                            Convert.ToInt32(Geral.HabilitaLimpezaAreaUsuarioLadoA).ToString() +
                            Convert.ToInt32(Geral.HabilitaLimpezaAreaUsuarioLadoB).ToString() +
                            Convert.ToInt32(Geral.HabilitaFormatoAreaUsuarioLadoA).ToString() +
                            Convert.ToInt32(Geral.HabilitaFormatoAreaUsuarioLadoB).ToString();

            return frame;
        }

        #endregion

        #region Frame do Comando - Versão 7.65

        public string FrameConfiguracaoGeralVersao765(string versaoMCA)
        {
            //ADICIONA NOVO CAMPOS
            string frame = FrameConfiguracaoGeralVersao735(versaoMCA) + 
                            FrameConfiguracaoGeral765(versaoMCA);  

            return frame;
        }

        /// <summary>
        /// Método que acrescenta nova informação na configuração geral 
        /// Enviado a partir da 07.65 (FROM 7.65 ACCESSO SIMULTANEO)
        /// </summary>
        public string FrameConfiguracaoGeral765(string versaoMCA)
        {
            // A single simultaneous-access flag, 0 or 1.
            string frame = Convert.ToInt32(Geral.HabilitaAcessoSimultaneo).ToString();
                          
            return frame;
        }

        #endregion

        #region Frame do Comando - Versão 7.80

        public string FrameConfiguracaoGeralVersao780(string versaoMCA)
        {
            //ADICIONA NOVO CAMPOS
            string frame = FrameConfiguracaoGeralVersao765(versaoMCA) + 
                            FrameConfiguracaoGeral780(versaoMCA);

            return frame;
        }

        /// <summary>
        /// Método que acrescenta nova informação na configuração geral 
        /// Enviado a partir da 07.80
        /// </summary>
        public string FrameConfiguracaoGeral780(string versaoMCA)
        {
            // RFID identification type as a number, then the delays of events after
            // CfgQuantidadeEventos through TerminoEntradaAcessoB, then the optimized access flag
            // as 0 or 1.
            string frame = Convert.ToInt32(Geral.TipoIdentificacaoRFID).ToString() +
                            FrameConfiguracaoTempoRetardoEventos(EventosMCA.TerminoEntradaAcessoB, EventosMCA.CfgQuantidadeEventos) +
                            Convert.ToInt32(Geral.HabilitaAcessoOtimizado).ToString(); 

            return frame;
        }

        #endregion

        #region Frame do Comando - Versão 7.9030

        public string FrameConfiguracaoGeralVersao7_9030(string versaoMCA)
        {
            string frame = FrameConfiguracaoGeralVersao780(versaoMCA) + 
                           FrameConfiguracaoGeral7_9030(versaoMCA);
            return frame;
        }

        /// <summary>
        /// Método que acrescenta nova informação na configuração geral 
        /// Enviado a partir da 07.9030 
        /// </summary>
        public string FrameConfiguracaoGeral7_9030(string versaoMCA)
        {
            // Trim means a null versaoMCA throws NullReferenceException here, whereas
            // String.Compare alone ranks a null version below every constant.
            bool MCAApartirBQUIQUI7_9035 = String.Compare(versaoMCA.Trim(), Constantes.VersaoMCA.VERSAO_7_09) >= 0;

            // Both format choices are "{0:000}", so this timeout is always three digits whatever
            // the version.
            string frame = string.Format(MCAApartirBQUIQUI7_9035 ? "{0:000}" : "{0:000}", Geral.TimeoutEntradaVeiculoSensorAdicional);
            // Delays for events VeiculoEntrandoSensorAdicionalLadoA through
            // TerminoSaidaSensorAdicionalLadoA, start given as the second argument.
            frame += FrameConfiguracaoTempoRetardoEventos(EventosMCA.TerminoSaidaSensorAdicionalLadoA, EventosMCA.VeiculoEntrandoSensorAdicionalLadoA);
            // Two digits from VERSAO_7_09 on and three before; a value of 100 or more still prints
            // all its digits and shifts later fields.
            frame += string.Format(MCAApartirBQUIQUI7_9035 ? "{0:00}" : "{0:000}", Geral.TimeoutFase1CancelamentoIdentificacao);
            // Then the delays for events Fase1CancelamentoIdentificacaoA through
            // SensorLateralBalancaDesobstruido.
            frame += FrameConfiguracaoTempoRetardoEventos(EventosMCA.SensorLateralBalancaDesobstruido, EventosMCA.Fase1CancelamentoIdentificacaoA);
             
            return frame;
        }

        #endregion

        #region Frame do Comando - Versão 7.9032

        public string FrameConfiguracaoGeralVersao7_9032(string versaoMCA)
        {
            string frame = FrameConfiguracaoGeralVersao7_9030(versaoMCA)  +
                           FrameConfiguracaoGeral7_9032(versaoMCA);
            return frame;
        }

        /// <summary>
        /// Método que acrescenta nova informação na configuração geral 
        /// Enviado a partir da 07.9032 
        /// </summary>
        public string FrameConfiguracaoGeral7_9032(string versaoMCA)
        {
            bool MCAApartirBQUIQUI7_9035 = String.Compare(versaoMCA.Trim(), Constantes.VersaoMCA.VERSAO_7_09) >= 0;

            // Same version switch as the 7.9030 block: two digits from VERSAO_7_09 on, three
            // before.
            string frame = string.Format(MCAApartirBQUIQUI7_9035 ? "{0:00}" : "{0:000}", Geral.TempoRearmeEventosSensorPosObstruidos);

            return frame;
        }

        #endregion

        #region Frame do Comando - Versão 7.9034

        public string FrameConfiguracaoGeralVersao7_9034(string versaoMCA)
        {
            string frame = FrameConfiguracaoGeralVersao7_9032(versaoMCA) +
                            FrameConfiguracaoGeral7_9034(versaoMCA);
            return frame;
        }

        /// <summary>
        /// Método que acrescenta nova informação na configuração geral 
        /// Enviado a partir da 07.9034 
        /// </summary>
        public string FrameConfiguracaoGeral7_9034(string versaoMCA)
        {
            // Only the delays for events PontoAcessoLiberadoIdentificacaoA through
            // PontoAcessoLiberadoIdentificacaoB, three digits each.
            string frame = FrameConfiguracaoTempoRetardoEventos(EventosMCA.PontoAcessoLiberadoIdentificacaoB, EventosMCA.PontoAcessoLiberadoIdentificacaoA);
            return frame;
        }

        #endregion

        #region Frame do Comando - Versão 7.9044

        public string FrameConfiguracaoGeralVersao7_9044(string versaoMCA)
        {
            string frame = FrameConfiguracaoGeralVersao7_9034(versaoMCA) +
                           FrameConfiguracaoGeral7_9044(versaoMCA);
            return frame;
        }

        /// <summary>
        /// Método que acrescenta nova informação na configuração geral 
        /// Enviado a partir da 07.9044 
        /// </summary>
        public string FrameConfiguracaoGeral7_9044(string versaoMCA)
        {
            // A single flag, 0 or 1, appended after the 7.9034 delays.
            string frame = Convert.ToInt32(Geral.AguardaLiberacaoCCTAposConfirmacaoPesagem).ToString();
            return frame;
        }

        #endregion

        #region Frame do Comando - Versão 7.9077

        public string FrameConfiguracaoGeralVersao7_9077(string versaoMCA)
        {
            string frame = FrameConfiguracaoGeralVersao7_9044(versaoMCA) +
                            FrameConfiguracaoGeral7_9077(versaoMCA);
            return frame;
        }

        /// <summary>
        /// Método que acrescenta nova informação na configuração geral 
        /// Enviado a partir da 07.9077 
        /// </summary>
        public string FrameConfiguracaoGeral7_9077(string versaoMCA)
        {
            // A single flag, 0 or 1, appended after the 7.9044 flag.
            string frame = Convert.ToInt32(Geral.AguardaModoTombador).ToString();
            return frame;
        }

        #endregion

        #region Frame do Comando - Versão 7.9100

        public string FrameConfiguracaoGeralVersao7_9100(string versaoMCA)
        {
            string frame = FrameConfiguracaoGeralVersao7_9077(versaoMCA) + 
                            FrameConfiguracaoGeral7_9100(versaoMCA);

            return frame;
        }

        /// <summary>
        /// Método que acrescenta nova informação na configuração geral 
        /// Enviado a partir da 07.9100 
        /// </summary>
        public string FrameConfiguracaoGeral7_9100(string versaoMCA)
        {
            // Both display positions are written as their numeric value; each takes one character
            // only while under 10.
            string frame = Convert.ToInt32(Geral.PosicaoDisplayDonarLadoA).ToString()
                            + Convert.ToInt32(Geral.PosicaoDisplayDonarLadoB).ToString();
             return frame;
        }

        #endregion

        #region Frame do Comando - Versão 7.9110

        public string FrameConfiguracaoGeralVersao7_9110(string versaoMCA)
        {
            string frame = FrameConfiguracaoGeralVersao7_9100(versaoMCA) + 
                           FrameConfiguracaoGeral7_9110(versaoMCA);
            return frame;
        }

        /// <summary>
        /// Método que acrescenta nova informação na configuração geral 
        /// Enviado a partir da 07.9110 
        /// </summary>
        public string FrameConfiguracaoGeral7_9110(string versaoMCA)
        {
            // The range runs from PedidoIdentNaoDisparadoJaDisparadoNoLadoBLadoA, given second as
            // the start, to PedidoIdentNaoDisparadoAcessoTagJaIdentificadoNoLadoALadoB, given
            // first as the end.
            return FrameConfiguracaoTempoRetardoEventos(EventosMCA.PedidoIdentNaoDisparadoAcessoTagJaIdentificadoNoLadoALadoB, EventosMCA.PedidoIdentNaoDisparadoJaDisparadoNoLadoBLadoA);
        }

        #endregion

        #region Frame do Comando - Versão 7.9118

        public string FrameConfiguracaoGeralVersao7_9118(string versaoMCA)
        {
            string frame = FrameConfiguracaoGeralVersao7_9110(versaoMCA) +
                           FrameConfiguracaoGeral7_9118(versaoMCA);
            return frame;
        }

        /// <summary>
        /// Método que acrescenta nova informação na configuração geral 
        /// Enviado a partir da 07.9118 
        /// </summary>
        public string FrameConfiguracaoGeral7_9118(string versaoMCA)
        {
            // Two-digit timeout, the last field of the longest chain; values of 100 or more print
            // three digits.
            string frame = string.Format("{0:00}", Geral.TimeoutRearmeEventosIdentificacaoNaoDisparados);
            return frame;
        }

        #endregion        
        
        /// <summary>
        /// Retorna frame que representa as novas propriedades enviadas para o MCA a partir da versão 7.26
        /// </summary>
        private string FrameConfigGeral_Visrtco(string versaoMCA)
        {
            // Returns the display block from FrameConfigGeralDisplayRemoto whatever versaoMCA
            // holds.
            return FrameConfigGeralDisplayRemoto();
        }

        #region Metodos Frame Configuração Geral DisplayRemoto

        private string FrameConfigGeralDisplayRemoto()
        {
            // Each display writes interface digit, IP NUL-padded to 15 plus ';', and a 5-digit
            // port, A then B, in the same shape as the scale block.
            string frame = string.Empty;

            // A null IP is stored back as empty on the display settings, so the change outlives
            // this call.
            if (ConfiguracaoDisplayA.IP == null)
            {
                ConfiguracaoDisplayA.IP = string.Empty;
            }

            frame += ((int)ConfiguracaoDisplayA.TipoInterface).ToString();
            frame += ConfiguracaoDisplayA.IP.PadRight(15, (char)0x00);
            frame += ";";
            frame += string.Format("{0:00000}", ConfiguracaoDisplayA.Porta);

            if (ConfiguracaoDisplayB.IP == null)
            {
                ConfiguracaoDisplayB.IP = string.Empty;
            }

            frame += ((int)ConfiguracaoDisplayB.TipoInterface).ToString();
            frame += ConfiguracaoDisplayB.IP.PadRight(15, (char)0x00);
            frame += ";";
            frame += string.Format("{0:00000}", ConfiguracaoDisplayB.Porta);

            return frame;
        }

        #endregion      

        #region Auxiliares de Montagem de Frame

        private string FrameConfigGeral_DosagemVersao538(string versaoMCA) 
        {
            // Full three-digit guardian and disarm timeouts, unlike the capped two-digit slots of
            // the first block, followed by the minimum gate cycle time and the restart flag as 0
            // or 1.
            string frame = string.Format("{0:000}", Geral.TimeoutValidacaoGuardianService) +
                           string.Format("{0:000}", Geral.TimeoutDesarmeIdentificacao) +
                           string.Format("{0:000}", Geral.TempoMinimoDeCicloDeCancela) +
                           Convert.ToInt32(Geral.ReiniciarContagemTempoCancelarIdentificacaoAbrirCancela).ToString();
            return frame;
        }

        private string FrameConfigGeral_CaixaColetora()
        {
            // Two collector box codes followed by the FIXO_17 constant.
            string frame = ((int)Geral.UtilizaCaixaColetoraLadoA).ToString() +
                           ((int)Geral.UtilizaCaixaColetoraLadoB).ToString() +
                           Constantes.StringDivisao.FIXO_17;
            return frame;
        }

        private string FrameConfigGeral_OpcoesLog()
        {
            // Values are written with their own ToString, not cast to int, so each field's width
            // depends on its type and value.
            string frame = Log.Balanca.ToString() +
                           Log.Cancelas.ToString() +
                           Log.Semaforos.ToString() +
                           Log.Displays.ToString() +
                           Log.Sensores.ToString() +
                           Log.Eventos.ToString() +
                           Log.Operacional.ToString() +
                           Log.Outros.ToString() +
                           Geral.TrocaVeiculoAntesFimPesagem.ToString();
            return frame;
        }

        private string FrameConfigGeral_Segmentos()
        {
            // Written without padding, so its width varies with the value.
            string frame = Geral.NumeroDeSegmentos.ToString();
            return frame;
        }

        #endregion

        /// <summary>
        /// Carrega valores padrão dos parâmetros
        /// </summary>
        public void CarregaDefault() 
        {
            // Public, so it can be called again to reset; fields it does not assign, such as
            // TimeoutDesarmeIdentificacao and the Modbus, dosing and display sections, keep their
            // current values.
            Geral.PesoMinimo = 0d;
            Geral.ModeloLeitorA = ModeloLeitorEthernet.LCBLight;
            Geral.ModeloLeitorB = ModeloLeitorEthernet.MicroReader;
            Geral.ModeloDisplayRemotoA = ModeloDisplayRemoto.Spider;
            Geral.ModeloDisplayRemotoB = ModeloDisplayRemoto.DR_500;
            Geral.TipoMensagemBackgroundA = MensagemBackground.MensagemPadrao;
            Geral.TipoMensagemBackgroundB = MensagemBackground.PesoOnline;
            Geral.MensagemBackgroundA = Constantes.DefaultValue.MENSAGEM_BACKGROUND_A;
            Geral.MensagemBackgroundB = string.Empty;
            Geral.ModeloBalanca = ModeloBalanca.ProtocoloP03;
            Geral.ModeloImpressor = ModeloImpressor.Imp451;
            Geral.CancelaA = ConfiguracaoEquipamento.Ligado;
            Geral.CancelaB = ConfiguracaoEquipamento.Ligado;
            Geral.SemaforoInternoA = ConfiguracaoEquipamento.Ligado;
            Geral.SemaforoInternoB = ConfiguracaoEquipamento.Ligado;
            Geral.SemaforoExternoA = ConfiguracaoEquipamento.Ligado;
            Geral.SemaforoExternoB = ConfiguracaoEquipamento.Ligado;
            Geral.SensorCabeceira = ConfiguracaoEquipamento.Ligado;
            Geral.SensorLateral = ConfiguracaoEquipamento.Ligado;
            Geral.TimeoutAcaoAbrirFecharCancela = 10;
            Geral.TimeoutAcaoVerificarSensores = 10;
            Geral.TimeoutValidacaoGuardianService = 10;
            Geral.TempoMaximoSensorObstruido = 60;
            Geral.VerificaPesoZeroIdVeiculo = false;
            Geral.FaixaZeroIdVeiculo = 100d;
            Geral.NumeroLeiturasEstaveis = 12;
            Geral.JanelaMotion = 20d;
            Geral.UtilizaCaixaColetoraLadoA = Alnolor.Componentes.MCA.Enums.ConfiguracaoCaixaColetora.Desligado;
            Geral.UtilizaCaixaColetoraLadoB = Alnolor.Componentes.MCA.Enums.ConfiguracaoCaixaColetora.Desligado;
            Geral.MomentoQueOcorrePassagemPontoAcesso = 0;

            //Valores default para serial
            CanalSerial1.TaxaTransmissao = 115200; // (5) taxa na qual vai ocorrer a Transmissão/Recepção - Default
            CanalSerial1.Paridade = TipoParidade.Nenhuma;   // (2) Parity
            CanalSerial1.BitsDados = TipoBitsDado.BD8;      // (3) Num de Bits de Dados
            CanalSerial1.BitsParada = 2;     // (2) Num de Bits de Parada, // 1 - 1bit/ 2 - 1.5 bits /  3 - 2 bits 

            //Valores default para serial
            CanalSerial2.TaxaTransmissao = 115200; // (5) taxa na qual vai ocorrer a Transmissão/Recepção - Default
            CanalSerial2.Paridade = TipoParidade.Nenhuma;   // (2) Parity
            CanalSerial2.BitsDados = TipoBitsDado.BD8;      // (3) Num de Bits de Dados
            CanalSerial2.BitsParada = 2;     // (2) Num de Bits de Parada, // 1 - 1bit/ 2 - 1.5 bits /  3 - 2 bits 

            //Valores default para serial
            CanalSerial3.TaxaTransmissao = 115200; // (5) taxa na qual vai ocorrer a Transmissão/Recepção - Default
            CanalSerial3.Paridade = TipoParidade.Nenhuma;   // (2) Parity
            CanalSerial3.BitsDados = TipoBitsDado.BD8;      // (3) Num de Bits de Dados
            CanalSerial3.BitsParada = 2;     // (2) Num de Bits de Parada, // 1 - 1bit/ 2 - 1.5 bits /  3 - 2 bits 

            //Valores default para serial
            CanalSerial4.TaxaTransmissao = 115200; // (5) taxa na qual vai ocorrer a Transmissão/Recepção - Default
            CanalSerial4.Paridade = TipoParidade.Nenhuma;   // (2) Parity
            CanalSerial4.BitsDados = TipoBitsDado.BD8;      // (3) Num de Bits de Dados
            CanalSerial4.BitsParada = 2;     // (2) Num de Bits de Parada, // 1 - 1bit/ 2 - 1.5 bits /  3 - 2 bits 

            // Todos os tempos de delay estajvam zerados por default no MCA 7.0.087
            for (int i = 0; i < (int)System.Enum.GetValues(typeof(EventosMCA)).Length; i++)//Delay sendo iniciado       
            {
                // The constructor's new array is already zero, so this loop matters when
                // CarregaDefault runs again on a used instance.
                this.TempoRetardoEvento[i] = 0; 
            }
            
            // Percorre Cada Evento e Seta configurações Default. Obs: Sempre Modificar as Configurações Default adicionadas, os arrays têm o mesmo tamanho   
            foreach (EventosMCA evento in System.Enum.GetValues(typeof(EventosMCA)))
            {
                // Reads the entry, sets the listed actions and writes it back with SetAcoes;
                // ComandoAcionarSaidasGenericasEventos is not assigned here and keeps its value.
                ConfiguracaoAcoes acoes = GetAcoes(evento);
                // This per-event delay is the one FrameEvento sends; TempoRetardoEvento is a
                // separate array used by the general frame.
                acoes.TempoRetardo = 0; 
                acoes.CancelaA = AcaoCancela.Fechar;
                acoes.CancelaB = AcaoCancela.Fechar;
                acoes.SemaforoInternoA = AcaoSemaforo.Verde;
                acoes.SemaforoInternoB = AcaoSemaforo.Verde;
                acoes.SemaforoExternoA = AcaoSemaforo.Verde;
                acoes.SemaforoExternoB = AcaoSemaforo.Verde;
                acoes.PainelA = AcaoSemaforo.Verde;
                acoes.PainelB = AcaoSemaforo.Verde;
                acoes.DisplayA = AcaoDisplay.NaoAlteraMensagem;
                acoes.MensagemDisplayA = string.Empty;
                acoes.TempoApresentacaoMensagemDisplayA = 0;
                acoes.PosMensagemDisplayA = AcaoPosMensagem.ApagarDisplay;
                acoes.DisplayB = AcaoDisplay.NaoAlteraMensagem; 
                acoes.MensagemDisplayB = string.Empty;
                acoes.TempoApresentacaoMensagemDisplayB = 0;
                acoes.PosMensagemDisplayB = AcaoPosMensagem.ApagarDisplay;

                // Sempre Modificar este método de Configuração quando for Adicionado Novas Configurações no ConfigAcoes 
                SetAcoes(evento, acoes);                			 
            }
        }

        /// <summary>
        /// Ajusta a posição do evento no array, pois no MCA o TimeDelay vai pelo index do Evento-1  
        /// </summary>
        private int RetornaPosicaoArray_M(EventosMCA evento) 
        {            
            // Event numbers start at 1 in the frames and slot indices at 0: an event with value 1
            // maps to slot 0, and FrameEvento adds 1 back to print "01".
            return (int)evento - 1;
        }
        
        /// <summary>
        /// Retorna a configuração associada ao evento informado
        /// </summary>
        /// <param name="evento">Evento a ser retornado</param>
        /// <returns>Configurações do evento especificado</returns>
        public ConfiguracaoAcoes GetAcoes(EventosMCA evento) 
        {
            // No range check here; an event value of 0 or above the member count throws
            // IndexOutOfRangeException from the array access.
            int pos = RetornaPosicaoArray_M(evento);
            return m_arrConfigAcoes[pos];
        }

        /// <summary>
        /// Armazena a configuração informada para o evento informado
        /// </summary>
        /// <param name="evento">Evento a ser configurado</param>
        /// <param name="configuracao">Configurações que serão associadas ao evento</param>
        public void SetAcoes(EventosMCA evento, ConfiguracaoAcoes configuracao) 
        {
            int pos = RetornaPosicaoArray_M(evento);            
            // Same index rule as GetAcoes; the whole entry for the event is replaced.
            m_arrConfigAcoes[pos] =  configuracao;
        }

        /// <summary>
        /// Retorna uma referência para o objeto Singleton utilizado por aplicações que desejem utilizar apenas uma configuração como fonte
        /// </summary>
        public static Configuracao Atual()
        {
            // Created on first call with the constructor's defaults; later calls return the same
            // object, so changes made through it are seen by every caller of Atual.
            if (Configuracao.v_configGuardada == null)
            {
                Configuracao.v_configGuardada = new Configuracao();
            }

            return Configuracao.v_configGuardada;
        }      
    }
}
