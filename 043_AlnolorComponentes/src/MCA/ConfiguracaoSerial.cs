/*
 * Stores serial-line settings: a transmission rate as an int, typed parity and data-bit values,
 * and stop bits as an int. Each value is passed through without checks.
 */
namespace Alnolor.Componentes.MCA;

public struct ConfiguracaoSerial
{
    #region Atributos
    private int taxaTransmissao;
    private TipoParidade paridade;
    private TipoBitsDado bitsDados;
    /// <summary>
    /// A plain int, unlike the typed parity and data bits, so any number is stored; a default
    /// instance holds 0.
    /// </summary>
    private int bitsParada;
    #endregion

    #region Propriedades
    public int TaxaTransmissao
    { 
        get 
        { return taxaTransmissao; }

        set 
        { taxaTransmissao = value; }
    }

    public TipoParidade Paridade
    {
        get 
        { return paridade; }

        set 
        { paridade = value; }
    }

    public TipoBitsDado BitsDados
    {
        get 
        { return bitsDados; }

        set 
        { bitsDados = value; }
    }

    public int BitsParada
    {
        get 
        { return bitsParada; }

        set 
        { bitsParada = value; }
    }
    #endregion
}
