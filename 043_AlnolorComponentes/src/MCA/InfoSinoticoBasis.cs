/*
 * Holds the decoded state of a snapshot: gross, tare and net weights, scale, sensors, barriers,
 * traffic lights, reader panels, displays, printer, plates, ticket, segments, reader connection
 * states and a block of dosador values. CarregaDadosSinotico(string) reads each value from a fixed
 * character offset. Weights pass through NullOrEmptyAsString and dw.afg before Convert.ToSingle,
 * and single-digit fields become numbers by subtracting 48. Text fields keep their padding as raw
 * substrings, and the dosador block stays as strings. Every property has a public setter, so
 * callers can also fill or overwrite values directly, and the derived ARM class reuses them.
 */
using System;

namespace Alnolor.Componentes.MCA
{
    /// <summary>
    /// Plain state holder plus a fixed-width string parser; InfoSinoticoARM inherits these
    /// properties and sets them from its own byte-based loader.
    /// </summary>
    public class InfoSinoticoBasis
    {
        #region ATRIBUTOS

        /// <summary>
        /// Gross, net and tare weights. The parser reads all three from the text independently and
        /// does not check that Liquido equals Bruto minus Tara.
        /// </summary>
        private float _bruto;

        private float _liquido;

        private float _tara;

        /// <summary>
        /// Enum-typed fields receive casts from decoded digits, so they can hold values that no
        /// enum member names.
        /// </summary>
        private EstadoBalanca _balanca;

        private EstadoSensorPosicionamento _sensorCabeceira;

        private EstadoSensorPosicionamento _sensorLateral;

        private EstadoCancela _cancelaA;

        private EstadoCancela _cancelaB;

        private EstadoSemaforo _semaforoInternoA;

        private EstadoImpressor _impressor;

        private bool _possivelFalhaSensorTransversal;

        private bool _possivelFalhaSensorLongitudinal;

        /// <summary>
        /// Digit-coded flags and modes kept as plain ints holding the decoded digit: 0–9 from a
        /// digit character, or other values such as -16 from a space.
        /// </summary>
        private int _pesagemFerroviaria;

        private int _modoTombador;

        private int _botaoEmergencia;

        private int _estadoPontoAcesso;

        private int _estadoModoAutomacao;

        private EstadoSemaforo _semaforoInternoB;

        private EstadoSemaforo _semaforoExternoA;

        private EstadoSemaforo _semaforoExternoB;

        private EstadoLampadaPainelLeitor _painelA;

        private EstadoLampadaPainelLeitor _painelB;

        /// <summary>
        /// Display texts stored with the padding they have in the source string.
        /// </summary>
        private string _mensagemDisplayA;

        private string _mensagemDisplayB;

        /// <summary>
        /// Neither loader shown assigns Remetente, so it keeps whatever a caller sets, or null.
        /// </summary>
        private string _remetente;

        private string _versao;

        private string _numeroControleConfiguracao;

        private bool _timeoutSensoresExcedido;

        private bool _pesoProntoParaPesar;

        private string _ultimoEventoOcorrido;

        private bool _modoTeste;

        private EstadoVeiculoIdentificado _veiculoIdentificado;

        /// <summary>
        /// Raw fixed-width plate and ticket text, padded as in the source string.
        /// </summary>
        private string _placaCarreta;

        private string _placaVeiculo;

        private string _sequencialTicket;

        /// <summary>
        /// Segment counters come from single characters, so each decodes to at most 9 when the
        /// character is a digit.
        /// </summary>
        private int _quantidadeSegmentos;

        private int _segmentoInicial;

        private int _segmentoFinal;

        /// <summary>
        /// Parsed from four characters, so at most 9999 from digit text.
        /// </summary>
        private int _operacaoEstacaoControleSequencial;

        private Enum.EnumEstadoConexao _estadoPortaControleLeitorA;

        private Enum.EnumEstadoConexao _estadoPortaControleLeitorB;

