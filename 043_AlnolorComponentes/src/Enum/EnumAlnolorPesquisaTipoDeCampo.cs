namespace Alnolor.Componentes.Enum;

/// <summary>
/// CampoAberto is 0, so an unset field type reads as open.
/// </summary>
public enum EnumAlnolorPesquisaTipoDeCampo
{
    CampoAberto,
    DataEHora,
    ListaOpcoes,
    Data,
    Hora,
    Consulta
}
