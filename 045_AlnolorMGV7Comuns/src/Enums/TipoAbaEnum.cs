/*
 * Tab sides 0 to 4 have Description texts; unattributed members follow, running from Cima at 5 to
 * ABA_QUADRADA at 17.
 */
using System.ComponentModel;

namespace Alnolor.MGV7.Comuns.Enums
{
    /// <summary>
    /// The attribute names NaoDefinido (4), but default(TipoAbaEnum) is Esquerda (0).
    /// </summary>
    [DefaultValue(NaoDefinido)]
    public enum TipoAbaEnum : int
    {
        [Description("Esquerda")]
        Esquerda = 0,
        [Description("Direita")]
        Direita = 1,
        [Description("Superior")]
        Superior = 2,
        [Description("Inferior")]
        Inferior = 3,
        [Description("NaoDefinido")]
        NaoDefinido = 4,
        Cima,
        FHD,
        Nenhuma,
        RaioDupla,
        Retangular,
        Baixo,
        AbaEsquerda,
        NenhumaAba,
        AbaDireita,
        AbaCima,
        AbaBaixo,
        UNICA,
        ABA_QUADRADA,
    }
}
