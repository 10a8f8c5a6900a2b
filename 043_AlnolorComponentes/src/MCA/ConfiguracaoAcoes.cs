/*
 * Groups per-side action settings for gates, internal and external lights, panels and displays,
 * with each display's message, showing time and follow-up action, plus one delay and one command
 * string. Every property reads or writes its private field unchanged and runs no checks, so the
 * struct keeps whatever the caller assigns. It is a value type, so it is copied on assignment,
 * when passed as an argument and when returned from a property. To change a stored instance, edit
 * a local copy and assign it back.
 */
namespace Alnolor.Componentes.MCA;

/// <summary>
/// In a default instance both message strings and the command string are null, both showing times
/// and TempoRetardo are 0, and every other field holds its type's default.
/// </summary>
public struct ConfiguracaoAcoes
{
    #region Atributos
    private AcaoCancela cancelaA;
    private AcaoCancela cancelaB;
    private AcaoSemaforo semaforoInternoA;
    private AcaoSemaforo semaforoInternoB;
    private AcaoSemaforo semaforoExternoA;
    private AcaoSemaforo semaforoExternoB;
    private AcaoSemaforo painelA;
    private AcaoSemaforo painelB;
    private AcaoDisplay displayA;
    /// <summary>
    /// Null until set; nothing here trims the text or limits its length.
    /// </summary>
    private string mensagemDisplayA;
    /// <summary>
    /// Plain int with no range check, so 0 and negative values are stored as given; the struct
    /// attaches no unit to the number.
    /// </summary>
    private int tempoApresentacaoMensagemDisplayA;
    private AcaoPosMensagem posMensagemDisplayA;
    /// <summary>
    /// The four side B display fields mirror side A's and are independent of them: setting
    /// MensagemDisplayA to a new text leaves MensagemDisplayB as it was.
    /// </summary>
    private AcaoDisplay displayB;
    private string mensagemDisplayB;
    private int tempoApresentacaoMensagemDisplayB;
    private AcaoPosMensagem posMensagemDisplayB;
    /// <summary>
    /// One delay value for the whole instance, unlike the display settings, which come in A and B
    /// pairs.
    /// </summary>
    private int tempoRetardo;
    /// <summary>
    /// Stored as plain text; nothing here parses it or checks its format.
    /// </summary>
    private string comandoAcionarSaidasGenericasEventos;
    #endregion

    #region Propriedades
    public AcaoCancela CancelaA
    {
        get 
        { return cancelaA; }
        
        set 
        { cancelaA = value; }
    }

    public AcaoCancela CancelaB
    {
        get 
        { return cancelaB; }
        
        set 
        { cancelaB = value; }
    }

    public AcaoSemaforo SemaforoInternoA
    {
        get 
        { return semaforoInternoA; }
        
        set 
        { semaforoInternoA = value; }
    }

    public AcaoSemaforo SemaforoInternoB
    {
        get 
        { return semaforoInternoB; }
        
        set 
        { semaforoInternoB = value; }
    }

    public AcaoSemaforo SemaforoExternoA
    {
        get 
        { return semaforoExternoA; }
        
        set 
        { semaforoExternoA = value; }
    }

    public AcaoSemaforo SemaforoExternoB
    {
        get 
        { return semaforoExternoB; }
        
        set 
        { semaforoExternoB = value; }
    }

    public AcaoSemaforo PainelA
    {
        get
        { return painelA; }

        set
        { painelA = value; }
    }

    public AcaoSemaforo PainelB
    {
        get
        { return painelB; }

        set
        { painelB = value; }
    }

    public AcaoDisplay DisplayA
    {
        get 
        { return displayA; }
        
        set 
        { displayA = value; }
    }

    public string MensagemDisplayA
    {
        get 
        { return mensagemDisplayA; }
        
        set 
        { mensagemDisplayA = value; }
    }

    public int TempoApresentacaoMensagemDisplayA
    {
        get 
        { return tempoApresentacaoMensagemDisplayA; }
        
        set 
        { tempoApresentacaoMensagemDisplayA = value; }
    }

    public AcaoPosMensagem PosMensagemDisplayA
    {
        get 
        { return posMensagemDisplayA; }
        
        set 
        { posMensagemDisplayA = value; }
    }

    public AcaoDisplay DisplayB
    {
        get 
        { return displayB; }
        
        set 
        { displayB = value; }
    }

    public string MensagemDisplayB
    {
        get 
        { return mensagemDisplayB; }
        
        set 
        { mensagemDisplayB = value; }
    }

    public int TempoApresentacaoMensagemDisplayB
    {
        get 
        { return tempoApresentacaoMensagemDisplayB; }
        
        set 
        { tempoApresentacaoMensagemDisplayB = value; }
    }

    public AcaoPosMensagem PosMensagemDisplayB
    {
        get 
        { return posMensagemDisplayB; }
        
        set 
        { posMensagemDisplayB = value; }
    }

    public int TempoRetardo
    {
        get 
        { return tempoRetardo; }
        
        set 
        { tempoRetardo = value; }
    }

    public string ComandoAcionarSaidasGenericasEventos
    {
        get
        { return comandoAcionarSaidasGenericasEventos; }

        set
        { comandoAcionarSaidasGenericasEventos = value; }
    }
    #endregion
}