        private Enum.EnumEstadoConexao _estadoPortaLeituraLeitorA;

        private Enum.EnumEstadoConexao _estadoPortaLeituraLeitorB;

        private Enum.EnumEstadoConexao _estadoPortaLeituraCCTLeitorA;

        private Enum.EnumEstadoConexao _estadoPortaLeituraCCTLeitorB;

        /// <summary>
        /// Dosador values are stored as the raw substrings at their fixed positions, with no
        /// trimming or numeric parsing; only DosadorUtiliza is converted, to bool.
        /// </summary>
        private bool _dosadorUtiliza;
        private string _dosadorPesoOnline;
        private string _dosadorTaraOnline;
        private string _dosadorEstado;
        private string _dosadorAlerta;
        private string _dosadorPesoLiquidoDosado;
        private string _dosadorSobreCarga;
        private string _dosadorMotion;
        private string _dosadorCapturaDeZero;
        private string _dosadorPesoMinimoAceitavel;
        private string _dosadorPesoLentaProgramado;
        private string _dosadorPesoCorteProgramado;
        private string _dosadorPesoAlvoProgramado;
        private string _dosadorPesoMaximoAdmissivel;
        private string _dosadorFalhaBalanca;
        private string _dosadorEstadoBotaoEnviarPeso;
        private string _dosadorEstadoSaidaAlimentacaoRapida;
        private string _dosadorEstadoSaidaAlimentacaoLenta;
        private string _dosadorEstadoSensorPosicionamentoA;
        private string _dosadorEstadoSensorPosicionamentoB;
        private string _dosadorPlacaCarreta;
        private string _dosadorPlacaVeiculo;
        private string _dosadorSequencialTicket;
        private string _dosadorLadoOperacao;
        private string _eventoAcaoTomadaDosador;
        #endregion ATRIBUTOS

        #region CONSTRUTOR

        /// <summary>
        /// Leaves every field at its default until a load or a setter runs: zero weights and enums,
        /// false flags and null strings.
        /// </summary>
        public InfoSinoticoBasis()
        {
        }

        #endregion CONSTRUTOR

        #region PROPRIEDADES

        public bool PossivelFalhaSensorLongitudinal
        {
            get { return _possivelFalhaSensorLongitudinal; }
            set { _possivelFalhaSensorLongitudinal = value; }
        }

        public int PesagemFerroviaria
        {
            get { return _pesagemFerroviaria; }
            set { _pesagemFerroviaria = value; }
        }

        public int EstadoModoAutomacao
        {
            get { return _estadoModoAutomacao; }
            set { _estadoModoAutomacao = value; }
        }
        public int ModoTombador
        {
            get { return _modoTombador; }
            set { _modoTombador = value; }
        }

        public int BotaoEmergencia
        {
            get { return _botaoEmergencia; }
            set { _botaoEmergencia = value; }
        }

        public int EstadoPontoAcesso
        {
            get { return _estadoPontoAcesso; }
            set { _estadoPontoAcesso = value; }
        }

        public bool PossivelFalhaSensorTransversal
        {
            get { return _possivelFalhaSensorTransversal; }
            set { _possivelFalhaSensorTransversal = value; }
        }

        public EstadoSemaforo SemaforoInternoA
        {
            get { return _semaforoInternoA; }
            set { _semaforoInternoA = value; }
        }

        public EstadoSemaforo SemaforoInternoB
        {
            get { return _semaforoInternoB; }
            set { _semaforoInternoB = value; }
        }

        public EstadoSemaforo SemaforoExternoA
        {
            get { return _semaforoExternoA; }
            set { _semaforoExternoA = value; }
        }

        public EstadoSemaforo SemaforoExternoB
        {
            get { return _semaforoExternoB; }
            set { _semaforoExternoB = value; }
        }

        public EstadoCancela CancelaB
        {
            get { return _cancelaB; }
            set { _cancelaB = value; }
        }

