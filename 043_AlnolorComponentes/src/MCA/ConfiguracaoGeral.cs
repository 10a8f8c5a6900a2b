/*
 * Collects general station settings in one value: device models, equipment entries for gates,
 * lights and sensors, timeouts and times, weighing thresholds, per-side user-area flags, and RFID
 * and display options. Every property is a plain read or write of its field with no checks, so
 * ranges and combinations must be enforced by the code that fills or reads the instance. Because
 * it is a struct, it is copied as a whole on assignment, argument passing and property return.
 * After var c = geral; c.PesoMinimo = 50;, geral.PesoMinimo still holds its old value.
 */
namespace Alnolor.Componentes.MCA;

/// <summary>
/// In a default instance the ints and doubles are 0, the bools are false, the strings are null and
/// every other field holds its type's default. Any setting left unassigned therefore reads back as
/// one of these values.
/// </summary>
public struct ConfiguracaoGeral
{
    #region Atributos
    /// <summary>
    /// A double, so fractional weights are accepted; nothing stops a negative value or requires it
    /// to be above zero.
    /// </summary>
    private double pesoMinimo;
    private ModeloLeitorEthernet modeloLeitorA;
    private ModeloLeitorEthernet modeloLeitorB;
    private ModeloDisplayRemoto modeloDisplayRemotoA;
    private ModeloDisplayRemoto modeloDisplayRemotoB;
    private MensagemBackground tipoMensagemBackgroundA;
    private MensagemBackground tipoMensagemBackgroundB;
    private string mensagemBackgroundA;
    private string mensagemBackgroundB;
    private ModeloBalanca modeloBalanca;
    private ModeloImpressor modeloImpressor;
    /// <summary>
    /// The gate, light and sensor entries all use ConfiguracaoEquipamento, so one layout describes
    /// each piece of equipment listed here.
    /// </summary>
    private ConfiguracaoEquipamento cancelaA;
    private ConfiguracaoEquipamento cancelaB;
    private ConfiguracaoEquipamento semaforoInternoA;
    private ConfiguracaoEquipamento semaforoInternoB;
    private ConfiguracaoEquipamento semaforoExternoA;
    private ConfiguracaoEquipamento semaforoExternoB;
    private ConfiguracaoEquipamento sensorCabeceira;
    private ConfiguracaoEquipamento sensorLateral;
    /// <summary>
    /// The timeouts are plain ints with no unit attached here. 0 is both the default and an
    /// accepted value, so the code that reads them decides what 0 means.
    /// </summary>
    private int timeoutAcaoAbrirFecharCancela;
    private int timeoutAcaoVerificarSensores;
    private int timeoutValidacaoGuardianService;
    /// <summary>
    /// Held as a string rather than a number, so leading zeros and non-digit characters are kept:
    /// "007" reads back as "007", not 7.
    /// </summary>
    private string numeroControleConfiguracao;
    /// <summary>
    /// Pulse times and attempt counts are stored separately for gates A and B, so each gate can be
    /// tuned on its own; nothing links the two.
    /// </summary>
    private int tempoPulsoCancelaA;
    private int tempoPulsoCancelaB;
    /// <summary>
    /// Any int is stored unchanged, including 0 or a negative count.
    /// </summary>
    private int tentativaAcionamentoCancelaA;
    private int tentativaAcionamentoCancelaB;
    private int timeoutDesarmeIdentificacao;
    private int tempoObstrucaoSensoresAcesso;
    private int tempoDesobstrucaoSensoresAcesso;
    private int tempoMaximoSensorObstruido;
    /// <summary>
    /// The zero-weight check flag and FaixaZeroIdVeiculo are separate fields: setting the range to,
    /// say, 20.0 does not turn the check on.
    /// </summary>
    private bool verificaSensoresIdentificacao;
    private bool verificaPesoZeroIdVeiculo;
    private double faixaZeroIdVeiculo;
    /// <summary>
    /// Count held as an int with no minimum; a default instance holds 0.
    /// </summary>
    private int numeroLeiturasEstaveis;
    /// <summary>
    /// A double, unlike most tuning values here, which are ints, so it can hold fractional values.
    /// </summary>
    private double janelaMotion;
    private Alnolor.Componentes.MCA.Enums.ConfiguracaoCaixaColetora utilizaCaixaColetoraLadoA;
    private Alnolor.Componentes.MCA.Enums.ConfiguracaoCaixaColetora utilizaCaixaColetoraLadoB;
    /// <summary>
    /// Plain ints rather than typed choices, so the struct does not limit them to any set of
    /// values.
    /// </summary>
    private int momentoQueOcorrePassagemPontoAcesso;
    private int trocaVeiculoAntesFimPesagem;
    private int numeroDeSegmentos;
    private int tempoMinimoDeCicloDeCancela;
    private bool reiniciarContagemTempoCancelarIdentificacaoAbrirCancela;
    private bool permiteIdentificarVeiculoSemAguardarSaidaPlataforma;
    private int tempoMaximoPesagemWimPlus;
    private int velocidadeMaximaWimPlus;
    /// <summary>
    /// Each side has three user-area flags: read, clear and format. All six are independent, so
    /// enabling clear on side A turns on neither read on side A nor anything on side B.
    /// </summary>
    private bool habilitaLeituraAreaUsuarioLadoA;
    private bool habilitaLimpezaAreaUsuarioLadoA;
    private bool habilitaFormatoAreaUsuarioLadoA;
    private bool habilitaLeituraAreaUsuarioLadoB;
    private bool habilitaLimpezaAreaUsuarioLadoB;
    private bool habilitaFormatoAreaUsuarioLadoB;
    /// <summary>
    /// HabilitaAcessoSimultaneo and HabilitaAcessoOtimizado are separate flags, and the struct lets
    /// both be true at once.
    /// </summary>
    private bool habilitaAcessoSimultaneo;
    /// <summary>
    /// Its type comes from Alnolor.Componentes.Enum, not from Alnolor.Componentes.MCA.Enums like
    /// the other namespace-qualified types in this struct.
    /// </summary>
    private Alnolor.Componentes.Enum.enumTipoIdentificacaoTagRFID tipoIdentificacaoRFID;
    private bool habilitaAcessoOtimizado;
    private int timeoutEntradaVeiculoSensorAdicional;
    private int timeoutFase1CancelamentoIdentificacao;
    private int tempoRearmeEventosSensorPosObstruidos;
    /// <summary>
    /// The two wait flags below are independent of each other and of every other setting.
    /// </summary>
    private bool aguardaLiberacaoCCTAposConfirmacaoPesagem;
    private bool aguardaModoTombador;
    /// <summary>
    /// Each side holds its own position value. Both sides may hold the same value, since nothing
    /// compares them.
    /// </summary>
    private Alnolor.Componentes.MCA.Enums.EnumPosicaoDisplayDonar posicaoDisplayDonarLadoA;
    private Alnolor.Componentes.MCA.Enums.EnumPosicaoDisplayDonar posicaoDisplayDonarLadoB;
    private int timeoutRearmeEventosIdentificacaoNaoDisparados;
    #endregion

