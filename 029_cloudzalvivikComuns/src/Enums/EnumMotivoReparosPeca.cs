namespace cloud.zalvivik.comuns.Enums
{
    using System.Reflection;
    using cloud.zalvivik.comuns.portable.Traducao;

    /// <summary>EnumMotivoReparosPeca</summary>
    [Obfuscation(Exclude = true, ApplyToMembers = true)]
    public enum EnumMotivoReparosPeca
    {
        /// <summary>Selecione</summary>
        [TraducaoTag(5265)]
        Selecione = 0,

        /// <summary>Conserto</summary>
        [TraducaoTag(5263)]
        Conserto = 1,

        /// <summary>OMP</summary>
        [TraducaoTag(5264)]
        OMP = 2,

        /// <summary>Outros</summary>
        [TraducaoTag(5273)]
        Outros = 3,

        /// <summary>Retrabalho</summary>
        [TraducaoTag(5510)]
        Retrabalho = 4
    }
}
