/*
 * Holds four independent on/off dosing flags. All of them are false in a default instance, and
 * each property reads or writes its flag unchanged.
 */
namespace Alnolor.Componentes.MCA;

public struct ConfiguracaoDosagem
{
    #region Atributos
    private bool _HabilitaDosagem;
    /// <summary>
    /// Setting this flag does not turn on HabilitaDosagem; no flag here changes another.
    /// </summary>
    private bool aguardaBotaoTerminarFinalizarDosagem;
    private bool _PermiteTerminarDosagemAntesPesoCorte;
    /// <summary>
    /// No access modifier, so this field is private, like the three above it.
    /// </summary>
    bool _AceitaComandosRedeModbus;
    #endregion

    #region Propriedades
    /// <summary>
    /// Habilita a dosagem.
    /// </summary>
    public bool HabilitaDosagem
    {
        get { return _HabilitaDosagem; }

        set { _HabilitaDosagem = value; }
    }
    #endregion

    public bool AguardaBotaoTerminarFinalizarDosagem
    {
        get { return aguardaBotaoTerminarFinalizarDosagem; }
        set { aguardaBotaoTerminarFinalizarDosagem = value; }
    }

    public bool PermiteTerminarDosagemAntesPesoCorte
    {
        get { return _PermiteTerminarDosagemAntesPesoCorte; }
        set { _PermiteTerminarDosagemAntesPesoCorte = value; }
    }

    public bool AceitaComandosRedeModbus
    {
        get
        {
            return _AceitaComandosRedeModbus;
        }

        set
        {
            _AceitaComandosRedeModbus = value;
        }
    }
}