    #region Propriedades
    public ModeloDisplayRemoto ModeloDisplayRemotoA
    {
        get
        { return modeloDisplayRemotoA; }

        set
        { modeloDisplayRemotoA = value; }
    }

    public ModeloDisplayRemoto ModeloDisplayRemotoB
    {
        get
        { return modeloDisplayRemotoB; }

        set
        { modeloDisplayRemotoB = value; }
    }

    /// <summary>
    /// ModeloLeitorB is declared before ModeloLeitorA; property order has no effect on behavior.
    /// </summary>
    public ModeloLeitorEthernet ModeloLeitorB
    {
        get
        { return modeloLeitorB; }

        set
        { modeloLeitorB = value; }
    }

    public ModeloLeitorEthernet ModeloLeitorA
    {
        get
        { return modeloLeitorA; }

        set
        { modeloLeitorA = value; }
    }

    public double PesoMinimo
    {
        get
        { return pesoMinimo; }

        set
        { pesoMinimo = value; }
    }

    public MensagemBackground TipoMensagemBackgroundA
    {
        get 
        { return tipoMensagemBackgroundA; }
        
        set 
        { tipoMensagemBackgroundA = value; }
    }

    public MensagemBackground TipoMensagemBackgroundB
    {
        get
        { return tipoMensagemBackgroundB; }

        set
        { tipoMensagemBackgroundB = value; }
    }

