/*
 * Holds eight int settings, one per category: scale, gates, lights, displays, sensors, events,
 * operational and other. Each property reads and writes its value unchanged. All eight default to
 * 0, and the struct gives the numbers no meaning or range.
 */
namespace Alnolor.Componentes.MCA;

/// <summary>
/// The fields are separate, so raising Balanca from 0 to 3 changes none of the other categories.
/// </summary>
public struct ConfiguracaoLog
{
    #region Atributos
    private int balanca;
    private int cancelas;
    private int semaforos;
    private int displays;
    private int sensores;
    private int eventos;
    private int operacional;
    private int outros;
    #endregion

    #region Propriedades
    public int Balanca
    { 
        get 
        { return balanca; }

        set
        { balanca = value; }
    }

    public int Cancelas
    {
        get 
        { return cancelas; }

        set 
        { cancelas = value; }
    }

    public int Semaforos
    {
        get 
        { return semaforos; }

        set 
        { semaforos = value; }
    }

    public int Displays
    {
        get 
        { return displays; }

        set 
        { displays = value; }
    }

    public int Sensores
    {
        get 
        { return sensores; }

        set 
        { sensores = value; }
    }

    public int Eventos
    {
        get 
        { return eventos; }

        set 
        { eventos = value; }
    }

    public int Operacional
    {
        get 
        { return operacional; }

        set 
        { operacional = value; }
    }

    public int Outros
    {
        get 
        { return outros; }

        set 
        { outros = value; }
    }
    #endregion
}
