using cloud.zalvivik.comuns.portable.Traducao;
using System.ComponentModel;

namespace cloud.zalvivik.comuns.Enums
{
    /// <summary>
    /// Each value is rows times columns, for example 2x3 = 6 and 5x4 = 20.
    /// </summary>
    public enum EnumTipoExibicaoReconhecimentoItens
    {
        [TraducaoTag(124768)]
        [Description("Matriz 1x3XX")]
        Matriz1x3 = 3,
        
        [TraducaoTag(124769)]
        [Description("Matriz 2x3XX")]
        Matriz2x3 = 6,

        [TraducaoTag(124770)]
        [Description("Matriz 5x4XX")]
        Matriz5x4 = 20,

        // Columns set in the parameters rather than a fixed matrix (default of ParametrosEspeciaisIATO).
        PadraoColunasParametrizaveis = 0
    }
}