    public string MensagemBackgroundA
    {
        get 
        { return mensagemBackgroundA; }
        
        set 
        { mensagemBackgroundA = value; }
    }

    public string MensagemBackgroundB
    {
        get 
        { return mensagemBackgroundB; }
        
        set 
        { mensagemBackgroundB = value; }
    }

    public ModeloBalanca ModeloBalanca
    {
        get 
        { return modeloBalanca; }
        
        set 
        { modeloBalanca = value; }
    }

    public ModeloImpressor ModeloImpressor
    {
        get
        { return modeloImpressor; }

        set
        { modeloImpressor = value; }
    }

    /// <summary>
    /// Returns the stored field. Because ConfiguracaoGeral is itself a struct, reading CancelaA
    /// through a copy of the outer instance, such as one returned from another property, yields
    /// that copy's value.
    /// </summary>
    public ConfiguracaoEquipamento CancelaA
    {
        get
        { return cancelaA; }

        set
        { cancelaA = value; }
    }

    public ConfiguracaoEquipamento CancelaB
    {
        get
        { return cancelaB; }

        set
        { cancelaB = value; }
    }

    public ConfiguracaoEquipamento SemaforoInternoA
    {
        get
        { return semaforoInternoA; }

        set
        { semaforoInternoA = value; }
    }

    public ConfiguracaoEquipamento SemaforoInternoB
    {
        get
        { return semaforoInternoB; }

        set
        { semaforoInternoB = value; }
    }

    public ConfiguracaoEquipamento SemaforoExternoA
    {
        get
        { return semaforoExternoA; }

        set
        { semaforoExternoA = value; }
    }

    public ConfiguracaoEquipamento SemaforoExternoB
    {
        get
        { return semaforoExternoB; }

        set
        { semaforoExternoB = value; }
    }

    public ConfiguracaoEquipamento SensorCabeceira
    {
        get
        { return sensorCabeceira; }

        set
        { sensorCabeceira = value; }
    }

    public ConfiguracaoEquipamento SensorLateral
    {
        get
        { return sensorLateral; }

        set
        { sensorLateral = value; }
    }

    public int TimeoutAcaoAbrirFecharCancela
    {
        get
        { return timeoutAcaoAbrirFecharCancela; }

        set
        { timeoutAcaoAbrirFecharCancela = value; }
    }

    public int TimeoutAcaoVerificarSensores
    {
        get
        { return timeoutAcaoVerificarSensores; }

        set
        { timeoutAcaoVerificarSensores = value; }
    }

    /// <summary>
    /// Like the other timeouts, the value is neither converted nor bounded here.
    /// </summary>
    public int TimeoutValidacaoGuardianService
    {
        get 
        { return timeoutValidacaoGuardianService; }
        
        set 
        { timeoutValidacaoGuardianService = value; }
    }
    
    public string NumeroControleConfiguracao
    {
        get
        { return numeroControleConfiguracao; }

        set
        { numeroControleConfiguracao = value; }
    }

    public int TempoPulsoCancelaA
    {
        get 
        { return tempoPulsoCancelaA; }
        
        set 
        { tempoPulsoCancelaA = value; }
    }

    public int TempoPulsoCancelaB
    {
        get 
        { return tempoPulsoCancelaB; }
        
        set 
        { tempoPulsoCancelaB = value; }
    }

    public int TentativaAcionamentoCancelaA
    {
        get
        { return tentativaAcionamentoCancelaA; }

        set
        { tentativaAcionamentoCancelaA = value; }
    }

