namespace Alnolor.Componentes.Enum;

/// <summary>
/// Every value is explicit, and IniciaCom (0) is the default.
/// </summary>
public enum EnumAdLdapOpcoesPesquisa
{
    IniciaCom = 0,
    Meio = 1,
    TerminaCom = 2
}