        public EstadoCancela CancelaA
        {
            get { return _cancelaA; }
            set { _cancelaA = value; }
        }

        public EstadoSensorPosicionamento SensorLateral
        {
            get { return _sensorLateral; }
            set { _sensorLateral = value; }
        }

        public EstadoSensorPosicionamento SensorCabeceira
        {
            get { return _sensorCabeceira; }
            set { _sensorCabeceira = value; }
        }

        public EstadoBalanca Balanca
        {
            get { return _balanca; }
            set { _balanca = value; }
        }

        public float Tara
        {
            get { return _tara; }
            set { _tara = value; }
        }

        public float Bruto
        {
            get { return _bruto; }
            set { _bruto = value; }
        }

        public float Liquido
        {
            get { return _liquido; }
            set { _liquido = value; }
        }

        public EstadoLampadaPainelLeitor PainelA
        {
            get { return _painelA; }
            set { _painelA = value; }
        }

        public EstadoLampadaPainelLeitor PainelB
        {
            get { return _painelB; }
            set { _painelB = value; }
        }

        public string MensagemDisplayA
        {
            get { return _mensagemDisplayA; }
            set { _mensagemDisplayA = value; }
        }

        public string MensagemDisplayB
        {
            get { return _mensagemDisplayB; }
            set { _mensagemDisplayB = value; }
        }

        public EstadoImpressor Impressor
        {
            get { return _impressor; }
            set { _impressor = value; }
        }

        public string Remetente
        {
            get { return _remetente; }
            set { _remetente = value; }
        }

        public string Versao
        {
            get { return _versao; }
            set { _versao = value; }
        }

        public string NumeroControleConfiguracao
        {
            get { return _numeroControleConfiguracao; }
            set { _numeroControleConfiguracao = value; }
        }

        /// <summary>
        /// Trims the input and returns "0" when nothing is left. A blank weight field such as eight
        /// spaces therefore reaches dw.afg as "0" instead of an empty string, while " 12.5   "
        /// comes back as "12.5". A null argument throws NullReferenceException at Trim.
        /// </summary>
        private string NullOrEmptyAsString(string valor)
        {
            if (valor.Trim() == string.Empty) { return "0"; }

            return valor.Trim();
        }

        public bool TimeoutSensoresExcedido
        {
            get { return _timeoutSensoresExcedido; }
            set { _timeoutSensoresExcedido = value; }
        }

        public bool PesoProntoParaPesar
        {
            get { return _pesoProntoParaPesar; }
            set { _pesoProntoParaPesar = value; }
        }

        public string UltimoEventoOcorrido
        {
            get { return _ultimoEventoOcorrido; }
            set { _ultimoEventoOcorrido = value; }
        }

        public bool ModoTeste
        {
            get { return _modoTeste; }
            set { _modoTeste = value; }
        }

        public EstadoVeiculoIdentificado VeiculoIdentificado
        {
            get { return _veiculoIdentificado; }
            set { _veiculoIdentificado = value; }
        }

        public string PlacaCarreta
        {
            get { return _placaCarreta; }
            set { _placaCarreta = value; }
        }

        public string PlacaVeiculo
        {
            get { return _placaVeiculo; }
            set { _placaVeiculo = value; }
        }

        public string SequencialTicket
        {
            get { return _sequencialTicket; }
            set { _sequencialTicket = value; }
        }

        public int QuantidadeSegmentos
        {
            get { return _quantidadeSegmentos; }
            set { _quantidadeSegmentos = value; }
        }

        public int SegmentoInicial
        {
            get { return _segmentoInicial; }
            set { _segmentoInicial = value; }
        }

        public int SegmentoFinal
        {
            get { return _segmentoFinal; }
            set { _segmentoFinal = value; }
        }

        public int OperacaoEstacaoControleSequencial
        {
            get { return _operacaoEstacaoControleSequencial; }
            set { _operacaoEstacaoControleSequencial = value; }
        }

