/*
 * Stores how to reach a scale: the interface type, the model, an IP address and a port. The
 * properties pass values through unchanged.
 */
namespace Alnolor.Componentes.MCA;

public struct ConfiguracaoBalanca
{
    #region Atributos
    private Alnolor.Componentes.MCA.Enums.EnumTipoInterfaceComunicacaoBalanca tipoInterface;
    private ModeloBalanca modelo;
    /// <summary>
    /// Kept as text and not parsed, so a malformed address is not rejected here.
    /// </summary>
    private string enderecoIp;
    /// <summary>
    /// Any int is accepted, including 0, which is also the default.
    /// </summary>
    private int porta;
    #endregion

    #region Propriedades
    public Alnolor.Componentes.MCA.Enums.EnumTipoInterfaceComunicacaoBalanca TipoInterface
    { 
        get 
        { return tipoInterface; }

        set 
        { tipoInterface = value; }
    }

    public ModeloBalanca Modelo
    {
        get 
        { return modelo; }

        set 
        { modelo = value; }
    }

    public string EnderecoIp
    {
        get 
        { return enderecoIp; }

        set 
        { enderecoIp = value; }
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
