/*
 * Holds one flat, mutable snapshot of readings and states: weights, paired A/B device and sensor
 * states, numbered input and output states, port states, display text and the dosador values.
 * Every value sits in a private field behind a public property whose getter returns that field and
 * whose setter stores the incoming value unchanged, so no property reads, writes or checks any
 * other. Nothing is derived or validated here. A caller creates the object with the empty
 * constructor and sets whatever it knows, and any property it never sets keeps its field type's
 * default. There is no required order of calls, and setting one property never changes another.
 */
namespace cloud.zalvivik.Guardian.Shared
{
	/// <summary>
	/// Equals and GetHashCode are not overridden, so two instances holding identical values still
	/// compare unequal and hash differently, which matters if instances are put in sets or
	/// dictionary keys. Nothing synchronizes access either. A thread reading several properties
	/// while another thread sets them can see a mix of old and new values, so callers sharing one
	/// instance across threads must coordinate it themselves.
	/// </summary>
	public class SinoticoTO
	{

        #region variaveis

        /// <summary>
        /// Both sequence identifiers start at 0. Because 0 is also a valid int, a reader cannot
        /// tell an identifier that was never assigned from one deliberately set to 0.
        /// </summary>
        private int perifericoSequencial;
        private int pontoControleSequencial;
        /// <summary>
        /// These int state fields accept any int, including negative values, since nothing here
        /// restricts them. Until they are set, each reads as 0.
        /// </summary>
        private int balanca;
        private int botaoEmergencia;
        /// <summary>
        /// The weights use float, which holds about seven significant digits. For example,
        /// 123456.78f is actually stored as 123456.78125, so large weights lose their smallest
        /// decimals. Exact equality checks between weights can fail after arithmetic.
        /// </summary>
        private float bruto;
        private int cancelaA;
        private int cancelaB;
        /// <summary>
        /// The dosador values from here to dosadorTaraOnline are all strings, even the ones named
        /// as weights. They start as null, not as an empty string. Any code that formats or parses
        /// them must handle null before calling string methods on them.
        /// </summary>
        private string dosadorAlerta;
        private string dosadorCapturaDeZero;
        private string dosadorEstado;
        private string dosadorEstadoBotaoEnviarPeso;
        private string dosadorEstadoSaidaAlimentacaoLenta;
        private string dosadorEstadoSaidaAlimentacaoRapida;
        private string dosadorEstadoSensorPosicionamentoA;
        private string dosadorEstadoSensorPosicionamentoB;
        private string dosadorFalhaBalanca;
        private string dosadorLadoOperacao;
        private string dosadorMotion;
        private string dosadorPesoAlvoProgramado;
        private string dosadorPesoCorteProgramado;
        private string dosadorPesoLentaProgramado;
        private string dosadorPesoLiquidoDosado;
        private string dosadorPesoMaximoAdmissivel;
        private string dosadorPesoMinimoAceitavel;
        private string dosadorPesoOnline;
        private string dosadorPlacaCarreta;
        private string dosadorPlacaVeiculo;
        private string dosadorSequencialTicket;
        private string dosadorSobreCarga;
        private string dosadorTaraOnline;
        /// <summary>
        /// dosadorUtiliza is the only non-string dosador field in this block, and it starts as
        /// false.
        /// </summary>
        private bool dosadorUtiliza;
        private int estadoModoAutomacao;
        private int estadoPontoAcesso;
        private string eventoAcaoTomadaDosador;
        private int impressor;
        /// <summary>
        /// liquido is stored on its own and is never computed from bruto and tara, so the three can
        /// disagree if a caller updates only some of them.
        /// </summary>
        private float liquido;
        private string mensagemDisplayA;
        private string mensagemDisplayB;
        /// <summary>
        /// modoTeste starts as false, and this class never sets it or reads it itself.
        /// </summary>
        private bool modoTeste;
        private int modoTombador;
        private string numeroControleConfiguracao;
        private int operacaoEstacaoControleSequencial;
        private int painelA;
        private int painelB;
        private int pesagemFerroviaria;
        private bool pesoProntoParaPesar;
        private string placaCarreta;
        private string placaVeiculo;
        /// <summary>
        /// These two general sensor-fault flags are separate from the per-sensor A/B flags declared
        /// further down. Setting one never changes the others, so any link between them has to be
        /// maintained by whoever fills the object.
        /// </summary>
        private bool possivelFalhaSensorLongitudinal;
        private bool possivelFalhaSensorTransversal;
        /// <summary>
        /// The class does not check whether the three segment fields are consistent with each
        /// other. Any combination of ints is stored as given.
        /// </summary>
        private int quantidadeSegmentos;
        private string remetente;
        private int segmentoFinal;
        private int segmentoInicial;
        private int semaforoExternoA;
        private int semaforoExternoB;
        private int semaforoInternoA;
        private int semaforoInternoB;
        private int sensorCabeceira;
        private int sensorLateral;
        /// <summary>
        /// sequencialTicket and dosadorSequencialTicket are two independent strings, and both start
        /// as null.
        /// </summary>
        private string sequencialTicket;
        private float tara;
        private bool timeoutSensoresExcedido;
        /// <summary>
        /// ultimoEventoOcorridoTraducao is kept separately from ultimoEventoOcorrido and is never
        /// derived from it here, so the two can fall out of step.
        /// </summary>
        private string ultimoEventoOcorrido;
        private string ultimoEventoOcorridoTraducao;
        private int veiculoIdentificado;
        private string versao;
        /// <summary>
        /// This is the only decimal field in the class. Its default is 0m.
        /// </summary>
        private decimal pesoMinimoPeriferico;
        /// <summary>
        /// There are six numbered input states, 0 through 5, and five numbered output states, 0
        /// through 4, each starting at 0.
        /// </summary>
        private int estadoEntrada0;
        private int estadoEntrada1;
        private int estadoEntrada2;
        private int estadoEntrada3;
        private int estadoEntrada4;
        private int estadoEntrada5;
        private int estadoSaida0;
        private int estadoSaida1;
        private int estadoSaida2;
        private int estadoSaida3;
        private int estadoSaida4;
        /// <summary>
        /// The reader port states are int values paired A/B. No values are defined here, so their
        /// meaning has to come from whoever writes them.
        /// </summary>
        private int estadoPortaControleLeitorA;
        private int estadoPortaControleLeitorB;
        private int estadoPortaLeituraLeitorA;
        private int estadoPortaLeituraLeitorB;
        private int estadoPortaLeituraCCTLeitorA;
        private int estadoPortaLeituraCCTLeitorB;
        /// <summary>
        /// The transversal sensor states are ints. The matching possible-fault flags below are
        /// bools, and each pair is stored independently.
        /// </summary>
        private int estadoSensorTransversalA;
        private int estadoSensorTransversalB;
        private int estadoSensorTransversalDoMeioA;
        private int estadoSensorTransversalDoMeioB;
        private bool possivelFalhaSensorTransversalA;
        private bool possivelFalhaSensorTransversalB;
        private bool possivelFalhaSensorTransversalDoMeioA;
        private bool possivelFalhaSensorTransversalDoMeioB;
        /// <summary>
        /// The mca values mix types. Net dosed weight, tara and minimum acceptable weight are
        /// strings that start null. Maximum, target, slow and cut weights are floats that start at
        /// 0. The two feed-output states are ints, although the older dosador fields with the same
        /// names are strings.
        /// </summary>
        private string mcaDosadorPesoLiquidoDosado;
        private string mcaDosadorTara;
        private string mcaDosadorPesoMinimoAceitavel;
        private float mcaDosadorPesoMaximoAdmissivel;
        private float mcaDosadorPesoAlvoProgramado;
        private float mcaDosadorPesoLentaProgramado;
        private float mcaDosadorPesoCorteProgramado;
        private string mcaDosadorEstado;
        private int mcaDosadorEstadoSaidaAlimentacaoRapida;
        private int mcaDosadorEstadoSaidaAlimentacaoLenta;
        private string mcaDosadorMensagemOrientativaDosagem;
        /// <summary>
        /// The two ethernet reader type values are plain ints that default to 0, and nothing here
        /// limits their range.
        /// </summary>
        private int tipoLeitorEthernetLadoA;
        private int tipoLeitorEthernetLadoB;
        /// <summary>
        /// The serial port states A through D and the remaining port states are independent ints
        /// that start at 0.
        /// </summary>
        private int estadoPortaSerialA;
        private int estadoPortaSerialB;
        private int estadoPortaSerialC;
        private int estadoPortaSerialD;
        private int estadoPortaComandos;
        private int estadoPortaBalancaEthernet;
        private int estadoPortaModBusTCP;
        private int estadoPortaDisplayA;
        private int estadoPortaDisplayB;
        /// <summary>
        /// The axle count accepts any int, including negative numbers, because nothing here
        /// enforces a lower bound.
        /// </summary>
        private int qtdEixosIdentificados;
        /// <summary>
        /// Unlike the other possible-fault values, these two are ints rather than bools, so callers
        /// must compare them to a number instead of testing them as true or false.
        /// </summary>
        private int possivelFalhaSensorContagemEixosLadoAIN01;
        private int possivelFalhaSensorContagemEixosLadoBIN00;

