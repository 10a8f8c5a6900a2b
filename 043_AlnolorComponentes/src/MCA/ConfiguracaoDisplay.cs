/*
 * Stores the interface type, the IP text and the port for a display, with no checks on any of
 * them. It uses the same interface type as ConfiguracaoBalanca, so displays and scales draw from
 * one set of values.
 */
namespace Alnolor.Componentes.MCA;

public struct ConfiguracaoDisplay
{
    #region Atributos
    private Alnolor.Componentes.MCA.Enums.EnumTipoInterfaceComunicacaoBalanca tipoInterface;
    private string ip;
    private int porta;
    #endregion

    #region Propriedades

    public Alnolor.Componentes.MCA.Enums.EnumTipoInterfaceComunicacaoBalanca TipoInterface
    {
        get { return tipoInterface; }
        set { tipoInterface = value; } 
    }

    public string IP
    {
        get
        { return ip; }

        set
        { ip = value; }
    }

    public int Porta
    {
        get
        { return porta; }

        set
        { porta = value; }
    }
    #endregion
}