    public int TentativaAcionamentoCancelaB
    {
        get
        { return tentativaAcionamentoCancelaB; }

        set
        { tentativaAcionamentoCancelaB = value; }
    }

    public int TimeoutDesarmeIdentificacao
    {
        get { return timeoutDesarmeIdentificacao; }
        set { timeoutDesarmeIdentificacao = value; }
    }

    public int TempoObstrucaoSensoresAcesso
    {
        get { return tempoObstrucaoSensoresAcesso; }
        set { tempoObstrucaoSensoresAcesso = value; }
    }

    public int TempoDesobstrucaoSensoresAcesso
    {
        get { return tempoDesobstrucaoSensoresAcesso; }
        set { tempoDesobstrucaoSensoresAcesso = value; }
    }

    public int TempoMaximoSensorObstruido
    {
        get { return tempoMaximoSensorObstruido; }
        set { tempoMaximoSensorObstruido = value; }
    }

    public bool VerificaSensoresIdentificacao
    {
        get { return verificaSensoresIdentificacao; }
        set { verificaSensoresIdentificacao = value; }
    }

    public bool VerificaPesoZeroIdVeiculo
    {
        get { return verificaPesoZeroIdVeiculo; }
        set { verificaPesoZeroIdVeiculo = value; }
    }

    public double FaixaZeroIdVeiculo
    {
        get { return faixaZeroIdVeiculo; }
        set { faixaZeroIdVeiculo = value; }
    }

    public int NumeroLeiturasEstaveis
    {
        get { return numeroLeiturasEstaveis; }
        set { numeroLeiturasEstaveis = value; }
    }

    public double JanelaMotion
    {
        get { return janelaMotion; }
        set { janelaMotion = value; }
    }

    public Alnolor.Componentes.MCA.Enums.ConfiguracaoCaixaColetora UtilizaCaixaColetoraLadoA
    {
        get { return utilizaCaixaColetoraLadoA; }
        set { utilizaCaixaColetoraLadoA = value; }
    }

    public Alnolor.Componentes.MCA.Enums.ConfiguracaoCaixaColetora UtilizaCaixaColetoraLadoB
    {
        get { return utilizaCaixaColetoraLadoB; }
        set { utilizaCaixaColetoraLadoB = value; }
    }

    public int MomentoQueOcorrePassagemPontoAcesso
    {
        get { return momentoQueOcorrePassagemPontoAcesso; }
        set { momentoQueOcorrePassagemPontoAcesso = value; }
    }

    public int TrocaVeiculoAntesFimPesagem
    {
        get { return trocaVeiculoAntesFimPesagem; }
        set { trocaVeiculoAntesFimPesagem = value; }
    }

    public int NumeroDeSegmentos
    {
        get { return numeroDeSegmentos; }
        set { numeroDeSegmentos = value; }
    }

    public int TempoMinimoDeCicloDeCancela
    {
        get { return tempoMinimoDeCicloDeCancela; }
        set { tempoMinimoDeCicloDeCancela = value; }
    }

    public bool ReiniciarContagemTempoCancelarIdentificacaoAbrirCancela
    {
        get { return reiniciarContagemTempoCancelarIdentificacaoAbrirCancela; }
        set { reiniciarContagemTempoCancelarIdentificacaoAbrirCancela = value; }
    }

    public bool PermiteIdentificarVeiculoSemAguardarSaidaPlataforma
    {
        get { return permiteIdentificarVeiculoSemAguardarSaidaPlataforma; }
        set { permiteIdentificarVeiculoSemAguardarSaidaPlataforma = value; }
    }

    /// <summary>
    /// The WIM Plus limits are set separately; the struct never checks one against the other.
    /// </summary>
    public int TempoMaximoPesagemWimPlus
    {
        get { return tempoMaximoPesagemWimPlus; }
        set { tempoMaximoPesagemWimPlus = value; }
    }