        #endregion variaveis

        /// <summary>
        /// The constructor assigns nothing, so every field starts at its language default: 0 for
        /// int and float, 0m for decimal, false for bool and null for string. Callers usually fill
        /// the object through property setters or an object initializer right after construction.
        /// </summary>
        public SinoticoTO()
		{
		}

        #region getter setter

        /// <summary>
        /// Like every property in this class, this setter stores the value as given. There is no
        /// range check, change notification or side effect.
        /// </summary>
        public int PerifericoSequencial
        {
            get
            {
                return perifericoSequencial;
            }
            set
            {
                perifericoSequencial = value;
            }
        }
        /// <summary>
        /// This value is independent of PerifericoSequencial, and the class never checks that the
        /// two belong together.
        /// </summary>
        public int PontoControleSequencial
        {
            get
            {
                return pontoControleSequencial;
            }
            set
            {
                pontoControleSequencial = value;
            }
        }
        public int Balanca
        {
            get
            {
                return balanca;
            }
            set
            {
                balanca = value;
            }
        }
        public int BotaoEmergencia
        {
            get
            {
                return botaoEmergencia;
            }
            set
            {
                botaoEmergencia = value;
            }
        }
        /// <summary>
        /// Bruto is a float weight. Assigning it does not update Liquido or Tara, so a consumer
        /// that needs net weight must either read Liquido or compute it itself.
        /// </summary>
        public float Bruto
        {
            get
            {
                return bruto;
            }
            set
            {
                bruto = value;
            }
        }
        /// <summary>
        /// The barrier values are independent A/B ints. Reading one never reflects the other.
        /// </summary>
        public int CancelaA
        {
            get
            {
                return cancelaA;
            }
            set
            {
                cancelaA = value;
            }
        }
        public int CancelaB
        {
            get
            {
                return cancelaB;
            }
            set
            {
                cancelaB = value;
            }
        }
        /// <summary>
        /// From here through DosadorTaraOnline, each getter returns null until the matching setter
        /// has been called.
        /// </summary>
        public string DosadorAlerta
        {
            get
            {
                return dosadorAlerta;
            }
            set
            {
                dosadorAlerta = value;
            }
        }
        public string DosadorCapturaDeZero
        {
            get
            {
                return dosadorCapturaDeZero;
            }
            set
            {
                dosadorCapturaDeZero = value;
            }
        }
        public string DosadorEstado
        {
            get
            {
                return dosadorEstado;
            }
            set
            {
                dosadorEstado = value;
            }
        }
        public string DosadorEstadoBotaoEnviarPeso
        {
            get
            {
                return dosadorEstadoBotaoEnviarPeso;
            }
            set
            {
                dosadorEstadoBotaoEnviarPeso = value;
            }
        }
        public string DosadorEstadoSaidaAlimentacaoLenta
        {
            get
            {
                return dosadorEstadoSaidaAlimentacaoLenta;
            }
            set
            {
                dosadorEstadoSaidaAlimentacaoLenta = value;
            }
        }
        public string DosadorEstadoSaidaAlimentacaoRapida
        {
            get
            {
                return dosadorEstadoSaidaAlimentacaoRapida;
            }
            set
            {
                dosadorEstadoSaidaAlimentacaoRapida = value;
            }
        }
        public string DosadorEstadoSensorPosicionamentoA
        {
            get
            {
                return dosadorEstadoSensorPosicionamentoA;
            }
            set
            {
                dosadorEstadoSensorPosicionamentoA = value;
            }
        }
        public string DosadorEstadoSensorPosicionamentoB
        {
            get
            {
                return dosadorEstadoSensorPosicionamentoB;
            }
            set
            {
                dosadorEstadoSensorPosicionamentoB = value;
            }
        }
        public string DosadorFalhaBalanca
        {
            get
            {
                return dosadorFalhaBalanca;
            }
            set
            {
                dosadorFalhaBalanca = value;
            }
        }
        public string DosadorLadoOperacao
        {
            get
            {
                return dosadorLadoOperacao;
            }
            set
            {
                dosadorLadoOperacao = value;
            }
        }
        public string DosadorMotion
        {
            get
            {
                return dosadorMotion;
            }
            set
            {
                dosadorMotion = value;
            }
        }
        /// <summary>
        /// The programmed dosador weights are carried as text. Turning them into numbers depends on
        /// culture: with a comma decimal separator, "1.500" parses as 1500, but with the invariant
        /// culture it parses as 1.5. Because of that, every producer and consumer of these strings
        /// has to use the same format.
        /// </summary>
        public string DosadorPesoAlvoProgramado
        {
            get
            {
                return dosadorPesoAlvoProgramado;
            }
            set
            {
                dosadorPesoAlvoProgramado = value;
            }
        }
        public string DosadorPesoCorteProgramado
        {
            get
            {
                return dosadorPesoCorteProgramado;
            }
            set
            {
                dosadorPesoCorteProgramado = value;
            }
        }
        public string DosadorPesoLentaProgramado
        {
            get
            {
                return dosadorPesoLentaProgramado;
            }
            set
            {
                dosadorPesoLentaProgramado = value;
            }
        }
        public string DosadorPesoLiquidoDosado
        {
            get
            {
                return dosadorPesoLiquidoDosado;
            }
            set
            {
                dosadorPesoLiquidoDosado = value;
            }
        }
        public string DosadorPesoMaximoAdmissivel
        {
            get
            {
                return dosadorPesoMaximoAdmissivel;
            }
            set
            {
                dosadorPesoMaximoAdmissivel = value;
            }
        }
        public string DosadorPesoMinimoAceitavel
        {
            get
            {
                return dosadorPesoMinimoAceitavel;
            }
            set
            {
                dosadorPesoMinimoAceitavel = value;
            }
        }
        /// <summary>
        /// The online weight and online tara are strings here, while Bruto and Tara are floats.
        /// Nothing keeps the text and numeric versions in step.
        /// </summary>
        public string DosadorPesoOnline
        {
            get
            {
                return dosadorPesoOnline;
            }
            set
            {
                dosadorPesoOnline = value;
            }
        }
        public string DosadorPlacaCarreta
        {
            get
            {
                return dosadorPlacaCarreta;
            }
            set
            {
                dosadorPlacaCarreta = value;
            }
        }
        public string DosadorPlacaVeiculo
        {
            get
            {
                return dosadorPlacaVeiculo;
            }
            set
            {
                dosadorPlacaVeiculo = value;
            }
        }
        public string DosadorSequencialTicket
        {
            get
            {
                return dosadorSequencialTicket;
            }
            set
            {
                dosadorSequencialTicket = value;
            }
        }
        public string DosadorSobreCarga
        {
            get
            {
                return dosadorSobreCarga;
            }
            set
            {
                dosadorSobreCarga = value;
            }
        }
        public string DosadorTaraOnline
        {
            get
            {
                return dosadorTaraOnline;
            }
            set
            {
                dosadorTaraOnline = value;
            }
        }
        /// <summary>
        /// This flag defaults to false. The class itself does not blank or ignore the dosador
        /// strings when it is false, so they keep whatever was last assigned.
        /// </summary>
        public bool DosadorUtiliza
        {
            get
            {
                return dosadorUtiliza;
            }
            set
            {
                dosadorUtiliza = value;
            }
        }
        /// <summary>
        /// These state ints default to 0, and any value is accepted.
        /// </summary>
        public int EstadoModoAutomacao
        {
            get
            {
                return estadoModoAutomacao;
            }
            set
            {
                estadoModoAutomacao = value;
            }
        }
        public int EstadoPontoAcesso
        {
            get
            {
                return estadoPontoAcesso;
            }
            set
            {
                estadoPontoAcesso = value;
            }
        }
        public string EventoAcaoTomadaDosador
        {
            get
            {
                return eventoAcaoTomadaDosador;
            }
            set
            {
                eventoAcaoTomadaDosador = value;
            }
        }
        public int Impressor
        {
            get
            {
                return impressor;
            }
            set
            {
                impressor = value;
            }
        }
        /// <summary>
        /// Worked example: after setting Bruto = 1000 and Tara = 300, Liquido still reads 0 until
        /// something assigns it, because nothing computes 700 here.
        /// </summary>
        public float Liquido
        {
            get
            {
                return liquido;
            }
            set
            {
                liquido = value;
            }
        }
        /// <summary>
        /// The display messages are free text with no length or content limit applied by this
        /// class.
        /// </summary>
        public string MensagemDisplayA
        {
            get
            {
                return mensagemDisplayA;
            }
            set
            {
                mensagemDisplayA = value;
            }
        }
        public string MensagemDisplayB
        {
            get
            {
                return mensagemDisplayB;
            }
            set
            {
                mensagemDisplayB = value;
            }
        }
        /// <summary>
        /// ModoTeste is stored only. This class does not change the behavior of any other property
        /// based on it.
        /// </summary>
        public bool ModoTeste
        {
            get
            {
                return modoTeste;
            }
            set
            {
                modoTeste = value;
            }
        }
        public int ModoTombador
        {
            get
            {
                return modoTombador;
            }
            set
            {
                modoTombador = value;
            }
        }
        public string NumeroControleConfiguracao
        {
            get
            {
                return numeroControleConfiguracao;
            }
            set
            {
                numeroControleConfiguracao = value;
            }
        }
        public int OperacaoEstacaoControleSequencial
        {
            get
            {
                return operacaoEstacaoControleSequencial;
            }
            set
            {
                operacaoEstacaoControleSequencial = value;
            }
        }
        public int PainelA
        {
            get
            {
                return painelA;
            }
            set
            {
                painelA = value;
            }
        }
        public int PainelB
        {
            get
            {
                return painelB;
            }
            set
            {
                painelB = value;
            }
        }
        public int PesagemFerroviaria
        {
            get
            {
                return pesagemFerroviaria;
            }
            set
            {
                pesagemFerroviaria = value;
            }
        }
        public bool PesoProntoParaPesar
        {
            get
            {
                return pesoProntoParaPesar;
            }
            set
            {
                pesoProntoParaPesar = value;
            }
        }
        /// <summary>
        /// PlacaCarreta and PlacaVeiculo are separate from DosadorPlacaCarreta and
        /// DosadorPlacaVeiculo. Setting one plate never copies it to the other.
        /// </summary>
        public string PlacaCarreta
        {
            get
            {
                return placaCarreta;
            }
            set
            {
                placaCarreta = value;
            }
        }
        public string PlacaVeiculo
        {
            get
            {
                return placaVeiculo;
            }
            set
            {
                placaVeiculo = value;
            }
        }
        /// <summary>
        /// These general fault flags default to false. They are not combined with the per-sensor
        /// flags PossivelFalhaSensorTransversalA and the related flags.
        /// </summary>
        public bool PossivelFalhaSensorLongitudinal
        {
            get
            {
                return possivelFalhaSensorLongitudinal;
            }
            set
            {
                possivelFalhaSensorLongitudinal = value;
            }
        }
        public bool PossivelFalhaSensorTransversal
        {
            get
            {
                return possivelFalhaSensorTransversal;
            }
            set
            {
                possivelFalhaSensorTransversal = value;
            }
        }
        /// <summary>
        /// The segment count, start and end are stored independently. For example,
        /// QuantidadeSegmentos = 10, SegmentoInicial = 5 and SegmentoFinal = 2 are all accepted as
        /// given, so any check on their relationship belongs to the caller.
        /// </summary>
        public int QuantidadeSegmentos
        {
            get
            {
                return quantidadeSegmentos;
            }
            set
            {
                quantidadeSegmentos = value;
            }
        }
        public string Remetente
        {
            get
            {
                return remetente;
            }
            set
            {
                remetente = value;
            }
        }
        public int SegmentoFinal
        {
            get
            {
                return segmentoFinal;
            }
            set
            {
                segmentoFinal = value;
            }
        }
        public int SegmentoInicial
        {
            get
            {
                return segmentoInicial;
            }
            set
            {
                segmentoInicial = value;
            }
        }
        /// <summary>
        /// The traffic-light values form four independent ints, external and internal, each paired
        /// A/B.
        /// </summary>
        public int SemaforoExternoA
        {
            get
            {
                return semaforoExternoA;
            }
            set
            {
                semaforoExternoA = value;
            }
        }
        public int SemaforoExternoB
        {
            get
            {
                return semaforoExternoB;
            }
            set
            {
                semaforoExternoB = value;
            }
        }
        public int SemaforoInternoA
        {
            get
            {
                return semaforoInternoA;
            }
            set
            {
                semaforoInternoA = value;
            }
        }
        public int SemaforoInternoB
        {
            get
            {
                return semaforoInternoB;
            }
            set
            {
                semaforoInternoB = value;
            }
        }
        /// <summary>
        /// The two sensor values are plain ints that default to 0.
        /// </summary>
        public int SensorCabeceira
        {
            get
            {
                return sensorCabeceira;
            }
            set
            {
                sensorCabeceira = value;
            }
        }
        public int SensorLateral
        {
            get
            {
                return sensorLateral;
            }
            set
            {
                sensorLateral = value;
            }
        }
        /// <summary>
        /// SequencialTicket is text, so leading zeros or non-digit characters are preserved exactly
        /// as assigned.
        /// </summary>
        public string SequencialTicket
        {
            get
            {
                return sequencialTicket;
            }
            set
            {
                sequencialTicket = value;
            }
        }
        /// <summary>
        /// Tara is a float with the same precision limits as Bruto, and setting it does not
        /// recompute Liquido.
        /// </summary>
        public float Tara
        {
            get
            {
                return tara;
            }
            set
            {
                tara = value;
            }
        }
        /// <summary>
        /// This flag defaults to false and stays at whatever was last assigned. Nothing here resets
        /// it on a timer.
        /// </summary>
        public bool TimeoutSensoresExcedido
        {
            get
            {
                return timeoutSensoresExcedido;
            }
            set
            {
                timeoutSensoresExcedido = value;
            }
        }
        public string UltimoEventoOcorrido
        {
            get
            {
                return ultimoEventoOcorrido;
            }
            set
            {
                ultimoEventoOcorrido = value;
            }
        }
        /// <summary>
        /// This text is not produced from UltimoEventoOcorrido. A caller updating the event should
        /// also update this value, or the two will disagree.
        /// </summary>
        public string UltimoEventoOcorridoTraducao
        {
            get
            {
                return ultimoEventoOcorridoTraducao;
            }
            set
            {
                ultimoEventoOcorridoTraducao = value;
            }
        }
        /// <summary>
        /// VeiculoIdentificado is an int, not a bool, so any nonzero value is stored as given.
        /// </summary>
        public int VeiculoIdentificado
        {
            get
            {
                return veiculoIdentificado;
            }
            set
            {
                veiculoIdentificado = value;
            }
        }
        public string Versao
        {
            get
            {
                return versao;
            }
            set
            {
                versao = value;
            }
        }
        /// <summary>
        /// This is a decimal, while Bruto is a float. Comparing them needs a conversion. A
        /// (decimal)Bruto cast throws OverflowException when Bruto is NaN or infinity, and a
        /// (float) cast of this value can drop digits beyond float precision.
        /// </summary>
        public decimal PesoMinimoPeriferico
        {
            get
            {
                return pesoMinimoPeriferico;
            }
            set
            {
                pesoMinimoPeriferico = value;
            }
        }
        /// <summary>
        /// The input states EstadoEntrada0 through EstadoEntrada5 are six independent ints with no
        /// shared array. Code that loops over inputs has to name each property in turn.
        /// </summary>
        public int EstadoEntrada0
        {
            get
            {
                return estadoEntrada0;
            }
            set
            {
                estadoEntrada0 = value;
            }
        }
        public int EstadoEntrada1
        {
            get
            {
                return estadoEntrada1;
            }
            set
            {
                estadoEntrada1 = value;
            }
        }
        public int EstadoEntrada2
        {
            get
            {
                return estadoEntrada2;
            }
            set
            {
                estadoEntrada2 = value;
            }
        }
        public int EstadoEntrada3
        {
            get
            {
                return estadoEntrada3;
            }
            set
            {
                estadoEntrada3 = value;
            }
        }
        public int EstadoEntrada4
        {
            get
            {
                return estadoEntrada4;
            }
            set
            {
                estadoEntrada4 = value;
            }
        }
        public int EstadoEntrada5
        {
            get
            {
                return estadoEntrada5;
            }
            set
            {
                estadoEntrada5 = value;
            }
        }
        /// <summary>
        /// The output states EstadoSaida0 through EstadoSaida4 are five properties, one fewer than
        /// the inputs. An index-based loop written for six inputs must stop at 4 here.
        /// </summary>
        public int EstadoSaida0
        {
            get
            {
                return estadoSaida0;
            }
            set
            {
                estadoSaida0 = value;
            }
        }
        public int EstadoSaida1
        {
            get
            {
                return estadoSaida1;
            }
            set
            {
                estadoSaida1 = value;
            }
        }
        public int EstadoSaida2
        {
            get
            {
                return estadoSaida2;
            }
            set
            {
                estadoSaida2 = value;
            }
        }
        public int EstadoSaida3
        {
            get
            {
                return estadoSaida3;
            }
            set
            {
                estadoSaida3 = value;
            }
        }
        public int EstadoSaida4
        {
            get
            {
                return estadoSaida4;
            }
            set
            {
                estadoSaida4 = value;
            }
        }
        /// <summary>
        /// The control, read and CCT read port states are separate ints for each of the A and B
        /// readers. Changing one never affects the others.
        /// </summary>
        public int EstadoPortaControleLeitorA
        {
            get
            {
                return estadoPortaControleLeitorA;
            }
            set
            {
                estadoPortaControleLeitorA = value;
            }
        }
        public int EstadoPortaControleLeitorB
        {
            get
            {
                return estadoPortaControleLeitorB;
            }
            set
            {
                estadoPortaControleLeitorB = value;
            }
        }
        public int EstadoPortaLeituraLeitorA
        {
            get
            {
                return estadoPortaLeituraLeitorA;
            }
            set
            {
                estadoPortaLeituraLeitorA = value;
            }
        }
        public int EstadoPortaLeituraLeitorB
        {
            get
            {
                return estadoPortaLeituraLeitorB;
            }
            set
            {
                estadoPortaLeituraLeitorB = value;
            }
        }
        public int EstadoPortaLeituraCCTLeitorA
        {
            get
            {
                return estadoPortaLeituraCCTLeitorA;
            }
            set
            {
                estadoPortaLeituraCCTLeitorA = value;
            }
        }
        public int EstadoPortaLeituraCCTLeitorB
        {
            get
            {
                return estadoPortaLeituraCCTLeitorB;
            }
            set
            {
                estadoPortaLeituraCCTLeitorB = value;
            }
        }
        /// <summary>
        /// These transversal sensor states are ints. Their bool fault counterparts follow, and the
        /// class never derives one from the other.
        /// </summary>
        public int EstadoSensorTransversalA
        {
            get
            {
                return estadoSensorTransversalA;
            }
            set
            {
                estadoSensorTransversalA = value;
            }
        }
        public int EstadoSensorTransversalB
        {
            get
            {
                return estadoSensorTransversalB;
            }
            set
            {
                estadoSensorTransversalB = value;
            }
        }
        public int EstadoSensorTransversalDoMeioA
        {
            get
            {
                return estadoSensorTransversalDoMeioA;
            }
            set
            {
                estadoSensorTransversalDoMeioA = value;
            }
        }
        public int EstadoSensorTransversalDoMeioB
        {
            get
            {
                return estadoSensorTransversalDoMeioB;
            }
            set
            {
                estadoSensorTransversalDoMeioB = value;
            }
        }
        /// <summary>
        /// These four per-sensor fault flags default to false. They do not feed the general
        /// PossivelFalhaSensorTransversal flag.
        /// </summary>
        public bool PossivelFalhaSensorTransversalA
        {
            get
            {
                return possivelFalhaSensorTransversalA;
            }
            set
            {
                possivelFalhaSensorTransversalA = value;
            }
        }
        public bool PossivelFalhaSensorTransversalB
        {
            get
            {
                return possivelFalhaSensorTransversalB;
            }
            set
            {
                possivelFalhaSensorTransversalB = value;
            }
        }
        public bool PossivelFalhaSensorTransversalDoMeioA
        {
            get
            {
                return possivelFalhaSensorTransversalDoMeioA;
            }
            set
            {
                possivelFalhaSensorTransversalDoMeioA = value;
            }
        }
        public bool PossivelFalhaSensorTransversalDoMeioB
        {
            get
            {
                return possivelFalhaSensorTransversalDoMeioB;
            }
            set
            {
                possivelFalhaSensorTransversalDoMeioB = value;
            }
        }
        /// <summary>
        /// These three mca values are strings, so they read null until they are set, unlike the
        /// float mca weights below, which read 0.
        /// </summary>
        public string MCADosadorPesoLiquidoDosado
        {
            get
            {
                return mcaDosadorPesoLiquidoDosado;
            }
            set
            {
                mcaDosadorPesoLiquidoDosado = value;
            }
        }
        public string MCADosadorTara
        {
            get
            {
                return mcaDosadorTara;
            }
            set
            {
                mcaDosadorTara = value;
            }
        }
        public string MCADosadorPesoMinimoAceitavel
        {
            get
            {
                return mcaDosadorPesoMinimoAceitavel;
            }
            set
            {
                mcaDosadorPesoMinimoAceitavel = value;
            }
        }
        /// <summary>
        /// The float mca weights accept any float, including negative numbers, NaN and infinity.
        /// The class does not order them, so a target below the cut weight is stored as given.
        /// </summary>
        public float MCADosadorPesoMaximoAdmissivel
        {
            get
            {
                return mcaDosadorPesoMaximoAdmissivel;
            }
            set
            {
                mcaDosadorPesoMaximoAdmissivel = value;
            }
        }
        public float MCADosadorPesoAlvoProgramado
        {
            get
            {
                return mcaDosadorPesoAlvoProgramado;
            }
            set
            {
                mcaDosadorPesoAlvoProgramado = value;
            }
        }
        public float MCADosadorPesoLentaProgramado
        {
            get
            {
                return mcaDosadorPesoLentaProgramado;
            }
            set
            {
                mcaDosadorPesoLentaProgramado = value;
            }
        }
        public float MCADosadorPesoCorteProgramado
        {
            get
            {
                return mcaDosadorPesoCorteProgramado;
            }
            set
            {
                mcaDosadorPesoCorteProgramado = value;
            }
        }
        public string MCADosadorEstado
        {
            get
            {
                return mcaDosadorEstado;
            }
            set
            {
                mcaDosadorEstado = value;
            }
        }
        /// <summary>
        /// These mca feed-output states are ints, while DosadorEstadoSaidaAlimentacaoRapida and
        /// DosadorEstadoSaidaAlimentacaoLenta are strings. Copying between the two sets needs a
        /// conversion in each direction.
        /// </summary>
        public int MCADosadorEstadoSaidaAlimentacaoRapida
        {
            get
            {
                return mcaDosadorEstadoSaidaAlimentacaoRapida;
            }
            set
            {
                mcaDosadorEstadoSaidaAlimentacaoRapida = value;
            }
        }
        public int MCADosadorEstadoSaidaAlimentacaoLenta
        {
            get
            {
                return mcaDosadorEstadoSaidaAlimentacaoLenta;
            }
            set
            {
                mcaDosadorEstadoSaidaAlimentacaoLenta = value;
            }
        }
        /// <summary>
        /// This message is free text that defaults to null.
        /// </summary>
        public string MCADosadorMensagemOrientativaDosagem
        {
            get
            {
                return mcaDosadorMensagemOrientativaDosagem;
            }
            set
            {
                mcaDosadorMensagemOrientativaDosagem = value;
            }
        }
        /// <summary>
        /// The reader type values for sides A and B are unconstrained ints, so any value, including
        /// undefined ones, is stored unchanged.
        /// </summary>
        public int TipoLeitorEthernetLadoA
        {
            get
            {
                return tipoLeitorEthernetLadoA;
            }
            set
            {
                tipoLeitorEthernetLadoA = value;
            }
        }
        public int TipoLeitorEthernetLadoB
        {
            get
            {
                return tipoLeitorEthernetLadoB;
            }
            set
            {
                tipoLeitorEthernetLadoB = value;
            }
        }
        /// <summary>
        /// The serial port states A through D are four separate ints. Each starts at 0 until it is
        /// assigned.
        /// </summary>
        public int EstadoPortaSerialA
        {
            get
            {
                return estadoPortaSerialA;
            }
            set
            {
                estadoPortaSerialA = value;
            }
        }
        public int EstadoPortaSerialB
        {
            get
            {
                return estadoPortaSerialB;
            }
            set
            {
                estadoPortaSerialB = value;
            }
        }
        public int EstadoPortaSerialC
        {
            get
            {
                return estadoPortaSerialC;
            }
            set
            {
                estadoPortaSerialC = value;
            }
        }
        public int EstadoPortaSerialD
        {
            get
            {
                return estadoPortaSerialD;
            }
            set
            {
                estadoPortaSerialD = value;
            }
        }
        /// <summary>
        /// The command, ethernet scale, ModBus TCP and display port states are independent ints,
        /// just like the serial port states.
        /// </summary>
        public int EstadoPortaComandos
        {
            get
            {
                return estadoPortaComandos;
            }
            set
            {
                estadoPortaComandos = value;
            }
        }
        public int EstadoPortaBalancaEthernet
        {
            get
            {
                return estadoPortaBalancaEthernet;
            }
            set
            {
                estadoPortaBalancaEthernet = value;
            }
        }
        public int EstadoPortaModBusTCP
        {
            get
            {
                return estadoPortaModBusTCP;
            }
            set
            {
                estadoPortaModBusTCP = value;
            }
        }
        public int EstadoPortaDisplayA
        {
            get
            {
                return estadoPortaDisplayA;
            }
            set
            {
                estadoPortaDisplayA = value;
            }
        }
        public int EstadoPortaDisplayB
        {
            get
            {
                return estadoPortaDisplayB;
            }
            set
            {
                estadoPortaDisplayB = value;
            }
        }
        /// <summary>
        /// QtdEixosIdentificados is stored as given, with no lower bound and no link to the
        /// axle-count fault values.
        /// </summary>
        public int QtdEixosIdentificados
        {
            get
            {
                return qtdEixosIdentificados;
            }
            set
            {
                qtdEixosIdentificados = value;
            }
        }
        /// <summary>
        /// This int fault value and the next one stand apart from the bool fault flags. A test such
        /// as "!= 0" is the caller's own choice, because no meaning for particular values is
        /// defined here.
        /// </summary>
        public int PossivelFalhaSensorContagemEixosLadoAIN01
        {
            get
            {
                return possivelFalhaSensorContagemEixosLadoAIN01;
            }
            set
            {
                possivelFalhaSensorContagemEixosLadoAIN01 = value;
            }
        }
        /// <summary>
        /// This is the last property in the class. Like all the others, it only returns or stores
        /// its field.
        /// </summary>
        public int PossivelFalhaSensorContagemEixosLadoBIN00
        {
            get
            {
                return possivelFalhaSensorContagemEixosLadoBIN00;
            }
            set
            {
                possivelFalhaSensorContagemEixosLadoBIN00 = value;
            }
        }
        #endregion getter setter
    }
}
