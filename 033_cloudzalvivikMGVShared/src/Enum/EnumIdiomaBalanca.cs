using cloud.zalvivik.comuns.portable.Traducao;

namespace cloud.zalvivik.MGV.Shared.Enum;

/// <summary>
/// Idiomas existentes na balança
/// </summary>
public enum EnumIdiomaBalanca
{
    /// <summary>
    /// Zero is the default, so an unset language is Portugues.
    /// </summary>
    [TraducaoTag(5140)]
    Portugues = 0,

    [TraducaoTag(5141)]
    Espanhol = 1
}