        public Enum.EnumEstadoConexao EstadoPortaControleLeitorA
        {
            get { return _estadoPortaControleLeitorA; }
            set { _estadoPortaControleLeitorA = value; }
        }

        public Enum.EnumEstadoConexao EstadoPortaControleLeitorB
        {
            get { return _estadoPortaControleLeitorB; }
            set { _estadoPortaControleLeitorB = value; }
        }

        public Enum.EnumEstadoConexao EstadoPortaLeituraLeitorA
        {
            get { return _estadoPortaLeituraLeitorA; }
            set { _estadoPortaLeituraLeitorA = value; }
        }

        public Enum.EnumEstadoConexao EstadoPortaLeituraLeitorB
        {
            get { return _estadoPortaLeituraLeitorB; }
            set { _estadoPortaLeituraLeitorB = value; }
        }

        public Enum.EnumEstadoConexao EstadoPortaLeituraCCTLeitorA
        {
            get { return _estadoPortaLeituraCCTLeitorA; }
            set { _estadoPortaLeituraCCTLeitorA = value; }
        }

        public Enum.EnumEstadoConexao EstadoPortaLeituraCCTLeitorB
        {
            get { return _estadoPortaLeituraCCTLeitorB; }
            set { _estadoPortaLeituraCCTLeitorB = value; }
        }

        /// <summary>
        /// Set from position 516; this is the only dosador property not held as text.
        /// </summary>
        public bool DosadorUtiliza
        {
            get { return _dosadorUtiliza; }
            set { _dosadorUtiliza = value; }
        }

        public string DosadorPesoOnline
        {
            get { return _dosadorPesoOnline; }
            set { _dosadorPesoOnline = value; }
        }

        public string DosadorTaraOnline
        {
            get { return _dosadorTaraOnline; }
            set { _dosadorTaraOnline = value; }
        }

        public string DosadorEstado
        {
            get { return _dosadorEstado; }
            set { _dosadorEstado = value; }
        }

        public string DosadorAlerta
        {
            get { return _dosadorAlerta; }
            set { _dosadorAlerta = value; }
        }

        public string DosadorPesoLiquidoDosado
        {
            get { return _dosadorPesoLiquidoDosado; }
            set { _dosadorPesoLiquidoDosado = value; }
        }

        public string DosadorSobreCarga
        {
            get { return _dosadorSobreCarga; }
            set { _dosadorSobreCarga = value; }
        }

        public string DosadorMotion
        {
            get { return _dosadorMotion; }
            set { _dosadorMotion = value; }
        }

        public string DosadorCapturaDeZero
        {
            get { return _dosadorCapturaDeZero; }
            set { _dosadorCapturaDeZero = value; }
        }

        public string DosadorPesoMinimoAceitavel
        {
            get { return _dosadorPesoMinimoAceitavel; }
            set { _dosadorPesoMinimoAceitavel = value; }
        }

        public string DosadorPesoLentaProgramado
        {
            get { return _dosadorPesoLentaProgramado; }
            set { _dosadorPesoLentaProgramado = value; }
        }

        public string DosadorPesoCorteProgramado
        {
            get { return _dosadorPesoCorteProgramado; }
            set { _dosadorPesoCorteProgramado = value; }
        }

        public string DosadorPesoAlvoProgramado
        {
            get { return _dosadorPesoAlvoProgramado; }
            set { _dosadorPesoAlvoProgramado = value; }
        }

        public string DosadorPesoMaximoAdmissivel
        {
            get { return _dosadorPesoMaximoAdmissivel; }
            set { _dosadorPesoMaximoAdmissivel = value; }
        }

        public string DosadorFalhaBalanca
        {
            get { return _dosadorFalhaBalanca; }
            set { _dosadorFalhaBalanca = value; }
        }

        public string DosadorEstadoBotaoEnviarPeso
        {
            get { return _dosadorEstadoBotaoEnviarPeso; }
            set { _dosadorEstadoBotaoEnviarPeso = value; }
        }

