/*
 * Licensing kinds valued 0 to 2. Indefinido is 0 and, unlike the other two, carries no
 * TraducaoTag.
 */
using cloud.zalvivik.comuns.portable.Traducao;
using System.ComponentModel;

namespace cloud.zalvivik.comuns.Enums
{
    public enum EnumTipoLicenciamento
    {
        [Description("Indefinido")]
        Indefinido = 0,

        [Description("Licença")]
        [TraducaoTag(8162)]
        Licenca = 1,

        [Description("Funcionalidade")]
        [TraducaoTag(8163)]
        Funcionalidade = 2
    }
}