    public int VelocidadeMaximaWimPlus
    {
        get { return velocidadeMaximaWimPlus; }
        set { velocidadeMaximaWimPlus = value; }
    }

    public bool HabilitaLeituraAreaUsuarioLadoA
    {
        get { return habilitaLeituraAreaUsuarioLadoA; }
        set { habilitaLeituraAreaUsuarioLadoA = value; }
    }

    public bool HabilitaLimpezaAreaUsuarioLadoA
    {
        get { return habilitaLimpezaAreaUsuarioLadoA; }
        set { habilitaLimpezaAreaUsuarioLadoA = value; }
    }

    public bool HabilitaFormatoAreaUsuarioLadoA
    {
        get { return habilitaFormatoAreaUsuarioLadoA; }
        set { habilitaFormatoAreaUsuarioLadoA = value; }
    }

    public bool HabilitaLeituraAreaUsuarioLadoB
    {
        get { return habilitaLeituraAreaUsuarioLadoB; }
        set { habilitaLeituraAreaUsuarioLadoB = value; }
    }

    public bool HabilitaLimpezaAreaUsuarioLadoB
    {
        get { return habilitaLimpezaAreaUsuarioLadoB; }
        set { habilitaLimpezaAreaUsuarioLadoB = value; }
    }

    public bool HabilitaFormatoAreaUsuarioLadoB
    {
        get { return habilitaFormatoAreaUsuarioLadoB; }
        set { habilitaFormatoAreaUsuarioLadoB = value; }
    }

    public bool HabilitaAcessoSimultaneo
    {
        get { return habilitaAcessoSimultaneo; }
        set { habilitaAcessoSimultaneo = value; }
    }

    public Alnolor.Componentes.Enum.enumTipoIdentificacaoTagRFID TipoIdentificacaoRFID
    {
        get { return tipoIdentificacaoRFID; }
        set { tipoIdentificacaoRFID = value; }
    }

    public bool HabilitaAcessoOtimizado
    {
        get { return habilitaAcessoOtimizado; }
        set { habilitaAcessoOtimizado = value; }
    }
    
    public int TimeoutEntradaVeiculoSensorAdicional
    {
        get { return timeoutEntradaVeiculoSensorAdicional; }
        set { timeoutEntradaVeiculoSensorAdicional = value; }
    }

    public int TimeoutFase1CancelamentoIdentificacao
    {
        get { return timeoutFase1CancelamentoIdentificacao; }
        set { timeoutFase1CancelamentoIdentificacao = value; }
    }

    public int TempoRearmeEventosSensorPosObstruidos
    {
        get { return tempoRearmeEventosSensorPosObstruidos; }
        set { tempoRearmeEventosSensorPosObstruidos = value; }
    }

    public bool AguardaLiberacaoCCTAposConfirmacaoPesagem
    {
        get { return aguardaLiberacaoCCTAposConfirmacaoPesagem; }
        set { aguardaLiberacaoCCTAposConfirmacaoPesagem = value; }
    }

    public bool AguardaModoTombador
    {
        get { return aguardaModoTombador; }
        set { aguardaModoTombador = value; }
    }

    public Alnolor.Componentes.MCA.Enums.EnumPosicaoDisplayDonar PosicaoDisplayDonarLadoA
    {
        get { return posicaoDisplayDonarLadoA; }
        set { posicaoDisplayDonarLadoA = value; }
    }

    public Alnolor.Componentes.MCA.Enums.EnumPosicaoDisplayDonar PosicaoDisplayDonarLadoB
    {
        get { return posicaoDisplayDonarLadoB; }
        set { posicaoDisplayDonarLadoB = value; }
    }

    /// <summary>
    /// Plain int with no lower bound; 0 is stored like any other value.
    /// </summary>
    public int TimeoutRearmeEventosIdentificacaoNaoDisparados
    {
        get { return timeoutRearmeEventosIdentificacaoNaoDisparados; }
        set { timeoutRearmeEventosIdentificacaoNaoDisparados = value; }
    }
    #endregion
}