        public string DosadorEstadoSaidaAlimentacaoRapida
        {
            get { return _dosadorEstadoSaidaAlimentacaoRapida; }
            set { _dosadorEstadoSaidaAlimentacaoRapida = value; }
        }

        public string DosadorEstadoSaidaAlimentacaoLenta
        {
            get { return _dosadorEstadoSaidaAlimentacaoLenta; }
            set { _dosadorEstadoSaidaAlimentacaoLenta = value; }
        }

        public string DosadorEstadoSensorPosicionamentoA
        {
            get { return _dosadorEstadoSensorPosicionamentoA; }
            set { _dosadorEstadoSensorPosicionamentoA = value; }
        }

        public string DosadorEstadoSensorPosicionamentoB
        {
            get { return _dosadorEstadoSensorPosicionamentoB; }
            set { _dosadorEstadoSensorPosicionamentoB = value; }
        }

        public string DosadorPlacaCarreta
        {
            get { return _dosadorPlacaCarreta; }
            set { _dosadorPlacaCarreta = value; }
        }

        public string DosadorPlacaVeiculo
        {
            get { return _dosadorPlacaVeiculo; }
            set { _dosadorPlacaVeiculo = value; }
        }

        public string DosadorSequencialTicket
        {
            get { return _dosadorSequencialTicket; }
            set { _dosadorSequencialTicket = value; }
        }

        public string DosadorLadoOperacao
        {
            get { return _dosadorLadoOperacao; }
            set { _dosadorLadoOperacao = value; }
        }

        public string EventoAcaoTomadaDosador
        {
            get { return _eventoAcaoTomadaDosador; }
            set { _eventoAcaoTomadaDosador = value; }
        }
        #endregion PROPRIEDADES

        #region MÉTODOS

        /// <summary>
        /// Método que carrega um objeto InfoSinotic com valores a partir do sinótico em string
        /// </summary>
        /// <param name="dadosSinotico"></param>
        public void CarregaDadosSinotico(string dadosSinotico)
        {
            // Requires a string of at least 517 characters, since the last read is at 516. An
            // index or Substring past the end throws before the remaining properties are set,
            // leaving earlier ones already updated. Weights occupy positions 0–7, 8–15 and 16–23.
            Bruto = Convert.ToSingle(dw.afg(NullOrEmptyAsString(dadosSinotico.Substring(0, 8))));
            Tara = Convert.ToSingle(dw.afg(NullOrEmptyAsString(dadosSinotico.Substring(8, 8))));
            Liquido = Convert.ToSingle(dw.afg(NullOrEmptyAsString(dadosSinotico.Substring(16, 8))));
            // The cast binds to Convert.ToInt32's result before the subtraction, and enum minus
            // int yields the enum. The outcome therefore equals the parenthesized form on the
            // lines below: '2' (50) gives 2.
            Balanca = (EstadoBalanca)Convert.ToInt32(dadosSinotico[24]) - 48;
            // Positions 25–34 hold one digit each, decoded by subtracting 48 from the character
            // code; for example '1' (49) becomes 1.
            SensorCabeceira = (EstadoSensorPosicionamento)(Convert.ToInt32(dadosSinotico[25]) - 48);
            SensorLateral = (EstadoSensorPosicionamento)(Convert.ToInt32(dadosSinotico[26]) - 48);
            CancelaA = (EstadoCancela)(Convert.ToInt32(dadosSinotico[27]) - 48);
            CancelaB = (EstadoCancela)(Convert.ToInt32(dadosSinotico[28]) - 48);
            SemaforoInternoA = (EstadoSemaforo)(Convert.ToInt32(dadosSinotico[29]) - 48);
            SemaforoInternoB = (EstadoSemaforo)(Convert.ToInt32(dadosSinotico[30]) - 48);
            SemaforoExternoA = (EstadoSemaforo)(Convert.ToInt32(dadosSinotico[31]) - 48);
            SemaforoExternoB = (EstadoSemaforo)(Convert.ToInt32(dadosSinotico[32]) - 48);
            PainelA = (EstadoLampadaPainelLeitor)(Convert.ToInt32(dadosSinotico[33]) - 48);
            PainelB = (EstadoLampadaPainelLeitor)(Convert.ToInt32(dadosSinotico[34]) - 48);
            // The display texts are 40 characters each, at 35–74 and 76–115; position 75 is not
            // read, and the padding is kept as it is.
            MensagemDisplayA = dadosSinotico.Substring(35, 40);
            MensagemDisplayB = dadosSinotico.Substring(76, 40);
            // Position 117 is the printer digit; position 116 is not read.
            Impressor = (EstadoImpressor)(Convert.ToInt32(dadosSinotico[117]) - 48);
            // The version spans 120–125 and the configuration control number 126–145, and neither
            // is trimmed.
            Versao = dadosSinotico.Substring(120, 6);
            NumeroControleConfiguracao = dadosSinotico.Substring(126, 20);
            // Flags at 146–148 are decoded with Convert.ToBoolean on the digit value: '0' gives
            // false and every other character gives true, for example '1' or a space.
            TimeoutSensoresExcedido = Convert.ToBoolean(dadosSinotico[146] - 48);
            PesoProntoParaPesar = Convert.ToBoolean(dadosSinotico[147] - 48);
            // The last-event code sits at 118–119, between the printer digit and the version, even
            // though it is assigned after them. The order does not matter because each read is
            // independent.
            UltimoEventoOcorrido = dadosSinotico.Substring(118, 2);
            ModoTeste = Convert.ToBoolean(dadosSinotico[148] - 48);
            VeiculoIdentificado = (EstadoVeiculoIdentificado)(Convert.ToInt32(dadosSinotico[149]) - 48);
            // Trailer plate at 150–169, vehicle plate at 170–189 and ticket sequence at 190–219,
            // each keeping its padding.
            PlacaCarreta = dadosSinotico.Substring(150, 20);
            PlacaVeiculo = dadosSinotico.Substring(170, 20);
            SequencialTicket = dadosSinotico.Substring(190, 30);
            // Positions 220–229 hold one digit each. The bool flags follow the nonzero rule, and
            // the int properties get the digit value with no range check, so a space yields -16.
            PossivelFalhaSensorTransversal = Convert.ToBoolean(dadosSinotico[220] - 48);
            PossivelFalhaSensorLongitudinal = Convert.ToBoolean(dadosSinotico[221] - 48);
            PesagemFerroviaria = Convert.ToInt32(dadosSinotico[222] - 48);
            BotaoEmergencia = Convert.ToInt32(dadosSinotico[223] - 48);
            ModoTombador = Convert.ToInt32(dadosSinotico[224] - 48);
            EstadoPontoAcesso = Convert.ToInt32(dadosSinotico[225] - 48);
            EstadoModoAutomacao = Convert.ToInt32(dadosSinotico[226] - 48);
            SegmentoInicial = Convert.ToInt32(dadosSinotico[227] - 48);
            SegmentoFinal = Convert.ToInt32(dadosSinotico[228] - 48);
            QuantidadeSegmentos = Convert.ToInt32(dadosSinotico[229] - 48);
            // Positions 230–233 go to Metodos.NullOrEmptyAsString with "0" as the fallback before
            // Convert.ToInt32, which throws FormatException on other non-numeric text.
            OperacaoEstacaoControleSequencial = Convert.ToInt32(Metodos.NullOrEmptyAsString(dadosSinotico.Substring(230, 4), "0"));
            // Positions 234–239 hold one connection state each. Convert.ToInt32 on a one-character
            // string parses the digit text, so no 48 is subtracted and '1' gives 1. Unlike the
            // char-based enums, a non-digit character throws FormatException instead of giving an
            // out-of-range value.
            EstadoPortaControleLeitorA = (Enum.EnumEstadoConexao)Convert.ToInt32(dadosSinotico.Substring(234, 1));
            EstadoPortaControleLeitorB = (Enum.EnumEstadoConexao)Convert.ToInt32(dadosSinotico.Substring(235, 1));
            EstadoPortaLeituraLeitorA = (Enum.EnumEstadoConexao)Convert.ToInt32(dadosSinotico.Substring(236, 1));
            EstadoPortaLeituraLeitorB = (Enum.EnumEstadoConexao)Convert.ToInt32(dadosSinotico.Substring(237, 1));
            EstadoPortaLeituraCCTLeitorA = (Enum.EnumEstadoConexao)Convert.ToInt32(dadosSinotico.Substring(238, 1));
            EstadoPortaLeituraCCTLeitorB = (Enum.EnumEstadoConexao)Convert.ToInt32(dadosSinotico.Substring(239, 1));

            // The dosador block starts at 378, and positions 240–377 are not read by this parser.
            // The online weight and tare are six characters each, at 378–383 and 384–389.
            DosadorPesoOnline = dadosSinotico.Substring(378, 6);
            DosadorTaraOnline = dadosSinotico.Substring(384, 6);
            // The dosador state takes two characters at 390–391, followed by single-character
            // flags at 392–394 that are copied as one-character strings.
            DosadorEstado = dadosSinotico.Substring(390, 2);
            DosadorSobreCarga = dadosSinotico[392].ToString();
            DosadorMotion = dadosSinotico[393].ToString();
            DosadorCapturaDeZero = dadosSinotico[394].ToString();
            // Six-character weight fields fill 395–430 in this order: net dosed, minimum, target,
            // slow, cut and maximum. The assignment order below differs, but each read uses its
            // own offset.
            DosadorPesoLiquidoDosado = dadosSinotico.Substring(395, 6);
            DosadorPesoMinimoAceitavel = dadosSinotico.Substring(401, 6);
            DosadorPesoAlvoProgramado = dadosSinotico.Substring(407, 6);
            DosadorPesoLentaProgramado = dadosSinotico.Substring(413, 6);
            DosadorPesoCorteProgramado = dadosSinotico.Substring(419, 6);
            DosadorPesoMaximoAdmissivel = dadosSinotico.Substring(425, 6);
            // Single-character states at 431–437 are stored as strings without decoding.
            DosadorFalhaBalanca = dadosSinotico.Substring(431, 1);
            DosadorEstadoBotaoEnviarPeso = dadosSinotico.Substring(432, 1);
            DosadorEstadoSaidaAlimentacaoRapida = dadosSinotico.Substring(433, 1);
            DosadorEstadoSaidaAlimentacaoLenta = dadosSinotico.Substring(434, 1);
            DosadorEstadoSensorPosicionamentoA = dadosSinotico.Substring(435, 1);
            DosadorEstadoSensorPosicionamentoB = dadosSinotico.Substring(436, 1);
            DosadorLadoOperacao = dadosSinotico.Substring(437, 1);
            // Dosador plates and ticket sit at 438–457, 458–477 and 478–507, followed by the alert
            // at 508–509 and the event action at 510–515.
            DosadorPlacaCarreta = dadosSinotico.Substring(438, 20);
            DosadorPlacaVeiculo = dadosSinotico.Substring(458, 20);
            DosadorSequencialTicket = dadosSinotico.Substring(478, 30);
            DosadorAlerta = dadosSinotico.Substring(508, 2);
            EventoAcaoTomadaDosador = dadosSinotico.Substring(510, 6);
            // Reads position 516, the last one used, which is why the string must have at least
            // 517 characters. Convert.ToInt16 throws FormatException if that character is not
            // numeric, and its result goes to Metodos.ConvertIntToBool.
            DosadorUtiliza = Metodos.ConvertIntToBool(Convert.ToInt16(dadosSinotico.Substring(516, 1)));
        }

        #endregion MÉTODOS
    }
}
